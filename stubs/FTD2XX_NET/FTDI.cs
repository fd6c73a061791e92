// STAND-IN for FTD2XX_NET.dll, FTDI's .NET wrapper of the D2XX USB driver (not served by NuGet).
// It holds only the FTDI members that VALMETRA calls (WvsmFTDI, WiSyncControlPanelDialog).
//
// Its "devices" (under Mono on Linux) are the serial ports named in the environment variable FTD2XX_PORTS, each
// entry PATH or PATH=DESCRIPTION, separated by ";" (the description is "PrideTia WVSM" when left out), for example
//     FTD2XX_PORTS="/tmp/wvsm=PrideTia WVSM;/tmp/wisync=PrideTia WiSync"
// A port is listed while its path exists, with its path as serial number. Bytes move through the port as it is set
// up: a pty pair from `socat -d -d pty,raw,echo=0,link=/tmp/wvsm pty,raw,echo=0,link=/tmp/feed` (write a device's
// byte stream into /tmp/feed), or a serial port made raw with stty. Baud rate, data characteristics and flow control
// are accepted, not applied (a pty has none).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR
        }

        public class FT_DATA_BITS
        {
            public const byte FT_BITS_8 = 8;
        }

        public class FT_STOP_BITS
        {
            public const byte FT_STOP_BITS_1 = 0;
        }

        public class FT_PARITY
        {
            public const byte FT_PARITY_NONE = 0;
        }

        public class FT_FLOW_CONTROL
        {
            public const ushort FT_FLOW_NONE = 0;
        }

        public class FT_PURGE
        {
            public const uint FT_PURGE_RX = 1;
        }

        public class FT_EVENTS
        {
            public const uint FT_EVENT_RXCHAR = 1;
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string Description;
            public string SerialNumber;
        }

        public class FT_EXCEPTION : Exception
        {
            public FT_EXCEPTION(string message) : base(message) { }
        }

        private volatile FileStream port;
        private volatile bool portFailed;
        private uint readTimeout;
        private readonly List<byte> rxQueue = new List<byte>();     // also the lock for eventMask and eventHandle
        private uint eventMask;
        private EventWaitHandle eventHandle;

        private static List<FT_DEVICE_INFO_NODE> PresentDevices()
        {
            List<FT_DEVICE_INFO_NODE> devices = new List<FT_DEVICE_INFO_NODE>();
            string ports = Environment.GetEnvironmentVariable("FTD2XX_PORTS") ?? "";
            foreach (string entry in ports.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = entry.Split(new[] { '=' }, 2);
                if (File.Exists(parts[0].Trim()))
                {
                    devices.Add(new FT_DEVICE_INFO_NODE { SerialNumber = parts[0].Trim(), Description = (parts.Length > 1) ? parts[1].Trim() : "PrideTia WVSM" });
                }
            }
            return devices;
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = (uint)PresentDevices().Count;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            List<FT_DEVICE_INFO_NODE> devices = PresentDevices();
            if (devicelist.Length < devices.Count)
            {
                throw new FT_EXCEPTION("The supplied array is too small for " + devices.Count + " devices.");
            }
            devices.CopyTo(devicelist);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            return Open(PresentDevices().Find(d => d.SerialNumber == serialnumber));
        }

        public FT_STATUS OpenByDescription(string description)
        {
            return Open(PresentDevices().Find(d => d.Description == description));
        }

        private FT_STATUS Open(FT_DEVICE_INFO_NODE device)
        {
            if (device == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            Close();
            try
            {
                port = new FileStream(device.SerialNumber, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            catch (Exception)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            portFailed = false;
            Thread readThread = new Thread(ReadThread);
            readThread.IsBackground = true;
            readThread.Start(port);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            FileStream closingPort = port;
            port = null;
            if (closingPort != null)
            {
                closingPort.Close();
            }
            lock (rxQueue)
            {
                rxQueue.Clear();
            }
            return FT_STATUS.FT_OK;
        }

        private FT_STATUS Status()
        {
            return (port == null) ? FT_STATUS.FT_DEVICE_NOT_OPENED : (portFailed ? FT_STATUS.FT_IO_ERROR : FT_STATUS.FT_OK);
        }

        public FT_STATUS SetBaudRate(uint baudRate)
        {
            return Status();
        }

        public FT_STATUS SetDataCharacteristics(byte dataBits, byte stopBits, byte parity)
        {
            return Status();
        }

        public FT_STATUS SetFlowControl(ushort flowControl, byte xon, byte xoff)
        {
            return Status();
        }

        public FT_STATUS SetTimeouts(uint readTimeoutIn, uint writeTimeout)
        {
            readTimeout = readTimeoutIn;
            return Status();
        }

        public FT_STATUS SetEventNotification(uint eventmask, EventWaitHandle eventhandle)
        {
            lock (rxQueue)
            {
                eventMask = eventmask;
                eventHandle = eventhandle;
            }
            return Status();
        }

        public FT_STATUS Purge(uint purgemask)
        {
            if ((purgemask & FT_PURGE.FT_PURGE_RX) != 0)
            {
                lock (rxQueue)
                {
                    rxQueue.Clear();
                }
            }
            return Status();
        }

        public FT_STATUS GetRxBytesAvailable(ref uint rxQueueCount)
        {
            lock (rxQueue)
            {
                rxQueueCount = (uint)rxQueue.Count;
            }
            return Status();
        }

        // Waits until numBytesToRead bytes have come or the read timeout has passed, then hands over what is there.
        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(readTimeout);
            lock (rxQueue)
            {
                while ((rxQueue.Count < numBytesToRead) && (Status() == FT_STATUS.FT_OK))
                {
                    TimeSpan timeLeft = deadline - DateTime.UtcNow;
                    if ((timeLeft <= TimeSpan.Zero) || (Monitor.Wait(rxQueue, timeLeft) == false))
                    {
                        break;
                    }
                }
                if (Status() != FT_STATUS.FT_OK)
                {
                    return Status();
                }
                numBytesRead = (uint)Math.Min(numBytesToRead, rxQueue.Count);
                rxQueue.CopyTo(0, dataBuffer, 0, (int)numBytesRead);
                rxQueue.RemoveRange(0, (int)numBytesRead);
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            FileStream thisPort = port;
            if (Status() != FT_STATUS.FT_OK)
            {
                return Status();
            }
            try
            {
                thisPort.Write(dataBuffer, 0, numBytesToWrite);
                thisPort.Flush();
            }
            catch (Exception)
            {
                portFailed = true;
                return FT_STATUS.FT_IO_ERROR;
            }
            numBytesWritten = (uint)numBytesToWrite;
            return FT_STATUS.FT_OK;
        }

        // The driver's receive side: moves what the port delivers into rxQueue and signals the event handle.
        // It polls before each read, as a read blocked on a tty would outlive Close and take the next opener's bytes.
        private void ReadThread(object portIn)
        {
            FileStream thisPort = (FileStream)portIn;
            byte[] buffer = new byte[4096];
            PollFd[] pollFd = { new PollFd { fd = (int)thisPort.SafeFileHandle.DangerousGetHandle(), events = POLLIN } };
            try
            {
                while (thisPort == port)
                {
                    if (poll(pollFd, 1, 200) <= 0)
                    {
                        continue;
                    }
                    int count = thisPort.Read(buffer, 0, buffer.Length);
                    if (count == 0)
                    {
                        throw new IOException("The port was closed at its other end.");
                    }
                    lock (rxQueue)
                    {
                        rxQueue.AddRange(buffer.Take(count));
                        Monitor.PulseAll(rxQueue);
                        if (((eventMask & FT_EVENTS.FT_EVENT_RXCHAR) != 0) && (eventHandle != null))
                        {
                            eventHandle.Set();
                        }
                    }
                }
            }
            catch (Exception)
            {
                lock (rxQueue)
                {
                    if (thisPort == port)
                    {
                        portFailed = true;
                    }
                    Monitor.PulseAll(rxQueue);
                }
            }
        }

        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);
    }
}
