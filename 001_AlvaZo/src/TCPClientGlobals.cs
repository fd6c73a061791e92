/*
 * Holds client state shared across the program in one singleton. Concurrent queues buffer
 * patient-list and file-list responses. Other requests are tracked by plain fields: received
 * flags, timeout counters and, for several, an int status of 0 none, 1 success, 2 fail. All access
 * goes through INSTANCE, which creates the one object on first use under a lock. The queues
 * support concurrent enqueue and dequeue, but the bool, int and long fields have no
 * synchronization of their own.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace AlvaZo
{
    internal class TCPClientGlobals
    {
        static TCPClientGlobals instance = null;
        static private Object objLock = new Object();

        internal ConcurrentQueue<PatientListResponse> patientListResponseQueue =
                                                    new ConcurrentQueue<PatientListResponse>();
        internal bool patientListReceived = false;
        internal int patientListReceivedTimeout = 0;

        internal ConcurrentQueue<FileListResponse> fileListResponseQueue =
                                                    new ConcurrentQueue<FileListResponse>();
        internal bool fileListReceived = false;
        internal int fileListReceivedTimeout = 0;
        internal bool fileContentsReceived = false;
        internal int fileContentsReceivedTimeout = 0;

        internal string patientId = null;
        internal bool gettingHistoricalPatientInfo = false;
        internal int patientInfoReceivedTimeout = 0;
        internal bool patientInfoReceived = false;
        internal bool settingHistoricalPatientInfo = false;
        internal int patientInfoSentTimeout = 0;
        /// <summary>
        /// Starts at 2 (fail), unlike the change, merge, delete and add statuses, which start at 0,
        /// so a read before any update reports failure.
        /// </summary>
        internal int patientInfoSentStatus = 2; //0 = none, 1 = success, 2 = fail
        internal GetPatientInfo getPatientInfo = new GetPatientInfo();

        internal int patientArchiveTimeout = 0;
        internal int patientArchiveStatus = 2; //0 = none, 1 = success, 2 = fail

        internal int changePatientIdStatus = 0; //0 = none, 1 = success, 2 = fail
        internal int changePatientIdTimeout = 0;
        internal bool patientIdChanged = false;
        internal int mergePatientIdStatus = 0; //0 = none, 1 = success, 2 = fail
        internal int mergePatientIdTimeout = 0;
        internal bool patientMerged = false;
        internal int deletePatientIdStatus = 0;//0 = none, 1 = success, 2 = fail
        internal int deletePatientIdTimeout = 0;
        internal bool patientDeleted = false;
        internal int addPatientStatus = 0; //0 = none, 1 = success, 2 = fail
        internal int addPatientTimeout = 0;
        internal bool patientAdded = false;

        internal uint chunkOffsetRequestedFromServer;

        internal long histFileTime = 0;
        internal bool histFileTimeReceived = false;
        internal int histTimeReceivedTimeout = 0;
        /// <summary>
        /// Null until assigned; no list is created here.
        /// </summary>
        internal List<DeviceSnapshotItem> historicalSnapshots;
        internal bool histSnapsReceived = false;
        internal int histSnapsReceivedTimeout = 0;

        private TCPClientGlobals()
        {

        }

        internal static TCPClientGlobals INSTANCE
        {
            get
            {
                // Locking the check-and-create makes concurrent first callers share a single
                // instance; the return runs after the lock releases, when instance is already set.
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new TCPClientGlobals();
                    }
                }
                return instance;
            }
        }
    }
}
