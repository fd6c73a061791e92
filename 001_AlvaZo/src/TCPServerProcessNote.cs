/*
 * Handles note requests for one connection's organization folder: it picks a handler from the
 * opcode byte, then creates or overwrites encrypted note files, lists a patient's notes from that
 * patient's .nfo index with or without their text, or deletes a note. Every path is built from
 * Program.COMMON_SERVER_DATA_PATH plus the connection's organizationId. The create, edit and list
 * handlers first pass their paths through IsInOrganizationFolder. Note files are written as an
 * encrypted six-byte header followed by the note bytes. The list handlers decrypt that header to
 * find each title and body. Every reply goes out through
 * TCPServerProcessing.CreateAndSendResponseMessage with GENERIC_NOTE_MESSAGE_RESPONSE, and its
 * first byte repeats the request's opcode constant.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AlvaZo
{
    /// <summary>
    /// Holds no fields; everything a request needs comes from the connection, the received buffer
    /// and the files on disk, so each call stands on its own.
    /// </summary>
    class TCPServerProcessNote
    {
        /// <summary>
        /// Opcode values read from byte 2 of a request; each handler also writes its own constant
        /// as byte 0 of its reply so the client can match replies to requests.
        /// </summary>
        private const byte NOTE_UPLOAD_UINST_ID = 0x00;
        private const byte GET_FILE_LIST = 0x01;
        private const byte GET_NOTE_LIST_WITH_DATA = 0x02;
        private const byte NOTE_DELETE = 0x03;
        /// <summary>
        /// 0x04 overwrites an existing note, while 0x00 creates a new one and registers it in the
        /// patient's .nfo file.
        /// </summary>
        private const byte NOTE_UPLOAD = 0x04;

        /// <summary>
        /// Entry point for note messages; only byte 2 is read here, and receivedDataLength is
        /// passed on so each handler can check it against the lengths encoded in the message.
        /// </summary>
        internal static void ProcessNoteMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData,
            int receivedDataLength)
        {
            byte receivedOpCode = receivedData[2];
            // An opcode with no matching case falls out of the switch, so nothing is done and no
            // reply is sent.
            switch (receivedOpCode)
            {
                // Creates a note file named from the patient id and title, and adds it to that
                // patient's .nfo list.
                case NOTE_UPLOAD_UINST_ID:
                    {
                        ProcessNoteUploadMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                        break;
                    }

                // Replaces the contents of a note file that already exists, addressed by its file
                // name inside the organization folder.
                case NOTE_UPLOAD:
                    {
                        ProcessNoteEditMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                        break;
                    }

                // Replies with file names, titles, sizes and dates only, in one or more batches.
                case GET_FILE_LIST:
                    {
                        ProcessNoteGetFileListMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                        break;
                    }

                // Replies with each note's title, body and timestamp, in one or more batches.
                case GET_NOTE_LIST_WITH_DATA:
                    {
                        ProcessNoteGetFileListWithDataMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                        break;
                    }

                // Deletes a note file and removes it from the .nfo list that references it.
                case NOTE_DELETE:
                    {
                        ProcessNoteRemoveMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                        break;
                    }
            }
        }

        /// <summary>
        /// Request layout: bytes 3..8 are an opaque header that is stored with the note, bytes
        /// 9..10 are the big-endian body length, byte 11 is the title length and byte 12 is the
        /// patient id length. The title, the patient id and the body follow from byte 13 onward.
        /// </summary>
        private static void ProcessNoteUploadMessage(TCPServerConnection tcpServerConnectionIn,
            byte[] receivedData,
            int receivedDataLength)
        {
            try
            {
                // At least 13 bytes are needed before bytes 9..12 can be read; a shorter message
                // gets no reply at all.
                if (receivedDataLength >= 13)
                {
                    byte fileFlag = 0x00;

                    // note title length
                    byte titleLength = receivedData[11];

                    // Note patient id length
                    byte patientIdLength = receivedData[12];

                    // Note body length
                    int bodyLength = (receivedData[9] << 8) | receivedData[10];

                    // The total must match exactly, or the note is rejected with flag 0x00. For
                    // example, title 5, patient id 3 and body 100 require 125 bytes: 13 header
                    // bytes, 108 payload bytes and 4 more bytes this method does not read.
                    if ((titleLength + patientIdLength + bodyLength + 17) == receivedDataLength)
                    {
                        // The title starts right after the fixed 13-byte header and becomes part
                        // of the stored file name, patientId_title.txt.
                        string noteTitle = Encoding.UTF8.GetString(
                            receivedData, 13, titleLength);
                        // The patient id follows the title. The .nfo path and the note path built
                        // from it are both resolved by IsInOrganizationFolder, so an id or title
                        // that climbs out of the folder leaves fileFlag at 0x00. A note is only
                        // created when the patient's .nfo file already exists.
                        string notePatientId = Encoding.UTF8.GetString(
                            receivedData, (13 + titleLength), patientIdLength);

                        // Get path to the patient.nfo file
                        string pathToPatientNfoFile =
                            Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + notePatientId + ".nfo";


                        //Generate file name from patient id and note title
                        string fileName = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId +
                                      "/" + notePatientId + "_" + noteTitle + ".txt";

                        // if it exists add the note/file
                        if (IsInOrganizationFolder(tcpServerConnectionIn, pathToPatientNfoFile) &&
                            IsInOrganizationFolder(tcpServerConnectionIn, fileName) &&
                            File.Exists(pathToPatientNfoFile))
                        {

                            //Extract note body
                            byte[] fileBytes = new byte[bodyLength];
                            // The body begins after the title and the patient id; with title 5 and
                            // id 3 it starts at byte 21.
                            Array.Copy(receivedData, (13 + patientIdLength + titleLength), fileBytes, 0, bodyLength);

                            //Combine header with note body
                            byte[] combinedBytes = new byte[6 + fileBytes.Length];
                            // Request bytes 3..8 are kept as the file's first six bytes. The list
                            // handlers read them back as three big-endian 16-bit values: a prefix
                            // length, a title length and a body length, with the title starting at
                            // 6 plus the prefix length.
                            combinedBytes[0] = receivedData[3];
                            combinedBytes[1] = receivedData[4];
                            combinedBytes[2] = receivedData[5];
                            combinedBytes[3] = receivedData[6];
                            combinedBytes[4] = receivedData[7];
                            combinedBytes[5] = receivedData[8];

                            // The note bytes follow the six header bytes unchanged, so the file
                            // holds 6 + bodyLength bytes before encryption.
                            Array.Copy(fileBytes, 0, combinedBytes, 6, fileBytes.Length);

                            //Save note file
                            bool success = false;
                            try
                            {
                                // The whole buffer, header included, is encrypted before writing,
                                // and WriteAllBytes replaces any file already at that path.
                                var encryptedBytes = Encryption.Encrypt(combinedBytes);
                                File.WriteAllBytes(fileName, encryptedBytes);
                                success = true;
                            }
                            catch
                            {
                                // A failure to encrypt or write leaves fileFlag at 0x00, and the
                                // .nfo file is not touched.
                                success = false;
                            }

                            // The file is written before it is registered, so the .nfo list never
                            // names a note that failed to write.
                            if (success)
                            {
                                // Add a txt file to a nfo file
                                success = NfoFileIO.AddTxtFileToList(pathToPatientNfoFile, fileName);
                                // If the .nfo append fails, the freshly written file is deleted
                                // again so no unlisted note stays on disk, and the client gets
                                // 0x02.
                                if (success)
                                {
                                    //Succeeded
                                    fileFlag = 0x03;
                                }
                                else
                                {
                                    //Delete file
                                    FileIO.SafeDelete(fileName);
                                    //Failed to add file to .nfo
                                    fileFlag = 0x02;
                                }
                            }
                        }
                    }

                    //Send success work unit back to sender
                    byte[] reply = new byte[3 + patientIdLength];

                    // Reply layout: opcode, status flag (0x03 saved and listed, 0x02 list update
                    // failed, 0x00 rejected or write failed), the patient id length, then the
                    // patient id bytes copied straight from the request.
                    reply[0] = NOTE_UPLOAD_UINST_ID;
                    reply[1] = fileFlag;
                    reply[2] = patientIdLength;

                    System.Array.Copy(receivedData, (13 + titleLength),
                        reply, 3, patientIdLength);

                    // A reply is also sent for rejected notes, unless an exception has already
                    // jumped to the outer catch.
                    TCPServerProcessing.CreateAndSendResponseMessage(
                        (byte)TCPMessageFlag.GENERIC_NOTE_MESSAGE_RESPONSE, tcpServerConnectionIn, reply);
                }
            }
            catch
            {
                // Exceptions are only logged; the connection gets no reply for this request.
                Log.WriteErrorLogEntry("ProcessNoteUploadMessage fail");
                //Continue
            }
        }

        /// <summary>
        /// Request layout: bytes 3..8 are the stored header, bytes 9..10 are the big-endian body
        /// length and byte 11 is the title length. The title starts at byte 12 and the body follows
        /// it. Unlike upload, there is no patient id field.
        /// </summary>
        private static void ProcessNoteEditMessage(TCPServerConnection tcpServerConnectionIn,
            byte[] receivedData,
            int receivedDataLength)
        {
            try
            {
                // 13 bytes are the minimum needed to read byte 11; shorter messages get no reply.
                if (receivedDataLength >= 13)
                {
                    byte fileFlag = 0x00;
                    // note title length
                    byte titleLength = receivedData[11];
                    // Note body length
                    int bodyLength = (receivedData[9] << 8) | receivedData[10];
                    // Note body
                    byte[] noteBody = new byte[bodyLength];
                    // Note payload to overwrite text file
                    byte[] payload = new byte[6 + noteBody.Length];

                    // For example, title 10 and body 200 require exactly 227 bytes: 12 header
                    // bytes, 210 payload bytes and 5 more bytes that are not read.
                    if ((titleLength + bodyLength + 17) == receivedDataLength)
                    {
                        // Here the title is used as the file name itself, taken relative to the
                        // organization folder; no patient id or .txt is added.
                        string noteTitle = Encoding.UTF8.GetString(receivedData, 12, titleLength);

                        // Get path to the txt file
                        string noteFilePath = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + noteTitle;

                        // if it exists add the note/file
                        Array.Copy(receivedData, (12 + titleLength), noteBody, 0, bodyLength);

                        // Only a file that already exists inside the organization folder is
                        // overwritten, so this opcode never creates a note; otherwise the flag
                        // stays 0x00.
                        if (IsInOrganizationFolder(tcpServerConnectionIn, noteFilePath) && File.Exists(noteFilePath))
                        {
                            // Fill note payload headers accordingly
                            payload[0] = receivedData[3];
                            payload[1] = receivedData[4];
                            payload[2] = receivedData[5];
                            payload[3] = receivedData[6];
                            payload[4] = receivedData[7];
                            payload[5] = receivedData[8];
                            
                            // Concatenate note payload with note body
                            Array.Copy(noteBody, 0, payload, 6, noteBody.Length);

                            // The header from bytes 3..8 and the new body are laid out exactly as
                            // upload lays them out, so the list handlers can still decode the
                            // file.
                            bool success = false;

                            // Overwrite text file
                            try
                            {                              
                                // The file is encrypted the same way as on upload and fully
                                // replaced, not appended to.
                                var encryptedBytes = Encryption.Encrypt(payload);
                                File.WriteAllBytes(noteFilePath, encryptedBytes);
                                success = true;
                            }
                            catch
                            {
                                success = false;
                            }

                            // Send confirmation that text file was successfully overwritten
                            if (success)
                            {
                                //Succeeded 
                                fileFlag = 0x03;
                            }
                        }
                    }

                    // Generate flag to indicate status of note edit
                    byte[] reply = new byte[2]; // { NOTE_UPLOAD, fileFlag }
                    // The reply carries only the opcode and the flag (0x03 overwritten, 0x00
                    // otherwise); it does not echo which file was meant.
                    reply[0] = NOTE_UPLOAD;
                    reply[1] = fileFlag;

                    TCPServerProcessing.CreateAndSendResponseMessage(
                        (byte)TCPMessageFlag.GENERIC_NOTE_MESSAGE_RESPONSE, tcpServerConnectionIn, reply);
                }
            }
            catch
            {
                // Logs the same text as the upload handler, and sends no reply.
                Log.WriteErrorLogEntry("ProcessNoteUploadMessage fail");
                //Continue
            }
        }

        /// <summary>
        /// Request layout: byte 3 is a title length and the title starts at byte 4; it names the
        /// patient's .nfo file. The reply may come in several batches: opcode, entry count, a
        /// last-batch flag, the echoed title length and title, then the entries.
        /// </summary>
        private static void ProcessNoteGetFileListMessage(TCPServerConnection tcpServerConnectionIn,
                            byte[] receivedData,
                            int receivedDataLength)
        {
            try
            {
                // Five bytes are enough to read the title length; anything shorter is ignored
                // without a reply.
                if (receivedDataLength >= 5)
                {
                    // note title length
                    byte titleLength = receivedData[3];

                    // The total must be the title plus 8 bytes; a 6-byte title requires 14. A
                    // mismatch, a path outside the folder or a missing .nfo file ends the request
                    // with no reply.
                    if ((titleLength + 8) == receivedDataLength)
                    {
                        string noteTitle = Encoding.UTF8.GetString(
                            receivedData, 4, titleLength);

                        // Get path to the patient.nfo file
                        string pathToPatientNfoFile =
                            Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + noteTitle + ".nfo";


                        // if it exists return the list of files
                        if (IsInOrganizationFolder(tcpServerConnectionIn, pathToPatientNfoFile) && File.Exists(pathToPatientNfoFile))
                        {
                            //Get list of possible files
                            NfoFile nfoFile = NfoFileIO.GetNfoFile(pathToPatientNfoFile);

                            //Determine if there are any txt files
                            if (nfoFile != null)
                            {
                                // Entries for the batch being built; numberOfFilesToRespondWith
                                // and runningPayloadSizeInBytes always describe this list and are
                                // reset together when a batch is sent.
                                List<FileEntry> filesToRespondWith = new List<FileEntry>();

                                //Go through list of files and check file size
                                byte numberOfFilesToRespondWith = 0x00;
                                int runningPayloadSizeInBytes = 0;
                                byte[] reply;
                                int insertionIndex;

                                // Every listed note is read from disk and decrypted. A file that
                                // cannot be read or decoded throws into the outer catch, which
                                // drops the rest of the listing, including the final batch.
                                foreach (string filePath in nfoFile.txtFilesList)
                                {
                                    string fileName = Path.GetFileName(filePath);

                                    byte[] decryptedFileBytes = Encryption.Decrypt(File.ReadAllBytes(filePath));

                                    // Bytes 0..1 of the decrypted note give a big-endian prefix
                                    // length; for example, 0x00,0x04 means 4, so the title starts
                                    // at byte 10.
                                    int prefixLengthInLoop = decryptedFileBytes[0];
                                    prefixLengthInLoop <<= 8;
                                    prefixLengthInLoop |= decryptedFileBytes[1];

                                    // Bytes 2..3 give the stored title length, which is used to
                                    // slice the title out of the decrypted note.
                                    int titleLengthInLoop = decryptedFileBytes[2];
                                    titleLengthInLoop <<= 8;
                                    titleLengthInLoop |= decryptedFileBytes[3];

                                    // One entry's reply size is 1 name-length byte + name + 2
                                    // title-length bytes + title + 1 type byte + 2 size bytes + 3
                                    // date bytes. For example, an 8-character name and a 5-byte
                                    // title take 22 bytes.
                                    int unitLength = fileName.Length + titleLengthInLoop + 9;



                                    // The batch is sent first when it already holds 255 entries,
                                    // the most a one-byte count can hold, or when adding this
                                    // entry would reach 64512 bytes. The current file is not in
                                    // that batch; it opens the next one.
                                    if (numberOfFilesToRespondWith == 0xFF || (runningPayloadSizeInBytes + unitLength) >= 64512)
                                    {

                                        //Send message back to client
                                        reply = new byte[4 + titleLength + runningPayloadSizeInBytes];

                                        reply[0] = GET_FILE_LIST;
                                        reply[1] = numberOfFilesToRespondWith;
                                        reply[2] = 0x00; //filesOnlyFlag false
                                        reply[3] = titleLength;

                                        Array.Copy(receivedData, 4,
                                            reply, 4, titleLength);

                                        insertionIndex = 4 + titleLength;

                                        // Entries are written in list order: name length, name,
                                        // high and low title-length bytes, title, file type, file
                                        // size in KB as two big-endian bytes (only the low 16 bits
                                        // are sent), then day, month and year. The layout matches
                                        // the per-entry size counted into
                                        // runningPayloadSizeInBytes.
                                        for (int iii = 0; iii < numberOfFilesToRespondWith; iii++)
                                        {
                                            FileEntry entry = filesToRespondWith.ElementAt(iii);

                                            // file name length
                                            reply[insertionIndex] = (byte)entry.fileName.Length;
                                            insertionIndex++;

                                            // file name 
                                            byte[] encodedName = Encoding.UTF8.GetBytes(entry.fileName);
                                            Array.Copy(encodedName, 0, reply, insertionIndex, encodedName.Length);
                                            insertionIndex += encodedName.Length;

                                            // file title length
                                            reply[insertionIndex] = (byte)((entry.title.Length >> 8) & 0xFF); //High byte
                                            insertionIndex++;
                                            reply[insertionIndex] = (byte)(entry.title.Length & 0xFF);  //Low byte
                                            insertionIndex++;

                                            // file title 
                                            byte[] encodedTitle = Encoding.UTF8.GetBytes(entry.title);
                                            Array.Copy(encodedTitle, 0, reply, insertionIndex, encodedTitle.Length);
                                            insertionIndex += encodedTitle.Length;

                                            // fileType
                                            reply[insertionIndex] = entry.fileType;
                                            insertionIndex++;

                                            // fileSize in kilobytes
                                            reply[insertionIndex] = (byte)((entry.fileSizeInKB >> 8) & 0xFF); //High byte
                                            insertionIndex++;
                                            reply[insertionIndex] = (byte)(entry.fileSizeInKB & 0xFF); //Low byte
                                            insertionIndex++;

                                            // Timestamp
                                            reply[insertionIndex] = (byte)entry.timestamp.Day;
                                            insertionIndex++;
                                            reply[insertionIndex] = (byte)entry.timestamp.Month;
                                            insertionIndex++;
                                            // The year is sent as its offset from 2000 so it fits
                                            // in one byte.
                                            reply[insertionIndex] = (byte)(entry.timestamp.Year - 2000);
                                            insertionIndex++;
                                        }

                                        //Send a reply to sender about his first request
                                        TCPServerProcessing.CreateAndSendResponseMessage(
                                            (byte)TCPMessageFlag.GENERIC_NOTE_MESSAGE_RESPONSE, tcpServerConnectionIn, reply);

                                        //Reset
                                        filesToRespondWith.Clear();
                                        // The batch counters are cleared only after the send, so
                                        // the reply was built from the complete previous batch.
                                        numberOfFilesToRespondWith = 0x00;
                                        runningPayloadSizeInBytes = 0;
                                        // The count becomes 1 because the file that triggered the
                                        // flush is added to the new batch just below.
                                        numberOfFilesToRespondWith++;
                                        FileEntry fileEntryTemp = new FileEntry();
                                        byte[] decodedTitle = new byte[titleLengthInLoop];
                                        // The title is copied from the decrypted note at offset 6
                                        // plus the prefix length, skipping the six-byte header and
                                        // the prefix.
                                        System.Array.Copy(decryptedFileBytes, 6 + prefixLengthInLoop, decodedTitle, 0, titleLengthInLoop);
                                        fileEntryTemp.title = Encoding.UTF8.GetString(decodedTitle);
                                        fileEntryTemp.fileName = fileName;
                                        fileEntryTemp.fileType = (byte)TCPClientConnectionFileType.TEXT_FILE;
                                        // The size and timestamp come from the file on disk, not
                                        // from the stored note bytes.
                                        fileEntryTemp.fileSizeInKB = FileIO.GetFileSizeInKB(filePath);
                                        fileEntryTemp.timestamp = FileIO.GetFileTimeStamp(filePath);
                                        fileEntryTemp.totalLength = unitLength;
                                        runningPayloadSizeInBytes += unitLength;
                                        filesToRespondWith.Add(fileEntryTemp);
                                    }
                                    else
                                    {
                                        // The normal path, with no flush: the entry is built the
                                        // same way and added to the current batch.
                                        numberOfFilesToRespondWith++;
                                        FileEntry fileEntryTemp = new FileEntry();
                                        byte[] decodedTitle = new byte[titleLengthInLoop];
                                        System.Array.Copy(decryptedFileBytes, 6 + prefixLengthInLoop, decodedTitle, 0, titleLengthInLoop);
                                        fileEntryTemp.title = Encoding.UTF8.GetString(decodedTitle);
                                        fileEntryTemp.fileName = fileName;
                                        fileEntryTemp.fileType = (byte)TCPClientConnectionFileType.TEXT_FILE;
                                        fileEntryTemp.fileSizeInKB = FileIO.GetFileSizeInKB(filePath);
                                        fileEntryTemp.timestamp = FileIO.GetFileTimeStamp(filePath);
                                        fileEntryTemp.totalLength = unitLength - 6;
                                        runningPayloadSizeInBytes += unitLength;
                                        filesToRespondWith.Add(fileEntryTemp);
                                    }
                                }

                                //Send message back to client
                                reply = new byte[4 + titleLength + runningPayloadSizeInBytes];

                                // The final batch carries flag 0x01 to mark the end. It is sent
                                // even when the .nfo lists no notes, in which case the count is 0
                                // and no entries follow.
                                reply[0] = GET_FILE_LIST;
                                reply[1] = numberOfFilesToRespondWith;
                                reply[2] = 0x01; //filesOnlyFlag true
                                reply[3] = titleLength;

                                Array.Copy(receivedData, 4,
                                    reply, 4, titleLength);

                                insertionIndex = 4 + titleLength;

                                // Uses the same entry layout as the intermediate batches above.
                                for (int iii = 0; iii < numberOfFilesToRespondWith; iii++)
                                {
                                    FileEntry entry = filesToRespondWith.ElementAt(iii);

                                    // file name length
                                    reply[insertionIndex] = (byte)entry.fileName.Length;
                                    insertionIndex++;

                                    // file name 
                                    byte[] encodedName = Encoding.UTF8.GetBytes(entry.fileName);
                                    Array.Copy(encodedName, 0, reply, insertionIndex, encodedName.Length);
                                    insertionIndex += encodedName.Length;

                                    // file title length
                                    reply[insertionIndex] = (byte)((entry.title.Length >> 8) & 0xFF); //High byte
                                    insertionIndex++;
                                    reply[insertionIndex] = (byte)(entry.title.Length & 0xFF);  //Low byte
                                    insertionIndex++;

                                    // file title 
                                    byte[] encodedTitle = Encoding.UTF8.GetBytes(entry.title);
                                    Array.Copy(encodedTitle, 0, reply, insertionIndex, encodedTitle.Length);
                                    insertionIndex += encodedTitle.Length;

                                    // fileType
                                    reply[insertionIndex] = entry.fileType;
                                    insertionIndex++;

                                    // fileSize in kilobytes
                                    reply[insertionIndex] = (byte)((entry.fileSizeInKB >> 8) & 0xFF); //High byte
                                    insertionIndex++;
                                    reply[insertionIndex] = (byte)(entry.fileSizeInKB & 0xFF); //Low byte
                                    insertionIndex++;

                                    // Timestamp
                                    reply[insertionIndex] = (byte)entry.timestamp.Day;
                                    insertionIndex++;
                                    reply[insertionIndex] = (byte)entry.timestamp.Month;
                                    insertionIndex++;
                                    reply[insertionIndex] = (byte)(entry.timestamp.Year - 2000);
                                    insertionIndex++;

                                } // end for

                                //Send a reply to sender about his first request
                                TCPServerProcessing.CreateAndSendResponseMessage(
                                    (byte)TCPMessageFlag.GENERIC_NOTE_MESSAGE_RESPONSE, tcpServerConnectionIn, reply);

                            } // end if
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessNoteGetFileListMessage fail");
                //Continue
            }
        }


        /// <summary>
        /// Uses the same request layout and checks as the file-list request. Each reply entry,
        /// however, carries the note's title, full body and timestamp, not its file name and size.
        /// </summary>
        private static void ProcessNoteGetFileListWithDataMessage(TCPServerConnection tcpServerConnectionIn,
                            byte[] receivedData,
                            int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 5)
                {
                    // Patient title length
                    byte titleLength = receivedData[3];

                    // The total must again be the title plus 8 bytes; a mismatch ends the request
                    // without a reply.
                    if ((titleLength + 8) == receivedDataLength)
                    {
                        // patient title
                        string noteTitle = Encoding.UTF8.GetString(receivedData, 4, titleLength);

                        // Get path to the patient.nfo file
                        string pathToPatientNfoFile = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + noteTitle + ".nfo";

                        // if it exists return the list of files
                        if (IsInOrganizationFolder(tcpServerConnectionIn, pathToPatientNfoFile) && File.Exists(pathToPatientNfoFile))
                        {
                            //Get list of possible files
                            NfoFile nfoFile = NfoFileIO.GetNfoFile(pathToPatientNfoFile);

                            //Determine if there are any txt files
                            if (nfoFile != null)
                            {
                                // The current batch of decoded notes; it is cleared after each
                                // intermediate send.
                                List<NoteEntry> filesToRespondWith = new List<NoteEntry>();

                                //Go through list of files and check file size
                                byte numberOfFilesToRespondWith = 0x00;
                                int runningPayloadSizeInBytes = 0;
                                byte[] reply;
                                int insertionIndex;

                                foreach (string filePath in nfoFile.txtFilesList)
                                {
                                    string fileName = Path.GetFileName(filePath);
                                    // Any note that cannot be read or decrypted aborts the whole
                                    // listing through the outer catch.
                                    byte[] decryptedFileBytes = Encryption.Decrypt(File.ReadAllBytes(filePath));

                                    int prefixLengthInLoop = decryptedFileBytes[0];
                                    prefixLengthInLoop <<= 8;
                                    prefixLengthInLoop |= decryptedFileBytes[1];

                                    int titleLengthInLoop = decryptedFileBytes[2];
                                    titleLengthInLoop <<= 8;
                                    titleLengthInLoop |= decryptedFileBytes[3];

                                    // Bytes 4..5 give the big-endian body length; the body lies
                                    // directly after the title.
                                    int bodyLengthInLoop = decryptedFileBytes[4];
                                    bodyLengthInLoop <<= 8;
                                    bodyLengthInLoop |= decryptedFileBytes[5];


                                    // This flush test adds a fixed 770 bytes to the running size
                                    // instead of this entry's own size. It sends the batch at 255
                                    // entries or when that sum reaches 64512.
                                    if (numberOfFilesToRespondWith == 0xFF || (runningPayloadSizeInBytes + 770) >= 64512)
                                    {



                                        //Send message back to client
                                        reply = new byte[4 + titleLength + runningPayloadSizeInBytes];
                                        // The batch header is opcode, count, flag and echoed title
                                        // length and title, the same as in the file-list reply.
                                        reply[0] = GET_NOTE_LIST_WITH_DATA;
                                        reply[1] = numberOfFilesToRespondWith;

                                        // this is set to 0 to indicate that there are still more files to come
                                        reply[2] = 0x00; //filesOnlyFlag false
                                        reply[3] = titleLength;

                                        Array.Copy(receivedData, 4, reply, 4, titleLength);

                                        insertionIndex = 4 + titleLength;

                                        // Each entry is a one-byte title length, a two-byte
                                        // big-endian body length, the title, the body, then month,
                                        // day, year, hour, minute and second. That date order
                                        // differs from the file-list reply's day, month, year.
                                        for (int iii = 0; iii < numberOfFilesToRespondWith; iii++)
                                        {
                                            NoteEntry entry = filesToRespondWith.ElementAt(iii);

                                            // file title length
                                            reply[insertionIndex] = (byte)entry.title.Length;
                                            insertionIndex++;
                                            // file body length(high byte)
                                            reply[insertionIndex] = (byte)((entry.body.Length >> 8));
                                            insertionIndex++;
                                            // file body length(low byte)
                                            reply[insertionIndex] = (byte)((entry.body.Length & 0xFF));
                                            insertionIndex++;
                                            // title
                                            byte[] encodedTitle = Encoding.UTF8.GetBytes(entry.title);
                                            Array.Copy(encodedTitle, 0, reply, insertionIndex, encodedTitle.Length);
                                            insertionIndex += encodedTitle.Length;
                                            // body
                                            byte[] encodedSentence = Encoding.UTF8.GetBytes(entry.body);
                                            Array.Copy(encodedSentence, 0, reply, insertionIndex, encodedSentence.Length);
                                            insertionIndex += encodedSentence.Length;
                                            // month
                                            reply[insertionIndex] = entry.month;
                                            insertionIndex++;
                                            // day
                                            reply[insertionIndex] = entry.day;
                                            insertionIndex++;
                                            // year
                                            reply[insertionIndex] = entry.year;
                                            insertionIndex++;
                                            // hour
                                            reply[insertionIndex] = entry.hour;
                                            insertionIndex++;
                                            // minute
                                            reply[insertionIndex] = entry.minute;
                                            insertionIndex++;
                                            // second
                                            reply[insertionIndex] = entry.second;
                                            insertionIndex++;

                                        }

                                        //Send a reply to sender about his first request
                                        TCPServerProcessing.CreateAndSendResponseMessage(
                                            (byte)TCPMessageFlag.GENERIC_NOTE_MESSAGE_RESPONSE, tcpServerConnectionIn, reply);

                                        //Reset
                                        filesToRespondWith.Clear();
                                        numberOfFilesToRespondWith = 0x00;
                                        runningPayloadSizeInBytes = 0;

                                        // The note that triggered the flush becomes the first
                                        // entry of the new batch.
                                        numberOfFilesToRespondWith++;

                                        NoteEntry entryTemp = new NoteEntry();
                                        byte[] decodedTitle = new byte[titleLengthInLoop];
                                        byte[] decodedBody = new byte[bodyLengthInLoop];

                                        System.Array.Copy(decryptedFileBytes, 6 + prefixLengthInLoop, decodedTitle, 0, titleLengthInLoop);
                                        // Offsets are traced from the header. With prefix 0, title
                                        // 5 and body 20, the title is bytes 6..10 and the body is
                                        // bytes 11..30.
                                        System.Array.Copy(decryptedFileBytes, 6 + prefixLengthInLoop + titleLengthInLoop, decodedBody, 0, bodyLengthInLoop);
                                        
                                        entryTemp.title = Encoding.UTF8.GetString(decodedTitle);
                                        entryTemp.body = Encoding.UTF8.GetString(decodedBody);

                                        // The timestamp comes from the file system, and the year
                                        // is stored as its offset from 2000.
                                        DateTime fileTime = FileIO.GetFileTimeStamp(filePath);
                                        entryTemp.hour = (byte)fileTime.Hour;
                                        entryTemp.minute = (byte)fileTime.Minute;
                                        entryTemp.second = (byte)fileTime.Second;
                                        entryTemp.month = (byte)fileTime.Month;
                                        entryTemp.day = (byte)fileTime.Day;
                                        entryTemp.year = (byte)(fileTime.Year - 2000);

                                        // The 9 covers the title-length byte, the two body-length
                                        // bytes and the six date bytes, matching what the
                                        // serialization loop writes.
                                        entryTemp.totalLength = bodyLengthInLoop + titleLengthInLoop + 9;

                                        runningPayloadSizeInBytes += entryTemp.totalLength;

                                        filesToRespondWith.Add(entryTemp);
                                    }
                                    else
                                    {
                                        numberOfFilesToRespondWith++;

                                        NoteEntry entryTemp = new NoteEntry();
                                        byte[] decodedTitle = new byte[titleLengthInLoop];
                                        byte[] decodedBody = new byte[bodyLengthInLoop];

                                        System.Array.Copy(decryptedFileBytes, 6 + prefixLengthInLoop, decodedTitle, 0, titleLengthInLoop);
                                        System.Array.Copy(decryptedFileBytes, 6 + prefixLengthInLoop + titleLengthInLoop, decodedBody, 0, bodyLengthInLoop);

                                        entryTemp.title = Encoding.UTF8.GetString(decodedTitle);
                                        entryTemp.body = Encoding.UTF8.GetString(decodedBody);

                                        DateTime fileTime = FileIO.GetFileTimeStamp(filePath);
                                        entryTemp.hour = (byte)fileTime.Hour;
                                        entryTemp.minute = (byte)fileTime.Minute;
                                        entryTemp.second = (byte)fileTime.Second;
                                        entryTemp.month = (byte)fileTime.Month;
                                        entryTemp.day = (byte)fileTime.Day;
                                        entryTemp.year = (byte)(fileTime.Year - 2000);

                                        // title and body plus length and date fields
                                        entryTemp.totalLength = bodyLengthInLoop + titleLengthInLoop + 9;

                                        runningPayloadSizeInBytes += entryTemp.totalLength;

                                        filesToRespondWith.Add(entryTemp);
                                    }
                                }

                                //Send message back to client
                                reply = new byte[4 + titleLength + runningPayloadSizeInBytes];
                                // The closing batch carries flag 0x01; with an empty .nfo list it
                                // has count 0.
                                reply[0] = GET_NOTE_LIST_WITH_DATA;
                                reply[1] = numberOfFilesToRespondWith;

                                // this is set to 1 indicating that there are no more files coming
                                reply[2] = 0x01; //filesOnlyFlag true
                                reply[3] = titleLength;

                                Array.Copy(receivedData, 4,
                                    reply, 4, titleLength);

                                insertionIndex = 4 + titleLength;

                                // Uses the same entry layout as the intermediate batches.
                                for (int iii = 0; iii < numberOfFilesToRespondWith; iii++)
                                {
                                    NoteEntry entry = filesToRespondWith.ElementAt(iii);

                                    // file title length
                                    reply[insertionIndex] = (byte)entry.title.Length;
                                    insertionIndex++;
                                    // file body length(high byte)
                                    reply[insertionIndex] = (byte)((entry.body.Length >> 8));
                                    insertionIndex++;
                                    // file body length(low byte)
                                    reply[insertionIndex] = (byte)((entry.body.Length & 0xFF));
                                    insertionIndex++;
                                    // title
                                    byte[] encodedTitle = Encoding.UTF8.GetBytes(entry.title);
                                    Array.Copy(encodedTitle, 0, reply, insertionIndex, encodedTitle.Length);
                                    insertionIndex += encodedTitle.Length;
                                    // body
                                    byte[] encodedSentence = Encoding.UTF8.GetBytes(entry.body);
                                    Array.Copy(encodedSentence, 0, reply, insertionIndex, encodedSentence.Length);
                                    insertionIndex += encodedSentence.Length;
                                    // month
                                    reply[insertionIndex] = entry.month;
                                    insertionIndex++;
                                    // day
                                    reply[insertionIndex] = entry.day;
                                    insertionIndex++;
                                    // year
                                    reply[insertionIndex] = entry.year;
                                    insertionIndex++;
                                    // hour
                                    reply[insertionIndex] = entry.hour;
                                    insertionIndex++;
                                    // minute
                                    reply[insertionIndex] = entry.minute;
                                    insertionIndex++;
                                    // second
                                    reply[insertionIndex] = entry.second;
                                    insertionIndex++;

                                } // end for

                                //Send a reply to sender about his first request
                                TCPServerProcessing.CreateAndSendResponseMessage(
                                    (byte)TCPMessageFlag.GENERIC_NOTE_MESSAGE_RESPONSE, tcpServerConnectionIn, reply);

                            } // end if
                        }
                    }
                }
            }
            catch
            {
                // Exceptions are logged and swallowed, so a partly sent listing just stops without
                // a closing batch.
                Log.WriteErrorLogEntry("ProcessNoteGetFileListWithDataMessage fail");
                //Continue
            }
        }

        /// <summary>
        /// Resolves both the organization folder and the candidate path to absolute form, so ".."
        /// segments are applied before comparing. It then checks the candidate starts with the
        /// folder, ignoring case.
        /// </summary>
        private static bool IsInOrganizationFolder(TCPServerConnection tcpServerConnectionIn, string path)
        {
            try
            {
                // Because the folder keeps its trailing separator, organization 12's folder
                // ".../12/" does not match a path inside ".../123/".
                string folder = Path.GetFullPath(Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/");
                return Path.GetFullPath(path).StartsWith(folder, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                // A path that GetFullPath cannot resolve counts as outside the folder, so callers
                // reject the request.
                return false;
            }
        }

        /// <summary>
        /// Request layout: byte 3 is the note path length, byte 4 is the master id path length, the
        /// note path starts at byte 5 and the master id path follows it.
        /// </summary>
        private static void ProcessNoteRemoveMessage(TCPServerConnection tcpServerConnectionIn,
            byte[] receivedData,
            int receivedDataLength)

        {
            try
            {
                // This check uses the buffer's own length, not receivedDataLength.
                if (receivedData.Length >= 5)
                {

                    // The note path is relative to the organization folder.
                    byte noteFilePathLength = receivedData[3];

                    string noteFilePath = System.Text.Encoding.UTF8.GetString(
                        receivedData, 5, noteFilePathLength);

                    // absolutePath is later compared with the .nfo entries by exact,
                    // case-sensitive string equality, so it must be spelled exactly as the stored
                    // entry.
                    string absolutePath = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + noteFilePath;

                    byte maidFilePathLength = receivedData[4];

                    string maidFilePath = System.Text.Encoding.UTF8.GetString(
                        receivedData, noteFilePathLength + 5, maidFilePathLength);

                    // The master id path selects an entry whose .pat file lists the .nfo files to
                    // search. Only notes named in those lists can be deleted.
                    MasterIdFileIO.MasterIdListEntry entry = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(tcpServerConnectionIn.organizationId, maidFilePath);

                    // Each .nfo file from this list is searched in turn for the note.
                    List<string> nfoFileList = PatFileIO.GetNfoFileList(entry.patFilePath);

                    bool fileDeleted = false;

                    bool fileFound = false;

                    int indexFound = 0;

                    byte fileFlag = 0x00;

                    // The first match in any .nfo ends both loops, so at most one file is deleted
                    // per request.
                    foreach (string nfoFilePath in nfoFileList)
                    {
                        List<string> listOfFiles = NfoFileIO.GetTxtFileList(nfoFilePath);
                        // indexFound restarts for each .nfo and, after a match, holds that entry's
                        // position in the list for the removal below.
                        indexFound = 0;

                        foreach (string txtFilePath in listOfFiles)
                        {
                            if (absolutePath.Equals(txtFilePath))
                            {
                                fileFound = true;

                                // The file is deleted before the list is changed. If deletion
                                // fails the flag becomes 0x02 and the .nfo keeps its entry.
                                if (FileIO.SafeDelete(txtFilePath))
                                    fileDeleted = true;
                                else
                                    fileFlag = 0x02;

                                break;
                            }

                            indexFound++;
                        }

                        if (fileFound)
                        {
                            // The .nfo is only rewritten when the file is actually gone.
                            if (fileDeleted)
                            {
                                // The .nfo is read again and the entry at the index found in
                                // GetTxtFileList's list is removed from its txtFilesList.
                                NfoFile nfoFile = NfoFileIO.GetNfoFile(nfoFilePath);
                                nfoFile.txtFilesList.RemoveAt(indexFound);

                                // Serialize writes the shortened list back: 0x01 means fully
                                // removed, and 0x04 means the file is gone but still listed.
                                if (FileIO.Serialize(nfoFilePath, nfoFile))
                                    fileFlag = 0x01;
                                else
                                    fileFlag = 0x04;
                            }

                            break;
                        }
                    }

                    // If no .nfo named the path, the flag becomes 0x03; 0x00 is only left when
                    // nothing else set it.
                    if (!fileFound)
                        fileFlag = 0x03;

                    // The reply is the opcode, the flag, the note path length from the request and
                    // the note path.
                    byte[] reply = new byte[3 + noteFilePathLength];

                    reply[0] = NOTE_DELETE;
                    reply[1] = fileFlag;
                    reply[2] = noteFilePathLength;

                    // The decoded path is encoded again and exactly noteFilePathLength bytes are
                    // copied, the count taken from the request.
                    System.Array.Copy(System.Text.Encoding.UTF8.GetBytes(noteFilePath), 0,
                        reply, 3, noteFilePathLength);

                    TCPServerProcessing.CreateAndSendResponseMessage(
                        (byte)TCPMessageFlag.GENERIC_NOTE_MESSAGE_RESPONSE, tcpServerConnectionIn, reply);
                }
            }
            catch
            {
                // Exceptions, such as a failed master id lookup or a malformed path, are logged
                // and no reply is sent.
                Log.WriteErrorLogEntry("ProcessNoteRemoveMessage fail");
                //Continue
            }
        }


    }
}
