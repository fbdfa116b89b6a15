/*
 * Holds wiremap test results for four cable pairs. parse loads them from an XML result element,
 * ParseTestData loads them from a DataRow, and FillRowData saves them, with both row methods
 * sharing one column order. Pair lengths are stored as hundredths of the non-feet unit, with feet
 * values converted into it first. The length accessors convert back to feet or the other unit
 * according to Utilities.bIsFeet. The display members turn the stored data into text, per-pin
 * colors and line patterns, and FaultList turns the per-pin codes from DoPinDetails into readable
 * fault lines.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Drawing;
using System.Data;

namespace LANTATOR
{
    public partial class S_Wiremap
    {
        private S_Convert.resultType result;
        private S_Convert.pairType[] pair = new S_Convert.pairType[4];
        /// <summary>
        /// Lengths are in internal hundredths; a value of "10 ft" becomes 10 / 3.2808 * 100 ≈
        /// 304.8.
        /// </summary>
        private double[] length = new double[4];
        private ushort[] skew = new ushort[4];
        private S_Convert.statusType[] status = new S_Convert.statusType[4];
        private S_Convert.polarityType[] polarity = new S_Convert.polarityType[4];
        private S_Convert.pairType[] cross = new S_Convert.pairType[4];
        private int errCode;
        private ushort nvp;
        private S_Convert.shieldType cable;
        private S_Convert.shieldResultType shieldResult;

        private S_Convert.linkType link;
        private S_Convert.rateType rate;
        /// <summary>
        /// Pin labels in wiremap row order; FaultList maps code index i to WiremapPins[i] and
        /// always labels the last code S.
        /// </summary>
        private char[] WiremapPins = new char[9] { '1', '2', '3', '6', '4', '5', '7', '8', 'S' };
        private char[] USOCWiremapPins = new char[7] { '2', '7', '3', '6', '4', '5', 'S' };

        /// <summary>
        /// Returns 0 only for Pass and 1 for any other result.
        /// </summary>
        public ushort getTestResult()
        {
            if (result == S_Convert.resultType.Pass)
                return 0;
            else
                return 1;
        }

        public int ErrCode
        {
            get { return errCode; }
        }

        /// <summary>
        /// Largest of the four stored pair lengths, still in internal hundredths; with all four at
        /// zero it returns 0.
        /// </summary>
        public double rawLength()
        {
            double num = length[0];
            for (int i = 0; i < 4; i++)
            {
                if (num < length[i])
                    num = length[i];
            }
            return num;
        }
        /// <summary>
        /// Converts the longest pair to the display unit, e.g. 304.8 becomes 304.8 * 3.2808 / 100 ≈
        /// 10.0 in feet, or 3.048 otherwise.
        /// </summary>
        public double LengthSummary()
        {
            double num = rawLength();
            if (Utilities.bIsFeet)
                return (num * 3.2808f) / 100d;
            else
                return num / 100d;
        }
        /// <summary>
        /// Same conversion for one pair; pairNo must be 0 to 3.
        /// </summary>
        public double Length(int pairNo)
        {
            if (Utilities.bIsFeet)
                return ((double)length[pairNo] * 3.2808f) / 100d;
            else
                return (double)length[pairNo] / 100d;
        }

        public ushort NVP
        {
            get { return nvp; }
        }

        /// <summary>
        /// Any cable value other than Unshielded counts as shielded.
        /// </summary>
        public bool IsShielded()
        {
            if (cable == S_Convert.shieldType.Unshielded)
                return false;
            else
                return true;
        }

        public S_Wiremap()
        {
        }

        /// <summary>
        /// One row per pair: pair name, length in the display unit with two decimals, and skew.
        /// </summary>
        public String[][] getDataStrings()
        {
            String[][] pairStrings = new String[4][];
            for (int i = 0; i < 4; i++)
            {
                pairStrings[i] = new String[3];
                pairStrings[i][0] = S_Convert.getPairTypeString(pair[i]);
                pairStrings[i][1] = Length(i).ToString("F2");
                pairStrings[i][2] = Convert.ToString(skew[i]);
            }
            return pairStrings;
        }

        private Color[] pinColor = new Color[10];
        /// <summary>
        /// Fills and returns the same shared 10-element array on every read, so callers see later
        /// changes. Index 0 is never set, and indices 1 to 9 follow the wiremap rows. An option
        /// outside the four cases leaves the colors from the previous read.
        /// </summary>
        public Color[] PinColor
        {
            get
            {
                switch (Utilities.wmpOptions)
                {
                    case Utilities.WiremapOptions.STD:
                        pinColor[1] = Color.Black;
                        pinColor[2] = Color.Black;
                        pinColor[3] = Color.Black;
                        pinColor[4] = Color.Black;
                        pinColor[5] = Color.Black;
                        pinColor[6] = Color.Black;
                        pinColor[7] = Color.Black;
                        pinColor[8] = Color.Black;
                        pinColor[9] = Color.Black;
                        break;
                    case Utilities.WiremapOptions.A568:
                        pinColor[1] = Color.Green;
                        pinColor[2] = Color.Green;
                        pinColor[3] = Color.Orange;
                        pinColor[4] = Color.Orange;
                        pinColor[5] = Color.Blue;
                        pinColor[6] = Color.Blue;
                        pinColor[7] = Color.Brown;
                        pinColor[8] = Color.Brown;
                        pinColor[9] = Color.Black;
                        break;
                    case Utilities.WiremapOptions.B568:
                        pinColor[1] = Color.Orange;
                        pinColor[2] = Color.Orange;
                        pinColor[3] = Color.Green;
                        pinColor[4] = Color.Green;
                        pinColor[5] = Color.Blue;
                        pinColor[6] = Color.Blue;
                        pinColor[7] = Color.Brown;
                        pinColor[8] = Color.Brown;
                        pinColor[9] = Color.Black;
                        break;
                    case Utilities.WiremapOptions.TERA:
                        pinColor[1] = Color.Blue;
                        pinColor[2] = Color.Blue;
                        pinColor[3] = Color.Orange;
                        pinColor[4] = Color.Orange;
                        pinColor[5] = Color.Brown;
                        pinColor[6] = Color.Brown;
                        pinColor[7] = Color.Green;
                        pinColor[8] = Color.Green;
                        pinColor[9] = Color.Black;
                        break;
                }
                return pinColor;
            }
        }
        private bool[] isSolid = new bool[10];
        /// <summary>
        /// A fixed true/false pattern for indices 1 to 9, written into one shared array on each
        /// read; index 0 stays false.
        /// </summary>
        public bool[] IsSolid
        {
            get
            {
                isSolid[1] = false;
                isSolid[2] = true;
                isSolid[3] = false;
                isSolid[4] = true;
                isSolid[5] = true;
                isSolid[6] = false;
                isSolid[7] = false;
                isSolid[8] = true;
                isSolid[9] = true;
                return isSolid;
            }
        }

        /// <summary>
        /// convert the pin details from string[] to List
        /// </summary>
        /// <returns></returns>
        public List<string> FaultList()
        {
            // Each string from DoPinDetails is a letter code for one pin. Codes containing 'p', or
            // 'm' without 'e', are dropped, so the list may have fewer entries than there are
            // pins.
            string[] c = DoPinDetails();
            List<string> lstFaults = new List<string>();
            string curUnit = Utilities.LengthUnit(true);
            for (int i = 0; i < c.Length; i++)
            {
                //ignore the 'p' and 'm' in the analysis and take them as correct results
                if (c[i].Contains("p"))
                    continue;
                if (c[i].Contains("m") && !c[i].Contains("e"))
                    continue;
                // Example: the code "c3" at index 1 yields "2 = 3 " followed by the cross text; a
                // cross to 9 is shown as S.
                string strTmp = (i == c.Length - 1 ? "S" : WiremapPins[i].ToString()) + " = ";
                if (c[i].Contains("t"))
                    strTmp += MainForm.TS.OK + " ";
                if (c[i].Contains("e"))
                    strTmp += MainForm.TS.sNA + " ";
                if (c[i].Contains("f"))
                    strTmp += MainForm.TS.sError + " ";
                if (c[i].Contains("v"))
                    strTmp += MainForm.TS.WmapReverse + " ";
                if (c[i].Contains("c"))
                {
                    string[] sTmpC = c[i].Split('c');
                    if (sTmpC[1] == "9")
                        sTmpC[1] = "S";
                    strTmp += sTmpC[1] + " " + MainForm.TS.WmapCross + " ";
                }
                // Every 's' starts a short entry whose distance is the text up to the next '%', so
                // "s4.2%" adds a short at 4.2 followed by the current unit text.
                string[] s = c[i].Split('s');
                for (int j = 1; j < s.Length; j++)
                {
                    string[] sTmp = s[j].Split('%');
                    strTmp += MainForm.TS.WmapShort + "@ " + sTmp[0] + curUnit + " ";
                }
                // Open distances are listed only when the code has no cross or reverse mark.
                if (c[i].Contains("o") && !c[i].Contains("c") && !c[i].Contains("v"))
                {
                    string[] s1 = c[i].Split('o');
                    for (int j = 1; j < s1.Length; j++)
                    {
                        string[] sTmp = s1[j].Split('%');
                        strTmp += MainForm.TS.WmapOpen + "@ " + sTmp[0] + curUnit + " ";
                    }
                }
                lstFaults.Add(strTmp);
            }
            return lstFaults;
        }

        /// <summary>
        /// Reads the overall result, then the Pair children, then the NVP, Shielded and Errors
        /// siblings in that order. Any exception, including one from a fifth Pair, returns -1 and
        /// keeps the fields filled so far.
        /// </summary>
        public int parse(XPathNodeIterator iter)
        {
            try
            {
                if (iter.Current.SelectSingleNode("@Result") != null)
                    result = S_Convert.convertResultType(iter.Current.SelectSingleNode("@Result").Value);

                if (iter.Current.MoveToFirstChild())
                {
                    // i advances for the first child even when it is not a Pair, so a leading
                    // non-Pair element shifts the pair data to later slots.
                    int i = 0;
                    do
                    {
                        if (iter.Current.Matches("Pair"))
                        {
                            if (iter.Current.SelectSingleNode("@ID") != null)
                                pair[i] = S_Convert.convertPairType(iter.Current.SelectSingleNode("@ID").Value);

                            string[] sTmp = new string[2];
                            if (iter.Current.SelectSingleNode("@length") != null)
                                sTmp = iter.Current.SelectSingleNode("@length").Value.Split(new char[] { ' ' });
                            if (sTmp[1] == "ft")
                                length[i] = (double)((System.Convert.ToDouble(sTmp[0], System.Globalization.CultureInfo.InvariantCulture)) / 3.2808f) * 100d;
                            else
                                length[i] = (double)Convert.ToDouble(sTmp[0], System.Globalization.CultureInfo.InvariantCulture) * 100d;

                            if (iter.Current.SelectSingleNode("@skew") != null)
                                skew[i] = (UInt16)iter.Current.SelectSingleNode("@skew").ValueAsInt;
                            if (iter.Current.SelectSingleNode("@status") != null)
                                status[i] = S_Convert.convertStatusType(iter.Current.SelectSingleNode("@status").Value);
                            if (iter.Current.SelectSingleNode("@polarity") != null)
                                polarity[i] = S_Convert.convertPolarityType(iter.Current.SelectSingleNode("@polarity").Value);
                            if (iter.Current.SelectSingleNode("@cross") != null)
                                cross[i] = S_Convert.convertPairType(iter.Current.SelectSingleNode("@cross").Value);
                        }
                        ++i;
                    } while (iter.Current.MoveToNext("Pair", ""));
                }
                // MoveToNext searches only later siblings and leaves the position unchanged on
                // failure. A missing element therefore does not stop the next one from being
                // found, but elements out of this order are skipped.
                if (iter.Current.MoveToNext("NVP", ""))
                    nvp = (UInt16)iter.Current.ValueAsInt;

                if (iter.Current.MoveToNext("Shielded", ""))
                {
                    if (iter.Current.SelectSingleNode("@Cable") != null)
                        cable = S_Convert.convertShieldType(iter.Current.SelectSingleNode("@Cable").Value);
                    if (iter.Current.SelectSingleNode("@Result") != null)
                        shieldResult = S_Convert.convertShieldResultType(iter.Current.SelectSingleNode("@Result").Value);

                    if (iter.Current.SelectSingleNode("@LinkType") != null)
                        link = S_Convert.convertLinkType(iter.Current.SelectSingleNode("@LinkType").Value);
                    if (iter.Current.SelectSingleNode("@Rate") != null)
                        rate = S_Convert.convertRateType(iter.Current.SelectSingleNode("@Rate").Value);
                }
                // The cast cuts the error count to 16 bits before it is stored.
                if (iter.Current.MoveToNext("Errors", ""))
                    errCode = (UInt16)iter.Current.ValueAsInt;
            }
            catch
            {
                return -1;
            }
            return 0;
        }
        public void FillRowData(ref DataRow row, int TestID)
        {
            // Column layout: 1 test ID, 2 result, 3 error code, 4–7 pairs, 8–11 lengths, 12–15
            // skews, 16–19 status, 20–23 polarity, 24–27 cross, 28 NVP, 29 cable, 30 shield
            // result, 31 link, 32 rate.
            int a = 1;
            row[a++] = TestID;
            row[a++] = result;
            row[a++] = errCode;
            for (int i = 0; i < 4; i++)
                row[a++] = (Byte)pair[i];
            for (int i = 0; i < 4; i++)
                row[a++] = (double)length[i];
            for (int i = 0; i < 4; i++)
                row[a++] = (Int16)skew[i];
            for (int i = 0; i < 4; i++)
                row[a++] = (Byte)status[i];
            for (int i = 0; i < 4; i++)
                row[a++] = (Byte)polarity[i];
            for (int i = 0; i < 4; i++)
                row[a++] = (Byte)cross[i];
            row[a++] = (Int16)nvp;
            row[a++] = (Byte)cable;
            row[a++] = (Byte)shieldResult;
            row[a++] = (Byte)link;
            row[a++] = (Byte)rate;
        }
        public void ParseTestData(System.Data.DataRow row)
        {
            // Starts at column 2 and pre-increments, so it reads the same columns FillRowData
            // writes. There is no catch, so a null or differently typed cell throws to the caller.
            int a = 2;
            result = (S_Convert.resultType)(byte)row[a];
            errCode = (Int32)row[++a];
            for (int i = 0; i < 4; i++)
                pair[i] = (S_Convert.pairType)(Byte)row[++a];
            for (int i = 0; i < 4; i++)
                length[i] = (double)row[++a];
            // Unboxing must name the stored type exactly, so each value is unboxed as Int16 or
            // Byte and then converted.
            for (int i = 0; i < 4; i++)
                skew[i] = (UInt16)(Int16)row[++a];
            for (int i = 0; i < 4; i++)
                status[i] = (S_Convert.statusType)(Byte)row[++a];
            for (int i = 0; i < 4; i++)
                polarity[i] = (S_Convert.polarityType)(Byte)row[++a];
            for (int i = 0; i < 4; i++)
                cross[i] = (S_Convert.pairType)(Byte)row[++a];
            nvp = (UInt16)(Int16)row[++a];
            cable = (S_Convert.shieldType)(Byte)row[++a];
            shieldResult = (S_Convert.shieldResultType)(Byte)row[++a];
            link = (S_Convert.linkType)(Byte)row[++a];
            rate = (S_Convert.rateType)(Byte)row[++a];
        }
    }
}
