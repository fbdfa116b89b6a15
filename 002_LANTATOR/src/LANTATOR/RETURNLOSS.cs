/*
 * Sets up the base SubTest for return loss with the LT flag, at most four pairs, a NeFe of 2 and
 * the matching type codes.
 */
namespace LANTATOR
{
    public class RETURNLOSS : SubTest
    {
        private const int MAX_PAIRS = 4;
        private const int NEFE = 2;

        #region Constructor
        public RETURNLOSS(bool LT)
            : base()
        {
            LT1 = LT;
            MaxPairs = MAX_PAIRS;
            NeFe = NEFE;
            TestType = (int)TC.RETURNLOSS;
            sTestType = Utilities.TS.ReturnLoss;
        }

        #endregion
    }
}
