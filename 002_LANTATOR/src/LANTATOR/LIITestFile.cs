/*
 * Reads a whole file into the public fileData byte array as soon as an instance is constructed
 * from its path. An I/O failure is reported with an error message box instead of being thrown to
 * the caller.
 */
using System.IO;
using System.Windows.Forms;

namespace LANTATOR
{
    public class LIITestFile
    {
        public string fileName;
        public string fullName;
        public long fileLength;
        public byte[] fileData;

        public string FileName
        {
            get { return fileName; }
        }

        public LIITestFile(string testFile)
        {
            fullName = testFile;
            Read();
        }

        public int Read()
        {
            int retCode = -1;
            try
            {
                FileStream dataFile = new FileStream(fullName, FileMode.Open, FileAccess.Read);
                BinaryReader inputData = new BinaryReader(dataFile);

                // The buffer is sized from the stream length at open time and filled one byte at a
                // time.
                long dataLength = dataFile.Length;
                fileData = new byte[dataLength];
                for (long i = 0; i < dataLength; i++)
                {
                    fileData[i] = inputData.ReadByte();
                }
                inputData.Close();
                dataFile.Close();
            }
            catch (IOException)
            {
                MessageBox.Show(MainForm.TS.ERR_READ_LII, MainForm.TS.sError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                retCode = -1;
            }
            return retCode;
        }

    }
}
