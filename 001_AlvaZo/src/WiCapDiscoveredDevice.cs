using System;
using System.Net;

namespace AlvaZo
{
    /// <summary>
    ///     A WiCap seen by its discovery beacon (0x07), and the state of the WiCap Management dialog's work on its
    ///     stored files (list, snapshot, continue data, contents, delete). The status fields hold the dialog's
    ///     NO_OPERATION/IN_PROGRESS/COMPLETE/NO_RESPONSE/FAILED values.
    /// </summary>
    internal class WiCapDiscoveredDevice
    {
        internal const int MAX_FILES = 20;
        internal const int ID_BUFFER_SIZE = 13;

        internal byte[] deviceId;
        internal byte[] uniqueDeviceId;
        internal IPEndPoint ipEndPoint;
        internal bool isSerial;
        internal DateTime timeStamp;

        internal uint freeDiskSize;
        internal uint totalDiskSize;

        // The file list (0x05): patient IDs, FAT time and date, and size of each file.
        internal byte patientCount = 0;
        internal byte[,] idArray = new byte[MAX_FILES, ID_BUFFER_SIZE];
        internal uint[] timeArray = new uint[MAX_FILES];
        internal uint[] dateArray = new uint[MAX_FILES];
        internal uint[] fileSizeArray = new uint[MAX_FILES];

        internal byte[] selectedPatientId = new byte[8];
        internal uint selectedFileSize = 0;
        internal string lastFileGuidString = "";
        internal byte[] deleteId = new byte[ID_BUFFER_SIZE];
        internal int deletedIndex = 0;

        internal int fileListStatus = 0;
        internal int fileListTimeout = 0;
        internal int fileContentsStatus = 0;
        internal int fileContentsTimeout = 0;
        internal int getSnapshotStatus = 0;
        internal int getSnapshotTimeout = 0;
        internal int getContinueStatus = 0;
        internal int getContinueTimeout = 0;
        internal int fileDeleteStatus = 0;
        internal int fileDeleteTimeout = 0;

        internal bool findReceived = false;
        internal bool forceTouchScreenCalibrateReceived = false;
        internal bool resetPasswordsReceived = false;

        // deviceStatus (beacon byte 18) is not kept: nothing reads it.
        internal WiCapDiscoveredDevice(byte[] deviceIdIn, byte[] uniqueDeviceIdIn, byte deviceStatus, uint freeDiskSizeIn, uint totalDiskSizeIn, IPEndPoint ipEndPointIn, bool isSerialIn)
        {
            deviceId = (byte[])deviceIdIn.Clone();
            uniqueDeviceId = (byte[])uniqueDeviceIdIn.Clone();
            freeDiskSize = freeDiskSizeIn;
            totalDiskSize = totalDiskSizeIn;
            ipEndPoint = ipEndPointIn;
            isSerial = isSerialIn;
            timeStamp = DateTime.Now;
        }
    }
}
