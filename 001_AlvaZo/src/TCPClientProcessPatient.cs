/*
 * Builds the byte-level patient requests that this client sends to the server and decodes the
 * replies that come back. Each CreateAndSend method writes a subtype byte from the constants
 * below, then length bytes, then the UTF-8 or raw fields, and hands the array to
 * TCPClientProcessing.CreateAndSendMessage; the file-time request instead wraps a protobuf
 * NfoGetSetFileTime in a DeviceMessage. Replies enter through ProcessPatientMessage, which
 * switches on byte 2 of the buffer, or through ProcessPatientProtoMessage for the protobuf reply.
 * Handlers publish results only by writing shared state: status codes and timestamps on the
 * matching Device, found under DeviceContainer.INSTANCE.deviceListLock, or flags, timeouts and
 * queues on TCPClientGlobals.INSTANCE. Every builder and handler wraps its body in a catch-all, so
 * a bad input stops at the failing step and anything already written stays written.
 */
using PrideTia.Framing;
using PrideTia.Protobufs;
using System;
using System.Linq;
using System.Text;

namespace AlvaZo
{
    /// <summary>
    /// Static helpers only: the class holds nothing but constants, and all state it reads or writes
    /// lives in TCPClientGlobals.INSTANCE, DeviceContainer.INSTANCE and GroupSettings.
    /// </summary>
    class TCPClientProcessPatient
    {
        #region Message Constants
        //Patient main message type
        private const byte GET_PATIENT_LIST = 0;
        private const byte SET_PATIENT_ID = 1;
        private const byte GET_PATIENT_INFO = 2;
        private const byte SET_PATIENT_INFO = 3;
        private const byte GET_PATIENT_ID = 4;
        private const byte GET_FILE_LIST = 5;
        private const byte GET_FILE_CONTENTS = 6;
        private const byte GET_HISTORICAL_PATIENT_INFO = 7;
        private const byte SET_HISTORICAL_PATIENT_INFO = 8;
        private const byte ARCHIVE_PATIENT = 9;
        private const byte CHANGE_PATIENT_ID = 10;
        private const byte MERGE_PATIENTS = 11;
        private const byte DELETE_PATIENT = 12;
        private const byte ADD_PATIENT = 13;
        private const byte GET_PATIENT_INFO_NO_DEVICE = 14;
        private const byte CHANGE_PATIENT_ID_WITH_INSTANCE_ID = 15;

        //End of list constant
        private const byte END_OF_MESSAGE = 0;

        //Patient info field types
        private const byte FILE_STATUS = 1;
        /// <summary>
        /// Tags for the length–tag–value fields in patient info messages: each field is one length
        /// byte, one tag byte from these constants, then that many value bytes. END_OF_MESSAGE,
        /// also zero, is the tag that closes the list and is sent as the pair {0, 0}. The builders
        /// only write the name and GENDER tags; FILE_STATUS and TIME_STAMP are only read from
        /// replies.
        /// </summary>
        private const byte TIME_STAMP = 2;
        private const byte FIRST_NAME = 11;
        private const byte MIDDLE_NAME = 12;
        private const byte LAST_NAME = 13;
        private const byte GENDER = 14;
        #endregion

        /// <summary>
        /// Sends a patient search built from the filter. Layout: byte 0 subtype, byte 1 archived
        /// flag, byte 2 gender, bytes 3–5 zero, bytes 6–9 the UTF-8 byte lengths of first, middle
        /// and last name and patient ID, then those four strings back to back from offset 10.
        /// Results come back in chunks that ProcessPatientGetListMessage collects into
        /// patientListResponseQueue.
        /// </summary>
        internal static void CreateAndSendGetPatientListMessage(PatientListFilter filter)
        {
            try
            {
                int firstNameLength = Encoding.UTF8.GetByteCount(filter.firstName);
                int middleNameLength = Encoding.UTF8.GetByteCount(filter.middleName);
                int lastNameLength = Encoding.UTF8.GetByteCount(filter.lastName);
                int patientIdLength = Encoding.UTF8.GetByteCount(filter.patientID);
                // Ten fixed bytes plus each field's UTF-8 byte count, not its char count; for
                // example first name "Zoë" (4 bytes), an empty middle name, last name "Li" (2) and
                // ID "A1" (2) give 10 + 4 + 0 + 2 + 2 = 18 bytes.
                int messageLength = 10 + firstNameLength + middleNameLength + lastNameLength + patientIdLength;
                byte[] messageToSend = new byte[messageLength];

                messageToSend[0] = GET_PATIENT_LIST;
                messageToSend[1] = filter.archived;
                // Convert.ToByte throws OverflowException for a value outside 0–255, which the
                // catch below turns into a log entry with nothing sent.
                messageToSend[2] = Convert.ToByte(filter.gender);
                messageToSend[3] = 0;
                messageToSend[4] = 0;
                messageToSend[5] = 0;
                // Each length occupies one byte, so the format carries fields of at most 255 UTF-8
                // bytes; the cast keeps only the low 8 bits of a longer count.
                messageToSend[6] = (byte)firstNameLength;
                messageToSend[7] = (byte)middleNameLength;
                messageToSend[8] = (byte)lastNameLength;
                messageToSend[9] = (byte)patientIdLength;

                byte[] firstName = Encoding.UTF8.GetBytes(filter.firstName);
                // Each field lands at 10 plus the lengths of the fields before it, in the same
                // order as the length bytes at 6–9, so the two orders must be changed together.
                Array.Copy(firstName, 0, messageToSend, 10, firstName.Length);

                byte[] middleName = Encoding.UTF8.GetBytes(filter.middleName);
                Array.Copy(middleName, 0, messageToSend, (10 + firstName.Length), middleName.Length);

                byte[] lastName = Encoding.UTF8.GetBytes(filter.lastName);
                Array.Copy(lastName, 0, messageToSend, (10 + firstName.Length + middleName.Length), lastName.Length);

                byte[] patientId = Encoding.UTF8.GetBytes(filter.patientID);
                Array.Copy(patientId, 0, messageToSend, (10 + firstName.Length + middleName.Length + lastName.Length), patientId.Length);

                // Every byte-built request in this class goes out through this call with 2 as its
                // first argument; only the protobuf file-time request passes a different value.
                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                // Any exception ends here, including a null name or ID in the filter, which makes
                // GetByteCount throw: the request is not sent and only this log line records it.
                Log.WriteErrorLogEntry("CreateAndSendGetPatientListMessage fail");
            }
        }

        //Set patient id message begin
        internal static void CreateAndSendSetPatientIdMessage(Device deviceIn)
        {
            // Asks the server to attach the patient ID held in
            // deviceIn.tcpClientConnection.setPatientId to this device instance. Layout: subtype,
            // UTF-8 ID length, instance-ID length, then the ID from offset 3 followed by the raw
            // uniqueInstanceId bytes. ProcessPatientSetIdMessage handles the answer and finds the
            // device again by the instance ID echoed back.
            try
            {
                int patientIdLength = Encoding.UTF8.GetByteCount(deviceIn.tcpClientConnection.setPatientId.patientId);
                int instanceIdLength = deviceIn.uniqueInstanceId.Length;
                // Three header bytes plus both fields; a 6-byte ID and a 16-byte instance ID make
                // a 25-byte message with the instance ID starting at 3 + 6 = 9.
                int messageLength = patientIdLength + instanceIdLength + 3;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = SET_PATIENT_ID;
                messageToSend[1] = (byte)patientIdLength;
                messageToSend[2] = (byte)instanceIdLength;

                byte[] patientId = Encoding.UTF8.GetBytes(deviceIn.tcpClientConnection.setPatientId.patientId);

                Array.Copy(patientId, 0, messageToSend, 3, patientIdLength);
                // uniqueInstanceId is already a byte array and goes on the wire unchanged, which
                // is what lets reply handlers match devices with SequenceEqual on the same bytes.
                Array.Copy(deviceIn.uniqueInstanceId, 0, messageToSend, 3 + patientIdLength, instanceIdLength);

                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendSetPatientIdMessage fail");
            }
        }
        //Set patient id message end

        //Get patient info message begin
        internal static void CreateAndSendGetPatientInfoMessage(Device deviceIn, bool archivedIn)
        {
            // Requests the stored info for the patient ID currently attached to the device.
            // Layout: subtype, archived flag, ID length, instance-ID length, then
            // deviceIn.patientId and deviceIn.uniqueInstanceId as raw bytes from offset 4.
            // ProcessPatientGetInfoMessage stores the reply on the device whose patient ID and
            // instance ID both match.
            try
            {
                // A first byte of zero counts as no patient ID and nothing is sent. A null
                // patientId, as the set-ID reply handler leaves it after a failure, or an empty
                // array throws here instead and ends in the catch's log entry.
                if (deviceIn.patientId[0] == 0)
                {
                    return;
                }

                int patientIdLength = deviceIn.patientId.Length;
                int instanceIdLength = deviceIn.uniqueInstanceId.Length;
                // Four header bytes plus both fields; an 8-byte ID and a 16-byte instance ID give
                // 28 bytes, with the instance ID at offset 4 + 8 = 12.
                int messageLength = patientIdLength + instanceIdLength + 4;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = GET_PATIENT_INFO;
                messageToSend[1] = Convert.ToByte(archivedIn);
                messageToSend[2] = (byte)patientIdLength;
                messageToSend[3] = (byte)instanceIdLength;

                Array.Copy(deviceIn.patientId, 0, messageToSend, 4, deviceIn.patientId.Length);
                Array.Copy(deviceIn.uniqueInstanceId, 0, messageToSend, 4 + patientIdLength, instanceIdLength);

                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendGetPatientInfoMessage fail");
            }
        }

        /// <summary>
        /// Requests patient info by ID string alone, with no device instance. Byte 2 holds the
        /// UTF-8 length, byte 3 stays at its default zero and the ID starts at offset 4, so a
        /// 5-byte ID gives a 9-byte message. ProcessPatientGetInfoNoDeviceMessage parses the reply
        /// into TCPClientGlobals.INSTANCE.getPatientInfo.
        /// </summary>
        internal static void CreateAndSendGetPatientInfoNoDeviceMessage(string patientID, bool archivedIn)
        {
            try
            {
                // patientID[0] is a char, so this returns only when the string starts with the NUL
                // character; an empty string throws IndexOutOfRangeException and a null one
                // NullReferenceException, both logged by the catch.
                if (patientID[0] == 0)
                {
                    return;
                }

                int patientIdLength = Encoding.UTF8.GetByteCount(patientID);
                int messageLength = patientIdLength + 4;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = GET_PATIENT_INFO_NO_DEVICE;
                messageToSend[1] = Convert.ToByte(archivedIn);
                messageToSend[2] = (byte)patientIdLength;

                Array.Copy(Encoding.UTF8.GetBytes(patientID), 0, messageToSend, 4, patientIdLength);

                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendGetPatientInfoMessage fail");
            }
        }

        internal static void CreateAndSendGetPatientHistoricalInfo(string patientId, bool archivedIn)
        {
            // Requests the historical record for a patient ID: subtype, archived flag, UTF-8 ID
            // length, then the ID from offset 3. There is no empty-ID guard, so an empty string
            // sends a 3-byte request with length 0. ProcessPatientGetHistoricalInfoMessage handles
            // the reply and raises patientInfoReceived.
            try
            {
                int patientIdLength = Encoding.UTF8.GetByteCount(patientId);
                int messageLength = patientIdLength + 3;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = GET_HISTORICAL_PATIENT_INFO;
                messageToSend[1] = Convert.ToByte(archivedIn);
                messageToSend[2] = (byte)patientIdLength;

                byte[] patientIdBytes = Encoding.UTF8.GetBytes(patientId);

                Array.Copy(patientIdBytes, 0, messageToSend, 3, patientIdLength);

                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendGetPatientHistoricalInfo fail");
            }
        }
        //Get patient info message end

        //Set patient info message begin
        internal static void CreateAndSendSetPatientInfoMessage(Device deviceIn, bool archivedIn)
        {
            // Sends the edited name and gender fields for the device's patient. After the same
            // 4-byte header and two IDs as the get request it appends one length–tag–value field
            // per non-null name, a gender field only when genderModified is set, and the closing
            // {0, END_OF_MESSAGE} pair. ProcessPatientSetInfoMessage turns the server's answer
            // into patientSetInfoStatus 4 or 5 on the matching device.
            try
            {
                if (deviceIn.patientId[0] == 0)
                {
                    return;
                }

                int patientIdLength = deviceIn.patientId.Length;
                int instanceIdLength = deviceIn.uniqueInstanceId.Length;

                // The message grows through repeated Helper.ConcatenateByteArrays calls because
                // its length depends on which optional fields are present, so no size is worked
                // out in advance.
                byte[] messageToSend = new byte[0];

                byte[] msgHeader = new byte[] { SET_PATIENT_INFO, Convert.ToByte(archivedIn), (byte)patientIdLength, (byte)instanceIdLength };

                messageToSend = Helper.ConcatenateByteArrays(messageToSend, msgHeader);
                messageToSend = Helper.ConcatenateByteArrays(messageToSend, deviceIn.patientId);
                messageToSend = Helper.ConcatenateByteArrays(messageToSend, deviceIn.uniqueInstanceId);

                // A null name is left out, but an empty string is still sent as {0, FIRST_NAME};
                // the historical and add builders below skip empty names as well. The field for
                // first name "Ann" is {3, 11, 'A', 'n', 'n'}.
                if (deviceIn.tcpClientConnection.setPatientInfo.firstName != null)
                {
                    int firstNameLen = Encoding.UTF8.GetByteCount(deviceIn.tcpClientConnection.setPatientInfo.firstName);
                    byte[] msg1 = new byte[0];
                    byte[] msg1Header = new byte[] { (byte)firstNameLen, FIRST_NAME };
                    msg1 = Helper.ConcatenateByteArrays(msg1, msg1Header);
                    byte[] firstName = Encoding.UTF8.GetBytes(deviceIn.tcpClientConnection.setPatientInfo.firstName);
                    msg1 = Helper.ConcatenateByteArrays(msg1, firstName);
                    messageToSend = Helper.ConcatenateByteArrays(messageToSend, msg1);
                }

                if (deviceIn.tcpClientConnection.setPatientInfo.middleName != null)
                {
                    int middleNameLen = Encoding.UTF8.GetByteCount(deviceIn.tcpClientConnection.setPatientInfo.middleName);
                    byte[] msg2 = new byte[0];
                    byte[] msg2Header = new byte[] { (byte)middleNameLen, MIDDLE_NAME };
                    msg2 = Helper.ConcatenateByteArrays(msg2, msg2Header);
                    byte[] middleName = Encoding.UTF8.GetBytes(deviceIn.tcpClientConnection.setPatientInfo.middleName);
                    msg2 = Helper.ConcatenateByteArrays(msg2, middleName);
                    messageToSend = Helper.ConcatenateByteArrays(messageToSend, msg2);
                }

                if (deviceIn.tcpClientConnection.setPatientInfo.lastName != null)
                {
                    int lastNameLen = Encoding.UTF8.GetByteCount(deviceIn.tcpClientConnection.setPatientInfo.lastName);
                    byte[] msg3 = new byte[0];
                    byte[] msg3Header = new byte[] { (byte)lastNameLen, LAST_NAME };
                    msg3 = Helper.ConcatenateByteArrays(msg3, msg3Header);
                    byte[] lastName = Encoding.UTF8.GetBytes(deviceIn.tcpClientConnection.setPatientInfo.lastName);
                    msg3 = Helper.ConcatenateByteArrays(msg3, lastName);
                    messageToSend = Helper.ConcatenateByteArrays(messageToSend, msg3);
                }

                // Gender goes out only when genderModified is set, as a one-byte value {1, GENDER,
                // value}; Convert.ToByte throws on a value above 255, which sends the whole
                // message into the catch.
                if (deviceIn.tcpClientConnection.setPatientInfo.genderModified)
                {
                    byte[] msg4 = new byte[] { 1, GENDER, Convert.ToByte(deviceIn.tcpClientConnection.setPatientInfo.gender) };
                    messageToSend = Helper.ConcatenateByteArrays(messageToSend, msg4);
                }

                // Length 0 with tag END_OF_MESSAGE closes the field list; the same pair ends the
                // field lists that the reply parsers in this class walk.
                byte[] msgEnd = new byte[] { 0, END_OF_MESSAGE };
                messageToSend = Helper.ConcatenateByteArrays(messageToSend, msgEnd);

                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendSetPatientInfoMessage fail");
            }
        }

        internal static void CreateAndSendSetPatientHistoricalInfoMessage(string patientIdIn, bool archivedIn, SetPatientInfo setPatientInfo)
        {
            // Sends name and gender changes for a patient known only by ID string, with a 3-byte
            // header {subtype, archived flag, ID length} and no instance ID. Field encoding
            // matches CreateAndSendSetPatientInfoMessage except that empty names are omitted along
            // with null ones. ProcessPatientSetHistoricalInfoMessage reports the answer through
            // patientInfoSentStatus.
            try
            {
                int patientIdLength = Encoding.UTF8.GetByteCount(patientIdIn);

                byte[] patientIdBytes = Encoding.UTF8.GetBytes(patientIdIn);

                byte[] messageToSend = new byte[0];

                byte[] msgHeader = new byte[] { SET_HISTORICAL_PATIENT_INFO, Convert.ToByte(archivedIn), (byte)patientIdLength };

                messageToSend = Helper.ConcatenateByteArrays(messageToSend, msgHeader);
                messageToSend = Helper.ConcatenateByteArrays(messageToSend, patientIdBytes);

                if (setPatientInfo.firstName != null)
                {
                    int firstNameLen = Encoding.UTF8.GetByteCount(setPatientInfo.firstName);
                    // An empty name produces no field at all rather than a zero-length one.
                    if (firstNameLen > 0)
                    {
                        byte[] msg1 = new byte[0];
                        byte[] msg1Header = new byte[] { (byte)firstNameLen, FIRST_NAME };
                        msg1 = Helper.ConcatenateByteArrays(msg1, msg1Header);
                        byte[] firstName = Encoding.UTF8.GetBytes(setPatientInfo.firstName);
                        msg1 = Helper.ConcatenateByteArrays(msg1, firstName);
                        messageToSend = Helper.ConcatenateByteArrays(messageToSend, msg1);
                    }
                }

                if (setPatientInfo.middleName != null)
                {
                    int middleNameLen = Encoding.UTF8.GetByteCount(setPatientInfo.middleName);
                    if (middleNameLen > 0)
                    {
                        byte[] msg2 = new byte[0];
                        byte[] msg2Header = new byte[] { (byte)middleNameLen, MIDDLE_NAME };
                        msg2 = Helper.ConcatenateByteArrays(msg2, msg2Header);
                        byte[] middleName = Encoding.UTF8.GetBytes(setPatientInfo.middleName);
                        msg2 = Helper.ConcatenateByteArrays(msg2, middleName);
                        messageToSend = Helper.ConcatenateByteArrays(messageToSend, msg2);
                    }
                }

                if (setPatientInfo.lastName != null)
                {
                    int lastNameLen = Encoding.UTF8.GetByteCount(setPatientInfo.lastName);

                    if (lastNameLen > 0)
                    {
                        byte[] msg3 = new byte[0];
                        byte[] msg3Header = new byte[] { (byte)lastNameLen, LAST_NAME };
                        msg3 = Helper.ConcatenateByteArrays(msg3, msg3Header);
                        byte[] lastName = Encoding.UTF8.GetBytes(setPatientInfo.lastName);
                        msg3 = Helper.ConcatenateByteArrays(msg3, lastName);
                        messageToSend = Helper.ConcatenateByteArrays(messageToSend, msg3);
                    }
                }

                if (setPatientInfo.genderModified)
                {
                    byte[] msg4 = new byte[] { 1, GENDER, Convert.ToByte(setPatientInfo.gender) };
                    messageToSend = Helper.ConcatenateByteArrays(messageToSend, msg4);
                }

                byte[] msgEnd = new byte[] { 0, END_OF_MESSAGE };
                messageToSend = Helper.ConcatenateByteArrays(messageToSend, msgEnd);

                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendSetPatientHistoricalInfoMessage fail");
            }
        }
        //Set patient info message end

        //Get patient id message begin
        internal static void CreateAndSendGetPatientIdMessage(Device deviceIn)
        {
            // Asks which patient ID the server holds for this device instance: subtype,
            // instance-ID length, then the raw instance ID from offset 2.
            // ProcessPatientGetIdMessage applies the answer to the device and resets its other
            // per-patient statuses.
            try
            {
                int instanceIdLength = deviceIn.uniqueInstanceId.Length;
                int messageLength = instanceIdLength + 2;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = GET_PATIENT_ID;
                messageToSend[1] = (byte)instanceIdLength;

                Array.Copy(deviceIn.uniqueInstanceId, 0, messageToSend, 2, instanceIdLength);

                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendGetPatientIdMessage fail");
            }
        }
        //Get patient id message end

        internal static void CreateAndSendPatientGetFileListMessage(string patientId)
        {
            // Requests a patient's file list: subtype, UTF-8 ID length, ID from offset 2. The
            // answer may span several replies, each appended to
            // TCPClientGlobals.INSTANCE.fileListResponseQueue by ProcessPatientGetFileListMessage
            // until the last one raises fileListReceived.
            try
            {
                int patientIdLength = Encoding.UTF8.GetByteCount(patientId);
                byte[] patientIdBytes = Encoding.UTF8.GetBytes(patientId);
                int messageLength = patientIdLength + 2;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = GET_FILE_LIST;
                messageToSend[1] = (byte)patientIdLength;
                Array.Copy(patientIdBytes, 0, messageToSend, 2, patientIdLength);
                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendPatientGetFileListMessage fail");
            }
        }

        internal static void CreateAndSendPatientGetFileContentsMessage(string fileName)
        {
            // Requests a file by name: subtype, UTF-8 name length, name from offset 2. The file
            // arrives as chunks that ProcessPatientGetFileContentsMessage writes at their offsets
            // under Program.COMMON_CLIENT_TEMP_PATH.
            try
            {
                int fileNameLength = Encoding.UTF8.GetByteCount(fileName);
                byte[] fileNameBytes = Encoding.UTF8.GetBytes(fileName);
                int messageLength = fileNameLength + 2;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = GET_FILE_CONTENTS;
                messageToSend[1] = (byte)fileNameLength;
                Array.Copy(fileNameBytes, 0, messageToSend, 2, fileNameLength);
                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendPatientGetFileContentsMessage fail");
            }
        }

        internal static void CreateAndSendPatientArchiveMessage(string patientId, bool isArchived)
        {
            // Sets a patient's archived state: subtype, isArchived as 0 or 1, UTF-8 ID length, ID
            // from offset 3. ProcessPatientArchiveMessage records the result only when the reply's
            // ID equals TCPClientGlobals.INSTANCE.patientId, so the status is kept only while that
            // global holds this same ID.
            try
            {
                int patientIdLength = Encoding.UTF8.GetByteCount(patientId);
                int messageLength = patientIdLength + 3;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = ARCHIVE_PATIENT;
                messageToSend[1] = Convert.ToByte(isArchived);
                messageToSend[2] = (byte)patientIdLength;
                byte[] patientIdBytes = Encoding.UTF8.GetBytes(patientId);
                Array.Copy(patientIdBytes, 0, messageToSend, 3, patientIdLength);
                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendPatientArchiveMessage fail");
            }
        }

        internal static void CreateAndSendChangePatientIdMessage(string patientId, string newPatientId)
        {
            // Renames a patient ID: subtype, old and new ID lengths, then the old ID from offset 3
            // and the new one right after it. A 4-byte old ID and 6-byte new ID give 3 + 4 + 6 =
            // 13 bytes with the new ID at offset 7. On success ProcessPatientChangeIdMessage
            // rewrites matching device IDs and the auto-created group name.
            try
            {
                int patientIdLen = Encoding.UTF8.GetByteCount(patientId);
                int newPatientIdLen = Encoding.UTF8.GetByteCount(newPatientId);
                int messageLength = patientIdLen + newPatientIdLen + 3;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = CHANGE_PATIENT_ID;
                messageToSend[1] = (byte)patientIdLen;
                messageToSend[2] = (byte)newPatientIdLen;
                byte[] patientIdBytes = Encoding.UTF8.GetBytes(patientId);
                Array.Copy(patientIdBytes, 0, messageToSend, 3, patientIdLen);
                byte[] newPatientIdBytes = Encoding.UTF8.GetBytes(newPatientId);
                Array.Copy(newPatientIdBytes, 0, messageToSend, 3 + patientIdLen, newPatientIdLen);
                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendChangePatientIdMessage fail");
            }
        }

        internal static void CreateAndSendPatientChangeIdLiveDataMessage(string patientId, string newPatientId, Device deviceIn)
        {
            // Same rename as CreateAndSendChangePatientIdMessage but tied to one live device: a
            // fourth header byte carries the instance-ID length, so the IDs start at offset 4 and
            // the raw uniqueInstanceId follows them. ProcessPatientChangeIdLiveDataMessage handles
            // the reply and updates only that device.
            try
            {
                int patientIdLen = Encoding.UTF8.GetByteCount(patientId);
                int newPatientIdLen = Encoding.UTF8.GetByteCount(newPatientId);
                int instanceIdLen = deviceIn.uniqueInstanceId.Length;
                int messageLength = instanceIdLen + patientIdLen + newPatientIdLen + 4;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = CHANGE_PATIENT_ID_WITH_INSTANCE_ID;
                messageToSend[1] = (byte)patientIdLen;
                messageToSend[2] = (byte)newPatientIdLen;
                messageToSend[3] = (byte)instanceIdLen;
                byte[] patientIdBytes = Encoding.UTF8.GetBytes(patientId);
                Array.Copy(patientIdBytes, 0, messageToSend, 4, patientIdLen);
                byte[] newPatientIdBytes = Encoding.UTF8.GetBytes(newPatientId);
                Array.Copy(newPatientIdBytes, 0, messageToSend, 4 + patientIdLen, newPatientIdLen);
                Array.Copy(deviceIn.uniqueInstanceId, 0, messageToSend, 4 + patientIdLen + newPatientIdLen, instanceIdLen);
                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendPatientChangeIdLiveDataMessage fail");
            }
        }

        internal static void CreateAndSendMergePatientsMessage(string patientId, string newPatientId)
        {
            // Asks the server to merge one patient ID into another with the change-ID layout:
            // subtype, two length bytes, old ID then new ID from offset 3.
            // ProcessPatientMergeMessage raises patientMerged for every reply of the expected
            // length.
            try
            {
                int patientIdLen = Encoding.UTF8.GetByteCount(patientId);
                int newPatientIdLen = Encoding.UTF8.GetByteCount(newPatientId);
                int messageLength = patientIdLen + newPatientIdLen + 3;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = MERGE_PATIENTS;
                messageToSend[1] = (byte)patientIdLen;
                messageToSend[2] = (byte)newPatientIdLen;
                byte[] patientIdBytes = Encoding.UTF8.GetBytes(patientId);
                Array.Copy(patientIdBytes, 0, messageToSend, 3, patientIdLen);
                byte[] newPatientIdBytes = Encoding.UTF8.GetBytes(newPatientId);
                Array.Copy(newPatientIdBytes, 0, messageToSend, 3 + patientIdLen, newPatientIdLen);
                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendMergePatientsMessage fail");
            }
        }

        internal static void CreateAndSendDeletePatientMessage(string patientId)
        {
            // Deletes a patient: subtype at byte 0, UTF-8 ID length at byte 1 and the ID copied
            // from offset 2. ProcessPatientDeleteMessage records the outcome only when the reply's
            // status byte is 1.
            try
            {
                int patientIdLen = Encoding.UTF8.GetByteCount(patientId);
                int messageLength = patientIdLen + 3;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = DELETE_PATIENT;
                messageToSend[1] = (byte)patientIdLen;
                byte[] patientIdBytes = Encoding.UTF8.GetBytes(patientId);
                Array.Copy(patientIdBytes, 0, messageToSend, 2, patientIdLen);
                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendDeletePatientMessage fail");
            }
        }

        internal static void CreateAndSendAddPatientIdMessage(string patientId, string uniqueInstanceId)
        {
            // Registers a patient ID together with an instance ID passed as a string, which is
            // UTF-8 encoded here rather than taken raw from a Device: subtype, two length bytes,
            // then both strings from offset 3. ProcessPatientAddMessage stores the reply's status
            // in addPatientStatus and patientAdded.
            try
            {
                int patientIdLen = Encoding.UTF8.GetByteCount(patientId);
                int uniqueIdLen = Encoding.UTF8.GetByteCount(uniqueInstanceId);
                int messageLength = patientIdLen + uniqueIdLen + 3;
                byte[] messageToSend = new byte[messageLength];
                messageToSend[0] = ADD_PATIENT;
                messageToSend[1] = (byte)patientIdLen;
                messageToSend[2] = (byte)uniqueIdLen;

                byte[] patientIdBytes = Encoding.UTF8.GetBytes(patientId);

                Array.Copy(patientIdBytes, 0, messageToSend, 3, patientIdLen);

                byte[] uniqueIdBytes = Encoding.UTF8.GetBytes(uniqueInstanceId);

                Array.Copy(uniqueIdBytes, 0, messageToSend, 3 + patientIdLen, uniqueIdLen);

                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendSetPatientIdMessage fail");
            }
        }

        //Set patient info message begin
        internal static void CreateAndSendAddPatientInfoMessage(string patientId, string first, string middle,
            string last, char gender, string uniqueInstanceId, bool archivedIn)
        {
            // Sends a full SET_PATIENT_INFO message for a patient given by strings rather than a
            // Device, with the same header and field encoding as
            // CreateAndSendSetPatientInfoMessage but the instance ID UTF-8 encoded, empty names
            // skipped and gender always included. The reply goes through
            // ProcessPatientSetInfoMessage, which only updates a device whose patient ID and
            // instance ID both match.
            try
            {
                // As in the no-device request this compares a char with zero, so only a leading
                // NUL character stops the send; an empty or null string throws and is logged.
                if (patientId[0] == 0)
                {
                    return;
                }

                int patientIdLength = Encoding.UTF8.GetByteCount(patientId);
                int instanceIdLength = Encoding.UTF8.GetByteCount(uniqueInstanceId);

                byte[] messageToSend = new byte[0];

                byte[] msgHeader = new byte[] { SET_PATIENT_INFO, Convert.ToByte(archivedIn), (byte)patientIdLength, (byte)instanceIdLength };

                messageToSend = Helper.ConcatenateByteArrays(messageToSend, msgHeader);
                messageToSend = Helper.ConcatenateByteArrays(messageToSend, Encoding.UTF8.GetBytes(patientId));
                messageToSend = Helper.ConcatenateByteArrays(messageToSend, Encoding.UTF8.GetBytes(uniqueInstanceId));

                if (first != null)
                {
                    int firstNameLen = Encoding.UTF8.GetByteCount(first);
                    if (firstNameLen > 0)
                    {
                        byte[] msg1 = new byte[0];
                        byte[] msg1Header = new byte[] { (byte)firstNameLen, FIRST_NAME };
                        msg1 = Helper.ConcatenateByteArrays(msg1, msg1Header);
                        byte[] firstName = Encoding.UTF8.GetBytes(first);
                        msg1 = Helper.ConcatenateByteArrays(msg1, firstName);
                        messageToSend = Helper.ConcatenateByteArrays(messageToSend, msg1);
                    }
                }

                if (middle != null)
                {
                    int middleNameLen = Encoding.UTF8.GetByteCount(middle);
                    if (middleNameLen > 0)
                    {
                        byte[] msg2 = new byte[0];
                        byte[] msg2Header = new byte[] { (byte)middleNameLen, MIDDLE_NAME };
                        msg2 = Helper.ConcatenateByteArrays(msg2, msg2Header);
                        byte[] middleName = Encoding.UTF8.GetBytes(middle);
                        msg2 = Helper.ConcatenateByteArrays(msg2, middleName);
                        messageToSend = Helper.ConcatenateByteArrays(messageToSend, msg2);
                    }
                }

                if (last != null)
                {
                    int lastNameLen = Encoding.UTF8.GetByteCount(last);

                    if (lastNameLen > 0)
                    {
                        byte[] msg3 = new byte[0];
                        byte[] msg3Header = new byte[] { (byte)lastNameLen, LAST_NAME };
                        msg3 = Helper.ConcatenateByteArrays(msg3, msg3Header);
                        byte[] lastName = Encoding.UTF8.GetBytes(last);
                        msg3 = Helper.ConcatenateByteArrays(msg3, lastName);
                        messageToSend = Helper.ConcatenateByteArrays(messageToSend, msg3);
                    }
                }

                // Gender is always written here, unlike the Device-based builder that needs
                // genderModified; Convert.ToByte of a char gives its character code, so 'M'
                // becomes 77.
                byte[] msg5 = new byte[] { 1, GENDER, Convert.ToByte(gender) };
                messageToSend = Helper.ConcatenateByteArrays(messageToSend, msg5);

                byte[] msgEnd = new byte[] { 0, END_OF_MESSAGE };
                messageToSend = Helper.ConcatenateByteArrays(messageToSend, msgEnd);

                TCPClientProcessing.CreateAndSendMessage(2, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendSetPatientInfoMessage fail");
            }
        }
        //Set patient info message end

        internal static void CreateAndSendNfoGetSetTimeMessage(string fileName, long timeToSet,
            bool isArchived, bool isSettingTime)
        {
            // Builds the protobuf request of this class: an NfoGetSetFileTime naming a file, a
            // time value and two flags, wrapped with a header from Helper.CreateCommandHeader in a
            // DeviceMessage and sent with 11 as the first argument instead of 2.
            // ProcessPatientProtoMessage recognises the reply by sub-resource 17 and
            // ProcessGetSetNfoTimeMessage publishes it in TCPClientGlobals.INSTANCE.histFileTime.
            try
            {
                NfoGetSetFileTime nfoGetSetFileTimeSendProto = new NfoGetSetFileTime()
                {
                    Filename = fileName,
                    Time = timeToSet,
                    IsArchived = isArchived,
                    IsSettingTime = isSettingTime
                };
                // The sub-resource is 16 when isSettingTime is true and 17 otherwise;
                // ProcessPatientProtoMessage handles only 17, so only replies carrying 17 reach
                // ProcessGetSetNfoTimeMessage.
                int subResLen = (isSettingTime) ? 16 : 17;

                Header commandHeader = Helper.CreateCommandHeader(false, 3, subResLen, "", Helper.GetUnixTime());
                DeviceMessage devMsg = new DeviceMessage(commandHeader, nfoGetSetFileTimeSendProto);
                byte[] messageToSend = devMsg.ToByteArray();

                TCPClientProcessing.CreateAndSendMessage(11, messageToSend);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendNfoGetSetTimeMessage fail");
            }
        }

        /// <summary>
        /// Dispatches a received patient reply by the subtype at byte 2 to the handler for the
        /// request with the same code; unknown subtypes are dropped silently. This method has no
        /// try block, so a buffer shorter than 3 bytes throws to its caller, while each handler
        /// catches its own exceptions.
        /// </summary>
        internal static void ProcessPatientMessage(byte[] receivedData, int receivedDataLength)
        {
            byte subType = receivedData[2];
            switch (subType)
            {
                case GET_PATIENT_LIST:
                    ProcessPatientGetListMessage(receivedData, receivedDataLength);
                    break;

                case SET_PATIENT_ID:
                    ProcessPatientSetIdMessage(receivedData, receivedDataLength);
                    break;

                case GET_PATIENT_INFO:
                    ProcessPatientGetInfoMessage(receivedData, receivedDataLength);
                    break;

                case SET_PATIENT_INFO:
                    ProcessPatientSetInfoMessage(receivedData, receivedDataLength);
                    break;

                case GET_PATIENT_ID:
                    ProcessPatientGetIdMessage(receivedData, receivedDataLength);
                    break;

                case GET_FILE_LIST:
                    ProcessPatientGetFileListMessage(receivedData, receivedDataLength);
                    break;

                case GET_FILE_CONTENTS:
                    ProcessPatientGetFileContentsMessage(receivedData, receivedDataLength);
                    break;

                case GET_HISTORICAL_PATIENT_INFO:
                    ProcessPatientGetHistoricalInfoMessage(receivedData, receivedDataLength);
                    break;

                case SET_HISTORICAL_PATIENT_INFO:
                    ProcessPatientSetHistoricalInfoMessage(receivedData, receivedDataLength);
                    break;

                case ARCHIVE_PATIENT:
                    ProcessPatientArchiveMessage(receivedData, receivedDataLength);
                    break;

                case CHANGE_PATIENT_ID:
                    ProcessPatientChangeIdMessage(receivedData, receivedDataLength);
                    break;

                case MERGE_PATIENTS:
                    ProcessPatientMergeMessage(receivedData, receivedDataLength);
                    break;

                case DELETE_PATIENT:
                    ProcessPatientDeleteMessage(receivedData, receivedDataLength);
                    break;

                case ADD_PATIENT:
                    ProcessPatientAddMessage(receivedData, receivedDataLength);
                    break;

                case GET_PATIENT_INFO_NO_DEVICE:
                    ProcessPatientGetInfoNoDeviceMessage(receivedData, receivedDataLength);
                    break;

                case CHANGE_PATIENT_ID_WITH_INSTANCE_ID:
                    ProcessPatientChangeIdLiveDataMessage(receivedData, receivedDataLength);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Routes protobuf patient replies by header sub-resource; only 17 is handled and anything
        /// else, 16 included, is ignored.
        /// </summary>
        internal static void ProcessPatientProtoMessage(DeviceMessage message)
        {
            switch (message.Header.SubResource)
            {
                case 17:
                    ProcessGetSetNfoTimeMessage(message);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Parses one chunk of patient search results. Byte 3 is the entry count in this chunk,
        /// byte 4 is 1 on the last chunk, and entries start at 5, each four length bytes (first,
        /// middle, last, ID) followed by those UTF-8 strings. The last four bytes of the buffer are
        /// not entry data, which is why the loop stops at receivedDataLength - 4. Each parsed entry
        /// is queued immediately, even if the chunk then fails the completeness check.
        /// </summary>
        private static void ProcessPatientGetListMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                // Below 9 bytes there is no room for the 5-byte prefix plus the 4 trailing bytes,
                // so the chunk is ignored and the timeout is not reset.
                if (receivedDataLength < 9)
                {
                    return;
                }
                int numOfEntries = receivedData[3];
                int listEnd = receivedData[4];
                int messageIndex = 5;
                int entryCount = 0;

                // With one entry of lengths 3, 0, 2 and 4 the chunk is 5 + 4 + 9 + 4 = 22 bytes;
                // after that entry messageIndex is 18, which equals 22 - 4, so the loop ends.
                while (messageIndex < (receivedDataLength - 4))
                {
                    PatientListResponse patientListResponse = new PatientListResponse();

                    int firstNameLength = receivedData[messageIndex++];
                    int middleNameLength = receivedData[messageIndex++];
                    int lastNameLength = receivedData[messageIndex++];
                    int patientIdLength = receivedData[messageIndex++];

                    // GetString throws when a length runs past the buffer, leaving earlier entries
                    // of this chunk queued and skipping the timeout reset below.
                    patientListResponse.firstName = Encoding.UTF8.GetString(receivedData, messageIndex, firstNameLength);
                    messageIndex += firstNameLength;
                    patientListResponse.middleName = Encoding.UTF8.GetString(receivedData, messageIndex, middleNameLength);
                    messageIndex += middleNameLength;
                    patientListResponse.lastName = Encoding.UTF8.GetString(receivedData, messageIndex, lastNameLength);
                    messageIndex += lastNameLength;
                    patientListResponse.patientID = Encoding.UTF8.GetString(receivedData, messageIndex, patientIdLength);
                    messageIndex += patientIdLength;
                    entryCount++;
                    TCPClientGlobals.INSTANCE.patientListResponseQueue.Enqueue(patientListResponse);
                }

                // Cleared for every chunk that parsed without an exception, whether or not it
                // completes the list.
                TCPClientGlobals.INSTANCE.patientListReceivedTimeout = 0;

                // patientListReceived is set only when the entry count matches byte 3, the entries
                // end exactly four bytes before the buffer end, and byte 4 marks the last chunk; a
                // mismatch leaves the flag unset while the queued entries stay.
                if ((entryCount == numOfEntries) && ((messageIndex + 4) == receivedDataLength))
                {
                    if (listEnd == 1)
                    {
                        TCPClientGlobals.INSTANCE.patientListReceived = true;
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetListMessage fail");
            }
        }

        /// <summary>
        /// Handles the answer to CreateAndSendSetPatientIdMessage: status at 3, ID length at 4,
        /// instance-ID length at 5, the ID and the instance ID from offset 6, then four trailing
        /// bytes. A 6-byte ID and a 16-byte instance ID must total 32 bytes, otherwise the reply is
        /// ignored.
        /// </summary>
        private static void ProcessPatientSetIdMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 6)
                {
                    return;
                }
                int patientIdLength = receivedData[4];
                int instanceIdLength = receivedData[5];
                int messageLength = patientIdLength + instanceIdLength + 10;
                if (messageLength == receivedDataLength)
                {
                    byte status = receivedData[3];
                    byte[] patientId = new byte[patientIdLength];
                    Array.Copy(receivedData, 6, patientId, 0, patientIdLength);
                    byte[] uniqueInstanceId = new byte[instanceIdLength];
                    Array.Copy(receivedData, 6 + patientIdLength, uniqueInstanceId, 0, instanceIdLength);
                    // The device list is scanned under deviceListLock and only the first device
                    // with an equal uniqueInstanceId is updated.
                    lock (DeviceContainer.INSTANCE.deviceListLock)
                    {
                        int deviceCount = DeviceContainer.INSTANCE.deviceList.Count;

                        for (int i = 0; i < deviceCount; i++)
                        {
                            Device device = DeviceContainer.INSTANCE.deviceList[i];

                            if (device.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                            {
                                // Status 1 adopts the echoed ID, regroups the device through
                                // HandleSettingPatientIdGroup and sets patientSetIdStatus to 4;
                                // any other status, 2 included, clears the device's patient ID and
                                // the pending setPatientId text and sets 5. The status byte is
                                // kept in patientIdErrorType in every case.
                                if (status == 1)
                                {
                                    device.patientIdErrorType = status;

                                    device.patientId = patientId;

                                    HandleSettingPatientIdGroup(device);

                                    device.tcpClientConnection.patientSetIdStatus = 4;
                                }
                                else if (status == 2)
                                {
                                    device.patientId = null;
                                    device.tcpClientConnection.setPatientId.patientId = "";
                                    device.patientIdErrorType = status;
                                    device.tcpClientConnection.patientSetIdStatus = 5;
                                }
                                else
                                {
                                    device.patientId = null;
                                    device.tcpClientConnection.setPatientId.patientId = "";
                                    device.patientIdErrorType = status;
                                    device.tcpClientConnection.patientSetIdStatus = 5;
                                }

                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientSetIdMessage fail");
            }
        }

        /// <summary>
        /// Handles the reply to CreateAndSendPatientChangeIdLiveDataMessage: status at 3, old, new
        /// and instance-ID lengths at 4–6, the three fields from offset 7 and four trailing bytes,
        /// so lengths 4, 6 and 16 need a 37-byte buffer. Only the device with the echoed instance
        /// ID is changed. Unlike the other handlers, its catch writes no log entry.
        /// </summary>
        private static void ProcessPatientChangeIdLiveDataMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 6)
                {
                    return;
                }
                byte error = receivedData[3];
                int patientIdLength = receivedData[4];
                int newPatientIdLength = receivedData[5];
                int instanceIdLength = receivedData[6];
                if ((patientIdLength + instanceIdLength + newPatientIdLength + 11) == receivedDataLength)
                {
                    string patientIdString = Encoding.UTF8.GetString(receivedData, 7, patientIdLength);
                    string newPatientIdString = Encoding.UTF8.GetString(receivedData, 7 + patientIdLength, newPatientIdLength);
                    byte[] uniqueInstanceId = new byte[instanceIdLength];
                    Array.Copy(receivedData, 7 + patientIdLength + newPatientIdLength, uniqueInstanceId, 0, instanceIdLength);

                    lock (DeviceContainer.INSTANCE.deviceListLock)
                    {
                        int deviceCount = DeviceContainer.INSTANCE.deviceList.Count;

                        for (int i = 0; i < deviceCount; i++)
                        {
                            Device device = DeviceContainer.INSTANCE.deviceList[i];

                            if (device.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                            {
                                // On status 1 the device takes the new ID, re-encoded from the
                                // decoded string, and is regrouped; otherwise its ID is kept and
                                // only the status fields change.
                                if (error == 1)
                                {
                                    device.patientIdErrorType = error;
                                    device.patientId = Encoding.UTF8.GetBytes(newPatientIdString);
                                    HandleSettingPatientIdGroup(device);
                                    device.tcpClientConnection.patientSetIdStatus = 4;
                                }
                                else
                                {
                                    device.patientIdErrorType = error;
                                    device.tcpClientConnection.patientSetIdStatus = 5;
                                }

                                // Whatever the status, once the device is found a temp file named
                                // after its instance ID with a .dat extension is deleted from
                                // Program.COMMON_CLIENT_TEMP_PATH if it exists.
                                string tempPath = Program.COMMON_CLIENT_TEMP_PATH + Encoding.UTF8.GetString(uniqueInstanceId) + ".dat";
                                if (System.IO.File.Exists(tempPath))
                                {
                                    FileIO.SafeDelete(tempPath);
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        //Get patient info message begin
        private static void ProcessPatientGetInfoMessage(byte[] receivedData, int receivedDataLength)
        {
            // Parses the server's patient info for a device request. Byte 3 is the ID length, byte
            // 4 the instance-ID length, both fields start at 5, and a length–tag–value list
            // follows until END_OF_MESSAGE or the buffer end. The result is stored on the device
            // whose patient ID and instance ID both match, with patientGetInfoStatus 3 and the
            // arrival time.
            try
            {
                if (receivedDataLength < 4)
                {
                    return;
                }

                int patientIdLength = receivedData[3];
                int instanceIdLength = receivedData[4];

                // A reply with an empty ID or instance ID cannot be matched to a device, so it is
                // dropped.
                if ((patientIdLength == 0) || (instanceIdLength == 0))
                {
                    return;
                }

                byte[] patientId = new byte[patientIdLength];
                Array.Copy(receivedData, 5, patientId, 0, patientIdLength);

                byte[] uniqueInstanceId = new byte[instanceIdLength];
                Array.Copy(receivedData, 5 + patientIdLength, uniqueInstanceId, 0, instanceIdLength);

                GetPatientInfo getPatientInfo = new GetPatientInfo();

                int index = 5 + patientIdLength + instanceIdLength;
                bool endOfMessage = false;

                // Each pass reads a length byte, a tag byte and that many value bytes; {3, 13,
                // 'L', 'e', 'e'} sets lastName to "Lee" and moves index on by 5. Unknown tags are
                // skipped by their length, so the walk stays aligned past them.
                while (!endOfMessage && (index < receivedDataLength))
                {
                    byte subMessageLength = receivedData[index++];
                    byte tlv = receivedData[index++];
                    byte[] tlvValue = new byte[(int)subMessageLength];
                    Array.Copy(receivedData, index, tlvValue, 0, (int)subMessageLength);
                    index += subMessageLength;

                    switch (tlv)
                    {
                        case END_OF_MESSAGE:
                            endOfMessage = true;
                            break;

                        case FILE_STATUS:
                            getPatientInfo.fileStatus = tlvValue[0];
                            break;

                        // The value bytes are month, day, year as an offset from 2000, hour,
                        // minute and second; a value that is not a valid date makes DateTime
                        // throw, and the whole reply is lost to the catch.
                        case TIME_STAMP:
                            getPatientInfo.timeStamp = new DateTime(tlvValue[2] + 2000, tlvValue[0], tlvValue[1],
                                                                    tlvValue[3], tlvValue[4], tlvValue[5]);
                            break;

                        case FIRST_NAME:
                            getPatientInfo.firstName = Encoding.UTF8.GetString(tlvValue, 0, subMessageLength);
                            break;

                        case MIDDLE_NAME:
                            getPatientInfo.middleName = Encoding.UTF8.GetString(tlvValue, 0, subMessageLength);
                            break;

                        case LAST_NAME:
                            getPatientInfo.lastName = Encoding.UTF8.GetString(tlvValue, 0, subMessageLength);
                            break;

                        case GENDER:
                            getPatientInfo.gender = ((char)tlvValue[0]);
                            break;

                        default:
                            break;
                    }
                }

                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    int deviceCount = DeviceContainer.INSTANCE.deviceList.Count;

                    for (int i = 0; i < deviceCount; i++)
                    {
                        Device device = DeviceContainer.INSTANCE.deviceList[i];

                        // Devices without a patient ID are skipped, since SequenceEqual throws on
                        // a null source.
                        if (device.patientId != null)
                        {
                            if (device.patientId.SequenceEqual(patientId) &&
                                device.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                            {
                                device.tcpClientConnection.getPatientInfo = getPatientInfo;
                                device.tcpClientConnection.patientGetInfoStatus = 3;
                                device.tcpClientConnection.patientGetInfoTimeStamp = DateTime.Now;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetInfoMessage fail");
            }
        }

        /// <summary>
        /// Parses a no-device info reply: ID length at byte 3, ID from offset 5, then the same
        /// field list as the device variant. Unless parsing throws, a new GetPatientInfo is
        /// published to TCPClientGlobals.INSTANCE.getPatientInfo, so a short or empty-ID reply
        /// replaces the previous result with an empty one. No received flag or timeout is touched
        /// here.
        /// </summary>
        private static void ProcessPatientGetInfoNoDeviceMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                GetPatientInfo getPatientInfo = new GetPatientInfo();

                if (receivedDataLength >= 4)
                {
                    int patientIdLength = receivedData[3];

                    if (patientIdLength != 0)
                    {
                        byte[] patientId = new byte[patientIdLength];
                        Array.Copy(receivedData, 5, patientId, 0, patientIdLength);

                        int index = 5 + patientIdLength;
                        bool endOfMessage = false;

                        while (!endOfMessage && (index < receivedDataLength))
                        {
                            byte subMessageLength = receivedData[index++];
                            byte tlv = receivedData[index++];
                            byte[] tlvValue = new byte[(int)subMessageLength];
                            Array.Copy(receivedData, index, tlvValue, 0, (int)subMessageLength);
                            index += subMessageLength;

                            switch (tlv)
                            {
                                case END_OF_MESSAGE:
                                    endOfMessage = true;
                                    break;

                                case FILE_STATUS:
                                    getPatientInfo.fileStatus = tlvValue[0];
                                    break;

                                case TIME_STAMP:
                                    getPatientInfo.timeStamp = new DateTime(tlvValue[2] + 2000, tlvValue[0], tlvValue[1],
                                        tlvValue[3], tlvValue[4], tlvValue[5]);
                                    break;

                                case FIRST_NAME:
                                    getPatientInfo.firstName = Encoding.UTF8.GetString(tlvValue, 0, subMessageLength);
                                    break;

                                case MIDDLE_NAME:
                                    getPatientInfo.middleName = Encoding.UTF8.GetString(tlvValue, 0, subMessageLength);
                                    break;

                                case LAST_NAME:
                                    getPatientInfo.lastName = Encoding.UTF8.GetString(tlvValue, 0, subMessageLength);
                                    break;

                                case GENDER:
                                    getPatientInfo.gender = ((char)tlvValue[0]);
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }

                TCPClientGlobals.INSTANCE.getPatientInfo = getPatientInfo;
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetInfoMessage fail");
            }
        }

        /// <summary>
        /// Handles the answer to a SET_PATIENT_INFO request: status at 3, ID and instance-ID
        /// lengths at 4 and 5, both fields from 6, then four trailing bytes. The matching device
        /// gets patientSetInfoStatus 4 for status 1 and 5 otherwise, plus the arrival time; a reply
        /// for a patient the device no longer carries changes nothing.
        /// </summary>
        private static void ProcessPatientSetInfoMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 7)
                {
                    return;
                }

                int patientIdLength = receivedData[4];
                int instanceIdLength = receivedData[5];
                // The expected total is both fields plus 10; a 3-byte ID and an 8-byte instance ID
                // give 21, and any other length drops the reply.
                int messageLength = patientIdLength + instanceIdLength + 10;

                if (messageLength != receivedDataLength)
                {
                    return;
                }

                byte error = receivedData[3];
                byte[] patientId = new byte[patientIdLength];
                Array.Copy(receivedData, 6, patientId, 0, patientIdLength);
                byte[] uniqueInstanceId = new byte[instanceIdLength];
                Array.Copy(receivedData, 6 + patientIdLength, uniqueInstanceId, 0, instanceIdLength);

                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    int deviceCount = DeviceContainer.INSTANCE.deviceList.Count;

                    for (int i = 0; i < deviceCount; i++)
                    {
                        Device device = DeviceContainer.INSTANCE.deviceList[i];

                        if (device.patientId != null)
                        {
                            if (device.patientId.SequenceEqual(patientId) &&
                                device.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                            {
                                if (error == 1)
                                {
                                    device.tcpClientConnection.patientSetInfoStatus = 4;
                                }
                                else
                                {
                                    device.tcpClientConnection.patientSetInfoStatus = 5;
                                }

                                device.tcpClientConnection.patientSetInfoTimeStamp = DateTime.Now;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientSetInfoMessage fail");
            }
        }
        //Get patient info message end

        //Get patient id message begin
        private static void ProcessPatientGetIdMessage(byte[] receivedData, int receivedDataLength)
        {
            // Applies the server's answer to CreateAndSendGetPatientIdMessage. The reply carries
            // status at 3, a data-present flag at 4, ID and instance-ID lengths at 5 and 6, both
            // fields from 7 and four trailing bytes, so a 5-byte ID and 16-byte instance ID give
            // 32 bytes. The device is matched by instance ID alone, as that is all the request
            // carried.
            try
            {
                if (receivedDataLength < 6)
                {
                    return;
                }

                int patientIdLength = receivedData[5];
                int instanceIdLength = receivedData[6];
                int messageLength = patientIdLength + instanceIdLength + 11;

                if (messageLength != receivedDataLength)
                {
                    return;
                }

                byte error = receivedData[3];
                byte dataPresent = receivedData[4];
                byte[] patientId = new byte[patientIdLength];
                Array.Copy(receivedData, 7, patientId, 0, patientIdLength);
                byte[] uniqueInstanceId = new byte[instanceIdLength];
                Array.Copy(receivedData, 7 + patientIdLength, uniqueInstanceId, 0, instanceIdLength);

                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    int deviceCount = DeviceContainer.INSTANCE.deviceList.Count;

                    for (int i = 0; i < deviceCount; i++)
                    {
                        Device device = DeviceContainer.INSTANCE.deviceList[i];

                        if (device.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                        {
                            // With status 1 and a non-empty ID marked present, the device takes
                            // the ID, is regrouped, and gets get-ID status 5 with get-info and
                            // set-info reset to 1; status 1 without an ID gives get-ID status 4.
                            // Status 1 in both cases also resets the set-ID, image upload, note
                            // upload and trend-data statuses. Any other status only sets get-ID
                            // status 4, and every matched reply stamps the time.
                            if (error == 1)
                            {
                                if (dataPresent == 1 && patientId.Length != 0)
                                {
                                    device.patientId = patientId;

                                    HandleSettingPatientIdGroup(device);

                                    device.tcpClientConnection.patientGetIdStatus = 5;
                                    device.tcpClientConnection.patientGetInfoStatus = 1;
                                    device.tcpClientConnection.patientSetInfoStatus = 1;
                                }
                                else
                                {
                                    device.tcpClientConnection.patientGetIdStatus = 4;
                                }

                                device.tcpClientConnection.patientSetIdStatus = 1;
                                device.tcpClientConnection.uploadImageStatus = 0;
                                device.tcpClientConnection.uploadNoteStatus = 0;
                                device.tcpClientConnection.trendDataFromServerStatus = 1;
                            }
                            else
                            {
                                device.tcpClientConnection.patientGetIdStatus = 4;
                            }

                            device.tcpClientConnection.patientGetIdTimeStamp = DateTime.Now;

                            break;
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetIdMessage fail");
            }
        }
        //Get patient id message end

        private static void ProcessPatientGetFileListMessage(byte[] receivedData, int receivedDataLength)
        {
            // Parses one chunk of a patient's file list. Byte 3 is the number of files in the
            // chunk, byte 4 is 1 when the list is complete, byte 5 the ID length with the ID after
            // it; each file is a name-length byte, the UTF-8 name, a type byte, a 16-bit
            // big-endian size, and day, month and year bytes. Entries are queued on
            // fileListResponseQueue as they are parsed.
            try
            {
                if (receivedDataLength < 10)
                {
                    return;
                }

                int numberFiles = receivedData[3];
                int listComplete = receivedData[4];
                int patientIdLength = receivedData[5];
                string test = Encoding.UTF8.GetString(receivedData, 6, patientIdLength);

                int messageIndex = 6 + patientIdLength;

                int entryCount = 0;

                for (int i = 0; i < numberFiles; i++)
                {
                    FileListResponse fileListResponse = new FileListResponse();

                    int fileNameLength = receivedData[messageIndex++];
                    fileListResponse.fileName = Encoding.UTF8.GetString(receivedData, messageIndex, fileNameLength);
                    messageIndex += fileNameLength;
                    fileListResponse.fileType = receivedData[messageIndex++];
                    // Size is high byte then low byte: 0x01, 0x2C gives 256 + 44 = 300, stored as
                    // the string "300".
                    int fileSize = receivedData[messageIndex++];
                    fileSize <<= 8;
                    fileSize |= (int)receivedData[messageIndex++];
                    fileListResponse.fileSizeInKB = fileSize.ToString();
                    byte day = receivedData[messageIndex++];
                    byte month = receivedData[messageIndex++];
                    byte year = receivedData[messageIndex++];
                    // Only a date is carried, with the year as an offset from 2000; an invalid day
                    // or month throws and ends the chunk in the catch after the earlier files were
                    // queued.
                    DateTime ts = new DateTime(year + 2000, month, day);
                    fileListResponse.timestamp = ts;
                    entryCount++;
                    TCPClientGlobals.INSTANCE.fileListResponseQueue.Enqueue(fileListResponse);
                }

                TCPClientGlobals.INSTANCE.fileListReceivedTimeout = 0;

                // Reaching this line means the loop ran numberFiles times, so fileListReceived is
                // set exactly when byte 4 is 1.
                if (entryCount == numberFiles)
                {
                    if (listComplete == 1)
                    {
                        TCPClientGlobals.INSTANCE.fileListReceived = true;
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetFileListMessage fail");
            }
        }

        /// <summary>
        /// Writes one chunk of a requested file into the temp folder. Header: status at 3, a 32-bit
        /// big-endian file offset at 4–7, a 16-bit big-endian chunk length at 8–9, the name length
        /// at 10, the UTF-8 name from 11 and the chunk right after it, then four trailing bytes.
        /// Progress is reported through fileContentsReceived and fileContentsReceivedTimeout on
        /// TCPClientGlobals.INSTANCE.
        /// </summary>
        private static void ProcessPatientGetFileContentsMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 13)
                {
                    return;
                }

                byte fileNameLength = receivedData[10];
                // Bytes 00 01 00 00 build up to 65536, the position in the file where this chunk
                // is written.
                uint offset = receivedData[4];
                offset <<= 8;
                offset |= receivedData[5];
                offset <<= 8;
                offset |= receivedData[6];
                offset <<= 8;
                offset |= receivedData[7];
                int fileChunkLength = receivedData[8];
                fileChunkLength <<= 8;
                fileChunkLength |= (int)receivedData[9];
                byte status = receivedData[3];

                // Status 2 sets the timeout counter to 30 and returns without writing; status 3
                // marks the file complete before the chunk is checked, so the flag is set even if
                // this chunk then fails the length check or cannot be saved.
                if (status == 2)
                {
                    TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 30;
                    return;
                }

                if (status == 3)
                {
                    TCPClientGlobals.INSTANCE.fileContentsReceived = true;
                    TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                }

                // The buffer must be exactly name plus chunk plus 15 bytes; a 10-byte name with a
                // 1024-byte chunk needs 1049.
                if ((fileNameLength + fileChunkLength + 15) == receivedDataLength)
                {
                    string fileName = Encoding.UTF8.GetString(receivedData, 11, fileNameLength);
                    string filePath = Program.COMMON_CLIENT_TEMP_PATH + fileName;
                    // The name comes from the reply, so the resolved path is checked against the
                    // temp folder before any write; a name such as "..\x" resolves outside it and
                    // the chunk is dropped with a log entry.
                    if (!IsInsideTempFolder(filePath))
                    {
                        Log.WriteErrorLogEntry("ProcessPatientGetFileContentsMessage fail");
                        return;
                    }
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                    byte[] fileChunk = new byte[fileChunkLength];
                    Array.Copy(receivedData, 11 + fileNameLength,
                        fileChunk, 0, fileChunkLength);
                    bool isDataSaved = false;
                    // Chunks of a .txt file pass through Encryption.Encrypt first, and the
                    // encrypted length, which can differ from the received one, is what
                    // FileIO.SafeSave writes at the received offset.
                    if (fileInfo.Extension.Equals(".txt"))
                    {
                        byte[] encryptedNoteData = Encryption.Encrypt(fileChunk);
                        fileChunkLength = encryptedNoteData.Length;
                        isDataSaved = FileIO.SafeSave(filePath, encryptedNoteData, (int)offset, fileChunkLength);
                    }
                    else
                    {
                        isDataSaved = FileIO.SafeSave(filePath, fileChunk, (int)offset, fileChunkLength);
                    }

                    // Only a saved chunk clears the timeout, and status 1 also marks the file
                    // complete; a failed save leaves both values as they were.
                    if (isDataSaved)
                    {
                        if (status == 1)
                        {
                            TCPClientGlobals.INSTANCE.fileContentsReceived = true;
                            TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                        }
                        else
                        {
                            TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetFileContentsMessage fail");
            }
        }

        /// <summary>
        /// Parses the reply to CreateAndSendGetPatientHistoricalInfo: ID length at 3, ID from 4,
        /// then the same field list as the device variant. The result replaces
        /// TCPClientGlobals.INSTANCE.getPatientInfo, the slot the no-device handler also fills, and
        /// patientInfoReceived is raised with its timeout cleared; a short or empty-ID reply
        /// returns before any of these writes.
        /// </summary>
        private static void ProcessPatientGetHistoricalInfoMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 4)
                {
                    return;
                }

                int patientIdLength = receivedData[3];

                if (patientIdLength == 0)
                {
                    return;
                }

                byte[] patientId = new byte[patientIdLength];
                Array.Copy(receivedData, 4, patientId, 0, patientIdLength);

                GetPatientInfo getPatientInfo = new GetPatientInfo();

                int index = 4 + patientIdLength;
                bool endOfMessage = false;

                while (!endOfMessage && (index < receivedDataLength))
                {
                    byte subMessageLength = receivedData[index++];
                    byte tlv = receivedData[index++];
                    byte[] tlvValue = new byte[(int)subMessageLength];
                    Array.Copy(receivedData, index, tlvValue, 0, (int)subMessageLength);
                    index += subMessageLength;

                    switch (tlv)
                    {
                        case END_OF_MESSAGE:
                            endOfMessage = true;
                            break;

                        case FILE_STATUS:
                            getPatientInfo.fileStatus = tlvValue[0];
                            break;

                        case TIME_STAMP:
                            getPatientInfo.timeStamp = new DateTime(tlvValue[2] + 2000, tlvValue[0], tlvValue[1],
                                                                    tlvValue[3], tlvValue[4], tlvValue[5]);
                            break;

                        case FIRST_NAME:
                            getPatientInfo.firstName = Encoding.UTF8.GetString(tlvValue, 0, subMessageLength);
                            break;

                        case MIDDLE_NAME:
                            getPatientInfo.middleName = Encoding.UTF8.GetString(tlvValue, 0, subMessageLength);
                            break;

                        case LAST_NAME:
                            getPatientInfo.lastName = Encoding.UTF8.GetString(tlvValue, 0, subMessageLength);
                            break;

                        case GENDER:
                            getPatientInfo.gender = ((char)tlvValue[0]);
                            break;

                        default:
                            break;
                    }
                }

                TCPClientGlobals.INSTANCE.getPatientInfo = getPatientInfo;

                TCPClientGlobals.INSTANCE.patientInfoReceivedTimeout = 0;
                TCPClientGlobals.INSTANCE.patientInfoReceived = true;
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetInfoMessage fail");
            }
        }

        /// <summary>
        /// Handles the answer to a historical info update: status at 3, ID length at 4, ID from 5
        /// and four trailing bytes, so a 6-byte ID needs 15 bytes. The status reaches
        /// patientInfoSentStatus only when the decoded ID equals
        /// TCPClientGlobals.INSTANCE.patientId; a reply for another patient leaves
        /// patientInfoSentTimeout untouched.
        /// </summary>
        private static void ProcessPatientSetHistoricalInfoMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 7)
                {
                    return;
                }

                int patientIdLength = receivedData[4];
                int messageLength = patientIdLength + 9;

                if (messageLength != receivedDataLength)
                {
                    return;
                }

                byte error = receivedData[3];
                byte[] patientId = new byte[patientIdLength];
                Array.Copy(receivedData, 5, patientId, 0, patientIdLength);
                // The ID is decoded with Encoding.Default rather than UTF-8, and string.Compare
                // without options compares culture-sensitively and with case.
                string tempPatientId = System.Text.Encoding.Default.GetString(patientId);
                if (string.Compare(tempPatientId, TCPClientGlobals.INSTANCE.patientId) == 0)
                {
                    TCPClientGlobals.INSTANCE.patientInfoSentTimeout = 0;
                    TCPClientGlobals.INSTANCE.patientInfoSentStatus = error;
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientSetInfoMessage fail");
            }
        }

        /// <summary>
        /// Same reply layout and ID check as the historical set handler, reporting into
        /// patientArchiveStatus and clearing patientArchiveTimeout when the ID matches.
        /// </summary>
        private static void ProcessPatientArchiveMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 7)
                {
                    return;
                }

                int patientIdLength = receivedData[4];
                int messageLength = patientIdLength + 9;

                if (messageLength != receivedDataLength)
                {
                    return;
                }

                byte error = receivedData[3];
                byte[] patientId = new byte[patientIdLength];
                Array.Copy(receivedData, 5, patientId, 0, patientIdLength);
                string tempPatientId = System.Text.Encoding.Default.GetString(patientId);
                if (string.Compare(tempPatientId, TCPClientGlobals.INSTANCE.patientId) == 0)
                {
                    TCPClientGlobals.INSTANCE.patientArchiveTimeout = 0;
                    TCPClientGlobals.INSTANCE.patientArchiveStatus = error;
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientArchiveMessage fail");
            }
        }

        /// <summary>
        /// Handles the answer to CreateAndSendChangePatientIdMessage: status at 3, old and new ID
        /// lengths at 4 and 5, both IDs from 6 and four trailing bytes. The status is recorded only
        /// for the ID in TCPClientGlobals.INSTANCE.patientId, but on status 1 every device carrying
        /// the old ID is switched to the new one and the matching auto-created group is renamed.
        /// patientIdChanged is raised for any reply of the right length, successful or not.
        /// </summary>
        private static void ProcessPatientChangeIdMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 6)
                {
                    return;
                }

                int patientIdLength = receivedData[4];
                int newPatientIdLength = receivedData[5];
                int messageLength = patientIdLength + newPatientIdLength + 10;

                if (messageLength != receivedDataLength)
                {
                    return;
                }

                byte error = receivedData[3];
                byte[] patientId = new byte[patientIdLength];
                Array.Copy(receivedData, 6, patientId, 0, patientIdLength);
                string patientIdString = System.Text.Encoding.Default.GetString(patientId);
                byte[] newPatientId = new byte[newPatientIdLength];
                Array.Copy(receivedData, 6 + patientIdLength, newPatientId, 0, newPatientIdLength);
                string newPatientIdString = System.Text.Encoding.Default.GetString(newPatientId);

                if (string.Compare(patientIdString, TCPClientGlobals.INSTANCE.patientId) == 0)
                {
                    TCPClientGlobals.INSTANCE.changePatientIdTimeout = 0;
                    TCPClientGlobals.INSTANCE.changePatientIdStatus = error;
                }

                if (error == 1)
                {
                    lock (DeviceContainer.INSTANCE.deviceListLock)
                    {
                        int deviceCount = DeviceContainer.INSTANCE.totalDevices;

                        for (int i = 0; i < deviceCount; i++)
                        {
                            Device device = DeviceContainer.INSTANCE.deviceList[i];

                            if (device.patientId != null && patientId.SequenceEqual(device.patientId))
                            {
                                // Each device gets its own new array, so devices never share one
                                // patientId buffer.
                                device.patientId = new byte[newPatientId.Length];
                                Array.Copy(newPatientId, device.patientId, device.patientId.Length);
                            }
                        }
                    }

                    // Groups made by HandleSettingPatientIdGroup use source 2 and the patient ID
                    // as name, so the first such group named after the old ID is renamed and both
                    // combo-box refresh flags are raised. This list is walked outside
                    // deviceListLock.
                    for (int i = 0; i < GroupSettings.INSTANCE.currentGroupList.Count; i++)
                    {
                        GroupObject group = GroupSettings.INSTANCE.currentGroupList[i];

                        if (group.source == 2 && group.name.Equals(patientIdString))
                        {
                            group.name = newPatientIdString;
                            GroupSettings.INSTANCE.updateLiveComboBox = true;
                            GroupSettings.INSTANCE.updateMultiComboBox = true;
                            break;
                        }
                    }
                }

                TCPClientGlobals.INSTANCE.patientIdChanged = true;
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientChangeIdMessage fail");
            }
        }

        /// <summary>
        /// Handles the merge reply with the change-ID layout: the status goes to
        /// mergePatientIdStatus only for the ID in TCPClientGlobals.INSTANCE.patientId, and
        /// patientMerged is raised for every reply of the right length. No device or group data is
        /// changed here.
        /// </summary>
        private static void ProcessPatientMergeMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 6)
                {
                    return;
                }

                int patientIdLength = receivedData[4];
                int newPatientIdLength = receivedData[5];
                int messageLength = patientIdLength + newPatientIdLength + 10;

                if (messageLength != receivedDataLength)
                {
                    return;
                }

                byte error = receivedData[3];
                byte[] patientId = new byte[patientIdLength];
                Array.Copy(receivedData, 6, patientId, 0, patientIdLength);
                string patientIdString = System.Text.Encoding.Default.GetString(patientId);
                byte[] newPatientId = new byte[newPatientIdLength];
                Array.Copy(receivedData, 6 + patientIdLength, newPatientId, 0, newPatientIdLength);
                string newPatientIdString = System.Text.Encoding.Default.GetString(newPatientId);

                if (string.Compare(patientIdString, TCPClientGlobals.INSTANCE.patientId) == 0)
                {
                    TCPClientGlobals.INSTANCE.mergePatientIdTimeout = 0;
                    TCPClientGlobals.INSTANCE.mergePatientIdStatus = error;
                }

                TCPClientGlobals.INSTANCE.patientMerged = true;
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientMergeMessage fail");
            }
        }

        /// <summary>
        /// Handles the delete reply: status at 3, ID length at 4, ID from 5 and five bytes after
        /// it, so a 6-byte ID needs 16 bytes. Only status 1 is recorded, clearing
        /// deletePatientIdTimeout and raising patientDeleted; any other status changes nothing.
        /// </summary>
        private static void ProcessPatientDeleteMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 4)
                {
                    return;
                }

                int patientIdLength = receivedData[4];
                int messageLength = patientIdLength + 10;

                if (messageLength != receivedDataLength)
                {
                    return;
                }

                byte error = receivedData[3];
                byte[] patientId = new byte[patientIdLength];
                Array.Copy(receivedData, 5, patientId, 0, patientIdLength);
                string patientIdString = System.Text.Encoding.Default.GetString(patientId);

                if (receivedData[3] == 1)
                {
                    TCPClientGlobals.INSTANCE.deletePatientIdTimeout = 0;
                    TCPClientGlobals.INSTANCE.deletePatientIdStatus = error;
                    TCPClientGlobals.INSTANCE.patientDeleted = true;
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientDeleteMessage fail");
            }
        }

        /// <summary>
        /// Handles the ADD_PATIENT reply: status at 3, ID length at 4, ID from 5, and the total
        /// must be the ID plus 18 bytes, 24 for a 6-byte ID. The status always goes to
        /// addPatientStatus with the timeout cleared, and patientAdded is true only for status 1.
        /// </summary>
        private static void ProcessPatientAddMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 4)
                {
                    return;
                }

                int patientIdLength = receivedData[4];
                int messageLength = patientIdLength + 18;

                if (messageLength != receivedDataLength)
                {
                    return;
                }

                byte error = receivedData[3];
                byte[] patientId = new byte[patientIdLength];
                Array.Copy(receivedData, 5, patientId, 0, patientIdLength);
                string patientIdString = System.Text.Encoding.Default.GetString(patientId);

                TCPClientGlobals.INSTANCE.addPatientTimeout = 0;
                TCPClientGlobals.INSTANCE.addPatientStatus = error;

                if (receivedData[3] == 1)
                {
                    TCPClientGlobals.INSTANCE.patientAdded = true;
                }
                else
                {
                    TCPClientGlobals.INSTANCE.patientAdded = false;
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientDeleteMessage fail");
            }
        }

        /// <summary>
        /// Takes the protobuf reply to CreateAndSendNfoGetSetTimeMessage; a header status other
        /// than 1 leaves histFileTime and histFileTimeReceived untouched and a body that fails to
        /// parse ends in the catch, otherwise the time is published and the flag raised.
        /// </summary>
        private static void ProcessGetSetNfoTimeMessage(DeviceMessage message)
        {
            try
            {
                if (message.Header.Status != 1)
                {
                    return;
                }
                NfoGetSetFileTime nfoGetSetFileTime = NfoGetSetFileTime.Parser.ParseFrom(message.Body);
                if (nfoGetSetFileTime == null)
                {
                    return;
                }
                TCPClientGlobals.INSTANCE.histFileTime = nfoGetSetFileTime.Time;
                TCPClientGlobals.INSTANCE.histFileTimeReceived = true;
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessGetSetNfoTimeMessage fail");
            }
        }

        /// <summary>
        /// Returns true only when filePath resolves to something strictly below the temp folder.
        /// Both paths go through Path.GetFullPath, which resolves "." and ".." segments, and the
        /// base gets a trailing separator so a sibling folder such as "temp2" does not match as a
        /// prefix of "temp". A null or empty base means the current directory, and the comparison
        /// ignores case.
        /// </summary>
        private static bool IsInsideTempFolder(string filePath)
        {
            string basePath = Program.COMMON_CLIENT_TEMP_PATH;
            string baseFull = System.IO.Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            string separator = System.IO.Path.DirectorySeparatorChar.ToString();
            if (!baseFull.EndsWith(separator))
            {
                baseFull += separator;
            }
            string fullPath = System.IO.Path.GetFullPath(filePath);
            // The length test rejects the folder itself, whose full path equals baseFull.
            return fullPath.Length > baseFull.Length &&
                fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Puts the device in a patient group named after its ID when
        /// GroupSettings.settings.autoCreatePatientIdGroups is on and the ID is non-empty. The
        /// group is looked up by name, the device's hardware ID is removed from patient groups, and
        /// only then added, so the add comes last; a missing group is created with source 2, the
        /// value ProcessPatientChangeIdMessage uses to find groups to rename. The set-ID,
        /// change-ID-live and get-ID handlers call this while holding deviceListLock.
        /// </summary>
        private static void HandleSettingPatientIdGroup(Device device)
        {
            if ((GroupSettings.settings.autoCreatePatientIdGroups == true) &&
                (device.patientId != null) && (device.patientId.Length != 0))
            {
                string name = Encoding.UTF8.GetString(device.patientId);
                GroupObject groupObject = GroupObject.GetGroupByName(name);

                GroupObject.RemoveDeviceFromPatientGroups(device.hardwareIdBytes);

                if (groupObject == null)
                {
                    groupObject = new GroupObject(name, 2);
                    GroupSettings.INSTANCE.currentGroupList.Add(groupObject);
                    GroupSettings.INSTANCE.updateLiveComboBox = true;
                    GroupSettings.INSTANCE.updateMultiComboBox = true;
                }

                groupObject.AddDeviceToGroup(device.hardwareIdBytes);
            }
        }
    }
}
