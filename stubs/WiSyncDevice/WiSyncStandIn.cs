// STAND-IN for the master of a WiSync network (PrideTia's WVSM repeaters) as VALMETRA meets it over UDP and USB
// (WiSyncIO, WiSyncControlPanelDialog): the device is not to be had here.
//
// Once a second it sends to UDP 59500 on the host a PrideTia.Framing frame (device type WiSync, from the device) whose
// content is wrapped by Aes128CbcHmacWrapper with the program's inbound WiSync key and its HMAC key (WiSyncSettings:
// SHA-256 of the encryption password, whose first 16 bytes are the program's outbound key and last 16 its inbound key,
// and the HMAC password's bytes; both passwords "password" unless --password / --hmac say otherwise). The payload is a
// DeviceMessage: a Header (not common, resource WISYNC_ADVERTISE) and a WiSyncAdvertise with the master's WiSyncStatus
// and those of its slaves, as given and changed by lines typed on stdin:
//     mono WiSyncDevice.exe --id WS01 --battery 90 --devices 2 --bandwidth high --slave WS02,80,1 --host 127.0.0.1
//     battery 50 | devices 3 | bandwidth low | quit        (bandwidth: stop, low, medium, high or auto)
// It takes the program's commands on the port it sends from (frames wrapped by Aes128CbcHmacWrapper with the program's
// outbound key, or by Crc32Wrapper), prints them, applies the common-resource ones (Bandwidth, Find, Key with a KeyList,
// FriendlyId, WifiProfile with a WifiProfileList) and answers each, to where it came from, with a Header of the same
// resource and its state now (the bandwidth level, the find state, the keys it now uses, ...).
// --serial PATH makes it a WiSync on USB as well: PATH is the other end of a pty that the FTD2XX stand-in opens as
// "PrideTia WiSync" (WiSyncControlPanelDialog). From PATH it takes the panel's Crc32Wrapper frames: a KeyList gives it
// the keys it sends and takes frames with on the network from then on, reads and writes of its WifiProfileList and its
// FriendlyId (the one it advertises) are answered, all with a Header of Status 1 in a Crc32Wrapper frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Google.Protobuf;
using PrideTia.Framing;
using PrideTia.Protobufs;

namespace WiSyncStandIn
{
    internal static class WiSyncStandIn
    {
        private static readonly object stateLock = new object();
        private static readonly WiSyncStatus master = new WiSyncStatus
        {
            FriendlyId = "WS01", Battery = 100, Bandwidth = new Bandwidth { Level = BandwidthLevel.BandwidthHigh }
        };
        private static readonly List<WiSyncStatus> slaves = new List<WiSyncStatus>();
        private static FindState findState = FindState.FindStop;
        private static byte[] keyFromProgram = new byte[16], keyToProgram = new byte[16], hmacKey;
        private static HardwareId hardwareId;
        private static Stream serialOut;
        private static WifiProfileList wifiProfiles = new WifiProfileList
        {
            Profiles =
            {
                new WifiProfile
                {
                    Ssid = "WARD-WIFI", SecurityType = WifiProfile.Types.SecurityType.Wpa2, SecurityKey = "wifi-pass", Channel = 6,
                    IpAssign = WifiProfile.Types.IPAssign.Dhcp, NetworkType = WifiProfile.Types.NetworkType.Infrastructure,
                    DstIp = 0x7F000001, SrcPort = 59500, DstPort = 59500
                }
            }
        };

        private static void Main(string[] args)
        {
            IPAddress host = IPAddress.Loopback;
            string encryptionPassword = "password", hmacPassword = "password", serialPath = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--host": host = IPAddress.Parse(value); break;
                    case "--id": master.FriendlyId = value; break;
                    case "--password": encryptionPassword = value; break;
                    case "--hmac": hmacPassword = value; break;
                    case "--serial": serialPath = value; break;
                    case "--slave":
                        string[] parts = value.Split(',');
                        slaves.Add(new WiSyncStatus { FriendlyId = parts[0], Battery = uint.Parse(parts[1]), DeviceCount = uint.Parse(parts[2]) });
                        break;
                    default:
                        if (!SetValue(args[i].TrimStart('-'), value))
                        {
                            Console.WriteLine("option {0} {1} ignored", args[i], value);
                        }
                        break;
                }
            }
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(encryptionPassword));
            }
            Array.Copy(hash, 0, keyFromProgram, 0, 16);
            Array.Copy(hash, 16, keyToProgram, 0, 16);
            hmacKey = Encoding.UTF8.GetBytes(hmacPassword);
            // the hardware ID is the friendly ID's first 4 characters
            hardwareId = new HardwareId(Encoding.ASCII.GetBytes(master.FriendlyId.PadRight(4)).Take(4).Aggregate(0u, (id, b) => id << 8 | b));
            if (serialPath != null)
            {
                serialOut = new FileStream(serialPath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
                Stream serialIn = new FileStream(serialPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                new Thread(() => SerialThread(serialIn)) { IsBackground = true }.Start();
            }

            UdpClient udp = new UdpClient(new IPEndPoint(host, 0));
            IPEndPoint program = new IPEndPoint(host, 59500);
            new Thread(() => CommandThread(udp)) { IsBackground = true }.Start();
            new Thread(() => AdvertiseThread(udp, program)) { IsBackground = true }.Start();
            Console.WriteLine("WiSync master {0} ({1} slaves) sending to {2} from {3}, commands there{4}", master.FriendlyId, slaves.Count,
                program, udp.Client.LocalEndPoint, serialPath == null ? "" : " and on USB through " + serialPath);

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2 && SetValue(parts[0], parts[1]))
                {
                    continue;
                }
                if (parts.Length > 0)
                {
                    Console.WriteLine("use: battery N | devices N | bandwidth stop|low|medium|high|auto | quit");
                }
            }
            if (line == null)
            {
                Thread.Sleep(Timeout.Infinite);     // stdin closed: keep running until stopped
            }
        }

        private static bool SetValue(string name, string value)
        {
            uint number;
            BandwidthLevel level;
            lock (stateLock)
            {
                if (name == "bandwidth" && Enum.TryParse("Bandwidth" + value, true, out level))
                {
                    master.Bandwidth.Level = level;
                    return true;
                }
                if (!uint.TryParse(value, out number))
                {
                    return false;
                }
                switch (name)
                {
                    case "battery": master.Battery = number; return true;
                    case "devices": master.DeviceCount = number; return true;
                    default: return false;
                }
            }
        }

        private static void AdvertiseThread(UdpClient udp, IPEndPoint program)
        {
            DateTime next = DateTime.Now;
            while (true)
            {
                byte[] payload;
                lock (stateLock)
                {
                    WiSyncAdvertise advertise = new WiSyncAdvertise { MasterStatus = master.Clone() };
                    advertise.SlaveStatus.AddRange(slaves);
                    Header header = new Header { Common = false, Resource = (long)WiSyncResources.WisyncAdvertise };
                    payload = new DeviceMessage(header, advertise).ToByteArray();
                }
                Send(udp, payload, program);
                next = next.AddSeconds(1);
                TimeSpan wait = next - DateTime.Now;
                if (wait > TimeSpan.Zero)
                {
                    Thread.Sleep(wait);
                }
            }
        }

        private static byte[] FrameBytes(byte[] payload, IWrapper wrapper)
        {
            return new FrameBuilder(payload, wrapper)
                .WithDeviceTypeValue((int)DeviceType.WiSync)
                .WithFrameDirection(FrameDirection.FromDevice)
                .WithHardwareId(hardwareId)
                .Build()
                .ToByteArray();
        }

        private static void Send(UdpClient udp, byte[] payload, IPEndPoint to)
        {
            byte[] frame;
            lock (stateLock)
            {
                frame = FrameBytes(payload, new Aes128CbcHmacWrapper(keyToProgram, hmacKey));
            }
            try
            {
                udp.Send(frame, frame.Length, to);
            }
            catch (SocketException e)
            {
                Console.WriteLine("send to {0} failed: {1}", to, e.Message);
            }
        }

        #region Commands
        private static void CommandThread(UdpClient udp)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] datagram;
                try
                {
                    datagram = udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;    // e.g. the program's port 59500 was closed when a frame arrived
                }
                byte[] reply = Handle(Frame.FromByteArray(datagram), datagram.Length, from.ToString());
                if (reply != null)
                {
                    Send(udp, reply, from);
                }
            }
        }

        // USB (--serial): the panel's frames come out of the pty and the answers go back into it in Crc32Wrapper frames
        private static void SerialThread(Stream input)
        {
            MemoryStream pending = new MemoryStream();
            FrameReader reader = new FrameReader(pending);
            byte[] buffer = new byte[1024];
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                pending.Seek(0, SeekOrigin.End);
                pending.Write(buffer, 0, read);
                pending.Position = 0;
                Frame frame;
                while ((frame = reader.ReadFrame()) != null)
                {
                    byte[] reply = Handle(frame, frame.ToByteArray().Length, "USB");
                    if (reply != null)
                    {
                        byte[] bytes;
                        lock (stateLock)
                        {
                            bytes = FrameBytes(reply, new Crc32Wrapper());
                        }
                        serialOut.Write(bytes, 0, bytes.Length);
                        serialOut.Flush();
                    }
                }
                byte[] rest = new byte[pending.Length - pending.Position];
                pending.Read(rest, 0, rest.Length);
                pending.SetLength(0);
                pending.Write(rest, 0, rest.Length);
            }
            Console.WriteLine("serial port closed");
        }

        // Unwraps, prints and applies a frame from the program; the answer's payload, or null
        private static byte[] Handle(Frame frame, int length, string from)
        {
            DeviceMessage message = null;
            string problem = frame == null ? "not a frame" : null;
            try
            {
                byte[] payload;
                lock (stateLock)
                {
                    payload = frame == null ? null
                        : frame.Header.WrapperTypeValue == (int)WrapperType.Crc32 ? new Crc32Wrapper().Unwrap(frame.Content)
                        : new Aes128CbcHmacWrapper(keyFromProgram, hmacKey).Unwrap(frame.Content);
                }
                message = payload == null ? null : DeviceMessage.FromByteArray(payload, 0);
                problem = problem ?? (message == null ? "no Header" : null);
            }
            catch (WrapperException e)
            {
                problem = e.Message;
            }
            if (problem != null)
            {
                Console.WriteLine("{0} bytes from {1} ignored: {2}", length, from, problem);
                return null;
            }
            Console.WriteLine("frame from {0} (device type {1}, wrapper {2}): header {3}, body {4}", from, frame.Header.DeviceTypeValue,
                (WrapperType)frame.Header.WrapperTypeValue, message.Header, BitConverter.ToString(message.Body));
            lock (stateLock)
            {
                return Apply(message);
            }
        }

        // The answer (a Header of the same resource and the state now), or null for what the master does not handle
        private static byte[] Apply(DeviceMessage message)
        {
            bool write = message.Header.Type == Header.Types.Type.WriteRequest;
            IMessage state;
            switch (message.Header.Common ? (CommonResources)message.Header.Resource : CommonResources.Empty)
            {
                case CommonResources.Bandwidth:
                    if (write)
                    {
                        master.Bandwidth.Level = Bandwidth.Parser.ParseFrom(message.Body).Level;
                    }
                    state = master.Bandwidth;
                    break;
                case CommonResources.Find:
                    if (write)
                    {
                        findState = Find.Parser.ParseFrom(message.Body).State;
                    }
                    if (findState == FindState.FindStart)
                    {
                        Console.WriteLine("*** FIND: WiSync {0} beeps and flashes ***", master.FriendlyId);
                    }
                    state = new Find { State = findState };
                    break;
                case CommonResources.Key:
                    if (write)
                    {
                        foreach (Key key in KeyList.Parser.ParseFrom(message.Body).Keys)
                        {
                            byte[] data = key.Data.ToByteArray();
                            switch (key.Type)
                            {
                                case Key.Types.Type.Aes128Inbound: keyToProgram = data; break;
                                case Key.Types.Type.Aes128Outbound: keyFromProgram = data; break;
                                case Key.Types.Type.HmacSha256: hmacKey = data; break;
                            }
                        }
                    }
                    KeyList keys = new KeyList();
                    keys.Keys.Add(new Key { Type = Key.Types.Type.Aes128Inbound, Data = ByteString.CopyFrom(keyToProgram) });
                    keys.Keys.Add(new Key { Type = Key.Types.Type.Aes128Outbound, Data = ByteString.CopyFrom(keyFromProgram) });
                    keys.Keys.Add(new Key { Type = Key.Types.Type.HmacSha256, Data = ByteString.CopyFrom(hmacKey) });
                    state = keys;
                    break;
                case CommonResources.FriendlyId:
                    if (write)
                    {
                        master.FriendlyId = FriendlyId.Parser.ParseFrom(message.Body).Id;
                    }
                    state = new FriendlyId { Id = master.FriendlyId };
                    break;
                case CommonResources.WifiProfile:
                    if (write)
                    {
                        wifiProfiles = WifiProfileList.Parser.ParseFrom(message.Body);
                    }
                    state = wifiProfiles;
                    break;
                default:
                    Console.WriteLine("not answered: the master handles the common resources Bandwidth, Find, Key, FriendlyId and WifiProfile");
                    return null;
            }
            Console.WriteLine("answered: {0}", state);
            Header header = new Header
            {
                Common = true,
                Type = write ? Header.Types.Type.WriteResponse : Header.Types.Type.ReadResponse,
                Resource = message.Header.Resource,
                Status = 1
            };
            return new DeviceMessage(header, state).ToByteArray();
        }
        #endregion
    }
}
