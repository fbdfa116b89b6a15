/*
 * Finds the removable drive labelled LANTEK_DISK, reads firmware version strings from upgrade
 * image files, queries a tester over a serial link and keeps user settings between runs. Paths
 * builds the program and upgrade folders from the running assembly's location. DiskDrive searches
 * the system drives and can dismount a volume through Win32 device control calls. Version compares
 * a stored upgrade version with the versions embedded in app.img and sharkos.img or update.img.
 * Utility sends info commands and parses identify responses into the fields of serial.tester.
 * ApplicationStorage is a Hashtable that loads itself from, and saves itself to, user and assembly
 * isolated storage with binary serialization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace LANTATOR
{
    /// <summary>
    /// Define the Lantek paths at the root
    /// of the lantek disk drive.
    /// </summary>
    public class Paths
    {
        private string programDirectory;
        private string upgradeDirectory;
        private string upgradeFile;
        private string lantekDrive;

        /// <summary>
        /// ProgramDirectory is the folder of the first module of the executing assembly.
        /// UpgradeDirectory ends in a backslash, so file names such as "app.img" can be appended
        /// directly, as the Version constructor does. LantekDrive stays empty until a caller sets
        /// it.
        /// </summary>
        public Paths()
        {

            // Default to the directory of the executing assembly.
            ProgramDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            // Compose upgrade path.
            UpgradeDirectory = ProgramDirectory + "\\FieldUpgrade\\";

            // On the Lantek Disk Drive.

            LantekDrive = string.Empty;
        }

        public string ProgramDirectory { get { return programDirectory; } set { programDirectory = value; } }

        public string UpgradeDirectory { get { return upgradeDirectory; } set { upgradeDirectory = value; } }

        public string DirectoryVersion3 { get { return @"\Version3\"; } }

        public string UpgradeFile { get { return upgradeFile; } set { upgradeFile = value; } }

        public string LantekDrive { get { return lantekDrive; } set { lantekDrive = value; } }

        //	Get drive letter from drive mask
        //
        public string GetDrive(int drive_mask)
        {
            // Int32.MinValue has only bit 31 set, so the loop tests bits 0 through 30 and stops
            // once the mask has shifted onto bit 31.
            const int MAX_SHIFT = Int32.MinValue;  // Initial value for shiftmask (10000000000000000000000000000000).
            int shiftmask = 1;              // Starting position for bit mask (00000000000000000000000000000001).
            char c = 'A';        // Starting drive letter.

            do
            {
                // The lowest set bit wins. A mask with several drives set yields only the first
                // letter. The AND stays positive because the tested bit is never bit 31.
                if ((shiftmask & drive_mask) > 0) break;

                shiftmask <<= 1; // Shift so next bit tested.
                c++;
            } while (shiftmask != MAX_SHIFT);

            // Example: mask 0x4 fails at 1 ('A') and 2 ('B'), then matches at 4 with c = 'C',
            // giving "C:\". A mask of 0 runs the shift out to bit 31 and returns an empty string.
            if (shiftmask != MAX_SHIFT) return string.Concat(c, ":\\");

            return string.Empty;
        }
    }

    /// <summary>
    /// Locates the drive whose volume label is LANTEK_DISK. Found, Drive and Volume reflect the
    /// last call to Find.
    /// </summary>
    public class DiskDrive
    {
        private string driveLetter;
        private string driveVolume;
        public DiskDrive()
        {
            driveLetter = string.Empty;
            driveVolume = string.Empty;
        }

        public bool Found { get { return driveLetter != string.Empty; } }

        public string Drive { get { return driveLetter; } }

        public string Volume { get { return driveVolume; } }

        /// <summary>
        /// Only driveLetter is cleared at the start. A failed search makes Found false, but Volume
        /// keeps any label stored by an earlier successful call.
        /// </summary>
        public void Find()
        {
            DriveInfo[] DI = DriveInfo.GetDrives();
 
            driveLetter = string.Empty;

            // Search all the drives for "Lantek_DISK" disk drive.
            // Leave A: and B: alone. It can really slow this loop
            // down if Windows decides there are disk drives to access.
            foreach (DriveInfo d in DI)
            {
                try
                {
                    // A: and B: are skipped by name, before any property that could make Windows
                    // touch the drive.
                    if (d.Name.Contains("A:") || d.Name.Contains("B:"))
                    { continue; }

                    if (d.DriveType == DriveType.CDRom) continue;
                    // A removable drive that is not ready would throw when VolumeLabel is read, so
                    // it is skipped here. Any other read error is swallowed by the catch below.
                    if (d.DriveType == DriveType.Removable && !d.IsReady) continue;
 
                    // The label comparison is exact and case-sensitive. The first match ends the
                    // search. Because driveLetter was just cleared, += stores a name such as
                    // "E:\".
                    if (d.VolumeLabel == "LANTEK_DISK")
                    {
                        driveVolume = d.VolumeLabel;
                        driveLetter += d.Name;
                        break;
                    }
                }
                catch
                {
                    /* The drive can not be read.
                     * Ignore the error and proceed
                     * with the next drive.
                     */
                }
            }


        }
        #region EjectDrive

        // Sequence of functions described at:
        // http://msdn.microsoft.com/en-us/library/aa363216(VS.85).aspx

        const int GENERIC_READ = unchecked((int)0x80000000);
        const int GENERIC_WRITE = 0x40000000;
        const int FILE_SHARE_READ = 0x00000001;
        const int FILE_SHARE_WRITE = 0x00000002;
        const int OPEN_EXISTING = 3;
        private const int FSCTL_DISMOUNT_VOLUME = 589856;
        private const int IOCTL_STORAGE_LOAD_MEDIA = 2967564;  // 2DCCC0;
        private const int INVALID_HANDLE_VALUE = -1;

        [DllImport("kernel32", EntryPoint = "CreateFileW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        static extern IntPtr CreateFile(
          string lpFileName,
          int dwDesiredAccess,
          int dwShareMode,
          IntPtr lpSecurityAttributes,
          int dwCreationDisposition,
          int dwFlagsAndAttributes,
          IntPtr hTemplateFile
          );

        [DllImport("kernel32", EntryPoint = "DeviceIoControl", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool DeviceIoControl(
          IntPtr hDevice,
          int dwIoControlCode,
          IntPtr lpInBuffer,
          int nInBufferSize,
          IntPtr lpOutBuffer,
          int nOutBufferSize,
          ref int lpBytesReturned,
          IntPtr lpOverlapped
          );

        /// <summary>
        /// Opens a raw handle to the volume. CD-ROM drives get read access, removable drives get
        /// read/write access, and every other drive type throws ArgumentException. A handle value
        /// of -1 raises IOException. The caller owns the returned handle and must close it.
        /// </summary>
        private IntPtr OpenVolume(DriveInfo drive)
        {
            IntPtr devicePtr;

            // Char.Parse needs exactly one character, so a name like "E:\" is cut to "E".
            Char volume = Char.Parse(drive.Name.Length > 1 ? drive.Name.Remove(1) : drive.Name);

            int access = 0;
            switch (drive.DriveType)
            {
                case DriveType.CDRom:
                    access = GENERIC_READ;
                    break;

                case DriveType.Removable:
                    access = GENERIC_READ | GENERIC_WRITE;
                    break;

                default:
                    throw new ArgumentException(string.Format("Cannot eject--'{0}' is not a removable drive.", drive.Name));
            }

            // For drive E this opens the device path \\.\E: with shared read and write and
            // OPEN_EXISTING, so no file is created.
            devicePtr = CreateFile(@"\\.\" + volume + @":",
                   access,
                   FILE_SHARE_READ | FILE_SHARE_WRITE,
                   IntPtr.Zero,
                   OPEN_EXISTING,
                   0,
                   IntPtr.Zero);

            if (devicePtr.ToInt32() == -1)
            {
                throw new IOException("Unable to open volume");
            }

            return devicePtr;
        }

        /// <summary>
        /// Drive can be a form such as "E" or "E:\" that DriveInfo accepts. Exceptions from
        /// OpenVolume propagate to the caller. The ioctl result is the return value.
        /// </summary>
        public bool Dismount(string Drive)
        {
            DriveInfo driveInfo = new DriveInfo(Drive);
            IntPtr device = OpenVolume(driveInfo);

            int bytesReturned = 0;

            bool dismounted = DeviceIoControl(device, FSCTL_DISMOUNT_VOLUME, IntPtr.Zero, 0, IntPtr.Zero, 0, ref bytesReturned, IntPtr.Zero);
            // Wrapping the raw handle in a SafeFileHandle that owns it and disposing it closes the
            // native handle after the dismount request.
            new Microsoft.Win32.SafeHandles.SafeFileHandle(device, true).Dispose();
            return dismounted;
        }

        #endregion EjectDrive
    }

    public class Version
    {
        private TranslatedStrings TS;
        private string upgradeVersion;
        private string testerVersion;

        /// <summary>
        /// path is joined to "app.img" with no separator, so it must already end in one, as
        /// Paths.UpgradeDirectory does. TesterVersion starts empty, and TesterIsVersion_3 would
        /// throw FormatException until it is set.
        /// </summary>
        public Version(string path, TranslatedStrings ts)
        {
            // Default to the upgrade app.img file
            upgradeVersion = ReadVersionImage(path + "app.img");
            testerVersion = string.Empty;

            TS = ts;
        }

        public bool TesterIsVersion_3()
        {
            // The tester check uses >= and the upgrade check uses > (a strict test). A tester at
            // "3.0" counts as version 3, but an upgrade at "3.0" does not. float.Parse follows the
            // current culture's decimal separator.
            return float.Parse(testerVersion).CompareTo(3.0F) >= 0;
        }

        public bool UpgradeIsVersion_3()
        {
            return float.Parse(upgradeVersion).CompareTo(3.0F) > 0;
        }

        public string UpgradeVersion { get { return upgradeVersion; } set { upgradeVersion = value; } }

        public string TesterVersion { get { return testerVersion; } set { testerVersion = value; } }

        /// <summary>
        /// sharkos.img is preferred; update.img is read only when sharkos.img is missing or yields
        /// no version. If app and update agree, UpgradeVersion adopts that value and the result is
        /// true. If they differ, a mismatch message is shown and the result is false. Example:
        /// stored "2.79", with both files "3.01", becomes "3.01" and returns true.
        /// </summary>
        public bool CheckVersion(string path)
        {
            string app = ReadVersionImage(path + '\\' + "app.img");
            string update = ReadVersionImage(path + '\\' + "sharkos.img");
            if (update == string.Empty) update = ReadVersionImage(path + '\\' + "update.img");

            if (UpgradeVersion != app || app != update)
            {
                if (app == update)
                {
                    UpgradeVersion = app;
                    return true;
                }
                else
                {
                    MessageBox.Show(TS.VersionFileMismatch, "Version");
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Decodes the whole file as ASCII. If the text contains "Version", it returns the token
        /// after the first occurrence. Otherwise it returns the first token. Example: "Version
        /// 2.79\r\n" gives "2.79". A missing file gives an empty string. A file with no tokens
        /// throws IndexOutOfRangeException.
        /// </summary>
        public string ReadVersionFile(string path)
        {
            FileInfo fi = new FileInfo(path);
            if (fi.Exists)
            {
                // The update.m1 file doesn't follow the same spec as the app.img and sharkos.img files. It starts with
                // "Version" and the label remains, where the others end with the version and the label is removed.
                FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read);
                int fileSize = (int)fs.Length;
                Byte[] updatem1 = new Byte[fileSize];
                fs.Read(updatem1, 0, fileSize);
                fs.Close();

                ASCIIEncoding ascii = new ASCIIEncoding();
                string fileVersion = ascii.GetString(updatem1);
                if (fileVersion.Contains("Version"))
                {
                    // Text before the first "Version" is dropped, so temp[0] is the label and
                    // temp[1] the number.
                    fileVersion = fileVersion.Substring(fileVersion.IndexOf("Version"));
                    // Split the string at the first space and return the second string.
                    string[] temp = fileVersion.Split(new char[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    return temp[1];
                }
                else // Split the string at the first space.
                {
                    string[] temp = fileVersion.Split(new char[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    return temp[0];
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads only the last 25 bytes, splits them on spaces and line breaks, and returns the
        /// token after the first one containing "Version" or "VERSION". A trailer ending "Version
        /// 2.79" yields "2.79". A missing file, or no such token, yields an empty string.
        /// </summary>
        public string ReadVersionImage(string path)
        {
            ASCIIEncoding ascii = new ASCIIEncoding();
            FileInfo fi = new FileInfo(path);
            if (!fi.Exists) return string.Empty;

            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            Byte[] version = new Byte[25];
            //From the specification for the App Image: Last 25 bytes mark the App Image version. For example, "Version 2.79" is a valid App Image version
            fs.Seek(fs.Length - 25, SeekOrigin.Begin);
            int length = fs.Read(version, 0, 25);
            fs.Close();

            string fileVersion = ascii.GetString(version);

            string[] temp = fileVersion.Split(new char[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < temp.Length; i++)
            {
                // Only "Version" and the all-caps "VERSION" match. A form like "version" is not
                // recognised.
                if (temp[i].Contains("Version") || temp[i].Contains("Version".ToUpper())) return temp[i + 1];
            }
            return string.Empty;
        }
    }

    // Utilities
    public class Utility
    {
        /// <summary>
        /// The position in this array defines serial.tester.modelcode as index plus one. For
        /// example, "Lantek 1000" maps to 4.
        /// </summary>
        public string[] Models = { "Lantek 350", "Lantek 500", "Lantek 750", "Lantek 1000",
                                   "LT8000", "LT8100", "LT8155", "LT8600"};

        /// <summary>
        /// Flushes both serial buffers and asks the display or remote handset for its info. After a
        /// one-second wait, it takes up to five reads to get the first non-empty line. It then
        /// scans lines until an empty one for "EndInfo.battv". Example: "EndInfo.battv = 3250"
        /// skips "= " after the '=' and parses 3250, which returns true. If the line never appears,
        /// the level stays 0 and the result is false.
        /// </summary>
        public bool BatteryLevelOK(SerialDevice.SerialConnection serial)
        {
            string info = string.Empty;
            int batLevel = 0;
            int retrycount = 0;

            serial.lib.FlushReceiveBuffer();
            serial.lib.FlushTransmitBuffer();

            if (serial.tester.handset == Lantek.HandsetType.Display) serial.lib.PutString("neinfo\r");
            else serial.lib.PutString("feinfo\r");
            Thread.Sleep(1000);
            // Waits for the first non-empty line, for at most five tries.
            do
            {
                info = serial.lib.GetString();
                ++retrycount;
            } while (info.Length == 0 && retrycount < 5);
            do
            {
                if (info.Contains("EndInfo.battv"))
                {
                    // Convert.ToInt32 with base 10 throws if anything other than digits follows "=
                    // ".
                    batLevel = Convert.ToInt32(info.Substring(info.IndexOf('=') + 2), 10);
                    break;
                }
                info = serial.lib.GetString();
            } while (info.Length > 0);

            if (batLevel > 3000) return true;
            return false;
        }

        /// <summary>
        /// Requires both app.img and sharkos.img. Unlike CheckVersion, there is no update.img
        /// fallback here.
        /// </summary>
        public bool CheckUpgradeFiles(string path)
        {
            FileInfo fiApp = new FileInfo(path + '\\' + "app.img");
            FileInfo fiUpdate = new FileInfo(path + '\\' + "sharkos.img");

            if (fiApp.Exists && fiUpdate.Exists) return true;
            else return false;
        }

        /// <summary>
        /// A "Huh?" reply means the command was not understood, so neinfo is sent and then feinfo
        /// if the reply is exactly "Huh?". The reply is then split on spaces and parentheses. A key
        /// token is followed by its value, which ++i consumes, so the later checks in the same pass
        /// test that value token. A key as the last token throws IndexOutOfRangeException.
        /// </summary>
        public void ParseLantek(ref SerialDevice.SerialConnection serial, string response)
        {
            string[] info;
            char[] sep = { ' ', '(', ')' };

            // Which handset have we talked to?
            if (response.Contains("Huh?"))
            {
                serial.lib.PutString("neinfo\r");
                response = serial.lib.GetString();
                if (response == "Huh?")
                {
                    serial.lib.PutString("feinfo\r");
                    response = serial.lib.GetString();
                }
            }

            // "Ideal Industries (0x23D)\r(Lantek v2.01/Tempest v4.37/RH v2.79)\r\nNotes:\r(noneselected)"
            info = response.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < info.Length; ++i)
            {
                if (info[i].Contains("CableShark")) serial.tester.model = "Lantek " + info[++i];
                if (info[i].Contains("Version"))
                {
                    serial.tester.version = info[++i];
                    serial.tester.version.TrimStart(sep);
                    serial.tester.version.TrimEnd(sep);
                    // A value like "V2.01" becomes "2.01". Only an uppercase V is stripped.
                    if (serial.tester.version.Contains("V")) serial.tester.version = serial.tester.version.Substring(serial.tester.version.IndexOf("V") + 1);
                }
                if (info[i].Contains("SN")) serial.tester.serialnumber = info[++i];
                if (info[i].Contains("DH"))
                {
                    serial.tester.handset = Lantek.HandsetType.Display;
                    // The token after DH must be an integer, or int.Parse throws.
                    serial.tester.tests = int.Parse(info[++i]);
                }
                if (info[i].Contains("RH"))
                    serial.tester.handset = Lantek.HandsetType.Remote;
            }
            // The first Models entry contained in the model string sets modelcode. If none
            // matches, modelcode keeps its previous value.
            for (int i = 0; i < Models.Length; ++i)
            {
                if (serial.tester.model.Contains(Models[i]))
                {
                    serial.tester.modelcode = i + 1;
                    break;
                }
            }
        }

        public void ParseLantekPro(ref SerialDevice.SerialConnection serial, string response)
        {
            // Parse the 'IDENTIFY' response from a Lantek PRO (350A or 500A).
        }

        public void ParseCatalyst(ref SerialDevice.SerialConnection serial, string response)
        {
            // Parse the 'IDENTIFY' response from a Tempest II or III.
        }

        /// <summary>
        /// The counter i is advanced in step with the foreach, so info[i + 1] is the token after
        /// the current key. The else-if chain applies at most one rule per token. A token such as
        /// "C/M/Near/Far:" sets Display because Near is tested before Far.
        /// </summary>
        private void ParseLantekII(ref SerialDevice.SerialConnection serial, string response)
        {
            // Parse the 'IDENTIFY' response from a Lantek II.
            // Ideal Industries LT8000
            // LANTEK II
            // Model_No = Tempest(Tempest) Serial_Number = 3D15BD2980B7
            // (Versions = C/M/Near/Far: 1.00/4.00/4.61/4.52)
            // Lantek_Platform = Yes.CableShark = No SFP = No DH = 3750 RH = No.Calib.Notes.Cal = 4-2-2012 in.Cat = Cat6
            // Link_AutoAdvance = No.
            // ____________________
            // (Limit File = 50500.No limit file contents)
            int i = 0;

            string[] info = response.Split(new char[] { ' ', '=', '(', ')', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in info)
            {
                if (item.Contains("Model_Number")) serial.tester.model = "LANTEK" + ' ' + info[i + 1];
                else if (item.Contains("Serial_Number")) serial.tester.serialnumber = info[i + 1];
                else if (item.Contains("FWversion")) serial.tester.version = info[i + 1];
                else if (item.Contains("Near")) serial.tester.handset = Lantek.HandsetType.Display;
                else if (item.Contains("Far")) serial.tester.handset = Lantek.HandsetType.Remote;
                ++i;
            }
        }

        /// <summary>
        /// Substrings are checked in this order and the first match chooses the parser. A response
        /// matching none of them leaves serial untouched.
        /// </summary>
        public void ParseIdentify(ref SerialDevice.SerialConnection serial, string response)
        {
            // Family of responses to the I(dentify) command,
            //  by platform.
            if (response.Contains("Ideal Industries"))
                ParseLantek(ref serial, response);
            else if (response.Contains("LANTEK PRO"))
                ParseLantekPro(ref serial, response);
            else if (response.Contains("LT8"))
                ParseCatalyst(ref serial, response);
            else if (response.Contains("Information"))
                ParseLantekII(ref serial, response);
        }
    }

    [Serializable]
    public class ApplicationStorage : Hashtable
    {
        /// <summary>
        /// The name is computed once from the entry assembly, for example "LANTATOR.dat". The store
        /// is scoped to the current user and assembly.
        /// </summary>
        private static string settingsFileName = Assembly.GetEntryAssembly().GetName().Name + ".dat";
        public ApplicationStorage()
        {
            LoadData();
        }

        /// <summary>
        /// BinaryFormatter rebuilds the table through this constructor. It does not call LoadData,
        /// so deserializing does not trigger another load.
        /// </summary>
        protected ApplicationStorage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Copies each saved entry into this table. Saved keys overwrite current values, and keys
        /// absent from the file are kept. With no file present, nothing changes. Exceptions from
        /// Deserialize propagate after the stream is closed.
        /// </summary>
        private void LoadData()
        {
            System.IO.IsolatedStorage.IsolatedStorageFile isoFile = System.IO.IsolatedStorage.IsolatedStorageFile.GetStore(
                System.IO.IsolatedStorage.IsolatedStorageScope.User | System.IO.IsolatedStorage.IsolatedStorageScope.Assembly, null, null);

            if (isoFile.GetFileNames(settingsFileName).Length == 0)
            {
                //No storage files exist.
            }
            else
            {
                System.IO.Stream stream = new System.IO.IsolatedStorage.IsolatedStorageFileStream(settingsFileName, FileMode.OpenOrCreate, isoFile);

                if (stream != null)
                {
                    try
                    {
                        System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        // Save writes this ApplicationStorage itself, and casting it to its
                        // Hashtable base works.
                        Hashtable settings = (Hashtable)formatter.Deserialize(stream);

                        IDictionaryEnumerator enumerator = settings.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            this[enumerator.Key] = enumerator.Value;
                        }
                    }
                    finally
                    {
                        stream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Merges the stored entries again. Values changed in memory since the last Save are
        /// overwritten for keys present in the file.
        /// </summary>
        public void ReLoad()
        {
            LoadData();
        }

        /// <summary>
        /// FileMode.Create replaces any earlier file. The method returns the exception message on
        /// failure and an empty string on success. The stream is closed in both cases. Every key
        /// and value must be serializable for Serialize to succeed.
        /// </summary>
        public string Save()
        {
            System.IO.IsolatedStorage.IsolatedStorageFile isoFile = System.IO.IsolatedStorage.IsolatedStorageFile.GetStore(
                System.IO.IsolatedStorage.IsolatedStorageScope.User | System.IO.IsolatedStorage.IsolatedStorageScope.Assembly, null, null);



            System.IO.Stream stream = new System.IO.IsolatedStorage.IsolatedStorageFileStream(settingsFileName, FileMode.Create, isoFile);

            if (stream != null)
            {
                try
                {
                    System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    formatter.Serialize(stream, this);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                finally
                {
                    stream.Close();
                }
            }

            return "";
        }
    }
}
