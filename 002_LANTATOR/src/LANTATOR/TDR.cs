/*
 * Holds one TDR trace: a header (auto test vector, channel, wavelength, point count, total length
 * in cm, minimum and maximum) plus raw impedance samples as shorts and length samples as ints. The
 * header comes from a tester byte buffer via parse or from a DataRow via ParseTestData. The graph
 * then comes from the buffer via parseGraph, from DataRows via ParseGraphData, or from TDRGraph
 * rows via readGraphData or GetGraphDataByID. Every graph reader sizes its arrays from
 * noOfDataPoints, so the header must be loaded first. Stored graph data is all impedance shorts
 * followed by all length ints, cut into 8000-byte blocks.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

namespace LANTATOR
{
    public class TDR
    {
        public uint AutoTestVec { get { return this.autoTestVec; } }
        public ushort Channel
        {
            get { return this.channel; }
            set { this.channel = value; }
        }
        public ushort WaveLength { get { return this.waveLength; } }
        public uint NoOfDataPoints
        {
            set { noOfDataPoints = value; }
            get { return noOfDataPoints; }
        }
        /// <summary>
        /// Worked example: a TotalLength of 1000 gives 10 metres, or 32.808 feet when
        /// Utilities.bIsFeet is set.
        /// </summary>
        public float Length
        {
            get
            {
                if (Utilities.bIsFeet)
                    return (float)TotalLength * 3.2808f / 100; // Length in feet, totalLength is in cm
                else
                    return (float)TotalLength / 100; // Length in meters, totalLength is in cm 
            }
        }

        public short[] ImpedanceData { get { return this.impedanceData; } }
         
        /// <summary>
        /// Scales the raw samples to display values by dividing by 10, so raw 1000 gives 100.0, or
        /// -100.0 on channel 5. It reads noOfDataPoints entries, so a graph reader must have filled
        /// impedanceData first.
        /// </summary>
        public float[] getImpedanceData()
        {
            float[] impedance = new float[noOfDataPoints];

            for (int i = 0; i < noOfDataPoints; i++)
            {
                if (Channel == 5) // 5 is the channel for pair 4-5, the negative graph
                    impedance[i] = -((float)impedanceData[i] / 10);
                else
                    impedance[i] = impedanceData[i] / 10f;
            }
            return impedance;
        }

        public int[] LengthData { get { return this.lengthData; } }
        /// <summary>
        /// Converts the raw centimetre samples, so 250 gives 2.5 metres or 8.202 feet. Despite its
        /// name, the returned array holds metres when Utilities.bIsFeet is false. It needs
        /// lengthData filled by a graph reader.
        /// </summary>
        public float[] getLengthData()
        {
            float[] lengthFeet = new float[noOfDataPoints];

            for (int i = 0; i < noOfDataPoints; i++)
            {
                if (Utilities.bIsFeet)
                    lengthFeet[i] = lengthData[i] * 3.2808f /100; // Length in feet
                else
                    lengthFeet[i] = lengthData[i] / 100f; // Length in meters
            }
            return lengthFeet;
        }

        /// <summary>
        /// Reads the 24-byte header (4+2+2+4+4+4+4) at Index and returns the index just past it,
        /// which the caller passes on to parseGraph; Index 10 returns 34. Each field is first
        /// copied into toSwap by Utilities.swapWords for four-byte fields or by swapBytes for
        /// two-byte fields, then read by BitConverter.
        /// </summary>
        public int parse(byte[] testData, int Index)
        {
            byte[] toSwap = new byte[4];

            Utilities.swapWords(toSwap, testData, Index);
            this.autoTestVec = System.BitConverter.ToUInt32(toSwap, 0);
            Index += 4;
            Utilities.swapBytes(toSwap, testData, Index);
            this.channel = System.BitConverter.ToUInt16(toSwap, 0); // Convert byte[] into WORD
            Index += 2;
            Utilities.swapBytes(toSwap, testData, Index);
            this.waveLength = System.BitConverter.ToUInt16(toSwap, 0); // Convert byte[] into WORD
            Index += 2;
            Utilities.swapWords(toSwap, testData, Index);
            this.noOfDataPoints = System.BitConverter.ToUInt32(toSwap, 0); // Convert byte[] into DWORD
            Index += 4;
            Utilities.swapWords(toSwap, testData, Index);
            this.TotalLength = System.BitConverter.ToUInt32(toSwap, 0); // Convert byte[] into DWORD
            Index += 4;
            Utilities.swapWords(toSwap, testData, Index);
            this.MinimumValue = System.BitConverter.ToUInt32(toSwap, 0); // Convert byte[] into DWORD
            Index += 4;
            Utilities.swapWords(toSwap, testData, Index);
            this.MaximumValue = System.BitConverter.ToUInt32(toSwap, 0); // Convert byte[] into DWORD
            Index += 4;
            
            return Index;
        }

        /// <summary>
        /// Reads noOfDataPoints shorts followed by noOfDataPoints ints, 6 bytes per point, and
        /// returns the next index; with 100 points and Index 34 it returns 634. noOfDataPoints must
        /// already have been set by parse.
        /// </summary>
        public int parseGraph(byte[] testData, int Index)
        {
            byte[] toSwap = new byte[4];

            this.impedanceData = new short[this.noOfDataPoints];
            this.lengthData = new int[this.noOfDataPoints];

            for (int i = 0; i < this.noOfDataPoints; i++)
            {
                Utilities.swapBytes(toSwap, testData, Index);
                this.impedanceData[i] = System.BitConverter.ToInt16(toSwap, 0); // Convert byte[] into short
                Index += 2;
            }

            for (int i = 0; i < noOfDataPoints; i++)
            {
                Utilities.swapWords(toSwap, testData, Index);
                this.lengthData[i] = System.BitConverter.ToInt32(toSwap, 0); // Convert byte[] into int
                Index += 4;
            }
         
            return Index;
        }

        /// <summary>
        /// Copies the header into a row built by CreateDSTDRTable. The unsigned fields are cast to
        /// the signed column types, and ParseTestData casts them back; TotalLength keeps its UInt32
        /// column.
        /// </summary>
        public void FillRowData(ref DataRow row, int TestID)
        {
            row["ParentID"] = TestID;
            row["AutoTestVec"] = (int)this.autoTestVec;
            row["Channel"] = (short)Channel;
            row["WaveLength"] = (short)WaveLength;
            row["NoOfDataPoints"] = (int)NoOfDataPoints;
            row["TotalLength"] = this.TotalLength;
            row["MinimumValue"] = (int)this.MinimumValue;
            row["MaximumValue"] = (int)this.MaximumValue;
        }

        /// <summary>
        /// Builds the schema that FillRowData writes and ParseTestData reads. A column type changed
        /// here must match the casts in both, since unboxing needs the exact type.
        /// </summary>
        public DataTable CreateDSTDRTable()
        {
            DataTable dsTable = new DataTable();
            dsTable.TableName = "TDR";

            DataColumn dsDataColumn = new DataColumn();

            dsDataColumn.ColumnName = "ParentID";
            dsDataColumn.DataType = Type.GetType("System.Int32");
            dsTable.Columns.Add(dsDataColumn);

            dsDataColumn = new DataColumn();
            dsDataColumn.ColumnName = "AutoTestVec";
            dsDataColumn.DataType = Type.GetType("System.Int32");
            dsTable.Columns.Add(dsDataColumn);

            dsDataColumn = new DataColumn();
            dsDataColumn.ColumnName = "Channel";
            dsDataColumn.DataType = Type.GetType("System.Int16");
            dsTable.Columns.Add(dsDataColumn);

            dsDataColumn = new DataColumn();
            dsDataColumn.ColumnName = "WaveLength";
            dsDataColumn.DataType = Type.GetType("System.Int16");
            dsTable.Columns.Add(dsDataColumn);

            dsDataColumn = new DataColumn();
            dsDataColumn.ColumnName = "NoOfDataPoints";
            dsDataColumn.DataType = Type.GetType("System.Int32");
            dsTable.Columns.Add(dsDataColumn);

            dsDataColumn = new DataColumn();
            dsDataColumn.ColumnName = "TotalLength";
            dsDataColumn.DataType = Type.GetType("System.UInt32");
            dsTable.Columns.Add(dsDataColumn);

            dsDataColumn = new DataColumn();
            dsDataColumn.ColumnName = "MinimumValue";
            dsDataColumn.DataType = Type.GetType("System.Int32");
            dsTable.Columns.Add(dsDataColumn);

            dsDataColumn = new DataColumn();
            dsDataColumn.ColumnName = "MaximumValue";
            dsDataColumn.DataType = Type.GetType("System.Int32");
            dsTable.Columns.Add(dsDataColumn);

            return dsTable;
        }

        /// <summary>
        /// Reads only the header; the graph arrays are filled by ParseGraphData or readGraphData.
        /// Unboxing needs the exact boxed type, so each value is unboxed as its column type and then
        /// reinterpreted as unsigned.
        /// </summary>
        public void ParseTestData(DataRow row)
        {
            this.autoTestVec = (uint)(int)row["AutoTestVec"];
            this.channel = (ushort)(short)row["Channel"];
            this.waveLength = (ushort)(short)row["WaveLength"];
            this.noOfDataPoints = (uint)(int)row["NoOfDataPoints"];
            // The TotalLength value may be a boxed int or a boxed uint, so each is unboxed as its
            // own type.
            this.TotalLength = row["TotalLength"] is int ? (uint)(int)row["TotalLength"] : (uint)row["TotalLength"];
            this.MinimumValue = (uint)(int)row["MinimumValue"];
            this.MaximumValue = (uint)(int)row["MaximumValue"];
            
        }

        /// <summary>
        /// Loads the graph for testID from TDRGraph rows into impedanceData and lengthData; each
        /// row's three fields are parent ID, block number and blob. noOfDataPoints must already be
        /// set, since it fixes the byte count and the block count.
        /// </summary>
        public void readGraphData(int testID, SqlCeConnection Conn)
        {
            byte[] toSwap = new byte[4];

            SqlCeCommand tmpcmd2 = Conn.CreateCommand();
            tmpcmd2.CommandText = "SELECT TDRGraph.* from TDRGraph INNER JOIN Test ON TDRGraph.ParentID=Test.ID WHERE Test.ID=? ";
            tmpcmd2.Parameters.AddWithValue("Test.ID", testID);
            tmpcmd2.Prepare();
            SqlCeDataReader rdr2 = tmpcmd2.ExecuteReader();

            // Each point takes 2 impedance bytes and 4 length bytes, and a block holds 8000 bytes,
            // so the count is rounded up: 2000 points give 12000 bytes in 2 blocks, the last
            // holding 4000.
            uint realBytes = noOfDataPoints * 2 + noOfDataPoints * 4;
            uint totalBytes = realBytes / 8000;
            if (realBytes % 8000 != 0)
                totalBytes++;

            byte[][] retData = new byte[totalBytes][];
            byte index;

            while (rdr2.Read())
            {
                if ((rdr2.FieldCount == 3) && (rdr2.GetInt32(0) == testID))
                {
                    // Blocks are placed by their stored number, so the rows may arrive in any
                    // order.
                    index = rdr2.GetByte(1); // Block Number

                    retData[index] = new byte[8000];

                    if (index == (totalBytes - 1)) // If last index
                        rdr2.GetBytes(2, 0, retData[index], 0, (int)(realBytes % 8000));               // Get actual size of blob
                    else
                        rdr2.GetBytes(2, 0, retData[index], 0, 8000);
                    totalBytes++;
                }
            }

            // The reader is closed and disposed before decoding, as all blocks are already in
            // memory.
            if (!rdr2.IsClosed)
                rdr2.Close();

            rdr2.Dispose();

            this.impedanceData = new short[this.noOfDataPoints];
            this.lengthData = new int[this.noOfDataPoints];

            int byteIndex = 0;
            int blobIndex = 0;

            // Bytes are copied in stored order with no swap, unlike parseGraph, and reading moves
            // to the next block whenever byteIndex reaches 8000.
            for (int i = 0; i < noOfDataPoints; i++)
            {
                toSwap[0] = retData[blobIndex][byteIndex++];
                toSwap[1] = retData[blobIndex][byteIndex++];

                this.impedanceData[i] = System.BitConverter.ToInt16(toSwap, 0); // Convert byte[] into short

                if (byteIndex == 8000)
                {
                    blobIndex++;
                    byteIndex = 0;
                }
            }

            // The length ints start where the impedance bytes stop, so one int can straddle two
            // blocks. With 1335 points the impedance ends at byte 2670, and int 1332 takes bytes
            // 7998-7999 of block 0 and bytes 0-1 of block 1. This is why the boundary is checked
            // between the two halves.
            for (int i = 0; i < noOfDataPoints; i++)
            {
                toSwap[0] = retData[blobIndex][byteIndex++];
                toSwap[1] = retData[blobIndex][byteIndex++];
                if (byteIndex == 8000)
                {
                    blobIndex++;
                    byteIndex = 0;
                }

                toSwap[2] = retData[blobIndex][byteIndex++];
                toSwap[3] = retData[blobIndex][byteIndex++];
                this.lengthData[i] = System.BitConverter.ToInt32(toSwap, 0); // Convert byte[] into int

                if (byteIndex == 8000)
                {
                    blobIndex++;
                    byteIndex = 0;
                }
            }
        }

        /// <summary>
        /// Works like readGraphData but takes the point count as a parameter, which shadows the
        /// field within this method, and also stores it in NoOfDataPoints before building the
        /// result. The returned TDRDataType holds the output of getImpedanceData and getLengthData
        /// as doubles, so channel 5 is negated and lengths follow Utilities.bIsFeet.
        /// </summary>
        public TDRDataType GetGraphDataByID(int testID, SqlCeConnection Conn, uint noOfDataPoints)
        {
            byte[] toSwap = new byte[4];

            SqlCeCommand tmpcmd2 = Conn.CreateCommand();
            tmpcmd2.CommandText = "SELECT TDRGraph.* from TDRGraph INNER JOIN Test ON TDRGraph.ParentID=Test.ID WHERE Test.ID=? ";
            tmpcmd2.Parameters.AddWithValue("Test.ID", testID);
            tmpcmd2.Prepare();
            SqlCeDataReader rdr2 = tmpcmd2.ExecuteReader();

            uint realBytes = noOfDataPoints * 2 + noOfDataPoints * 4;
            uint totalBytes = realBytes / 8000;
            if (realBytes % 8000 != 0)
                totalBytes++;

            byte[][] retData = new byte[totalBytes][];
            byte index;

            while (rdr2.Read())
            {
                if ((rdr2.FieldCount == 3) && (rdr2.GetInt32(0) == testID))
                {
                    index = rdr2.GetByte(1); // Block Number

                    retData[index] = new byte[8000];

                    if (index == (totalBytes - 1)) // If last index
                        rdr2.GetBytes(2, 0, retData[index], 0, (int)(realBytes % 8000));               // Get actual size of blob
                    else
                        rdr2.GetBytes(2, 0, retData[index], 0, 8000);
                    totalBytes++;
                }
            }

            if (!rdr2.IsClosed)
                rdr2.Close();

            rdr2.Dispose();

            impedanceData = new short[noOfDataPoints];
            lengthData = new int[noOfDataPoints];

            int byteIndex = 0;
            int blobIndex = 0;

            for (int i = 0; i < noOfDataPoints; i++)
            {
                toSwap[0] = retData[blobIndex][byteIndex++];
                toSwap[1] = retData[blobIndex][byteIndex++];

                impedanceData[i] = System.BitConverter.ToInt16(toSwap, 0); // Convert byte[] into short

                if (byteIndex == 8000)
                {
                    blobIndex++;
                    byteIndex = 0;
                }
            }

            for (int i = 0; i < noOfDataPoints; i++)
            {
                toSwap[0] = retData[blobIndex][byteIndex++];
                toSwap[1] = retData[blobIndex][byteIndex++];

                if (byteIndex == 8000)
                {
                    blobIndex++;
                    byteIndex = 0;
                }

                toSwap[2] = retData[blobIndex][byteIndex++];
                toSwap[3] = retData[blobIndex][byteIndex++];
                lengthData[i] = System.BitConverter.ToInt32(toSwap, 0); // Convert byte[] into int

                if (byteIndex == 8000)
                {
                    blobIndex++;
                    byteIndex = 0;
                }
            }

            // getImpedanceData and getLengthData loop over the field, so it must match the arrays
            // just filled.
            NoOfDataPoints = noOfDataPoints;

            TDRDataType dataType = new TDRDataType(MathHelper.convertToDouble(getImpedanceData()),
                                                   MathHelper.convertToDouble(getLengthData()));

            return dataType;
        }

        /// <summary>
        /// Delegates rendering of an already scaled trace to ChartDataSourceHelper.
        /// </summary>
        public System.Drawing.Image GetChartImage(TDRDataType TDDataType, bool IsTDRTP)
        {
            ChartDataSourceHelper helper = new ChartDataSourceHelper();
            return helper.GetTDRChartImage(TDDataType, IsTDRTP);

        }

        /// <summary>
        /// Rebuilds the graph from DataRows holding BLOBNo and BLOB columns, placing each blob by
        /// its number; a row whose BLOBNo is not below the row count is ignored. noOfDataPoints
        /// must be set by ParseTestData first. The block walk matches readGraphData, with a &gt;=
        /// test on the 8000-byte limit.
        /// </summary>
        public void ParseGraphData(DataRow[] rows)
        {
            byte[] toSwap = new byte[4];

            byte index;

            byte[][] BLOBList = new byte[rows.Length][];
            for (int i = 0; i < rows.Length; i++)
            {
                // The cast unboxes, so the BLOBNo column must hold a byte value.
                index = (byte)rows[i]["BLOBNo"];
                if (index < rows.Length)
                {
                    BLOBList[index] = new byte[8000];
                    BLOBList[index] = (byte[])rows[i]["BLOB"];
                }
            }

            impedanceData = new short[noOfDataPoints];
            lengthData = new int[noOfDataPoints];
            int byteIndex = 0;
            int blobIndex = 0;

            for (int i = 0; i < noOfDataPoints; i++)
            {
                toSwap[0] = BLOBList[blobIndex][byteIndex++];
                toSwap[1] = BLOBList[blobIndex][byteIndex++];
               
                impedanceData[i] = System.BitConverter.ToInt16(toSwap, 0); // Convert byte[] into short

                if (byteIndex >= 8000)
                {
                    blobIndex++;
                    byteIndex = 0;
                }
            }

            for (int i = 0; i < noOfDataPoints; i++)
            {
                toSwap[0] = BLOBList[blobIndex][byteIndex++];
                toSwap[1] = BLOBList[blobIndex][byteIndex++];

                if (byteIndex >= 8000)
                {
                    blobIndex++;
                    byteIndex = 0;
                }

                toSwap[2] = BLOBList[blobIndex][byteIndex++];
                toSwap[3] = BLOBList[blobIndex][byteIndex++];

                lengthData[i] = System.BitConverter.ToInt32(toSwap, 0); // Convert byte[] into int

                if (byteIndex >= 8000)
                {
                    blobIndex++;
                    byteIndex = 0;
                }
            }
        }

        #region Private Member Variables
        uint autoTestVec;
        ushort channel;
        ushort waveLength;
        uint noOfDataPoints;
        uint TotalLength; // Length in cm
        uint MinimumValue;
        uint MaximumValue;
        /// <summary>
        /// These are raw samples: impedance is scaled by 1/10 and lengths are in centimetres, as
        /// the converters divide by 10 and 100.
        /// </summary>
        short[] impedanceData;
        int[] lengthData;
        #endregion
    }
}
