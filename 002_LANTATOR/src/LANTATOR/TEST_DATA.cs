using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Xml.XPath;

namespace LANTATOR
{
    /// <summary>
    /// One test: read from a test file (parse(byte[])), from a SignalTEK report (parse of a
    /// /Report/Test/Cable node) or from a Test row of the project (PopulateTestHeader). Only the
    /// part of the test's kind is set: TP for twisted pair, coax and PoE, Tdr for TDR, Fiber for
    /// fiber, ST for SignalTEK; the others stay null.
    /// </summary>
    public partial class TEST_DATA
    {
        /// <summary>
        /// Bytes the converter writes after the header and after a twisted-pair summary
        /// (ZenroNor.ParseTests.WriteConvertedTest).
        /// </summary>
        private const int PAD_LEN = 40;
        private const string SIGNALTEK = "SignalTek";

        public TestHeader Header { get; set; } = new TestHeader();
        // A field: the printed report passes it by ref.
        public TwistedPair TP;
        public Fiber Fiber { get; set; }
        public TDR Tdr { get; set; }
        public ST_TEST ST { get; set; }

        public int TestID { get; set; }
        public string TestName { get; set; } = String.Empty;
        /// <summary>
        /// The kind of source: "LT1", "LT2" or "LT3" for a test file, "ST" for SignalTEK.
        /// </summary>
        public string TypeName { get; set; } = String.Empty;
        public string CompanyName { get; set; } = String.Empty;
        public string ContractorName { get; set; } = String.Empty;
        public string OperatorName { get; set; } = String.Empty;
        public string CableName { get; set; } = String.Empty;
        public string ManufacturerCableName { get; set; } = String.Empty;
        public string FWVersion { get; set; } = String.Empty;
        public string FreqRange { get; set; } = String.Empty;
        public string TestStandard { get; set; } = String.Empty;
        public string UserNotes { get; set; } = String.Empty;
        /// <summary>
        /// The test type's name (Utilities.formatTestType), e.g. "Twisted Pair"; for SignalTEK the
        /// cable kind ("Copper", "Fiber", "Coax").
        /// </summary>
        public string TestType { get; set; } = String.Empty;
        /// <summary>
        /// The tester as the program reads it (job icons, IsLanTEKI, report counts and watermarks):
        /// LANTEK, LANTEK II, LANTEK III, LT2DEMO or LT3DEMO; "SignalTek" for SignalTEK.
        /// </summary>
        public string Tester { get; set; } = String.Empty;
        public DateTime DateTime { get; set; }
        /// <summary>
        /// 0 pass, 1 fail.
        /// </summary>
        public ushort TestResult { get; set; }
        public Utilities.stateFlags State { get; set; } = Utilities.stateFlags.New;

        public bool isLT1
        {
            get { return Tester == Defines.LANTEK; }
        }

        // The file header names the tester "Lantek 1", "Lantek 2", "Lantek 2 Demo", "Lantek 3"...
        private static string TesterName(string headerType)
        {
            if (headerType == ZenroNor.DataBaseConstants.TESTER_HEADER_TYPE) return Defines.LANTEK;
            if (headerType == Utilities.sLANTEK2Demo) return "LT2DEMO";
            if (headerType == Utilities.sLANTEK3Demo) return "LT3DEMO";
            if (headerType.StartsWith(Utilities.sLANTEK3)) return Defines.LANTEKIII;
            return Defines.LANTEKII;
        }

        public TEST_DATA()
        {
            TestID = Utilities.testIDCounter++;
        }

        /// <summary>
        /// Reads a test file: the header, PAD_LEN bytes, then the part the header's test type
        /// names. Returns the index past the data read, or -1 when the header revision is not
        /// 1..Utilities.LT2Version or the file is too short for its layout.
        /// </summary>
        public int parse(byte[] file)
        {
            Header = new TestHeader();
            TP = null;
            Fiber = null;
            Tdr = null;
            ST = null;
            if (file == null || file.Length < 4)
                return -1;
            byte[] temp = new byte[4];
            Utilities.swapWords(temp, file, 0);
            Header.Rev = BitConverter.ToUInt32(temp, 0);
            if (Header.Rev < 1 || Header.Rev > Utilities.LT2Version)
                return -1;

            int Index;
            try
            {
                Index = Header.parse(file, 0) + PAD_LEN;
                Tester = TesterName(Header.HardwareInfo[0].TesterType);
                if (isLT1)
                    TypeName = "LT1";
                else if (DataSourceHelper.IsLanTEKIII(Tester))
                    TypeName = "LT3";
                else
                    TypeName = "LT2";
                TestType = Utilities.formatTestType(Header.TestType);

                if ((Header.TestType & (Utilities.TESTTYPE_TWISTEDPAIR | Utilities.TESTTYPE_COAX | Utilities.TESTTYPE_POE)) != 0)
                {
                    TP = new TwistedPair(isLT1);
                    Index = TP.parse(file, Index, Header) + PAD_LEN;
                    Index = TP.parseGraph(TypeName, file, Index, Header);
                    FreqRange = freqText(Header.Cable.StartFreq) + " - " + freqText(Header.Cable.StopFreq) + " " + Utilities.TS.sMHz;
                }
                else if ((Header.TestType & (Utilities.TESTTYPE_TDR | Utilities.TESTTYPE_COAX_TDR | Utilities.TESTTYPE_OTDR)) != 0)
                {
                    Tdr = new TDR();
                    Index = Tdr.parse(file, Index) + PAD_LEN;
                    Index = Tdr.parseGraph(file, Index);
                }
                else if ((Header.TestType & (Utilities.TESTTYPE_FIBER | Utilities.TESTTYPE_FIBER2 | Utilities.TESTTYPE_FIBER2_PM
                    | Utilities.TESTTYPE_FIBER_LOOPBACK | Utilities.TESTTYPE_FIBER_SINGLE | Utilities.TESTTYPE_FIBER3 | Utilities.TESTTYPE_FIBER3_PM)) != 0)
                {
                    Fiber = new Fiber(TestType);
                    Index = Fiber.parse(file, Index);
                }
                if (Index > file.Length)
                    return -1;
            }
            catch (IndexOutOfRangeException)
            {
                return -1;
            }
            catch (ArgumentException)
            {
                return -1;
            }

            TEST_INFO info = Header.TestInfo;
            TestName = info.TestName;
            CompanyName = info.CompanyName;
            ContractorName = info.ContractorName;
            OperatorName = info.OperatorName;
            ManufacturerCableName = info.ManufacturerCableName;
            DateTime = Utilities.formatdateTimeStruct(info.DateTime);
            CableName = Header.Cable.CableName;
            TestStandard = Header.Cable.TestStandard;
            FWVersion = Header.HardwareInfo[0].FwVersion;
            TestResult = (ushort)(Header.TestFail == 0 ? 0 : 1);
            return Index;
        }

        private static string freqText(float freq)
        {
            return Utilities.indexToFreq(Utilities.freqToIndex(freq)).ToString();
        }

        /// <summary>
        /// Reads the SignalTEK test at iter's current /Report/Test/Cable node: its ID, Type and
        /// Date attributes and the parts under it. Returns -1 when a part cannot be read.
        /// </summary>
        public int parse(XPathNodeIterator iter)
        {
            XPathNavigator cable = iter.Current.Clone();
            Header = new TestHeader();
            TP = null;
            Fiber = null;
            Tdr = null;
            ST = new ST_TEST();
            TypeName = "ST";
            Tester = SIGNALTEK;
            XPathNavigator node;
            if ((node = cable.SelectSingleNode("@ID")) != null)
                TestName = node.Value;
            if ((node = cable.SelectSingleNode("@Type")) != null)
                TestType = node.Value;
            if ((node = cable.SelectSingleNode("@Date")) != null)
            {
                DateTime date;
                if (DateTime.TryParse(node.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    DateTime = date;
            }
            if (ST.parse(cable) != 0)
                return -1;
            if (ST.S_CABLE.CableStandard != null)
                TestStandard = ST.S_CABLE.CableStandard;
            TestResult = ST.testResult;
            return 0;
        }

        /// <summary>
        /// Loads the graphs of a saved test from the open project.
        /// </summary>
        public void readGraphData(MainForm mf)
        {
            if (mf == null || mf.currentProject == null)
                return;
            if (TP != null)
                TP.readGraphData(TestID, Header, mf.currentProject.Connection);
            if (Tdr != null)
                Tdr.readGraphData(TestID, mf.currentProject.Connection);
        }

        public void deleteGraphData()
        {
            if (TP != null)
                TP.deleteGraphData();
        }

        /// <summary>
        /// Sets the header and the test's details from a Test table row (columns as in the Test
        /// table; the ID may come as TestID). Columns the row does not have are left alone.
        /// </summary>
        public void PopulateTestHeader(DataRow row)
        {
            Header = new TestHeader();
            object v;
            if ((v = column(row, "TestID")) != null || (v = column(row, "ID")) != null)
                TestID = Convert.ToInt32(v);
            if ((v = column(row, "Rev")) != null) Header.Rev = Convert.ToUInt32(v);
            if ((v = column(row, "Tester")) != null) Tester = v.ToString();
            if ((v = column(row, "TestName")) != null) TestName = v.ToString();
            if ((v = column(row, "TestType")) != null) TestType = v.ToString();
            if ((v = column(row, "CableName")) != null) CableName = v.ToString();
            if ((v = column(row, "ManufacturerCableName")) != null) ManufacturerCableName = v.ToString();
            if ((v = column(row, "TestStandard")) != null) TestStandard = v.ToString();
            if ((v = column(row, "CompanyName")) != null) CompanyName = v.ToString();
            if ((v = column(row, "ContractorName")) != null) ContractorName = v.ToString();
            if ((v = column(row, "OperatorName")) != null) OperatorName = v.ToString();
            if ((v = column(row, "UserNotes")) != null) UserNotes = v.ToString();
            if ((v = column(row, "FirmwareVersion_NE")) != null) FWVersion = v.ToString();
            if ((v = column(row, "TestFail")) != null) TestResult = (ushort)(Convert.ToInt32(v) == 0 ? 0 : 1);
            if ((v = column(row, "DateTime")) != null)
            {
                Header.TestInfo.DateTime = (uint)Convert.ToInt32(v);
                DateTime = Utilities.formatdateTimeStruct(Header.TestInfo.DateTime);
            }
            if ((v = column(row, "BitsJumble")) != null) Header.TestInfo.BitsJumble = (uint)Convert.ToInt32(v);
            if ((v = column(row, "CurrentManufacturerIndex")) != null) Header.TestInfo.CurrentManufacturerIndex = (ushort)Convert.ToInt16(v);
            if ((v = column(row, "ManufacturerCableName")) != null) Header.TestInfo.ManufacturerCableName = v.ToString();
            string[] ends = { "_NE", "_FE" };
            for (int i = 0; i < 2; i++)
            {
                HARDWARE_INFO hw = Header.HardwareInfo[i];
                if ((v = column(row, "AdapterID" + ends[i])) != null) hw.AdapterID = (uint)Convert.ToInt32(v);
                if ((v = column(row, "AdapterDescription" + ends[i])) != null) hw.AdapterDescription = v.ToString();
                if ((v = column(row, "FirmwareVersion" + ends[i])) != null) hw.FwVersion = v.ToString();
                if ((v = column(row, "SerialNumber" + ends[i])) != null) hw.SerialNumber = (uint)Convert.ToInt32(v);
                if ((v = column(row, "ModelNumber" + ends[i])) != null) hw.ModelNumber = (uint)Convert.ToInt32(v);
            }
            CABLE_INFO cable = Header.Cable;
            if ((v = column(row, "Pairs")) != null) cable.Pairs = (ushort)Convert.ToInt32(v);
            for (int i = 0; i < 4; i++)
            {
                if ((v = column(row, "PairSpec" + (i + 1))) != null) cable.PairSpec[i] = Convert.ToByte(v);
                if ((v = column(row, "PropRate" + (i + 1))) != null) cable.PropRate[i] = Convert.ToInt16(v);
            }
            if ((v = column(row, "StartFreq")) != null) cable.StartFreq = Convert.ToSingle(v);
            if ((v = column(row, "StopFreq")) != null) cable.StopFreq = Convert.ToSingle(v);
            Header.initializePairs(cable.PairSpec, cable.Pairs);
            if (ST == null && TP == null && Tester != SIGNALTEK && cable.StopFreq != 0)
                FreqRange = freqText(cable.StartFreq) + " - " + freqText(cable.StopFreq) + " " + Utilities.TS.sMHz;
        }

        private static object column(DataRow row, string name)
        {
            if (!row.Table.Columns.Contains(name) || Convert.IsDBNull(row[name]))
                return null;
            return row[name];
        }

        /// <summary>
        /// "label: value" lines for the printed test details, three to a row.
        /// </summary>
        public ArrayList getTestDetails(MainForm MF, Report.PrintOptions options)
        {
            TranslatedStrings ts = MainForm.TS;
            ArrayList details = new ArrayList();
            details.Add(ts.TestType + ": " + TestType);
            details.Add(ts.Tester + ": " + Tester);
            details.Add(ts.DateTime + ": " + Utilities.formatdateTimeString(DateTime));
            details.Add(ts.CableName + ": " + CableName);
            details.Add(ts.ManufacturerCable + ": " + ManufacturerCableName);
            details.Add(ts.TestStd + ": " + TestStandard);
            details.Add(ts.FreqRange + ": " + FreqRange);
            details.Add(ts.FWVersion + ": " + FWVersion);
            details.Add(ts.Adapter + ": " + Header.HardwareInfo[0].AdapterDescription);
            details.Add(ts.Company + ": " + CompanyName);
            details.Add(ts.Contractor + ": " + ContractorName);
            details.Add(ts.Operator + ": " + OperatorName);
            if (Tdr != null)
                details.Add(ts.Length + ": " + getTestResults(MF)[1]);
            return details;
        }

        /// <summary>
        /// One single-line report row: cable ID, length, status, date, cable type, standard.
        /// </summary>
        public ArrayList getTestResults(MainForm MF)
        {
            TranslatedStrings ts = MainForm.TS;
            string length = String.Empty;
            if (TP != null && (TP.AutoTestVec & Utilities.TEST_LENGTH) != 0)
            {
                TP.LENGTH.initSummaryData(TP.AutoTestVec);
                length = TP.LENGTH.uData.Value.ToString("0.0") + ' ' + Utilities.LengthUnit(true);
            }
            else if (Fiber != null && (Fiber.AutoTestVec & Utilities.TEST_FIBER_LENGTH) != 0)
                length = Fiber.getShortestLength()[1] + ' ' + Utilities.LengthUnit(true);
            else if (Tdr != null)
                length = Tdr.Length.ToString("0.0") + ' ' + Utilities.LengthUnit(true);
            else if (ST != null && (ST.AutoTestVec & (uint)AUTOTEST.WiremapAutoTestVecFlag) != 0)
                length = ST.S_WIREMAP.LengthSummary().ToString("0.0") + ' ' + Utilities.LengthUnit(true);

            ArrayList results = new ArrayList();
            results.Add(TestName);
            results.Add(length);
            results.Add(TestResult == 0 ? ts.sPass : ts.sFail);
            results.Add(Utilities.formatShortDateString(DateTime));
            results.Add(CableName);
            results.Add(TestStandard);
            return results;
        }

        public bool isLanTekTest()
        {
            return ST == null;
        }
    }
}
