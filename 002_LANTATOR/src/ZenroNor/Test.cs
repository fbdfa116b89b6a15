/*
 * Reads one cable test record from a job file and converts it into the LantekIIDataStructures
 * layout, which can then be written out as a .LT1 file. ReadIndividualTest opens the file and
 * seeks to the record. It fills a TestSummary, then either twisted-pair graph data or a TDR sweep,
 * depending on the option flags and the nAutoTestVec bits. Then it builds the converted header and
 * one test body chosen by TestType. Those converted structs live in ParseTests fields, so
 * ReadIndividualTest must run before WriteConvertedTest. Every reader and writer returns an int
 * status where zero means success, and local failures report -1.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace ZenroNor
{
    //The First  the File having the SBTL header
    struct TestHeader
    {
        /// <summary>
        /// Read fills these fields in declaration order. The exceptions are Enable24ELF, SaveGraph,
        /// doubleID and Is606Type, which are unpacked from one word by ReadPrefSettings at the
        /// point where they appear.
        /// </summary>
        public uint pDateTime;
        /// <summary>
        /// Read passes 12 as the length for this string and 12 for FarEndFwVersion; the name and
        /// company strings further down use 18, 24 or 20.
        /// </summary>
        public string NearEndFwVersion;
        public Int16 RuntimeTemperature;
        public short NEXT4dB;
        public string FarEndFwVersion;
        public Int16 ACR4dB_PSACR4dB;
        public Int16 RL3dB_PSNEXT4dB;
        public uint NearEndSerialNumber;
        public uint FarEndSerialNumber;
        public uint NearEndModelNumber;
        public uint FarEndModelNumber;
        public uint NearEndDigitalSn;
        public uint NearEndDigitalRev;
        public uint FarEndDigitalSn;
        public uint FarEndDigitalRev;
        public uint NearEndAnalogSn;
        public uint NearEndAnalogRev;
        public uint FarEndAnalogSn;
        public uint FarEndAnalogRev;
        public uint NearEndAdapterSn;
        public uint FarEndAdapterSn;
        public uint NearEndAdapterID;
        public uint FarEndAdapterID;
        public UInt16 nCableType;
        public UInt16 nState;
        public uint nAutoTestVec;
        /// <summary>
        /// Read fills these arrays with fixed counts: 2 battery values, 2 split_pairs, 4 nPropRate
        /// and 4 nPairSpec entries.
        /// </summary>
        public Int16[] battery_v;
        public bool Enable24ELF;
        public bool SaveGraph;
        public bool doubleID;
        public Int16 Is606Type;
        public byte[] split_pairs;
        public Int16[] nPropRate;
        public byte[] nPairSpec;
        public String manufacturerCable;
        public String sTestName;
        public String sTestName2;
        public String sOperatorName;
        public String sCompanyName;
        public String sContractorName;
        public Int16 CurrentManufacturerIndex;
        public Int16 Unused;

        /// <summary>
        /// Decodes one 32-bit option word. Bit 31 sets Enable24ELF, bit 30 sets SaveGraph, bit 29
        /// sets doubleID, and bits 26 to 28 give Is606Type in the range 0 to 7. Example: opt =
        /// 0xA8000000 sets bits 31, 29 and 27. That gives Enable24ELF true, SaveGraph false,
        /// doubleID true, and Is606Type = (opt &gt;&gt; 26) &amp; 7 = 2.
        /// </summary>
        private int ReadPrefSettings(System.IO.BinaryReader br)
        {
            uint opt = 0;
            int Error = 0;
            // Extract out which options are set
            Error =  MyConvertor.Read(br, ref opt);
            // The flags are cleared before decoding, so values from an earlier Read on the same
            // struct never survive. Decoding runs even when the word read failed; that error is
            // still returned.
            Enable24ELF = SaveGraph = doubleID = false;
            Is606Type = 0;
            if (((opt >> 31) & 1) != 0) Enable24ELF = true;
            if (((opt >> 30) & 1) != 0) SaveGraph = true;
            if (((opt >> 29) & 1) != 0) doubleID = true;
            Is606Type = Convert.ToInt16((opt >> 26) & 7);
            return Error;
        }
        /// <summary>
        /// Consumes the header as a fixed sequence and returns the first nonzero status, leaving
        /// every later field as it was. The arrays are allocated only when null, so reading the
        /// same struct again reuses them. TestSummary calls this on its header field, so the values
        /// land in that summary.
        /// </summary>
        public int Read(System.IO.BinaryReader br)
        {
            int Error = 0;
            if ((Error = MyConvertor.Read(br, ref pDateTime)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref NearEndFwVersion, 12)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref RuntimeTemperature)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref NEXT4dB)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref FarEndFwVersion, 12)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref ACR4dB_PSACR4dB)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref RL3dB_PSNEXT4dB)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref NearEndSerialNumber)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref FarEndSerialNumber)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref NearEndModelNumber)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref FarEndModelNumber)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref NearEndDigitalSn)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref NearEndDigitalRev)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref FarEndDigitalSn)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref FarEndDigitalRev)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref NearEndAnalogSn)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref NearEndAnalogRev)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref FarEndAnalogSn)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref FarEndAnalogRev)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref NearEndAdapterSn)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref FarEndAdapterSn)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref NearEndAdapterID)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref FarEndAdapterID)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref nCableType)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref nState)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref nAutoTestVec)) != 0) return Error;
            // Allocated only when null; existing arrays are overwritten element by element in the
            // loops below.
            if (battery_v == null) battery_v = new Int16[2];
            for (int i = 0; i < 2; i++)
                if ((Error = MyConvertor.Read(br, ref battery_v[i])) != 0) return Error;
            // The option word sits between the battery values and split_pairs, so this call must
            // stay at this point in the sequence.
            if ((Error = ReadPrefSettings(br)) != 0) return Error;
            if (split_pairs == null) split_pairs = new byte[2];
            for (int i = 0; i < 2; i++)
                if ((Error = MyConvertor.Read(br, ref split_pairs[i])) != 0) return Error;
            if (nPropRate == null) nPropRate = new Int16[4];
            for (int i = 0; i < 4; i++)
                if ((Error = MyConvertor.Read(br, ref nPropRate[i])) != 0) return Error;
            if (nPairSpec == null) nPairSpec = new byte[4];
            for (int i = 0; i < 4; i++)
                if ((Error = MyConvertor.Read(br, ref nPairSpec[i])) != 0) return Error;

            if ((Error = MyConvertor.Read(br, ref manufacturerCable, 18)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref sTestName, 18)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref sTestName2, 18)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref sOperatorName, 24)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref sCompanyName, 24)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref sContractorName, 20)) != 0) return Error;
            if ((Error = MyConvertor.Read(br, ref CurrentManufacturerIndex)) != 0) return Error;
            // The final field's status is returned as is, so zero here means the whole header was
            // consumed.
            Error =  MyConvertor.Read(br, ref Unused);
            return Error;
        }
    }
    //The Second  the File having the Graphic data
    struct TDR_SweepData
    {
        /// <summary>
        /// Set from the size word minus 70 in ReadNumberOfDataPoints, and used as the length of
        /// GraphData.
        /// </summary>
        public int NumberOfDataPoints;
        public UInt16[] DACADCSettings;
        public UInt16[] ImpedanceCalSettings;
        public Int32[] RamSlope;
        public Int16[] GraphData;
        /// <summary>
        /// Each Read helper takes the running status by ref. If it is already nonzero, the helper
        /// returns -1 without touching the stream, so Read can call them back to back and the first
        /// failure stops all later reads. GraphData is always freshly allocated because its length
        /// depends on the current NumberOfDataPoints.
        /// </summary>
        int ReadGraphData(BinaryReader br, ref int Error)
        {
            if (Error != 0) return -1;
            GraphData = new Int16[NumberOfDataPoints];
            for (int i = 0; i < NumberOfDataPoints; i++)
            {
                Error = MyConvertor.Read(br, ref GraphData[i]);
                if (Error != 0) return Error;
            }
            return Error;
        }
        int ReadRamSlope(BinaryReader br, ref int Error)
        {
            // Slopes are read as unsigned 32-bit values and cast to int, so a value with the top
            // bit set becomes negative; for example, 0xFFFFFFFF is stored as -1.
            uint x = 0;
            if (Error != 0) return -1;
            if (RamSlope == null) RamSlope = new Int32[8];
            for (int i = 0; i < 8; i++)
            {
                Error = MyConvertor.Read(br, ref x);
                if (Error != 0) return Error;
                RamSlope[i] = (int)x;
            }

            return Error;
        }
        int ReadImpedanceCalSettings(BinaryReader br, ref int Error)
        {
            if (Error != 0) return -1;
            // Five calibration words and, below, fourteen DAC/ADC words are read through
            // ReadUInt16, while the other fields in this struct go through the overloaded Read.
            if (ImpedanceCalSettings == null) ImpedanceCalSettings = new UInt16[5];
            for (int i = 0; i < 5; i++)
            {
                Error = MyConvertor.ReadUInt16(br, ref ImpedanceCalSettings[i]);
                if (Error != 0) return Error;
            }

            return Error;
        }
        int ReadDACADCSettings(BinaryReader br, ref int Error)
        {
            if (Error != 0) return -1;

            if (DACADCSettings == null) DACADCSettings = new UInt16[14];
            for (int i = 0; i < 14; i++)
            {
                Error = MyConvertor.ReadUInt16(br, ref DACADCSettings[i]);
                if (Error != 0) return Error;
            }

            return Error;
        }
        int ReadNumberOfDataPoints(BinaryReader br, ref int Error)
        {
            ushort uSize = 0;
            if (Error != 0) return -1;
            Error = MyConvertor.ReadUInt16(br, ref uSize);
            // Example: a size word of 390 gives 320 graph points, and a size word of 70 gives
            // none, so ReadGraphData allocates an empty array.
            NumberOfDataPoints = uSize - 70; // uSize includes TDR_AUTOTEST_GRAPHDATA_START_OFFSET(0x46)
            return Error;
        }

        /// <summary>
        /// Layout: a 6-byte skip from the current position, the size word, 14 DAC/ADC words, 5
        /// calibration words, 8 slopes, then the graph points. The helpers' return values are
        /// ignored because the ref Error carries the status to the end.
        /// </summary>
        public int Read(System.IO.BinaryReader br)
        {
            int Error = 0;
            // Skip data which is not used to read graph data
            br.BaseStream.Seek(6, SeekOrigin.Current);

            ReadNumberOfDataPoints(br, ref Error);
            ReadDACADCSettings(br, ref Error);
            ReadImpedanceCalSettings(br, ref Error);
            ReadRamSlope(br, ref Error);
            ReadGraphData(br, ref Error);
            return Error;

        }




    }
    //The thered  the File having the Graphic data Twisted Pair
    struct TwistedPairGraphData
    {
        /// <summary>
        /// All sections but Attenuation and LimitTable have a first dimension of 2, and every last
        /// dimension is StopFreqIndex + 1 frequency points. A section whose bit is off in
        /// AutoTestVec stays null, but LimitTable is always allocated.
        /// </summary>
        public Int16[,,] ReturnLoss;
        public Int16[,,] NEXT;
        public Int16[,] Attenuation;
        public Int16[,,] ACRNEXT;
        public Int16[,,] ELFEXT;
        public Int16[,,] PSNEXT;
        public Int16[,,] PSELFEXT;
        public Int16[,] LimitTable;
        /// <summary>
        /// Skips 8 bytes, then reads the stream frequency by frequency, with five values per
        /// frequency, into LimitTable[row, freq]. Rows in the array therefore correspond to
        /// positions within each frequency group. A negative size makes the allocation throw, which
        /// the catch turns into -1.
        /// </summary>
        int ReadLimitTable(System.IO.BinaryReader br, ref int Error, int StopFreqIndex)
        {
            if (Error != 0) return -1;
            try
            {
                LimitTable = new Int16[5, StopFreqIndex + 1];
            }
            catch
            {
                Error = -1;
                return Error;
            }
            br.BaseStream.Seek(8, SeekOrigin.Current);
            for (int i = 0; i <= StopFreqIndex; i++)
                for (int j = 0; j < 5; j++)
                {
                    Error = MyConvertor.Read(br, ref LimitTable[j, i]);
                    if (Error != 0) return Error;
                }
            return Error;
        }
        /// <summary>
        /// Unlike PSNEXT and ACRNEXT, this section has an 8-byte skip before each of its two
        /// blocks. Each block then holds 4 rows of StopFreqIndex + 1 values.
        /// </summary>
        int ReadPSELFEXT(System.IO.BinaryReader br, ref int Error, int StopFreqIndex)
        {
            if (Error != 0) return -1;
            try
            {
                PSELFEXT = new Int16[2, 4, StopFreqIndex + 1];
            }
            catch
            {
                Error = -1;
                return Error;
            }
            for (int i = 0; i < 2; i++)
            {
                br.BaseStream.Seek(8, SeekOrigin.Current);
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k <= StopFreqIndex; k++)
                    {
                        Error = MyConvertor.Read(br, ref PSELFEXT[i, j, k]);
                        if (Error != 0) return Error;
                    }
                }
            }
            return Error;
        }
        /// <summary>
        /// A single 8-byte skip precedes both blocks, which are then read contiguously: 2 × 4 ×
        /// (StopFreqIndex + 1) values in total.
        /// </summary>
        int ReadPSNEXT(System.IO.BinaryReader br, ref int Error, int StopFreqIndex)
        {
            if (Error != 0) return -1;
            try
            {
                PSNEXT = new Int16[2, 4, StopFreqIndex + 1];
            }
            catch
            {
                Error = -1;
                return Error;
            }
            br.BaseStream.Seek(8, SeekOrigin.Current);
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k <= StopFreqIndex; k++)
                    {
                        Error = MyConvertor.Read(br, ref PSNEXT[i, j, k]);
                        if (Error != 0) return Error;
                    }
            return Error;
        }
        /// <summary>
        /// Same per-block 8-byte skip as PSELFEXT, but each block holds 12 rows of frequency
        /// points.
        /// </summary>
        int ReadELFEXT(System.IO.BinaryReader br, ref int Error, int StopFreqIndex)
        {
            if (Error != 0) return -1;
            try
            {
                ELFEXT = new Int16[2, 12, StopFreqIndex + 1];
            }
            catch
            {
                Error = -1;
                return Error;
            }
            for (int i = 0; i < 2; i++)
            {
                br.BaseStream.Seek(8, SeekOrigin.Current);
                for (int j = 0; j < 12; j++)
                    for (int k = 0; k <= StopFreqIndex; k++)
                    {
                        Error = MyConvertor.Read(br, ref ELFEXT[i, j, k]);
                        if (Error != 0) return Error;
                    }
            }
            return Error;
        }
        /// <summary>
        /// Same layout as PSNEXT: one 8-byte skip, then 2 × 4 rows read back to back.
        /// </summary>
        int ReadACRNEXT(System.IO.BinaryReader br, ref int Error, int StopFreqIndex)
        {
            if (Error != 0) return -1;
            try
            {

                ACRNEXT = new Int16[2, 4, StopFreqIndex + 1];
            }
            catch
            {
                Error = -1;
                return Error;
            }
            br.BaseStream.Seek(8, SeekOrigin.Current);
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k <= StopFreqIndex; k++)
                    {
                        Error = MyConvertor.Read(br, ref ACRNEXT[i, j, k]);
                        if (Error != 0) return Error;
                    }
            return Error;
        }
        /// <summary>
        /// After one 8-byte skip, reads four rows of StopFreqIndex + 1 values, with no leading
        /// block dimension.
        /// </summary>
        int ReadAttenuation(System.IO.BinaryReader br, ref int Error, int StopFreqIndex)
        {
            if (Error != 0) return -1;
            try
            {
                Attenuation = new Int16[4, StopFreqIndex + 1];
            }
            catch
            {
                Error = -1;
                return Error;
            }
            br.BaseStream.Seek(8, SeekOrigin.Current);
            for (int i = 0; i < 4; i++)
                for (int j = 0; j <= StopFreqIndex; j++)
                {
                    Error = MyConvertor.Read(br, ref Attenuation[i, j]);
                    if (Error != 0) return Error;
                }
            return Error;
        }
        /// <summary>
        /// Each of the two blocks starts with an 8-byte skip. It then walks the index pairs j ≤ k
        /// over 4, and the stream interleaves the two arrays in that order. A diagonal pair (j ==
        /// k) fills ReturnLoss row j, and every other pair fills the next NEXT row, giving 6 =
        /// 4·3/2 rows. Order per block: RL0, N0, N1, N2, RL1, N3, N4, RL2, N5, RL3.
        /// </summary>
        int ReadReturnLossNEXT(System.IO.BinaryReader br, ref int Error, int StopFreqIndex)
        {
            int iNEXTCount = 0;
            if (Error != 0) return -1;
            try
            {
                ReturnLoss = new Int16[2, 4, StopFreqIndex + 1];
                NEXT = new Int16[2, 6, StopFreqIndex + 1];
            }
            catch
            {
                Error = -1;
                return Error;
            }

            for (int i = 0; i < 2; i++)
            {
                br.BaseStream.Seek(8, SeekOrigin.Current);
                // Restarted for each block so that both blocks fill NEXT rows 0 to 5.
                iNEXTCount = 0;
                for (int j = 0; j < 4; j++)
                    for (int k = j; k < 4; k++)
                    {
                        if (j == k)
                        {

                            for (int l = 0; l <= StopFreqIndex; l++)
                            {
                                Error = MyConvertor.Read(br, ref ReturnLoss[i, j, l]);
                                if (Error != 0) return Error;
                            }
                        }
                        else
                        {
                            for (int l = 0; l <= StopFreqIndex; l++)
                            {
                                Error = MyConvertor.Read(br, ref NEXT[i, iNEXTCount, l]);
                                if (Error != 0) return Error;
                            }
                            iNEXTCount++;
                        }
                    }
            }
            return Error;
        }

        /// <summary>
        /// The AutoTestVec bits decide which sections are present, but their stream order is fixed
        /// as listed, and the limit table is always read last. Masks 0x860 and 0xC00 share bit
        /// 0x800, so that bit alone makes both Attenuation and PSNEXT get read. Example:
        /// AutoTestVec = 0x90 reads only return loss/NEXT, then the limit table. After the first
        /// failure, every later helper returns immediately, and that status is returned.
        /// </summary>
        public int Read(System.IO.BinaryReader br, uint AutoTestVec, int StopFreqIndex)
        {
            int Error = 0;
            if ((AutoTestVec & 0x90) != 0) ReadReturnLossNEXT(br, ref Error, StopFreqIndex);
            if ((AutoTestVec & 0x860) != 0) ReadAttenuation(br, ref Error, StopFreqIndex);
            if ((AutoTestVec & 0x40) != 0) ReadACRNEXT(br, ref Error, StopFreqIndex);
            if ((AutoTestVec & 0x2000) != 0) ReadELFEXT(br, ref Error, StopFreqIndex);
            if ((AutoTestVec & 0xC00) != 0) ReadPSNEXT(br, ref Error, StopFreqIndex);
            if ((AutoTestVec & 0x4000) != 0) ReadPSELFEXT(br, ref Error, StopFreqIndex);
            ReadLimitTable(br, ref Error, StopFreqIndex);

            return Error;
        }
    }
    //The fourth  the header information
    struct TestSummary
    {
        /// <summary>
        /// Read fills these members in declaration order. Each array member holds two consecutive
        /// records of its type.
        /// </summary>
        public TestHeader header;
        public CABLE_INFO CableInfo;
        public WIREMAP_DATA ResultWiremap;
        public RESIST_DATA ResultResistance;
        public LENGTH_DATA ResultLength;
        public CAPAC_DATA ResultCapacitance;
        public NEXT_DATA[] ResultNEXT;
        public ATTEN_DATA ResultAtten;
        public ACR_DATA[] ResultACR;
        public ATTEN_DATA[] ResultReturnLoss;
        public IMPED_DATA ResultImpedance;
        public DELAY_DATA ResultDelay;
        public ATTEN_DATA[] ResultPSNEXT;
        public ACR_DATA[] ResultPSACR;
        public HEADROOM_DATA ResultHeadroom;
        public ELFEXT_DATA[] ResultElfext;
        public ATTEN_DATA[] ResultPSElefext;
        /// <summary>
        /// Reads the header and then each result record in a fixed order, stopping at the first
        /// nonzero status. Reaching the end returns 0 explicitly.
        /// </summary>
        public int Read(System.IO.BinaryReader br)
        {
            int Error = 0;
            if ((Error = header.Read(br)) != 0) return Error;
            if ((Error = CableInfo.Read(br)) != 0) return Error;
            if ((Error = ResultWiremap.Read(br)) != 0) return Error;
            if ((Error = ResultResistance.Read(br)) != 0) return Error;
            if ((Error = ResultLength.Read(br)) != 0) return Error;
            if ((Error = ResultCapacitance.Read(br)) != 0) return Error;
            // Each paired result is read as two consecutive records into a two-element array that
            // is allocated when null.
            if (ResultNEXT == null) ResultNEXT = new NEXT_DATA[2];
            for (int i = 0; i < 2; i++)
                if ((Error = ResultNEXT[i].Read(br)) != 0) return Error;
            if ((Error = ResultAtten.Read(br)) != 0) return Error;
            if (ResultPSACR == null) ResultACR = new ACR_DATA[2];
            for (int i = 0; i < 2; i++)
                if ((Error = ResultACR[i].Read(br)) != 0) return Error;
            if (ResultReturnLoss == null) ResultReturnLoss = new ATTEN_DATA[2];
            for (int i = 0; i < 2; i++)
                if ((Error = ResultReturnLoss[i].Read(br)) != 0) return Error;
            if ((Error = ResultImpedance.Read(br)) != 0) return Error;
            if ((Error = ResultDelay.Read(br)) != 0) return Error;
            if (ResultPSNEXT == null) ResultPSNEXT = new ATTEN_DATA[2];
            for (int i = 0; i < 2; i++)
                if ((Error = ResultPSNEXT[i].Read(br)) != 0) return Error;
            if (ResultPSACR == null) ResultPSACR = new ACR_DATA[2];
            for (int i = 0; i < 2; i++)
                if ((Error = ResultPSACR[i].Read(br)) != 0) return Error;
            if ((Error = ResultHeadroom.Read(br)) != 0) return Error;
            if (ResultElfext == null) ResultElfext = new ELFEXT_DATA[2];
            for (int i = 0; i < 2; i++)
                if ((Error = ResultElfext[i].Read(br)) != 0) return Error;
            if (ResultPSElefext == null) ResultPSElefext = new ATTEN_DATA[2];
            for (int i = 0; i < 2; i++)
                if ((Error = ResultPSElefext[i].Read(br)) != 0) return Error;
            return 0;
        }

    }

    /// <summary>
    /// Holds both the parsed source records and their converted forms between ReadIndividualTest,
    /// which sets every field, and WriteConvertedTest, which only reads them.
    /// </summary>
    class ParseTests
    {
        /// <summary>
        /// Source-side data: the summary is always read, while only one of TPGraphData or
        /// TDRSweepData is read, depending on the option and test-vector bits.
        /// </summary>
        TestSummary AutotestSummary;
        TwistedPairGraphData TPGraphData;
        TDR_SweepData TDRSweepData;

        /// <summary>
        /// Converted data: the header is always set, then only the twisted-pair (with optional
        /// graph), TDR or fiber member that matches TestType.
        /// </summary>
        LantekIIDataStructures.TEST_HEADER LT2TestHeader;
        LantekIIDataStructures.TWISTEDPAIR_TEST LT2TwistedPairTest;
        LantekIIDataStructures.TwistedPairGraphData LT2GraphData;
        LantekIIDataStructures.TDR_TEST LT2TDRTest;
        LantekIIDataStructures.FIBER_TEST LT2FiberTest;


        /// <summary>
        /// Writes the header, padding, then the one body chosen by the same TestType masks that
        /// ReadIndividualTest used, so the member written is the one that was set. The twisted-pair
        /// branch is checked first and wins even when TDR or fiber bits are also set. The graph's
        /// stop index comes from nStopFreq scaled by 100, exactly as at read time.
        /// </summary>
        public int WriteConvertedTest(System.IO.BinaryWriter bw)
        {
            int Error = 0;
            if ((Error = LT2TestHeader.Write(bw)) != 0) return Error;
            if ((Error = MyConvertor.PADData(bw, 40)) != 0) return Error;
            if ((LT2TestHeader.TestType & 7) != 0) // Considering only twistedpair, fiber and coax
            {

                if ((Error = LT2TwistedPairTest.Write(bw)) != 0) return Error;
                if ((Error = MyConvertor.PADData(bw, 40)) != 0) return Error;
                if (LT2TestHeader.TestInfo.SaveGraphs)
                    if ((Error = LT2GraphData.Write(bw, MyConvertor.FreqKhzToIndex(LT2TestHeader.CableInfo.nStopFreq * 100), LT2TwistedPairTest.nAutoTestVec)) != 0) return Error;
            }
            else if ((LT2TestHeader.TestType & 0x1C0) != 0) // TDR
                Error = LT2TDRTest.Write(bw);
            else if ((LT2TestHeader.TestType & 0xC08) != 0) // Fiber
                Error = LT2FiberTest.Write(bw);
            // Reached when no twisted-pair write returned nonzero; the TDR and fiber branches
            // reach it whatever their result.
            bw.Close();
            return Error;
        }

        public ParseTests()
        {
        }

        /// <summary>
        /// RootPath and JobName are joined with no separator, so RootPath needs its own trailing
        /// one. Example: RootPath "Out\\", JobName "Job1", FileName "A/B" gives
        /// "Out\\Job1\\A%B.LT1". Failures to create the directory or file show the exception
        /// message and return -1.
        /// </summary>
        public int WriteConvertedTest(string RootPath, string JobName, string FileName)
        {
            string path = RootPath + JobName;
            System.IO.BinaryWriter bw = null;
            if (!System.IO.Directory.Exists(path))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return -1;
                }
            }
            // A '/' would otherwise split the name into a subdirectory path under the job folder.
            if(FileName.Contains("/"))
               FileName = FileName.Replace("/", "%");
            path = path + "\\" + FileName + ".LT1";
            try
            {
                // FileMode.Create replaces any existing file of the same name.
                bw = new System.IO.BinaryWriter(File.Open(path, FileMode.Create));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
            return WriteConvertedTest(bw);
        }
        /// <summary>
        /// The file sits under RootPath\JobName.job. Offset 0 reads from the start of the file,
        /// while Offset n of 1 or more seeks to byte 1364 × (n − 1). For example, Offset 3 starts
        /// reading at byte 2728.
        /// </summary>
        public int ReadIndividualTest(string RootPath, string JobName, string ITFFileName, ushort Offset)
        {
            string path;
            System.IO.BinaryReader br = null;
            int Error = 0;
            AutotestSummary = new TestSummary();
            path = RootPath + "\\" + JobName + ".job\\" + ITFFileName;
            // A missing file returns -1 without showing a message, unlike the open and seek
            // failures below.
            if (!File.Exists(path)) return -1; // It is not File , current dir exists
            try
            {
                br = new System.IO.BinaryReader(File.Open(path, FileMode.Open, FileAccess.Read));
                if (Offset != 0) // if multipltest then seek for the test with specifed length
                    br.BaseStream.Seek(1364 * (Offset - 1), System.IO.SeekOrigin.Begin);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
            // A summary failure returns at once, before any conversion, so the LT2 fields keep
            // whatever an earlier call left.
            if ((Error = AutotestSummary.Read(br)) != 0) return Error;
            // When SaveGraph is set, graph data is read only if neither bit of 0x18000 is set.
            // Otherwise a set 0x8000 bit reads the TDR sweep, so a TDR vector takes the TDR path
            // whether or not SaveGraph is set.
            if (AutotestSummary.header.SaveGraph && (AutotestSummary.header.nAutoTestVec & 0x18000) == 0) // If Save Graph and AutotestVec has Twistedpair test(considering only TP , but original tool considers , COAX,Gbe and TP)
            {
                TPGraphData = new TwistedPairGraphData();
                // The stop frequency is scaled by 100 before FreqKhzToIndex; the resulting index
                // fixes the last dimension of every graph array.
                Error = TPGraphData.Read(br, AutotestSummary.header.nAutoTestVec, MyConvertor.FreqKhzToIndex(AutotestSummary.CableInfo.nStopFreq * 100));
            }
            else if ((AutotestSummary.header.nAutoTestVec & 0x8000) != 0) // If AutotestVec has TDR test
            {
                TDRSweepData = new TDR_SweepData();
                Error = TDRSweepData.Read(br);
            }
            // Conversion still runs when graph or TDR parsing failed, except the graph
            // conversion; that error is what gets returned.
            br.Close();

            // The header is converted first because the twisted-pair, TDR and fiber Set calls all
            // take it by ref.
            LT2TestHeader = new LantekIIDataStructures.TEST_HEADER();
            LT2TestHeader.Set(ref AutotestSummary);
            // The branches are exclusive and checked in order, so a TestType matching several
            // masks takes only the first.
            if ((LT2TestHeader.TestType & 7) != 0) // Considering only twistedpair , fiber ,coax , not GBe
            {
                LT2TwistedPairTest = new LantekIIDataStructures.TWISTEDPAIR_TEST();
                LT2TwistedPairTest.Set(ref AutotestSummary, ref LT2TestHeader);
                if (LT2TestHeader.TestInfo.SaveGraphs)
                {
                    LT2GraphData = new LantekIIDataStructures.TwistedPairGraphData();
                    if (Error == 0)
                        Error = LT2GraphData.Set(ref TPGraphData, MyConvertor.FreqKhzToIndex(LT2TestHeader.CableInfo.nStopFreq * 100));
                }
            }
            else if ((LT2TestHeader.TestType & 0x1C0) != 0) // TDR 
            {
                LT2TDRTest = new LantekIIDataStructures.TDR_TEST();
                // Takes the sweep read above by ref; the status Set returns is not kept.
                LT2TDRTest.Set(ref AutotestSummary, ref LT2TestHeader, ref TDRSweepData);

            }
            else if ((LT2TestHeader.TestType & 0xC08) != 0) // Fiber
            {
                LT2FiberTest = new LantekIIDataStructures.FIBER_TEST();
                LT2FiberTest.Set(ref AutotestSummary, ref LT2TestHeader);

            }
            // Returns the graph or TDR read status, or the graph conversion status when that ran;
            // zero means the whole record was read and converted.
            return Error;
        }

    }
}
