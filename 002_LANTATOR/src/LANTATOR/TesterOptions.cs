using System.IO;

namespace LANTATOR
{
    public enum DeviceType
    {
        Serial,
        USB
    }

    public enum LantekType
    {
        LantekI,
        LantekII
    }

    /// <summary>
    /// Which stored tests an upload takes.
    /// </summary>
    public enum TestTypes
    {
        All,
        Passed,
        Failed,
        Selected
    }

    /// <summary>
    /// The kind of tester to look for and how a LANTEK I is connected.
    /// </summary>
    public class TesterOptions
    {
        public LantekType LantekType { get; set; } = LantekType.LantekII;
        public DeviceType LantekCable { get; set; } = DeviceType.Serial;
        public bool BothTypes { get; set; } = true;
    }

    /// <summary>
    /// A tester connection: Name is the port or drive it is reached through.
    /// </summary>
    public interface IDevice
    {
        string Name { get; set; }
        bool Connect(ref string messages);
    }

    /// <summary>
    /// A LANTEK I whose stored tests are read from a drive or folder (holding the tester's
    /// stored_tests directory).
    /// </summary>
    public class USBDevice : IDevice
    {
        public USBDevice(Paths paths)
        {
            Name = paths.LantekDrive;
        }

        public string Name { get; set; }

        /// <summary>
        /// True when Name holds the tester's stored tests; otherwise says so in messages.
        /// </summary>
        public bool Connect(ref string messages)
        {
            if (!string.IsNullOrEmpty(Name) && Directory.Exists(Path.Combine(Name, ZenroNor.DataBaseConstants.ROOTDIRECTORY)))
                return true;
            messages += Path.Combine(Name ?? string.Empty, ZenroNor.DataBaseConstants.ROOTDIRECTORY) + ": " + Utilities.TS.NoTester + "\r\n";
            return false;
        }
    }
}
