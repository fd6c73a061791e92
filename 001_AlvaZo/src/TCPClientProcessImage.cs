using System;
using System.IO;
using System.Linq;
using System.Text;

namespace AlvaZo
{
    class TCPClientProcessImage
    {
        // Upload image message types
        private const byte IMAGE_UPLOAD = 0x00;

        // Request image message type
        private const byte IMAGE_REQUEST = 0x01;

        // New message type to retrieve file list
        private const byte GET_FILE_LIST = 0x02;

        // Image deletion message type
        private const byte IMAGE_DELETE = 0x03;

        // Image label change message type
        private const byte LABEL_CHANGE = 0x04;

        // Image label request message type
        private const byte LABEL_REQUEST = 0x05;

        // Image label creation message type (the label entry of an image just uploaded)
        private const byte LABEL_CREATE = 0x06;

        // Image label request with uinst_id type
        private const byte LABEL_REQUEST_WITH_UINST_ID = 0x07;

        // Image label change with uinst_id type
        private const byte LABEL_CHANGE_WITH_UINST_ID = 0x08;

        static internal byte deleteImageStatus = 0;
        static internal bool deleteImageComplete = false;
        static internal string deleteImageMessage = "";
        static internal string tempFilePathToDelete = null;

        static internal string imageLabel = "";
        static internal bool imageLabelNeedsUpdate = false;

        static internal void CreateAndSendImageUploadMessage(Device deviceIn) {
            try {

                byte calculatedPacketSequenceNumber = 0;
                long remainingPayloadLength = deviceIn.tcpClientConnection.uploadImageLength - deviceIn.tcpClientConnection.uploadImageOffset;
                ushort calculatedPayloadLength = (ushort)remainingPayloadLength;

                if (remainingPayloadLength > 4096) {
                    calculatedPayloadLength = 4096;
                    calculatedPacketSequenceNumber = 0x01;
                }

                int imageFilenameLength = deviceIn.tcpClientConnection.uploadImageId.Length;
                int uniqueInstanceIdLength = deviceIn.uniqueInstanceId.Length;

                int image_upload_length = imageFilenameLength + uniqueInstanceIdLength + calculatedPayloadLength + 0x0a;
                byte[] data = new byte[image_upload_length];

                data[0] = IMAGE_UPLOAD;
                data[1] = calculatedPacketSequenceNumber;

                data[2] = (byte)((deviceIn.tcpClientConnection.uploadImageOffset >> 24) & 0xff);
                data[3] = (byte)((deviceIn.tcpClientConnection.uploadImageOffset >> 16) & 0xff);
                data[4] = (byte)((deviceIn.tcpClientConnection.uploadImageOffset >> 8) & 0xff);
                data[5] = (byte)((deviceIn.tcpClientConnection.uploadImageOffset) & 0xff);

                data[6] = (byte)((calculatedPayloadLength >> 8) & 0xff);
                data[7] = (byte)((calculatedPayloadLength) & 0xff);

                data[8] = (byte)imageFilenameLength;
                data[9] = (byte)uniqueInstanceIdLength;

                Array.Copy(deviceIn.tcpClientConnection.uploadImageId, 0, data, 10, imageFilenameLength);
                Array.Copy(deviceIn.uniqueInstanceId, 0, data, 10 + imageFilenameLength, uniqueInstanceIdLength);
                Array.Copy(deviceIn.tcpClientConnection.uploadImageData, deviceIn.tcpClientConnection.uploadImageOffset, data, 10 + imageFilenameLength + uniqueInstanceIdLength, calculatedPayloadLength);

                TCPClientProcessing.CreateAndSendMessage(1, data);
            } catch {
                Log.WriteErrorLogEntry("CreateAndSendImageUploadMessage fail");
            }
        }

        static internal void CreateAndSendImageRequestMessage(Device deviceIn) {
        }

        static internal void CreateAndSendGetImageFileListRequestMessage(Device deviceIn) {

            try {

                int uniqueInstanceIdLength = deviceIn.uniqueInstanceId.Length;
                int imageRequestLength = uniqueInstanceIdLength + 2;

                byte[] data = new byte[imageRequestLength];
                data[0] = GET_FILE_LIST;
                data[1] = (byte)uniqueInstanceIdLength;

                Array.Copy(deviceIn.uniqueInstanceId, 0, data, 2, uniqueInstanceIdLength);

                TCPClientProcessing.CreateAndSendMessage(1, data);
            } catch {
                Log.WriteErrorLogEntry("CreateAndSendGetImageFileListRequestMessage fail");
            }
        }

        static internal void CreateAndSendImageLabelChangeMessage(string labelText, string patientId, string imageFileName) {

            try {

                byte[] labelTextBytes = Encoding.UTF8.GetBytes(labelText);
                byte[] patientIdBytes = Encoding.UTF8.GetBytes(patientId);
                byte[] imageFileNameBytes = Encoding.UTF8.GetBytes(imageFileName);
                uint labelTextLength = (uint)labelTextBytes.Length;
                int patientIdLength = patientIdBytes.Length;
                int imageFileNameLength = imageFileNameBytes.Length;
                int imageRequestLength = (int)labelTextLength + patientIdLength + imageFileNameLength + 5;

                byte[] data = new byte[imageRequestLength];
                data[0] = LABEL_CHANGE;
                data[1] = (byte)((labelTextLength >> 8) & 0xff);
                data[2] = (byte)((labelTextLength) & 0xff);
                data[3] = (byte)(patientIdLength);
                data[4] = (byte)(imageFileNameLength);

                Array.Copy(labelTextBytes, 0, data, 5, labelTextLength);
                Array.Copy(patientIdBytes, 0, data, 5 + labelTextLength, patientIdLength);
                Array.Copy(imageFileNameBytes, 0, data, 5 + labelTextLength + patientIdLength, imageFileNameLength);

                TCPClientProcessing.CreateAndSendMessage(1, data);
            } catch {
                Log.WriteErrorLogEntry("CreateAndSendImageLabelChangeMessage fail");
            }
        }

        static internal void CreateAndSendImageDeleteMessage(string fileName, PatientListResponse currentPatient) {

            try {

                int fileNameLength = Encoding.UTF8.GetByteCount(fileName);
                int contactIdLength = Encoding.UTF8.GetByteCount(currentPatient.patientID);
                int imageDeleteLength = fileNameLength + contactIdLength + 3;

                byte[] data = new byte[imageDeleteLength];
                data[0] = IMAGE_DELETE;
                data[1] = (byte)(fileNameLength);
                data[2] = (byte)(contactIdLength);

                Array.Copy(Encoding.UTF8.GetBytes(fileName), 0, data, 3, fileNameLength);
                Array.Copy(Encoding.UTF8.GetBytes(currentPatient.patientID), 0, data, fileNameLength + 3, contactIdLength);

                TCPClientProcessing.CreateAndSendMessage(1, data);
            } catch {
                Log.WriteErrorLogEntry("CreateAndSendImageDeleteMessage fail");
            }

        }

        static internal void CreateAndSendImageLabelRequestMessage(string fileName, PatientListResponse currentPatient, bool isArchived) {

            try {

                uint fileNameLength = (uint)Encoding.UTF8.GetByteCount(fileName);
                int contactIdLength = Encoding.UTF8.GetByteCount(currentPatient.patientID);
                int imageDeleteLength = (int)fileNameLength + contactIdLength + 5;

                byte[] data = new byte[imageDeleteLength];
                data[0] = LABEL_REQUEST;
                data[1] = (byte)((fileNameLength >> 8) & 0xff);
                data[2] = (byte)((fileNameLength) & 0xff);
                data[3] = Convert.ToByte(isArchived);
                data[4] = (byte)(contactIdLength);

                Array.Copy(Encoding.UTF8.GetBytes(fileName), 0, data, 5, fileNameLength);
                Array.Copy(Encoding.UTF8.GetBytes(currentPatient.patientID), 0, data, fileNameLength + 5, contactIdLength);

                TCPClientProcessing.CreateAndSendMessage(1, data);
            } catch {
                Log.WriteErrorLogEntry("CreateAndSendImageLabelRequestMessage fail");
            }

        }

        static internal void CreateAndSendImageLabelRequestWithUniqueInstanceIdMessage(string fileName, Device deviceIn) {
            try {

                uint fileNameLength = (uint)Encoding.UTF8.GetByteCount(fileName);
                int uniqueInstanceIdLength = deviceIn.uniqueInstanceId.Length;
                int imageDeleteLength = (int)fileNameLength + uniqueInstanceIdLength + 4;

                byte[] data = new byte[imageDeleteLength];
                data[0] = LABEL_REQUEST_WITH_UINST_ID;
                data[1] = (byte)((fileNameLength >> 8) & 0xff);
                data[2] = (byte)((fileNameLength) & 0xff);
                data[3] = (byte)(uniqueInstanceIdLength);

                Array.Copy(Encoding.UTF8.GetBytes(fileName), 0, data, 4, fileNameLength);
                Array.Copy(deviceIn.uniqueInstanceId, 0, data, fileNameLength + 4, uniqueInstanceIdLength);

                TCPClientProcessing.CreateAndSendMessage(1, data);
            } catch {
                Log.WriteErrorLogEntry("CreateAndSendImageLabelRequestMessage fail");
            }
        }

        static internal void CreateAndSendImageLabelCreateMessage(byte[] uniqueInstanceId, string imageFileName) {
            CreateAndSendImageLabelChangeWithUniqueInstanceIdMessage("", uniqueInstanceId, imageFileName, LABEL_CREATE);
        }

        static internal void CreateAndSendImageLabelChangeWithUniqueInstanceIdMessage(string labelText, byte[] uniqueInstanceId, string imageFileName, byte messageType = LABEL_CHANGE_WITH_UINST_ID) {

            try {

                byte[] labelTextBytes = Encoding.UTF8.GetBytes(labelText);
                byte[] imageFileNameBytes = Encoding.UTF8.GetBytes(imageFileName);
                uint labelTextLength = (uint)labelTextBytes.Length;
                int uniqueInstanceIdLength = uniqueInstanceId.Length;
                int imageFileNameLength = imageFileNameBytes.Length;
                int imageRequestLength = (int)labelTextLength + uniqueInstanceIdLength + imageFileNameLength + 5;

                byte[] data = new byte[imageRequestLength];
                data[0] = messageType;
                data[1] = (byte)((labelTextLength >> 8) & 0xff);
                data[2] = (byte)((labelTextLength) & 0xff);
                data[3] = (byte)(uniqueInstanceIdLength);
                data[4] = (byte)(imageFileNameLength);

                Array.Copy(labelTextBytes, 0, data, 5, labelTextLength);
                Array.Copy(uniqueInstanceId, 0, data, 5 + labelTextLength, uniqueInstanceIdLength);
                Array.Copy(imageFileNameBytes, 0, data, 5 + labelTextLength + uniqueInstanceIdLength, imageFileNameLength);

                TCPClientProcessing.CreateAndSendMessage(1, data);
            } catch {
                Log.WriteErrorLogEntry("CreateAndSendImageLabelChangeWithUniqueInstanceIdMessage fail");
            }
        }

        static internal void ProcessImageMessage(byte[] receivedData, int receivedDataLength) {

            byte imageMessageType = receivedData[2];

            switch (imageMessageType) {
                case IMAGE_UPLOAD:
                    ProcessImageUploadMessage(receivedData, receivedDataLength);
                    break;

                case IMAGE_REQUEST:
                    ProcessImageRequestMessage(receivedData, receivedDataLength);
                    break;

                case GET_FILE_LIST:
                    ProcessImageGetFileListMessage(receivedData, receivedDataLength);
                    break;

                case IMAGE_DELETE:
                    ProcessImageRemoveMessage(receivedData, receivedDataLength);
                    break;

                case LABEL_CHANGE:
                    ProcessImageLabelChangeMessage(receivedData, receivedDataLength);
                    break;

                case LABEL_REQUEST:
                    ProcessImageLabelRequestMessage(receivedData, receivedDataLength);
                    break;

            }
        }

        static private void ProcessImageUploadMessage(byte[] receivedData, int receivedDataLength) {

            try {

                if (receivedDataLength >= 9) {

                    byte uniqueInstanceIdLength = receivedData[8];

                    if (uniqueInstanceIdLength + 13 == receivedDataLength) {

                        byte packetStatus = receivedData[3];
                        uint payloadOffset = receivedData[4];
                        payloadOffset = payloadOffset << 8;
                        payloadOffset |= receivedData[5];
                        payloadOffset = payloadOffset << 8;
                        payloadOffset |= receivedData[6];
                        payloadOffset = payloadOffset << 8;
                        payloadOffset |= receivedData[7];

                        byte[] tempUniqueInstanceId = new byte[uniqueInstanceIdLength];
                        Array.Copy(receivedData, 9, tempUniqueInstanceId, 0, uniqueInstanceIdLength);

                        lock (DeviceContainer.INSTANCE.deviceListLock) {

                            int numDevices = DeviceContainer.INSTANCE.deviceList.Count;

                            for (int i = 0; i < numDevices; i++) {

                                Device deviceObject = DeviceContainer.INSTANCE.deviceList[i];

                                if (deviceObject.uniqueInstanceId.SequenceEqual(tempUniqueInstanceId) == true) {
                                    switch (packetStatus) {
                                        case 0x00:
                                            deviceObject.tcpClientConnection.uploadImageStatus = 0x04;
                                            break;

                                        case 0x01:
                                            deviceObject.tcpClientConnection.uploadImageOffset = payloadOffset;
                                            deviceObject.tcpClientConnection.uploadImageStatus = 0x01;
                                            deviceObject.tcpClientConnection.uploadImageTimeStamp = DateTime.Now;
                                            break;

                                        case 0x02:
                                            deviceObject.tcpClientConnection.uploadImageStatus = 0x04;
                                            break;

                                        case 0x03:
                                            deviceObject.tcpClientConnection.uploadImageStatus = 0x03;
                                            break;
                                    }
                                    TCPClient.INSTANCE.SignalTcpClientThread();
                                    break;
                                }
                            }
                        }
                    }
                }
            } catch {
                Log.WriteErrorLogEntry("ProcessImageUploadMessage fail");
            }
        }

        static private void ProcessImageRequestMessage(byte[] receivedData, int receivedDataLength) {

        }

        static private void ProcessImageGetFileListMessage(byte[] receivedData, int receivedDataLength) {

            try {

                if (receivedDataLength >= 10) {

                    int counter;
                    int numberOfFiles = receivedData[3];
                    int morePackets = receivedData[4];
                    int uniqueInstanceIdLength = receivedData[5];

                    string uniqueInstanceId = Encoding.ASCII.GetString(receivedData, 6, uniqueInstanceIdLength);
                    int dataPointer = 6 + uniqueInstanceIdLength;

                    int responseCounter = 0;

                    for (counter = 0; counter < numberOfFiles; counter++) {

                        FileListResponse fileListResponse = new FileListResponse();

                        int fileNameLength = receivedData[dataPointer++];
                        fileListResponse.fileName = Encoding.ASCII.GetString(receivedData, dataPointer, fileNameLength);
                        dataPointer += fileNameLength;

                        fileListResponse.fileType = receivedData[dataPointer++];

                        int fileSize = receivedData[dataPointer++];
                        fileSize = fileSize << 8;
                        fileSize |= receivedData[dataPointer++];
                        fileListResponse.fileSizeInKB = fileSize.ToString();

                        byte day = receivedData[dataPointer++];
                        byte month = receivedData[dataPointer++];
                        byte year = receivedData[dataPointer++];

                        DateTime timestamp = new DateTime(year + 2000, month, day);

                        fileListResponse.timestamp = timestamp;

                        responseCounter++;

                        TCPClientGlobals.INSTANCE.fileListResponseQueue.Enqueue(fileListResponse);
                    }

                    TCPClientGlobals.INSTANCE.fileListReceivedTimeout = 0;

                    if (responseCounter == numberOfFiles) {
                        if (morePackets == 0x01) {
                            TCPClientGlobals.INSTANCE.fileListReceived = true;
                        }
                    }
                }
            } catch {
                Log.WriteErrorLogEntry("ProcessImageGetFileListMessage fail");
            }
        }

        static private void ProcessImageRemoveMessage(byte[] receivedData, int receivedDataLength) {
            try {
                if (receivedData.Length >= 5) {

                    byte deleteImageFlag = receivedData[3];
                    byte imageFilenameLength = receivedData[4];

                    string imageFilename = Encoding.UTF8.GetString(receivedData, 5, imageFilenameLength);
                    string tempImagePath = Program.COMMON_CLIENT_TEMP_PATH + imageFilename;

                    switch (deleteImageFlag) {
                        case 0x01:
                            deleteImageMessage = "Image deletion successful.";
                            break;

                        case 0x02:
                            deleteImageMessage = "Image file FAILED to be deleted.";
                            break;

                        case 0x03:
                            deleteImageMessage = "Could not delete image file: file not found.";
                            break;

                        case 0x04:
                            deleteImageMessage = "Image file successfully deleted, but necessary files FAILED to be updated.";
                            break;
                    }

                    deleteImageComplete = true;
                    tempFilePathToDelete = IsInsideFolder(Program.COMMON_CLIENT_TEMP_PATH, tempImagePath) ? tempImagePath : null;
                    
                    deleteImageStatus = deleteImageFlag;
                }

            } catch {
                Log.WriteErrorLogEntry("ProcessImageRemoveMessage fail");
            }
        }

        static private bool IsInsideFolder(string baseFolder, string path) {
            try {
                string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
                string fullPath = Path.GetFullPath(path);
                return fullPath.Length > fullBase.Length && fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
            } catch {
                return false;
            }
        }

        static private void ProcessImageLabelChangeMessage(byte[] receivedData, int receivedDataLength) {

            try {

                if (receivedData.Length >= 6) {

                    byte changeImageLabelFlag = receivedData[3];

                    int imageLabelLength = receivedData[4];
                    imageLabelLength = imageLabelLength << 8;
                    imageLabelLength |= receivedData[5];

                    imageLabel = Encoding.UTF8.GetString(receivedData, 6, imageLabelLength);
                    imageLabelNeedsUpdate = true;

                    switch (changeImageLabelFlag) {
                        case 0x01:
                            break;

                        case 0x02:
                            AlertManager.INSTANCE.AddAlert("Error", "Failed to update label.", "Process Image label update failure", AlertManager.ERROR);
                            Log.WriteErrorLogEntry("Failed to update image label");
                            break;
                    }
                }

            } catch {
                Log.WriteErrorLogEntry("ProcessImageLabelChangeMessage fail");
            }
        }

        static private void ProcessImageLabelRequestMessage(byte[] receivedData, int receivedDataLength) {

            try {

                if (receivedData.Length >= 6) {
                    byte failFlag = receivedData[3];
                    int imageLabelLength = receivedData[4];

                    imageLabelLength = imageLabelLength << 8;
                    imageLabelLength |= receivedData[5];

                    imageLabel = Encoding.UTF8.GetString(receivedData, 6, imageLabelLength);
                    imageLabelNeedsUpdate = true;

                    if (failFlag == 0x02) {
                        AlertManager.INSTANCE.AddAlert("Error", "Unable to retrieve image label.", "Process Image get label failure", AlertManager.ERROR);
                        Log.WriteErrorLogEntry("Failed to display image label: either the jpg file or the nfo file could not be located");
                    }
                }
            } catch {
                Log.WriteErrorLogEntry("ProcessImageLabelRequestMessage fail");
            }
        }

    }
}
