// Stand-in for WCSC.Commdrv CdrvLibNet (the serial-port and ZMODEM library): the link to the simulated tester in SimulatedTester.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace WCSC.Commdrv
{
    public class CdrvLibNet
    {
        public enum CommStatus { cdOK, TransComplete, TransFailed, NotEnoughDiskSpace, PortUnavailable }
        public enum FileXferProt { protZmodem, XferProtoZmodemBatch }
        public enum Parity { cdNoparity }
        public enum Length { cdEightbits }
        public enum Stopbit { cdOnestopbit }
        public enum FlowControl { flowNone }

        private bool open;
        private int baudRate;
        private int timeout;

        private bool Connected
        {
            get { return open && SimulatedTester.Folder != null; }
        }

        public CommStatus OpenComPort(int comNumber, int receiveBufferSize, int transmitBufferSize)
        {
            if (comNumber != SimulatedTester.ComNumber || SimulatedTester.Folder == null)
                return CommStatus.PortUnavailable;
            open = true;
            SimulatedTester.Device.HangUp();
            return CommStatus.cdOK;
        }

        public CommStatus CloseComPort()
        {
            if (!open)
                return CommStatus.PortUnavailable;
            open = false;
            SimulatedTester.Device.HangUp();
            return CommStatus.cdOK;
        }

        /// <summary>
        /// Only the baud rate can differ from the tester's line settings (8 data bits, no parity,
        /// one stop bit, no flow control).
        /// </summary>
        public CommStatus SetPortCharacteristics(int baudRate, Parity parity, Length length, Stopbit stopbits, FlowControl flowControl)
        {
            if (!open)
                return CommStatus.PortUnavailable;
            this.baudRate = baudRate;
            return CommStatus.cdOK;
        }

        /// <summary>
        /// How long GetString and ReceiveFiles wait when the tester sends nothing.
        /// </summary>
        public void SetTimeout(int milliseconds)
        {
            timeout = milliseconds;
        }

        /// <summary>
        /// At a baud rate other than the tester's, the tester cannot read what is sent.
        /// </summary>
        public int PutString(string text)
        {
            if (!Connected)
                return 0;
            if (baudRate == SimulatedTester.BaudRate)
                SimulatedTester.Device.Receive(text);
            return text.Length;
        }

        /// <summary>
        /// One received line without CR/LF, or the rest of an unfinished line such as a prompt.
        /// The tester answers before PutString returns, so only an empty buffer waits the timeout.
        /// </summary>
        public string GetString()
        {
            string line = Connected ? SimulatedTester.Device.ReadLine() : null;
            if (line != null)
                return line;
            Thread.Sleep(timeout);
            return string.Empty;
        }

        public void FlushReceiveBuffer()
        {
            if (Connected)
                SimulatedTester.Device.DiscardOutput();
        }

        public void FlushTransmitBuffer()
        {
            // The tester takes everything PutString sends at once, so nothing waits to be sent.
        }

        /// <summary>
        /// Receives the files that the tester's last lsz or sz offers into the folder part of
        /// destination (up to its last separator; "dir\", "dir\*" and "dir\name*" all name dir).
        /// The files keep the names the tester sends.
        /// </summary>
        public CommStatus ReceiveFiles(FileXferProt protocol, string destination, bool organiseByFilename)
        {
            List<KeyValuePair<string, byte[]>> files = Connected ? SimulatedTester.Device.TakeOffer() : null;
            if (files == null)
            {
                Thread.Sleep(timeout);
                return CommStatus.TransFailed;
            }
            string folder = destination.Substring(0, Math.Max(destination.LastIndexOf('\\'), destination.LastIndexOf('/')) + 1);
            try
            {
                if (folder.Length > 0 && !Directory.Exists(folder))
                    return CommStatus.TransFailed;
                foreach (KeyValuePair<string, byte[]> file in files)
                    File.WriteAllBytes(folder + file.Key, file.Value);
            }
            catch (IOException)
            {
                return CommStatus.TransFailed;
            }
            catch (UnauthorizedAccessException)
            {
                return CommStatus.TransFailed;
            }
            return CommStatus.TransComplete;
        }
    }
}
