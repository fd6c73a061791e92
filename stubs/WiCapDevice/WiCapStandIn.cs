// STAND-IN for a WiCap, PrideTia's wireless capnograph and pulse oximeter, as VALMETRA meets it on the network
// (WiCapIO, WiCapDevice, WiCapManagementDialog): the device is not to be had here.
//
// Everything it sends and takes is IV(16) + HMAC-SHA256(32, over IV and ciphertext) + AES-128-CBC ciphertext without
// padding, with the keys of WiCapSettings: SHA-256 of the encryption password, whose first 16 bytes are the program's
// outbound key (the WiCap decrypts with it) and last 16 its inbound key (the WiCap encrypts with it), and the HMAC
// password's bytes (both passwords "password" unless --password / --hmac say otherwise).
// Once a second it sends to UDP 50025 on the host a discovery beacon (record 0x07) and a 256-byte live record (0x01,
// layout of WiCapDevice.UpdateData, CRC-32 in bytes 252-255) with the vitals given, changed by lines typed on stdin:
//     mono WiCapDevice.exe --spo2 97 --pr 72 --etco2 38 --resp 14 --fico2 0 --id WC --host 127.0.0.1
//     spo2 95 | pr 80 | etco2 40 | resp 16 | fico2 1 | battery 760 | snapshot NOTE | continue | new | quit
// (a vital left out or 'none' is sent as 255). The live records are also stored: each patient's records are one
// recording, file "{patient ID}.WCP"; `new` starts another patient, --recordings N (default 2) makes N earlier
// recordings of 90 s at start-up. It takes on UDP 50100 of the host the 32-byte commands of WiCapIO.SendCommand /
// WiCapDevice.SendCommand ([0]=1 [1..16]=unique ID [17]=command [18..27]=data [28..31]=CRC-32), prints them, and
// answers each from its state with a record that carries the command's number in byte 1 (find, snapshots and
// continues of a recording, file list, delete, touch-screen calibration, password reset). On TCP 50100 it answers the
// record requests of WiCapIO (history of the live device and download of a file): 32 bytes [0..15] unique ID,
// [16..23] patient ID, [24..27] DSN, CRC-32, answered with 6 blocks of 5 records from that DSN (256 x 0x45 for a
// record it does not have).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using PrideTia.Framing;

namespace WiCapStandIn
{
    internal static class WiCapStandIn
    {
        private const byte NONE = 255;
        private const int MAX_FILES = 20, MAX_SNAPSHOTS = 10, NOTE_SIZE = 30, MAX_CONTINUES = 64;
        private const uint TOTAL_DISK_MB = 2048;
        // Bytes 206-226 of a live record: CO2 low-red/low-yellow/high-yellow/high-red and no-breath time, RR limits,
        // SpO2 low-red/low-yellow/high-yellow/high-red, PR limits, FiCO2 high-yellow/high-red, barometer 760 mmHg.
        private static readonly byte[] LIMITS = { 10, 20, 50, 60, 20, 5, 8, 30, 40, 85, 90, 101, 105, 40, 50, 120, 140, 5, 10, 0x02, 0xF8 };

        // One patient's records as the WiCap stores them, listed as the file "{patientId}.WCP"
        private class Recording
        {
            internal byte[] patientId;
            internal byte[] guid;
            internal DateTime started;
            internal readonly List<byte[]> records = new List<byte[]>();
            internal readonly List<uint> snapshots = new List<uint>();      // DSNs of the snapshots taken
            internal readonly List<string> notes = new List<string>();
            internal readonly List<uint> continues = new List<uint>();      // DSNs of the "continue" presses

            internal string Id
            {
                get { return Encoding.ASCII.GetString(patientId); }
            }
        }

        private static readonly object stateLock = new object();
        private static readonly Random random = new Random();
        private static byte spo2 = NONE, pr = NONE, etco2 = NONE, resp = NONE, fico2 = NONE;
        private static ushort battery = 830;
        private static byte[] friendlyId = Encoding.ASCII.GetBytes("WC");
        private static byte[] uniqueId;
        private static readonly List<Recording> recordings = new List<Recording>();
        private static double co2Phase, plethPhase;
        private static readonly byte[] keyFromProgram = new byte[16], keyToProgram = new byte[16];
        private static byte[] hmacKey;

        private static void Main(string[] args)
        {
            IPAddress host = IPAddress.Loopback;
            string encryptionPassword = "password", hmacPassword = "password";
            int earlierRecordings = 2;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--host": host = IPAddress.Parse(value); break;
                    case "--id": friendlyId = Ascii(value, 2); break;
                    case "--uid": uniqueId = Ascii(value, 16); break;
                    case "--password": encryptionPassword = value; break;
                    case "--hmac": hmacPassword = value; break;
                    case "--recordings": earlierRecordings = Math.Min(int.Parse(value), MAX_FILES - 1); break;
                    default:
                        if (!SetValue(args[i].TrimStart('-'), value))
                        {
                            Console.WriteLine("option {0} {1} ignored", args[i], value);
                        }
                        break;
                }
            }
            uniqueId = uniqueId ?? Ascii("WICAP000000000" + Encoding.ASCII.GetString(friendlyId), 16);
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(encryptionPassword));
            }
            Array.Copy(hash, 0, keyFromProgram, 0, 16);
            Array.Copy(hash, 16, keyToProgram, 0, 16);
            hmacKey = Encoding.UTF8.GetBytes(hmacPassword);

            for (int k = earlierRecordings; k > 0; k--)
            {
                Recording earlier = NewRecording(DateTime.Now.AddHours(-k));
                for (int s = 0; s < 90; s++)
                {
                    earlier.records.Add(BuildRecord(earlier, earlier.started.AddSeconds(s)));
                }
            }
            NewRecording(DateTime.Now);

            IPEndPoint program = new IPEndPoint(host, 50025);
            UdpClient udp = new UdpClient(new IPEndPoint(host, 50100));
            TcpListener recordListener = new TcpListener(host, 50100);
            recordListener.Start();
            new Thread(() => CommandThread(udp, program)) { IsBackground = true }.Start();
            new Thread(() => RecordRequestThread(recordListener)) { IsBackground = true }.Start();
            new Thread(() => SendThread(udp, program)) { IsBackground = true }.Start();
            Console.WriteLine("WiCap {0} ({1}, patient {2}, {3} earlier recordings) sending to {4}:50025, commands on UDP 50100, records on TCP 50100",
                Encoding.ASCII.GetString(friendlyId), Encoding.ASCII.GetString(uniqueId), Current().Id, earlierRecordings, host);

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                string[] parts = line.Trim().Split(new[] { ' ' }, 2);
                lock (stateLock)
                {
                    if (parts[0] == "snapshot" && Current().snapshots.Count < MAX_SNAPSHOTS)
                    {
                        Current().snapshots.Add((uint)Current().records.Count);
                        Current().notes.Add(parts.Length > 1 ? parts[1] : "");
                        continue;
                    }
                    if (parts[0] == "continue" && Current().continues.Count < MAX_CONTINUES)
                    {
                        Current().continues.Add((uint)Current().records.Count);
                        continue;
                    }
                    if (parts[0] == "new" && recordings.Count < MAX_FILES)
                    {
                        Console.WriteLine("new patient {0}", NewRecording(DateTime.Now).Id);
                        continue;
                    }
                }
                if (parts.Length == 2 && SetValue(parts[0], parts[1]))
                {
                    continue;
                }
                if (parts[0].Length > 0)
                {
                    Console.WriteLine("use: spo2 N | pr N | etco2 N | resp N | fico2 N | battery N | snapshot NOTE | continue | new | quit  (N or 'none'; at most {0} files, {1} snapshots, {2} continues)",
                        MAX_FILES, MAX_SNAPSHOTS, MAX_CONTINUES);
                }
            }
            if (line == null)
            {
                Thread.Sleep(Timeout.Infinite);     // stdin closed: keep running until stopped
            }
        }

        private static byte[] Ascii(string value, int length)
        {
            return Encoding.ASCII.GetBytes(value.PadRight(length, '0').Substring(0, length));
        }

        private static bool SetValue(string name, string value)
        {
            byte number = NONE;
            ushort raw;
            if (name == "battery")
            {
                if (!ushort.TryParse(value, out raw)) return false;
                battery = raw;
                return true;
            }
            if (value != "none" && !byte.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return false;
            }
            lock (stateLock)
            {
                switch (name)
                {
                    case "spo2": spo2 = number; break;
                    case "pr": pr = number; break;
                    case "etco2": etco2 = number; break;
                    case "resp": resp = number; break;
                    case "fico2": fico2 = number; break;
                    default: return false;
                }
            }
            return true;
        }

        private static Recording Current()
        {
            return recordings[recordings.Count - 1];
        }

        // A patient ID is the start time as ddHHmmss; the file GUID 4 random hex digits
        private static Recording NewRecording(DateTime started)
        {
            Recording r = new Recording
            {
                patientId = Encoding.ASCII.GetBytes(started.ToString("ddHHmmss")),
                guid = Encoding.ASCII.GetBytes(random.Next(0x10000).ToString("X4")),
                started = started
            };
            recordings.Add(r);
            return r;
        }

        private static Recording FindRecording(byte[] buffer, int offset)
        {
            return recordings.FirstOrDefault(r => Same(buffer, offset, r.patientId));
        }

        private static bool Same(byte[] buffer, int offset, byte[] value)
        {
            return buffer.Skip(offset).Take(value.Length).SequenceEqual(value);
        }

        #region Records
        private static void SendThread(UdpClient udp, IPEndPoint program)
        {
            DateTime next = DateTime.Now;
            while (true)
            {
                byte[] beacon, record;
                lock (stateLock)
                {
                    beacon = Beacon();
                    Recording current = Current();
                    record = BuildRecord(current, DateTime.Now);
                    current.records.Add(record);
                }
                Send(udp, beacon, program);
                Send(udp, record, program);
                next = next.AddSeconds(1);
                TimeSpan wait = next - DateTime.Now;
                if (wait > TimeSpan.Zero)
                {
                    Thread.Sleep(wait);
                }
            }
        }

        // The record of DSN = the number of records the recording holds, at the given time
        private static byte[] BuildRecord(Recording r, DateTime time)
        {
            byte[] p = NewRecord(256, 0x01);
            p[2] = (byte)time.Hour;
            p[3] = (byte)time.Minute;
            p[4] = (byte)time.Second;
            p[5] = (byte)time.Month;
            p[6] = (byte)time.Day;
            p[7] = (byte)(time.Year - 2000);
            p[8] = etco2;
            p[9] = resp;
            p[10] = fico2;
            p[11] = 0;    // CO2 status OK
            p[12] = spo2;
            p[13] = pr;
            bool xpodValid = spo2 != NONE || pr != NONE;
            p[14] = (byte)(xpodValid ? 0x02 : 0x40);    // green perfusion, or sensor off
            p[15] = (byte)(xpodValid ? 1 : 0);
            WriteUInt32(p, 16, (uint)r.records.Count);

            // CO2: a capnogram at the respiration rate (100 samples a second), pleth at the pulse rate (75)
            double breathsPerSample = (resp == NONE || etco2 == NONE ? 0 : resp) / 60.0 / 100;
            for (int i = 0; i < 100; i++)
            {
                co2Phase += breathsPerSample;
                double t = co2Phase - Math.Floor(co2Phase);
                double level = t < 0.45 ? 0 : t < 0.5 ? (t - 0.45) / 0.05 : t < 0.9 ? 0.9 + 0.1 * (t - 0.5) / 0.4 : Math.Max(0, 1 - (t - 0.9) / 0.04);
                p[20 + i] = (byte)(breathsPerSample == 0 ? 0 : etco2 * level);
            }
            double beatsPerSample = (pr == NONE ? 0 : pr) / 60.0 / 75;
            for (int i = 0; i < 75; i++)
            {
                plethPhase += beatsPerSample;
                double t = plethPhase - Math.Floor(plethPhase);
                double pulse = t < 0.15 ? Math.Sin(t / 0.15 * Math.PI / 2) : Math.Exp(-(t - 0.15) * 4);
                p[120 + i] = (byte)(beatsPerSample == 0 ? 128 : 40 + 170 * pulse);
            }

            Array.Copy(r.patientId, 0, p, 196, 8);
            Array.Copy(friendlyId, 0, p, 204, 2);
            Array.Copy(LIMITS, 0, p, 206, LIMITS.Length);
            Array.Copy(r.guid, 0, p, 227, 4);
            p[231] = (byte)r.snapshots.Count;
            p[232] = (byte)r.continues.Count;
            Array.Copy(uniqueId, 0, p, 233, 16);
            p[249] = (byte)(battery >> 8);
            p[250] = (byte)battery;
            return WithCrc(p);
        }

        // Discovery beacon: free and total storage in MB; WiCapIO reads the total from bytes 25-28, the last of which
        // the CRC-32 takes.
        private static byte[] Beacon()
        {
            byte[] p = NewRecord(32, 0x07);
            Array.Copy(uniqueId, 0, p, 2, 16);
            p[18] = 0;    // status
            Array.Copy(friendlyId, 0, p, 19, 2);
            WriteUInt32(p, 21, FreeMb());
            WriteUInt32(p, 25, TOTAL_DISK_MB);
            return WithCrc(p);
        }

        private static byte[] NewRecord(int length, byte type)
        {
            byte[] p = new byte[length];
            p[0] = 0x01;
            p[1] = type;
            return p;
        }

        private static byte[] WithCrc(byte[] p)
        {
            uint crc = 0;
            CRC32.CalculateCRC32(p, 0, p.Length - 4, ref crc);
            WriteUInt32(p, p.Length - 4, crc);
            return p;
        }

        private static void WriteUInt32(byte[] p, int offset, uint value)
        {
            p[offset] = (byte)(value >> 24);
            p[offset + 1] = (byte)(value >> 16);
            p[offset + 2] = (byte)(value >> 8);
            p[offset + 3] = (byte)value;
        }

        private static void Send(UdpClient udp, byte[] record, IPEndPoint program)
        {
            byte[] datagram = Seal(record);
            try
            {
                udp.Send(datagram, datagram.Length, program);
            }
            catch (SocketException e)
            {
                Console.WriteLine("send to {0} failed: {1}", program, e.Message);
            }
        }
        #endregion

        #region Encryption
        private static byte[] Seal(byte[] plain)
        {
            byte[] iv = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(iv);
            }
            byte[] cipher = Crypt(plain, 0, plain.Length, keyToProgram, iv, true);
            return iv.Concat(Hmac(iv, cipher)).Concat(cipher).ToArray();
        }

        // The plaintext of IV + HMAC + ciphertext in data[offset..offset+length), null when the HMAC does not match
        private static byte[] Open(byte[] data, int offset, int length)
        {
            byte[] iv = data.Skip(offset).Take(16).ToArray();
            byte[] cipher = data.Skip(offset + 48).Take(length - 48).ToArray();
            if (length < 64 || cipher.Length % 16 != 0 || !Hmac(iv, cipher).SequenceEqual(data.Skip(offset + 16).Take(32)))
            {
                return null;
            }
            return Crypt(cipher, 0, cipher.Length, keyFromProgram, iv, false);
        }

        private static byte[] Crypt(byte[] data, int offset, int length, byte[] key, byte[] iv, bool encrypt)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.None;
                aes.Key = key;
                aes.IV = iv;
                using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                {
                    return transform.TransformFinalBlock(data, offset, length);
                }
            }
        }

        private static byte[] Hmac(byte[] iv, byte[] cipher)
        {
            using (HMACSHA256 hmac = new HMACSHA256(hmacKey))
            {
                return hmac.ComputeHash(iv.Concat(cipher).ToArray());
            }
        }
        #endregion

        #region Commands (UDP 50100)
        private static readonly Dictionary<byte, string> COMMAND_NAMES = new Dictionary<byte, string>
        {
            { 1, "live data" }, { 2, "find" }, { 3, "snapshots" }, { 4, "continues" }, { 5, "list files" },
            { 6, "delete file" }, { 7, "discovery" }, { 8, "keep-alive" }, { 9, "quick trend" },
            { 10, "snapshots of file" }, { 11, "continues of file" }, { 12, "touch-screen calibration" },
            { 13, "reset admin password" }, { 200, "test case" }
        };

        private static void CommandThread(UdpClient udp, IPEndPoint program)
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
                    continue;
                }
                byte[] c = Open(datagram, 0, datagram.Length);
                if (c == null || c.Length != 32 || c[0] != 0x01 || !CRC32.ValidateCRC32(c, 0, 32) || !Same(c, 1, uniqueId))
                {
                    Console.WriteLine("{0} bytes from {1} ignored: {2}", datagram.Length, from,
                        c == null ? "wrong HMAC or size" : "not a command for " + Encoding.ASCII.GetString(uniqueId));
                    continue;
                }
                string name;
                COMMAND_NAMES.TryGetValue(c[17], out name);
                Console.WriteLine("command {0} ({1}) received from {2}, data {3}", c[17], name ?? "unknown", from,
                    BitConverter.ToString(c, 18, 10));
                byte[] reply;
                lock (stateLock)
                {
                    reply = ApplyCommand(c[17], c);
                }
                if (reply != null)
                {
                    Send(udp, reply, program);
                }
            }
        }

        // The answer (byte 1 = the command) from the WiCap's state, or null when there is none to give
        private static byte[] ApplyCommand(byte command, byte[] c)
        {
            byte[] p;
            Recording r = FindRecording(c, 18);    // the commands that name a file give its patient ID in data 0-7
            switch (command)
            {
                case 2:
                case 12:
                case 13:
                    Console.WriteLine(command == 2 ? "*** FIND: WiCap {0} beeps and flashes ***"
                        : command == 12 ? "*** WiCap {0} will calibrate its touch screen at the next power-on ***"
                        : "*** WiCap {0}: admin passwords reset to 0000 ***", Encoding.ASCII.GetString(friendlyId));
                    p = NewRecord(32, command);
                    Array.Copy(uniqueId, 0, p, 2, 16);
                    return WithCrc(p);
                case 3:
                case 10:
                    if (r == null)
                    {
                        Console.WriteLine("no such file");
                        return null;
                    }
                    p = NewRecord(384, command);
                    Array.Copy(r.patientId, 0, p, 2, 8);
                    for (int i = 0; i < r.snapshots.Count; i++)
                    {
                        WriteUInt32(p, 10 + 4 * i, r.snapshots[i]);
                        Array.Copy(Ascii(r.notes[i].PadRight(NOTE_SIZE, '\0'), NOTE_SIZE), 0, p, 50 + NOTE_SIZE * i, NOTE_SIZE);
                    }
                    Array.Copy(uniqueId, 0, p, 350, 16);
                    return WithCrc(p);
                case 4:
                case 11:
                    if (r == null)
                    {
                        Console.WriteLine("no such file");
                        return null;
                    }
                    p = NewRecord(288, command);
                    Array.Copy(r.patientId, 0, p, 2, 8);
                    for (int i = 0; i < r.continues.Count; i++)
                    {
                        WriteUInt32(p, 10 + 4 * i, r.continues[i]);
                    }
                    Array.Copy(uniqueId, 0, p, 266, 16);
                    return WithCrc(p);
                case 5:
                    return FileList();
                case 6:
                    if (r == null || r == Current())
                    {
                        Console.WriteLine(r == null ? "no such file" : "file {0}.WCP is being recorded: not deleted", r?.Id);
                        return null;
                    }
                    recordings.Remove(r);
                    Console.WriteLine("file {0}.WCP deleted", r.Id);
                    p = NewRecord(48, command);
                    Array.Copy(FileName(r), 0, p, 2, 13);
                    Array.Copy(uniqueId, 0, p, 16, 16);
                    return WithCrc(p);
            }
            Console.WriteLine("command not answered");
            return null;
        }

        // File list: [2..17] unique ID, [18] count, 20 x 13-byte names, 20 FAT times, 20 FAT dates (little-endian),
        // 20 sizes in bytes (little-endian), total and free storage in MB (big-endian)
        private static byte[] FileList()
        {
            byte[] p = NewRecord(464, 0x05);
            Array.Copy(uniqueId, 0, p, 2, 16);
            p[18] = (byte)recordings.Count;
            for (int i = 0; i < recordings.Count; i++)
            {
                Recording r = recordings[i];
                DateTime written = r.started.AddSeconds(r.records.Count);
                int time = written.Hour << 11 | written.Minute << 5 | written.Second / 2;
                int date = (written.Year - 1980) << 9 | written.Month << 5 | written.Day;
                int size = r.records.Count * 256;
                Array.Copy(FileName(r), 0, p, 19 + 13 * i, 13);
                p[279 + 2 * i] = (byte)time;
                p[280 + 2 * i] = (byte)(time >> 8);
                p[319 + 2 * i] = (byte)date;
                p[320 + 2 * i] = (byte)(date >> 8);
                BitConverter.GetBytes(size).CopyTo(p, 359 + 4 * i);
            }
            WriteUInt32(p, 439, TOTAL_DISK_MB);
            WriteUInt32(p, 443, FreeMb());
            return WithCrc(p);
        }

        private static uint FreeMb()
        {
            return TOTAL_DISK_MB - (uint)((recordings.Sum(r => r.records.Count * 256L) + 1048575) / 1048576);
        }

        private static byte[] FileName(Recording r)
        {
            return Ascii(r.Id + ".WCP\0", 13);
        }
        #endregion

        #region Records on request (TCP 50100)
        private static void RecordRequestThread(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => ServeRecords(client)) { IsBackground = true }.Start();
            }
        }

        // WiCapIO keeps the connection open and sends its next request on it
        private static void ServeRecords(TcpClient client)
        {
            EndPoint peer = client.Client.RemoteEndPoint;
            byte[] missing = Enumerable.Repeat((byte)0x45, 256).ToArray();
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    byte[] request = new byte[80];
                    while (ReadFully(stream, request))
                    {
                        byte[] q = Open(request, 0, 80);
                        if (q == null || !CRC32.ValidateCRC32(q, 0, 32) || !Same(q, 0, uniqueId))
                        {
                            Console.WriteLine("record request from {0} ignored", peer);
                            continue;
                        }
                        uint first = (uint)(q[24] << 24 | q[25] << 16 | q[26] << 8 | q[27]);
                        List<byte> reply = new List<byte>();
                        int found = 0;
                        lock (stateLock)
                        {
                            Recording r = FindRecording(q, 16);
                            for (int block = 0; block < 6; block++)
                            {
                                byte[] records = new byte[5 * 256];
                                for (int i = 0; i < 5; i++)
                                {
                                    long dsn = first + block * 5 + i;
                                    bool have = r != null && dsn < r.records.Count;
                                    Array.Copy(have ? r.records[(int)dsn] : missing, 0, records, i * 256, 256);
                                    found += have ? 1 : 0;
                                }
                                reply.AddRange(Seal(records));
                            }
                        }
                        Console.WriteLine("record request from {0}: patient {1}, DSN {2}-{3}, {4} of 30 records sent",
                            peer, Encoding.ASCII.GetString(q, 16, 8), first, first + 29, found);
                        stream.Write(reply.ToArray(), 0, reply.Count);
                    }
                }
            }
            catch (IOException)
            {
            }
            Console.WriteLine("record connection from {0} closed", peer);
        }

        private static bool ReadFully(NetworkStream stream, byte[] buffer)
        {
            int total = 0;
            while (total < buffer.Length)
            {
                int read = stream.Read(buffer, total, buffer.Length - total);
                if (read == 0)
                {
                    return false;
                }
                total += read;
            }
            return true;
        }
        #endregion
    }
}
