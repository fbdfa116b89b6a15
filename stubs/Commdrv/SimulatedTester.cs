// Stand-in for the tester at the other end of the WCSC.Commdrv serial link: a simulated tester whose stored tests are the files of the folder that LANTATOR_TESTER_DIR names.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace WCSC.Commdrv
{
    /// <summary>
    /// The tester's command level answers "Huh?" to what it does not know and knows login, info,
    /// IDN? and shell. The shell echoes each line, prints the prompt ":&lt;folder&gt;&gt; " and runs
    /// cd, mount, find (-name, with "&gt; file"), ls (-s), rm, lsz/sz (-F reads the names from list
    /// files) and exit. Its /mnt/nandb/stored_tests, also reached as /var/tmp/stored_tests, is the
    /// LANTATOR_TESTER_DIR folder, laid out as &lt;job&gt;.job/&lt;test&gt;.&lt;p|f&gt;.LT&lt;n&gt;; its /tmp is a
    /// temporary folder of this process.
    /// </summary>
    internal class SimulatedTester
    {
        public const int ComNumber = 7;
        public const int BaudRate = 115200;
        private const string StoredTests = "/mnt/nandb/stored_tests";
        private const string StoredTestsLink = "/var/tmp/stored_tests";
        private const string TestFiles = "*.LT?";
        private static readonly string[] FixedFolders = { "/", "/var", "/var/tmp", "/mnt", "/mnt/nandb" };

        public static readonly SimulatedTester Device = new SimulatedTester();

        private readonly StringBuilder output = new StringBuilder();
        private readonly StringBuilder input = new StringBuilder();
        private bool inShell;
        private string cwd = "/";
        private List<KeyValuePair<string, byte[]>> offer;
        private string tmpFolder;

        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("LANTATOR_TESTER_DIR");
                return !string.IsNullOrEmpty(folder) && Directory.Exists(folder) ? folder : null;
            }
        }

        /// <summary>
        /// Opening or closing the line ends the session: the tester is back at its command level.
        /// </summary>
        public void HangUp()
        {
            inShell = false;
            cwd = "/";
            offer = null;
            input.Length = 0;
            output.Length = 0;
        }

        public void Receive(string text)
        {
            foreach (char c in text)
            {
                if (c == '\r' || c == '\n')
                {
                    string line = input.ToString();
                    input.Length = 0;
                    Execute(line);
                }
                else
                    input.Append(c);
            }
        }

        public string ReadLine()
        {
            if (output.Length == 0)
                return null;
            string text = output.ToString();
            int end = text.IndexOf('\n');
            string line = end < 0 ? text : text.Substring(0, end);
            output.Remove(0, end < 0 ? text.Length : end + 1);
            return line.Replace("\r", string.Empty);
        }

        public void DiscardOutput()
        {
            output.Length = 0;
        }

        /// <summary>
        /// Hands the files of the waiting lsz/sz to the receiver, which skips whatever the line
        /// held before the transfer. Returns null when no transfer waits.
        /// </summary>
        public List<KeyValuePair<string, byte[]>> TakeOffer()
        {
            List<KeyValuePair<string, byte[]>> files = offer;
            if (files == null)
                return null;
            offer = null;
            output.Length = 0;
            Prompt();
            return files;
        }

        private void Say(string line)
        {
            output.Append(line).Append("\r\n");
        }

        private void Prompt()
        {
            output.Append(':').Append(cwd).Append("> ");
        }

        private void Execute(string line)
        {
            if (offer != null)
            {
                // A transfer that nobody received gives up when the next line comes.
                offer = null;
                Prompt();
            }
            if (!inShell)
            {
                Command(line.Trim());
                return;
            }
            Say(line);
            Shell(line);
            if (inShell && offer == null)
                Prompt();
        }

        private void Command(string line)
        {
            string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string command = words.Length > 0 ? words[0] : string.Empty;
            if (command == "login" && words.Length > 1)
                Say("successful login");
            else if (command == "info")
            {
                Say("Tester Information");
                Say("Model_Number = II");
                Say("Serial_Number = SIM0001");
                Say("FWversion = 4.00");
                Say("Handset = Near");
                Say("Stored_Tests = " + CountTests());
            }
            else if (command == "IDN?")
                Say("Ideal Industries CableShark 1000 Version V3.200 SN 10001 DH " + CountTests());
            else if (command == "shell")
            {
                inShell = true;
                cwd = "/";
                Prompt();
            }
            else
                Say("Huh?");
        }

        private void Shell(string line)
        {
            List<string> words = Words(line);
            string target = null;
            int redirect = words.IndexOf(">");
            if (redirect >= 0 && redirect + 1 < words.Count)
            {
                target = words[redirect + 1];
                words.RemoveRange(redirect, 2);
            }
            if (words.Count == 0)
                return;
            StringBuilder stdout = new StringBuilder();
            string command = words[0];
            List<string> args = words.GetRange(1, words.Count - 1);
            if (command == "cd")
                ChangeFolder(args.Count > 0 ? args[0] : "/");
            else if (command == "mount")
            {
                // The stored tests can always be written.
            }
            else if (command == "exit")
                inShell = false;
            else if (command == "find")
                Find(args, stdout);
            else if (command == "ls")
                List(args, stdout);
            else if (command == "rm")
                Remove(args);
            else if (command == "lsz" || command == "sz")
                Send(command, args);
            else
                Say("sh: " + command + ": not found");
            if (target == null)
            {
                foreach (string outLine in stdout.ToString().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    Say(outLine);
            }
            else
            {
                string file = HostPath(Resolve(target));
                if (file == null || !Directory.Exists(Path.GetDirectoryName(file)))
                    Say("sh: can't create " + target + ": No such file or directory");
                else
                    File.WriteAllText(file, stdout.ToString(), Encoding.ASCII);
            }
        }

        /// <summary>
        /// Splits a command line into words. Double quotes keep a word as it is; other words with
        /// * or ? become the names they match, as the shell expands them.
        /// </summary>
        private List<string> Words(string line)
        {
            List<string> words = new List<string>();
            StringBuilder word = new StringBuilder();
            bool quoted = false;
            bool hadQuotes = false;
            foreach (char c in line + " ")
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    hadQuotes = true;
                }
                else if (c == ' ' && !quoted)
                {
                    if (word.Length > 0 || hadQuotes)
                    {
                        string text = word.ToString();
                        List<string> names = hadQuotes ? null : Expand(text);
                        if (names != null && names.Count > 0)
                            words.AddRange(names);
                        else
                            words.Add(text);
                    }
                    word.Length = 0;
                    hadQuotes = false;
                }
                else
                    word.Append(c);
            }
            return words;
        }

        private List<string> Expand(string word)
        {
            if (word.IndexOf('*') < 0 && word.IndexOf('?') < 0)
                return null;
            int cut = word.LastIndexOf('/');
            string prefix = word.Substring(0, cut + 1);
            string folder = HostPath(Resolve(prefix.Length > 0 ? prefix : "."));
            List<string> names = new List<string>();
            if (folder != null && Directory.Exists(folder))
            {
                foreach (string name in Entries(folder, word.Substring(cut + 1)))
                    names.Add(prefix + name);
            }
            return names;
        }

        private void ChangeFolder(string path)
        {
            string folder = Resolve(path);
            if (IsFolder(folder))
                cwd = folder;
            else
                Say("sh: cd: can't cd to " + path);
        }

        /// <summary>
        /// find [path] [-name pattern]: the path and everything below it whose name matches.
        /// </summary>
        private void Find(List<string> args, StringBuilder stdout)
        {
            string start = args.Count > 0 && !args[0].StartsWith("-") ? args[0] : ".";
            int name = args.IndexOf("-name");
            Regex pattern = Pattern(name >= 0 && name + 1 < args.Count ? args[name + 1] : "*");
            string host = HostPath(Resolve(start));
            if (host == null || !(Directory.Exists(host) || File.Exists(host)))
                Say("find: " + start + ": No such file or directory");
            else
                Walk(start, host, pattern, stdout);
        }

        private void Walk(string shown, string host, Regex pattern, StringBuilder stdout)
        {
            if (pattern.IsMatch(shown.Substring(shown.LastIndexOf('/') + 1)))
                stdout.Append(shown).Append('\n');
            if (Directory.Exists(host))
            {
                foreach (string name in Entries(host, "*"))
                    Walk(shown + "/" + name, Path.Combine(host, name), pattern, stdout);
            }
        }

        /// <summary>
        /// ls [-s] path...: each path, after its size in kilobyte blocks with -s.
        /// </summary>
        private void List(List<string> args, StringBuilder stdout)
        {
            bool sizes = args.Remove("-s");
            foreach (string path in args)
            {
                byte[] data = ReadFile(Resolve(path));
                if (data == null && !IsFolder(Resolve(path)))
                    Say("ls: " + path + ": No such file or directory");
                else if (sizes)
                    stdout.Append((data == null ? 0 : (data.Length + 1023) / 1024) + " " + path + "\n");
                else
                    stdout.Append(path + "\n");
            }
        }

        private void Remove(List<string> args)
        {
            foreach (string path in args)
            {
                string host = HostPath(Resolve(path));
                if (host != null && File.Exists(host))
                    File.Delete(host);
                else
                    Say("rm: can't remove '" + path + "': No such file or directory");
            }
        }

        /// <summary>
        /// lsz/sz [options] file...: offers the files for ReceiveFiles under their own names. With
        /// -F each operand is a list file whose entries are the files. -w takes a value.
        /// </summary>
        private void Send(string command, List<string> args)
        {
            bool fromLists = false;
            List<string> operands = new List<string>();
            for (int i = 0; i < args.Count; i++)
            {
                if (args[i] == "-F")
                    fromLists = true;
                else if (args[i] == "-w")
                    i++;
                else if (!args[i].StartsWith("-"))
                    operands.Add(args[i]);
            }
            List<string> paths = operands;
            if (fromLists)
            {
                paths = new List<string>();
                foreach (string list in operands)
                {
                    byte[] data = ReadFile(Resolve(list));
                    if (data == null)
                        Say(command + ": cannot open " + list);
                    else
                        paths.AddRange(Encoding.ASCII.GetString(data).Split(new char[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            List<KeyValuePair<string, byte[]>> files = new List<KeyValuePair<string, byte[]>>();
            foreach (string path in paths)
            {
                byte[] data = ReadFile(Resolve(path));
                if (data == null)
                    Say(command + ": cannot open " + path);
                else
                    files.Add(new KeyValuePair<string, byte[]>(path.Substring(path.LastIndexOf('/') + 1), data));
            }
            if (files.Count > 0)
                offer = files;
        }

        /// <summary>
        /// The contents of a tester file, or null. A job's NumTests.dat, which the tester keeps
        /// with its count of tests, is counted from the job folder when that folder holds none.
        /// </summary>
        private byte[] ReadFile(string path)
        {
            string host = HostPath(path);
            if (host == null)
                return null;
            if (File.Exists(host))
                return File.ReadAllBytes(host);
            string folder = Path.GetDirectoryName(host);
            if (path.StartsWith(StoredTests + "/") && Path.GetFileName(host) == "NumTests.dat" && Directory.Exists(folder))
                return Encoding.ASCII.GetBytes(Entries(folder, TestFiles).Count + "\n");
            return null;
        }

        private int CountTests()
        {
            int count = 0;
            string folder = Folder;
            if (folder != null)
            {
                foreach (string job in Directory.GetDirectories(folder))
                    count += Entries(job, TestFiles).Count;
            }
            return count;
        }

        /// <summary>
        /// The absolute form of a tester path, with the /var/tmp/stored_tests link followed.
        /// </summary>
        private string Resolve(string path)
        {
            List<string> parts = new List<string>();
            foreach (string part in ((path.StartsWith("/") ? string.Empty : cwd + "/") + path).Split('/'))
            {
                if (part == "..")
                {
                    if (parts.Count > 0)
                        parts.RemoveAt(parts.Count - 1);
                }
                else if (part.Length > 0 && part != ".")
                    parts.Add(part);
            }
            string full = "/" + string.Join("/", parts.ToArray());
            if (full == StoredTestsLink || full.StartsWith(StoredTestsLink + "/"))
                full = StoredTests + full.Substring(StoredTestsLink.Length);
            return full;
        }

        /// <summary>
        /// Where a resolved tester path lies on this computer, or null outside the stored tests
        /// and /tmp.
        /// </summary>
        private string HostPath(string path)
        {
            string root;
            string rest;
            if (path == StoredTests || path.StartsWith(StoredTests + "/"))
            {
                root = Folder;
                rest = path.Substring(StoredTests.Length);
            }
            else if (path == "/tmp" || path.StartsWith("/tmp/"))
            {
                if (tmpFolder == null)
                    tmpFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lantator-tester-" + Process.GetCurrentProcess().Id)).FullName;
                root = tmpFolder;
                rest = path.Substring(4);
            }
            else
                return null;
            if (root == null)
                return null;
            return Path.Combine(root, rest.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        private bool IsFolder(string path)
        {
            string host = HostPath(path);
            return Array.IndexOf(FixedFolders, path) >= 0 || (host != null && Directory.Exists(host));
        }

        /// <summary>
        /// The names in a folder that match a shell pattern, in sorted order.
        /// </summary>
        private static List<string> Entries(string folder, string pattern)
        {
            Regex match = Pattern(pattern);
            List<string> names = new List<string>();
            foreach (string entry in Directory.GetFileSystemEntries(folder))
            {
                string name = Path.GetFileName(entry);
                if (match.IsMatch(name))
                    names.Add(name);
            }
            names.Sort(StringComparer.Ordinal);
            return names;
        }

        private static Regex Pattern(string pattern)
        {
            return new Regex("^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$");
        }
    }
}
