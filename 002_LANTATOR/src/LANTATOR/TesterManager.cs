/*
 * Tracks the Lantek testers reachable over serial ports and over USB drives labelled LANTEK_DISK,
 * keeping Tester objects, tester names, known ports and drive entries in step with each other and
 * with an optional ListView. A constructor scans ports and then drives, creates a Tester for each
 * and fills the caller's list with tester names. After that, device insert and remove handlers add
 * or drop one entry at a time. They skip an event while the FindingTesters or UploadInProgress
 * flag is set. Which devices count at all is decided by the TesterOptions type, cable and
 * BothTypes settings, checked on every add and remove path.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static LANTATOR.Lantek;
using Microsoft.Win32;
using System.Management;

namespace LANTATOR
{
    //*******************************************************************************
    public class TesterManager
    {
        /// <summary>
        /// Holds the Lantek type, cable and BothTypes choices that filter which ports and drives
        /// are tracked.
        /// </summary>
        TesterOptions Options;
        //*******************************************************************************
        ArrayList testers = new ArrayList();
        /// <summary>
        /// testers holds every Tester added, while testerNames gets a serial tester's name only
        /// once it reports connected with firmware 3.0 or later, so the two lists can differ;
        /// GetList hands out testerNames itself, not a copy.
        /// </summary>
        ArrayList testerNames = new ArrayList();
        System.Windows.Forms.ListView listview;
        System.Windows.Forms.Label StatusLabel;
        /// <summary>
        /// Each Port carries the driver text, the COM number and the name "COM" plus that number;
        /// the name is the key used to match devices and testers.
        /// </summary>
        ArrayList serialports = new ArrayList();
        /// <summary>
        /// Entries are the drive root followed by the volume label, for example "E:\LANTEK_DISK",
        /// and the same string becomes the USB tester's name.
        /// </summary>
        ArrayList usbdrives = new ArrayList();
        /// <summary>
        /// Set while a handler is updating the lists, so that another event arriving meanwhile is
        /// skipped instead of working on half-changed lists.
        /// </summary>
        bool FindingTesters = false;
        bool uploadInProgress = false;
        TranslatedStrings TS;

        //*******************************************************************************
        public TesterManager(ref ArrayList list, ref System.Windows.Forms.ListView view, ref System.Windows.Forms.Label statuslabel, 
            MainForm mainform, TesterOptions options)
        {
            // TS supplies translated text for status messages and for some device descriptions
            // that are matched.
            TS = mainform.tr;
            Options = options;
            listview = view;
            StatusLabel = statuslabel;
            // The caller's list is cleared and refilled with the names of the testers found by the
            // scan.
            BuildTesterList(ref list);
        }//end TesterManager

        //*******************************************************************************
        public TesterManager()
        {
        }

        //*******************************************************************************
        //Method added for the Serial setup to create a tester Manager Object.
        //This is because in serial setup, we do not have a ListView and "TesterDetailForm"
        //class can not create a list view which will not be seen.
        public TesterManager(ref ArrayList list, MainForm mainform, TesterOptions options)
        {
            // listview and StatusLabel stay null here; UpdateStatus checks for that, but the
            // insert and remove handlers use listview directly.
            TS = mainform.tr;
            Options = options;
            BuildTesterList(ref list);
        }//end TesterManager

        //*******************************************************************************
        void UpdateStatus(string status)
        {
            // With no label, as after the serial setup constructor, the status text is dropped.
            if (StatusLabel != null)
            {
                StatusLabel.Visible = false;
                StatusLabel.Text = status;
                StatusLabel.Visible = true;
            }
        }//end UpdateStatus
        //*******************************************************************************
        void USBInserted(Int32 aMask, string name)
        {
            // Names containing "?" are ignored here; USBRemoved handles those events by recounting
            // ports.
            if (name.Contains("?")) return; 
            if (!FindingTesters && !UploadInProgress)
            {
                string s = string.Empty;
                FindingTesters = true;
                listview.Enabled = false;
                // A name containing LANTEK_DISK is taken as a flash drive and the incoming name
                // itself is shown; any other name triggers a full port scan through AddPort, which
                // returns the last tester it added.
                if (name.Contains("LANTEK_DISK"))//USB FLASH
                { AddUSB(name); s = name; }
                else//Serial Port
                    s = AddPort(name);

                // The new name goes just above the last ListView item so that item stays at the
                // bottom: with 3 items it is inserted at index 2, and an empty list uses index 0.
                // An empty s leaves the view untouched.
                if (s != string.Empty)
                    listview.Items.Insert((listview.Items.Count > 0) ? listview.Items.Count - 1 : 0, s); 
                listview.Enabled = true;
                FindingTesters = false;
            }
        }//end USBInserted
        //*************************************************************************
        void RemoveSerialGadget()
        {
            Int32 retcode;
            UInt32 index = 0;
            Boolean dirty = false;
            StringBuilder deviceInfo = new StringBuilder(string.Empty);
            // Gadget ports are only tracked when Lantek II or both types are selected.
            if (Options.LantekType != LantekType.LantekII && !Options.BothTypes) return;
            SerialDevice.Port port = new SerialDevice.Port();

            // For each known gadget port, every device in the ports class is listed again; if none
            // is a gadget on the same COM name, the port is taken as unplugged.
            foreach (SerialDevice.Port p in serialports)
            {
                if (p.driver.Contains("Gadget"))
                {
                    dirty = false;
                    index = 0;
                    deviceInfo = new StringBuilder(string.Empty);
                    // EnumerateDevices returns 0 while a device exists at the index and fills
                    // deviceInfo with its description; the first nonzero code ends the walk.
                    while ((retcode = DevInfo.DeviceInfo.EnumerateDevices(index++, TS.Ports, deviceInfo)) == 0)
                    {
                        if (deviceInfo.ToString().Contains("Gadget"))
                        {
                            // ComNumber reads all digits after "COM", for example "COM12" gives
                            // "COM12", and that is the form stored in Port.name.
                            if (p.name == "COM" + ComNumber(deviceInfo.ToString()))
                            {
                                dirty = true;
                                break;
                            }
                        }
                    }//end while
                    // Only the first missing gadget is handled per call, and the break also stops
                    // the foreach right after serialports has been changed.
                    if (!dirty)
                    {
                        // Every ListView item whose string form contains "LANTEK II" is removed,
                        // not only the one for this port.
                        port = p;
                        //remove from bottom of the list
                        foreach (System.Windows.Forms.ListViewItem item in listview.Items)
                            if (item.ToString().Contains("LANTEK II"))
                                listview.Items.Remove(item);
                        //remove from serial port list
                        serialports.Remove(port);
                        //remove from tester list                    
                        RemoveTester(port);
                        break;
                    }
                }
            }
        }//end RemoveGadget
        //*************************************************************************
        void InsertSerialGadget()
        {
            Int32 retcode;
            UInt32 index = 0;
            Boolean dirty = false;
            StringBuilder deviceInfo = new StringBuilder(string.Empty);
            // Same option filter as RemoveSerialGadget.
            if (Options.LantekType != LantekType.LantekII && !Options.BothTypes) return;
            while ((retcode = DevInfo.DeviceInfo.EnumerateDevices(index++, "Ports", deviceInfo)) == 0)
            {
                if (deviceInfo.ToString().Contains("Gadget"))
                {
                    dirty = false;
                    foreach (SerialDevice.Port p in serialports)
                        if (p.name == "COM" + ComNumber(deviceInfo.ToString()))
                        {
                            dirty = true;
                            break;
                        }
                    // A gadget whose COM name is not yet in serialports is added, a tester is
                    // opened on it and a non-empty name is placed above the last ListView item.
                    if (!dirty)
                    {
                        SerialDevice.Port port;
                        port.driver = deviceInfo.ToString();
                        port.com = ComNumber(port.driver);
                        // The digits after "COM" are parsed as a base 10 number, for
                        // example "COM12" gives 12.
                        port.name = "COM" + port.com.ToString();
                        serialports.Add(port);
                        string gadget = AddTester(port);
                        if (gadget != string.Empty)
                            listview.Items.Insert((listview.Items.Count > 0) ? listview.Items.Count - 1 : 0, gadget);

                    }
                }
            }
        }
        //*************************************************************************
        private static int ComNumber(string driver)
        {
            // Scanning starts just after the first "COM" and stops at the first non-digit or the
            // end of the text. If "COM" is absent, IndexOf gives -1 and scanning starts at index
            // 2. An empty digit run, or one too long for an int, makes Convert.ToInt32 throw.
            int j = driver.IndexOf("COM") + 3;
            int k = j;
            while (k < driver.Length && char.IsDigit(driver[k])) k++;
            return Convert.ToInt32(driver.Substring(j, k - j), 10);
        }
        //*************************************************************************
        void USBRemoved(Int32 aMask, string name)
        {
            //USB Remove is fired one event for every removed stick.
            //currently, we don't know what stick it was, so 
            //all we can do is remove all USB tester and
            //add whatever USB is installed againg
            //Remove everything from our tester list
            if (name.Contains("?"))
            {
                // Skipped while a scan or upload runs.
                if (FindingTesters || UploadInProgress) return;
                Int32 retcode;
                UInt32 index = 0;
                StringBuilder deviceInfo = new StringBuilder(string.Empty);
                // Waits one second, then only counts the devices: after n successful calls index
                // ends at n + 1.
                System.Threading.Thread.Sleep(1000);
                while ((retcode = DevInfo.DeviceInfo.EnumerateDevices(index++, "Ports", deviceInfo)) == 0) ;
                // index - 2 is one less than the device count: with 3 devices listed, index ends
                // at 4, so 2 is compared with serialports.Count. A value not above the count is
                // read as a gadget removal, a larger one as an insertion. serialports holds only
                // the ports that passed earlier filters.
                if ((index - 2) <= serialports.Count)//Gadget removed
                    RemoveSerialGadget();
                else//gadget inserted
                    InsertSerialGadget();
            }
            else
                if (!FindingTesters && !UploadInProgress)
                {
                    string s = string.Empty;
                    FindingTesters = true;
                    listview.Enabled = false;
                    // A name with ":\" is a drive path handled by RemoveUSB; other names are COM
                    // names handled by RemovePort. The tester name returned picks which ListView
                    // items are deleted.
                    if (name.Contains(":\\"))//USB FLASH
                        s = RemoveUSB(name);
                    else//Serial Port
                        s = RemovePort(name);
                    // Items are removed when their text exactly equals that name.
                    for (int i = 0; i < listview.Items.Count; i++)
                        if (listview.Items[i].Text == s)
                            listview.Items.RemoveAt(i);
                    listview.Enabled = true;
                    FindingTesters = false;
                }
        }//end USBRemove
        //*******************************************************************************
        public int NumPorts
        {
            // Counts known ports, including those without a connected tester.
            get { return serialports.Count; }
        }//end NumPorts
        //*******************************************************************************
        public ArrayList GetList()
        {
            return testerNames;
        }//end GetList

        //*******************************************************************************
        public bool GetTester(string name, ref Tester tester)
        {
            // The first tester whose Name equals name is returned through tester, which is left
            // unchanged when nothing matches.
            foreach (Tester t in testers)
                if (t.Name.Equals(name))
                {
                    tester = t;
                    return true;
                }
            return false;
        }//end GetTester
        //*******************************************************************************
        public bool UploadInProgress
        {
            get { return uploadInProgress; }
            set { uploadInProgress = value; }
        }//end UploadInProgress
        //*******************************************************************************
        public void ClosePorts()
        {
            // Only serial testers hold a port, so USB testers are skipped.
            foreach (Tester t in testers)
                if (t.Device == DeviceType.Serial)
                    t.ClosePort();
        }//end ClosePorts
        //*******************************************************************************
        void BuildTesterList(ref ArrayList list)
        {
            testers.Clear();
            list.Clear();
            // Ports are scanned before drives, so serial testers come first in testers and in the
            // caller's list.
            BuildPortList(); //returns the devices found in serialports ArrayList
            BuildUSBList(); //returns the drives found in usbdrives ArrayList
            //Add Serial testers
            foreach (SerialDevice.Port port in serialports)
                AddTester(port);

            //Add USB testers
            foreach (string usb in usbdrives)
                AddTester(usb);

            foreach (Tester t in testers)
                list.Add(t.Name);
        }//end BuildList
        //*******************************************************************************
        public ArrayList GetTesterList()
        {
            ArrayList list = new ArrayList();

            // Only serial ports are enumerated again here, and a port whose tester is already held
            // is not opened again. USB testers already in testers are still returned.
            BuildPortList(); //returns the devices found in serialports ArrayList
            //Add Serial testers
            foreach (SerialDevice.Port port in serialports)
                if (!testers.Cast<Tester>().Any(t => t.Port == port.name))
                    AddTester(port);

            // The Tester objects themselves are returned, including USB testers added earlier.
            foreach (Tester t in testers)
                list.Add(t);

            return list;
        }//end GetTesterList

        //*******************************************************************************
        private bool CheckOptions(string devices)
        {
            bool retVal = false;
            if ( (Options.LantekType == LantekType.LantekII   || 
                  Options.BothTypes)                          && 
                  devices.ToString().Contains("Gadget"))
                retVal = true;
            else
                if (((Options.LantekType == LantekType.LantekI) || 
                     Options.BothTypes)                         && 
                     (devices.ToString().Contains("Serial")     || 
                     devices.ToString().Contains(TS.CommunicationsPort)) && 
                    !devices.ToString().Contains("Gadget"))
                    retVal = true;
            if (retVal)
                return true;
            else
                return false;
        }//end CheckOptions

        //*************************************************************************
        string AddPort(string tester)
        {
            // Holds only the name from the last tester added, so when two new ports appear in one
            // scan, only the second name is returned.
            string serialtester = string.Empty;
            Int32 retcode;
            UInt32 index = 0;
            StringBuilder deviceInfo = new StringBuilder(string.Empty);

            //
            //The following lines were added to don't open ports when the option is set to lantek 1 and usb cable.
            //

            if (Options.LantekType == LantekType.LantekI && Options.LantekCable == DeviceType.USB)
                return serialtester;
                //

            while ((retcode = DevInfo.DeviceInfo.EnumerateDevices(index++, "Ports", deviceInfo)) == 0)
            {
                // Every port that passes the option filter and is not yet in serialports by COM
                // name is added and gets a tester; known ports are left alone.
                if (CheckOptions(deviceInfo.ToString()))
                {
                    SerialDevice.Port port;
                    port.driver = deviceInfo.ToString();
                    port.com = ComNumber(port.driver);
                    port.name = "COM" + port.com.ToString();

                    // dirty here means "new": it turns false when a known port has the same name.
                    Boolean dirty = true;
                    foreach (Object object1 in serialports)
                        if (port.name == ((SerialDevice.Port)object1).name)
                            dirty = false;

                    if (dirty)
                    {
                        serialports.Add(port);
                        serialtester = AddTester(port);
                        if (serialtester == string.Empty)
                            System.Windows.Forms.MessageBox.Show("Error!");
                    }
                }
            }
            return serialtester;
        }//end AddPort

        //*************************************************************************
        string RemovePort(string tester)
        {
            //
            //The following lines were added to don't remove the serial port if the option is set to lantek 1 and usb cable.
            //

            string serialtester = string.Empty;
            if (Options.LantekType == LantekType.LantekI && Options.LantekCable == DeviceType.USB)
                return string.Empty;
            //

            Boolean dirty = false;

            SerialDevice.Port port = new SerialDevice.Port();
            // The last matching entry is kept in port; it is dropped only if its driver text still
            // passes CheckOptions.
            foreach (SerialDevice.Port p in serialports)
            {
                if (p.name == tester)
                {
                    dirty = true;
                    port = p;
                }
            }//end foreach
            if (dirty && CheckOptions(port.driver))
            {
                serialports.Remove(port);                    
                serialtester = RemoveTester(port);
                return serialtester;
            }
            return serialtester;
        }//end RemovePort

        void AddUSB(string tester)
        {
            if (Options.LantekCable == DeviceType.Serial && Options.LantekType == LantekType.LantekI && !Options.BothTypes || Options.LantekType == LantekType.LantekII)
                return;
            usbdrives.Add(tester);
            AddTester(tester);
        }//end AddUSB

        //*************************************************************************
        string RemoveUSB(string tester)
        {
            //
            //The following lines were added to don't remove the USB device if the option is set to lantek 1 and serial cable.
            //

            if (Options.LantekCable == DeviceType.Serial && Options.LantekType == LantekType.LantekI && !Options.BothTypes || Options.LantekType == LantekType.LantekII)
                return string.Empty;
            //

            Boolean dirty = false;
            string s = string.Empty;
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            // Finds the first stored entry that no longer matches any present, ready drive
            // labelled LANTEK_DISK under the same root; that entry is the one removed.
            foreach (string str in usbdrives)
            {
                foreach (System.IO.DriveInfo di in drives)
                {
                    // Floppy letters, CD drives and removable drives that are not ready are
                    // skipped, the same filter BuildUSBList uses.
                    if (di.Name.Contains("A:") || di.Name.Contains("B:"))
                        continue;
                    if (di.DriveType == System.IO.DriveType.CDRom)
                        continue;
                    if (di.DriveType == System.IO.DriveType.Removable && !di.IsReady)
                        continue;
                    if (di.VolumeLabel == "LANTEK_DISK")
                        if (str == di.Name + di.VolumeLabel)
                        {
                            dirty = true;
                            break;
                        }
                }
                if (!dirty)
                {
                    s = str;
                    break;
                }
                else
                    dirty = false;
            }//end foreach
            // If every stored drive is still present, s stays empty and the empty string is passed
            // to both removals and returned.
            usbdrives.Remove(s);
            RemoveTester(s);
            return s;

        }//end RemoveUSB

        //*******************************************************************************
        int BuildUSBList()
        {
            // The list is rebuilt from scratch on each call.
            usbdrives.Clear();
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            // An exception from any drive, for example while reading its label, ends the scan and
            // keeps the drives found so far; the method returns 0 in every case.
            try
            {
                foreach (System.IO.DriveInfo drive in drives)
                {
                    if (drive.Name.Contains("A:") || drive.Name.Contains("B:"))
                        continue;
                    if (drive.DriveType == System.IO.DriveType.CDRom)
                        continue;
                    if (drive.DriveType == System.IO.DriveType.Removable && !drive.IsReady)
                        continue;
                    if (drive.VolumeLabel == "LANTEK_DISK")
                        usbdrives.Add(drive.Name + drive.VolumeLabel);
                }
            }
            catch { }
            return 0;
        }//end BuildUSBPortList

        //*******************************************************************************
        //Build port list
        int BuildPortList()
        {
            Int32 retcode;
            UInt32 index = 0;
            Boolean dirty = false;
            StringBuilder deviceInfo = new StringBuilder(string.Empty);
            // Cleared first, so only ports present now remain.
            serialports.Clear();
            while ((retcode = DevInfo.DeviceInfo.EnumerateDevices(index++, "Ports", deviceInfo)) == 0)
            {
                // Only these three kinds of description are kept; dirty marks the current device
                // and is reset after each match.
                if(deviceInfo.ToString().Contains("Gadget Serial") || 
                    deviceInfo.ToString().Contains("ELMO GMAS")    ||
                    deviceInfo.ToString().Contains("PI USB"))
                    dirty = true;
                if (dirty)
                {
                    SerialDevice.Port port;
                    // Braces are stripped and whitespace trimmed before the COM number is parsed.
                    port.driver = deviceInfo.ToString().Replace("{", "").Replace("}", "").Trim();
                    if (port.driver.Contains("COM"))
                    {
                        // Digits after "COM" are kept up to the first non-digit, for example
                        // "COM12)" gives 12 and the name "COM12".
                        try { port.com = ComNumber(port.driver); }
                        catch (Exception e)
                        {
                            // On a parse failure the message is shown and 0 returned, leaving the
                            // ports added so far in serialports.
                            System.Windows.Forms.MessageBox.Show(e.Message);
                            return 0;
                        }
                        port.name = "COM" + port.com.ToString();
                        serialports.Add(port);
                    }
                    dirty = false;
                }
            }
            return serialports.Count;
        }//end BuildSerialPortList

        //*************************************************************************
        public string AddTester(SerialDevice.Port port)
        {
            string tester = string.Empty;
            // Allows up to three attempts: tries is compared as 0, 1 and then 2 before being
            // incremented, and the comparison is skipped once IsConnected succeeds.
            UInt32 tries = 0;
            Tester t = new Tester(DeviceType.Serial, Utilities.TS);
            do 
            {
                if (t.OpenPort(port))
                {
                    // A remote handset has its port closed and is not stored; the empty string
                    // returned is what callers read as no tester.
                    if (t.Handset == HandsetType.Remote)
                    {
                        t.ClosePort();
                        return string.Empty;
                    }
                    // A failed open waits 500 ms before the next attempt.
                    testers.Add(t);
                }
                else
                    System.Threading.Thread.Sleep(500);
            } while (!(t.IsConnected(ref tester)) && tries++ < 2);
            // The name enters testerNames only when the tester is connected and its firmware is
            // 3.0 or later. Older firmware shows a message, but the tester stays in testers and
            // its name is still returned.
            if (t.IsConnected(ref tester))
            {
                if (t.firmwareVersion >= 3.0)
                {
                    testerNames.Add(t.Name);
                }                     
                else
                    System.Windows.Forms.MessageBox.Show(TS.sFWVer + t.firmwareVersion, TS.sFWVer + "< 3.0");
            }
            return t.Name;
        }//end AddTester

        //*************************************************************************
        public string AddTester(string usbdrive)
        {
            Tester t = new Tester(DeviceType.USB, TS);
            // The tester takes the drive entry as its name only after Connect succeeds; on failure
            // nothing is stored.
            if (t.Connect())
            {
                t.Name = usbdrive;
                testers.Add(t);
                testerNames.Add(t.Name);
                UpdateStatus(t.Name + TS.added);
                return t.Name;
            }
            else 
                return (string.Empty);
        }//end AddTester

        //*************************************************************************
        public string RemoveTester(SerialDevice.Port port)
        {
            foreach (Tester t in testers)
            {
                // Matched by COM name; the port is closed before the lists change, and the return
                // right after removing ends the enumeration.
                if (t.Port == port.name)
                {
                    t.ClosePort();
                    testers.Remove(t);
                    testerNames.Remove(t.Name);
                    UpdateStatus(t.Name + TS.removed);
                    return t.Name;
                }
            }
            return string.Empty;
        }//end RemoveTester

        //*************************************************************************
        string RemoveTester(string usbdrive)
        {
            // USB testers are matched by name because they have no port, and nothing is closed.
            foreach (Tester t in testers)
            {
                if (t.Name == usbdrive)
                {
                    testers.Remove(t);
                    testerNames.Remove(t.Name);
                    UpdateStatus(t.Name + TS.removed);
                    return t.Name;
                }
            }
            return string.Empty;
        }//end RemoveTester

    }//end TesterManager

}
