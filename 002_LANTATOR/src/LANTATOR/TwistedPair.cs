/*
 * Collects the measurement results of a twisted-pair cable test. It loads them either from a raw
 * tester byte buffer or from database rows. From bytes, parse walks fixed sections in order, with
 * each sub-object returning the offset after its data, and then calls initialize; parseGraph then
 * reads optional curves selected by bits of autoTestVec. From the database, ParseTestData fills
 * the same objects from child rows and readGraphData loads the curves. initialize must have run
 * before either graph reader, because both rely on the frequency indexes it sets. FillRowData
 * writes the fields that ParseTestData reads back.
 */
namespace LANTATOR
{
    using System;
    using System.Data;
	using System.Data.SqlServerCe;
    using System.Windows.Forms;

    public class TwistedPair
    {
        private SubTest currentSubTest;
        /// <summary>
        /// Bit set whose bits parseGraph, readGraphData and the initSummaryData calls test to
        /// decide which results and curves are present.
        /// </summary>
        private UInt32 autoTestVec;
        private WIREMAP_DATA WireMap;
        private RESIST_DATA Resistance;
        private LENGTH_DATA Length;
        private CAPAC_DATA Capacitance;
        private NEXT Next;
        private ATTENUATION Atten;
        private ACRN Acrn;
        private RETURNLOSS RtnLoss;
        private IMPED_DATA Impedance;
        private DELAY_DATA Delay;
        private ACRF Acrf;
        private HEADROOM_DATA Headroom;
        private PSACRF PSAcrf;
        private TP_PSNEXT PSNext;
        private TP_PSACRN PSAcrn;
        private TDNEXT TDNext;
        private TDRETURNLOSS TDRtnLoss;

        /// <summary>
        /// Read from the two bytes that close parse's section; FillRowData stores it in the
        /// database as a signed short.
        /// </summary>
        private UInt16 testFail;
        public NVP_DATA NVP;

        /// <summary>
        /// Graph point range set by initialize: start is the first filled index and stop is one
        /// past the last, so arrays are sized by stop and slots below start keep default values.
        /// </summary>
        private UInt16 startFreqIndex;
        private UInt16 stopFreqIndex;
        private float[] graphDataFreq;
        /// <summary>
        /// Holds the same points as graphDataFreq, but as each frequency's ToString text; slots
        /// below startFreqIndex stay null.
        /// </summary>
        private Array graphDataFreqString;

        public SubTest SUBTEST
        {
            get { return currentSubTest; }
            set { currentSubTest = value; }
        }

        public UInt32 AutoTestVec
        {
            get { return autoTestVec; }
            set { autoTestVec = value; }
        }

        public WIREMAP_DATA WIREMAP
        {
            get { return WireMap; }
        }
        public RESIST_DATA RESISTANCE
        {
            get { return Resistance; }
        }
        public LENGTH_DATA LENGTH
        {
            get { return Length; }
        }
        public CAPAC_DATA CAPACITANCE
        {
            get { return Capacitance; }
        }
        public NEXT NEXT
        {
            get { return Next; }
        }
        public ATTENUATION ATTENUATION
        {
            get { return Atten; }
        }
        public ACRN ACRN
        {
            get { return Acrn; }
        }
        public RETURNLOSS RETURNLOSS
        {
            get { return RtnLoss; }
        }
        public IMPED_DATA IMPEDANCE
        {
            get { return Impedance; }
        }
        public DELAY_DATA DELAY
        {
            get { return Delay; }
        }
        public ACRF ACRF
        {
            get { return Acrf; }
        }
        public HEADROOM_DATA HEADROOM
        {
            get { return Headroom; }
        }
        public PSACRF PSACRF
        {
            get { return PSAcrf; }
        }
        public TP_PSNEXT PSNEXT
        {
            get { return PSNext; }
        }
        public TP_PSACRN PSACRN
        {
            get { return PSAcrn; }
        }
        public TDNEXT TDNEXT
        {
            get { return TDNext; }
        }
        public TDRETURNLOSS TDRETURNLOSS
        {
            get { return TDRtnLoss; }
        }

        public UInt16 TestFail
        {
            get { return testFail; }
            set { testFail = value; }
        }
        public UInt16 StartFreqIndex
        {
            get { return startFreqIndex; }
        }
        public UInt16 StopFreqIndex
        {
            get { return stopFreqIndex; }
        }
        public float[] GraphDataFreq
        {
            get { return graphDataFreq; }
        }

        /// <summary>
        /// Leaves every result object null, so parse, initialize and the graph methods need an
        /// instance built by the bool constructor.
        /// </summary>
        public TwistedPair() { }

        /// <summary>
        /// The flag goes only to the frequency-swept result objects; the single-value results are
        /// built without it.
        /// </summary>
        public TwistedPair(bool isLT1)
        {
            WireMap = new WIREMAP_DATA();
            Resistance = new RESIST_DATA();
            Length = new LENGTH_DATA();
            Capacitance = new CAPAC_DATA();
            Impedance = new IMPED_DATA();
            Delay = new DELAY_DATA();
            Headroom = new HEADROOM_DATA();

            Next = new NEXT(isLT1);
            PSNext = new TP_PSNEXT(isLT1);
            Atten = new ATTENUATION(isLT1);
            Acrn = new ACRN(isLT1);
            PSAcrn = new TP_PSACRN(isLT1);
            RtnLoss = new RETURNLOSS(isLT1);
            Acrf = new ACRF(isLT1);
            PSAcrf = new PSACRF(isLT1);
            TDNext = new TDNEXT(isLT1);
            TDRtnLoss = new TDRETURNLOSS(isLT1);
        }

        /// <summary>
        /// Reads one pair's results starting at Index and returns the offset just past them, so a
        /// caller can parse the next block from the returned value. The order of the calls below is
        /// the layout of the buffer: each parser starts where the previous one stopped, so moving
        /// or dropping one shifts every later field.
        /// </summary>
        public int parse(byte[] testData, int Index, TestHeader Header)
        {
            byte[] array4 = new byte[4];

            // The four bytes are reordered into array4 by Utilities.swapWords before conversion,
            // so BitConverter sees them in that order rather than as stored in testData.
            Utilities.swapWords(array4, testData, Index);
            autoTestVec = BitConverter.ToUInt32(array4, 0);
            Index += 4;

            Index = WireMap.parse(testData, Index);
            Index = Resistance.parse(testData, Index);
            Index = Length.parse(testData, Index);
            Index = Capacitance.parse(testData, Index);
            Index = Next.parseData(testData, Index);
            Index = Atten.parseData(testData, Index);
            Index = Acrn.parseData(testData, Index);
            Index = RtnLoss.parseData(testData, Index);
            Index = Impedance.parse(testData, Index);
            Index = Delay.parse(testData, Index);
            Index = Acrf.parseData(testData, Index);
            Index = Headroom.parse(testData, Index);
            Index = PSAcrf.parseData(testData, Index);
            Index = PSNext.parseData(testData, Index);
            Index = PSAcrn.parseData(testData, Index);
            // Only the first two bytes of array4 feed the UInt16, and Index advances by 2, so this
            // trailing field takes two bytes of the buffer.
            Utilities.swapBytes(array4, testData, Index);
            TestFail = BitConverter.ToUInt16(array4, 0);
            Index += 2;

            // Determine strings to display for units on tables
            initialize(Header, Utilities.formatTestType(Header.TestType));
            return Index;
        }

        /// <summary>
        /// Reads the optional curve and limit blocks that follow parse's data. Nothing is read
        /// unless bit 0x40000000 of BitsJumble is set; after that, each block is read only when its
        /// bit in autoTestVec is set, in this fixed order. The frequency indexes must already be
        /// set by initialize. Returns the offset after the last block read, or Index unchanged.
        /// </summary>
        public int parseGraph(string tester, byte[] testData, int Index, TestHeader Header)
        {
            if ((Header.TestInfo.BitsJumble & 0x40000000) == 0x40000000)
            {
                // On an LT1 only bit 0x10 selects NEXT curves, while other testers also accept
                // 0x40. Example: with autoTestVec 0x40, 0x40 & 0x10 is 0 on an LT1 but 0x40 & 0x50
                // is 0x40 elsewhere.
                if (tester == "LT1")
                {
                    if ((autoTestVec & 0x00000010) != 0)  // NEXT
                    {
                        // Graph then limit: each call consumes its own span of points and passes
                        // on the next offset, so the two calls must stay together and in this
                        // order.
                        Index = Next.parseGraph(testData, Index, stopFreqIndex, startFreqIndex);
                        Index = Next.parseLimit(testData, Index, stopFreqIndex, startFreqIndex);
                    }
                }
                else
                {
                    if ((autoTestVec & 0x00000050) != 0)  // NEXT, NEAREND
                    {
                        Index = Next.parseGraph(testData, Index, stopFreqIndex, startFreqIndex);
                        Index = Next.parseLimit(testData, Index, stopFreqIndex, startFreqIndex);
                    }
                }

                if (tester == "LT1")
                {
                    // This mask adds bit 0x40 to the 0x820 used for other testers, so on an LT1
                    // attenuation curves are also read when only 0x40 is set.
                    if ((autoTestVec & 0x860) != 0) // Attenuation, PSAttenuation, PSELFEXT
                    {
                        Index = Atten.parseGraph(testData, Index, stopFreqIndex, startFreqIndex);
                        Index = Atten.parseLimit(testData, Index, stopFreqIndex, startFreqIndex);
                    }
                }
                else
                {
                    if ((autoTestVec & 0x820) != 0)
                    {
                        Index = Atten.parseGraph(testData, Index, stopFreqIndex, startFreqIndex);
                        Index = Atten.parseLimit(testData, Index, stopFreqIndex, startFreqIndex);
                    }
                }

                if ((autoTestVec & 0x00000040) != 0)    // ACRN
                {
                    Index = Acrn.parseGraph(testData, Index, stopFreqIndex, startFreqIndex);
                    Index = Acrn.parseLimit(testData, Index, stopFreqIndex, startFreqIndex);
                }

                if ((autoTestVec & 0x00000080) != 0)    // return loss
                {
                    Index = RtnLoss.parseGraph(testData, Index, stopFreqIndex, startFreqIndex);
                    Index = RtnLoss.parseLimit(testData, Index, stopFreqIndex, startFreqIndex);
                }

                // Either bit 0x800 or bit 0x400 reads the PSNEXT block; reading it also marks
                // PSACRN as having graphs, although no PSACRN block is read here.
                if ((autoTestVec & 0x800) != 0 ||       // PSNext     
                    (autoTestVec & 0x0000400) != 0)     // PSNEXT
                {
                    Index = PSNext.parseGraph(testData, Index, stopFreqIndex, startFreqIndex);
                    Index = PSNext.parseLimit(testData, Index, stopFreqIndex, startFreqIndex);
                    PSACRN.Graphs = true;
                }

                if ((autoTestVec & 0x00002000) != 0)    // ACRF
                {
                    Index = Acrf.parseGraph(testData, Index, stopFreqIndex, startFreqIndex);
                    Index = Acrf.parseLimit(testData, Index, stopFreqIndex, startFreqIndex);
                }

                if ((autoTestVec & 0x00004000) != 0)    // PSACRF
                {
                    Index = PSAcrf.parseGraph(testData, Index, stopFreqIndex, startFreqIndex);
                    Index = PSAcrf.parseLimit(testData, Index, stopFreqIndex, startFreqIndex);
                }

                // Only LT3 records carry time-domain blocks. Two passes run: the first reads
                // stopFreqIndex points per block and the second reads TDPoints. Each pass builds
                // new TDNEXT and TDRETURNLOSS objects, so the fields keep the second pass's data
                // while both passes advance Index.
                if (tester == "LT3")
                {
                    for (int j = 0; j < 2; j++)
                    {
                        TDNext = new TDNEXT(false);
                        TDRtnLoss = new TDRETURNLOSS(false);
                        // A time-domain block is read only when its autoTestVec bit is set; with
                        // neither bit set, the loop only allocates objects and Index stays the
                        // same.
                        if ((AutoTestVec & 0x1000000) != 0)   //NEXT
                            Index = TDNext.parseGraph(testData, Index, (j == 0) ? stopFreqIndex : (ushort)LANTATOR.TDNEXT.TDPoints, startFreqIndex);
                        if ((AutoTestVec & 0x2000000) != 0)   //return loss
                            Index = TDRtnLoss.parseGraph(testData, Index, (j == 0) ? stopFreqIndex : (ushort)TDRtnLoss.TDPoints, startFreqIndex);
                    }  
                }
            }

            return Index;
        }

        /// <summary>
        /// Runs after the numeric data is in place. It labels each result with the pair names and
        /// test type, builds summary data from autoTestVec, creates NVP from the cable's
        /// propagation rate, and then fixes the frequency range used by every graph reader.
        /// </summary>
        public void initialize(TestHeader Header, string sTestType)
        {
            Resistance.initPairStrings(Header.Pairs, sTestType);
            Length.initPairStrings(Header.Pairs, sTestType);
            Capacitance.initPairStrings(Header.Pairs, sTestType);
            Next.initPairStrings(Header.Pairs, sTestType);
            Atten.initPairStrings(Header.Pairs, sTestType);
            Acrn.initPairStrings(Header.Pairs, sTestType);
            RtnLoss.initPairStrings(Header.Pairs, sTestType);
            Impedance.initPairStrings(Header.Pairs, sTestType);
            Delay.initPairStrings(Header.Pairs, sTestType);
            Acrf.initPairStrings(Header.Pairs, sTestType);
            Headroom.initPairStrings(Header.Pairs, sTestType);
            PSAcrf.initPairStrings(Header.Pairs, sTestType);
            PSNext.initPairStrings(Header.Pairs, sTestType);
            PSAcrn.initPairStrings(Header.Pairs, sTestType);

            // These calls read autoTestVec, so parse or ParseTestData must have loaded it before
            // initialize runs.
            Resistance.initSummaryData(autoTestVec);
            Length.initSummaryData(autoTestVec);
            Capacitance.initSummaryData(autoTestVec);
            Next.initSummaryData(autoTestVec);
            Atten.initSummaryData(autoTestVec);
            Acrn.initSummaryData(autoTestVec);
            RtnLoss.initSummaryData(autoTestVec);
            Impedance.initSummaryData(autoTestVec);
            Delay.initSummaryData(autoTestVec);
            Acrf.initSummaryData(autoTestVec);
            PSAcrf.initSummaryData(autoTestVec);
            PSNext.initSummaryData(autoTestVec);
            PSAcrn.initSummaryData(autoTestVec);
            NVP = new NVP_DATA(Header.Cable.PropRate, Header.Pairs, sTestType);

            // Example: if StartFreq maps to 1 and StopFreq to 100, stopFreqIndex becomes 101, both
            // arrays get 101 slots, and the loop fills slots 1 through 100; slot 0 stays 0 in one
            // array and null in the other.
            startFreqIndex = Utilities.freqToIndex(Header.Cable.StartFreq);
            stopFreqIndex = Utilities.freqToIndex(Header.Cable.StopFreq);
            stopFreqIndex++; // Need to add a point on for the last one since performed delta freq
            graphDataFreq = new float[(int)stopFreqIndex];
            graphDataFreqString = Array.CreateInstance(typeof(String), (int)stopFreqIndex);
			// Slot i of each array receives the frequency that Utilities.indexToFreq gives for
			// index i, so graph points are addressed directly by frequency index.
			for (UInt16 i = startFreqIndex; i < stopFreqIndex; i++)
			{
				Single freqWithDecPt = (Single)Utilities.indexToFreq(i);
				String freqWithoutDecPt = freqWithDecPt.ToString();
				graphDataFreq.SetValue(freqWithDecPt, i);
				graphDataFreqString.SetValue(freqWithoutDecPt, i);
			}
        }

        /// <summary>
        /// Shows the chart dialog modally for this pair and passes NE_FE through unchanged; the
        /// call returns only when the dialog closes.
        /// </summary>
        public void chartFX_UserZoom(MainForm mainform, int NE_FE)
        {
            ChartForm_TP dialog = new ChartForm_TP(mainform, this, NE_FE);
            dialog.ShowDialog();
        }

        /// <summary>
        /// Writes the columns that ParseTestData reads back. The unsigned values are cast to signed
        /// column types in the default unchecked context: 0x80000000 is stored as int -2147483648,
        /// and ParseTestData's (UInt32)(int) cast restores it.
        /// </summary>
        public void FillRowData(ref DataRow row, int TestID)
        {
            row["ParentID"] = TestID;
            row["AutoTestVec"] = (int)AutoTestVec;          // uint
            row["TestFail"] = (short)TestFail;              // ushort
        }

        /// <summary>
        /// Restores a pair from a test row and its child rows, where each child table may hold at
        /// most one row. Zero rows leave that result as it was, one row is parsed into it, and more
        /// than one raises CorruptDBException.
        /// </summary>
        public void ParseTestData(DataRow testRow, DataRow row, TestHeader Header)
        {
            AutoTestVec = (UInt32)(int)row["AutoTestVec"];
            TestFail = (UInt16)(Int16)row["TestFail"];

            // The catch shows the message and returns normally, so tables after the duplicated one
            // are not parsed. This method does not set the frequency indexes, so initialize must
            // run before readGraphData.
            try
            {
                DataRow[] dataRows = testRow.GetChildRows("TEST_RES");
                if (dataRows.Length == 1)
                    Resistance.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_LEN");
                if (dataRows.Length == 1)
                    Length.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_CAP");
                if (dataRows.Length == 1)
                    Capacitance.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_IMP");
                if (dataRows.Length == 1)
                    Impedance.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_DELAY");
                if (dataRows.Length == 1)
                    Delay.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_HEADROOM");
                if (dataRows.Length == 1)
                    Headroom.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_ACRF");
                if (dataRows.Length == 1)
                    Acrf.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_ACRN");
                if (dataRows.Length == 1)
                    Acrn.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_ATTEN");
                if (dataRows.Length == 1)
                    Atten.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_NEXT");
                if (dataRows.Length == 1)
                    Next.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_PSACRF");
                if (dataRows.Length == 1)
                    PSAcrf.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_PSACRN");
                if (dataRows.Length == 1)
                    PSAcrn.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_PSNEXT");
                if (dataRows.Length == 1)
                    PSNext.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_RTNLOSS");
                if (dataRows.Length == 1)
                    RtnLoss.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);

                dataRows = testRow.GetChildRows("TEST_WIREMAP");
                if (dataRows.Length == 1)
                    WireMap.ParseTestData(dataRows[0]);
                else if (dataRows.Length > 1)
                    throw new CorruptDBException(MainForm.TS.ERR_CORRUPT_DB);
            }
            catch (CorruptDBException e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Database counterpart of parseGraph, gated by the same BitsJumble bit. Unlike parseGraph,
        /// it uses the 0x50 NEXT mask and the 0x820 attenuation mask for every tester. It also
        /// passes only stopFreqIndex, which initialize must have set.
        /// </summary>
        public void readGraphData(int testID, TestHeader Header, SqlCeConnection conn)
        {
            if ((Header.TestInfo.BitsJumble & 0x40000000) == 0x40000000)
            {
                DateTime starttime = DateTime.Now;
                if ((autoTestVec & 0x00000050) != 0)
                {
                    Next.ParseGraphData(testID, stopFreqIndex, conn);
                }

                if ((autoTestVec & 0x820) != 0)
                {
                    Atten.ParseGraphData(testID, stopFreqIndex, conn);
                }

                if ((autoTestVec & 0x00000040) != 0)    // ACRN
                {
                    Acrn.ParseGraphData(testID, stopFreqIndex, conn);
                }

                if ((autoTestVec & 0x00000080) != 0)    // return loss
                {
                    RtnLoss.ParseGraphData(testID, stopFreqIndex, conn);
                }

                // Mask 0xC00 covers both bits that parseGraph tests for PSNEXT; here PSACRN curves
                // are loaded together with PSNEXT.
                if ((autoTestVec & 0x00000C00) != 0)    // PSNext and PSNEXT
                {
                    PSAcrn.ParseGraphData(testID, stopFreqIndex, conn);
                    PSNext.ParseGraphData(testID, stopFreqIndex, conn);
                }

                if ((autoTestVec & 0x00002000) != 0)    // ACRF
                {
                    Acrf.ParseGraphData(testID, stopFreqIndex, conn);
                }

                if ((autoTestVec & 0x00004000) != 0)    // PSACRF
                {
                    PSAcrf.ParseGraphData(testID, stopFreqIndex, conn);
                }

                // PSACRN is also marked as having graphs when both attenuation and PSNEXT report
                // graphs, whatever its own load above produced.
                if (Atten.Graphs && PSNext.Graphs)  // Check for PSAcrn too
                    PSAcrn.Graphs = true;

                // Time-domain curves are loaded with the TDPoints count rather than the frequency
                // range. They go into the objects made by the constructor or last replaced by
                // parseGraph.
                if ((autoTestVec & 0x1000000) != 0)
                {
                    TDNext.ParseTimeDomainGraphData(testID, LANTATOR.TDNEXT.TDPoints, conn);
                }

                if ((autoTestVec & 0x2000000) != 0)
                    TDRETURNLOSS.ParseTimeDomainGraphData(testID, TDRETURNLOSS.TDPoints, conn);

                DateTime stoptime = DateTime.Now;
                TimeSpan difference = stoptime - starttime;
            }
        }
        
        /// <summary>
        /// Clears the curve data of each swept result, including both time-domain ones, reaching
        /// them through their properties.
        /// </summary>
        public void deleteGraphData()
        {
            Next.deleteGraphData();
            Atten.deleteGraphData();
            Acrn.deleteGraphData();
            RtnLoss.deleteGraphData();
            PSAcrn.deleteGraphData();
            PSNext.deleteGraphData();
            Acrf.deleteGraphData();
            PSAcrf.deleteGraphData();
            TDNEXT.deleteGraphData();
            TDRETURNLOSS.deleteGraphData();
        }
    }
}
