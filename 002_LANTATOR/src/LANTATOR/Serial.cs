/*
 * UploadInfo pairs a test type with a file path.
 */
namespace LANTATOR
{
    public class Serial
    {
        public struct UploadInfo
        {
            public TestTypes type;
            public string path;
        }
    }
}
