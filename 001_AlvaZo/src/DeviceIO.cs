using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using PrideTia.Framing;
using PrideTia.Protobufs;

namespace AlvaZo
{
    /// <summary>
    ///     Device I/O common to the device types: the UDP port of the devices' packet library, on which framed
    ///     WVSM Wi-Fi packets and WiSync frames arrive and to which commands are sent, and the payload format
    ///     [Header][body] of the protobuf messages inside the frames (see DeviceMessage).
    /// </summary>
    internal static class DeviceIO
    {
        internal const int UDP_PORT = 59500;

        // Bound to UDP_PORT by the listen thread; commands are sent from it too, so that answers come back to it.
        private static UdpClient udpClient = null;

        internal static void Start()
        {
            Thread listenThread = new Thread(ListenThread);
            listenThread.IsBackground = true;
            listenThread.Start();
        }

        private static void ListenThread()
        {
            Thread.CurrentThread.Name = "DeviceIO ListenThread";
            try
            {
                udpClient = new UdpClient(UDP_PORT);

                IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, 0);
                while (!Program.terminateThreads)
                {
                    try
                    {
                        byte[] receiveBuffer = udpClient.Receive(ref ipEndPoint);
                        HandleReceivedData(receiveBuffer, new DeviceInputSource(ipEndPoint));
                    }
                    catch
                    {
                        udpClient.Close();
                        udpClient = new UdpClient(UDP_PORT);
                    }
                }
            }
            catch (SocketException)
            {
                Program.showSocketErrorMessage("WVSM and WiSync", UDP_PORT.ToString());
            }
        }

        /// <summary>
        ///     Hands each frame of a datagram to the reader of its device type: WiSync frames to WiSyncIO, the others to WvsmIO.
        /// </summary>
        internal static void HandleReceivedData(byte[] data, DeviceInputSource inputSource)
        {
            FrameReader reader = new FrameReader(new MemoryStream(data));
            Frame frame;
            while ((frame = reader.ReadFrame()) != null)
            {
                ReceivedData receivedData = new ReceivedData(frame, inputSource);
                if (frame.Header.DeviceTypeValue == (int)DeviceType.WiSync)
                {
                    WiSyncIO.INSTANCE.AddReceivedData(receivedData);
                    WiSyncIO.INSTANCE.SignalProcessDataThread();
                }
                else
                {
                    WvsmIO.INSTANCE.AddReceivedData(receivedData);
                    WvsmIO.INSTANCE.SignalProcessDataThread();
                }
            }
        }

        internal static void SendUdpData(IPEndPoint ipEndPoint, byte[] data)
        {
            try
            {
                UdpClient sendClient = udpClient ?? new UdpClient();
                sendClient.Send(data, data.Length, ipEndPoint);
            }
            catch
            {
                Log.WriteErrorLogEntry("Failed to send UDP data to a device");
            }
        }

        /// <summary>
        ///     Sends a command to a device the way it is connected; a device seen through the Manager gets it through the Manager.
        /// </summary>
        internal static void SendDataToDevice(Device device, byte[] data, int commandType)
        {
            if (device.deviceInputSource.isLocal)
            {
                SendDataToDevice(device.deviceInputSource, data);
            }
            else
            {
                TCPClientProcessVitals.CreateAndSendDeviceCommandMessage(device.uniqueInstanceId, data, commandType, false);
            }
        }

        internal static void SendDataToDevice(DeviceInputSource inputSource, byte[] data)
        {
            switch (inputSource.inputType)
            {
                case 2:
                    WvsmFTDI.INSTANCE.SendSerialData(inputSource.ftdiSerialNumber, data);
                    break;
                case 4:
                    WiCapIO.INSTANCE.SendSerialData(data, data.Length);
                    break;
                default:
                    SendUdpData(new IPEndPoint(inputSource.ipEndPoint.Address, UDP_PORT), data);
                    break;
            }
        }

        /// <summary>
        ///     Puts a serialized Header and the serialized body after it into one payload (DeviceMessage format).
        /// </summary>
        internal static byte[] AssemblePayload(byte[] headerBytes, byte[] bodyBytes)
        {
            return new DeviceMessage(Header.Parser.ParseFrom(headerBytes), bodyBytes).ToByteArray();
        }

        /// <summary>
        ///     Splits a payload into [serialized Header, body]; an empty list when it holds no Header.
        /// </summary>
        internal static IList<byte[]> SplitPayload(byte[] data, int offset, int length)
        {
            byte[] payload = new byte[length];
            Array.Copy(data, offset, payload, 0, length);

            DeviceMessage message = DeviceMessage.FromByteArray(payload, 0);
            if (message == null)
            {
                return new List<byte[]>();
            }
            return new List<byte[]> { message.Header.ToByteArray(), message.Body };
        }
    }
}
