using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PrideTia.Framing;
using PrideTia.Protobufs;
using Xunit;

namespace AlvaZo.Tests
{
    // An Agent (TCPClient) and a Manager (TCPServer) in this process on loopback, with the Manager's
    // default organization (passwords "password") and folders in a temporary folder. The tests that use it run as one
    // collection, which MenuDialogTests (changing the Agent's settings and connection) cannot come between.
    [Collection("Manager")]
    public class ManagerProtocolTests
    {
        private static readonly object startLock = new object();
        private static int port;

        private static readonly byte[] passwordKey = Encryption.PassphraseToByteArray("password", 32);
        private static readonly byte[] hmacKey = Encoding.ASCII.GetBytes("password");

        [Fact]
        public void AgentAuthenticatesThenSetsAndGetsAPatientIdAndGetsThePatientList()
        {
            StartManager();
            TestDevice device = new TestDevice("TESTRUN1");
            lock (DeviceContainer.INSTANCE.deviceListLock)
            {
                DeviceContainer.INSTANCE.deviceList.Add(device);
            }

            TCPClientSettings.settings.useTcpServer = true;
            Assert.True(WaitFor(() => TCPClient.INSTANCE.isAuthenticated));

            // The upload lock makes the device's .nfo file at the Manager
            TCPClientProcessVitals.CreateAndSendVitalsGetLockMessage(device);
            Assert.True(WaitFor(() => device.tcpClientConnection.lockAcquired));

            device.tcpClientConnection.setPatientId.patientId = "PAT-7";
            device.tcpClientConnection.patientSetIdStatus = TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID;
            Assert.True(WaitFor(() => device.tcpClientConnection.patientSetIdStatus == TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID_SUCCESS));

            device.patientId = null;
            device.tcpClientConnection.patientGetIdStatus = TCPClientConnection.G_ID_STATUS_GET_PATIENT_ID;
            Assert.True(WaitFor(() => device.tcpClientConnection.patientGetIdStatus == TCPClientConnection.G_ID_STATUS_GET_PATIENT_ID_SUCCESS));
            Assert.Equal("PAT-7", Encoding.UTF8.GetString(device.patientId));

            TCPClientGlobals.INSTANCE.patientListReceived = false;
            TCPClientProcessPatient.CreateAndSendGetPatientListMessage(new PatientListFilter());
            Assert.True(WaitFor(() => TCPClientGlobals.INSTANCE.patientListReceived));
            Assert.Contains(TCPClientGlobals.INSTANCE.patientListResponseQueue, patient => patient.patientID == "PAT-7");
        }

        [Fact]
        public void ANonAsciiPatientIdSetByTheAgentIsReadBackWholeAndListed()
        {
            TestDevice device = LockedDeviceOfAnAuthenticatedAgent("TESTRUN2");

            device.tcpClientConnection.setPatientId.patientId = "PATÉ-7";
            device.tcpClientConnection.patientSetIdStatus = TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID;
            Assert.True(WaitFor(() => device.tcpClientConnection.patientSetIdStatus == TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID_SUCCESS));

            device.patientId = null;
            device.tcpClientConnection.patientGetIdStatus = TCPClientConnection.G_ID_STATUS_GET_PATIENT_ID;
            Assert.True(WaitFor(() => device.tcpClientConnection.patientGetIdStatus == TCPClientConnection.G_ID_STATUS_GET_PATIENT_ID_SUCCESS));
            Assert.Equal("PATÉ-7", Encoding.UTF8.GetString(device.patientId));

            TCPClientGlobals.INSTANCE.patientListReceived = false;
            TCPClientProcessPatient.CreateAndSendGetPatientListMessage(new PatientListFilter());
            Assert.True(WaitFor(() => TCPClientGlobals.INSTANCE.patientListReceived));
            Assert.Contains("PATÉ-7", TCPClientGlobals.INSTANCE.patientListResponseQueue.Select(patient => patient.patientID));
        }

        [Fact]
        public void AnImageOfMoreThan64KiBUploadedByTheAgentIsStoredWholeAtTheManager()
        {
            TestDevice device = LockedDeviceOfAnAuthenticatedAgent("TESTRUN3");
            TCPClientConnection connection = device.tcpClientConnection;
            byte[] image = new byte[70000];
            new Random(1).NextBytes(image);

            connection.uploadImageData = image;
            connection.uploadImageLength = image.Length;
            connection.uploadImageOffset = 0;
            connection.uploadImageId = Encoding.UTF8.GetBytes("ABCDEFGH");
            connection.uploadImageStatus = TCPClientConnection.S_IMAGE_STATUS_SEND_IMAGE_DATA;
            TCPClient.INSTANCE.SignalTcpClientThread();
            Assert.True(WaitFor(() => connection.uploadImageStatus == TCPClientConnection.S_IMAGE_STATUS_SEND_IMAGE_DATA_SUCCESS));

            string stored = Directory.GetFiles(Program.COMMON_SERVER_DATA_PATH, "TESTRUN3_ABCDEFGH.jpg", SearchOption.AllDirectories).Single();
            Assert.Equal(image.Length, new FileInfo(stored).Length);
            Assert.Equal(image, File.ReadAllBytes(stored));
        }

        // An exception that none of the Manager's threads catches ends its process; under the test runner it only
        // reaches this AppDomain's UnhandledException
        [Fact]
        public void ManagerWhoseSatellitePortIsInUseKeepsRunning()
        {
            StartManager();
            SatelliteSettings satelliteSettings = SatelliteSettings.INSTANCE;
            int satellitePort = SatelliteSettings.settings.serverPort;
            TcpListener busy = new TcpListener(IPAddress.Any, 0);
            busy.Start();
            object unhandled = null;
            UnhandledExceptionEventHandler onUnhandled = (sender, e) => unhandled = e.ExceptionObject;
            AppDomain.CurrentDomain.UnhandledException += onUnhandled;
            try
            {
                SatelliteSettings.settings.serverPort = ((IPEndPoint)busy.LocalEndpoint).Port;
                SatelliteHttpServer.INSTANCE.StartThreads();
                Thread.Sleep(1000);
                Assert.Null(unhandled);
            }
            finally
            {
                busy.Stop();
                AppDomain.CurrentDomain.UnhandledException -= onUnhandled;
                SatelliteSettings.settings.serverPort = satellitePort;
            }
        }

        [Fact]
        public void ManagerRefusesAWrongPasswordAnswersKeepAliveAndDropsFramesWithABadHmacOrCrc()
        {
            StartManager();
            using (TcpClient socket = new TcpClient("127.0.0.1", port))
            {
                NetworkStream stream = socket.GetStream();
                stream.ReadTimeout = 10000;

                Send(stream, 4, Encryption.PassphraseToByteArray("wrong", 8));
                Assert.Equal(new byte[] { 0, 4, 0 }, Receive(stream));
                Send(stream, 4, Encryption.PassphraseToByteArray("password", 8));
                Assert.Equal(new byte[] { 0, 4, 1 }, Receive(stream));

                // A flipped HMAC byte; a changed cipher text with its HMAC made anew, whose CRC no longer matches
                byte[] badHmac = TCPServerProcessing.CreateMessage(6, new byte[] { 1, 2, 3, 4 }, passwordKey.Skip(16).ToArray(), hmacKey);
                badHmac[20] ^= 0x01;
                byte[] badCrc = TCPServerProcessing.CreateMessage(6, new byte[] { 1, 2, 3, 4 }, passwordKey.Skip(16).ToArray(), hmacKey);
                badCrc[60] ^= 0x01;
                Array.Copy(Encryption.CalculateHmac(badCrc.Skip(4).Take(16).ToArray(), badCrc.Skip(56).ToArray(), hmacKey), 0, badCrc, 20, 32);
                foreach (byte[] packet in new[] { badHmac, badCrc })
                {
                    uint crc = 0;
                    CRC32.CalculateCRC32(packet, 0, 52, ref crc);
                    Array.Copy(BitConverter.GetBytes(crc).Reverse().ToArray(), 0, packet, 52, 4);
                }
                stream.Write(badHmac, 0, badHmac.Length);
                stream.Write(badCrc, 0, badCrc.Length);

                // The next reply is the keep-alive's: neither frame was answered, each counted as an error
                Send(stream, 6, new byte[] { 1, 2, 3, 4 });
                Assert.Equal(new byte[] { 0, 6, 1, 2, 3, 4 }, Receive(stream));
                int localPort = ((IPEndPoint)socket.Client.LocalEndPoint).Port;
                TCPServerConnection connection = TCPServer.INSTANCE.tcpConnectionList.First(c => ((IPEndPoint)c.tcpClient.Client.RemoteEndPoint).Port == localPort);
                Assert.Equal(2, connection.errorsOnConnection);
            }
        }

        [Fact]
        public void HighResEcgLeadsUploadedForTwoSlotsAreReadBackAsWrittenForTheFirst()
        {
            StartManager();
            using (TcpClient socket = new TcpClient("127.0.0.1", port))
            {
                NetworkStream stream = socket.GetStream();
                stream.ReadTimeout = 10000;
                Send(stream, 4, Encryption.PassphraseToByteArray("password", 8));
                Assert.Equal(new byte[] { 0, 4, 1 }, Receive(stream));

                // Each of the 12 leads of slots 0 and 1 carries its own number
                for (uint slot = 0; slot < 2; slot++)
                {
                    for (uint lead = 0; lead < 12; lead++)
                    {
                        HighResEcgRequest write = new HighResEcgRequest
                        {
                            Uiid = "ECGRUN1", Slot = slot, Lead = lead,
                            WaveformData = Google.Protobuf.ByteString.CopyFrom(new byte[] { (byte)(slot * 12 + lead) })
                        };
                        Send(stream, 11, new DeviceMessage(Helper.CreateCommandHeader(true, 1, 16, "", Helper.GetUnixTime()), write).ToByteArray());
                        Receive(stream);
                    }
                }

                HighResEcgRequest read = new HighResEcgRequest { Uiid = "ECGRUN1", Slot = 0 };
                Send(stream, 11, new DeviceMessage(Helper.CreateCommandHeader(false, 1, 16, "", Helper.GetUnixTime()), read).ToByteArray());
                for (int lead = 0; lead < 12; lead++)
                {
                    DeviceMessage reply = DeviceMessage.FromByteArray(Receive(stream), 2);
                    Assert.Equal(new byte[] { (byte)lead }, HighResEcgRequest.Parser.ParseFrom(reply.Body).WaveformData.ToByteArray());
                }
            }
        }

        // The Manager's folders in a temporary folder and a free port, which the Agent's settings point at (again at
        // each call: the settings dialogs' tests change them)
        internal static void StartManager()
        {
            lock (startLock)
            {
                if (port == 0)
                {
                    Program.COMMON_SERVER_APP_FOLDER = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
                    Program.CreateServerDirectories();

                    TcpListener freePort = new TcpListener(IPAddress.Loopback, 0);
                    freePort.Start();
                    port = ((IPEndPoint)freePort.LocalEndpoint).Port;
                    freePort.Stop();

                    TCPServerSettings.settings.port = port;
                    TCPServer.INSTANCE.StartThreads();
                }

                TCPClientSettings.Settings agent = TCPClientSettings.settings;
                agent.serverIPAddress = "127.0.0.1";
                agent.serverPort = port;
                agent.tcpEncryptionPassword = "password";
                agent.hmacPassword = "password";
                agent.tcpAuthenticationKey = Encryption.PassphraseToByteArray("password", 8);
                CombinedServerSettingsDialog.passwordChanged = false;
            }
        }

        // A device added to the Agent, once the Agent is authenticated, whose upload lock has made its .nfo file at the Manager
        private static TestDevice LockedDeviceOfAnAuthenticatedAgent(string uniqueInstanceId)
        {
            StartManager();
            TestDevice device = new TestDevice(uniqueInstanceId);
            lock (DeviceContainer.INSTANCE.deviceListLock)
            {
                DeviceContainer.INSTANCE.deviceList.Add(device);
            }

            TCPClientSettings.settings.useTcpServer = true;
            Assert.True(WaitFor(() => TCPClient.INSTANCE.isAuthenticated));

            TCPClientProcessVitals.CreateAndSendVitalsGetLockMessage(device);
            Assert.True(WaitFor(() => device.tcpClientConnection.lockAcquired));
            return device;
        }

        private static void Send(NetworkStream stream, int messageType, byte[] data)
        {
            byte[] packet = TCPServerProcessing.CreateMessage(messageType, data, passwordKey.Skip(16).ToArray(), hmacKey);
            stream.Write(packet, 0, packet.Length);
        }

        // The next message from the Manager, without its CRC
        private static byte[] Receive(NetworkStream stream)
        {
            byte[] header = ReadBytes(stream, 56);
            byte[] cipherText = ReadBytes(stream, (header[2] << 8) | header[3]);
            byte[] message = TCPServerProcessing.DecryptMessage(cipherText, cipherText.Length, header.Skip(4).Take(16).ToArray(),
                header.Skip(20).Take(32).ToArray(), passwordKey.Take(16).ToArray(), hmacKey);
            return message.Take(message.Length - 4).ToArray();
        }

        private static byte[] ReadBytes(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                read += stream.Read(buffer, read, count - read);
            }
            return buffer;
        }

        internal static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 150 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            return condition();
        }

        // A remote device of the Agent, without the device model's periodic work
        private class TestDevice : Device
        {
            internal TestDevice(string uniqueInstanceIdIn)
            {
                uniqueInstanceId = Encoding.UTF8.GetBytes(uniqueInstanceIdIn);
                hardwareIdBytes = new byte[16];
                deviceInputSource.inputType = 5;
                tcpClientConnection.patientGetIdStatus = 0;
            }

            internal override Color DeviceUpdate()
            {
                return Color.Lime;
            }
        }
    }
}
