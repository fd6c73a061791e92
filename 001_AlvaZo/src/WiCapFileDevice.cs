/*
 * Represents a recorded capture file as a virtual device, so that its stored packets and any
 * companion snapshot and continue files can be uploaded over the device's TCP connection. The
 * constructor reads the file's last 256-byte packet to get the device identifiers and the last
 * sequence number, then builds a 30-byte instance id from them. Later, periodic DeviceUpdate calls
 * queue the companion files and hand them one at a time to the connection. Meanwhile,
 * IsDataAvailableForUpload and GetDataForUpload copy packets, 30 at most per call, into the
 * connection's shared buffer under its lock.
 */
using AlvaZo.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;

namespace AlvaZo
{
    internal class WiCapFileDevice : Device
    {
        internal string dataFilePath = null;
        internal string snapshotFilePath = null;
        internal string continueFilePath = null;
        internal bool initSuccess = false;
        /// <summary>
        /// Four bytes taken from the last packet; they form the final part of the instance id.
        /// </summary>
        internal byte[] uniqueFileGuid;
        /// <summary>
        /// Companion files waiting to be sent, in first-in first-out order; guarded by
        /// additionalFileUploadListLock because both the producer and the consumer take that lock.
        /// </summary>
        private List<AdditionalFileUpload> additionalFileUploadList;
        private object additionalFileUploadListLock;
        internal bool dataUploadComplete = false;
        internal bool additionalFileUploadComplete = false;
        internal bool syncComplete = false;
        internal bool patientIdIsSet = false;
        internal bool patientInfoIsSet = false;
        internal bool syncWithServer = false;
        /// <summary>
        /// Set by DeviceUpdate to "idle", "syncing" or "complete".
        /// </summary>
        internal string statusString = "idle";
        /// <summary>
        /// These two flags make sure each companion file is queued at most once for the life of the
        /// object.
        /// </summary>
        private bool hasContinueBeenFound = false;
        private bool hasSnapshotsBeenFound = false;

        internal WiCapFileDevice(string dataFilePathIn)
        {
            dataFilePath = dataFilePathIn;

            deviceType = Device.DEVICE_TYPE_WICAP;
            friendlyId = new byte[2];
            runId = new byte[8];
            hardwareIdBytes = new byte[16];
            uniqueFileGuid = new byte[4];
            uniqueInstanceId = new byte[30];
            additionalFileUploadListLock = new object();
            additionalFileUploadList = new List<AdditionalFileUpload>();

            tcpClientConnection.deviceType = Device.DEVICE_TYPE_WICAP;
            tcpClientConnection.packetlength = 256;
            tcpClientConnection.uploadDataEnabled = true;

            isVirtual = true;

            // When the file is absent, the header step is skipped, and the instance id is built
            // from the freshly allocated arrays.
            if (File.Exists(dataFilePath))
            {
                try
                {
                    using (FileStream fileStream = File.Open(dataFilePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    {
                        long fileSize = FileIO.GetFileSize(dataFilePath);

                        // The file must hold whole 256-byte packets and at least one of them;
                        // otherwise the constructor returns early and initSuccess stays false.
                        if (((fileSize % 256) != 0) || (fileSize < 256))
                        {
                            return;
                        }

                        // The last packet holds the identifiers for the whole recording.
                        fileStream.Seek(-256, SeekOrigin.End);

                        using (var br = new BinaryReader(fileStream))
                        {
                            byte[] lastPacket = new byte[256];

                            br.Read(lastPacket, 0, 256);

                            if (WiCapIO.INSTANCE.ValidateData(lastPacket))
                            {
                                Array.Copy(lastPacket, 204, friendlyId, 0, 2);
                                Array.Copy(lastPacket, 196, runId, 0, 8);
                                Array.Copy(lastPacket, 233, hardwareIdBytes, 0, 16);
                                Array.Copy(lastPacket, 227, uniqueFileGuid, 0, 4);

                                // The sequence number is big-endian in bytes 16 to 19; for
                                // example, bytes 00 00 01 02 give 258.
                                dsn = lastPacket[16];
                                dsn <<= 8;
                                dsn |= lastPacket[17];
                                dsn <<= 8;
                                dsn |= lastPacket[18];
                                dsn <<= 8;
                                dsn |= lastPacket[19];
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
                catch
                {
                    return;
                }
            }

            // Layout of the 30 bytes: runId in bytes 0–7, '_' at 8, hardwareIdBytes in 9–24, '_'
            // at 25, and uniqueFileGuid in 26–29.
            Array.Copy(runId, 0, uniqueInstanceId, 0, 8);
            uniqueInstanceId[8] = (byte)'_';
            Array.Copy(hardwareIdBytes, 0, uniqueInstanceId, 9, 16);
            uniqueInstanceId[25] = (byte)'_';
            Array.Copy(uniqueFileGuid, 0, uniqueInstanceId, 26, 4);

            CheckForAdditionalFiles();

            initSuccess = true;
        }

        internal void UpdateData()
        {

        }

        internal void UpdateCounters()
        {

        }

        internal override Color CalculateState()
        {
            return Color.Lime;
        }

        /// <summary>
        /// Reports success without storing anything, because this device only replays a recorded
        /// file.
        /// </summary>
        internal override bool SaveData(byte[] buffer, long offset, int length)
        {
            return true;
        }

        /// <summary>
        /// Reads from the temp copy named after the instance id, not from dataFilePath.
        /// </summary>
        internal override bool ReadData(byte[] buffer, long offset, int length)
        {
            // Packets from 0 up to and including dsn are allowed; with dsn 3, offsets up to 768
            // pass this check.
            if (offset <= (dsn * 256))
            {
                if (buffer.Length >= length)
                {
                    string path = Program.COMMON_CLIENT_TEMP_PATH;
                    // The 30 id bytes are decoded with the default encoding to build the file
                    // name.
                    string instance = System.Text.Encoding.Default.GetString(uniqueInstanceId, 0, 30);
                    string filePath = path + string.Format("{0}.wcp", instance);

                    try
                    {
                        using (FileStream fileStream = File.Open(filePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                        {
                            fileStream.Seek(offset, SeekOrigin.Begin);

                            using (var br = new BinaryReader(fileStream))
                            {
                                br.Read(buffer, 0, length);
                            }
                        }
                    }
                    catch
                    {
                        return false;
                    }

                    return true;
                }
            }

            return false;
        }

        internal override object CreatePanel()
        {
            return null;
        }

        internal override object CreateMultiViewPanel(int width, int heigth)
        {
            return null;
        }

        /// <summary>
        /// Called on each poll. It picks up companion files that have appeared since the last call,
        /// then tries to pass one of them to the connection.
        /// </summary>
        internal override Color DeviceUpdate()
        {
            CheckForAdditionalFiles();
            SendAdditionalFilesToServer();

            // "complete" needs both flags, and those flags are set only by
            // IsDataAvailableForUpload and SendAdditionalFilesToServer.
            if (dataUploadComplete && additionalFileUploadComplete)
            {
                statusString = "complete";
            }
            else
            {
                if (syncWithServer)
                {
                    statusString = "syncing";
                }
                else
                {
                    statusString = "idle";
                }
            }

            return Color.Lime;
        }

        private void CheckForAdditionalFiles()
        {
            try
            {
                // The companion files share the data file's path and differ only in extension.
                snapshotFilePath = Path.ChangeExtension(dataFilePath, ".snp");
                continueFilePath = Path.ChangeExtension(dataFilePath, ".cnt");

                if (File.Exists(snapshotFilePath))
                {
                    if (!hasSnapshotsBeenFound)
                    {
                        AdditionalFileUpload additionalFileUpload = new AdditionalFileUpload();
                        additionalFileUpload.data = File.ReadAllBytes(snapshotFilePath);
                        // The flag is set only after ReadAllBytes succeeds, so a file that fails
                        // to read is tried again on the next poll; the catch below swallows that
                        // failure.
                        hasSnapshotsBeenFound = true;
                        additionalFileUpload.fileType = AdditionalFileUpload.SNAPSHOT_FILE_TYPE;

                        lock (additionalFileUploadListLock)
                        {
                            additionalFileUploadList.Add(additionalFileUpload);
                        }
                    }
                }

                if (File.Exists(continueFilePath))
                {
                    if (!hasContinueBeenFound)
                    {
                        AdditionalFileUpload additionalFileUpload = new AdditionalFileUpload();
                        additionalFileUpload.data = File.ReadAllBytes(continueFilePath);
                        hasContinueBeenFound = true;
                        additionalFileUpload.fileType = AdditionalFileUpload.CONTINUE_FILE_TYPE;

                        lock (additionalFileUploadListLock)
                        {
                            additionalFileUploadList.Add(additionalFileUpload);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sends nothing until syncWithServer is set.
        /// </summary>
        private void SendAdditionalFilesToServer()
        {
            if (syncWithServer)
            {
                lock (additionalFileUploadListLock)
                {
                    // Only one file is given to the connection at a time; the next one waits until
                    // the connection's status returns to idle.
                    if (tcpClientConnection.additionalFileUploadStatus == TCPClientConnection.S_ADDITIONAL_FILE_UPLOAD_STATUS_IDLE)
                    {
                        if (additionalFileUploadList.Count > 0)
                        {
                            tcpClientConnection.additionalFileUpload = additionalFileUploadList.ElementAt(0);
                            additionalFileUploadList.RemoveAt(0);
                            tcpClientConnection.additionalFileUploadStatus = TCPClientConnection.S_ADDITIONAL_FILE_UPLOAD_STATUS_SEND_DATA;
                        }
                        else
                        {
                            // Marked complete when the connection is idle and the queue is empty.
                            // A file found later is still queued and sent on later polls.
                            additionalFileUploadComplete = true;
                        }
                    }
                }
            }
        }

        internal void CreateDeviceListViewItem()
        {

        }

        internal void UpdateDeviceListViewItem()
        {

        }

        /// <summary>
        /// Besides answering, this marks the data upload as complete once the server has every
        /// packet up to dsn.
        /// </summary>
        internal override bool IsDataAvailableForUpload()
        {
            if (syncWithServer)
            {
                if (dsn > tcpClientConnection.lastUploadedDsn)
                {
                    return true;
                }
                else
                {
                    dataUploadComplete = true;
                }
            }

            return false;
        }

        internal override bool GetDataForUpload()
        {
            // The lock keeps the TCP thread from reading historicalDataBuffer while it is being
            // filled.
            lock (tcpClientConnection.dataUploadBufferLock)
            {
                UInt32 packetCountOut = 0;

                // Resumes at the last uploaded sequence number, which is passed as a packet index.
                GetHistoricalDataFromDisk(tcpClientConnection.historicalDataBuffer, tcpClientConnection.lastUploadedDsn, ref packetCountOut);

                if (packetCountOut != 0)
                {
                    // The valid length is in bytes; for example, 30 packets give 7680.
                    tcpClientConnection.validHistoricalDataLength = packetCountOut * 256;
                    TCPClient.INSTANCE.SignalTcpClientThread();
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Copies up to 30 consecutive packets, starting at seekDsn, into buffer, which must hold
        /// 7680 bytes. It stops at the first packet that ReadData refuses. For example, with
        /// seekDsn 10 and dsn 12, packets 10, 11 and 12 are copied and packetCountOut ends at 3.
        /// </summary>
        internal void GetHistoricalDataFromDisk(byte[] buffer, UInt32 seekDsn, ref UInt32 packetCountOut)
        {
            packetCountOut = 0;
            bool retVal;

            byte[] packetBuffer = new byte[256];
    
            for (int i = 0; i < 30; ++i)
            {
                retVal = ReadData(packetBuffer, seekDsn * 256, 256);

                if (retVal)
                {
                    Array.Copy(packetBuffer, 0, buffer, i * 256, 256);
                    ++packetCountOut;
                    // seekDsn is a local copy, so the caller's value is left unchanged.
                    ++seekDsn;
                }
                else
                {
                    break;
                }
            }
        }

        internal void GetTrendData()
        {

        }
    }
}
