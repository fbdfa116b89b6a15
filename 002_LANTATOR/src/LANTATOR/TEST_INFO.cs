/*
 * Decodes one fixed-size tester record from a byte buffer into fields and exposes them through
 * properties. parse reads, in a fixed order, a flags word, a manufacturer index, six 32-byte text
 * fields with a type value between the two test names, a temperature and a time value. It advances
 * the offset as it goes and returns the position after the record, so the caller can keep reading
 * the data that follows. TestName joins or picks the test names depending on a bit of the flags
 * word. Until parse runs, the string fields are null.
 */
using System;

namespace LANTATOR
{
    public class TEST_INFO
    {
        // tester configuration

        private const int MAX_STRING_LEN = 32;    // string len

        /// <summary>
        /// Bit 29 of this word decides whether TestName includes the second test name.
        /// </summary>
        uint bitsJumble;                // caPairMeasurements,
        // caMeasurementType
        // measurement available mask
        // measurement can be availabe mask
        // remote mode => ntc_bConnectedTo_PC
        // verified => tv.ntc_bWasVerified
        // obsolete setup => ntc_bObsoleteSetup 
        ushort currentManufacturerIndex;    // current manufacturer
        string manufacturerCableName;       // name of wire table
        string NameofTest1;                 // 6 of Test #1
        int the606AType;                   // 7 of Test #1 
        string NameofTest2;                 // 6 of second Test (not checked) 400 ohm
        string operatorName;                // 7 of second Test (not checked)
        string companyName;                 // environmental name
        string contractorName;              // environmental name
        ushort RunTimeTemperature;          // not checked
        /// <summary>
        /// Stored as the raw 4-byte value read by parse; no conversion to a date is done here.
        /// </summary>
        uint dateTime;                      // CTime #define,  tv.lTime 

        public uint BitsJumble
        {
            get { return bitsJumble; }
            set { bitsJumble = value; }
        }

        public ushort CurrentManufacturerIndex
        {
            get { return currentManufacturerIndex; }
            set { currentManufacturerIndex = value; }
        }

        public string ManufacturerCableName
        {
            get { return manufacturerCableName; }
            set { manufacturerCableName = value; }
        }

        public int The606AType
        {
            get { return the606AType; }
            set { the606AType = value; }
        }

        public string TestName
        {
            get
            {
                // With bit 29 set, names "A" and "B" give "A-B"; with it clear, the result is just
                // "A". Trailing NUL characters are trimmed in both cases.
                if ((bitsJumble & (1 << 29)) == (1 << 29))
                {
                    return (NameofTest1.TrimEnd('\0') + '-' + NameofTest2.TrimEnd('\0'));
                }
                else
                {
                    return (NameofTest1.TrimEnd('\0'));
                }
            }
        }
        
        public string OperatorName
        {
            get { return operatorName; }
        }

        public string CompanyName
        {
            get { return companyName; }
        }

        public string ContractorName
        {
            get { return contractorName; }
        }

        public uint DateTime
        {
            get { return dateTime; }
            set { dateTime = value; }
        }

        /// <summary>
        /// Consumes 208 bytes from Index: 4+2, then 32+32, 4, 32+32+32+32, 2 and 4. For example,
        /// Index 10 returns 218. testData needs at least Index+208 bytes for every field to be
        /// read.
        /// </summary>
        public int parse(byte[] testData, int Index)
        {
            byte[] temp4Bytes = new byte[4];

            // Utilities.swapWords fills the scratch buffer from testData at Index, and the four
            // bytes are then read as an unsigned int from offset 0.
            Utilities.swapWords(temp4Bytes, testData, Index);
            bitsJumble = BitConverter.ToUInt32(temp4Bytes, 0);
            Index += 4;

            // Save the manufacturer
            Utilities.swapBytes(temp4Bytes, testData, Index);
            // Only the first two bytes of the shared scratch buffer are read for this 2-byte
            // field.
            currentManufacturerIndex = BitConverter.ToUInt16(temp4Bytes, 0);
            Index += 2;

            // Each byte becomes one char, with values 0 to 255, so 32 bytes build a 32-character
            // string. The first NUL and everything after it are then cut off, so "ABC\0..."
            // becomes "ABC".
            for(int k=0;k<MAX_STRING_LEN; k++, Index++)
                manufacturerCableName += Convert.ToChar(testData[Index]);
            if(manufacturerCableName.IndexOf('\0') != -1)
                 manufacturerCableName = manufacturerCableName.Substring(0,manufacturerCableName.IndexOf('\0'));
            else
                manufacturerCableName.Insert(MAX_STRING_LEN-1, "\0");

            for(int k=0;k<MAX_STRING_LEN; k++, Index++)
                NameofTest1 += Convert.ToChar(testData[Index]);
            if(NameofTest1.IndexOf('\0') != -1)
                 NameofTest1 = NameofTest1.Substring(0,NameofTest1.IndexOf('\0'));
            else
                NameofTest1.Insert(MAX_STRING_LEN-1, "\0");

            // The type value sits between the first and second test-name fields, so the read order
            // must match the record layout.
            Utilities.swapWords(temp4Bytes, testData, Index);
            the606AType = BitConverter.ToInt32(temp4Bytes, 0);
            Index += 4;

            for(int k=0;k<MAX_STRING_LEN; k++, Index++)
                NameofTest2 += Convert.ToChar(testData[Index]);
            if(NameofTest2.IndexOf('\0') != -1)
                 NameofTest2 = NameofTest2.Substring(0,NameofTest2.IndexOf('\0'));
            else
                NameofTest2.Insert(MAX_STRING_LEN-1, "\0");

            for(int k=0;k<MAX_STRING_LEN; k++, Index++)
                operatorName += Convert.ToChar(testData[Index]);
            if(operatorName.IndexOf('\0') != -1)
                 operatorName = operatorName.Substring(0,operatorName.IndexOf('\0'));
            else
                operatorName.Insert(MAX_STRING_LEN-1, "\0");

            for(int k=0;k<MAX_STRING_LEN; k++, Index++)
                companyName += Convert.ToChar(testData[Index]);
            if(companyName.IndexOf('\0') != -1)
                 companyName = companyName.Substring(0,companyName.IndexOf('\0'));
            else
                companyName.Insert(MAX_STRING_LEN-1, "\0");

            for(int k=0;k<MAX_STRING_LEN; k++, Index++)
                contractorName += Convert.ToChar(testData[Index]);
            if(contractorName.IndexOf('\0') != -1)
                 contractorName = contractorName.Substring(0,contractorName.IndexOf('\0'));
            else
                contractorName.Insert(MAX_STRING_LEN-1, "\0");

            // This is a 2-byte field, so Index moves by 2 rather than 4.
            Utilities.swapBytes(temp4Bytes, testData, Index);
            RunTimeTemperature = BitConverter.ToUInt16(temp4Bytes, 0);
            Index += 2;

//note MORE data is place after read Byte after this
            Utilities.swapWords(temp4Bytes, testData, Index);
            // This is the last field of the record, and the following bytes belong to the data
            // read after it.
            dateTime = BitConverter.ToUInt32(temp4Bytes, 0);
            Index += 4;

            // The returned Index points just past the time value, where the caller's next read
            // begins.
            return (Index);
        }


    }
}
