/*
 * Holds one serializable record with constructor defaults: a lock flag and its time stamp, a
 * connection number, a patient file path, a finished flag, a device type, lastUploadedDsn, upload
 * and update times, a start time from Helper.GetUnixTime, and jpg and txt file name lists with
 * string-keyed labels.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AlvaZo
{
    [Serializable()]
    class NfoFile
    {
        internal bool locked;
        internal uint connectionID;
        internal string patFilePath;
        internal bool isFinished;
        internal byte deviceType;
        internal uint lastUploadedDsn;
        internal DateTime lockTimeStamp;
        internal DateTime uploadTimeStamp;
        internal DateTime lastUpdateTimeStamp;
        internal List<string> jpgFilesList;
        internal List<string> txtFilesList;
        internal Dictionary<string,string> jpgLabels;
        [OptionalField(VersionAdded = 2)]
        internal long startTime;

        internal NfoFile()
        {
            locked = false;
            patFilePath = null;
            isFinished = false;
            deviceType = 255;
            lastUploadedDsn = 0;
            lockTimeStamp = DateTime.Now;
            uploadTimeStamp = DateTime.Now;
            lastUpdateTimeStamp = DateTime.Now;
            startTime = Helper.GetUnixTime();
            jpgFilesList = new List<string>();
            txtFilesList = new List<string>();
            jpgLabels = new Dictionary<string, string>();
        }

        /// <summary>
        /// The constructor does not run on deserialization, so streams lacking startTime leave it
        /// 0.
        /// </summary>
        [OnDeserializing]
        private void SetDefaults(StreamingContext sc)
        {
            startTime = 0;
        }
    }
}
