namespace LANTATOR
{
    public static class ChartViewer
    {
        /// <summary>
        /// The sub-test ID (1-10) of a test type name such as "NEXT" or "Insertion Loss", taken
        /// from the short queries of SubTestQueryHelper (ID|table|name|pairs|heads); 0 if unknown.
        /// </summary>
        public static int GetSubTestDBID(string TestTypeName)
        {
            string[] shortQueries = {
                SubTestQueryHelper.NEXTShortQuery, SubTestQueryHelper.RtnLossShortQuery, SubTestQueryHelper.AttenuationShortQuery,
                SubTestQueryHelper.ACRNShortQuery, SubTestQueryHelper.ACRFShortQuery, SubTestQueryHelper.PSNEXTShortQuery,
                SubTestQueryHelper.PSACRNShortQuery, SubTestQueryHelper.PSACRFShortQuery, SubTestQueryHelper.TDNEXTShortQuery,
                SubTestQueryHelper.TDRtnLossShortQuery };
            foreach (string shortQuery in shortQueries)
            {
                string[] fields = shortQuery.Split('|');
                if (fields[2] == TestTypeName)
                    return int.Parse(fields[0]);
            }
            return 0;
        }
    }
}
