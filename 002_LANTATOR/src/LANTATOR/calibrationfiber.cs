/*
 * Turns one fiber test record into display strings and database rows, and back again. Fiber.parse
 * walks a device byte buffer in a fixed order and hands the cursor to FIBER_ATTEN, FIBER_LENGTH,
 * FIBER_POWER and FIBER_FIELD_CAL; each reads its own fields and returns the next offset.
 * ParseTestData fills the same fields from a DataRow instead, and FillRowData writes them out to
 * one. The get methods only format state that is already loaded, so one of the two loaders must
 * run first, or the jagged WaveLength and CoreDiameter arrays are still null. The AutoTest.Power
 * bit of autoTestVec decides whether the attenuation rows or the power rows get filled.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LANTATOR
{
    /// <summary>
    /// Holds the wavelengths, core diameters, application label, attenuation, length and power
    /// results of one test, plus its fail word and calibration setup.
    /// </summary>
    public class Fiber
    {
        #region Constants

        /// <summary>
        /// Byte width of the application field in the buffer; parse always consumes exactly this
        /// many bytes for it, even when a NUL ends the text earlier.
        /// </summary>
        const int MAX_STRING_LEN = 32;

        /// <summary>
        /// Size of the two-entry arrays indexed by TYPE.NE and TYPE.FE.
        /// </summary>
        const int NEFE = 2;

        /// <summary>
        /// Outer size of WaveLength and CoreDiameter; getMaxWaveLenSupported reports 1 instead when
        /// the second wavelength is zero.
        /// </summary>
        const int FIBER_MAX_WAVELENGTH = 2;

        #endregion

        public uint AutoTestVec
        {
            get { return autoTestVec; }
            set { autoTestVec = value; }
        }

        /// <summary>
        /// Set from the Direction column in ParseTestData; FillRowData takes its direction as a
        /// parameter and does not read this value.
        /// </summary>
        public int Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        /// <summary>
        /// Exposes the raw fail word read near the end of parse or from the TestFail column.
        /// </summary>
        public ushort testResult
        {
            get { return TestFail; }
        }

        #region Variables

        uint autoTestVec;

        string Application;

        /// <summary>
        /// Jagged 2 by 2 arrays built row by row in parse; FillRowData stores row 0 under the _NE
        /// columns and row 1 under the _FE columns. Core diameters are in tenths, so 625 is shown
        /// as "62.5".
        /// </summary>
        ushort[][] WaveLength = new ushort[FIBER_MAX_WAVELENGTH][], CoreDiameter = new ushort[FIBER_MAX_WAVELENGTH][];

        /// <summary>
        /// FillRowData uses Atten for direction 0; parse fills AttenBi only for the two test types
        /// it names, so until then its entries are null.
        /// </summary>
        FIBER_ATTEN[] Atten = new FIBER_ATTEN[NEFE], AttenBi = new FIBER_ATTEN[NEFE];

        FIBER_LENGTH[] Length = new FIBER_LENGTH[NEFE];

        FIBER_POWER Power = new FIBER_POWER();

        /// <summary>
        /// Kept as ushort in memory and stored through a short cast, as described at FillRowData.
        /// </summary>
        ushort TestFail;

        string sTestType;

        /// <summary>
        /// Set only by parse for the autotest type, through GetConfigType; otherwise it stays null,
        /// and getConfType returns it as is.
        /// </summary>
        string sConfType;

        int direction = 0;

        FIBER_FIELD_CAL FieldConf = new FIBER_FIELD_CAL();

        bool _newOne = false;

        #endregion

        #region Constructor

        /// <summary>
        /// sTest must match one of the exact, case-sensitive strings compared in parse and in the
        /// get methods for those branches to apply.
        /// </summary>
        public Fiber(string sTest, bool newone=false)
        {
            sTestType = sTest;
            _newOne = newone;
        }

        #endregion

        /// <summary>
        /// Reads WaveLength[0][1], so it throws until parse or ParseTestData has built WaveLength;
        /// a zero there means the second wavelength was not used.
        /// </summary>
        public int getMaxWaveLenSupported()
        {
            if (WaveLength[0][1] == 0) return 1;
            else return FIBER_MAX_WAVELENGTH;
        }

        /// <summary>
        /// Returns six columns: result text, wavelength, core diameter, dB, limit and margin. dB,
        /// limit and margin are in tenths and are shown to one decimal.
        /// </summary>
        public string[] getBriefAtten()
        {
            string[] rows = new string[6];
            int Index = 0;
            int Index2 = 0;

            // For power-only tests all six entries are left null.
            if ((autoTestVec & (uint)AutoTest.Power) != 0)
                return rows;

            // These two types report only the first wavelength of the first pair.
            if (sTestType == "SINGLE MODE FIBER" || sTestType == "FIBER LOOPBACK")
            {
                Atten[0].getStrings(0, rows);
                rows[1] = WaveLength[0][Index].ToString();
                rows[2] = (CoreDiameter[0][Index] / 10.0f).ToString("0.0");
                return rows;
            }
            else
            {
                // With only one wavelength both indexes stay 0, so only the first entries are
                // compared.
                if (getMaxWaveLenSupported() == FIBER_MAX_WAVELENGTH)
                {
                    Index = Atten[0].indexofSmallestMargin();
                    Index2 = Atten[1].indexofSmallestMargin();
                }
                // Picks whichever pair has the smaller margin (limit minus dB); a tie goes to
                // Atten[1]. Example: Atten[0] limits 30,25 and dB 20,22 give margins 10,3, so
                // Index is 1 with margin 3. Atten[1] margins 5,8 give Index2 0 with margin 5.
                // Since 3 < 5, Atten[0] at index 1 is shown.
                if (Atten[0].getSmallestMargin(Index) < Atten[1].getSmallestMargin(Index2))
                {
                    Atten[0].getStrings(Index, rows);
                    rows[1] = WaveLength[0][Index].ToString();
                    rows[2] = (CoreDiameter[0][Index] / 10.0f).ToString("0.0");
                }
                else
                {
                    Atten[1].getStrings(Index2, rows);
                    rows[1] = WaveLength[1][Index2].ToString();
                    rows[2] = (CoreDiameter[1][Index2] / 10.0f).ToString("0.0");
                }
                return rows;
            }
        }

        /// <summary>
        /// Builds one six-column row per wavelength. This method fills columns 1 and 2, and
        /// FIBER_ATTEN.getStrings fills 0, 3, 4 and 5; that call expects every row already
        /// allocated. Power-only tests get an array of two null rows.
        /// </summary>
        public string[][] getAtten_NE()
        {
            int rowIndex = 6;
            string[][] rows = new string[NEFE][];
            if ((autoTestVec & (uint)AutoTest.Power) != 0)
                return rows;
            for (int i = 0; i < NEFE; i++)
            {
                rows[i] = new string[rowIndex];
                rows[i][1] = WaveLength[(int)TYPE.FE][i].ToString();
                rows[i][2] = (CoreDiameter[(int)TYPE.NE][i] / 10.0f).ToString("0.0");
            }
            Atten[(int)TYPE.NE].getStrings(rows);
            return rows;
        }
        
        /// <summary>
        /// Same layout as getAtten_NE, with the TYPE index swapped on the WaveLength, CoreDiameter
        /// and Atten lookups.
        /// </summary>
        public string[][] getAtten_FE()
        {
            int rowIndex = 6;
            string[][] rows = new string[NEFE][];
            if ((autoTestVec & (uint)AutoTest.Power) != 0)
                return rows;
            for (int i = 0; i < NEFE; i++)
            {
                rows[i] = new string[rowIndex];
                rows[i][1] = WaveLength[(int)TYPE.NE][i].ToString();
                rows[i][2] = (CoreDiameter[(int)TYPE.FE][i] / 10.0f).ToString("0.0");
            }
            Atten[(int)TYPE.FE].getStrings(rows);
            return rows;
        }

        /// <summary>
        /// Looks only at the Length entry at TYPE.NE and lets it choose between its own two
        /// readings.
        /// </summary>
        public string[] getShortestLength()
        {
            return Length[(int)TYPE.NE].getShortest(sTestType);
        }

        public string[][] getLength_NE()
        {
            return Length[(int)TYPE.NE].getStrings();
        }
 
        public string[][] getLength_FE()
        {
            return Length[(int)TYPE.FE].getStrings();
        }

        public string getConfType()
        {
            return sConfType;
        }

        /// <summary>
        /// Eight columns, filled only for power-only tests. The array from FIBER_POWER.getStrings
        /// then replaces the empty one, and the first near-end wavelength and core diameter are
        /// added in columns 1 and 2.
        /// </summary>
        public string[] getPowerStrs()
        {
            int rowIndex = 8;
            string[] rows = new string[rowIndex];

            if ((autoTestVec & (uint)AutoTest.Power) != 0)
            {
                rows = Power.getStrings();
                rows[1] = WaveLength[(int)TYPE.NE][0].ToString();
                rows[2] = (CoreDiameter[(int)TYPE.NE][0] / 10.0f).ToString("0.0");
            }

            return rows;
        }

        /// <summary>
        /// Reads one record starting at Index and returns the offset just past it. Order: 4-byte
        /// test vector, four wavelengths, four core diameters, 32 application bytes, two 12-byte
        /// attenuation blocks, 24 bytes of bidirectional attenuation (parsed or skipped), two
        /// length blocks, a 12-byte power block, the 2-byte fail word and, for the autotest type
        /// only, a 12-byte calibration block. No bounds are checked, so a short buffer throws.
        /// </summary>
        public int parse(byte[] testData, int Index)
        {
            // Scratch buffer reused for every field; 16-bit reads use its first two bytes and
            // 32-bit reads use all four.
            byte[] temp = new byte[4];
            Utilities.swapWords(temp, testData, Index);
            autoTestVec = BitConverter.ToUInt32(temp, 0);
            Index += 4;

            for (int i = 0; i < FIBER_MAX_WAVELENGTH; i++)
            {
                // The outer index is the one FillRowData maps to NE then FE, and the inner index
                // is the wavelength slot; each value takes two bytes.
                WaveLength[i] = new ushort[NEFE];
                for (int j = 0; j < NEFE; j++)
                {
                    Utilities.swapBytes(temp, testData, Index);
                    WaveLength[i][j] = BitConverter.ToUInt16(temp, 0);
                    Index += 2;
                }
            }

            for (int i = 0; i < FIBER_MAX_WAVELENGTH; i++)
            {
                CoreDiameter[i] = new ushort[NEFE];
                for (int j = 0; j < NEFE; j++)
                {
                    Utilities.swapBytes(temp, testData, Index);
                    CoreDiameter[i][j] = BitConverter.ToUInt16(temp, 0);
                    Index += 2;
                }
            }

            // Application starts null, and C# concatenation treats null as empty, so the first
            // append gives a one-character string; all 32 bytes are appended as characters.
            for (int i = 0; i < MAX_STRING_LEN; i++, Index++)
                Application += Convert.ToChar(testData[Index]);
            // Cuts the text at the first NUL; with no NUL, all 32 characters are kept.
            if (!(Application.IndexOf('\0') == -1))
                Application = Application.Substring(0, Application.IndexOf('\0'));
            else
                Application.Insert(MAX_STRING_LEN - 1, "\0");

            Atten[0] = new FIBER_ATTEN();
            Index = Atten[0].parse(testData, Index);

            Atten[1] = new FIBER_ATTEN();
            Index = Atten[1].parse(testData, Index);

            // Either way exactly 24 bytes (two 12-byte blocks) are consumed here, so every later
            // field sits at the same offset for every test type.
            if (sTestType == "FIBERTEK III Autotest" || sTestType == "FiberTEK III Power Meter")
            {
                AttenBi[0] = new FIBER_ATTEN();
                Index = AttenBi[0].parse(testData, Index);
                AttenBi[1] = new FIBER_ATTEN();
                Index = AttenBi[1].parse(testData, Index);
            }
            else
                Index += 24;

            // Each FIBER_LENGTH picks 2- or 4-byte fields from the buffer's first word, so each of
            // these blocks is 12 or 20 bytes long.
            Length[0] = new FIBER_LENGTH();
            Index = Length[0].parse(testData, Index);

            Length[1] = new FIBER_LENGTH();
            Index = Length[1].parse(testData, Index);

            Index = Power.parse(testData, Index);

            Utilities.swapBytes(temp, testData, Index);
            TestFail = BitConverter.ToUInt16(temp, 0);
            Index += 2;

            // Only this type carries the trailing calibration block; for every other type
            // sConfType is left as it was.
            if (sTestType == "FIBERTEK III Autotest")
            {
                Index = FieldConf.parse(testData, Index);
                sConfType = GetConfigType(FieldConf);
            }

            return Index;
        }

        /// <summary>
        /// Copies the loaded state into the row's columns. Unsigned 16-bit values go through a
        /// short cast, so 65535 is stored as -1; ParseTestData casts back through ushort and gets
        /// 65535 again. autoTestVec makes the same round trip through int.
        /// </summary>
        public void FillRowData(ref DataRow row, int TestID, int _direction)
        {
            // Direction 0 takes Atten and any other value takes AttenBi, which must then already
            // be filled. Only the dB, limit, pass and marginal columns depend on this choice.
            FIBER_ATTEN[] atten = _direction == 0 ? Atten : AttenBi;

            row["ParentID"] = TestID;
            row["AutoTestVec"] = (int)autoTestVec;
            row["Direction"] = _direction;
            row["WaveLength_NE1"] = (short)WaveLength[0][0];
            row["WaveLength_NE2"] = (short)WaveLength[0][1];
            row["WaveLength_FE1"] = (short)WaveLength[1][0];
            row["WaveLength_FE2"] = (short)WaveLength[1][1];
            row["CoreDiameter_NE1"] = (short)CoreDiameter[0][0];
            row["CoreDiameter_NE2"] = (short)CoreDiameter[0][1];
            row["CoreDiameter_FE1"] = (short)CoreDiameter[1][0];
            row["CoreDiameter_FE2"] = (short)CoreDiameter[1][1];
            row["Application"] = Application;

            row["dB_NE1"] = atten[0].DB[0];
            row["dB_NE2"] = atten[0].DB[1];
            row["Limit_NE1"] = atten[0].Limit[0];
            row["Limit_NE2"] = atten[0].Limit[1];
            row["Pass_NE"] = (short)atten[0].Pass;
            row["Marginal_NE"] = (short)atten[0].Marginal;

            row["dB_FE1"] = atten[1].DB[0];
            row["dB_FE2"] = atten[1].DB[1];
            row["Limit_FE1"] = atten[1].Limit[0];
            row["Limit_FE2"] = atten[1].Limit[1];
            row["Pass_FE"] = (short)atten[1].Pass;
            row["Marginal_FE"] = (short)atten[1].Marginal;

            // Lengths and limits are written as the ints FIBER_LENGTH.parse read, with no unit
            // conversion.
            row["Length_NE1"] = Length[0].Length[0];
            row["Length_NE2"] = Length[0].Length[1];
            row["Len_Limit_NE1"] = Length[0].Limit[0];
            row["Len_Limit_NE2"] = Length[0].Limit[1];
            row["Len_Pass_NE"] = (short)Length[0].Pass;
            row["Len_Marginal_NE"] = (short)Length[0].Marginal;

            row["Length_FE1"] = Length[1].Length[0];
            row["Length_FE2"] = Length[1].Length[1];
            row["Len_Limit_FE1"] = Length[1].Limit[0];
            row["Len_Limit_FE2"] = Length[1].Limit[1];
            row["Len_Pass_FE"] = (short)Length[1].Pass;
            row["Len_Marginal_FE"] = (short)Length[1].Marginal;

            row["TXPower"] = Power.RefPower;
            row["RXPower"] = Power.RXPower;
            row["Loss"] = Power.Loss;
            row["Pwr_Limit"] = Power.RefSet;
            // The power block's Pad1 and Pad2 words go into the pass and marginal columns.
            row["Pwr_Pass"] = (short)Power.Pad1;
            row["Pwr_Marginal"] = (short)Power.Pad2;

            row["TestFail"] = (short)TestFail;
        }

        /// <summary>
        /// Loads state from a row in FillRowData's layout. Each column is unboxed to the exact type
        /// used here (short or int), so a column of another type throws InvalidCastException. Any
        /// exception is shown in a message box; fields assigned before it keep their new values,
        /// and the rest keep their old ones.
        /// </summary>
        public void ParseTestData(DataRow row, int DirectionNumber)
        {
            try
            {
                FIBER_ATTEN[] atten = new FIBER_ATTEN[NEFE];

                autoTestVec = (uint)(int)row["AutoTestVec"];

                #region Fiber Varialbles
                // A DBNull direction reads as 0.
                direction = Convert.ToInt32(Convert.IsDBNull(row["Direction"]) ? (object)0 : row["Direction"]);

                WaveLength[(int)TYPE.NE] = new ushort[NEFE];
                WaveLength[(int)TYPE.NE][0] = (ushort)(short)row["WaveLength_NE1"];
                WaveLength[(int)TYPE.NE][1] = (ushort)(short)row["WaveLength_NE2"];

                WaveLength[(int)TYPE.FE] = new ushort[NEFE];
                WaveLength[(int)TYPE.FE][0] = (ushort)(short)row["WaveLength_FE1"];
                WaveLength[(int)TYPE.FE][1] = (ushort)(short)row["WaveLength_FE2"];

                CoreDiameter[(int)TYPE.NE] = new ushort[NEFE];
                CoreDiameter[(int)TYPE.NE][0] = (ushort)(short)row["CoreDiameter_NE1"];
                CoreDiameter[(int)TYPE.NE][1] = (ushort)(short)row["CoreDiameter_NE2"];

                CoreDiameter[(int)TYPE.FE] = new ushort[NEFE];
                CoreDiameter[(int)TYPE.FE][0] = (ushort)(short)row["CoreDiameter_FE1"];
                CoreDiameter[(int)TYPE.FE][1] = (ushort)(short)row["CoreDiameter_FE2"];
            
                Application = row["Application"].ToString();
                #endregion

                #region FIBER_ATTEN class
                atten[(int)TYPE.NE] = new FIBER_ATTEN();
                atten[(int)TYPE.NE].DB[0] = (short)row["dB_NE1"];
                atten[(int)TYPE.NE].DB[1] = (short)row["dB_NE2"];
                atten[(int)TYPE.NE].Limit[0] = (short)row["Limit_NE1"];
                atten[(int)TYPE.NE].Limit[1] = (short)row["Limit_NE2"];
                atten[(int)TYPE.NE].Pass = (ushort)(short)row["Pass_NE"];
                atten[(int)TYPE.NE].Marginal = (ushort)(short)row["Marginal_NE"];
                
                atten[(int)TYPE.FE] = new FIBER_ATTEN();
                atten[(int)TYPE.FE].DB[0] = (short)row["dB_FE1"];
                atten[(int)TYPE.FE].DB[1] = (short)row["dB_FE2"];
                atten[(int)TYPE.FE].Limit[0] = (short)row["Limit_FE1"];
                atten[(int)TYPE.FE].Limit[1] = (short)row["Limit_FE2"];
                atten[(int)TYPE.FE].Pass = (ushort)(short)row["Pass_FE"];
                atten[(int)TYPE.FE].Marginal = (ushort)(short)row["Marginal_FE"];
                
                // DirectionNumber 1 fills Atten and any other value fills AttenBi, so loading both
                // pairs takes two calls with different rows.
                if (DirectionNumber == 1)
                    Atten = atten;
                else
                    AttenBi = atten;
                #endregion

                #region FIBER_LENGTH class
                Length[(int)TYPE.NE] = new FIBER_LENGTH();
                // Both branches read the same columns with the same casts, so DBVersion does not
                // change the result here.
                if (Utilities.DBVersion <= 2)
                {
                    Length[(int)TYPE.NE].Length[0] = (int)row["Length_NE1"];
                    Length[(int)TYPE.NE].Length[1] = (int)row["Length_NE2"];
                    Length[(int)TYPE.NE].Limit[0] = (int)row["Len_Limit_NE1"];
                    Length[(int)TYPE.NE].Limit[1] = (int)row["Len_Limit_NE2"];
                }
                else
                {
                    Length[(int)TYPE.NE].Length[0] = (int)row["Length_NE1"];
                    Length[(int)TYPE.NE].Length[1] = (int)row["Length_NE2"];
                    Length[(int)TYPE.NE].Limit[0] = (int)row["Len_Limit_NE1"];
                    Length[(int)TYPE.NE].Limit[1] = (int)row["Len_Limit_NE2"];
                }

                Length[(int)TYPE.NE].Pass = (ushort)(short)row["Len_Pass_NE"];
                Length[(int)TYPE.NE].Marginal = (ushort)(short)row["Len_Marginal_NE"];

                Length[(int)TYPE.FE] = new FIBER_LENGTH();
                if (Utilities.DBVersion <= 2)
                {
                    Length[(int)TYPE.FE].Length[0] = (int)row["Length_FE1"];
                    Length[(int)TYPE.FE].Length[1] = (int)row["Length_FE2"];
                    Length[(int)TYPE.FE].Limit[0] = (int)row["Len_Limit_FE1"];
                    Length[(int)TYPE.FE].Limit[1] = (int)row["Len_Limit_FE2"];
                }
                else
                {
                    Length[(int)TYPE.FE].Length[0] = (int)row["Length_FE1"];
                    Length[(int)TYPE.FE].Length[1] = (int)row["Length_FE2"];
                    Length[(int)TYPE.FE].Limit[0] = (int)row["Len_Limit_FE1"];
                    Length[(int)TYPE.FE].Limit[1] = (int)row["Len_Limit_FE2"];
                }

                Length[(int)TYPE.FE].Pass = (ushort)(short)row["Len_Pass_FE"];
                Length[(int)TYPE.FE].Marginal = (ushort)(short)row["Len_Marginal_FE"];
                #endregion

                #region FIBER_POWER class
                Power.RefPower = (short)row["TXPower"];
                Power.RXPower = (short)row["RXPower"];
                Power.Loss = (short)row["Loss"];
                Power.RefSet = (short)row["Pwr_Limit"];
                Power.Pad1 = (ushort)(short)row["Pwr_Pass"];
                Power.Pad2 = (ushort)(short)row["Pwr_Marginal"];
                #endregion

                TestFail = (ushort)(short)row["TestFail"];

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Maps the three calibration settings to one of eight labels: one or three jumpers, uni-
        /// or bidirectional, loop or normal. Any other combination, such as an enum value outside
        /// these members, gives an empty string.
        /// </summary>
        private string GetConfigType(FIBER_FIELD_CAL conf)
        {
            if (conf.JumperMode == FIBER_JUMPER_MODE.One && conf.Direction == FIBER_FIELDCAL_DIRECTION.Uni && conf.LoopMode == FIBER_FIELDCAL_MODE.Loop)
                return "1 Jumper Uni-Directional LOOP";
            else if (conf.JumperMode == FIBER_JUMPER_MODE.Three && conf.Direction == FIBER_FIELDCAL_DIRECTION.Uni && conf.LoopMode == FIBER_FIELDCAL_MODE.Loop)
                return "3 Jumper Uni-Directional LOOP";
            else if (conf.JumperMode == FIBER_JUMPER_MODE.One && conf.Direction == FIBER_FIELDCAL_DIRECTION.Bi && conf.LoopMode == FIBER_FIELDCAL_MODE.Loop)
                return "1 Jumper Bi-Directional LOOP";
            else if (conf.JumperMode == FIBER_JUMPER_MODE.Three && conf.Direction == FIBER_FIELDCAL_DIRECTION.Bi && conf.LoopMode == FIBER_FIELDCAL_MODE.Loop)
                return "3 Jumper Bi-Directional LOOP";
            else if (conf.JumperMode == FIBER_JUMPER_MODE.One && conf.Direction == FIBER_FIELDCAL_DIRECTION.Uni && conf.LoopMode == FIBER_FIELDCAL_MODE.Normal)
                return "1 Jumper Uni-Directional Normal";
            else if (conf.JumperMode == FIBER_JUMPER_MODE.Three && conf.Direction == FIBER_FIELDCAL_DIRECTION.Uni && conf.LoopMode == FIBER_FIELDCAL_MODE.Normal)
                return "3 Jumper Uni-Directional Normal";
            else if (conf.JumperMode == FIBER_JUMPER_MODE.One && conf.Direction == FIBER_FIELDCAL_DIRECTION.Bi && conf.LoopMode == FIBER_FIELDCAL_MODE.Normal)
                return "1 Jumper Bi-Directional Normal";
            else if (conf.JumperMode == FIBER_JUMPER_MODE.Three && conf.Direction == FIBER_FIELDCAL_DIRECTION.Bi && conf.LoopMode == FIBER_FIELDCAL_MODE.Normal)
                return "3 Jumper Bi-Directional Normal";
            else
                return "";
        }

        /// <summary>
        /// Splits a stored test-type string at a fixed width: 24 characters when it contains
        /// "Power", which is the length of the power-meter type string compared in parse, and
        /// otherwise 21, the length of the autotest type string. A shorter string makes Substring
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        internal static string getSimplifiedTestType(string testType)
        {
            int substrings = testType.Contains("Power") ? 24 : 21; 
            return testType.Substring(0, substrings);
        }

        /// <summary>
        /// Returns the text after the same split point, so the autotest type string followed by "3
        /// Jumper Bi-Directional Normal" yields that label.
        /// </summary>
        internal static string getConfigFromTestType(string testType)
        {
            int substrings = testType.Contains("Power") ? 24 : 21;
            return testType.Substring(substrings);
        }

        /// <summary>
        /// Case-sensitive. It is true for the "Bi-Directional" labels from GetConfigType and for
        /// any other text containing "Bi".
        /// </summary>
        internal static bool isBidirectional(string ConfigType)
        {
            return ConfigType.Contains("Bi");
        }

    }

    /// <summary>
    /// One attenuation result for two wavelengths: the measured loss and the limit, both in tenths,
    /// plus pass and marginal words that are handed to Utilities.testResult.
    /// </summary>
    internal class FIBER_ATTEN
    {
        #region Constants

        const int FIBER_MAX_WAVELENGTH = 2;
        #endregion

        #region Attributes

        public short[] DB
        {
            get { return dB; }
        }

        public short[] Limit
        {
            get { return limit; }
        }

        public ushort Pass
        {
            get { return pass; }
            set { pass = value; }
        }

        public ushort Marginal
        {
            get { return marginal; }
            set { marginal = value; }
        }

        /// <summary>
        /// The margin is limit minus measured value, and a tie returns 1. Fiber.getBriefAtten uses
        /// the returned index to read the matching wavelength and core diameter.
        /// </summary>
        public int indexofSmallestMargin()
        {
            if ((limit[0] - dB[0]) < (limit[1] - dB[1]))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// The int difference is cast to short, so a gap outside the short range wraps.
        /// </summary>
        public short getSmallestMargin(int i)
        {
            return (short)(limit[i] - dB[i]);
        }

        #endregion

        #region Variables

        short[] dB = new short[FIBER_MAX_WAVELENGTH]; // atten value of the fiber

        short[] limit = new short[FIBER_MAX_WAVELENGTH];

        ushort pass;

        ushort marginal;
        #endregion

        #region Methods

        /// <summary>
        /// Fills columns 0, 3, 4 and 5 of a six-column row for wavelength i and leaves 1 and 2 to
        /// the caller. Values are tenths: dB 35 and limit 50 give "3.5", "5.0" and margin "1.5".
        /// Whether the limit is zero is passed to testResult as its last argument.
        /// </summary>
        public void getStrings(int i, string[] rows)
        {
            rows[0] = Utilities.testResult(pass, marginal, i, limit[i] == 0);

            rows[3] = dB[i] != 0 ? (((double)dB[i]) / 10.0).ToString("F1") : 0.ToString("F1");
            rows[4] = limit[i] != 0 ? (((double)limit[i]) / 10.0).ToString("F1") : 0.ToString("F1");
            rows[5] = (limit[i] - dB[i]) != 0 ? (((double)(limit[i] - dB[i])) / 10.0).ToString("F1") : 0.ToString("F1");
        }

        /// <summary>
        /// Same formatting for both wavelengths; rows must hold two arrays of at least six entries
        /// each.
        /// </summary>
        public void getStrings(string[][] rows)
        {

            for (int i = 0; i < FIBER_MAX_WAVELENGTH; i++)
            {
                rows[i][0] = Utilities.testResult(pass, marginal, i, limit[i] == 0);

                rows[i][3] = dB[i] != 0 ? (((double)dB[i]) / 10.0).ToString("F1") : 0.ToString("F1");
                rows[i][4] = limit[i] != 0 ? (((double)limit[i]) / 10.0).ToString("F1") : 0.ToString("F1");
                rows[i][5] = (limit[i] - dB[i]) != 0 ? (((double)(limit[i] - dB[i])) / 10.0).ToString("F1") : 0.ToString("F1");
            }
        }

        /// <summary>
        /// Reads 12 bytes (two signed dB values, two signed limits, then pass and marginal) and
        /// returns the offset after them.
        /// </summary>
        public int parse(byte[] testData, int Index)
        {
            byte[] temp = new byte[4];
            for (int i = 0; i < FIBER_MAX_WAVELENGTH; i++)
            {
                Utilities.swapBytes(temp, testData, Index);
                dB[i] = BitConverter.ToInt16(temp, 0);
                Index += 2;
            }
            for (int i = 0; i < FIBER_MAX_WAVELENGTH; i++)
            {
                Utilities.swapBytes(temp, testData, Index);
                limit[i] = BitConverter.ToInt16(temp, 0);
                Index += 2;
            }
            Utilities.swapBytes(temp, testData, Index);
            pass = BitConverter.ToUInt16(temp, 0);
            Index += 2;

            Utilities.swapBytes(temp, testData, Index);
            marginal = BitConverter.ToUInt16(temp, 0);
            Index += 2;

            return Index;
        }
        #endregion
    }

    /// <summary>
    /// Power-meter reading held as six 16-bit fields in buffer order.
    /// </summary>
    internal class FIBER_POWER
    {
        #region Constants

        const int FIBER_MAX_WAVELENGTH = 1;

        #endregion

        #region Attributes
        public short RefPower
        {
            get { return refPower; }
            set { refPower = value; }
        }

        public short RXPower
        {
            get { return rxPower; }
            set { rxPower = value; }
        }

        public short Loss
        {
            get { return loss; }
            set { loss = value; }
        }

        public short RefSet
        {
            get { return refSet; }
            set { refSet = value; }
        }

        public ushort Pad1
        {
            get { return pad1; }
            set { pad1 = value; }
        }

        public ushort Pad2
        {
            get { return pad2; }
            set { pad2 = value; }
        }

        #endregion

        #region Variables

        short refPower; // Reference Power in dbm * 100

        short rxPower;  // Rx Power in dbm * 100

        short loss;     // Loss in dbm * 100

        short refSet;   // Reference Set Point.

        ushort pad1;    // Added to bring it upto exact memory placement

        ushort pad2;    // Added to do the same

        #endregion

        #region Methods

        /// <summary>
        /// Builds eight columns. Column 0 is the result; 3 and 4 are reference and received power,
        /// each negated and divided by 100; 5 is the received power converted by
        /// Utilities.dbm2microWatts; 6 is the loss divided by 100; 7 is the raw set point. Columns
        /// 1 and 2 are left for Fiber.getPowerStrs. Example: refPower 1234 gives "-12.34", and loss
        /// 250 gives "2.50".
        /// </summary>
        public string[] getStrings()
        {
            int rowIndex = 8;
            string[] rows = new string[rowIndex];

            rows[0] = Utilities.testResult(0, 0, 0, true); // No need to set pass,mariginal and index variables.

            rows[3] = refPower != 0 ? (((double)(-refPower)) / 100.0).ToString("F2") : 0.ToString("F2");
            rows[4] = rxPower != 0 ? (((double)(-rxPower)) / 100.0).ToString("F2") : 0.ToString("F2");
            rows[5] = Utilities.dbm2microWatts(rxPower).ToString("F2");
            if (rows[5].CompareTo("") == 0)
                rows[5] = null;
            rows[6] = loss != 0 ? (((double)loss) / 100.0).ToString("F2") : 0.ToString("F2");
            rows[7] = refSet.ToString();

            return rows;
        }

        /// <summary>
        /// Reads 12 bytes in field order and returns the offset that follows.
        /// </summary>
        public int parse(byte[] testData, int Index)
        {
            byte[] temp = new byte[4];
            Utilities.swapBytes(temp, testData, Index);
            refPower = BitConverter.ToInt16(temp, 0);
            Index += 2;

            Utilities.swapBytes(temp, testData, Index);
            rxPower = BitConverter.ToInt16(temp, 0);
            Index += 2;

            Utilities.swapBytes(temp, testData, Index);
            loss = BitConverter.ToInt16(temp, 0);
            Index += 2;

            Utilities.swapBytes(temp, testData, Index);
            refSet = BitConverter.ToInt16(temp, 0);
            Index += 2;

            Utilities.swapBytes(temp, testData, Index);
            pad1 = BitConverter.ToUInt16(temp, 0);
            Index += 2;

            Utilities.swapBytes(temp, testData, Index);
            pad2 = BitConverter.ToUInt16(temp, 0);
            Index += 2;
            
            return Index;

        }

        #endregion
    }

    /// <summary>
    /// Length result for two wavelengths: measured length, limit, pass and marginal. Lengths and
    /// limits are in tenths of the stored unit.
    /// </summary>
    internal class FIBER_LENGTH
    {
        #region Constants

        const int FIBER_MAX_WAVELENGTH = 2;

        #endregion

        #region Attributes

        internal TranslatedStrings TS; 

        public int[] Length
        {
            get { return length; }
        }

        public int[] Limit
        {
            get { return limit; }
        }

        public ushort Pass
        {
            get { return pass; }
            set { pass = value; }
        }

        public ushort Marginal
        {
            get { return marginal; }
            set { marginal = value; }
        }

        #endregion

        #region Variables

        int[] length = new int[FIBER_MAX_WAVELENGTH];

        int[] limit = new int[FIBER_MAX_WAVELENGTH];

        ushort pass;

        ushort marginal;
        #endregion

        public FIBER_LENGTH()
        {
            TS = Utilities.TS;
        }

        #region Methods

        /// <summary>
        /// Returns two four-column rows: result, length, limit and remaining room (limit minus
        /// length), in tenths shown to two decimals. Values are multiplied by 3.2808 when
        /// Utilities.bIsFeet is set. Example: length 1000 gives "100.00", or "328.08" in feet. With
        /// a zero limit the remaining column stays null, and testResult gets the index and the
        /// zero-limit flag instead.
        /// </summary>
        public string[][] getStrings()
        {
            int rowIndex = 4;
            string[][] rows = new string[FIBER_MAX_WAVELENGTH][];
            for (int i = 0; i < FIBER_MAX_WAVELENGTH; i++)
            {
                rows[i] = new string[rowIndex];

                if (Utilities.bIsFeet)
                {
                    // convert to feet
                    rows[i][1] = length[i] != 0 ? (((double)length[i]) / 10.0 * 3.28080010414123779).ToString("F2") : 0.ToString("F2");
                    rows[i][2] = limit[i] != 0 ? (((double)limit[i]) / 10.0 * 3.28080010414123779).ToString("F2") : 0.ToString("F2");

                    if (limit[i] != 0)
                    {
                        rows[i][3] = (limit[i] - length[i]) != 0 ? (((double)limit[i]) / 10.0 * 3.28080010414123779 - ((double)length[i]) / 10.0 * 3.28080010414123779).ToString("F2") : 0.ToString("F2");
                        rows[i][0] = Utilities.testResult(pass, marginal);
                    }
                    else
                        rows[i][0] = Utilities.testResult(pass, marginal, i, true);
                }
                else
                {
                    rows[i][1] = length[i] != 0 ? (((double)length[i]) / 10.0).ToString("F2") : 0.ToString("F2");
                    rows[i][2] = limit[i] != 0 ? (((double)limit[i]) / 10.0).ToString("F2") : 0.ToString("F2");

                    if (limit[i] != 0)
                    {
                        rows[i][3] = (limit[i] - length[i]) != 0 ? (((double)limit[i]) / 10.0 - ((double)length[i]) / 10.0).ToString("F2") : 0.ToString("F2");
                        rows[i][0] = Utilities.testResult(pass, marginal);
                    }
                    else
                        rows[i][0] = Utilities.testResult(pass, marginal, i, true);
                }
            }
            return rows;
        }

        /// <summary>
        /// Uses the entry at TYPE.FE only when the type is not one of the two single-reading types
        /// and the TYPE.NE entry is strictly longer; otherwise it uses TYPE.NE. The output columns
        /// match getStrings.
        /// </summary>
        public string[] getShortest(string sTestType)
        {
            int rowIndex = 4;
            string[] rows = new string[rowIndex];

            int Index = (int)TYPE.NE;
            if (sTestType != "SINGLE MODE FIBER" && sTestType != "FIBER LOOPBACK")
            {
                if (length[(int)TYPE.NE] > length[(int)TYPE.FE])
                    Index = (int)TYPE.FE;
            }

            if (Utilities.bIsFeet)
            {
                // convert to feet
                rows[1] = length[Index] != 0 ? (((double)length[Index]) / 10.0 * 3.28080010414123779).ToString("F2") : 0.ToString("F2");
                rows[2] = limit[Index] != 0 ? (((double)limit[Index]) / 10.0 * 3.28080010414123779).ToString("F2") : 0.ToString("F2");

                if (limit[Index] != 0)
                {
                    rows[3] = (limit[Index] - length[Index]) != 0 ? (((double)limit[Index]) / 10.0 * 3.28080010414123779 - ((double)length[Index]) / 10.0 * 3.28080010414123779).ToString("F2") : 0.ToString("F2");
                    rows[0] = Utilities.testResult(pass, marginal);
                }
                else
                    rows[0] = Utilities.testResult(pass, marginal, Index, true);
            }
            else
            {
                rows[1] = length[Index] != 0 ? (((double)length[Index]) / 10.0).ToString("F2") : 0.ToString("F2");
                rows[2] = limit[Index] != 0 ? (((double)limit[Index]) / 10.0).ToString("F2") : 0.ToString("F2");

                if (limit[Index] != 0)
                {
                    rows[3] = (limit[Index] - length[Index]) != 0 ? (((double)limit[Index]) / 10.0 - ((double)length[Index]) / 10.0).ToString("F2") : 0.ToString("F2");
                    rows[0] = Utilities.testResult(pass, marginal);
                }
                else
                    rows[0] = Utilities.testResult(pass, marginal, Index, true);
            }
            return rows;
        }

        /// <summary>
        /// Picks the field width from the 32-bit word at offset 0 of the buffer, not at Index. When
        /// that word equals LengthTableIndex.fttables, each length and limit is 2 bytes (a 12-byte
        /// block); otherwise each is 4 bytes (a 20-byte block).
        /// </summary>
        public int parse(byte[] testData, int Index)
        {
            byte[] temp = new byte[4];
            Utilities.swapWords(temp, testData, 0);
            uint UnitE0n = BitConverter.ToUInt32(temp, 0);

            for (int i = 0; i < FIBER_MAX_WAVELENGTH; i++)
            {
                if (UnitE0n == (double)(LengthTableIndex.fttables))
                {
                    Utilities.swapBytes(temp, testData, Index);
                    length[i] = BitConverter.ToInt16(temp, 0);
                    Index += 2;
                }
                else
                {
                    Utilities.swapWords(temp, testData, Index);
                    int negLength = BitConverter.ToInt32(temp, 0);
                    // Only 4-byte lengths are clamped, with a negative value becoming 0; 2-byte
                    // lengths and all limits keep their sign.
                    length[i] = negLength < 0 ? 0 : negLength;
                    Index += 4;
                }
            }
            for (int i = 0; i < FIBER_MAX_WAVELENGTH; i++)
            {
                if (UnitE0n == (uint)(LengthTableIndex.fttables))
                {
                    Utilities.swapBytes(temp, testData, Index);
                    limit[i] = BitConverter.ToInt16(temp, 0);
                    Index += 2;
                }
                else
                {
                    Utilities.swapWords(temp, testData, Index);
                    limit[i] = BitConverter.ToInt32(temp, 0);
                    Index += 4;
                }
            }
            Utilities.swapBytes(temp, testData, Index);
            pass = BitConverter.ToUInt16(temp, 0);
            Index += 2;

            Utilities.swapBytes(temp, testData, Index);
            marginal = BitConverter.ToUInt16(temp, 0);
            Index += 2;
            return Index;

        }
        #endregion
    }

    /// <summary>
    /// Field calibration settings: direction, loop or normal mode, and jumper count.
    /// </summary>
    public class FIBER_FIELD_CAL
    {

        #region Attributes

        FIBER_FIELDCAL_DIRECTION fieldcal_dir;

        FIBER_FIELDCAL_MODE fieldcal_mode;

        FIBER_JUMPER_MODE jumper_mode;

        public FIBER_FIELDCAL_DIRECTION Direction
        {
            get { return fieldcal_dir; }
            set { fieldcal_dir = value; }
        }

        public FIBER_FIELDCAL_MODE LoopMode
        {
            get { return fieldcal_mode; }
            set { fieldcal_mode = value; }
        }

        public FIBER_JUMPER_MODE JumperMode
        {
            get { return jumper_mode; }
            set { jumper_mode = value; }
        }


        #endregion

        #region Methods
        /// <summary>
        /// Reads three 32-bit values and casts them to the enums without range checks. An unknown
        /// value is kept as is, and GetConfigType then maps it to an empty label.
        /// </summary>
        public int parse(byte[] testData, int Index)
        {
            byte[] temp = new byte[4];
            Utilities.swapWords(temp, testData, Index);
            fieldcal_dir = (FIBER_FIELDCAL_DIRECTION)BitConverter.ToInt32(temp, 0);
            Index += 4;

            Utilities.swapWords(temp, testData, Index);
            fieldcal_mode = (FIBER_FIELDCAL_MODE)BitConverter.ToInt32(temp, 0);
            Index += 4;

            Utilities.swapWords(temp, testData, Index);
            jumper_mode = (FIBER_JUMPER_MODE)BitConverter.ToInt32(temp, 0);
            Index += 4;

            return Index;
        }
        #endregion
    }
}
