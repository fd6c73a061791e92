using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Google.Protobuf;
using PrideTia.Framing;
using PrideTia.Protobufs;
using Xunit;

namespace AlvaZo.Tests
{
    // Device data: WVSM packets and commands, WiCap records, and device frames handed on by DeviceIO.
    public class DeviceTests
    {
        private static readonly DeviceInputSource Network = new DeviceInputSource(new IPEndPoint(IPAddress.Loopback, 2001));

        // A 512-byte WVSM packet.
        private static byte[] WvsmPacket(uint dsn, byte hr, byte spo2, byte sys, byte dia, byte acknowledged)
        {
            byte[] packet = new byte[512];
            Encoding.ASCII.GetBytes("AB").CopyTo(packet, 1);
            Encoding.ASCII.GetBytes("R001").CopyTo(packet, 3);
            packet[15] = (byte)(dsn >> 16);
            packet[16] = (byte)(dsn >> 8);
            packet[17] = (byte)dsn;
            packet[27] = spo2;
            packet[28] = hr;
            packet[30] = (byte)(sys - dia);
            packet[31] = dia;
            Encoding.ASCII.GetBytes("HW01").CopyTo(packet, 35);
            packet[43] = WvsmDevice.PACKET_VERSION_2;
            packet[474] = acknowledged;
            for (int i = 0; i < 511; i++)
            {
                packet[511] += packet[i];
            }
            return packet;
        }

        private static WvsmDevice NewWvsmDevice(byte[] packet)
        {
            byte[] hardwareId = new byte[4];
            Array.Copy(packet, 35, hardwareId, 0, 4);
            WvsmDevice device = new WvsmDevice(Encoding.ASCII.GetBytes("R001"), Encoding.ASCII.GetBytes("AB"), new byte[8], hardwareId, 0, Network, 0);
            device.UpdateData(packet, Network);
            return device;
        }

        [Fact]
        public void WvsmPacketIsAcceptedAndReadIntoHrSpo2BloodPressureAndDsn()
        {
            byte[] packet = WvsmPacket(1234, 72, 98, 120, 80, 0);
            Assert.True(WvsmIO.INSTANCE.ValidateData(packet));

            WvsmDevice device = NewWvsmDevice(packet);
            string sys = "", dia = "", map = "";
            WvsmDevice.GetWvsmNIBPValue(device.bpStatus, device.bpSys, device.bpDia, ref sys, ref dia, ref map);

            Assert.Equal(72, device.hr);
            Assert.Equal(98, device.spo2);
            Assert.Equal("120", sys);
            Assert.Equal("80", dia);
            Assert.Equal(1234u, device.dsn);
            Assert.Equal("AB", device.friendlyIdString);
        }

        [Fact]
        public void WvsmPacketWithABadChecksumIsRefused()
        {
            byte[] packet = WvsmPacket(7, 72, 98, 120, 80, 0);
            packet[511]++;
            Assert.False(WvsmIO.INSTANCE.ValidateData(packet));
        }

        [Fact]
        public void WvsmCommandHasTheDeviceLayoutAndIsClearedWhenThePacketAcknowledgesIt()
        {
            WvsmDevice device = NewWvsmDevice(WvsmPacket(10, 72, 98, 120, 80, 0));
            device.findReceived = false;
            device.SendCommand(WvsmDevice.FIND_WVSM, null);

            byte[] command = device.commandList[0].commandData;
            Assert.Equal(20, command.Length);
            Assert.Equal(new byte[] { 0xFF, WvsmDevice.FIND_WVSM }, new[] { command[0], command[1] });
            Assert.Equal(new byte[16], new ArraySegment<byte>(command, 2, 16));
            Assert.Equal(unchecked((byte)(0xFF + WvsmDevice.FIND_WVSM)), command[18]);
            Assert.Equal(0, command[19]);

            device.UpdateData(WvsmPacket(11, 72, 98, 120, 80, WvsmDevice.FIND_WVSM), Network);
            Assert.Empty(device.commandList);
            Assert.True(device.findReceived);
        }

        [Fact]
        public void WiCapRecordWithABadCrcIsRefused()
        {
            byte[] record = new byte[256];
            record[0] = 0x01;
            record[1] = 0x01;
            record[12] = 97;
            uint crc = 0;
            CRC32.CalculateCRC32(record, 0, 252, ref crc);
            record[252] = (byte)(crc >> 24);
            record[253] = (byte)(crc >> 16);
            record[254] = (byte)(crc >> 8);
            record[255] = (byte)crc;
            Assert.True(WiCapIO.INSTANCE.ValidateData(record));

            record[12] = 98;
            Assert.False(WiCapIO.INSTANCE.ValidateData(record));
        }

        // A WiCap recording opened from a file is synced with the Manager with its snapshot file, even when that file
        // was still being written when the device first looked for it
        [Fact]
        public void WiCapFileDeviceHandsOnASnapshotFileThatWasStillBeingWrittenAtTheFirstLook()
        {
            string dataFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".wcp");
            string snapshotFile = Path.ChangeExtension(dataFile, ".snp");
            WiCapFileDevice device;
            using (FileStream writing = new FileStream(snapshotFile, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                writing.Write(new byte[] { 1, 2, 3 }, 0, 3);
                device = new WiCapFileDevice(dataFile);
            }

            device.syncWithServer = true;
            device.DeviceUpdate();
            Assert.Equal(AdditionalFileUpload.SNAPSHOT_FILE_TYPE, device.tcpClientConnection.additionalFileUpload.fileType);
            Assert.Equal(new byte[] { 1, 2, 3 }, device.tcpClientConnection.additionalFileUpload.data);
            File.Delete(snapshotFile);
        }

        [Fact]
        public void WiSyncFrameReceivedByDeviceIOReachesWiSyncIO()
        {
            Header header = new Header { Common = false, Resource = (long)WiSyncResources.WisyncAdvertise };
            WiSyncAdvertise advertise = new WiSyncAdvertise { MasterStatus = new WiSyncStatus { FriendlyId = "WS", DeviceCount = 3 } };
            byte[] payload = DeviceIO.AssemblePayload(header.ToByteArray(), advertise.ToByteArray());

            IWrapper wrapper = new Aes128CbcHmacWrapper(WiSyncSettings.GetKeyBytes((int)Key.Types.Type.Aes128Inbound), WiSyncSettings.GetKeyBytes((int)Key.Types.Type.HmacSha256));
            byte[] frame = new FrameBuilder(payload, wrapper)
                .WithDeviceTypeValue((int)PrideTia.Framing.DeviceType.WiSync)
                .WithFrameDirection(FrameDirection.FromDevice)
                .WithHardwareId(new HardwareId(0x5753))
                .Build()
                .ToByteArray();
            IPEndPoint master = new IPEndPoint(IPAddress.Loopback, 40001);

            DeviceIO.HandleReceivedData(frame, new DeviceInputSource(master));

            Stopwatch waited = Stopwatch.StartNew();
            while (WiSyncIO.INSTANCE.GetMasterStatus() == null && waited.ElapsedMilliseconds < 3000)
            {
                Thread.Sleep(20);
            }
            Assert.Equal("WS", WiSyncIO.INSTANCE.GetMasterStatus().FriendlyId);
            Assert.Equal(3u, WiSyncIO.INSTANCE.GetMasterStatus().DeviceCount);
            Assert.True(WiSyncIO.INSTANCE.IsFromWisync(master));
        }
    }
}
