/*
 * Holds one fiber test with a local RH -> DH leg and a remote DH -> RH leg, each with calibration,
 * received power and dB loss, plus a result, module and wavelength. parse fills it from XML in two
 * calls, one for header attributes and one for measurements. ParseTestData restores it from a
 * DataRow, and FillRowData writes it back in the column order ParseTestData expects.
 */
using System;
using System.Xml;
using System.Data;

namespace LANTATOR
{
    public class S_Fiber
    {
        private S_Convert.resultType    result;
        private short               rxCalibration;
        private short               rxpower;
        private float               dBLoss;
        private short               remoteCalibration;
        private short               remoterxpower;
        private float               remotedBLoss;
        private string              wavelength      = " ";
        private string              module          = " ";

        public string DBLoss
        {
            // A parsed "Low" is stored as 0.0, so it and any loss at or below 0.1 show as the
            // localized low text, and other values use default float formatting.
            get { return dBLoss <= .1 ? MainForm.TS.sLow : dBLoss.ToString(); }
        }

        public string RemoteDBLoss
        {
            get { return remotedBLoss <= .1 ? MainForm.TS.sLow : remotedBLoss.ToString(); }
        }
        #region Public Functions
        public S_Fiber() { }

        /// <summary>
        /// Collapses the result to a code: 0 for Pass and 1 for every other result value.
        /// </summary>
        public UInt16 getTestResult() 
        {
            if (result == S_Convert.resultType.Pass)
                return (UInt16)0x00;
            else
                return (UInt16)0x01;
        }

        public string[] getWavelengthModule()
        {
            return new string[2]{wavelength, module};
        }

        public string[] getDataStrings()
        {
            // Eight cells in two groups of four (direction label, calibration, received power,
            // loss), first the local leg and then the remote leg.
            string[] ret = new string[8];

            ret[0] = "RH -> DH";
            ret[1] = rxCalibration.ToString("G");
            ret[2] = rxpower.ToString("G");
            // Losses under 0.1 show as the low text and others get one decimal place, so 2.37
            // becomes "2.4".
            if (dBLoss < 0.1)
                ret[3] = MainForm.TS.sLow;
            else
                ret[3] = dBLoss.ToString("0.0");
               
            ret[4] = "DH -> RH";
            ret[5] = remoteCalibration.ToString("G");
            ret[6] = remoterxpower.ToString("G");
            if (remotedBLoss < 0.1)
                ret[7] = MainForm.TS.sLow;
            else
                ret[7] = remotedBLoss.ToString("0.0");

            return ret;
        }

        public int parse(System.Xml.XPath.XPathNodeIterator iter, bool header)
        {
            try
            {
                System.Xml.XPath.XPathNavigator nd;
                if (header)
                {
                    if ((nd = iter.Current.SelectSingleNode("@Results")) != null)
                        result = S_Convert.convertResultType(nd.Value);
                    if ((nd = iter.Current.SelectSingleNode("@Module")) != null)
                        module = nd.Value;
                    if ((nd = iter.Current.SelectSingleNode("@Wavelength")) != null)
                        wavelength = nd.Value;
                }
                else
                {
                    if ((nd = iter.Current.SelectSingleNode("@RXCalibration")) != null)
                        rxCalibration = (short)nd.ValueAsInt;
                    if ((nd = iter.Current.SelectSingleNode("@RXPower")) != null)
                        rxpower = (short)nd.ValueAsInt;
                    if ((nd = iter.Current.SelectSingleNode("@dBLoss")) != null)
                    {
                        // The literal "Low" is mapped to 0.0 here because ValueAsDouble would
                        // throw on it.
                        if (nd.Value == "Low")
                            dBLoss = 0.0F;
                        else
                            dBLoss = (float)nd.ValueAsDouble;
                    }

                    if ((nd = iter.Current.SelectSingleNode("@RemRXCal")) != null)
                        remoteCalibration = (short)nd.ValueAsInt;
                    if ((nd = iter.Current.SelectSingleNode("@RemRX")) != null)
                        remoterxpower = (short)nd.ValueAsInt;
                    if ((nd = iter.Current.SelectSingleNode("@RemdBLoss")) != null)
                    {
                        if (nd.Value == "Low")
                            remotedBLoss = 0.0F;
                        else
                            remotedBLoss = (float)nd.ValueAsDouble;
                    }
                }
            }
            catch { return -1; }

            return 0;
         }
        #endregion

        /// <summary>
        /// Leaves column 0 untouched and writes ten columns from index 1: the test ID, the result
        /// as a byte, then the fields.
        /// </summary>
        public void FillRowData(ref System.Data.DataRow row, int TestID)
        {
            int idx = 1;
            row[idx++] = TestID;
            row[idx++] = (byte)result;
            row[idx++] = module;
            row[idx++] = wavelength;
            row[idx++] = rxCalibration;
            row[idx++] = rxpower;
            row[idx++] = dBLoss;
            row[idx++] = remoteCalibration;
            row[idx++] = remoterxpower;
            row[idx++] = remotedBLoss;
        }

        public void ParseTestData(DataRow row)
        {
            // Starts at column 2, skipping column 0 and the test ID. Loss columns are unboxed as
            // double and others as short or byte, so a column holding another type throws
            // InvalidCastException.
            int idx = 2;
            result = (S_Convert.resultType)((byte)row[idx++]);
            module = (string)row[idx++];
            wavelength = (string)row[idx++];
            rxCalibration = (short)row[idx++];
            rxpower = (short)row[idx++];
            dBLoss = (float)((double)row[idx++]);
            remoteCalibration = (short)row[idx++];
            remoterxpower = (short)row[idx++];
            remotedBLoss = (float)((double)row[idx++]);
        }
    }
}
