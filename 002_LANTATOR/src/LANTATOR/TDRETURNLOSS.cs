/*
 * Sets up the base SubTest for time-domain return loss with the LT flag, four pairs, a NeFe of 2
 * and the matching type codes, and exposes a fixed TDPoints value of 2400.
 */
namespace LANTATOR
{
    public class TDRETURNLOSS : SubTest
    {
        private const int MAX_PAIRS = 4;
        private const int NEFE = 2;
        private const int tDPoints = 2400;

        public int TDPoints
        {
            get { return tDPoints; }
        }

        #region Constructor
        public TDRETURNLOSS(bool LT)
            : base()
        {
            LT1 = LT;
            MaxPairs = MAX_PAIRS;
            NeFe = NEFE;
            TestType = (int)TC.TDRETURNLOSS;
            sTestType = Utilities.TS.TDReturnLoss;
        }

        #endregion
    }
}
