using System;

namespace LANTATOR
{
    /// <summary>
    /// One tester end's hardware block of the test header, 264 bytes in the layout
    /// LantekIIDataStructures.HARDWARE_INFO.Write gives it: battery (16 bits), serial number,
    /// model number, digital and analog serial and revision, adapter serial (32 bits each), 166
    /// pad bytes, adapter ID (32 bits), adapter description and firmware version (32 chars each).
    /// </summary>
    public class HARDWARE_INFO
    {
        private const int MAX_STRING_LEN = 32;
        private const int PAD_LEN = 166;

        ushort batteryV;
        uint serialNumber;
        uint modelNumber;
        uint digitalSn;
        uint digitalRev;
        uint analogSn;
        uint analogRev;
        uint adapterSn;
        uint adapterID;
        string adapterDescription = String.Empty;
        string fwVersion = String.Empty;
        string testerType = String.Empty;

        public uint SerialNumber { get { return serialNumber; } set { serialNumber = value; } }
        public uint ModelNumber { get { return modelNumber; } set { modelNumber = value; } }
        public uint AdapterID { get { return adapterID; } set { adapterID = value; } }
        public string AdapterDescription { get { return adapterDescription; } set { adapterDescription = value; } }
        public string FwVersion { get { return fwVersion; } set { fwVersion = value; } }
        public string TesterType { get { return testerType; } }

        /// <summary>
        /// Reads the block at Index and returns the index just past it.
        /// </summary>
        public int parse(byte[] testData, int Index, string TesterType)
        {
            byte[] temp = new byte[4];
            testerType = TesterType;

            Utilities.swapBytes(temp, testData, Index);
            batteryV = BitConverter.ToUInt16(temp, 0);
            Index += 2;
            serialNumber = readUInt(testData, ref Index);
            modelNumber = readUInt(testData, ref Index);
            digitalSn = readUInt(testData, ref Index);
            digitalRev = readUInt(testData, ref Index);
            analogSn = readUInt(testData, ref Index);
            analogRev = readUInt(testData, ref Index);
            adapterSn = readUInt(testData, ref Index);
            Index += PAD_LEN;
            adapterID = readUInt(testData, ref Index);
            adapterDescription = readString(testData, ref Index);
            fwVersion = readString(testData, ref Index);
            return Index;
        }

        private static uint readUInt(byte[] testData, ref int Index)
        {
            byte[] temp = new byte[4];
            Utilities.swapWords(temp, testData, Index);
            Index += 4;
            return BitConverter.ToUInt32(temp, 0);
        }

        /// <summary>
        /// A fixed 32-byte field; the text ends at the first NUL.
        /// </summary>
        private static string readString(byte[] testData, ref int Index)
        {
            string s = String.Empty;
            for (int i = 0; i < MAX_STRING_LEN; i++, Index++)
                s += Convert.ToChar(testData[Index]);
            if (s.IndexOf('\0') != -1)
                s = s.Substring(0, s.IndexOf('\0'));
            return s;
        }
    }
}
