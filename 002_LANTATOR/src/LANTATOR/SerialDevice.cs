/*
 * Talks to a tester over a serial port through the CdrvLibNet library and exposes it as an
 * IDevice. Open records the COM number and resets the shared Connection state. Connect then runs
 * CheckPorts, which opens that port, probes baud rates and reads the unit's identity into
 * Connection. CheckPort does the same for each enumerated port whose driver name matches.
 * Connection is a struct passed by ref through Identify and getBaudRate, so their writes land in
 * the field itself. Zmodem file uploads report progress through a BackgroundWorker, and that
 * progress is copied into Progress.
 */
using System;


using System.Text;

using System.Windows.Forms;


using System.ComponentModel;

using System.Threading;


using DevInfo;

using WCSC.Commdrv;

namespace LANTATOR
{
	public class SerialDevice : IDevice
	{
		/// <summary>
		/// Identity of the connected unit, cleared by InitializeConnection and filled by
		/// Util.ParseIdentify from the text the unit returns.
		/// </summary>
		public struct Tester
		{
			public Lantek.HandsetType handset;
			public int    tests;
			public string model;
			public int    modelcode;
			public string serialnumber;
			public string version;
		}

		public struct Port
		{
			public int com;
			public string name;
			public string driver;
		}

		/// <summary>
		/// A value type: methods that change it either write the Connection field directly or take
		/// it by ref, because changes made to a copy would be lost.
		/// </summary>
		public struct SerialConnection
		{
			public CdrvLibNet lib;

			public Tester tester;
			public Port   port;

			public int  baudrate;
			public bool usb_mode;
			public bool connected;
			public int  error;

		}

		public string UploadFilename;
		public LantekType type;

		/// <summary>
		/// True only while CheckPorts or CheckPort is running Identify; Busy reports it.
		/// </summary>
		private bool checking_ports;
		private int progress;
		private bool InProgress;

		public SerialConnection Connection;

		private string message = string.Empty;
		private DeviceType device = DeviceType.Serial;

		private BackgroundWorker backgroundSerial;
		private Utility Util;
		private string upgradeDirectory;
		private TranslatedStrings TS;

		public SerialDevice(Paths paths, TranslatedStrings ts)
		{
			upgradeDirectory = paths.UpgradeDirectory;

			Connection = new SerialConnection();

			checking_ports = false;
			InProgress = false;
			progress = 0;
			Util = new Utility();
			TS = ts;

			backgroundSerial = new BackgroundWorker();
			backgroundSerial.WorkerReportsProgress = true;
			// ReportProgress calls made during an upload reach SerialProgressChanged through this
			// worker.
			backgroundSerial.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SerialUpgradeCompleted);
			backgroundSerial.ProgressChanged += new ProgressChangedEventHandler(SerialProgressChanged);
		}

		public bool Open(string portname)
		{
			Connection.lib = new CdrvLibNet();
			// Parses everything after the first three characters as a decimal number, so "COM12"
			// gives 12; a name without a numeric tail makes Convert throw.
			Connection.port.com = Convert.ToInt32(portname.Substring(3), 10);
			Connection.port.name = portname;

			// Sets driver to an empty string, which Identify then checks for "ATEN", so a port
			// opened this way gets the 1024-byte buffers.
			InitializeConnection();

			if (Connection.lib != null) return true;
			else return false;
		}

		public bool Close()
		{
			// Status starts as cdOK, so if the close call throws, the error is shown and the
			// method still returns true.
			CdrvLibNet.CommStatus status = CdrvLibNet.CommStatus.cdOK;

			try
			{
				Connection.lib.SetTimeout(0);
				status = Connection.lib.CloseComPort();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
			finally
			{
				Application.DoEvents();
				Thread.Sleep(250);

				// From here on lib is null, so Open must run again before anything uses the port.
				Connection.lib = null;

				GC.Collect();
			}

			if (status == CdrvLibNet.CommStatus.cdOK) return true;
			else return false;
		}

		public bool Connect(ref string messages)
		{
			messages = string.Empty;
			// Works on the port already chosen by Open and does not enumerate ports.
			bool r = CheckPorts(ref messages);

			return r;
		}

		public bool TransferInProgress
		{
			get
			{
				return InProgress;
			}
			set
			{
				InProgress = value;
			}
		}

		public int Progress
		{
			get
			{
				return progress;
			}
			set
			{
				progress = value;
			}
		}

		public string Name
		{
			get
			{ 
				return Connection.port.name;
			}
			set
			{
				Connection.port.name = value;
			}
		}

		public bool IsConnected
		{
			get
			{
				return Connection.connected;
			}
			set
			{
				Connection.connected = value;
			}
		}

		public LantekType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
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

		public string Message
		{
			get
			{
				return message;
			}
			set
			{
				message = value;
			}
		}

		public int Error
		{
			get
			{
				return Connection.error;
			}
			set
			{
				Connection.error = value;
			}
		}

		private void UploadTask(object sender, DoWorkEventArgs e)
		{
			SerialUpload((Serial.UploadInfo)e.Argument);
		}

		/* Send prompt and wait for response */
		private bool WaitForPrompt(int delay)
		{
			Application.DoEvents();

			string buffer= string.Empty;

			Connection.lib.PutString("\n");

			do
			{
				buffer = Connection.lib.GetString();
				Thread.Sleep(delay);
			}
			while (!buffer.Equals(":/mnt/nandb/stored_tests> ") && !(buffer.Equals(string.Empty)));
			Thread.Sleep(delay);

			return true;
		}

		private void getBaudRate(ref SerialConnection serial)
		{
			WCSC.Commdrv.CdrvLibNet.CommStatus status = WCSC.Commdrv.CdrvLibNet.CommStatus.cdOK;

			string response = string.Empty;
			// Rates are tried from fastest to slowest, and the loop stops at the first rate that
			// draws a recognised reply.
			int[] baudrates = new int[] { 115200, 57600, 38400, 19200, 9600 };
			int i = 0;

			for (i = 0; i < baudrates.Length; i++)
			{
				status = serial.lib.SetPortCharacteristics(baudrates[i], WCSC.Commdrv.CdrvLibNet.Parity.cdNoparity, WCSC.Commdrv.CdrvLibNet.Length.cdEightbits, WCSC.Commdrv.CdrvLibNet.Stopbit.cdOnestopbit, WCSC.Commdrv.CdrvLibNet.FlowControl.flowNone);

				// A LantekII is probed with a bare newline; any other type gets "Hello\r".
				if (Type == LantekType.LantekII)
				{
					serial.lib.PutString("\n");
				}
				else
				{
					serial.lib.PutString("Hello\r");
				}

				Thread.Sleep(500);
				serial.lib.SetTimeout(500);

				try
				{
					response = serial.lib.GetString();
				}
				catch
				{ 
					response = string.Empty;
				}

				// "Huh?" is the only reply that marks the port as connected and records the rate.
				// If no rate draws it, connected stays false.
				if (response.CompareTo("Huh?") == 0)
				{
					serial.connected = true;
					serial.baudrate = baudrates[i];
					break;
				}

				// The port is closed but the loop still goes on to the next rate.
				if (response.Contains("Unit is in USB"))
				{
					serial.lib.CloseComPort();
				}

				// An exact "Hello" reply closes the port and ends the search without connecting.
				if (response.CompareTo("Hello") == 0)
				{
					// Port found but not for IDEAL LANTEK
					serial.lib.CloseComPort();
					break;
				}
			}
		}

		private void Identify(ref SerialConnection serial, ref string messages)
		{
			int delay = 0;
			WCSC.Commdrv.CdrvLibNet.CommStatus status = WCSC.Commdrv.CdrvLibNet.CommStatus.cdOK;
			string data = string.Empty;
			string buffer = string.Empty;

			// Drivers whose name contains "ATEN" get 384-byte buffers, and all others get 1024.
			if (Connection.port.driver.Contains("ATEN"))
				status = serial.lib.OpenComPort(serial.port.com, 384, 384);
			else
				status = serial.lib.OpenComPort(serial.port.com, 1024, 1024);

			if (status != CdrvLibNet.CommStatus.cdOK)
			{
				// Close also sets Connection.lib to null.
				Close();
				messages = messages + Utilities.TS.SerialPortError + status.ToString();
			}
			else
			{
				getBaudRate(ref serial);

				if (serial.connected)
				{
					if (Type == LantekType.LantekI)
					{
						int count;
						count = serial.lib.PutString("IDN?\r");

						// Keeps reading every 250 ms and appending to data until a read comes back
						// empty.
						do
						{
							System.Threading.Thread.Sleep(250);
							buffer = serial.lib.GetString();
							data += buffer;
						} while (buffer.Length > 0);

						Util.ParseIdentify(ref serial, data);

						// Valid model codes are 1 to 4. Both this check and the "Ideal" text must
						// pass for connected to stay true.
						if (serial.tester.modelcode < 1 || serial.tester.modelcode > 4)
						{
							messages += "Model not recognized\nUpgrade cancelled";
							serial.connected = false;
						}

						if (data.Contains("Ideal"))
						{
							messages += "LANTEK" + ' ' +
												serial.tester.version + ' ' + 
												Utilities.TS.connectedto + ' ' +
												serial.port.name + " @ " +
												serial.baudrate + " baud\n";
						}
						else
						{
							serial.connected = false;
							messages += "LANTEK" + ' ' + Utilities.TS.connectedto + ' ' + serial.port.name + " @ " + serial.baudrate + " baud\n" + Utilities.TS.IdentificationFailed + '\n';
						}

					}
					else
					{
						// LantekII path: send exit, log in, then poll for the login reply.
						serial.lib.PutString("exit\r");

						serial.lib.PutString("login IdealLantekII\r");

						do
						{
							System.Threading.Thread.Sleep(250);
							buffer = serial.lib.GetString();
						} while (!buffer.Contains("successful login") && (delay++ < 5));

						if (!buffer.Contains("successful login"))
						{
							messages += "LANTEK" + ' ' + Utilities.TS.NotRespondingOn + ' ' + serial.port.name + '\n';
							serial.connected = false;
							serial.port.name = string.Empty;
							serial.lib.CloseComPort();
						}
						else
						{
							delay = 0;

							int count = serial.lib.PutString("info\r");

							do
							{
								System.Threading.Thread.Sleep(100);
								buffer = serial.lib.GetString();
							} while (!buffer.Contains("Information") && (delay++ < 5));

							if (!buffer.Contains("Information"))
							{
								messages += "LANTEK" + ' ' + Utilities.TS.NotRespondingOn + ' ' + serial.port.name + '\n';
								serial.connected = false;
							}
							else
							{
								// The first pass appends the buffer that held "Information".
								// Reading continues while data arrives, or for up to five more
								// empty polls until "FWversion" appears.
								delay = 0;
								do
								{
									data = data + buffer + '\n';
									System.Threading.Thread.Sleep(100);
									buffer = serial.lib.GetString();
								} while (buffer.Length > 0 || (!data.Contains("FWversion") && (delay++ < 5)));

								if (!data.Contains("FWversion"))
								{
									messages += "LANTEK" + ' ' + Utilities.TS.NotRespondingOn + ' ' + serial.port.name + '\n';
									serial.connected = false;
								}
								else
								{
									Util.ParseIdentify(ref serial, data);
									// An empty serial number after parsing pops up the parsed
									// model text.
									if (serial.tester.serialnumber == string.Empty)
										System.Windows.Forms.MessageBox.Show(serial.tester.model);
								}
							}
						}
					}
				}
				else
				{
					// No baud rate drew "Huh?", so the port name is cleared and the port closed.
					messages += "LANTEK" + ' ' + Utilities.TS.NotRespondingOn + ' ' + serial.port.name + '\n';
					serial.port.name = string.Empty;
					serial.lib.CloseComPort();
				}
			}
		}

		private void InitializeConnection()
		{
			Connection.connected = false;
			Connection.baudrate = 0;
			Connection.port.driver = string.Empty;
			Connection.tester.tests = 0;
			Connection.tester.model = string.Empty;
			Connection.tester.serialnumber = string.Empty;
			Connection.tester.version = string.Empty;

			progress = 0;
		}

		private bool Busy()
		{
			return checking_ports;
		}

		private bool CheckPorts(ref string messages)
		{
			StringBuilder driver_name = new StringBuilder(String.Empty);

			messages = string.Empty;

			checking_ports = true;

			Identify(ref Connection, ref messages);
			if (Connection.connected == false)
			{
				// Falls back to "NoConnection" only when Identify added no text of its own.
				if (messages == string.Empty) messages = "NoConnection";
				Connection.port.name = string.Empty;
			}

			checking_ports = false;

			return Connection.connected;
		}

		private bool CheckPort()
		{
			int rc;
			uint DriverIndex = 0;

			StringBuilder driver_name = new StringBuilder(String.Empty);
			string messages = string.Empty;

			checking_ports = true;

			Connection.port.name = String.Empty;
			// Walks device entries by index until EnumerateDevices returns nonzero.
			while ((rc = DevInfo.DeviceInfo.EnumerateDevices(DriverIndex++, TS.Ports, driver_name)) == 0)
			{
				// For example, "Gadget Serial (COM7)" becomes "Gadget Serial (COM7" after
				// trimming, giving name "COM7" and number 7. A name with no "COM" makes IndexOf
				// return -1, and Substring then throws.
				string driver = driver_name.ToString().TrimEnd(')');

				int idx1 = driver.IndexOf("COM");
				int idx2 = driver.IndexOf("COM") + 3;

				// ATEN and communications-port matches are tried only until a connection succeeds,
				// comparing the first 8 and 19 characters respectively.
				if (string.Compare("ATEN USB", 0, driver, 0, 8) == 0 && Connection.connected == false)
				{
					Connection.port.name =  driver.Substring(idx1);
					Connection.port.com = Convert.ToInt32(driver.Substring(idx2), 10);
					Connection.port.driver = driver;
					Identify(ref Connection, ref messages);
				}
				else if (string.Compare(TS.CommunicationsPort, 0, driver, 0, 19) == 0 && Connection.connected == false)
				{
					Connection.port.name = driver.Substring(idx1);
					Connection.port.com = Convert.ToInt32(driver.Substring(idx2), 10);
					Connection.port.driver = driver;
					Identify(ref Connection, ref messages);
				}
				else if (string.Compare("Gadget", 0, driver, 0, 6) == 0)
				{
					Connection.port.name = driver.Substring(idx1);
					Connection.port.com = Convert.ToInt32(driver.Substring(idx2), 10);
					Connection.port.driver = driver;
					Identify(ref Connection, ref messages);
				}
			}

			if (Connection.connected == false)
			{
				if (messages == string.Empty) messages = "NoConnection";
				Connection.port.name = string.Empty;
			}

			checking_ports = false;

			return Connection.connected;
		}

		private void SerialUpload(Serial.UploadInfo uploadinfo)
		{
			switch (uploadinfo.type)
			{
				case TestTypes.All:
					break;
				case TestTypes.Passed:
					break;
				case TestTypes.Failed:
					break;
			}

			bool OrganiseByFilename = true;

			// Receives files over Zmodem into uploadinfo.path and reports 100 percent only when
			// the transfer returns cdOK.
			CdrvLibNet.CommStatus status = Connection.lib.ReceiveFiles(CdrvLibNet.FileXferProt.protZmodem, uploadinfo.path, OrganiseByFilename);

			if (status == CdrvLibNet.CommStatus.cdOK)
				backgroundSerial.ReportProgress(100);
		}

		/// <summary>
		/// Stores the worker's reported percentage, which callers read through Progress.
		/// </summary>
		private void SerialProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progress = e.ProgressPercentage;
		}

		private void SerialUpgradeCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}
	}
}
