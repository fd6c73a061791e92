// STAND-IN for a WVSM, PrideTia's wireless vital-signs monitor, as VALMETRA meets it on the network (firmware that
// sends legacy packets, packet version 170): the device is not to be had here.
//
// Once a second it sends a 512-byte live packet (layout read by WvsmIO.ValidateData and WvsmDevice.UpdateData) to
// UDP 2001 on the host, with the vitals given on its command line and changed by lines typed on stdin:
//     mono WvsmDevice.exe --hr 72 --spo2 98 --sys 120 --dia 80 --temp 98.6 --resp 16 --id AB --host 127.0.0.1
//     hr 80 | spo2 95 | bp 130/85 | temp 99.1 | resp 18 | battery 50 | quit     (a vital left out is "none")
// --run (runId, default the time as HHmm) and --hwid (hardware ID, default "00" + friendly ID) take 4 ASCII characters.
// It listens on the same host for the 20-byte commands of WvsmDevice.SendCommand on UDP 2004, prints them, applies
// those that set what the packet carries (configuration, alarm limits, low-power mode, BP, manual GCS, respiration and
// temperature) and acknowledges each by its number in packet bytes 474/476/478/480/482
// (WvsmDevice.UpdateData -> Device.ClearCommand). It serves the history requests of WvsmIO.HistoricalDataThread on
// TCP 2006: 8 bytes FF 00 dsnHi dsnMid dsnLo sum FE mode, answered with the 10 packets it sent from that DSN on
// (5120 bytes, 512 x '?' for a DSN it did not send).
// --framed makes it a WVSM with the packet library (packet version 173): each packet goes in a PrideTia.Framing frame
// (device type WVSM, from the device, hardware ID from --hwid) to UDP 59500 (DeviceIO -> WvsmIO), wrapped by
// Aes128CbcWrapper with the program's inbound WVSM key of the passphrase --key (default "password"; WvsmSettings: the
// last 16 bytes of its SHA-256). --serial PATH sends the frames into PATH instead, the other end of a pty that the
// FTD2XX stand-in opens as a USB WVSM (WvsmFTDI), wrapped with the key WvsmFTDI reads USB frames with, the program's
// outbound one (the first 16 bytes). History requests in frames (wrapped with the program's outbound key) are answered
// in five frames of two packets each. From PATH it takes the program's Crc32Wrapper frames: a KeyList (resource 3) gives
// it the keys it sends with from then on, and reads and writes of its WifiProfile (resource 7) are answered.
// Framed, the program sends its commands in frames wrapped with its outbound key (WvsmDevice.CreatePacketLibCommand):
// into PATH, or on the network to UDP 59500 of the device's own address, where --framed takes them (and history
// requests on TCP 2006 of its own address); as the program holds UDP 59500 on its host, the framed stand-in runs on
// another host (see the README). They are applied and acknowledged as those on UDP 2004.
// --minicap makes it a framed WVSM with a MiniCap, a Masimo CO2 module (packet version 174, byte 23 bit 3, vendor 2 in
// byte 44): EtCO2 and FiCO2 (given in mmHg, sent in 0.1 % at 1013 hPa) in 469/472, the CO2 respiration rate in 473,
// the CO2 wave (in mmHg) in 486-495, status bytes 7 (co2Status), 12 (co2Data1) and 13 (co2Data2: units in bits 0-1,
// side stream bit 5, zeroing bit 3), pressure in 8-9, O2 compensation in 10, module ready and pump in 14; every other
// packet carries its CO2 alarm limits (497 = 255). It applies the MiniCap commands: alarms (21), gas compensation (22),
// zero (23), units (24) and pump start/stop (25/26):
//     mono WvsmDevice.exe --minicap --etco2 38 --fico2 0 --rr 14 --co2data1 0 --co2data2 0x20 --co2status 0 --host 10.0.0.1
//     etco2 40 | fico2 2 | rr 16 | co2data1 0x80 | co2data2 0x60 | co2status 0x02     (status bytes decimal or 0x..)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Google.Protobuf;
using PrideTia.Framing;
using PrideTia.Protobufs;

namespace WvsmStandIn
{
    internal static class WvsmStandIn
    {
        private const byte NONE = 255;
        private const int ECG_SAMPLES = 230;
        private const int PLETH_SAMPLES = 75;
        private static readonly byte[] SYNC = { 0xFF, 0x00, 0xFE, 0x01, 0xFD, 0x02, 0xFC, 0x03, 0xFB, 0x04, 0xFA };
        // Alarm limits as the packet carries them (497-510): HR, Sys, Dia low-yellow/low-red/high-yellow/high-red,
        // SpO2 low-yellow/low-red; the values are the defaults WvsmDevice.UpdateData takes for repeater-trim packets.
        private static readonly byte[] DEFAULT_LIMITS = { 60, 45, 110, 140, 90, 70, 160, 200, 50, 40, 90, 100, 90, 85 };

        private static readonly object stateLock = new object();
        private static byte hr = NONE, spo2 = NONE, sys = NONE, dia = NONE, temperature = NONE, resp = NONE;
        private static byte battery = 100;
        private static byte[] friendlyId = Encoding.ASCII.GetBytes("AB");
        private static byte[] runId;
        private static byte[] hardwareId;
        private static byte[] limits = (byte[])DEFAULT_LIMITS.Clone();
        // Settings of the configuration command (7) and the low-power-mode command (200)
        private static byte ecgScale = 1, autoBp, bpMode, hrSource = 1, bpInterval, ecgGain, extendedMode;
        private static byte[] lowPower = new byte[4];
        private static byte[] gcs = new byte[3];    // manual GCS E, V, M (command 13); 0 = none
        private static int bpSecondsLeft;     // a BP measurement started by command 1 runs for a few seconds
        private static bool newBpReading;
        private static readonly List<byte> commandsToAcknowledge = new List<byte>();
        private static readonly Dictionary<uint, byte[]> sentPackets = new Dictionary<uint, byte[]>();
        private static uint dsn;
        private static double ecgPhase, plethPhase = -0.25;    // the pulse reaches the finger after the R wave
        private static bool framed, miniCap;
        // MiniCap (--minicap): EtCO2 and FiCO2 in mmHg, its respiration rate, status bytes, O2 compensation (command 22),
        // pump (25/26), a zero (23) running for a few seconds, and its CO2 alarm limits (command 21, packet 498-507)
        private const int CO2_PRESSURE = 1013;     // hPa
        private static byte etco2 = NONE, fico2 = NONE, co2Resp = NONE, co2Status, co2Data1, co2Data2 = 0x20, o2Compensation;
        private static bool pumpOff;
        private static int co2ZeroSecondsLeft;
        private static double co2Phase;
        private static byte[] co2Limits = { 20, 30, 60, 70, 5, 8, 30, 40, 5, 10 };
        // keyToProgram wraps what it sends on the network, keyFromProgram what it takes from there and what it sends by USB
        private static byte[] keyToProgram = new byte[16], keyFromProgram = new byte[16];
        private static Stream serialOut;
        private static WifiProfile wifiProfile = new WifiProfile
        {
            Ssid = "WARD-WIFI", SecurityType = WifiProfile.Types.SecurityType.Wpa2, SecurityKey = "wifi-pass",
            IpAssign = WifiProfile.Types.IPAssign.Dhcp, DstIp = 0x7F000001, SrcPort = 59500, DstPort = 59500
        };

        private static void Main(string[] args)
        {
            IPAddress host = IPAddress.Loopback;
            runId = Encoding.ASCII.GetBytes(DateTime.Now.ToString("HHmm"));
            string passphrase = "password", serialPath = null;
            List<string> options = new List<string>(args);
            miniCap = options.Remove("--minicap");
            framed = options.Remove("--framed") | miniCap;
            args = options.ToArray();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--host": host = IPAddress.Parse(value); break;
                    case "--key": passphrase = value; break;
                    case "--serial": serialPath = value; framed = true; break;
                    case "--id": friendlyId = Ascii(value, 2); break;
                    case "--run": runId = Ascii(value, 4); break;
                    case "--hwid": hardwareId = Ascii(value, 4); break;
                    default:
                        if (!SetVital(args[i].TrimStart('-'), value))
                        {
                            Console.WriteLine("option {0} {1} ignored", args[i], value);
                        }
                        break;
                }
            }
            hardwareId = hardwareId ?? Ascii("00" + Encoding.ASCII.GetString(friendlyId), 4);
            using (SHA256 sha = SHA256.Create())
            {
                byte[] keys = sha.ComputeHash(Encoding.UTF8.GetBytes(passphrase));
                Array.Copy(keys, 0, keyFromProgram, 0, 16);
                Array.Copy(keys, 16, keyToProgram, 0, 16);
            }
            if (serialPath != null)
            {
                serialOut = new FileStream(serialPath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
                Stream serialIn = new FileStream(serialPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                new Thread(() => SerialThread(serialIn)) { IsBackground = true }.Start();
            }

            // a framed WVSM on the network takes commands on UDP 59500 of its own address, a legacy one on UDP 2004
            bool framedOnNetwork = framed && serialPath == null;
            // not shared: Mono would let it share the port with the program's socket and take the frames sent to the program
            UdpClient udp = new UdpClient(AddressFamily.InterNetwork) { ExclusiveAddressUse = true };
            try
            {
                udp.Client.Bind(framedOnNetwork ? new IPEndPoint(IPAddress.Any, 59500) : new IPEndPoint(host, 2004));
            }
            catch (SocketException e)
            {
                Console.WriteLine("UDP {0} not to be had here ({1}){2}", framedOnNetwork ? 59500 : 2004, e.Message, framedOnNetwork
                    ? ": the program holds it on its host, run the framed stand-in on another host (README)" : "");
                return;
            }
            TcpListener historyListener = new TcpListener(framedOnNetwork ? IPAddress.Any : host, 2006);
            historyListener.Start();
            new Thread(() => CommandThread(udp)) { IsBackground = true }.Start();
            new Thread(() => HistoryThread(historyListener)) { IsBackground = true }.Start();
            new Thread(() => SendThread(udp, new IPEndPoint(host, framed ? 59500 : 2001))) { IsBackground = true }.Start();
            Console.WriteLine("WVSM {0} (run {1}, hardware {2}) sending {3}to {4}, commands {5}, history on TCP 2006",
                Encoding.ASCII.GetString(friendlyId), Encoding.ASCII.GetString(runId), Encoding.ASCII.GetString(hardwareId),
                framed ? "frames with the key of \"" + passphrase + "\" " : "", serialPath ?? host + (framed ? ":59500" : ":2001"),
                serialPath != null ? "from " + serialPath : framedOnNetwork ? "on UDP 59500" : "on UDP 2004");

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2 && SetVital(parts[0], parts[1]))
                {
                    continue;
                }
                if (parts.Length > 0)
                {
                    Console.WriteLine("use: hr N | spo2 N | bp SYS/DIA | temp DEGF | resp N | battery N | quit  (N or 'none')" +
                        (miniCap ? "\n     etco2 MMHG | fico2 MMHG | rr N | co2status B | co2data1 B | co2data2 B  (B: 0-255 or 0x00-0xFF)" : ""));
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

        private static bool SetVital(string name, string value)
        {
            bool none = value == "none";
            double number = 0;
            int hex;
            if (value.StartsWith("0x") && int.TryParse(value.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out hex))
            {
                number = hex;
            }
            else if (!none && !double.TryParse(value.Split('/')[0], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return false;
            }
            lock (stateLock)
            {
                switch (name)
                {
                    case "hr": hr = none ? NONE : (byte)number; break;
                    case "spo2": spo2 = none ? NONE : (byte)number; break;
                    case "sys": sys = none ? NONE : (byte)number; newBpReading = true; break;
                    case "dia": dia = none ? NONE : (byte)number; newBpReading = true; break;
                    case "bp":
                        string[] sysDia = value.Split('/');
                        byte diastolic = NONE;
                        if (!none && (sysDia.Length != 2 || !byte.TryParse(sysDia[1], out diastolic))) return false;
                        sys = none ? NONE : (byte)number;
                        dia = diastolic;
                        newBpReading = true;
                        break;
                    // the packet carries degrees Fahrenheit as (F - 85) * 10 (Helper's conversion)
                    case "temp": temperature = none ? NONE : (byte)Math.Round((number - 85) * 10); break;
                    case "resp": resp = none ? NONE : (byte)number; break;
                    case "battery": battery = (byte)number; break;
                    case "etco2": etco2 = none ? NONE : (byte)number; break;
                    case "fico2": fico2 = none ? NONE : (byte)number; break;
                    case "rr": co2Resp = none ? NONE : (byte)number; break;
                    case "co2status": co2Status = (byte)number; break;
                    case "co2data1": co2Data1 = (byte)number; break;
                    case "co2data2": co2Data2 = (byte)number; break;
                    default: return false;
                }
            }
            return true;
        }

        #region Live packets
        private static void SendThread(UdpClient udp, IPEndPoint destination)
        {
            DateTime next = DateTime.Now;
            while (true)
            {
                byte[] packet;
                lock (stateLock)
                {
                    dsn++;
                    packet = BuildPacket();
                    sentPackets[dsn] = packet;
                    if (framed)
                    {
                        packet = FrameBytes(packet, new Aes128CbcWrapper(serialOut != null ? keyFromProgram : keyToProgram));
                    }
                }
                try
                {
                    if (serialOut != null)
                    {
                        WriteSerial(packet);
                    }
                    else
                    {
                        udp.Send(packet, packet.Length, destination);
                    }
                }
                catch (Exception e) when (e is SocketException || e is IOException)
                {
                    Console.WriteLine("send to {0} failed: {1}", destination, e.Message);
                }
                next = next.AddSeconds(1);
                TimeSpan wait = next - DateTime.Now;
                if (wait > TimeSpan.Zero)
                {
                    Thread.Sleep(wait);
                }
            }
        }

        private static byte[] BuildPacket()
        {
            byte[] p = new byte[512];
            Array.Copy(friendlyId, 0, p, 1, 2);
            Array.Copy(runId, 0, p, 3, 4);
            for (int i = 7; i < 15; i++)
            {
                p[i] = (byte)'?';    // no medical ID
            }
            p[15] = (byte)(dsn >> 16);
            p[16] = (byte)(dsn >> 8);
            p[17] = (byte)dsn;
            p[18] = battery;
            p[19] = ecgScale;
            p[20] = autoBp;
            p[21] = bpMode;
            p[23] = hrSource;
            p[24] = 1;    // no pacemaker
            p[25] = bpInterval;
            p[27] = spo2;
            p[28] = hr;
            p[29] = (byte)(spo2 == NONE ? 0x40 : 0x02);    // sensor off, or green perfusion
            bool bpValid = sys != NONE && dia != NONE && sys >= dia;
            p[30] = bpValid ? (byte)(sys - dia) : NONE;
            p[31] = bpValid ? dia : NONE;
            p[32] = (byte)(bpValid ? 0 : 1);
            if (bpSecondsLeft > 0 && --bpSecondsLeft == 0)
            {
                newBpReading = true;
            }
            p[33] = (byte)(newBpReading ? 1 : 0);
            newBpReading = false;
            p[34] = (byte)(bpSecondsLeft > 0 ? 1 : 0);
            Array.Copy(hardwareId, 0, p, 35, 4);
            Array.Copy(lowPower, 0, p, 39, 4);
            p[43] = (byte)(framed ? 173 : 170);    // 170: legacy, no framing or encryption; 173: packet library

            double beatsPerSample = (hr == NONE ? 0 : hr) / 60.0 / ECG_SAMPLES;
            for (int i = 0; i < ECG_SAMPLES; i += 2)
            {
                int s0 = EcgSample(ref ecgPhase, beatsPerSample);
                int s1 = EcgSample(ref ecgPhase, beatsPerSample);
                int j = 45 + i / 2 * 3;
                p[j] = (byte)(s0 >> 4);
                p[j + 1] = (byte)(((s0 & 0x0F) << 4) | (s1 >> 8));
                p[j + 2] = (byte)s1;
            }
            beatsPerSample = (hr == NONE || spo2 == NONE ? 0 : hr) / 60.0 / PLETH_SAMPLES;
            for (int i = 0; i < PLETH_SAMPLES; i++)
            {
                plethPhase += beatsPerSample;
                double t = plethPhase - Math.Floor(plethPhase);
                double pulse = t < 0.15 ? Math.Sin(t / 0.15 * Math.PI / 2) : Math.Exp(-(t - 0.15) * 4) + 0.1 * Gauss(t, 0.45, 0.04);
                p[391 + i] = (byte)(beatsPerSample == 0 ? 128 : 40 + 170 * Math.Min(pulse, 1));
            }

            Array.Copy(gcs, 0, p, 466, 3);
            p[470] = temperature;
            p[471] = resp;
            for (int i = 0; i < 5 && commandsToAcknowledge.Count > 0; i++)
            {
                p[474 + 2 * i] = commandsToAcknowledge[0];
                commandsToAcknowledge.RemoveAt(0);
            }
            p[484] = ecgGain;
            p[485] = extendedMode;
            Array.Copy(SYNC, 0, p, 486, SYNC.Length);
            Array.Copy(limits, 0, p, 497, limits.Length);
            if (miniCap)
            {
                AddMiniCap(p);
            }
            byte sum = 0;
            for (int i = 0; i < 511; i++)
            {
                sum += p[i];
            }
            p[511] = sum;
            return p;
        }

        // The MiniCap as WvsmDevice.UpdateData reads a Masimo module (vendor 2) and ExtractWaveforms its wave
        private static void AddMiniCap(byte[] p)
        {
            p[7] = co2Status;
            p[8] = CO2_PRESSURE >> 8;
            p[9] = CO2_PRESSURE & 0xFF;
            p[10] = o2Compensation;
            p[11] = 0;
            p[12] = co2Data1;
            if (co2ZeroSecondsLeft > 0 && --co2ZeroSecondsLeft == 0)
            {
                co2Data2 &= 0xBF;    // zeroed: no more "zeroing required"
            }
            p[13] = (byte)(co2Data2 | (co2ZeroSecondsLeft > 0 ? 0x08 : 0));
            p[14] = (byte)(0x04 | (pumpOff ? 0x01 : 0));    // module ready, pump on or off
            p[23] |= 0x08;
            p[43] = 174;
            p[44] = 2;
            p[469] = Co2Byte(etco2);
            p[472] = Co2Byte(fico2);
            p[473] = co2Resp;
            byte low = fico2 == NONE ? (byte)0 : fico2, high = etco2 == NONE ? (byte)0 : etco2;
            double breathsPerSample = (co2Resp == NONE ? 0 : co2Resp) / 60.0 / 10;
            for (int i = 0; i < 10; i++)    // FiCO2 while breathing in, rising to the EtCO2 plateau while breathing out
            {
                co2Phase += breathsPerSample;
                double t = co2Phase - Math.Floor(co2Phase);
                double level = t < 0.45 ? 0 : t < 0.55 ? 9 * (t - 0.45) : t < 0.9 ? 0.9 + (t - 0.55) / 3.5 : (1 - t) * 10;
                p[486 + i] = (byte)(low + (high - low) * level);
            }
            if (dsn % 2 == 1)    // every other packet carries the CO2 alarm limits in place of the others
            {
                p[497] = 255;
                Array.Copy(co2Limits, 0, p, 498, co2Limits.Length);
            }
        }

        // mmHg to the 0.1 % the packet carries (WvsmDevice.ConvertCo2TommHg shows it back as the same whole mmHg)
        private static byte Co2Byte(byte mmHg)
        {
            return mmHg == NONE ? NONE : (byte)Math.Min(250, Math.Ceiling(mmHg / (CO2_PRESSURE * 0.00075)));
        }

        // 12-bit ECG on the amplifier's 1.25 V baseline (1551 of 4096 at 3.3 V): P wave, QRS complex and T wave in each beat
        private static int EcgSample(ref double phase, double beatsPerSample)
        {
            phase += beatsPerSample;
            double t = phase - Math.Floor(phase);
            double mv = 0.15 * Gauss(t, 0.15, 0.025) - 0.1 * Gauss(t, 0.27, 0.008) + 1.2 * Gauss(t, 0.30, 0.01)
                        - 0.25 * Gauss(t, 0.33, 0.01) + 0.3 * Gauss(t, 0.55, 0.04);
            return 1551 + (int)(mv * 600);
        }

        private static double Gauss(double t, double centre, double width)
        {
            return Math.Exp(-(t - centre) * (t - centre) / (2 * width * width));
        }
        #endregion

        #region Commands (UDP 2004)
        private static readonly Dictionary<byte, string> COMMAND_NAMES = new Dictionary<byte, string>
        {
            { 1, "take BP" }, { 2, "stop BP" }, { 6, "find" }, { 7, "edit configuration" }, { 11, "medical ID" },
            { 13, "GCS" }, { 15, "resp" }, { 16, "temperature" }, { 19, "alarms" }, { 20, "factory default" },
            { 21, "miniCap alarms" }, { 22, "gas compensation" }, { 23, "CO2 zero" }, { 24, "CO2 units" },
            { 25, "CO2 pump start" }, { 26, "CO2 pump stop" }, { 200, "low-power mode" }
        };

        private static void CommandThread(UdpClient udp)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] c;
                try
                {
                    c = udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;    // e.g. the program's port 2001 was closed when a packet arrived
                }
                Frame frame = Frame.FromByteArray(c);    // framed (UDP 59500): wrapped by WvsmDevice.CreatePacketLibCommand
                HandleCommand(frame == null ? c : UnwrapCommand(frame, from), from);
            }
        }

        private static byte[] UnwrapCommand(Frame frame, object from)
        {
            try
            {
                return new Aes128CbcWrapper(keyFromProgram).Unwrap(frame.Content);
            }
            catch (WrapperException)
            {
                Console.WriteLine("frame (wrapper {0}, {1} bytes) from {2} does not open with the program's outbound key",
                    frame.Header.WrapperTypeValue, frame.Content.Length, from);
                return null;
            }
        }

        private static void HandleCommand(byte[] c, object from)
        {
            if (c == null)
            {
                return;
            }
            byte sum = 0;
            for (int i = 0; i < 18 && i < c.Length; i++)
            {
                sum += c[i];
            }
            if (c.Length != 20 || c[0] != 0xFF || c[18] != sum)
            {
                Console.WriteLine("{0} bytes from {1} ignored: not a WVSM command", c.Length, from);
                return;
            }
            string name;
            COMMAND_NAMES.TryGetValue(c[1], out name);
            Console.WriteLine("command {0} ({1}) received from {2}, data {3}", c[1], name ?? "unknown", from,
                BitConverter.ToString(c, 2, 16));
            lock (stateLock)
            {
                ApplyCommand(c[1], c);
                if (!commandsToAcknowledge.Contains(c[1]))
                {
                    commandsToAcknowledge.Add(c[1]);
                }
            }
        }

        // The data layouts are those of WvsmDevice.CreateConfigurationCommand/CreateAlarmsCommand/CreateLPMCommand
        // and CreateGcsCommand/CreateRespirationCommand/CreateTemperatureCommand,
        // CreateMiniCapAlarmsCommand/CreateMiniCapGasCompCommand/CreateMiniCapCo2UnitsCommand;
        // the command's 16 data bytes start at c[2].
        private static void ApplyCommand(byte command, byte[] c)
        {
            switch (command)
            {
                case 1:
                    bpSecondsLeft = 5;
                    break;
                case 2:
                    bpSecondsLeft = 0;
                    break;
                case 6:
                    Console.WriteLine("*** FIND: WVSM {0} beeps and flashes ***", Encoding.ASCII.GetString(friendlyId));
                    break;
                case 7:
                    Array.Copy(c, 2, friendlyId, 0, 2);
                    autoBp = c[6];
                    bpInterval = c[7];
                    ecgScale = c[9];
                    hrSource = (byte)(c[10] & 0x01);
                    bpMode = c[11];
                    ecgGain = c[12];
                    extendedMode = c[13];
                    break;
                case 19:
                    Array.Copy(c, 4, limits, 0, 12);    // HR, Sys and Dia limits
                    limits[12] = c[2];                   // SpO2 low yellow
                    limits[13] = c[3];                   // SpO2 low red
                    break;
                case 20:
                    limits = (byte[])DEFAULT_LIMITS.Clone();
                    break;
                case 13:
                    Array.Copy(c, 2, gcs, 0, 3);
                    break;
                case 15:
                    resp = c[2];
                    break;
                case 16:
                    temperature = c[2];
                    break;
                case 200:
                    Array.Copy(c, 2, lowPower, 0, 4);
                    break;
                case 21:
                    Array.Copy(c, 2, co2Limits, 0, co2Limits.Length);
                    break;
                case 22:
                    o2Compensation = c[3];
                    break;
                case 23:
                    co2ZeroSecondsLeft = 5;
                    break;
                case 24:
                    co2Data2 = (byte)(co2Data2 & 0xFC | c[2] & 0x03);
                    break;
                case 25:
                case 26:
                    pumpOff = command == 26;
                    Console.WriteLine("*** CO2 pump {0} ***", pumpOff ? "off" : "on");
                    break;
            }
        }
        #endregion

        #region Frames (--framed, --serial)
        private static byte[] FrameBytes(byte[] payload, IWrapper wrapper)
        {
            uint hid = (uint)(hardwareId[0] << 24 | hardwareId[1] << 16 | hardwareId[2] << 8 | hardwareId[3]);
            return new FrameBuilder(payload, wrapper).WithDeviceTypeValue((int)DeviceType.WVSM)
                .WithFrameDirection(FrameDirection.FromDevice).WithHardwareId(new HardwareId(hid)).Build().ToByteArray();
        }

        private static void WriteSerial(byte[] data)
        {
            lock (serialOut)
            {
                serialOut.Write(data, 0, data.Length);
                serialOut.Flush();
            }
        }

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
                    HandleSerialFrame(frame);
                }
                byte[] rest = new byte[pending.Length - pending.Position];
                pending.Read(rest, 0, rest.Length);
                pending.SetLength(0);
                pending.Write(rest, 0, rest.Length);
            }
            Console.WriteLine("serial port closed");
        }

        private static void HandleSerialFrame(Frame frame)
        {
            if (frame.Header.WrapperTypeValue == (int)WrapperType.Aes128Cbc)    // a command (WvsmDevice.CreatePacketLibCommand)
            {
                HandleCommand(UnwrapCommand(frame, "USB"), "USB");
                return;
            }
            DeviceMessage message = null;
            try
            {
                if (frame.Header.WrapperTypeValue == (int)WrapperType.Crc32)
                {
                    message = DeviceMessage.FromByteArray(new Crc32Wrapper().Unwrap(frame.Content), 0);
                }
            }
            catch (WrapperException)
            {
            }
            if (message == null || !message.Header.Common)
            {
                Console.WriteLine("frame (wrapper {0}, {1} bytes) from the program not handled", frame.Header.WrapperTypeValue, frame.Content.Length);
                return;
            }
            Header.Types.Type type = message.Header.Type;
            if (message.Header.Resource == (long)CommonResources.Key && type == Header.Types.Type.WriteRequest)
            {
                lock (stateLock)
                {
                    foreach (Key key in KeyList.Parser.ParseFrom(message.Body).Keys)
                    {
                        if (key.Type == Key.Types.Type.Aes128Inbound) keyToProgram = key.Data.ToByteArray();
                        if (key.Type == Key.Types.Type.Aes128Outbound) keyFromProgram = key.Data.ToByteArray();
                    }
                }
                Console.WriteLine("keys set by the program: frames are now wrapped with the key it sent");
            }
            else if (message.Header.Resource == (long)CommonResources.WifiProfile)
            {
                if (type == Header.Types.Type.WriteRequest)
                {
                    wifiProfile = WifiProfile.Parser.ParseFrom(message.Body);
                }
                Console.WriteLine("Wi-Fi profile {0}: {1}", type == Header.Types.Type.WriteRequest ? "written" : "read", wifiProfile);
                Header header = new Header
                {
                    Common = true, Resource = message.Header.Resource, Status = 1,
                    Type = type == Header.Types.Type.WriteRequest ? Header.Types.Type.WriteResponse : Header.Types.Type.ReadResponse
                };
                WriteSerial(FrameBytes(new DeviceMessage(header, wifiProfile).ToByteArray(), new Crc32Wrapper()));
            }
            else
            {
                Console.WriteLine("common message {0} ({1}) from the program not handled", message.Header.Resource, type);
            }
        }
        #endregion

        #region History (TCP 2006)
        private static void HistoryThread(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => ServeHistory(client)) { IsBackground = true }.Start();
            }
        }

        // WvsmIO keeps the connection open and sends its next request on it
        private static void ServeHistory(TcpClient client)
        {
            EndPoint peer = client.Client.RemoteEndPoint;
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    byte[] request = new byte[8];
                    while (ReadFully(stream, request, 0))
                    {
                        bool framedRequest = request[0] == 0xA5 && request[1] == 0x5A;
                        if (framedRequest)     // (packet library) the request in a frame: 28-byte header, content, CRC
                        {
                            byte[] frame = new byte[32 + (request[2] << 24 | request[3] << 16 | request[4] << 8 | request[5])];
                            Array.Copy(request, frame, 8);
                            Frame requestFrame = ReadFully(stream, frame, 8) ? Frame.FromByteArray(frame) : null;
                            try
                            {
                                request = requestFrame == null ? request : new Aes128CbcWrapper(keyFromProgram).Unwrap(requestFrame.Content);
                            }
                            catch (WrapperException)
                            {
                            }
                        }
                        byte sum = 0;
                        for (int i = 0; i < 5; i++)
                        {
                            sum += request[i];
                        }
                        if (request[0] != 0xFF || request[1] != 0x00 || request[5] != sum || request[6] != 0xFE)
                        {
                            Console.WriteLine("history request from {0} ignored: {1}", peer, BitConverter.ToString(request));
                            continue;
                        }
                        uint first = (uint)(request[2] << 16 | request[3] << 8 | request[4]);
                        byte[] reply = new byte[10 * 512];
                        int found = 0;
                        lock (stateLock)
                        {
                            for (uint i = 0; i < 10; i++)
                            {
                                byte[] packet;
                                if (sentPackets.TryGetValue(first + i, out packet))
                                {
                                    Array.Copy(packet, 0, reply, i * 512, 512);
                                    found++;
                                }
                                else
                                {
                                    for (int j = 0; j < 512; j++)
                                    {
                                        reply[i * 512 + j] = (byte)'?';
                                    }
                                }
                            }
                        }
                        Console.WriteLine("history request from {0}: DSN {1}-{2} (mode {3}), {4} of 10 packets sent",
                            peer, first, first + 9, request[7], found);
                        for (int i = 0; framedRequest && i < 5; i++)   // in five frames of two packets each
                        {
                            byte[] block = new byte[1024];
                            Array.Copy(reply, i * 1024, block, 0, 1024);
                            byte[] frame = FrameBytes(block, new Aes128CbcWrapper(keyToProgram));
                            stream.Write(frame, 0, frame.Length);
                        }
                        if (!framedRequest)
                        {
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            Console.WriteLine("history connection from {0} closed", peer);
        }

        private static bool ReadFully(NetworkStream stream, byte[] buffer, int total)
        {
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
