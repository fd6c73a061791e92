using System;
using System.IO;
using System.Linq;
using System.Text;

namespace AlvaZo
{
    // Note messages to and from the Manager (TCPServerProcessNote): a device's note upload and the reply to a note delete.
    static class TCPClientProcessNote
    {
        // Note message types
        private const byte NOTE_UPLOAD_UINST_ID = 0x00;
        private const byte NOTE_DELETE = 0x03;

        // Reply flag of a stored note
        private const byte NOTE_STORED = 0x03;

        static internal byte deleteNoteStatus = 0;
        static internal string tempFilePathToDelete = null;

        /// <summary>
        /// Sends the device's note (date, title and body, with their lengths) to be stored with the device's .nfo file.
        /// </summary>
        static internal void CreateAndSendNoteUploadMessage(Device deviceIn)
        {
            try
            {
                TCPClientConnection connection = deviceIn.tcpClientConnection;
                int noteIdLength = connection.uploadNoteId.Length;
                int uniqueInstanceIdLength = deviceIn.uniqueInstanceId.Length;
                int noteLength = (int)connection.uploadNoteLength;

                byte[] data = new byte[11 + noteIdLength + uniqueInstanceIdLength + noteLength];
                data[0] = NOTE_UPLOAD_UINST_ID;
                data[1] = (byte)((connection.uploadNoteDateLength >> 8) & 0xff);
                data[2] = (byte)(connection.uploadNoteDateLength & 0xff);
                data[3] = (byte)((connection.uploadNoteTitleLength >> 8) & 0xff);
                data[4] = (byte)(connection.uploadNoteTitleLength & 0xff);
                data[5] = (byte)((connection.uploadNoteBodyLength >> 8) & 0xff);
                data[6] = (byte)(connection.uploadNoteBodyLength & 0xff);
                data[7] = (byte)((noteLength >> 8) & 0xff);
                data[8] = (byte)(noteLength & 0xff);
                data[9] = (byte)noteIdLength;
                data[10] = (byte)uniqueInstanceIdLength;

                Array.Copy(connection.uploadNoteId, 0, data, 11, noteIdLength);
                Array.Copy(deviceIn.uniqueInstanceId, 0, data, 11 + noteIdLength, uniqueInstanceIdLength);
                Array.Copy(connection.uploadNoteData, 0, data, 11 + noteIdLength + uniqueInstanceIdLength, noteLength);

                TCPClientProcessing.CreateAndSendMessage((int)TCPMessageFlag.GENERIC_NOTE_MESSAGE_RESPONSE, data);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendNoteUploadMessage fail");
            }
        }

        static internal void ProcessNoteMessage(byte[] receivedData, int receivedDataLength)
        {
            switch (receivedData[2])
            {
                case NOTE_UPLOAD_UINST_ID:
                    ProcessNoteUploadMessage(receivedData, receivedDataLength);
                    break;

                case NOTE_DELETE:
                    ProcessNoteRemoveMessage(receivedData, receivedDataLength);
                    break;
            }
        }

        static private void ProcessNoteUploadMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 9 && receivedData[4] + 9 == receivedDataLength)
                {
                    byte[] uniqueInstanceId = new byte[receivedData[4]];
                    Array.Copy(receivedData, 5, uniqueInstanceId, 0, uniqueInstanceId.Length);

                    lock (DeviceContainer.INSTANCE.deviceListLock)
                    {
                        foreach (Device device in DeviceContainer.INSTANCE.deviceList)
                        {
                            if (device.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                            {
                                device.tcpClientConnection.uploadNoteStatus = (receivedData[3] == NOTE_STORED) ?
                                    TCPClientConnection.S_NOTE_STATUS_SEND_NOTE_DATA_SUCCESS : TCPClientConnection.S_NOTE_STATUS_SEND_NOTE_DATA_ERROR;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessNoteUploadMessage fail");
            }
        }

        static private void ProcessNoteRemoveMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 9)
                {
                    string noteFileName = Path.GetFileName(Encoding.UTF8.GetString(receivedData, 5, receivedData[4]));

                    tempFilePathToDelete = Program.COMMON_CLIENT_TEMP_PATH + noteFileName;
                    deleteNoteStatus = receivedData[3];
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessNoteRemoveMessage fail");
            }
        }
    }
}
