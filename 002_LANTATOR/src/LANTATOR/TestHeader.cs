/*
 * Reads a test header from a byte buffer starting at a given offset and returns the offset just
 * past it, so the caller can keep reading from there. Fields are read in a fixed order: a revision
 * word, a 32-byte tester type, two hardware blocks, test info, cable info, a fail value and a test
 * type. Multi-byte values go through Utilities swap helpers into a scratch buffer before
 * BitConverter reads them. After the cable block is read, its pair data is turned into printable
 * pair labels. The constructor allocates the sub-objects that parse later fills.
 */
using System;

namespace LANTATOR
{
    public class TestHeader
    {
        const int MAX_STRING_LEN = 32;
        uint rev;
        string TesterType;
        HARDWARE_INFO[] hardwareInfo;
        TEST_INFO testInfo;
        CABLE_INFO cable;
        ushort testFail;
        uint testType;
        /// <summary>
        /// Holds 20 slots that are null until parse runs initializePairs.
        /// </summary>
        string[] sPairs;

        public uint Rev
        {
            get { return rev; } set { rev = value; }
        }

        public HARDWARE_INFO[] HardwareInfo
        {
            get { return hardwareInfo; }
        }

        public TEST_INFO TestInfo
        {
            get { return testInfo; }
        }

        public CABLE_INFO Cable
        {
            get { return cable; }
        }

        public ushort TestFail
        {
            get { return testFail; }
        }

        public uint TestType
        {
            get { return testType; }
        }

        public string[] Pairs
        {
            get { return sPairs; }
        }

        /// <summary>
        /// Bit i+1 of pairs (bits 1 to 4; bit 0 is not checked) enables decoding pairSpec[i] into
        /// slot i, and codes not listed leave the slot null. Slots 4 to 15 then join each ordered
        /// pair of distinct present slots as "a-b". For example, pairs=0x06 with pairSpec[0]=18 and
        /// pairSpec[1]=54 gives "1,2", "3,6", slot 4 "1,2-3,6" and slot 7 "3,6-1,2". Slots 16 to 19
        /// are never set here.
        /// </summary>
        public void initializePairs(byte[] pairSpec, ushort pairs)
        {
            sPairs = new string[20];
            int m;
            for (int i = 0; i <= 3; i++)
            {
                // The mask is 2 for i=0 and 16 for i=3.
                m = (1 << (i + 1));
                if ((pairs & m) != 0)
                {
                    if (pairSpec[i] == (byte)18) sPairs[i] = "1,2";
                    else if (pairSpec[i] == (byte)33) sPairs[i] = "2,1";
                    else if (pairSpec[i] == (byte)54) sPairs[i] = "3,6";
                    else if (pairSpec[i] == (byte)99) sPairs[i] = "6,3";

                    if (pairSpec[i] == (byte)84) sPairs[i] = "5,4";
                    else if (pairSpec[i] == (byte)69) sPairs[i] = "4,5";
                    else if (pairSpec[i] == (byte)120) sPairs[i] = "7,8";
                    else if (pairSpec[i] == (byte)135) sPairs[i] = "8,7";
                }
            }
            if (sPairs[0] != null && sPairs[1] != null) sPairs[4] = sPairs[0] + "-" + sPairs[1];
            if (sPairs[0] != null && sPairs[2] != null) sPairs[5] = sPairs[0] + "-" + sPairs[2];
            if (sPairs[0] != null && sPairs[3] != null) sPairs[6] = sPairs[0] + "-" + sPairs[3];
            if (sPairs[1] != null && sPairs[0] != null) sPairs[7] = sPairs[1] + "-" + sPairs[0];
            if (sPairs[1] != null && sPairs[2] != null) sPairs[8] = sPairs[1] + "-" + sPairs[2];
            if (sPairs[1] != null && sPairs[3] != null) sPairs[9] = sPairs[1] + "-" + sPairs[3];
            if (sPairs[2] != null && sPairs[0] != null) sPairs[10] = sPairs[2] + "-" + sPairs[0];
            if (sPairs[2] != null && sPairs[1] != null) sPairs[11] = sPairs[2] + "-" + sPairs[1];
            if (sPairs[2] != null && sPairs[3] != null) sPairs[12] = sPairs[2] + "-" + sPairs[3];
            if (sPairs[3] != null && sPairs[0] != null) sPairs[13] = sPairs[3] + "-" + sPairs[0];
            if (sPairs[3] != null && sPairs[1] != null) sPairs[14] = sPairs[3] + "-" + sPairs[1];
            if (sPairs[3] != null && sPairs[2] != null) sPairs[15] = sPairs[3] + "-" + sPairs[2];
        }

        public TestHeader()
        {
            hardwareInfo = new HARDWARE_INFO[2];
            hardwareInfo[0] = new HARDWARE_INFO();
            hardwareInfo[1] = new HARDWARE_INFO();
            testInfo = new TEST_INFO();
            cable = new CABLE_INFO();
        }

        public int parse(byte[] testData, int Index)
        {
            byte[] temp = new byte[4];

            Utilities.swapWords(temp, testData, Index);
            rev = BitConverter.ToUInt32(temp, 0);
            Index += 4;
            // Exactly 32 bytes are consumed whatever the content, so Index always advances by 32.
            for (int i = 0; i < MAX_STRING_LEN; i++, Index++) TesterType += Convert.ToChar(testData[Index]);
            // Keeps only the text before the first NUL.
            if (TesterType.IndexOf('\0') != -1) TesterType = TesterType.Substring(0, TesterType.IndexOf('\0'));
            else TesterType.Insert(MAX_STRING_LEN - 1, "\0");

            // Each sub-parse returns the next offset, so the order of these calls must match the
            // buffer layout.
            Index = hardwareInfo[0].parse(testData, Index, TesterType);
            Index = hardwareInfo[1].parse(testData, Index, TesterType);
            Index = testInfo.parse(testData, Index);
            Index = cable.parse(testData, Index);
            // The fail value is 2 bytes and the test type after it is 4.
            Utilities.swapBytes(temp, testData, Index);
            testFail = BitConverter.ToUInt16(temp, 0);
            Index += 2;
            Utilities.swapWords(temp, testData, Index);
            testType = BitConverter.ToUInt32(temp, 0);
            Index += 4;

            // Runs only after cable.parse, because it reads the cable's PairSpec and Pairs.
            initializePairs(Cable.PairSpec, Cable.Pairs);

            return Index;
        }
    }
}
