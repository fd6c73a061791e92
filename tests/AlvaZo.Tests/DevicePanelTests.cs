using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace AlvaZo.Tests
{
    // The device panels show what the program read from a device, live and from a recorded file.
    public class DevicePanelTests
    {
        private static readonly DeviceInputSource Network = new DeviceInputSource(new IPEndPoint(IPAddress.Loopback, 2001));

        // A 512-byte WVSM packet: SpO2 in range, no sensor fault, NIBP sys/dia.
        private static byte[] WvsmPacket(string runId, uint dsn, byte hr, byte spo2, byte sys, byte dia)
        {
            byte[] packet = new byte[512];
            Encoding.ASCII.GetBytes("CD").CopyTo(packet, 1);
            Encoding.ASCII.GetBytes(runId).CopyTo(packet, 3);
            packet[15] = (byte)(dsn >> 16);
            packet[16] = (byte)(dsn >> 8);
            packet[17] = (byte)dsn;
            packet[27] = spo2;
            packet[28] = hr;
            packet[30] = (byte)(sys - dia);
            packet[31] = dia;
            packet[470] = packet[471] = 255;    // no temperature, no manual respiration
            Encoding.ASCII.GetBytes("HW02").CopyTo(packet, 35);
            packet[43] = WvsmDevice.PACKET_VERSION_2;
            for (int i = 0; i < 511; i++)
            {
                packet[511] += packet[i];
            }
            return packet;
        }

        // The device WvsmIO made of the packets, as it does for those received on UDP 2001
        private static WvsmDevice ReceivedDevice(string runId, params byte[][] packets)
        {
            Program.CreateDirectories();
            foreach (byte[] packet in packets)
            {
                WvsmIO.INSTANCE.ProcessWvsmPacket(packet, Network, 0);
            }
            lock (DeviceContainer.INSTANCE.deviceListLock)
            {
                return DeviceContainer.INSTANCE.deviceList.OfType<WvsmDevice>().Single(d => Encoding.ASCII.GetString(d.runId) == runId);
            }
        }

        private static IEnumerable<Control> AllControls(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        [Fact]
        public void WvsmLivePanelShowsTheValuesOfTheDevicesPackets()
        {
            WvsmDevice device = ReceivedDevice("R101", WvsmPacket("R101", 5, 72, 98, 120, 80));

            using (Form form = new Form())
            {
                WvsmLiveDataPanel panel = (WvsmLiveDataPanel)device.CreatePanel();
                form.Controls.Add(panel);
                form.Show();

                Assert.Equal("98", panel.spo2Label.Text);
                Assert.Equal("72", panel.prLabel.Text);
                Assert.Equal("120", panel.bpSysLabel.Text);
                Assert.Equal("80", panel.bpDiaLabel.Text);
            }
        }

        [Fact]
        public void WvsmHistoricalPanelShowsTheTrendsOfARecordedFile()
        {
            WvsmDevice device = ReceivedDevice("R102", Enumerable.Range(0, 61).Select(dsn => WvsmPacket("R102", (uint)dsn, (byte)(60 + dsn), 97, 125, 85)).ToArray());
            string fileName = Encoding.ASCII.GetString(device.uniqueInstanceId) + ".dat";    // as the Manager keeps it
            File.Copy(Program.COMMON_CLIENT_DATA_PATH + fileName, Program.COMMON_CLIENT_TEMP_PATH + fileName, true);
            PatientListResponse patient = new PatientListResponse();
            patient.patientID = "P-7";

            using (Form form = new Form())
            {
                WvsmHistoricalDataPanel panel = new WvsmHistoricalDataPanel(fileName, patient, false);
                form.Controls.Add(panel);
                form.Show();
                TCPClientGlobals.INSTANCE.histFileTimeReceived = true;    // the Manager's answer to the file time request
                panel.UpdatePanel();
                for (int i = 0; i < 40 && !AllControls(panel).OfType<WvsmHistoricalTrendRow>().Any(); i++)
                {
                    Application.DoEvents();    // the trend table lays its rows out again after a resize
                    System.Threading.Thread.Sleep(50);
                }

                Assert.Contains(AllControls(panel), c => c is Label && c.Text == "CD");
                Assert.Contains(AllControls(panel), c => c is Label && c.Text == "P-7");
                Control[] rows = AllControls(panel).OfType<WvsmHistoricalTrendRow>().ToArray();
                Assert.Single(rows);    // one point per five minutes of the 61-second file, at its start
                string[] values = AllControls(rows[0]).OfType<Label>().Select(l => l.Text).ToArray();
                Assert.Equal(new[] { "97", "60", "125/85", "---", "---", "---" }, values.Skip(1));
            }
        }

        [Fact]
        public void WvsmTrendsAfterALostTrendPacketEndWithTheLatestPoint()
        {
            WvsmDevice device = ReceivedDevice("R103", WvsmPacket("R103", 0, 70, 97, 125, 85), WvsmPacket("R103", 60, 75, 96, 125, 85));

            Assert.Equal(3, device.spo2Trends.trendList.Count);    // 0 s, a placeholder for the lost 30 s, 60 s
            Assert.Equal(96, device.spo2Trends.trendList[2].value);
            Assert.Equal(75, device.hrPrTrends.trendList.Last().value);
        }
    }
}
