/*
 * Configures the base SubTest for the PSACRF test: it stores the LT flag, a four-pair maximum, a
 * NeFe of 2 and the PSACRF type codes.
 */
using System.Data.SqlServerCe;

namespace LANTATOR
{
    public class PSACRF : SubTest
    {
        private const int MAX_PAIRS = 4;
        private const int NEFE = 2;

        #region Constructor
        public PSACRF(bool LT)
            : base()
        {
            LT1 = LT;
            MaxPairs = MAX_PAIRS;
            NeFe = NEFE;
            TestType = (int)TC.PSACRF;
            sTestType = Utilities.TS.PSACRF;
        }

        #endregion
    }
}
