/*
 * Wraps one tester connection, serial or USB, chosen at construction. Only the matching device
 * object is created, so the serial members (Handset, serialport, OpenPort, ClosePort) need a
 * serial Tester, and Connect and Drive need a USB one. OpenPort picks LantekI or LantekII from the
 * port's driver description, opens and connects the serial device, and names the tester from its
 * model and serial number. Connection state and the last message live in fields that IsConnected
 * reads back.
 */
using System;
using System.Globalization;
using System.Timers;
using System.Windows.Forms;

namespace LANTATOR
{
    public class Tester
    {
        private const string DotJob = ".job";
        private SerialDevice serial;
        private IDevice usb;
        private LantekType Lantek;

        public Tester(DeviceType devicetype, TranslatedStrings ts)
        {
            Paths p = new Paths();

            // Create new Serial port connection or USB connection
            if (devicetype == DeviceType.Serial)
                serial = new SerialDevice(p, ts);
            else
                usb = new USBDevice(p);

            device = devicetype;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the device type passed to the
        /// constructor replaces this default.
        /// </summary>
        private DeviceType device = DeviceType.Serial;
        private bool testerConnected = false;
        private string messages = string.Empty;
        private string testerName = string.Empty;
        private string portName = string.Empty;

        #region Tester Public Properties

        /// <summary>
        /// For a serial LantekI, the first five characters of the version string are parsed, e.g.
        /// "1.234x" gives 1.234. Every other tester, a USB one included, reports 3.
        /// </summary>
        public double firmwareVersion
        {
            get
            {
                if (Lantek == LantekType.LantekI && device == DeviceType.Serial)
                    return double.Parse(serial.Connection.tester.version.Substring(0, 5), CultureInfo.InvariantCulture);
                else
                    return 3;
            }
        }
        public string Name
        {
            get
            {
                return testerName;
            }
            set
            {
                testerName = value;
            }
        }
        public DeviceType Device
        {
            get
            {
                return device;
            }
            set
            {
                device = value;
            }
        }

        public LantekType Type
        {
            get
            {
                return Lantek;
            }
        }

        public Lantek.HandsetType Handset
        {
            get
            {
                return serial.Connection.tester.handset;
            }
        }

        public WCSC.Commdrv.CdrvLibNet serialport
        {
            get
            {
                return serial.Connection.lib;
            }
        }
        
        public string Port 
        { 
            get 
            { 
                return portName; 
            }
            set
            {
                portName = value;
            }
        }
        public string Drive
        {
            get
            {
                return usb.Name;
            }
            set
            {
                usb.Name = value;
            }
        }
 #endregion

        #region Public methods

        public bool Connect()
        {
            // Any USB tester is recorded as LantekI, whether or not Connect succeeds; usb.Connect
            // fills messages for IsConnected.
            testerConnected = usb.Connect(ref messages);
            Lantek = LantekType.LantekI;
            return testerConnected;
        }

        public bool OpenPort(SerialDevice.Port port)
        {
            Port = port.name;
            // Drivers matching any of these five substrings go through the serial path. Three of
            // them mean LantekII, so a description containing only "Communication" gives LantekI.
            // Any other driver opens nothing and counts as connected, named after the port.
            if (port.driver.Contains("Serial") || port.driver.Contains("Gadget") || port.driver.Contains("ELMO GMAS") || port.driver.Contains("PI USB") || port.driver.Contains("Communication"))
            {
                if (port.driver.Contains("Gadget") || port.driver.Contains("ELMO GMAS") || port.driver.Contains("PI USB"))
                {
                    Lantek = LantekType.LantekII;
                    serial.type = LantekType.LantekII;
                }
                else
                {
                    Lantek = LantekType.LantekI;
                }
                serial.Open(Port);
                serial.Connection.port.driver = port.driver;
                testerConnected = serial.Connect(ref messages);
                if (testerConnected)
                {
                    // A model "M" with serial number "42" gives the name "M(42)".
                    testerName = serial.Connection.tester.model + '(' + serial.Connection.tester.serialnumber + ')';
                }
            }
            else
            {
                testerConnected = true;
                testerName = Port;
            }
            return testerConnected;
        }

        public void ClosePort()
        {
            // testerConnected is left unchanged, so IsConnected still reports the last connection
            // result, now with an empty message.
            serial.Close();
            messages = string.Empty;
        }

        /// <summary>
        /// Hands back the last connection message through errormsg along with the stored state.
        /// </summary>
        public bool IsConnected(ref string errormsg)
        {
            errormsg = messages;
            return testerConnected;
        }
        #endregion
    }
}
