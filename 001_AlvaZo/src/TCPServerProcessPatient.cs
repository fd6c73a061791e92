/*
 * Handles patient requests from connected clients on one background worker. Producers enqueue
 * ReceivedManagerData items and set an auto-reset event; the worker drains the queue, sending raw
 * byte messages to ProcessPatientMessage (dispatched on the sub-resource byte at offset 2) and
 * protobuf DeviceMessages to ProcessPatientProtoMessage (dispatched on the header sub-resource).
 * Each raw handler checks the declared field lengths against the total message length, reads UTF-8
 * fields, calls the patient, master-ID or nfo helpers scoped to the connection's organizationId,
 * and builds a byte reply that echoes the request's identifiers. Long patient lists, file lists
 * and file contents go out as several replies, with a flag byte marking the last one. Patient info
 * travels as length-code-value records ended by a zero record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Linq;
using System.IO;
using PrideTia.Protobufs;


namespace AlvaZo
{
    /// <summary>
    /// Only INSTANCE should create this class. The constructor starts a worker thread, so every
    /// extra construction would add another worker with its own queue. The queue, the event and the
    /// stop flag are shared between the producer threads and that worker.
    /// </summary>
    internal class TCPServerProcessPatient
    {
        #region Private_Attributes
        // Patient data from manager constants
        private const byte GET_PATIENT_LIST         = 0;
        /// <summary>
        /// Codes 0 to 15 are the sub-resource values read from byte 2 of a raw patient message.
        /// Each handler writes its own code back as byte 0 of the reply, so the client can tell
        /// which request a reply answers.
        /// </summary>
        private const byte SET_PATIENT_ID           = 1;
        private const byte GET_PATIENT_INFO         = 2;
        private const byte SET_PATIENT_INFO         = 3;
        private const byte GET_PATIENT_ID           = 4;
        private const byte GET_FILE_LIST            = 5;
        private const byte GET_FILE_CONTENTS        = 6;
        private const byte GET_HISTORICAL_PATIENT_INFO = 7;
        private const byte SET_HISTORICAL_PATIENT_INFO = 8;
        private const byte ARCHIVE_PATIENT          = 9;
        private const byte CHANGE_PATIENT_ID        = 10;
        private const byte MERGE_PATIENTS           = 11;
        private const byte DELETE_PATIENT           = 12;
        private const byte ADD_PATIENT              = 13;
        private const byte GET_PATIENT_INFO_NO_DEVICE = 14;
        private const byte CHANGE_PATIENT_ID_WITH_INSTANCE_ID = 15;
        /// <summary>
        /// Record codes for the length-code-value records used by the info requests and replies.
        /// Each record is one length byte, one code byte, then that many value bytes. A record
        /// whose code is END_OF_MESSAGE stops parsing, and replies close with a two-byte all-zero
        /// record.
        /// </summary>
        private const byte END_OF_MESSAGE           = 0x00;
        private const byte FILE_STATUS              = 0x01;
        private const byte TIME_STAMP               = 0x02;
        private const byte FIRST_NAME               = 0x0B;
        private const byte MIDDLE_NAME              = 0x0C;
        private const byte LAST_NAME                = 0x0D;
        private const byte GENDER                   = 0x0E;

        // queue for processing
        public Queue<ReceivedManagerData> receivedData;
        /// <summary>
        /// Auto-reset event: each Set releases one WaitOne and then clears itself. Several signals
        /// sent while the worker is busy therefore collapse into a single wake-up, which is why the
        /// worker drains the whole queue each time it wakes.
        /// </summary>
        internal EventWaitHandle processWaitHandle;
        /// <summary>
        /// Set by StopThread. The worker checks it right after each wake-up and in its loop
        /// condition. It is not checked between queue items, so a drain in progress runs to
        /// completion.
        /// </summary>
        private bool stopThread;
        #endregion

        #region Singleton_Instance
        // put this in any class you want to make a singleton
        private static TCPServerProcessPatient instance = null;
        /// <summary>
        /// Guards only the lazy creation in INSTANCE; queue access locks on the queue object
        /// itself.
        /// </summary>
        private static object objLock = new Object();

        /// <summary>
        /// Creates the instance on first use. Because the constructor starts the worker, the first
        /// read of this property also starts processing.
        /// </summary>
        internal static TCPServerProcessPatient INSTANCE
        {
            get
            {
                // Without the lock, two threads that both read instance as null at the same moment
                // would each construct an object, giving two workers and two queues.
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new TCPServerProcessPatient();
                    }
                    return instance;
                }
            }
        }
        #endregion Singleton_Instance

        #region Constructor_Destructor
        // singleton, so only called by Server
        internal TCPServerProcessPatient()
        {
            // Producers fill this queue under a lock on the queue object; the worker empties it
            // under the same lock.
            receivedData = new Queue<ReceivedManagerData>();
            // Starts unsignalled, so the worker blocks until the first SignalProcessDataThread or
            // StopThread call.
            processWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

            // The worker is running by the time construction returns, so data can be queued and
            // signalled at once.
            StartThread();
        }
        #endregion Constructor_Destructor

        #region PublicMethods
        /// <summary>
        /// Launches a new worker thread that runs ProcessThread. Calling it again after StopThread
        /// starts a fresh worker on the same queue and event.
        /// </summary>
        internal void StartThread()
        {
            // Cleared before the thread starts so the new worker's loop condition passes. A stale
            // true from an earlier StopThread would otherwise end the worker at once.
            stopThread = false;
            Thread threadRunReceivedData = new Thread(this.ProcessThread);
            // A background thread does not keep the process alive, so shutdown does not have to
            // wait for it to leave WaitOne.
            threadRunReceivedData.IsBackground = true;
            threadRunReceivedData.Start();
        }

        /// <summary>
        /// Asks the worker to exit. The flag is set before the event so that the woken worker sees
        /// it. If the order were reversed, the worker could wake, read false, drain the queue and
        /// block again.
        /// </summary>
        internal void StopThread()
        {   
            stopThread = true;
            // Needed because the worker spends most of its time blocked in WaitOne and would never
            // re-check the flag without a wake-up.
            processWaitHandle.Set();
        }

        /// <summary>
        /// Worker loop: block until signalled, stop if asked, otherwise dequeue and process items
        /// until the queue is empty, then block again. Items are handled one at a time in arrival
        /// order, so replies to one connection go out in request order.
        /// </summary>
        internal void ProcessThread()
        {
            // The name only labels the thread in debuggers and diagnostics; it has no effect on
            // processing.
            Thread.CurrentThread.Name = "TCPServerProcessPatient ProcessThread";

            // The program-wide terminateServerThreads flag and the local stop flag are re-checked
            // only after a wake-up. Setting the global flag alone has no effect until something
            // signals the event.
            while (!Program.terminateServerThreads && !stopThread)
            {
                // Blocks here between batches. One Set from SignalProcessDataThread or StopThread
                // releases exactly one pass.
                processWaitHandle.WaitOne();

                // Checked before draining so a stop request does not process the items still
                // queued.
                if (stopThread)
                {
                    break;
                }

                // Count is read here without the lock. The dequeue below is locked, so producers
                // and the worker never modify the queue at the same time.
                while (receivedData.Count > 0)
                {
                    // Any exception from one item is swallowed, and the loop moves on to the next
                    // queued item instead of ending the worker.
                    try
                    {
                        ReceivedManagerData receivedData;
                        // Locks on the same object as AddReceivedData, so an enqueue never runs at
                        // the same time as this dequeue.
                        lock (this.receivedData)
                        {
                            receivedData = this.receivedData.Dequeue();
                        }
                        // A raw byte array takes precedence. The protobuf message is used only
                        // when no raw data is attached, and an item with neither is dropped.
                        if (receivedData.data != null)
                        {
                            // The whole array length is passed as the message length, so each
                            // handler's exact-length check compares against the full buffer.
                            ProcessPatientMessage(receivedData.tcpServerConnection, receivedData.data, receivedData.data.Length);
                        }
                        else if (receivedData.message != null)
                        {
                            ProcessPatientProtoMessage(receivedData.tcpServerConnection, receivedData.message);
                        }

                        continue;
                    }
                    catch
                    {
                    }
                }
            }

            // thread end
        }

        /// <summary>
        /// Adds one item for the worker but does not wake it. Callers must follow with
        /// SignalProcessDataThread, or the item waits until some later signal.
        /// </summary>
        internal void AddReceivedData(ReceivedManagerData dataIn)
        {
           lock (receivedData)
           {
               receivedData.Enqueue(dataIn);
           }
        }

        /// <summary>
        /// Wakes the worker to drain everything queued so far. Several calls before the worker runs
        /// count as one wake-up, which is enough because the worker drains fully.
        /// </summary>
        internal void SignalProcessDataThread()
        {
            processWaitHandle.Set();
        }
        #endregion PublicMethods

        #region Private_Methods
        /// <summary>
        /// Routes a raw patient message by its sub-resource byte. Each handler receives the
        /// connection, the buffer and its length, and sends its own reply through
        /// TCPServerProcessing. An unknown code is ignored and the client gets no reply.
        /// </summary>
        private void ProcessPatientMessage(TCPServerConnection tcpServerConnectionIn,byte[] receivedData, int receivedDataLength)
        {
            // Offset 2 holds the sub-resource in every raw patient message. Bytes 0 and 1 are not
            // read here.
            byte subResource = receivedData[2];
            switch (subResource)
            {
                case GET_PATIENT_LIST:
                    ProcessPatientListMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case SET_PATIENT_ID:
                    ProcessPatientSetIdMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case GET_PATIENT_INFO:
                    ProcessPatientGetInfoMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case SET_PATIENT_INFO:
                    ProcessPatientSetInfoMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case GET_PATIENT_ID:
                    ProcessPatientGetIdMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case GET_FILE_LIST:
                    ProcessPatientGetFileListMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case GET_FILE_CONTENTS:
                    ProcessPatientGetFileContentsMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case GET_HISTORICAL_PATIENT_INFO:
                    ProcessPatientGetHistoricalInfoMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case SET_HISTORICAL_PATIENT_INFO:
                    ProcessPatientSetHistoricalInfoMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case ARCHIVE_PATIENT:
                    ProcessPatientArchiveMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case CHANGE_PATIENT_ID:
                    ProcessPatientChangeIdMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case MERGE_PATIENTS:
                    ProcessPatientMergeMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case DELETE_PATIENT:
                    ProcessPatientDeleteMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case ADD_PATIENT:
                    ProcessPatientAddMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case GET_PATIENT_INFO_NO_DEVICE:
                    ProcessPatientGetInfoNoDeviceMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case CHANGE_PATIENT_ID_WITH_INSTANCE_ID:
                    ProcessPatientChangeIdLiveDataMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Routes protobuf patient messages on the header's sub-resource; only the get and set nfo
        /// run-time requests are handled. Other sub-resources, and any exception during handling,
        /// end here silently with no reply and no log entry.
        /// </summary>
        private void ProcessPatientProtoMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                switch(message.Header.SubResource)
                {
                    case (int)VALMETRAPatientSubResources.GetNfoRunTime:
                        ProcessGetNfoFileTimeMessage(tcpServerConnectionIn, message);
                        break;
                    case (int)VALMETRAPatientSubResources.SetNfoRunTime:
                        ProcessSetNfoFileTimeMessage(tcpServerConnectionIn, message);
                        break;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the master-ID entries that match the request's filters. Every entry is packed as
        /// four length bytes followed by the first, middle, last name and ID strings. Results are
        /// split into batches of at most 255 entries, each kept under 64512 bytes. Every batch
        /// except the last carries flag 0x00 at byte 2, the last carries 0x01, and an empty result
        /// still sends one final reply with a count of zero.
        /// </summary>
        private void ProcessPatientListMessage(TCPServerConnection tcpServerConnectionIn,byte[] receivedData, int receivedDataLength)
        {
            try
            {
                // The fixed header runs through offset 11, so shorter messages are ignored without
                // a reply.
                if (receivedDataLength >= 12)
                {
                    // parse all of this message
                    byte firstNameLength = receivedData[0x08];
                    // Bytes 8 to 11 give the UTF-8 byte lengths of the first, middle and last name
                    // and ID filter strings, in that order. The strings follow one after another
                    // from offset 12.
                    byte middleNameLength = receivedData[0x09];
                    byte lastNameLength = receivedData[0x0A];
                    byte idLength = receivedData[0x0B];
                    // Four extra bytes follow the strings and are not read. Example: filter
                    // lengths 3, 0, 5 and 4 make the strings run from offset 12 to 23, so the
                    // message must be exactly 12 + 12 + 4 = 28 bytes. Any other length is ignored
                    // without a reply.
                    if ((firstNameLength + middleNameLength + lastNameLength + idLength + 16) == receivedDataLength)
                    {
                        // Any nonzero byte 3 converts to true for the all-records argument below.
                        byte allRecords = receivedData[0x03];
                        // Byte 4 is decoded as a one-byte UTF-8 string and passed through as the
                        // sort argument.
                        string ascendingSortIn = Encoding.UTF8.GetString(receivedData, 4, 1);
                        DateTime newerThanTimeIn = DateTime.Now;
                        // A zero day byte keeps the current time. Otherwise bytes 5, 6 and 7 are
                        // day, month and year offset from 2000. An impossible day or month makes
                        // the DateTime constructor throw, which lands in the catch, is logged, and
                        // produces no reply.
                        if (receivedData[5] != 0)
                        {
                            int day = receivedData[5];
                            int month = receivedData[6];
                            int year = receivedData[7] + 2000;
                            newerThanTimeIn = new DateTime(year, month, day);
                        }

                        // Each filter starts where the previous one ends. An empty filter (length
                        // 0) decodes to an empty string.
                        string firstNameIn = Encoding.UTF8.GetString(receivedData, 12, firstNameLength);
                        string middleNameIn = Encoding.UTF8.GetString(receivedData, 12 + firstNameLength, middleNameLength);
                        string lastNameIn = Encoding.UTF8.GetString(receivedData, 12 + firstNameLength + middleNameLength, lastNameLength);
                        string idIn = Encoding.UTF8.GetString(receivedData, 12 + firstNameLength + middleNameLength + lastNameLength, idLength);

                        List<PatientEntry> patientEntries = new List<PatientEntry>();

                        // Filtering and sorting are done by MasterIdFileIO for this connection's
                        // organization. The handler only packs the returned list in the order it
                        // receives it.
                        List<MasterIdFileIO.MasterIdListEntry> patientList =
                            MasterIdFileIO.INSTANCE.GetEntriesWithFilters(tcpServerConnectionIn.organizationId, Convert.ToBoolean(allRecords), true, false, false, firstNameIn, middleNameIn, lastNameIn, idIn, ascendingSortIn);

                        // The count is a byte, which is why a batch is flushed once it reaches
                        // 0xFF entries.
                        byte patientsInList = 0;
                        int totalLength = 0;
                        foreach (MasterIdFileIO.MasterIdListEntry masterIdEntry in patientList)
                        {
                            string firstName = "";
                            string middleName = "";
                            string lastName = "";

                            // An entry without a stored name is sent with empty name strings, so
                            // each of its name length bytes is zero.
                            if (masterIdEntry.foundName != null)
                            {
                                if ((masterIdEntry.foundName.givenNames != null) && (masterIdEntry.foundName.givenNames.Count > 0))
                                {
                                    // The first given name becomes the first name.
                                    // CreateMiddleNameString supplies the middle-name text from
                                    // the same Name.
                                    firstName = masterIdEntry.foundName.givenNames[0];
                                    middleName = masterIdEntry.foundName.CreateMiddleNameString();
                                }

                                if ((masterIdEntry.foundName.givenNames != null) && (masterIdEntry.foundName.familyNames.Count > 0))
                                {
                                    lastName = masterIdEntry.foundName.familyNames[0];
                                }
                            }
                            
                            // Wire size of one entry: four length bytes plus the UTF-8 bytes of
                            // the four strings. Example: "Ann", "", "Lee" and ID "P1" give 3 + 0 +
                            // 3 + 2 + 4 = 12 bytes.
                            int patientEntryTotalLength = (Encoding.UTF8.GetByteCount(firstName) + Encoding.UTF8.GetByteCount(middleName) + Encoding.UTF8.GetByteCount(lastName) + Encoding.UTF8.GetByteCount(masterIdEntry.patientId) + 4);

                            // The flush happens before the current entry is added. It triggers
                            // when the batch already holds 255 entries or when adding this entry
                            // would bring the byte total to 64512 or more, so every batch stays
                            // within both limits.
                            if (patientsInList == 0xff || ((totalLength + patientEntryTotalLength) >= 64512))
                            {
                                // this many restuls, send it
                                // 0 patient list flag
                                // number of records
                                // 1 Parsing successful
                                //   data for each object
                                //   length of data to follow
                                byte[] patientListBuffer2 = new byte[3 + totalLength];
                                // Intermediate batch header: sub-resource, entry count, then 0x00
                                // to tell the client that more batches follow.
                                patientListBuffer2[0] = GET_PATIENT_LIST;
                                patientListBuffer2[1] = patientsInList;
                                patientListBuffer2[2] = 0x00;

                                int lengthCount = 3;
                                // Entries are written in list order. Each one is its four length
                                // bytes followed by its four strings, so lengthCount finishes at 3
                                // + totalLength.
                                for (int count2 = 0; count2 < patientsInList; count2++)
                                {
                                    PatientEntry nextEntry = patientEntries.ElementAt(count2);
                                    patientListBuffer2[lengthCount] = (byte)Encoding.UTF8.GetByteCount(nextEntry.firstName);
                                    lengthCount++;

                                    patientListBuffer2[lengthCount] = (byte)Encoding.UTF8.GetByteCount(nextEntry.middleName);
                                    lengthCount++;

                                    patientListBuffer2[lengthCount] = (byte)Encoding.UTF8.GetByteCount(nextEntry.lastName);
                                    lengthCount++;

                                    patientListBuffer2[lengthCount] = (byte)Encoding.UTF8.GetByteCount(nextEntry.patientID);
                                    lengthCount++;

                                    byte[] firstNameBytes = Encoding.UTF8.GetBytes(nextEntry.firstName);
                                    Array.Copy(firstNameBytes, 0, patientListBuffer2, lengthCount, firstNameBytes.Length);
                                    lengthCount += firstNameBytes.Length;

                                    byte[] middleNameBytes = Encoding.UTF8.GetBytes(nextEntry.middleName);
                                    Array.Copy(middleNameBytes, 0, patientListBuffer2, lengthCount, middleNameBytes.Length);
                                    lengthCount += middleNameBytes.Length;

                                    byte[] lastNameBytes = Encoding.UTF8.GetBytes(nextEntry.lastName);
                                    Array.Copy(lastNameBytes, 0, patientListBuffer2, lengthCount, lastNameBytes.Length);
                                    lengthCount += lastNameBytes.Length;

                                    byte[] idBytes = Encoding.UTF8.GetBytes(nextEntry.patientID);
                                    Array.Copy(idBytes, 0, patientListBuffer2, lengthCount, idBytes.Length);
                                    lengthCount += idBytes.Length;
                                }
                                // The batch is sent before the counters are reset, so the next
                                // batch starts from an empty list.
                                TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, patientListBuffer2);

                                // Resetting all three counters together keeps patientsInList,
                                // totalLength and patientEntries describing the same batch.
                                patientEntries.Clear();
                                patientsInList = 0;
                                totalLength = 0;

                                // and carry on with the next one
                                patientsInList++;
                                // The entry that triggered the flush becomes the first entry of
                                // the new batch, so no entry is lost at a batch boundary.
                                PatientEntry entry = new PatientEntry();
                                entry.firstName = firstName;
                                entry.middleName = middleName;
                                entry.lastName = lastName;
                                entry.patientID = masterIdEntry.patientId;
                                entry.totalLength = patientEntryTotalLength;
                                totalLength += patientEntryTotalLength;
                                patientEntries.Add(entry);
                            }
                            else
                            {
                                // Normal case: the entry fits, so it is added to the current batch
                                // and its size is added to the running total.
                                patientsInList++;
                                PatientEntry entry = new PatientEntry();
                                entry.firstName = firstName;
                                entry.middleName = middleName;
                                entry.lastName = lastName;
                                entry.patientID = masterIdEntry.patientId;
                                entry.totalLength = patientEntryTotalLength;
                                totalLength += patientEntryTotalLength;
                                patientEntries.Add(entry);

                            }
                        }

                        // Sends the remaining batch with flag 0x01 to mark it as the last. A
                        // result that ends exactly at a flush still has the entry that triggered
                        // the flush here.
                        if (patientEntries.Count > 0)
                        {
                            byte[] patientListEntries = new byte[3 + totalLength];
                            patientListEntries[0] = GET_PATIENT_LIST;
                            patientListEntries[1] = patientsInList;
                            // 0x01 marks this as the final batch of the list.
                            patientListEntries[2] = 0x01;

                            int lengthCount = 3;
                            // Same entry layout as the intermediate batches, so the client parses
                            // every batch the same way.
                            for (int count = 0; count < patientsInList; count++)
                            {
                                PatientEntry nextEntry = patientEntries.ElementAt(count);
                                patientListEntries[lengthCount] = (byte)Encoding.UTF8.GetByteCount(nextEntry.firstName);
                                lengthCount++;

                                patientListEntries[lengthCount] = (byte)Encoding.UTF8.GetByteCount(nextEntry.middleName);
                                lengthCount++;

                                patientListEntries[lengthCount] = (byte)Encoding.UTF8.GetByteCount(nextEntry.lastName);
                                lengthCount++;

                                patientListEntries[lengthCount] = (byte)Encoding.UTF8.GetByteCount(nextEntry.patientID);
                                lengthCount++;

                                byte[] firstNameBytes = Encoding.UTF8.GetBytes(nextEntry.firstName);
                                Array.Copy(firstNameBytes, 0, patientListEntries, lengthCount, firstNameBytes.Length);
                                lengthCount += firstNameBytes.Length;

                                byte[] middleNameBytes = Encoding.UTF8.GetBytes(nextEntry.middleName);
                                Array.Copy(middleNameBytes, 0, patientListEntries, lengthCount, middleNameBytes.Length);
                                lengthCount += middleNameBytes.Length;

                                byte[] lastNameBytes = Encoding.UTF8.GetBytes(nextEntry.lastName);
                                Array.Copy(lastNameBytes, 0, patientListEntries, lengthCount, lastNameBytes.Length);
                                lengthCount += lastNameBytes.Length;

                                byte[] idBytes = Encoding.UTF8.GetBytes(nextEntry.patientID);
                                Array.Copy(idBytes, 0, patientListEntries, lengthCount, idBytes.Length);
                                lengthCount += idBytes.Length;
                            }

                            TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, patientListEntries);
                        }
                        else
                        {
                            // this should only be the case when there are 0 patients
                            byte[] patientListEntries = new byte[3];
                            // With no matches, the reply is just the three header bytes: count 0
                            // and final flag 0x01.
                            patientListEntries[0] = GET_PATIENT_LIST;
                            patientListEntries[1] = patientsInList;
                            patientListEntries[2] = 0x01;
                            TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, patientListEntries);
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientListMessage fail");
            }
        }

        /// <summary>
        /// Assigns a patient ID to the nfo file named in the request. The file name is resolved
        /// under the organization's data folder with ".nfo" appended. Any path that IsInsideFolder
        /// rejects is dropped without a reply.
        /// </summary>
        private void ProcessPatientSetIdMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                // Bytes 3 and 4 are the ID and file name lengths. The ID starts at offset 5, and
                // the file name follows it directly.
                if (receivedDataLength >= 5)
                {
                    byte patientIdLength = receivedData[3];
                    byte fileNameLength = receivedData[4];
                    // Four bytes follow the strings. Example: a 4-byte ID and a 6-byte file name
                    // need a message of exactly 4 + 6 + 9 = 19 bytes.
                    if ((patientIdLength + fileNameLength + 9) == receivedDataLength)
                    {
                        string patientID = Encoding.UTF8.GetString(receivedData, 5, patientIdLength);
                        string fileName = Encoding.UTF8.GetString(receivedData, 5 + patientIdLength, fileNameLength);

                        // The client sends the file name without its extension; ".nfo" is added
                        // here.
                        string path = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + fileName + ".nfo";
                        // A file name that leads outside the organization's data folder ends the
                        // request with no reply at all, not even a failure code.
                        if (!TCPServerProcessVitals.IsInsideFolder(path, Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId))
                        {
                            return;
                        }

                        // The result byte from PatFileIO goes to the client unchanged at byte 1 of
                        // the reply.
                        byte setIdResult = PatFileIO.SetPatientID(tcpServerConnectionIn.organizationId, path, patientID);

                        // Reply: code, result, both lengths, then the ID and file name copied
                        // straight from the request so the client can match the reply to its
                        // request.
                        byte[] setIdResults = new byte[4 + patientIdLength + fileNameLength];
                        setIdResults[0] = SET_PATIENT_ID;
                        setIdResults[1] = setIdResult;
                        setIdResults[2] = patientIdLength;
                        setIdResults[3] = fileNameLength;
                        Array.Copy(receivedData, 5, setIdResults, 4, patientIdLength);
                        Array.Copy(receivedData, 5 + patientIdLength, setIdResults, 4 + patientIdLength, fileNameLength);
                        TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, setIdResults);
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientSetIdMessage fail");
            }
        }

        /// <summary>
        /// Returns the stored info for one patient as length-code-value records: file status,
        /// last-update time, first, middle and last name when present, gender, and a closing zero
        /// record. When the ID is not in the master list, or its pat file cannot be read, only the
        /// echoed identifiers and the end record are sent.
        /// </summary>
        private void ProcessPatientGetInfoMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            // get from .pat file
            try
            {
                // Byte 3 is the archived flag, bytes 4 and 5 are the ID and file name lengths, and
                // the ID starts at offset 6 with the file name right after it.
                if (receivedDataLength >= 5)
                {
                    byte patientIdLength = receivedData[4];
                    byte fileNameLength = receivedData[5];
                    // Example: a 5-byte ID and an 8-byte file name need 6 header bytes + 13 + 4
                    // trailing bytes, so exactly 23 bytes.
                    if ((patientIdLength + fileNameLength + 10) == receivedDataLength)
                    {
                        string patientID = Encoding.UTF8.GetString(receivedData, 6, patientIdLength);
                        string fileName = Encoding.UTF8.GetString(receivedData, 6 + patientIdLength, fileNameLength);

                        // The request's archived byte is only a default. A master-list hit
                        // replaces it with the stored flag.
                        byte archived = receivedData[3];
                        // The reply starts by echoing the ID and file name so the client can match
                        // it to the request.
                        byte[] getInfoResults = new byte[3 + patientIdLength + fileNameLength];
                        getInfoResults[0] = GET_PATIENT_INFO;
                        getInfoResults[1] = patientIdLength;
                        getInfoResults[2] = fileNameLength;
                        Array.Copy(receivedData, 6, getInfoResults, 3, patientIdLength);
                        Array.Copy(receivedData, 6 + patientIdLength, getInfoResults, 3 + patientIdLength, fileNameLength);

                        // The lookup uses only the patient ID. The echoed file name plays no part
                        // in selecting the record.
                        MasterIdFileIO.MasterIdListEntry entryFound = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(tcpServerConnectionIn.organizationId, patientID);
                        if (entryFound != null)
                        {
                            string pathToPatFile = entryFound.patFilePath;
                            // The archived state sent back is the stored one, not the one the
                            // client asked about.
                            archived = Convert.ToByte(entryFound.archived);
                            PatFile patientFile = PatFileIO.GetPatFile(pathToPatFile);
                            if (patientFile != null)
                            {
                                // File status record: length 1 (the FILE_STATUS constant equals
                                // 0x01), code FILE_STATUS, and the archived flag as its single
                                // value byte.
                                byte[] fileStatusBuffer = new byte[3];
                                fileStatusBuffer[0] = FILE_STATUS;
                                fileStatusBuffer[1] = 0x01;
                                fileStatusBuffer[2] = archived;
                                getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, fileStatusBuffer);

                                // Timestamp record: length 6, code TIME_STAMP, then month, day,
                                // year offset from 2000, hour, minute and second. The month comes
                                // before the day here, unlike the day-first dates in the list and
                                // file replies.
                                byte[] timeStampResults = new byte[8];
                                timeStampResults[0] = 6;
                                timeStampResults[1] = TIME_STAMP;
                                timeStampResults[2] = (byte)patientFile.lastUpdateTimeStamp.Month;
                                timeStampResults[3] = (byte)patientFile.lastUpdateTimeStamp.Day;
                                timeStampResults[4] = (byte)(patientFile.lastUpdateTimeStamp.Year - 2000);
                                timeStampResults[5] = (byte)patientFile.lastUpdateTimeStamp.Hour;
                                timeStampResults[6] = (byte)patientFile.lastUpdateTimeStamp.Minute;
                                timeStampResults[7] = (byte)patientFile.lastUpdateTimeStamp.Second;
                                
                                getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, timeStampResults);

                                // The final element of namesList supplies every name field. An
                                // empty list leaves only the status, timestamp and gender records.
                                Name lastName = null;
                                if (patientFile.namesList.Count > 0)
                                {
                                    lastName = patientFile.namesList[patientFile.namesList.Count - 1];
                                }
                                else
                                {
                                    lastName = null;
                                }

                                // A missing or whitespace-only first given name omits the
                                // FIRST_NAME record entirely instead of sending an empty one.
                                if (lastName != null && lastName.givenNames.Count > 0 && !string.IsNullOrWhiteSpace(lastName.givenNames[0]))
                                {
                                    string firstName = lastName.givenNames[0];
                                    int firstNameLength = Encoding.UTF8.GetByteCount(firstName);

                                    byte[] firstNameResults = new byte[2 + firstNameLength];
                                    firstNameResults[0] = (byte)firstNameLength;
                                    firstNameResults[1] = FIRST_NAME;
                                    byte[] firstNameBuffer = Encoding.UTF8.GetBytes(firstName);
                                    Array.Copy(firstNameBuffer, 0, firstNameResults, 2, firstNameBuffer.Length);

                                    getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, firstNameResults);
                                }

                                // A middle-name record is sent only when the name has at least two
                                // given names. CreateMiddleNameString builds its text.
                                if (lastName != null && lastName.givenNames.Count > 1)
                                {
                                    string middleName = lastName.CreateMiddleNameString();
                                    int middleNameLength = Encoding.UTF8.GetByteCount(middleName);

                                    byte[] middleNameResults = new byte[2 + middleNameLength];
                                    middleNameResults[0] = (byte)middleNameLength;
                                    middleNameResults[1] = MIDDLE_NAME;
                                    byte[] middleNameBuffer = Encoding.UTF8.GetBytes(middleName);
                                    Array.Copy(middleNameBuffer, 0, middleNameResults, 2, middleNameBuffer.Length);

                                    getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, middleNameResults);
                                }

                                // Uses the first family name. It is omitted when that name is
                                // missing or whitespace.
                                if (lastName != null && lastName.familyNames.Count > 0 && !string.IsNullOrWhiteSpace(lastName.familyNames[0]))
                                {
                                    string lastsName = lastName.familyNames[0];
                                    int lastNameLength = Encoding.UTF8.GetByteCount(lastsName);

                                    byte[] lastNameResults = new byte[2 + lastNameLength];
                                    lastNameResults[0] = (byte)lastNameLength;
                                    lastNameResults[1] = LAST_NAME;
                                    byte[] lastNameBuffer = Encoding.UTF8.GetBytes(lastsName);
                                    Array.Copy(lastNameBuffer, 0, lastNameResults, 2, lastNameBuffer.Length);

                                    getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, lastNameResults);
                                }

                                // Gender is a one-byte record: the leading FILE_STATUS constant
                                // (0x01) acts as the length, GENDER is the code, and one UTF-8
                                // byte of patFile.gender is the value.
                                byte[] genderResults = new byte[3];
                                genderResults[0] = FILE_STATUS;
                                genderResults[1] = GENDER;
                                byte[] genderBuffer = Encoding.UTF8.GetBytes(patientFile.gender);
                                Array.Copy(genderBuffer, 0, genderResults, 2, genderBuffer.Length);

                                getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, genderResults);
                            }
                        }

                        // Two zero bytes form the terminating record: length 0 and code
                        // END_OF_MESSAGE.
                        byte[] endOfMessage = new byte[2];
                        endOfMessage[0] = END_OF_MESSAGE;
                        endOfMessage[1] = 0x00;
                        getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, endOfMessage);
                        
                        // The reply is sent whether or not a patient was found. The client tells
                        // the two apart by whether any records appear before the end record.
                        TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, getInfoResults);
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetInfoMessage fail");
            }
        }

        /// <summary>
        /// Same lookup and record layout as ProcessPatientGetInfoMessage, but the request carries
        /// only a patient ID and no file name, and the reply uses the GET_PATIENT_INFO_NO_DEVICE
        /// code.
        /// </summary>
        private void ProcessPatientGetInfoNoDeviceMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 4)
                {
                    // Byte 4 is the ID length. The ID is read from offset 6, so byte 5 is skipped.
                    byte patientIdLength = receivedData[4];
                    // Example: a 5-byte ID needs 6 header bytes + 5 + 4 trailing bytes, so exactly
                    // 15 bytes.
                    if ((patientIdLength + 10) == receivedDataLength)
                    {
                        string patientID = Encoding.UTF8.GetString(receivedData, 6, patientIdLength);

                        byte archived = receivedData[3];
                        // Byte 2 of the reply stays zero, so the header keeps the same three-byte
                        // shape as the GetInfo reply, with the ID starting at offset 3.
                        byte[] getInfoResults = new byte[3 + patientIdLength];
                        getInfoResults[0] = GET_PATIENT_INFO_NO_DEVICE;
                        getInfoResults[1] = patientIdLength;
                        Array.Copy(receivedData, 6, getInfoResults, 3, patientIdLength);

                        // A missing master-list entry skips all records, leaving only the echoed
                        // ID and the end record.
                        MasterIdFileIO.MasterIdListEntry entryFound = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(tcpServerConnectionIn.organizationId, patientID);
                        if (entryFound != null)
                        {
                            string pathToPatFile = entryFound.patFilePath;
                            archived = Convert.ToByte(entryFound.archived);
                            PatFile patientFile = PatFileIO.GetPatFile(pathToPatFile);
                            if (patientFile != null)
                            {
                                // Same file status record as in GetInfo: length 1, code
                                // FILE_STATUS, then the stored archived flag.
                                byte[] fileStatusBuffer = new byte[3];
                                fileStatusBuffer[0] = FILE_STATUS;
                                fileStatusBuffer[1] = 0x01;
                                fileStatusBuffer[2] = archived;
                                getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, fileStatusBuffer);

                                // Same month-first timestamp record as GetInfo, with the year sent
                                // as an offset from 2000.
                                byte[] timeStampResults = new byte[8];
                                timeStampResults[0] = 6;
                                timeStampResults[1] = TIME_STAMP;
                                timeStampResults[2] = (byte)patientFile.lastUpdateTimeStamp.Month;
                                timeStampResults[3] = (byte)patientFile.lastUpdateTimeStamp.Day;
                                timeStampResults[4] = (byte)(patientFile.lastUpdateTimeStamp.Year - 2000);
                                timeStampResults[5] = (byte)patientFile.lastUpdateTimeStamp.Hour;
                                timeStampResults[6] = (byte)patientFile.lastUpdateTimeStamp.Minute;
                                timeStampResults[7] = (byte)patientFile.lastUpdateTimeStamp.Second;

                                getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, timeStampResults);

                                // The newest (final) Name entry supplies the first, middle and
                                // last name records below.
                                Name lastName = null;
                                if (patientFile.namesList.Count > 0)
                                {
                                    lastName = patientFile.namesList[patientFile.namesList.Count - 1];
                                }
                                else
                                {
                                    lastName = null;
                                }

                                if (lastName != null && lastName.givenNames.Count > 0 && !string.IsNullOrWhiteSpace(lastName.givenNames[0]))
                                {
                                    string firstName = lastName.givenNames[0];
                                    int firstNameLength = Encoding.UTF8.GetByteCount(firstName);

                                    byte[] firstNameResults = new byte[2 + firstNameLength];
                                    firstNameResults[0] = (byte)firstNameLength;
                                    firstNameResults[1] = FIRST_NAME;
                                    byte[] firstNameBuffer = Encoding.UTF8.GetBytes(firstName);
                                    Array.Copy(firstNameBuffer, 0, firstNameResults, 2, firstNameBuffer.Length);

                                    getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, firstNameResults);
                                }

                                if (lastName != null && lastName.givenNames.Count > 1)
                                {
                                    string middleName = lastName.CreateMiddleNameString();
                                    int middleNameLength = Encoding.UTF8.GetByteCount(middleName);

                                    byte[] middleNameResults = new byte[2 + middleNameLength];
                                    middleNameResults[0] = (byte)middleNameLength;
                                    middleNameResults[1] = MIDDLE_NAME;
                                    byte[] middleNameBuffer = Encoding.UTF8.GetBytes(middleName);
                                    Array.Copy(middleNameBuffer, 0, middleNameResults, 2, middleNameBuffer.Length);

                                    getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, middleNameResults);
                                }

                                if (lastName != null && lastName.familyNames.Count > 0 && !string.IsNullOrWhiteSpace(lastName.familyNames[0]))
                                {
                                    string lastsName = lastName.familyNames[0];
                                    int lastNameLength = Encoding.UTF8.GetByteCount(lastsName);

                                    byte[] lastNameResults = new byte[2 + lastNameLength];
                                    lastNameResults[0] = (byte)lastNameLength;
                                    lastNameResults[1] = LAST_NAME;
                                    byte[] lastNameBuffer = Encoding.UTF8.GetBytes(lastsName);
                                    Array.Copy(lastNameBuffer, 0, lastNameResults, 2, lastNameBuffer.Length);

                                    getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, lastNameResults);
                                }

                                // Same one-byte gender record as GetInfo; the FILE_STATUS constant
                                // supplies the length 1.
                                byte[] genderResults = new byte[3];
                                genderResults[0] = FILE_STATUS;
                                genderResults[1] = GENDER;
                                byte[] genderBuffer = Encoding.UTF8.GetBytes(patientFile.gender);
                                Array.Copy(genderBuffer, 0, genderResults, 2, genderBuffer.Length);

                                getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, genderResults);
                            }
                        }

                        // A closing all-zero record marks the end of the record list for the
                        // client.
                        byte[] endOfMessage = new byte[2];
                        endOfMessage[0] = END_OF_MESSAGE;
                        endOfMessage[1] = 0x00;
                        getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, endOfMessage);

                        TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, getInfoResults);
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetInfoNoDeviceMessage fail");
            }
        }

        /// <summary>
        /// Writes patient info from length-code-value records. Name parts and gender are collected
        /// into a new PatFile, which is saved through PatFileIO.SetPatientInfo when the
        /// END_OF_MESSAGE record arrives. The pat file path comes from the master list by patient
        /// ID. The reply reports the save result and echoes the ID and file name.
        /// </summary>
        private void ProcessPatientSetInfoMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                // Stays false unless an END_OF_MESSAGE record is reached and the save succeeds, so
                // a message with no end record reports failure.
                bool setInfoResult = false;

                if (receivedDataLength >= 5)
                {
                    // Same header as GetInfo: byte 3 archived, bytes 4 and 5 the ID and file name
                    // lengths, and the strings from offset 6.
                    byte patientIdLength = receivedData[4];
                    byte fileNameLength = receivedData[5];
                    // The exact-length check is replaced by requiring both lengths to be nonzero.
                    // The record list after the strings has its own length, so the total length
                    // cannot be predicted.
                    if (patientIdLength != 0 && fileNameLength != 0)
                    {
                        string patientID = Encoding.UTF8.GetString(receivedData, 6, patientIdLength);
                        string fileName = Encoding.UTF8.GetString(receivedData, 6 + patientIdLength, fileNameLength);

                        byte archived = receivedData[3];
                        // The target path is looked up by patient ID. The file name is only echoed
                        // back in the reply.
                        string path = MasterIdFileIO.INSTANCE.GetPathForMasterIdListEntry(tcpServerConnectionIn.organizationId, patientID);

                        // A fresh PatFile holds only what this message carries: at most one name
                        // and the gender. Nothing from the stored file is merged in here.
                        PatFile patFile = new PatFile();
                        if (patFile != null)
                        {
                            // Records begin right after the file name.
                            int pos = 6 + patientIdLength + fileNameLength;
                            bool done = false;
                            // parse variables, zero (0x00) terminates the message
                            string firstName = "";
                            string middleName = "";
                            string lastName = "";

                            // Parsing stops at an END_OF_MESSAGE record or at the end of the
                            // buffer, whichever comes first.
                            while (done == false && pos < receivedDataLength)
                            {
                                // Each record is a length byte, a code byte and the value bytes.
                                // Example: 05 0B followed by five bytes sets the first name and
                                // moves pos forward by 7.
                                byte valueLength = receivedData[pos++];
                                byte valueCode = receivedData[pos++];

                                byte[] valueBuffer = new byte[valueLength];
                                Array.Copy(receivedData, pos, valueBuffer, 0, valueLength);
                                pos = pos + valueLength;

                                // Codes that are not listed here (file status, timestamp and
                                // others) are skipped using their length byte.
                                switch (valueCode)
                                {
                                    case END_OF_MESSAGE:
                                        // The name parts collected so far form a single Name. It
                                        // is stored only when its text is not blank, so a message
                                        // without names adds no name entry.
                                        Name patName = new Name(firstName, middleName, lastName);
                                        if (!string.IsNullOrWhiteSpace(patName.ToString()))
                                        {
                                            patFile.namesList.Add(patName);
                                        }
                                        // The save happens only here, so records that arrive after
                                        // END_OF_MESSAGE are never read.
                                        setInfoResult = PatFileIO.SetPatientInfo(tcpServerConnectionIn.organizationId, path, patFile);
                                        done = true;
                                        break;
                                    case FIRST_NAME:
                                        firstName = Encoding.UTF8.GetString(valueBuffer, 0, valueLength);
                                        if (firstName == null) firstName = "";
                                        break;
                                    case MIDDLE_NAME:
                                        middleName = Encoding.UTF8.GetString(valueBuffer, 0, valueLength);
                                        if (middleName == null) middleName = "";
                                        break;
                                    case LAST_NAME:
                                        lastName = Encoding.UTF8.GetString(valueBuffer, 0, valueLength);
                                        if (lastName == null) lastName = "";
                                        break;
                                    case GENDER:
                                      patFile.gender = Encoding.UTF8.GetString(valueBuffer, 0, valueLength);
                                        break;
                                }
                            }

                            // The reply is sent even when saving failed or no end record was
                            // found; byte 1 carries the result as 0 or 1.
                            byte[] setInfoResults = new byte[4 + patientIdLength + fileNameLength];
                            setInfoResults[0] = SET_PATIENT_INFO;
                            setInfoResults[1] = Convert.ToByte(setInfoResult);
                            setInfoResults[2] = patientIdLength;
                            setInfoResults[3] = fileNameLength;
                            Array.Copy(receivedData, 6, setInfoResults, 4, patientIdLength);
                            Array.Copy(receivedData, 6 + patientIdLength, setInfoResults, 4 + patientIdLength, fileNameLength);
                            TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, setInfoResults);
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientSetInfoMessage fail");
            }
        }

        /// <summary>
        /// Looks up which patient ID an nfo file belongs to: the nfo file names its pat file, and
        /// the pat file holds the ID. The reply carries two flags: whether the file exists, and
        /// whether a patient ID was found.
        /// </summary>
        private void ProcessPatientGetIdMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 4)
                {
                    bool fileExists = false;
                    bool validPatienId = false;
                    string patientID = "";
                    int patientIDLength = 0;

                    // Byte 3 is the file name length, and the name starts at offset 4.
                    byte fileNameLength = receivedData[3];

                    // Example: a 10-byte file name needs exactly 4 + 10 + 4 = 18 bytes. On a
                    // mismatch the reply still goes out, with both flags false.
                    if ((fileNameLength + 8) == receivedDataLength)
                    {
                        string fileName = Encoding.UTF8.GetString(receivedData, 4, fileNameLength);
                        // ".nfo" is appended here, so the client sends only the base name.
                        string path = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + fileName + ".nfo";
                        // A path that IsInsideFolder rejects is treated the same as a missing
                        // file: fileExists stays false.
                        if (TCPServerProcessVitals.IsInsideFolder(path, Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId) && File.Exists(path))
                        {
                            fileExists = true;
                            // A null pat file path leaves validPatienId false while fileExists is
                            // already true.
                            string fileNamePath = NfoFileIO.GetNfoFilePatFilePath(path);
                            if (fileNamePath != null)
                            {
                                // A null ID from the pat file leaves the ID length at 0, so no ID
                                // bytes are written into the reply.
                                patientID = PatFileIO.GetPatientId(fileNamePath);
                                if (patientID != null)
                                {
                                    patientIDLength = Encoding.UTF8.GetByteCount(patientID);
                                    validPatienId = true;
                                }
                            }
                        }
                    }

                    // Reply: code, file exists flag, valid ID flag, ID length, file name length,
                    // then the ID (if any) and the requested file name.
                    byte[] getIdResults = new byte[5 + patientIDLength + fileNameLength];
                    getIdResults[0] = GET_PATIENT_ID;
                    getIdResults[1] = Convert.ToByte(fileExists);
                    getIdResults[2] = Convert.ToByte(validPatienId);
                    getIdResults[3] = (byte)patientIDLength;
                    getIdResults[4] = fileNameLength;
                    if (patientIDLength > 0)
                    {
                        byte[] patientIdBytes = Encoding.UTF8.GetBytes(patientID);
                        Array.Copy(patientIdBytes, 0, getIdResults, 5, patientIDLength);
                    }

                    // The file name is copied from the request at the position right after the ID,
                    // so its offset moves with the ID length.
                    Array.Copy(receivedData, 4, getIdResults, 5 + patientIDLength, fileNameLength);
                    TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, getIdResults);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetIdMessage fail");
            }
        }

        /// <summary>
        /// Lists the files of one patient. For each nfo file named in the pat file, it lists the
        /// jpg and txt attachments and the matching .dat file. Each entry is packed as name length,
        /// name, type, size in KB and date. Entries are sent in batches of at most 255, each under
        /// 64512 bytes, and the final batch carries 0x01 at byte 2.
        /// </summary>
        private void ProcessPatientGetFileListMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 4)
                {
                    // Byte 3 is the ID length, and the ID starts at offset 4.
                    byte patientIDLength = receivedData[3];
                    // Example: a 6-byte ID needs exactly 4 + 6 + 4 = 14 bytes; any other length
                    // gets no reply.
                    if ((patientIDLength + 8) == receivedDataLength)
                    {
                        string patientID = Encoding.UTF8.GetString(receivedData, 4, patientIDLength);

                        // An unknown ID or an unreadable pat file leads to no reply at all.
                        string pathToPatFile = MasterIdFileIO.INSTANCE.GetPathForMasterIdListEntry(tcpServerConnectionIn.organizationId, patientID);
                        PatFile patFile = PatFileIO.GetPatFile(pathToPatFile);
                        if (patFile != null)
                        {
                            // create the entries
                            List<FileEntry> fileEntries = new List<FileEntry>();
                            // An nfo file that cannot be loaded is skipped, and so is its .dat
                            // entry.
                            foreach (string otherPath in patFile.nfoFilesList)
                            {
                                NfoFile otherFile = NfoFileIO.GetNfoFile(otherPath);
                                if (otherFile == null)
                                {
                                    continue;
                                }
                                // Type 0xFF marks an image. Its date comes from the nfo file's
                                // timestamp, not from the image file.
                                foreach (string jpgPath in otherFile.jpgFilesList)
                                {
                                    string jpgFileName = Path.GetFileName(jpgPath);

                                    FileEntry entry = new FileEntry();
                                    entry.fileName = jpgFileName;
                                    // 0xFF and 0xFE mark jpg and txt attachments. A .dat entry's
                                    // type comes from GetNfoFileDeviceType instead.
                                    entry.fileType = 0xFF;
                                    entry.fileSizeInKB = FileIO.GetFileSizeInKB(jpgPath);
                                    entry.timestamp = FileIO.GetFileTimeStamp(otherPath);
                                    // Entry size: 1 length byte + name + 1 type byte + 2 size
                                    // bytes + 3 date bytes. Example: "a.jpg" gives 5 + 7 = 12.
                                    entry.totalLength = (jpgFileName.Length + 7);
                                    fileEntries.Add(entry);
                                }

                                foreach (string txtPath in otherFile.txtFilesList)
                                {
                                    string txtFileName = Path.GetFileName(txtPath);

                                    FileEntry entry = new FileEntry();
                                    entry.fileName = txtFileName;
                                    entry.fileType = 0xFE;
                                    entry.fileSizeInKB = FileIO.GetFileSizeInKB(txtPath);
                                    entry.timestamp = FileIO.GetFileTimeStamp(otherPath);
                                    entry.totalLength = (txtFileName.Length + 7);
                                    fileEntries.Add(entry);
                                }

                                // Every loaded nfo file contributes a .dat entry with the same
                                // base name. Its date is the nfo file's last upload time.
                                string datPath = Path.ChangeExtension(otherPath, ".dat");
                                string datFileName = Path.GetFileName(datPath);

                                FileEntry entryB = new FileEntry();
                                entryB.fileName = datFileName;
                                entryB.fileType = NfoFileIO.GetNfoFileDeviceType(otherPath);
                                entryB.fileSizeInKB = FileIO.GetFileSizeInKB(datPath);
                                entryB.timestamp = NfoFileIO.GetNfoFileLastUploadTimestamp(otherPath);
                                entryB.totalLength = (datFileName.Length + 7);
                                fileEntries.Add(entryB);
                            }

                            // create the entries on each message
                            byte fileCounter = 0x00;
                            // Running byte count of entries in the current batch, compared against
                            // 64512 before each entry is added.
                            int currentLength = 0;
                            bool addStart = true;
                            // Placeholder buffer. The first entry finds addStart true and replaces
                            // it with a proper header.
                            byte[] fileListBuffer1 = new byte[4 + patientIDLength];

                            int fileCount = fileEntries.Count;

                            foreach (FileEntry entry in fileEntries)
                            {
                                // filenamelength(1), filename, filetype(1), fileSize(2), filedate(3)
                                if (fileCounter == 0xff || ((currentLength + entry.totalLength) >= 64512))
                                {
                                    // this many restuls, send it
                                    fileListBuffer1[1] = fileCounter;
                                    // Flushes before adding the current entry. Byte 2 is still
                                    // 0x00 from the header, so the client knows more batches
                                    // follow.
                                    TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, fileListBuffer1);
                                    fileCounter = 0;
                                    currentLength = 0;

                                    // and carry on with the next one
                                    addStart = true;
                                }

                                // Starts a new batch: code, count, more flag, ID length and the
                                // echoed ID.
                                if (addStart == true)
                                {
                                    addStart = false;
                                    fileListBuffer1 = new byte[4 + patientIDLength];
                                    fileListBuffer1[0] = GET_FILE_LIST;
                                    fileListBuffer1[1] = fileCounter;
                                    fileListBuffer1[2] = 0x00;
                                    fileListBuffer1[3] = patientIDLength;
                                    Array.Copy(receivedData, 4, fileListBuffer1, 4, patientIDLength);
                                }

                                // build the file entry
                                byte[] byteBuffer = new byte[entry.totalLength];
                                // Entry layout: name length, name bytes, type, size (2 bytes) and
                                // date (3 bytes), matching totalLength.
                                int lengthCount = 0;
                                byteBuffer[lengthCount] = (byte)entry.fileName.Length;
                                lengthCount++;

                                byte[] filenameBuffer = Encoding.UTF8.GetBytes(entry.fileName);
                                Array.Copy(filenameBuffer, 0, byteBuffer, lengthCount, filenameBuffer.Length);
                                lengthCount = lengthCount + filenameBuffer.Length;

                                byteBuffer[lengthCount] = entry.fileType;
                                lengthCount++;

                                // Size in KB is sent as its low 16 bits, high byte first. Example:
                                // 300 KB is sent as 0x01 0x2C.
                                byteBuffer[lengthCount] = (byte)((entry.fileSizeInKB >> 0x08) & 0xff);
                                lengthCount++;
                                byteBuffer[lengthCount] = (byte)(entry.fileSizeInKB & 0xff);
                                lengthCount++;

                                // The date is day, month, then year offset from 2000.
                                byteBuffer[lengthCount] = (byte)(entry.timestamp.Day);
                                lengthCount++;
                                byteBuffer[lengthCount] = (byte)(entry.timestamp.Month);
                                lengthCount++;
                                byteBuffer[lengthCount] = (byte)(entry.timestamp.Year - 2000);
                                lengthCount++;

                                // Each entry is appended to the current batch by concatenation.
                                fileListBuffer1 = Helper.ConcatenateByteArrays(fileListBuffer1, byteBuffer);
                                fileCounter++;
                            }

                            // Final batch: the count is written and byte 2 is set to 0x01 to mark
                            // the end.
                            fileListBuffer1[1] = fileCounter;
                            fileListBuffer1[2] = 0x01;
                            TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, fileListBuffer1);
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetFileListMessage fail");
            }
        }

        /// <summary>
        /// Streams a file from the organization's data folder, falling back to its archived folder,
        /// in 4096-byte chunks. Each reply carries code, status, 4-byte offset, 2-byte length, file
        /// name length, file name and data. Full chunks go out with status 0 while reading
        /// continues, and one closing reply follows with status 1 (last chunk), 2 (read error) or 3
        /// (no file or empty file).
        /// </summary>
        private void ProcessPatientGetFileContentsMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            // get file from patients directory
            try
            {
                // Status 3 stays in place if no file is found, the file is empty, or the length
                // check fails.
                bool gotAFile = true;
                byte statusByte = 3;
                int pos = 0;
                int returnedDataLength = 0;
                byte[] returnedData = new byte[4096];

                if (receivedDataLength >= 5)
                {
                    // Byte 3 is the file name length, and the name, extension included, starts at
                    // offset 4.
                    byte fileNameLength = receivedData[3];
                    // Example: a 9-byte name needs exactly 4 + 9 + 4 = 17 bytes. On a mismatch,
                    // the closing status-3 reply is still sent.
                    if ((fileNameLength + 8) == receivedDataLength)
                    {
                        string fileName = Encoding.UTF8.GetString(receivedData, 4, fileNameLength);
                        // Unlike the nfo handlers, no extension is appended; the client names the
                        // exact file.
                        string path = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + fileName;
                        if (!TCPServerProcessVitals.IsInsideFolder(path, Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId) || !File.Exists(path))
                        {
                            // A file that is missing from the data folder, or whose path is
                            // rejected there, is looked up in the archived folder for the same
                            // organization.
                            path = Program.COMMON_SERVER_ARCHIVED_PATH + tcpServerConnectionIn.organizationId + "/" + fileName;
                            if (!TCPServerProcessVitals.IsInsideFolder(path, Program.COMMON_SERVER_ARCHIVED_PATH + tcpServerConnectionIn.organizationId) || !File.Exists(path))
                            {
                                gotAFile = false;
                            }
                        }

                        FileInfo fileInfo = new FileInfo(path);
                        if (gotAFile)
                        {
                            long totalLength = FileIO.GetFileSize(path);
                            // A zero-length file skips the read loop, so the closing reply has
                            // status 3 and no data.
                            if (totalLength > 0)
                            {
                                // 4k array is the max safe buffer
                                while (true)
                                {
                                    // Reads one chunk starting at byte offset pos.
                                    byte[] buffer = new byte[4096];

                                    // SafeRead reports success and sets returnedDataLength to the
                                    // number of bytes read at offset pos.
                                    bool status = FileIO.SafeRead(path, buffer, pos, 4096, ref returnedDataLength);

                                    // Each .txt chunk is decrypted separately, and the chunk
                                    // length becomes the decrypted length. Other files are sent as
                                    // stored.
                                    if (fileInfo.Extension.Equals(".txt"))
                                    {
                                        returnedData = Encryption.Decrypt(buffer.Take(returnedDataLength).ToArray());
                                        returnedDataLength = returnedData.Length;
                                    }
                                    else
                                    {
                                        returnedData = buffer;
                                    }

                                    if (status == true)
                                    {
                                        // A full chunk means more data may follow. It is sent with
                                        // status 0 and pos moves forward by its length.
                                        if (returnedDataLength == 4096)
                                        {
                                            // set up the buffer
                                            statusByte = 0x00;
                                            byte[] fileContentsBuffer1 = new byte[9 + fileNameLength + returnedDataLength];
                                            fileContentsBuffer1[0] = GET_FILE_CONTENTS;
                                            fileContentsBuffer1[1] = statusByte;
                                            // Offset written big-endian over four bytes and length
                                            // over two bytes. Example: offset 8192 is sent as 00
                                            // 00 20 00.
                                            fileContentsBuffer1[2] = (byte)((pos >> 24) & 0xff);
                                            fileContentsBuffer1[3] = (byte)((pos >> 16) & 0xff);
                                            fileContentsBuffer1[4] = (byte)((pos >> 8) & 0xff);
                                            fileContentsBuffer1[5] = (byte)(pos & 0xff);
                                            fileContentsBuffer1[6] = (byte)((returnedDataLength >> 8) & 0xff);
                                            fileContentsBuffer1[7] = (byte)(returnedDataLength & 0xff);
                                            fileContentsBuffer1[8] = fileNameLength;
                                            Array.Copy(receivedData, 4, fileContentsBuffer1, 9, fileNameLength);
                                            Array.Copy(returnedData, 0, fileContentsBuffer1, 9 + fileNameLength, returnedDataLength);

                                            TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, fileContentsBuffer1);

                                            // and for the next message
                                            pos = pos + returnedDataLength;
                                        }
                                        else
                                        {
                                            // final byte chunk
                                            statusByte = 0x01;
                                            // A short chunk is the last one. It is sent once, by
                                            // the closing reply below, with status 1.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // error, send what we got with this status
                                        statusByte = 0x02;
                                        // On a read failure, the closing reply carries status 2
                                        // with whatever length SafeRead reported.
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Closing reply for every path. Example: a 10000-byte file gives status-0
                    // replies at offsets 0 and 4096, then this status-1 reply at offset 8192 with
                    // 1808 bytes.
                    byte[] fileContentsBuffer = new byte[9 + fileNameLength + returnedDataLength];
                    fileContentsBuffer[0] = GET_FILE_CONTENTS;
                    fileContentsBuffer[1] = statusByte;
                    fileContentsBuffer[2] = (byte)((pos >> 24) & 0xff);
                    fileContentsBuffer[3] = (byte)((pos >> 16) & 0xff);
                    fileContentsBuffer[4] = (byte)((pos >> 8) & 0xff);
                    fileContentsBuffer[5] = (byte)(pos & 0xff);
                    fileContentsBuffer[6] = (byte)((returnedDataLength >> 8) & 0xff);
                    fileContentsBuffer[7] = (byte)(returnedDataLength & 0xff);
                    fileContentsBuffer[8] = fileNameLength;
                    Array.Copy(receivedData, 4, fileContentsBuffer, 9, fileNameLength);
                    Array.Copy(returnedData, 0, fileContentsBuffer, 9 + fileNameLength, returnedDataLength);

                    TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, fileContentsBuffer);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetFileContentsMessage fail");
            }
        }

        /// <summary>
        /// Returns the same length-code-value records as ProcessPatientGetInfoMessage, but the
        /// request holds only the patient ID. The reply echoes just the ID and uses the
        /// GET_HISTORICAL_PATIENT_INFO code.
        /// </summary>
        private void ProcessPatientGetHistoricalInfoMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 5)
                {
                    // Byte 3 is the archived flag, byte 4 the ID length, and the ID starts at
                    // offset 5.
                    byte patientIdLength = receivedData[4];
                    // Example: a 7-byte ID needs exactly 5 + 7 + 4 = 16 bytes.
                    if ((patientIdLength + 9) == receivedDataLength)
                    {
                        string patientID = Encoding.UTF8.GetString(receivedData, 5, patientIdLength);

                        byte archived = receivedData[3];
                        // Two-byte header (code, ID length) followed by the echoed ID; the records
                        // are appended after it.
                        byte[] getInfoResults = new byte[2 + patientIdLength];
                        getInfoResults[0] = GET_HISTORICAL_PATIENT_INFO;
                        getInfoResults[1] = patientIdLength;
                        Array.Copy(receivedData, 5, getInfoResults, 2, patientIdLength);

                        // With no master-list entry, only the echoed ID and the end record are
                        // sent.
                        MasterIdFileIO.MasterIdListEntry listEntry = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(tcpServerConnectionIn.organizationId, patientID);
                        if (listEntry != null)
                        {
                            string pathToPatFile = listEntry.patFilePath;
                            archived = Convert.ToByte(listEntry.archived);
                            PatFile patFile = PatFileIO.GetPatFile(pathToPatFile);
                            if (patFile != null)
                            {
                                byte[] fileStatusBuffer = new byte[3];
                                fileStatusBuffer[0] = FILE_STATUS;
                                fileStatusBuffer[1] = 0x01;
                                fileStatusBuffer[2] = archived;
                                getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, fileStatusBuffer);

                                // Month-first timestamp record, the same as in the other info
                                // replies.
                                byte[] timeStampResults = new byte[8];
                                timeStampResults[0] = 6;
                                timeStampResults[1] = TIME_STAMP;
                                timeStampResults[2] = (byte)patFile.lastUpdateTimeStamp.Month;
                                timeStampResults[3] = (byte)patFile.lastUpdateTimeStamp.Day;
                                timeStampResults[4] = (byte)(patFile.lastUpdateTimeStamp.Year - 2000);
                                timeStampResults[5] = (byte)patFile.lastUpdateTimeStamp.Hour;
                                timeStampResults[6] = (byte)patFile.lastUpdateTimeStamp.Minute;
                                timeStampResults[7] = (byte)patFile.lastUpdateTimeStamp.Second;

                                getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, timeStampResults);

                                // The final Name in namesList supplies the name records.
                                Name lastName = null;
                                if (patFile.namesList.Count > 0)
                                {
                                    lastName = patFile.namesList[patFile.namesList.Count - 1];
                                }
                                else
                                {
                                    lastName = null;
                                }

                                if (lastName != null && lastName.givenNames.Count > 0 && !string.IsNullOrWhiteSpace(lastName.givenNames[0]))
                                {
                                    string firstName = lastName.givenNames[0];
                                    int firstNameLength = Encoding.UTF8.GetByteCount(firstName);

                                    byte[] firstNameResults = new byte[2 + firstNameLength];
                                    firstNameResults[0] = (byte)firstNameLength;
                                    firstNameResults[1] = FIRST_NAME;
                                    byte[] firstNameBuffer = Encoding.UTF8.GetBytes(firstName);
                                    Array.Copy(firstNameBuffer, 0, firstNameResults, 2, firstNameBuffer.Length);

                                    getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, firstNameResults);
                                }

                                if (lastName != null && lastName.givenNames.Count > 1)
                                {
                                    string middleName = lastName.CreateMiddleNameString();
                                    int middleNameLength = Encoding.UTF8.GetByteCount(middleName);

                                    byte[] middleNameResults = new byte[2 + middleNameLength];
                                    middleNameResults[0] = (byte)middleNameLength;
                                    middleNameResults[1] = MIDDLE_NAME;
                                    byte[] middleNameBuffer = Encoding.UTF8.GetBytes(middleName);
                                    Array.Copy(middleNameBuffer, 0, middleNameResults, 2, middleNameBuffer.Length);

                                    getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, middleNameResults);
                                }

                                if (lastName != null && lastName.familyNames.Count > 0 && !string.IsNullOrWhiteSpace(lastName.familyNames[0]))
                                {
                                    string lastsName = lastName.familyNames[0];
                                    int lastNameLength = Encoding.UTF8.GetByteCount(lastsName);

                                    byte[] lastNameResults = new byte[2 + lastNameLength];
                                    lastNameResults[0] = (byte)lastNameLength;
                                    lastNameResults[1] = LAST_NAME;
                                    byte[] lastNameBuffer = Encoding.UTF8.GetBytes(lastsName);
                                    Array.Copy(lastNameBuffer, 0, lastNameResults, 2, lastNameBuffer.Length);

                                    getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, lastNameResults);
                                }

                                // One-byte gender record whose length comes from the FILE_STATUS
                                // constant (0x01).
                                byte[] genderResults = new byte[3];
                                genderResults[0] = FILE_STATUS;
                                genderResults[1] = GENDER;
                                byte[] genderBuffer = Encoding.UTF8.GetBytes(patFile.gender);
                                Array.Copy(genderBuffer, 0, genderResults, 2, genderBuffer.Length);

                                getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, genderResults);
                            }
                        }

                        // The all-zero closing record ends the record list.
                        byte[] endOfMessage = new byte[2];
                        endOfMessage[0] = END_OF_MESSAGE;
                        endOfMessage[1] = 0x00;
                        getInfoResults = Helper.ConcatenateByteArrays(getInfoResults, endOfMessage);

                        TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, getInfoResults);
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientGetHistoricalInfoMessage fail");
            }
        }

        /// <summary>
        /// Same record parsing and save as ProcessPatientSetInfoMessage, but the request has no
        /// file name. Records start right after the patient ID, and the reply echoes only the ID.
        /// </summary>
        private void ProcessPatientSetHistoricalInfoMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                // Becomes true only when an END_OF_MESSAGE record is reached and SetPatientInfo
                // succeeds.
                bool setInfoResult = false;


                if (receivedDataLength >= 5)
                {
                    // Byte 4 is the ID length, and the ID starts at offset 5. A zero length is
                    // ignored; there is no total-length check because the record list varies.
                    byte patientIdLength = receivedData[4];
                    if (patientIdLength != 0)
                    {
                        string patientID = Encoding.UTF8.GetString(receivedData, 5, patientIdLength);

                        byte archived = receivedData[3];
                        // The pat file path is looked up by patient ID for this organization.
                        string path = MasterIdFileIO.INSTANCE.GetPathForMasterIdListEntry(tcpServerConnectionIn.organizationId, patientID);

                        PatFile patFile = new PatFile();
                        if (patFile != null)
                        {
                            // Records begin right after the ID.
                            int pos = 5 + patientIdLength;
                            bool done = false;
                            // parse variables, zero (0x00) terminates the message
                            string firstName = "";
                            string middleName = "";
                            string lastName = "";

                            // Each record is length, code and value. Unlisted codes are skipped by
                            // their length, and END_OF_MESSAGE triggers the save.
                            while (done == false && pos < receivedDataLength)
                            {
                                byte valueLength = receivedData[pos++];
                                byte valueCode = receivedData[pos++];

                                byte[] valueBuffer = new byte[valueLength];
                                Array.Copy(receivedData, pos, valueBuffer, 0, valueLength);
                                pos = pos + valueLength;

                                switch (valueCode)
                                {
                                    case END_OF_MESSAGE:
                                        Name patName = new Name(firstName, middleName, lastName);
                                        if (!string.IsNullOrWhiteSpace(patName.ToString()))
                                        {
                                            patFile.namesList.Add(patName);
                                        }
                                        setInfoResult = PatFileIO.SetPatientInfo(tcpServerConnectionIn.organizationId, path, patFile);
                                        done = true;
                                        break;
                                    case FIRST_NAME:
                                        firstName = Encoding.UTF8.GetString(valueBuffer, 0, valueLength);
                                        if (firstName == null) firstName = "";
                                        break;
                                    case MIDDLE_NAME:
                                        middleName = Encoding.UTF8.GetString(valueBuffer, 0, valueLength);
                                        if (middleName == null) middleName = "";
                                        break;
                                    case LAST_NAME:
                                        lastName = Encoding.UTF8.GetString(valueBuffer, 0, valueLength);
                                        if (lastName == null) lastName = "";
                                        break;
                                    case GENDER:
                                        patFile.gender = Encoding.UTF8.GetString(valueBuffer, 0, valueLength);
                                        break;
                                }
                            }

                            // Reply: code, save result as 0 or 1, ID length and the echoed ID,
                            // sent whether or not the save happened.
                            byte[] setInfoResults = new byte[3 + patientIdLength];
                            setInfoResults[0] = SET_HISTORICAL_PATIENT_INFO;
                            setInfoResults[1] = Convert.ToByte(setInfoResult);
                            setInfoResults[2] = patientIdLength;
                            Array.Copy(receivedData, 5, setInfoResults, 3, patientIdLength);
                            TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, setInfoResults);
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientSetHistoricalInfoMessage fail");
            }
        }

        /// <summary>
        /// Archives or unarchives a patient through PatFileIO.ArchiveUnarchivePatient and replies
        /// with the result and the echoed ID.
        /// </summary>
        private void ProcessPatientArchiveMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                bool archivePatientResult = false;
                if (receivedDataLength >= 5)
                {
                    byte archiveVar;
                    // The request flag is inverted: a nonzero byte 3 gives archive = false
                    // (unarchive), and zero gives archive = true.
                    if (receivedData[3] != 0x00) archiveVar = 0x00; else archiveVar = 0x01;
                    bool archive = Convert.ToBoolean(archiveVar);
                    byte patientIdLength = receivedData[4];
                    // Byte 4 is the ID length, and the ID starts at offset 5. Example: a 4-byte ID
                    // needs exactly 13 bytes.
                    if ((patientIdLength + 9) == receivedDataLength)
                    {
                        string patientID = Encoding.UTF8.GetString(receivedData, 5, patientIdLength);                        
                        
                        // The result is true or false and is sent as 1 or 0 at byte 1.
                        archivePatientResult = PatFileIO.ArchiveUnarchivePatient(tcpServerConnectionIn.organizationId, patientID, archive);

                        byte[] archivePatientResults = new byte[3 + patientIdLength];
                        archivePatientResults[0] = ARCHIVE_PATIENT;
                        archivePatientResults[1] = Convert.ToByte(archivePatientResult);
                        archivePatientResults[2] = patientIdLength;                        
                        Array.Copy(receivedData, 5, archivePatientResults, 3, patientIdLength);
                        TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, archivePatientResults);
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientArchiveMessage fail");
            }
        }

        /// <summary>
        /// Renames a patient ID from the first string to the second through
        /// PatFileIO.ChangePatientID. The result goes out through CreateAndSendBroadcastMessage
        /// instead of the direct response sender that most handlers use.
        /// </summary>
        private void ProcessPatientChangeIdMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                byte changePatientResult = 0x00;
                if (receivedDataLength >= 5)
                {
                    byte patientIdLength1 = receivedData[3];
                    byte patientIdLength2 = receivedData[4];
                    // Bytes 3 and 4 are the old and new ID lengths, and the IDs follow from offset
                    // 5. Example: lengths 4 and 5 need exactly 18 bytes.
                    if ((patientIdLength1 + patientIdLength2 + 9) == receivedDataLength)
                    {
                        string patientID1 = Encoding.UTF8.GetString(receivedData, 5, patientIdLength1);
                        string patientID2 = Encoding.UTF8.GetString(receivedData, 5 + patientIdLength1, patientIdLength2);

                        // The result byte from PatFileIO goes to byte 1 of the reply unchanged.
                        changePatientResult = PatFileIO.ChangePatientID(tcpServerConnectionIn.organizationId, patientID1, patientID2);

                        byte[] changePatientResults = new byte[4 + patientIdLength1 + patientIdLength2];
                        changePatientResults[0] = CHANGE_PATIENT_ID;
                        changePatientResults[1] = changePatientResult;
                        changePatientResults[2] = patientIdLength1;
                        changePatientResults[3] = patientIdLength2;
                        Array.Copy(receivedData, 5, changePatientResults, 4, patientIdLength1);
                        Array.Copy(receivedData, 5 + patientIdLength1, changePatientResults, 4 + patientIdLength1, patientIdLength2);
                        // The final true argument and the broadcast sender separate this reply
                        // from the direct responses of the other handlers.
                        TCPServerProcessing.CreateAndSendBroadcastMessage(tcpServerConnectionIn, DataMessageConstants.PATIENT_MESSAGE, changePatientResults, true);
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientChangeIdMessage fail");
            }
        }

        /// <summary>
        /// Moves the nfo and dat files named by a path from one patient to another through
        /// PatFileIO.MoveNfoAndDatFileToNewPatFile, then replies the same way ChangeId does,
        /// through the broadcast sender.
        /// </summary>
        private void ProcessPatientChangeIdLiveDataMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                byte changePatientResult = 0x00;
                if (receivedDataLength >= 5)
                {
                    byte patientIdLength1 = receivedData[3];
                    byte patientIdLength2 = receivedData[4];
                    // Three length bytes at offsets 3 to 5 give the sizes of the file path, the
                    // old ID and the new ID. The strings follow from offset 6 in that order.
                    byte patientIdLength3 = receivedData[5];
                    // Example: lengths 10, 4 and 4 need exactly 10 + 4 + 4 + 10 = 28 bytes.
                    if ((patientIdLength1 + patientIdLength2 + patientIdLength3 + 10) == receivedDataLength)
                    {
                        string filePath = Encoding.UTF8.GetString(receivedData, 6, patientIdLength1);
                        string patientID1 = Encoding.UTF8.GetString(receivedData, 6 + patientIdLength1, patientIdLength2);
                        string patientID2 = Encoding.UTF8.GetString(receivedData, 6 + patientIdLength1 + patientIdLength2, patientIdLength3);

                        // The result byte goes out unchanged at byte 1 of the reply.
                        changePatientResult = PatFileIO.MoveNfoAndDatFileToNewPatFile(tcpServerConnectionIn.organizationId, filePath, patientID1, patientID2);

                        // Reply: code, result, the three lengths, then all three strings copied
                        // from the request.
                        byte[] changePatientResults = new byte[5 + patientIdLength1 + patientIdLength2 + patientIdLength3];
                        changePatientResults[0] = CHANGE_PATIENT_ID_WITH_INSTANCE_ID;
                        changePatientResults[1] = changePatientResult;
                        changePatientResults[2] = patientIdLength1;
                        changePatientResults[3] = patientIdLength2;
                        changePatientResults[4] = patientIdLength3;
                        Array.Copy(receivedData, 6, changePatientResults, 5, patientIdLength1);
                        Array.Copy(receivedData, 6 + patientIdLength1, changePatientResults, 5 + patientIdLength1, patientIdLength2);
                        Array.Copy(receivedData, 6 + patientIdLength1 + patientIdLength2, changePatientResults, 5 + patientIdLength1 + patientIdLength2, patientIdLength3);

                        TCPServerProcessing.CreateAndSendBroadcastMessage(tcpServerConnectionIn, DataMessageConstants.PATIENT_MESSAGE, changePatientResults, true);
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientChangeIdMessage fail");
            }
        }

        /// <summary>
        /// Merges two patients through PatFileIO.MergePatients and replies with the result and both
        /// echoed IDs.
        /// </summary>
        private void ProcessPatientMergeMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                byte mergeResult = 0x00;
                if (receivedDataLength >= 5)
                {
                    byte patientIDLength1 = receivedData[3];
                    byte patientIDLength2 = receivedData[4];                    
                    // Bytes 3 and 4 are the two ID lengths, and the IDs start at offset 5.
                    // Example: lengths 3 and 6 need exactly 18 bytes.
                    if ((patientIDLength1 + patientIDLength2 + 9) == receivedDataLength)
                    {
                        string patientID1 = Encoding.UTF8.GetString(receivedData, 5, patientIDLength1);
                        string patientID2 = Encoding.UTF8.GetString(receivedData, 5 + patientIDLength1, patientIDLength2);
                        
                        //merged results
                        mergeResult = PatFileIO.MergePatients(tcpServerConnectionIn.organizationId, patientID1, patientID2);

                        byte[] mergerResult = new byte[4 + patientIDLength1 + patientIDLength2];
                        mergerResult[0] = MERGE_PATIENTS;
                        mergerResult[1] = mergeResult;
                        mergerResult[2] = patientIDLength1;
                        mergerResult[3] = patientIDLength2;
                        Array.Copy(receivedData, 5, mergerResult, 4, patientIDLength1);
                        Array.Copy(receivedData, 5 + patientIDLength1, mergerResult, 4 + patientIDLength1, patientIDLength2);
                        TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, mergerResult);                        
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientMergeMessage fail");
            }
        }

        /// <summary>
        /// Deletes a patient through PatFileIO.DeletePatient and replies with the result and the
        /// echoed ID.
        /// </summary>
        private void ProcessPatientDeleteMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                byte deletePatientResult = 0x00;
                if (receivedDataLength >= 4)
                {
                    byte patientIdLength = receivedData[3];
                    // Byte 3 is the ID length, and the ID starts at offset 4. Example: a 6-byte ID
                    // needs exactly 4 + 6 + 5 = 15 bytes.
                    if ((patientIdLength + 9) == receivedDataLength)
                    {
                        string patientID = Encoding.UTF8.GetString(receivedData, 4, patientIdLength);

                        deletePatientResult = PatFileIO.DeletePatient(tcpServerConnectionIn.organizationId, patientID);

                        // Reply: code, result, ID length and the ID from offset 3. The array has
                        // one byte more than it is filled with, so its last byte stays zero.
                        byte[] deletePatientResults = new byte[4 + patientIdLength];
                        deletePatientResults[0] = DELETE_PATIENT;
                        deletePatientResults[1] = deletePatientResult;
                        deletePatientResults[2] = patientIdLength;
                        Array.Copy(receivedData, 4, deletePatientResults, 3, patientIdLength);
                        TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, deletePatientResults);
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientDeleteMessage fail");
            }
        }

        /// <summary>
        /// Adds a patient ID through PatFileIO.AddPatientID and replies with the result and the
        /// echoed ID.
        /// </summary>
        private void ProcessPatientAddMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                byte addPatientResult = 0x00;
                if (receivedDataLength >= 5)
                {
                    byte patientIDLength = receivedData[3];
                    // The file name length only enters the total-length check. The file name
                    // itself is never read.
                    byte fileNameLength = receivedData[4];
                    if ((patientIDLength + fileNameLength + 9) == receivedDataLength)
                    {
                        string patientID = Encoding.UTF8.GetString(receivedData, 5, patientIDLength);

                        // Only the patient ID is passed on.
                        addPatientResult = PatFileIO.AddPatientID(tcpServerConnectionIn.organizationId,  patientID);

                        // Sized to include the file name length, but only the code, result, ID
                        // length and ID are written. The remaining bytes stay zero.
                        byte[] addPatientResults = new byte[4 + patientIDLength + fileNameLength];
                        addPatientResults[0] = ADD_PATIENT;
                        addPatientResults[1] = addPatientResult;
                        addPatientResults[2] = patientIDLength;
                        Array.Copy(receivedData, 5, addPatientResults, 3, patientIDLength);
                        TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PATIENT_MESSAGE, tcpServerConnectionIn, addPatientResults);
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessPatientAddMessage fail");
            }
        }

        /// <summary>
        /// Reads the start time of an nfo file and sends back the same protobuf command with its
        /// Time field filled in. The header echoes the request's RunId and carries Successful
        /// status. Invalid requests and bad paths end silently with no reply.
        /// </summary>
        private void ProcessGetNfoFileTimeMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                Header header;
                // Parses the request body, then reuses the same object as the reply body.
                NfoGetSetFileTime command = NfoGetSetFileTime.Parser.ParseFrom(message.Body);
                // A request flagged as setting the time does not belong here and is dropped.
                if (command.IsSettingTime)
                {
                    return;
                }

                string dataFileName = command.Filename;
                if(string.IsNullOrWhiteSpace(dataFileName))
                {
                    return;
                }

                // IsArchived chooses between the archived folder and the live data folder for the
                // organization.
                string directory = command.IsArchived ? Program.COMMON_SERVER_ARCHIVED_PATH : Program.COMMON_SERVER_DATA_PATH;
                string nfoFilePath = directory + tcpServerConnectionIn.organizationId + "/" + dataFileName;

                // A path that IsInsideFolder rejects, or a missing file, ends the request with no
                // reply.
                if (string.IsNullOrWhiteSpace(nfoFilePath) || !TCPServerProcessVitals.IsInsideFolder(nfoFilePath, directory + tcpServerConnectionIn.organizationId) || !File.Exists(nfoFilePath))
                {
                    return;
                }

                // Time is overwritten with the file's start time; the other fields are returned as
                // received.
                command.Time = NfoFileIO.GetStartTime(nfoFilePath);

                // The RunId comes from the request so the client can match the reply; the
                // timestamp is the current Unix time.
                header = Helper.CreateResponseHeader(false, (int)VALMETRAResources.Patient, (int)VALMETRAPatientSubResources.GetNfoRunTime, message.Header.RunId, Helper.GetUnixTime());
                header.Status = (int)StatusType.Successful;

                DeviceMessage responseMessage = new DeviceMessage(header, command);

                // Sent as a protobuf message type rather than a raw patient message.
                TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PROTOBUF_MESSAGE, tcpServerConnectionIn, responseMessage.ToByteArray());
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessGetNfoFileTimeMessage fail");
            }
        }

        /// <summary>
        /// Writes a new start time into an nfo file and replies with the command echoed back. The
        /// header status is the byte returned by SetStartTime instead of a fixed Successful value.
        /// </summary>
        private void ProcessSetNfoFileTimeMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                Header header;
                NfoGetSetFileTime command = NfoGetSetFileTime.Parser.ParseFrom(message.Body);
                // Only requests flagged as setting the time are handled; get requests sent here
                // are dropped.
                if(!command.IsSettingTime)
                {
                    return;
                }

                string dataFileName = command.Filename;
                if (string.IsNullOrWhiteSpace(dataFileName))
                {
                    return;
                }

                // The folder is chosen the same way as in the get handler, so both handlers
                // resolve the same file for the same request.
                string directory = command.IsArchived ? Program.COMMON_SERVER_ARCHIVED_PATH : Program.COMMON_SERVER_DATA_PATH;
                string nfoFilePath = directory + tcpServerConnectionIn.organizationId + "/" + dataFileName;

                if (string.IsNullOrWhiteSpace(nfoFilePath) || !TCPServerProcessVitals.IsInsideFolder(nfoFilePath, directory + tcpServerConnectionIn.organizationId) || !File.Exists(nfoFilePath))
                {
                    return;
                }

                // The byte returned here becomes the header status, so the client sees the outcome
                // that NfoFileIO reports.
                byte response = NfoFileIO.SetStartTime(nfoFilePath, command.Time);

                header = Helper.CreateResponseHeader(false, (int)VALMETRAResources.Patient, (int)VALMETRAPatientSubResources.SetNfoRunTime, message.Header.RunId, Helper.GetUnixTime());
                header.Status = response;

                DeviceMessage responseMessage = new DeviceMessage(header, command);

                TCPServerProcessing.CreateAndSendResponseMessage(DataMessageConstants.PROTOBUF_MESSAGE, tcpServerConnectionIn, responseMessage.ToByteArray());
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessSetNfoFileTimeMessage fail");
            }
        }
        #endregion Private_Methods

        #region PrivateClasses
        /// <summary>
        /// One entry in a patient list batch. totalLength is its wire size: four length bytes plus
        /// the UTF-8 bytes of the four strings.
        /// </summary>
        private class PatientEntry
        {
            internal string patientID;
            internal string firstName;
            internal string middleName;
            internal string lastName;
            internal int totalLength;
        };

        /// <summary>
        /// One entry in a file list batch. totalLength is the name length plus 7 bytes for the
        /// length, type, size and date fields.
        /// </summary>
        private class FileEntry
        {
            internal string fileName;
            internal byte fileType;
            internal int fileSizeInKB;
            internal DateTime timestamp;
            internal int totalLength;
        };
        #endregion PrivateClasses
    }
}
