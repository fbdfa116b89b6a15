using System;
using System.IO;
using System.Linq;
using System.Xml.XPath;
using Xunit;

namespace LANTATOR.Tests
{
    // Each kind of test file in tests/data read as the program reads it (LRSFolder / TEST_DATA.parse,
    // SignalTEKFileReader), saved with LRSProject.SaveATest and read back with LRSProject.ReadTest;
    // damaged files rejected; a raw LANTEK I record converted by ZenroNor.ParseTests.
    public class TestFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder under the
        /// temp path and leaves no files behind for the next one.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ttm-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Null unless a test opens a project; Dispose closes it only when set.
        /// </summary>
        private LRSProject project;

        public TestFileTests()
        {
            // Utilities.TS is static and shared by every test, so it is created only when still
            // empty and an existing instance is kept.
            if (Utilities.TS == null)
                Utilities.TS = new TranslatedStrings();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The project was opened on dir, so it is closed before the folder is deleted
            // recursively.
            if (project != null)
                project.Close();
            Directory.Delete(dir, true);
        }

        private static TEST_DATA Read(string file)
        {
            // The "data" path is relative, so it resolves against the working directory; the data
            // files must sit beside the test build.
            return new LRSFolder("import").GetTestData(Path.Combine("data", file));
        }

        // The file imported into a job of a new project as the upload does (LRSProject.AddToFolder
        // parses it and calls SaveATest), then read back with ReadTest.
        private TEST_DATA SaveAndReadBack(string file)
        {
            project = new LRSProject(dir, "P");
            Assert.True(project.CreateFolders("JOB"));
            LRSFolder job = project.getFolder("JOB");
            Assert.True(project.AddToFolder("JOB", new FileInfo(Path.Combine("data", file)), false));
            // int.Parse succeeds only when the string holds a single ID, which is the case here
            // because the new job received exactly one file.
            int id = int.Parse(project.GetJobAllTestIDs(job.FolderID));
            return project.ReadTest(project.Connection, job.FolderID, id);
        }

        /// <summary>
        /// TypeName and the per-kind result objects are left out; each test compares those itself.
        /// </summary>
        private static void AssertSameHeader(TEST_DATA expected, TEST_DATA actual)
        {
            Assert.Equal(expected.TestName, actual.TestName);
            Assert.Equal(expected.TestType, actual.TestType);
            Assert.Equal(expected.Tester, actual.Tester);
            Assert.Equal(expected.DateTime, actual.DateTime);
            Assert.Equal(expected.CableName, actual.CableName);
            Assert.Equal(expected.TestStandard, actual.TestStandard);
            Assert.Equal(expected.CompanyName, actual.CompanyName);
            Assert.Equal(expected.OperatorName, actual.OperatorName);
            Assert.Equal(expected.TestResult, actual.TestResult);
        }

        [Fact]
        public void TwistedPairFileGivesHeaderResultsGraphsAndFail()
        {
            TEST_DATA t = Read("TP-LT2-001.LT2");

            Assert.Equal("TP-LT2-001", t.TestName);
            Assert.Equal("LT2", t.TypeName);
            Assert.Equal(Defines.LANTEKII, t.Tester);
            Assert.Equal(Utilities.formatTestType(Utilities.TESTTYPE_TWISTEDPAIR), t.TestType);
            Assert.Equal(new DateTime(2014, 1, 1), t.DateTime);
            // The date is counted in seconds from 1990; the last day of a leap year keeps its date.
            Assert.Equal(new DateTime(2024, 12, 31), Utilities.formatdateTimeStruct((uint)(new DateTime(2024, 12, 31) - new DateTime(1990, 1, 1)).TotalSeconds));
            Assert.Equal("CAT6 UTP", t.CableName);
            Assert.Equal("TIA Cat6 Chan", t.TestStandard);
            Assert.StartsWith("1 - 10 ", t.FreqRange);
            Assert.Equal(0x3BFu, t.TP.AutoTestVec);
            Assert.Equal(450, t.TP.LENGTH.getLength());
            Assert.Equal(0, t.TP.WIREMAP.testResult);
            // DoPinDetails gives nine entries, each "p ", for a wiremap whose testResult is 0.
            Assert.Equal(Enumerable.Repeat("p ", 9), t.TP.WIREMAP.DoPinDetails(t.Header));
            // One NEXT pair combination is 1 dB under its limit: NEXT fails and so does the test.
            string[][] next = t.TP.NEXT.getSubTestDataStrings_NE();
            Assert.Equal(new[] { "7,8-3,6", "Fail" }, next[0].Take(2));
            Assert.Equal("-1.0", next[0][5]);
            // Every other pair row passes, so the single failing row alone makes NEXT's overall
            // result Fail.
            Assert.All(next.Skip(1), row => Assert.Equal("Pass", row[1]));
            Assert.Equal("Fail", t.TP.NEXT.getTestResultOverall());
            Assert.Equal("Pass", t.TP.ATTENUATION.getTestResultOverall());
            // TestFail counts the failure, and the header's TestResult of 1 follows from it.
            Assert.Equal(1, t.TP.TestFail);
            Assert.Equal(1, t.TestResult);
            // Six pair combinations of 61 points each, matched by a 61-point limit curve.
            Assert.Equal(6, t.TP.NEXT.getgraphData_NE().Length);
            Assert.All(t.TP.NEXT.getgraphData_NE(), pair => Assert.Equal(61, pair.Length));
            Assert.Equal(61, t.TP.NEXT.getLimitData().Length);
        }

        [Fact]
        public void TdrFileParsesAndReadsBackEqual()
        {
            TEST_DATA t = Read("TDR-001.LT2");
            Assert.Equal(Utilities.formatTestType(Utilities.TESTTYPE_TDR), t.TestType);
            // TP is null for a non-twisted-pair test; its results are held in Tdr.
            Assert.Null(t.TP);
            Assert.Equal(0, t.TestResult);
            Assert.Equal(1, t.Tdr.Channel);
            Assert.Equal(50u, t.Tdr.NoOfDataPoints);
            // The float is compared exactly, so the parsed value must equal the literal 4.52f.
            Assert.Equal(4.52f, t.Tdr.Length);
            Assert.Equal(50, t.Tdr.ImpedanceData.Length);

            TEST_DATA back = SaveAndReadBack("TDR-001.LT2");
            AssertSameHeader(t, back);
            Assert.Equal(t.Tdr.AutoTestVec, back.Tdr.AutoTestVec);
            Assert.Equal(t.Tdr.Channel, back.Tdr.Channel);
            Assert.Equal(t.Tdr.WaveLength, back.Tdr.WaveLength);
            Assert.Equal(t.Tdr.NoOfDataPoints, back.Tdr.NoOfDataPoints);
            Assert.Equal(t.Tdr.Length, back.Tdr.Length);
            // The graph arrays are compared only after readGraphData loads them by the test's ID
            // through the open connection.
            back.Tdr.readGraphData(back.TestID, project.Connection);
            Assert.Equal(t.Tdr.ImpedanceData, back.Tdr.ImpedanceData);
            Assert.Equal(t.Tdr.LengthData, back.Tdr.LengthData);
        }

        [Fact]
        public void FiberFileParsesAndReadsBackEqual()
        {
            TEST_DATA t = Read("FIBER-001.LT2");
            Assert.Equal(Utilities.formatTestType(Utilities.TESTTYPE_FIBER2), t.TestType);
            Assert.Null(t.TP);
            Assert.Equal(0, t.TestResult);
            Assert.Equal(0, t.Fiber.testResult);
            // In each array the last value is the difference of the two before it: 4.0 − 3.6 =
            // 0.4, and 300.00 − 45.20 = 254.80.
            Assert.Equal(new[] { "Pass", "1300", "62.5", "3.6", "4.0", "0.4" }, t.Fiber.getBriefAtten());
            Assert.Equal(new[] { "Pass", "45.20", "300.00", "254.80" }, t.Fiber.getShortestLength());

            TEST_DATA back = SaveAndReadBack("FIBER-001.LT2");
            AssertSameHeader(t, back);
            Assert.Equal(t.Fiber.AutoTestVec, back.Fiber.AutoTestVec);
            Assert.Equal(t.Fiber.testResult, back.Fiber.testResult);
            Assert.Equal(t.Fiber.getBriefAtten(), back.Fiber.getBriefAtten());
            Assert.Equal(t.Fiber.getAtten_NE(), back.Fiber.getAtten_NE());
            Assert.Equal(t.Fiber.getAtten_FE(), back.Fiber.getAtten_FE());
            Assert.Equal(t.Fiber.getLength_NE(), back.Fiber.getLength_NE());
            Assert.Equal(t.Fiber.getLength_FE(), back.Fiber.getLength_FE());
            Assert.Equal(t.Fiber.getPowerStrs(), back.Fiber.getPowerStrs());
        }

        [Fact]
        public void SignalTekReportParsesAndReadsBackEqual()
        {
            XPathDocument doc = SignalTEKFileReader.GetXMLDocument(Path.Combine("data", "SIGNALTEK-REPORT.xml"));
            XPathNavigator nav = SignalTEKFileReader.GetXMLNavigator(doc);
            Assert.True(SignalTEKFileReader.IsValidSignalTEKFile(nav));
            // The address is read once from the report and then applied to every parsed test.
            S_Address address = SignalTEKFileReader.GetSignalTEKAddress(nav);
            project = new LRSProject(dir, "P");
            LRSFolder job = new LRSFolder("SIGNALTEK-REPORT");
            // The folder is saved before any test, because each SaveATest call passes
            // job.FolderID.
            Assert.True(project.SaveAFolder(job, false));
            XPathNodeIterator iter = SignalTEKFileReader.GetSignalTEKTestNodeIterator(nav);
            while (iter.MoveNext())
            {
                TEST_DATA t = new TEST_DATA();
                // Each iterator position yields one test; parse returns 0 on success.
                Assert.Equal(0, t.parse(iter));
                SignalTEKFileReader.ApplyAddressDataToTest(t, address);
                Assert.True(job.AddTest(t, false));
                Assert.True(project.SaveATest(job.FolderID, t, true, 0));
            }

            // TestArray keeps the order of the report's test nodes, so index 0 is the passing
            // cable and index 1 the failing one.
            TEST_DATA pass = job.TestArray[0], fail = job.TestArray[1];
            Assert.Equal("ST-001", pass.TestName);
            Assert.Equal("Acme Corp", pass.CompanyName);
            Assert.Equal(new DateTime(2014, 1, 2, 10, 30, 0), pass.DateTime);
            Assert.Equal("IEEE 802.3", pass.TestStandard);
            Assert.Equal(0, pass.TestResult);
            // Compared to one decimal place.
            Assert.Equal(45.7, pass.ST.S_WIREMAP.LengthSummary(), 1);
            Assert.Equal(new[] { "Up", "1000BaseT", "Full", "MDI" }, pass.ST.S_LINK.getDataStrings());
            // The query's @TestIDs placeholder is replaced as plain text with the one ID, and the
            // stored Rate column of the first row is checked.
            Assert.Equal("1000BaseT", project.GetDataTable(DataSourceHelper.S_SQLQueryLink.Replace("@TestIDs", pass.TestID.ToString())).Rows[0]["Rate"]);
            Assert.Equal("192.168.1.20", pass.ST.S_DHCP.IP_Address);
            Assert.Equal(4u, pass.ST.S_PING.Received);
            Assert.Equal(100000ul, pass.ST.S_CABLE.Received);
            // The second cable has an open pair and no link.
            Assert.Equal(1, fail.TestResult);
            Assert.Equal(1, fail.ST.S_WIREMAP.getTestResult());
            Assert.Equal(1, fail.ST.S_LINK.getTestResult());
            // Only the start of the first fault string is checked, so any text after "12.1" may
            // vary.
            Assert.StartsWith("1 = WmapOpen@ 12.1", fail.ST.S_WIREMAP.FaultList()[0]);

            foreach (TEST_DATA t in job.TestArray)
            {
                // Each test is read back by the TestID it received when it was saved above.
                TEST_DATA back = project.ReadTest(project.Connection, job.FolderID, t.TestID);
                AssertSameHeader(t, back);
                Assert.Equal(t.ST.AutoTestVec, back.ST.AutoTestVec);
                Assert.Equal(t.ST.testResult, back.ST.testResult);
                Assert.Equal(t.ST.S_WIREMAP.getDataStrings(), back.ST.S_WIREMAP.getDataStrings());
                Assert.Equal(t.ST.S_WIREMAP.FaultList(), back.ST.S_WIREMAP.FaultList());
                Assert.Equal(t.ST.S_LINK.getDataStrings(), back.ST.S_LINK.getDataStrings());
                Assert.Equal(t.ST.S_DHCP.getDataStrings(), back.ST.S_DHCP.getDataStrings());
                Assert.Equal(t.ST.S_PING.getDataStrings(), back.ST.S_PING.getDataStrings());
                Assert.Equal(t.ST.S_CABLE.getDataStrings(), back.ST.S_CABLE.getDataStrings());
            }
        }

        [Fact]
        public void DamagedFilesAreRejected()
        {
            // parse returns -1, on which LRSFolder stops the import with an "Incorrect version({rev})"
            // message: for a revision above Utilities.LT2Version, and for a file shorter than its layout.
            TEST_DATA badRev = new TEST_DATA();
            Assert.Equal(-1, badRev.parse(ReadAsLRSFolder("BADREV.LT2")));
            // Rev is filled in before parse rejects the file, so the header still holds the
            // out-of-range revision.
            Assert.Equal(7u, badRev.Header.Rev);
            Assert.Equal(-1, new TEST_DATA().parse(ReadAsLRSFolder("TRUNCATED.LT2")));
        }

        // The file's bytes and one spare byte, as LRSFolder reads them.
        private static byte[] ReadAsLRSFolder(string file)
        {
            byte[] bytes = File.ReadAllBytes(Path.Combine("data", file));
            // Array.Resize copies the bytes into a new array one element longer, so the spare last
            // byte is zero; a 100-byte file gives 101 bytes.
            Array.Resize(ref bytes, bytes.Length + 1);
            return bytes;
        }

        [Fact]
        public void LanTek1RawRecordConvertsToTheLt1File()
        {
            // As TestUpload.CreateLANTEKTestFiles converts a raw test: read the .itf record,
            // write "<name>.p.LT1" under "<job>.job" of the staging folder.
            ZenroNor.ParseTests pt = new ZenroNor.ParseTests();
            // The source folder is given as a full path, along with job "JOB1", the record file
            // and index 0; 0 means success.
            Assert.Equal(0, pt.ReadIndividualTest(Path.GetFullPath(Path.Combine("data", "lt1raw")), "JOB1", "T0001.itf", 0));
            // The staging folder is passed with a trailing backslash, and the converted file is
            // expected at dir\JOB1.job\LT1-RAW-001.p.LT1.
            Assert.Equal(0, pt.WriteConvertedTest(dir + "\\", "JOB1.job", "LT1-RAW-001.p"));
            string converted = Path.Combine(dir, "JOB1.job", "LT1-RAW-001.p.LT1");
            // The conversion must match the reference LT1 file byte for byte.
            Assert.Equal(File.ReadAllBytes(Path.Combine("data", "LT1-RAW-001.LT1")), File.ReadAllBytes(converted));

            // The converted file is imported the same way as any other file, so the rest of the
            // test checks what the program would read from it.
            TEST_DATA t = new LRSFolder("import").GetTestData(converted);
            Assert.True(t.isLT1);
            Assert.Equal("LT1", t.TypeName);
            Assert.Equal("LT1-RAW-001", t.TestName);
            Assert.Equal("CAT5E UTP", t.CableName);
            // LT1 records carry their own AutoTestVec and length, which differ from the LT2
            // twisted-pair test above.
            Assert.Equal(0x97u, t.TP.AutoTestVec);
            Assert.Equal(301, t.TP.LENGTH.getLength());
            Assert.Equal("Pass", t.TP.NEXT.getTestResultOverall());
            Assert.Equal(61, t.TP.NEXT.getLimitData().Length);
            Assert.Equal(0, t.TestResult);
        }
    }
}
