namespace LANTATOR
{
    public static class ChartViewer
    {
        /// <summary>
        /// The TPGraph SubTestType of a test type name such as "NEXT" or "Insertion Loss": the
        /// sub-test's code (TC), which SubTest.TestType holds when its curves are saved and read
        /// back; 0 if unknown. The names are those of SubTestQueryHelper's short queries.
        /// </summary>
        public static int GetSubTestDBID(string TestTypeName)
        {
            string[] shortQueries = {
                SubTestQueryHelper.NEXTShortQuery, SubTestQueryHelper.RtnLossShortQuery, SubTestQueryHelper.AttenuationShortQuery,
                SubTestQueryHelper.ACRNShortQuery, SubTestQueryHelper.ACRFShortQuery, SubTestQueryHelper.PSNEXTShortQuery,
                SubTestQueryHelper.PSACRNShortQuery, SubTestQueryHelper.PSACRFShortQuery, SubTestQueryHelper.TDNEXTShortQuery,
                SubTestQueryHelper.TDRtnLossShortQuery };
            TC[] codes = { TC.NEXT, TC.RETURNLOSS, TC.ATTEN, TC.ACRN, TC.ACRF, TC.PSNEXT, TC.PSACRN, TC.PSACRF, TC.TDNEXT, TC.TDRETURNLOSS };
            for (int i = 0; i < shortQueries.Length; i++)
            {
                if (shortQueries[i].Split('|')[2] == TestTypeName)
                    return (int)codes[i];
            }
            return 0;
        }
    }
}
