/*
 * Serves a client's image requests. Byte 2 picks a handler, which reads length-prefixed fields at
 * fixed offsets, acts on .jpg and .nfo files in the organization's folder under the server data
 * path, and answers through CreateAndSendResponseMessage with type 0x01. Images are stored as
 * masterId_name.jpg next to masterId.nfo, whose image list and labels are kept through NfoFileIO.
 * Replies carry a sub-type byte, a result code and echoed names, and GET_FILE_LIST may split its
 * list over several replies. Each handler catches any exception and only logs it, so a packet that
 * makes it throw gets no reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace AlvaZo
{
    internal class TCPServerProcessImage
    {
        /// <summary>
        /// These are the sub-type values read from byte 2 of an image message. Most replies start
        /// with the same value, except 0x07 and 0x08, which answer as 0x05 and 0x04.
        /// </summary>
        private const byte IMAGE_UPLOAD = 0x00;
        private const byte IMAGE_REQUEST = 0x01;
        private const byte GET_FILE_LIST = 0x02;
        private const byte IMAGE_DELETE = 0x03;
        private const byte LABEL_CHANGE = 0x04;
        private const byte LABEL_REQUEST = 0x05;
        private const byte LABEL_CREATE = 0x06;
        private const byte LABEL_REQUEST_WITH_UINST_ID = 0x07;
        private const byte LABEL_CHANGE_WITH_UINST_ID = 0x08;

        /// <summary>
        /// Returns true when the name contains none of the platform's invalid file-name characters.
        /// Those include '/', so a name holding a path separator is rejected before it is joined
        /// into a path.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        internal static void ProcessImageMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            // This read of byte 2 sits outside any try block, so an exception here reaches the
            // caller. Unknown sub-types hit the default case and get no reply.
            byte subMessageType = receivedData[2];
            switch (subMessageType)
            {
                case IMAGE_UPLOAD:
                    ProcessImageUploadMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case IMAGE_REQUEST:
                    ProcessImageRequestMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case GET_FILE_LIST:
                    ProcessImageGetFileListMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case IMAGE_DELETE:
                    ProcessImageRemoveMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case LABEL_CHANGE:
                    ProcessImageLabelChangeMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case LABEL_REQUEST:
                    ProcessImageLabelRequestMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case LABEL_CREATE:
                    ProcessImageLabelCreateMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case LABEL_REQUEST_WITH_UINST_ID:
                    ProcessImageLabelRequestWithUniqueInstanceIdMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case LABEL_CHANGE_WITH_UINST_ID:
                    ProcessImageLabelChangeWithUniqueInstanceIdMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                default:
                    break;
            }
        }
        private static void ProcessImageUploadMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {

            try
            {
                // Header layout: [3] upload type, [4..7] total file length big-endian, [8..9]
                // count of image bytes in this packet, [10] file-name length, [11] master id
                // length. The name, master id and image bytes follow from offset 12.
                if (12 <= receivedDataLength)
                {
                    byte result = 0x00;
                    uint crcValue = 0;

                    byte jpgFileNameLength = receivedData[10];
                    byte masterIdLength = receivedData[11];
                    // The four bytes 0x00 0x01 0x86 0xA0 give a total file length of 100000.
                    uint jpgFileLength = receivedData[4]; jpgFileLength <<= 8; jpgFileLength |= receivedData[5]; jpgFileLength <<= 8; jpgFileLength |= receivedData[6]; jpgFileLength <<= 8; jpgFileLength |= receivedData[7];
                    int jpgByteLength = receivedData[8]; jpgByteLength <<= 8; jpgByteLength |= receivedData[9];
                    byte uploadType = receivedData[3];

                    // The packet must be exactly the three variable fields plus 16 bytes. A 5-byte
                    // name, an 8-byte master id and 1000 image bytes need a 1029-byte packet;
                    // otherwise result stays 0x00.
                    if (jpgFileNameLength + masterIdLength + jpgByteLength + 16 == receivedDataLength)
                    {
                        string jpgFileName = System.Text.Encoding.UTF8.GetString(receivedData, 12, jpgFileNameLength);

                        string masterId = System.Text.Encoding.UTF8.GetString(receivedData, 12 + jpgFileNameLength, masterIdLength);

                        // The master id's .nfo must already exist in the organization folder; this
                        // handler never creates it.
                        string nfoFilePath = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + masterId + ".nfo";

                        if (IsPlainFileName(masterId) && IsPlainFileName(jpgFileName) && File.Exists(nfoFilePath))
                        {
                            // The stored name has the form masterId_name.jpg, the same shape
                            // LABEL_CREATE builds from its two name parts.
                            string jpgFilePath = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + masterId + "_" + jpgFileName + ".jpg";

                            byte[] jpgBytes = new byte[jpgByteLength];
                            Array.Copy(receivedData, 12 + jpgFileNameLength + masterIdLength, jpgBytes, 0, jpgByteLength);

                            // SaveData gets this packet's bytes and the total file length, and can
                            // set crcValue through ref. Otherwise crcValue stays 0, and either way
                            // it goes back in reply bytes 2 to 5.
                            bool success = JpgFileIO.SaveData(jpgBytes, jpgByteLength, jpgFilePath, jpgFileLength, ref crcValue);

                            if (success)
                            {
                                // update the serialized .nfo data about the .nfo doc
                                if (uploadType == 0x00)
                                {
                                    // For upload type 0x00, the image path is added to the .nfo
                                    // list. Other types skip this step and report 0x01.
                                    success = NfoFileIO.AddJpgFileToList(nfoFilePath, jpgFilePath);
                                    if (success)
                                    {
                                        result = 0x03;          // success with .nfo
                                    }
                                    else
                                    {
                                        // remove the .jpg, but leave the .nfo file even if this fails
                                        FileIO.SafeDelete(jpgFilePath);
                                        result = 0x02;      // fail with .nfo
                                    }
                                }
                                else
                                {
                                    result = 0x01;          // success with no .nfo
                                }
                            }
                        }
                    }

                    // Reply layout: [0] sub-type 0x00, [1] result, [2..5] CRC big-endian, [6]
                    // master id length, then the master id bytes copied straight from the request.
                    // The reply is built even when a check above failed, so the client gets result
                    // 0x00 for that master id.
                    byte[] responseData = new byte[7 + masterIdLength];
                    responseData[0] = 0x00;
                    responseData[1] = result;
                    // A CRC of 0x12345678 goes out as 12 34 56 78.
                    responseData[2] = (byte)((crcValue >> 24) & 0xff);
                    responseData[3] = (byte)((crcValue >> 16) & 0xff);
                    responseData[4] = (byte)((crcValue >> 8) & 0xff);
                    responseData[5] = (byte)((crcValue) & 0xff);
                    responseData[6] = masterIdLength;

                    Array.Copy(receivedData, 12 + jpgFileNameLength, responseData, 7, masterIdLength);

                    TCPServerProcessing.CreateAndSendResponseMessage(0x01, tcpServerConnectionIn, responseData);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessImageUploadMessage fail");
            }
        }
        private static void ProcessImageRequestMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessImageRequestMessage fail");
            }
        }
        private static void ProcessImageGetFileListMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                // Request layout: [3] master id length, the master id from offset 4, then exactly
                // 4 more bytes. A 10-byte id therefore needs an 18-byte packet.
                if (5 <= receivedDataLength)
                {
                    byte masterIdLength = receivedData[3];

                    // Unlike upload, any failed check here ends the handler with no reply at all.
                    if (masterIdLength + 8 == receivedDataLength)
                    {
                        string masterId = System.Text.Encoding.UTF8.GetString(receivedData, 4, masterIdLength);
                        string nfoFilePath = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + masterId + ".nfo";

                        if (IsPlainFileName(masterId) && File.Exists(nfoFilePath))
                        {
                            NfoFile nfoFileContents = NfoFileIO.GetNfoFile(nfoFilePath);
                            if (nfoFileContents != null)
                            {
                                // Entries are gathered in batches. listOfFileEntries,
                                // numberOfFilesInPacket and packetDataLength always describe the
                                // batch not yet sent.
                                List<FileEntry> listOfFileEntries = new List<FileEntry>();
                                byte numberOfFilesInPacket = 0x00;
                                int packetDataLength = 0x00;

                                // The order of jpgFilesList sets the order of entries across all
                                // packets.
                                foreach (string jpgFilePath in nfoFileContents.jpgFilesList)
                                {
                                    string jpgFileName = Path.GetFileName(jpgFilePath);
                                    // Each entry costs its UTF-8 name bytes plus 7: one
                                    // name-length byte, one type byte, two size bytes and three
                                    // date bytes. For example, "M1_front.jpg" costs 19.
                                    int fileEntryLength = System.Text.Encoding.UTF8.GetByteCount(jpgFileName) + 7;

                                    // The batch is sent before this entry is added once it already
                                    // holds 255 entries, or once this entry would bring the data
                                    // to 64512 bytes or more. With 300 short names, the client
                                    // gets 255 entries flagged not-last, then 45 flagged last.
                                    if (numberOfFilesInPacket == 0xff || (packetDataLength + fileEntryLength >= 64512))
                                    {
                                        // Reply layout: [0] sub-type 0x02, [1] entry count, [2]
                                        // last-packet flag (0x00 here, 0x01 on the final packet),
                                        // [3] master id length, then the master id bytes as
                                        // received, then the entries.
                                        byte[] responseData = new byte[4 + masterIdLength + packetDataLength];
                                        responseData[0] = 0x02;
                                        responseData[1] = numberOfFilesInPacket;
                                        responseData[2] = 0x00;
                                        responseData[3] = masterIdLength;

                                        Array.Copy(receivedData, 4, responseData, 4, masterIdLength);

                                        int fileEntryIndex = 4 + masterIdLength;

                                        for (int tempFileEntryIndex = 0; tempFileEntryIndex < numberOfFilesInPacket; tempFileEntryIndex++)
                                        {
                                            FileEntry fileEntry = listOfFileEntries.ElementAt(tempFileEntryIndex);

                                            responseData[fileEntryIndex] = (byte)fileEntry.fileName.Length;
                                            fileEntryIndex++;

                                            byte[] jpgFileNameBytes = System.Text.Encoding.UTF8.GetBytes(fileEntry.fileName);
                                            Array.Copy(jpgFileNameBytes, 0, responseData, fileEntryIndex, jpgFileNameBytes.Length);
                                            fileEntryIndex += jpgFileNameBytes.Length;

                                            responseData[fileEntryIndex] = fileEntry.fileType;
                                            fileEntryIndex++;
                                            // Only the low 16 bits of the size are sent,
                                            // big-endian, so 1500 KB goes out as 0x05 0xDC.
                                            responseData[fileEntryIndex] = (byte)((fileEntry.fileSizeInKB >> 8) & 0xff);
                                            fileEntryIndex++;
                                            responseData[fileEntryIndex] = (byte)((fileEntry.fileSizeInKB) & 0xff);
                                            fileEntryIndex++;
                                            // The date is sent as day, then month, then year minus
                                            // 2000, each in one byte.
                                            responseData[fileEntryIndex] = (byte)(fileEntry.timestamp.Day);
                                            fileEntryIndex++;
                                            responseData[fileEntryIndex] = (byte)(fileEntry.timestamp.Month);
                                            fileEntryIndex++;
                                            responseData[fileEntryIndex] = (byte)(fileEntry.timestamp.Year - 2000);
                                            fileEntryIndex++;
                                        }

                                        TCPServerProcessing.CreateAndSendResponseMessage(0x01, tcpServerConnectionIn, responseData);

                                        // After sending, the batch restarts holding just the
                                        // current entry, which the packet just sent did not
                                        // include.
                                        listOfFileEntries.Clear();
                                        numberOfFilesInPacket = 0x00;
                                        packetDataLength = 0x00;

                                        numberOfFilesInPacket += 0x01;

                                        FileEntry fileEntry2 = new FileEntry();
                                        fileEntry2.fileName = jpgFileName;
                                        fileEntry2.fileType = 0xff;
                                        fileEntry2.fileSizeInKB = FileIO.GetFileSizeInKB(jpgFilePath);
                                        fileEntry2.timestamp = FileIO.GetFileTimeStamp(jpgFilePath);
                                        fileEntry2.totalLength = fileEntryLength;
                                        packetDataLength += fileEntryLength;

                                        listOfFileEntries.Add(fileEntry2);
                                    }
                                    else
                                    {
                                        numberOfFilesInPacket += 0x01;

                                        FileEntry fileEntry = new FileEntry();
                                        fileEntry.fileName = jpgFileName;
                                        // Every listed file gets type 0xff.
                                        fileEntry.fileType = 0xff;
                                        fileEntry.fileSizeInKB = FileIO.GetFileSizeInKB(jpgFilePath);
                                        fileEntry.timestamp = FileIO.GetFileTimeStamp(jpgFilePath);
                                        fileEntry.totalLength = fileEntryLength;
                                        packetDataLength += fileEntryLength;

                                        listOfFileEntries.Add(fileEntry);
                                    }
                                }

                                // The final packet always carries flag 0x01. It is sent even with
                                // zero entries when the .nfo lists no images.
                                byte[] responseData2 = new byte[4 + masterIdLength + packetDataLength];
                                responseData2[0] = 0x02;
                                responseData2[1] = numberOfFilesInPacket;
                                responseData2[2] = 0x01;
                                responseData2[3] = masterIdLength;

                                Array.Copy(receivedData, 4, responseData2, 4, masterIdLength);

                                int fileEntryIndex2 = 4 + masterIdLength;

                                for (int tempFileEntryIndex = 0; tempFileEntryIndex < numberOfFilesInPacket; tempFileEntryIndex++)
                                {
                                    FileEntry fileEntry = listOfFileEntries.ElementAt(tempFileEntryIndex);

                                    responseData2[fileEntryIndex2] = (byte)fileEntry.fileName.Length;
                                    fileEntryIndex2++;

                                    byte[] jpgFileNameBytes = System.Text.Encoding.UTF8.GetBytes(fileEntry.fileName);
                                    Array.Copy(jpgFileNameBytes, 0, responseData2, fileEntryIndex2, jpgFileNameBytes.Length);
                                    fileEntryIndex2 += jpgFileNameBytes.Length;

                                    responseData2[fileEntryIndex2] = fileEntry.fileType;
                                    fileEntryIndex2++;
                                    responseData2[fileEntryIndex2] = (byte)((fileEntry.fileSizeInKB >> 8) & 0xff);
                                    fileEntryIndex2++;
                                    responseData2[fileEntryIndex2] = (byte)((fileEntry.fileSizeInKB) & 0xff);
                                    fileEntryIndex2++;
                                    responseData2[fileEntryIndex2] = (byte)(fileEntry.timestamp.Day);
                                    fileEntryIndex2++;
                                    responseData2[fileEntryIndex2] = (byte)(fileEntry.timestamp.Month);
                                    fileEntryIndex2++;
                                    responseData2[fileEntryIndex2] = (byte)(fileEntry.timestamp.Year - 2000);
                                    fileEntryIndex2++;
                                }

                                TCPServerProcessing.CreateAndSendResponseMessage(0x01, tcpServerConnectionIn, responseData2);
                            }
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessImageGetFileListMessage fail");
            }
        }
        private static void ProcessImageRemoveMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                // Layout: [3] file-name length, [4] master id length, the file name from offset 5,
                // and the master id right after it.
                if (receivedData.Length >= 5)
                {
                    byte fileNameLength = receivedData[3];
                    string fileName = System.Text.Encoding.UTF8.GetString(receivedData, 5, fileNameLength);      // jpg file name
                    // The name is joined as sent, with no "_" or ".jpg" added. The client must
                    // therefore send the stored name, such as M1_front.jpg, which is the form
                    // GET_FILE_LIST reports.
                    string jpgFilePathForDelete = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + fileName;

                    byte masterIdLength = receivedData[4];
                    string masterId = System.Text.Encoding.UTF8.GetString(receivedData, fileNameLength + 5, masterIdLength);   // master id

                    // The master id's list entry gives the .pat file, whose .nfo files are
                    // searched in order for the image.
                    MasterIdFileIO.MasterIdListEntry theMasterIdListEntry = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(tcpServerConnectionIn.organizationId, masterId);

                    // get the pat file
                    List<string> nfoFilePathList = PatFileIO.GetNfoFileList(theMasterIdListEntry.patFilePath);

                    bool success = false;
                    bool fileFound = false;
                    int jpgFileIndex = 0;
                    // Result codes: 0x01 removed, 0x02 delete failed, 0x03 not found in any .nfo,
                    // 0x04 the .nfo could not be saved.
                    byte result = 0x01;

                    foreach (string nfoFilePath in nfoFilePathList)
                    {
                        // get the .nfo doc
                        List<string> jpgFilePathList = NfoFileIO.GetJpgFileList(nfoFilePath);
                        jpgFileIndex = 0;
                        foreach (string jpgFilePath in jpgFilePathList)
                        {
                            // remove the jpg doc
                            if (jpgFilePathForDelete.Equals(jpgFilePath))
                            {
                                fileFound = true;
                                if (FileIO.SafeDelete(jpgFilePath))
                                    success = true;
                                else
                                    result = 0x02;
                                // The first match ends the search, whether or not the delete
                                // succeeded.
                                break;
                            }
                            jpgFileIndex++;
                        }
                        if (fileFound)
                        {
                            // change the .nfo doc
                            if (success)
                            {
                                // The index found in the GetJpgFileList pass is applied to the
                                // list freshly read by GetNfoFile, so both reads must list the
                                // images in the same order.
                                NfoFile nfoFileContents = NfoFileIO.GetNfoFile(nfoFilePath);
                                nfoFileContents.jpgFilesList.RemoveAt(jpgFileIndex);
                                // The image's entry is also removed from jpgLabels, by its full
                                // path.
                                nfoFileContents.jpgLabels.Remove(jpgFilePathForDelete);

                                if (FileIO.Serialize(nfoFilePath, nfoFileContents))
                                    result = 0x01;
                                else
                                    result = 0x04;
                            }
                            break;
                        }
                    }

                    if (!fileFound)
                        result = 0x03;

                    // Reply layout: [0] sub-type 0x03, [1] result, [2] file-name length, then the
                    // file name re-encoded as UTF-8.
                    int responseLength = fileNameLength + 3;
                    byte[] responseData = new byte[responseLength];
                    responseData[0] = 0x03;
                    responseData[1] = result;
                    responseData[2] = fileNameLength;

                    Array.Copy(System.Text.Encoding.UTF8.GetBytes(fileName), 0, responseData, 3, fileNameLength);

                    TCPServerProcessing.CreateAndSendResponseMessage(0x01, tcpServerConnectionIn, responseData);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessImageRemoveMessage fail");
            }
        }
        private static void ProcessImageLabelChangeMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                // Layout: [3..4] label length big-endian, [5] unique instance id length, [6]
                // master id length. The label, unique instance id and master id follow back to
                // back from offset 7.
                if (receivedData.Length >= 7)
                {
                    int labelLength = receivedData[3]; labelLength <<= 8; labelLength |= receivedData[4];
                    byte uniqueInstanceIdLength = receivedData[5];
                    byte masterIdLength = receivedData[6];

                    string newLabel = System.Text.Encoding.UTF8.GetString(receivedData, 7, labelLength);
                    string uniqueInstanceId = System.Text.Encoding.UTF8.GetString(receivedData, 7 + labelLength, uniqueInstanceIdLength);
                    string masterId = System.Text.Encoding.UTF8.GetString(receivedData, 7 + labelLength + uniqueInstanceIdLength, masterIdLength);
                    // The third field is joined straight onto the organization folder as a file
                    // name, with nothing appended.
                    string jpgFilePathForUpdate = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + masterId;

                    byte responseCode = 0x03;

                    MasterIdFileIO.MasterIdListEntry theMasterIdListEntry = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(tcpServerConnectionIn.organizationId, uniqueInstanceId);
                    List<string> nfoFilePathList = PatFileIO.GetNfoFileList(theMasterIdListEntry.patFilePath);

                    // responseCode starts at 0x03, is passed by ref to ChangeImageLabel, and is
                    // sent as it comes back.
                    NfoFileIO.ChangeImageLabel(tcpServerConnectionIn.organizationId, uniqueInstanceId, jpgFilePathForUpdate, newLabel, ref responseCode);

                    // Reply layout: [0] 0x04, [1] response code, [2..3] the request's own
                    // label-length bytes, then that many bytes of the label. A 5-byte label gives
                    // a 9-byte reply.
                    int responseLength = labelLength + 4;
                    byte[] responseData = new byte[responseLength];
                    responseData[0] = 0x04;
                    responseData[1] = responseCode;
                    responseData[2] = receivedData[3];
                    responseData[3] = receivedData[4];

                    Array.Copy(System.Text.Encoding.UTF8.GetBytes(newLabel), 0, responseData, 4, labelLength);

                    TCPServerProcessing.CreateAndSendResponseMessage(0x01, tcpServerConnectionIn, responseData);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessImageLabelChangeMessage fail");
            }
        }
        private static void ProcessImageLabelRequestMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedData.Length >= 6)
                {
                    // Layout: [3..4] length of the image name field, [5] archive flag, [6] unique
                    // instance id length, the name from offset 7, and the id right after it.
                    int labelLength = receivedData[3]; labelLength <<= 8; labelLength |= receivedData[4];
                    // Any nonzero byte selects the archive folder instead of the data folder.
                    bool archiveOnly = (receivedData[5] == 0x00) ? false : true;
                    string jpgFilePath = System.Text.Encoding.UTF8.GetString(receivedData, 7, labelLength);
                    string jpgFilePathForDelete = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + jpgFilePath;
                    if (archiveOnly)
                    {
                        // The archive root gets an extra '/' before the organization id, while the
                        // data root is joined without one.
                        jpgFilePathForDelete = Program.COMMON_SERVER_ARCHIVED_PATH + "/" + tcpServerConnectionIn.organizationId + "/" + jpgFilePath;
                    }
                    byte uniqueInstanceIdLength = receivedData[6];
                    string uniqueInstanceId = System.Text.Encoding.UTF8.GetString(receivedData, labelLength + 7, uniqueInstanceIdLength);

                    byte responseCode = 0x02;
                    // responseCode starts at 0x02 and GetImageFileLabel can change it through ref.
                    // A null label makes Encoding.GetBytes throw, which ends in the catch with no
                    // reply.
                    string imageLabel = NfoFileIO.GetImageFileLabel(tcpServerConnectionIn.organizationId, uniqueInstanceId, jpgFilePathForDelete, ref responseCode);
                    byte[] imageLabelBytes = System.Text.Encoding.UTF8.GetBytes(imageLabel);
                    uint answerLength = (uint)imageLabelBytes.Length;
                    // Reply layout: [0] 0x05, [1] response code, [2..3] label byte count
                    // big-endian, then the label. A 300-byte label sends 0x01 0x2C as its length.
                    int responseLength = (int)answerLength + 4;

                    byte[] responseData = new byte[responseLength];
                    responseData[0] = 0x05;
                    responseData[1] = responseCode;
                    responseData[2] = (byte)((answerLength >> 8) & 0xff);
                    responseData[3] = (byte)((answerLength) & 0xff);

                    Array.Copy(imageLabelBytes, 0, responseData, 4, answerLength);

                    TCPServerProcessing.CreateAndSendResponseMessage(0x01, tcpServerConnectionIn, responseData);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessImageLabelRequestMessage fail");
            }
        }
        private static void ProcessImageLabelCreateMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedData.Length >= 7)
                {
                    // Layout: [3..4] label length big-endian, [5] .nfo name length, [6] image name
                    // length. The label, .nfo name and image name follow from offset 7.
                    int labelLength = receivedData[3]; labelLength <<= 8; labelLength |= receivedData[4];
                    byte nfoFilenameLength = receivedData[5];
                    byte jpgFilenameLength = receivedData[6];

                    string imageLabel = System.Text.Encoding.UTF8.GetString(receivedData, 7, labelLength);
                    string nfoFilePart = System.Text.Encoding.UTF8.GetString(receivedData, 7 + labelLength, nfoFilenameLength);
                    string jpgFilePart = System.Text.Encoding.UTF8.GetString(receivedData, 7 + labelLength + nfoFilenameLength, jpgFilenameLength);
                    // The image path follows upload's naming, nfoPart_jpgPart.jpg. It names the
                    // same file that an upload with master id nfoPart and name jpgPart stored.
                    string jpgFilePath = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + nfoFilePart + "_" + jpgFilePart + ".jpg";

                    byte responseCode = 0x03;

                    string nfoFilePath = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + nfoFilePart + ".nfo";

                    // If either part fails the name check, nothing is created and the reply
                    // carries 0x03.
                    if (IsPlainFileName(nfoFilePart) && IsPlainFileName(jpgFilePart))
                        NfoFileIO.CreateImageLabel(jpgFilePath, nfoFilePath, imageLabel, ref responseCode);

                    // Reply layout: [0] 0x06, [1] response code, [2] .nfo name length, then the
                    // .nfo name re-encoded as UTF-8.
                    int responseLength = nfoFilenameLength + 3;
                    byte[] responseData = new byte[responseLength];
                    responseData[0] = 0x06;
                    responseData[1] = responseCode;
                    responseData[2] = nfoFilenameLength;

                    Array.Copy(System.Text.Encoding.UTF8.GetBytes(nfoFilePart), 0, responseData, 3, nfoFilenameLength);

                    TCPServerProcessing.CreateAndSendResponseMessage(0x01, tcpServerConnectionIn, responseData);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessImageLabelUploadMessage fail");
            }
        }
        private static void ProcessImageLabelRequestWithUniqueInstanceIdMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedData.Length >= 6)
                {
                    // Unlike LABEL_REQUEST, there is no archive flag. Layout: [3..4] image name
                    // length, [5] unique instance id length, the name from offset 6, and the id
                    // right after it.
                    int labelLength = receivedData[3]; labelLength <<= 8; labelLength |= receivedData[4];
                    string jpgFilePart = System.Text.Encoding.UTF8.GetString(receivedData, 6, labelLength);
                    // The path always lies under the data folder, never the archive folder.
                    string jpgFilePath = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + jpgFilePart;
                    byte uniqueInstanceIdLength = receivedData[5];
                    string uniqueInstanceId = System.Text.Encoding.UTF8.GetString(receivedData, labelLength + 6, uniqueInstanceIdLength);

                    byte responseCode = 0x02;
                    string imageLabel = NfoFileIO.GetImageFileLabelByUniqueInstanceId(tcpServerConnectionIn.organizationId, uniqueInstanceId, jpgFilePath, ref responseCode);
                    byte[] imageLabelBytes = System.Text.Encoding.UTF8.GetBytes(imageLabel);
                    uint answerLength = (uint)imageLabelBytes.Length;
                    int responseLength = (int)answerLength + 4;

                    // The reply uses the same 0x05 layout as LABEL_REQUEST, so its first byte does
                    // not tell the two requests apart.
                    byte[] responseData = new byte[responseLength];
                    responseData[0] = 0x05;
                    responseData[1] = responseCode;
                    responseData[2] = (byte)((answerLength >> 8) & 0xff);
                    responseData[3] = (byte)((answerLength) & 0xff);

                    Array.Copy(imageLabelBytes, 0, responseData, 4, answerLength);

                    TCPServerProcessing.CreateAndSendResponseMessage(0x01, tcpServerConnectionIn, responseData);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessImageLabelRequestWithUniqueInstanceIdMessage fail");
            }
        }
        private static void ProcessImageLabelChangeWithUniqueInstanceIdMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedData.Length >= 7)
                {
                    // The layout matches LABEL_CHANGE, but the third field is the image's file
                    // name, joined onto the organization folder as sent.
                    int labelLength = receivedData[3]; labelLength <<= 8; labelLength |= receivedData[4];
                    byte uniqueInstanceIdLength = receivedData[5];
                    byte jpgFilenameLength = receivedData[6];

                    string newLabel = System.Text.Encoding.UTF8.GetString(receivedData, 7, labelLength);
                    string uniqueInstanceId = System.Text.Encoding.UTF8.GetString(receivedData, 7 + labelLength, uniqueInstanceIdLength);
                    string jpgFilenamePart = System.Text.Encoding.UTF8.GetString(receivedData, 7 + labelLength + uniqueInstanceIdLength, jpgFilenameLength);
                    string jpgFilePath = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + jpgFilenamePart;
                    // responseCode starts at 0x03 and is set through ref by
                    // ChangeImageLabelWithUniqueInstanceId.
                    byte responseCode = 0x03;

                    NfoFileIO.ChangeImageLabelWithUniqueInstanceId(tcpServerConnectionIn.organizationId, uniqueInstanceId, jpgFilePath, newLabel, ref responseCode);

                    // The reply matches LABEL_CHANGE's, including first byte 0x04, so both
                    // requests share one reply shape.
                    int responseLength = labelLength + 4;
                    byte[] responseData = new byte[responseLength];
                    responseData[0] = 0x04;
                    responseData[1] = responseCode;
                    responseData[2] = receivedData[3];
                    responseData[3] = receivedData[4];

                    Array.Copy(System.Text.Encoding.UTF8.GetBytes(newLabel), 0, responseData, 4, labelLength);

                    TCPServerProcessing.CreateAndSendResponseMessage(0x01, tcpServerConnectionIn, responseData);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessImageLabelChangeWithUniqueInstanceIdMessage fail");
            }
        }
    }
}
