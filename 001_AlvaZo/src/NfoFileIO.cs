/*
 * Keeps per-upload .nfo records on the server, each a serialized NfoFile that is read and
 * rewritten whole through FileIO.Deserialize and FileIO.Serialize. Each read-modify-write runs
 * under FileIO.INSTANCE.serverFileLock. A C# lock is re-entrant for the same thread, so methods
 * that already hold it can still call GetNfoFile, which takes it again. A connection claims a
 * record with GetNfoFileLock and reports progress with SetNfoFileDsn, whose upload time stamp
 * keeps the claim from going idle; it then gives the claim up with ReleaseNfoFileLock, or
 * ReleaseNfoFileLockIfIdle frees it. The same record also holds image and text file lists and
 * per-image labels, and GetNfoFileDsn checks the companion .dat file record by record to find
 * where valid data ends.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AlvaZo
{
    internal static class NfoFileIO
    {
        /// <summary>
        /// Returns the Acquired status only when the caller ends up owning the record, and
        /// otherwise the initial 0. That 0 also covers an existing record that cannot be read, and
        /// a missing file when shouldCreate is false. filecreated is reset first and turns true
        /// only when a new record was actually written.
        /// </summary>
        internal static int GetNfoFileLock(string nfoFilePath, byte deviceType, uint connectionId, bool shouldCreate, ref bool filecreated)
        {
            int returnValue = 0;
            filecreated = false;
            bool returnFlag = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                if (System.IO.File.Exists(nfoFilePath))
                {
                    NfoFile nfoFile = (NfoFile)FileIO.Deserialize(nfoFilePath);
                    if (nfoFile != null)
                    {
                        // An unlocked record is claimed by stamping the caller's connection and
                        // the current time, but the claim only counts once the rewrite succeeds.
                        if (!nfoFile.locked)
                        {
                            nfoFile.locked = true;
                            nfoFile.connectionID = connectionId;
                            nfoFile.lockTimeStamp = System.DateTime.Now;

                            returnFlag = FileIO.Serialize(nfoFilePath, nfoFile);
                            if (returnFlag)
                                returnValue = (int)NfoFileLockStatus.Acquired;
                            else
                                Log.WriteErrorLogEntry("Failed to get .nfo file lock " + nfoFilePath);
                        }
                        else
                        {
                            // When the owning connection asks again, the call succeeds without a
                            // rewrite, so the lock time stamp is not refreshed.
                            if (nfoFile.connectionID == connectionId)
                            {
                                returnFlag = true;
                                returnValue = (int)NfoFileLockStatus.Acquired;
                            }
                            else
                            {
                                // Idle time runs from the later of the last upload and the last
                                // lock. Example: an upload comes 3 minutes after locking and the
                                // check runs 1 minute later; the span is 1 minute and the claim
                                // stands. Checked 2.5 minutes after the upload, the span exceeds 2
                                // and ownership passes to the caller.
                                TimeSpan lastUploadSpan = DateTime.Now.Subtract(nfoFile.uploadTimeStamp > nfoFile.lockTimeStamp ? nfoFile.uploadTimeStamp : nfoFile.lockTimeStamp);
                                if (lastUploadSpan.TotalMinutes > 2)
                                {
                                    // On takeover, locked stays true; only the owning connection
                                    // and the lock time change.
                                    nfoFile.connectionID = connectionId;
                                    nfoFile.lockTimeStamp = System.DateTime.Now;

                                    returnFlag = FileIO.Serialize(nfoFilePath, nfoFile);
                                    if (returnFlag)
                                        returnValue = (int)NfoFileLockStatus.Acquired;
                                    else
                                        Log.WriteErrorLogEntry("Failed to get .nfo file lock " + nfoFilePath);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Only a new record gets deviceType, which GetNfoFileDsn later uses to choose
                    // how the .dat file is checked.
                    if (shouldCreate)
                    {
                        NfoFile nfoFile = new NfoFile();
                        nfoFile.locked = true;
                        nfoFile.connectionID = connectionId;
                        nfoFile.deviceType = deviceType;
                        nfoFile.lockTimeStamp = System.DateTime.Now;

                        returnFlag = FileIO.Serialize(nfoFilePath, nfoFile);
                        if (returnFlag)
                            returnValue = (int)NfoFileLockStatus.Acquired;
                        else
                            Log.WriteErrorLogEntry("Failed to get .nfo file lock " + nfoFilePath);
                        filecreated = returnFlag;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns true when the caller's lock was cleared and written, or when the record was
        /// already unlocked. It returns false, and logs, for a record held by another connection
        /// (which is left untouched), a missing or unreadable file, or a failed write.
        /// </summary>
        internal static bool ReleaseNfoFileLock(string nfoFilePath, uint connectionId)
        {
            bool returnValue = false;
            bool returnFlag = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                if (System.IO.File.Exists(nfoFilePath))
                {
                    NfoFile nfoFile = (NfoFile)FileIO.Deserialize(nfoFilePath);
                    if (nfoFile != null)
                    {
                        if (nfoFile.locked)
                        {
                            if (nfoFile.connectionID == connectionId)
                            {
                                nfoFile.locked = false;

                                returnFlag = FileIO.Serialize(nfoFilePath, nfoFile);
                                returnValue = returnFlag;
                            }
                        }
                        else
                        {
                            returnFlag = true;
                            returnValue = returnFlag;
                        }
                    }
                }
            }

            if (!returnFlag)
                Log.WriteErrorLogEntry("Failed to release .nfo file lock " + nfoFilePath);

            return returnValue;
        }

        /// <summary>
        /// Frees a lock whatever its owner once it has been idle longer than minutesIn, measured
        /// from the later of the upload and lock time stamps. Example with minutesIn 5: last
        /// activity 7 minutes ago unlocks the record and returns true; 3 minutes ago leaves it
        /// locked and returns false without logging. An already unlocked record returns true; a
        /// missing or unreadable file returns false and is logged.
        /// </summary>
        internal static bool ReleaseNfoFileLockIfIdle(string nfoFilePath, int minutesIn)
        {
            bool returnValue = false;
            bool returnFlag = false;

            lock (FileIO.INSTANCE.serverFileLock)
            {
                if (System.IO.File.Exists(nfoFilePath))
                {
                    NfoFile nfoFile = (NfoFile)FileIO.Deserialize(nfoFilePath);
                    if (nfoFile != null)
                    {
                        if (nfoFile.locked)
                        {
                            TimeSpan lastUploadSpan = DateTime.Now.Subtract(nfoFile.uploadTimeStamp > nfoFile.lockTimeStamp ? nfoFile.uploadTimeStamp : nfoFile.lockTimeStamp);
                            if (lastUploadSpan.TotalMinutes > minutesIn)
                            {
                                nfoFile.locked = false;

                                returnFlag = FileIO.Serialize(nfoFilePath, nfoFile);
                                returnValue = returnFlag;
                            }
                            else
                                returnFlag = true;
                        }
                        else
                        {
                            returnFlag = true;
                            returnValue = returnFlag;
                        }
                    }
                }
            }

            if (!returnFlag)
                Log.WriteErrorLogEntry("Failed to release .nfo file lock " + nfoFilePath);

            return returnValue;
        }

        /// <summary>
        /// Shared reader for the other methods. It returns null, and logs, when the file is missing
        /// or FileIO.Deserialize yields null. Changes made to the returned object reach the file
        /// only through a later FileIO.Serialize.
        /// </summary>
        internal static NfoFile GetNfoFile(string nfoFilePath)
        {
            NfoFile returnValue = null;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                if (System.IO.File.Exists(nfoFilePath))
                    returnValue = (NfoFile)FileIO.Deserialize(nfoFilePath);
            }

            if (returnValue == null)
                Log.WriteErrorLogEntry("Failed to get .nfo file " + nfoFilePath);

            return returnValue;
        }

        /// <summary>
        /// Besides the serial number, this stamps uploadTimeStamp with the current time.
        /// GetNfoFileLock and ReleaseNfoFileLockIfIdle count that stamp as activity, so regular
        /// calls keep a connection's claim from being taken over.
        /// </summary>
        internal static bool SetNfoFileDsn(string nfoFilePath, uint lastUploadedDsn)
        {
            bool returnValue = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = GetNfoFile(nfoFilePath);
                if (nfoFile != null)
                {
                    nfoFile.lastUploadedDsn = lastUploadedDsn;
                    nfoFile.uploadTimeStamp = System.DateTime.Now;

                    returnValue = FileIO.Serialize(nfoFilePath, nfoFile);
                }
            }

            if (!returnValue)
                Log.WriteErrorLogEntry("Failed to set .nfo file dsn " + nfoFilePath);

            return returnValue;
        }

        /// <summary>
        /// dsnOut is zeroed first so that it reads 0 on failure. The result only says whether the
        /// record could be read; dsnOut carries where valid data ends, even when the .dat check
        /// stopped early.
        /// </summary>
        internal static bool GetNfoFileDsn(string nfoFilePath, ref uint dsnOut)
        {
            bool returnValue = false;
            dsnOut = 0;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = GetNfoFile(nfoFilePath);
                if (nfoFile != null)
                {
                    // The .dat file has the same path as the .nfo file with only the extension
                    // changed.
                    var datFilePath = FileIO.SafeChangeExtension(nfoFilePath, ".dat");
                    byte[] bytes = null;
                    var length = 0;

                    // The two device types handled here keep fixed-size records in the .dat file,
                    // 512 and 256 bytes, so their count is checked against the data. Any other
                    // type returns the stored lastUploadedDsn unchecked.
                    switch (nfoFile.deviceType)
                    {
                        case Device.DEVICE_TYPE_WVSM:
                            bytes = new byte[512];
                            length = 512;
                            dsnOut = GetFirstInvalidDsn(nfoFile, bytes, length, datFilePath);
                            break;

                        case Device.DEVICE_TYPE_WICAP:
                            bytes = new byte[256];
                            length = 256;
                            dsnOut = GetFirstInvalidDsn(nfoFile, bytes, length, datFilePath);
                            break;

                        default:
                            dsnOut = nfoFile.lastUploadedDsn;
                            break;
                    }
                    returnValue = true;
                }
            }

            if (!returnValue)
                Log.WriteErrorLogEntry("Failed to get .nfo file dsn " + nfoFilePath);

            return returnValue;
        }

        /// <summary>
        /// DateTime.MaxValue is returned when the record cannot be read, and it also serves as the
        /// signal for logging.
        /// </summary>
        internal static DateTime GetNfoFileLastUploadTimestamp(string nfoFilePath)
        {
            DateTime returnValue = DateTime.MaxValue;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = GetNfoFile(nfoFilePath);
                if (nfoFile != null)
                {
                    returnValue = nfoFile.uploadTimeStamp;
                }
            }

            if (returnValue == DateTime.MaxValue)
                Log.WriteErrorLogEntry("Failed to get .nfo file time stamp " + nfoFilePath);

            return returnValue;
        }

        internal static byte GetNfoFileDeviceType(string nfoFilePath)
        {
            // 0xFF is the failure value returned when the record cannot be read, and it is what
            // triggers the log entry.
            byte returnValue = 0xFF;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = GetNfoFile(nfoFilePath);
                if (nfoFile != null)
                {
                    returnValue = nfoFile.deviceType;
                }
            }

            if (returnValue == 0xFF)
                Log.WriteErrorLogEntry("Failed to set .nfo file device type " + nfoFilePath);

            return returnValue;
        }

        /// <summary>
        /// Stores the path of the patient's .pat file as given, without checking that the file
        /// exists.
        /// </summary>
        internal static bool SetNfoFilePatFilePath(string nfoFilePath, string patFilePath)
        {
            bool returnValue = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = GetNfoFile(nfoFilePath);
                if (nfoFile != null)
                {
                    nfoFile.patFilePath = patFilePath;

                    returnValue = FileIO.Serialize(nfoFilePath, nfoFile);
                }
            }

            if (!returnValue)
                Log.WriteErrorLogEntry("Failed to set .pat file path for .nfo file " + nfoFilePath);

            return returnValue;
        }

        /// <summary>
        /// returnFlag, not the returned string, marks success, because a readable record may hold a
        /// null patFilePath.
        /// </summary>
        internal static string GetNfoFilePatFilePath(string nfoFilePath)
        {
            string returnValue = null;
            bool returnFlag = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = GetNfoFile(nfoFilePath);
                if (nfoFile != null)
                {
                    returnValue = nfoFile.patFilePath;
                    returnFlag = true;
                }
            }

            if (!returnFlag)
                Log.WriteErrorLogEntry("Failed to get .pat file path for .nfo file " + nfoFilePath);

            return returnValue;
        }

        /// <summary>
        /// Lists the .nfo files in the live or the archived data folder, optionally narrowed to one
        /// organization's subfolder. An empty or whitespace organization ID lists the base folder
        /// itself. A path that resolves outside the base folder, such as one from an ID containing
        /// "..", gets an empty list instead.
        /// </summary>
        internal static IEnumerable<string> GetNfoFiles(string organizationIdIn, bool archived)
        {
            string pathToUse = (archived == false) ? Program.COMMON_SERVER_DATA_PATH : Program.COMMON_SERVER_ARCHIVED_PATH;
            string baseFolder = pathToUse;
            if (!string.IsNullOrWhiteSpace(organizationIdIn))
            {
                // The ID is appended as is, with no separator inserted before it.
                pathToUse += (organizationIdIn + "/");
            }
            if (!IsInsideFolder(pathToUse, baseFolder))
                return new List<string>();
            return System.IO.Directory.EnumerateFiles(pathToUse, "*.nfo");
        }

        /// <summary>
        /// Both paths are made absolute and given exactly one trailing separator before the prefix
        /// test. That way a sibling such as /srv/data2/ does not pass as inside /srv/data/, while
        /// the base folder itself does. Example: /srv/data/../etc resolves to /srv/etc/, which
        /// fails. The comparison ignores case, and any exception from path resolution returns
        /// false.
        /// </summary>
        private static bool IsInsideFolder(string path, string baseFolder)
        {
            try
            {
                string separator = Path.DirectorySeparatorChar.ToString();
                string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder).TrimEnd(Path.DirectorySeparatorChar) + separator;
                string fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar) + separator;
                return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false both for a missing file and for a failed FileIO.SafeDelete; only the
        /// failed delete is logged.
        /// </summary>
        internal static bool DeleteNfoFile(string nfoFilePath)
        {
            bool returnValue = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                if (System.IO.File.Exists(nfoFilePath))
                {
                    returnValue = FileIO.SafeDelete(nfoFilePath);
                    if (!returnValue)
                        Log.WriteErrorLogEntry("Failed to delete .nfo file " + nfoFilePath);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Adds a label for an image that has none yet. Dictionary.Add throws ArgumentException
        /// when imageFilePath already has a label, whereas the Change methods assign through the
        /// indexer, which replaces. The image is not checked against jpgFilesList.
        /// </summary>
        internal static void CreateImageLabel(string imageFilePath, string nfoFilePath, string labelText, ref byte statusResponse)
        {
            bool returnFlag = false;
            NfoFile nfoFile = GetNfoFile(nfoFilePath);
            if (nfoFile != null)
            {
                returnFlag = true;
                nfoFile.jpgLabels.Add(imageFilePath, labelText);
                nfoFile.lastUpdateTimeStamp = System.DateTime.Now;

                // Unlike the Change methods, a failed write is reported separately as
                // FailToUpdateNfoFile, while an unreadable record gives FailToGetNfoFile below.
                if (FileIO.Serialize(nfoFilePath, nfoFile))
                    statusResponse = (byte)ChangeImageLabelStatus.Success;
                else
                    statusResponse = (byte)ChangeImageLabelStatus.FailToUpdateNfoFile;
            }
            if (!returnFlag)
                statusResponse = (byte)ChangeImageLabelStatus.FailToGetNfoFile;
        }

        /// <summary>
        /// Addresses the record directly as data path, organization, "/" and uniqueInstanceId with
        /// .nfo, without going through the patient's .pat file. The indexer adds or replaces the
        /// label, and the image is not checked against jpgFilesList. Any failure, including a
        /// failed write, ends as FailToGetNfoFile.
        /// </summary>
        internal static void ChangeImageLabelWithUniqueInstanceId(string organizationIdIn, string uniqueInstanceId, string filePath, string labelText, ref byte statusResponse)
        {
            bool returnFlag = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                string nfoFilePath = Program.COMMON_SERVER_DATA_PATH + organizationIdIn + "/" + uniqueInstanceId + ".nfo";
                // The containment check runs before any read, so an ID that resolves outside the
                // data folder behaves like a missing record.
                NfoFile nfoFile = IsInsideFolder(nfoFilePath, Program.COMMON_SERVER_DATA_PATH) ? GetNfoFile(nfoFilePath) : null;
                if (nfoFile != null)
                {
                    nfoFile.jpgLabels[filePath] = labelText;
                    nfoFile.lastUpdateTimeStamp = System.DateTime.Now;

                    if (FileIO.Serialize(nfoFilePath, nfoFile))
                    {
                        statusResponse = (byte)ChangeImageLabelStatus.Success;
                        returnFlag = true;
                    }
                }
            }
            if (returnFlag)
                statusResponse = (byte)ChangeImageLabelStatus.Success;
            else
                statusResponse = (byte)ChangeImageLabelStatus.FailToGetNfoFile;
        }

        /// <summary>
        /// Finds the patient through the master ID list, then walks the .nfo files listed in that
        /// patient's .pat file in order. It relabels the image in the first record whose
        /// jpgFilesList contains imageFilePath by exact, case-sensitive match. The search stops at
        /// that match even if the write fails. No match, an unknown patient or a failed write all
        /// report FailToGetNfoFile.
        /// </summary>
        internal static void ChangeImageLabel(string organizationIdIn, string patientId, string imageFilePath, string labelText, ref byte statusResponse)
        {
            bool returnFlag = false;
            bool mainLoopBreak = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                MasterIdFileIO.MasterIdListEntry listEntry = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, patientId);
                if (listEntry != null)
                {
                    List<string> nfoFileList = PatFileIO.GetNfoFileList(listEntry.patFilePath);
                    foreach (string nfoFilePath in nfoFileList)
                    {
                        NfoFile nfoFile = GetNfoFile(nfoFilePath);
                        if (nfoFile != null)
                        {
                            foreach (string jpgFilePath in nfoFile.jpgFilesList)
                            {
                                if (imageFilePath.Equals(jpgFilePath))
                                {
                                    nfoFile.jpgLabels[imageFilePath] = labelText;
                                    nfoFile.lastUpdateTimeStamp = System.DateTime.Now;

                                    if (FileIO.Serialize(nfoFilePath, nfoFile))
                                    {
                                        statusResponse = (byte)ChangeImageLabelStatus.Success;
                                        returnFlag = true;
                                    }
                                    // mainLoopBreak carries the inner break out to the loop over
                                    // .nfo files.
                                    mainLoopBreak = true;
                                    break;
                                }
                            }
                        }
                        if (mainLoopBreak)
                            break;
                    }
                }
            }
            if (returnFlag)
                statusResponse = (byte)ChangeImageLabelStatus.Success;
            else
                statusResponse = (byte)ChangeImageLabelStatus.FailToGetNfoFile;
        }

        /// <summary>
        /// Returns the label for filePath from the record addressed by organization and instance
        /// ID. It gives "---" with FailToGetNfoFile when the path escapes the data folder, the
        /// record cannot be read or the image has no label.
        /// </summary>
        internal static string GetImageFileLabelByUniqueInstanceId(string organizationIdIn, string uniqueInstanceId, string filePath, ref byte statusResponse)
        {
            string returnValue = "---";
            bool returnFlag = false;

            string nfoFilePath = Program.COMMON_SERVER_DATA_PATH + organizationIdIn + "/" + uniqueInstanceId + ".nfo";
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = IsInsideFolder(nfoFilePath, Program.COMMON_SERVER_DATA_PATH) ? GetNfoFile(nfoFilePath) : null;
                if (nfoFile != null)
                {
                    if (nfoFile.jpgLabels.ContainsKey(filePath))
                    {
                        returnValue = nfoFile.jpgLabels[filePath];
                        returnFlag = true;
                    }
                    else
                        Log.WriteErrorLogEntry("Failed to find image label for: " + filePath);
                }

            }
            if (returnFlag)
                statusResponse = (byte)ChangeImageLabelStatus.Success;
            else
                statusResponse = (byte)ChangeImageLabelStatus.FailToGetNfoFile;
            return returnValue;
        }

        /// <summary>
        /// Lookup counterpart of ChangeImageLabel, with the same walk from the master ID list
        /// through the .pat file's .nfo list. It stops at the first record listing jpgFilePath. If
        /// that record has no label for the image, the result is "---" and later records are not
        /// tried.
        /// </summary>
        internal static string GetImageFileLabel(string organizationIdIn, string patientId, string jpgFilePath, ref byte statusResponse)
        {
            string returnValue = "---";
            bool returnFlag = false;
            bool mainLoopEscape = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                MasterIdFileIO.MasterIdListEntry listEntry = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, patientId);
                if (listEntry != null)
                {
                    List<string> nfoFileList = PatFileIO.GetNfoFileList(listEntry.patFilePath);
                    foreach (string nfoFilePath in nfoFileList)
                    {
                        NfoFile nfoFile = GetNfoFile(nfoFilePath);
                        if (nfoFile != null)
                        {
                            foreach (string patientJpgFilePath in nfoFile.jpgFilesList)
                            {
                                if (jpgFilePath.Equals(patientJpgFilePath))
                                {
                                    if (nfoFile.jpgLabels.ContainsKey(jpgFilePath))
                                    {
                                        returnValue = nfoFile.jpgLabels[jpgFilePath];
                                        returnFlag = true;
                                    }
                                    else
                                        Log.WriteErrorLogEntry("Failed to find image label for: " + jpgFilePath);
                                    mainLoopEscape = true;
                                    break;
                                }
                            }
                        }
                        if (mainLoopEscape)
                            break;
                    }
                }
            }
            if (returnFlag)
                statusResponse = (byte)ChangeImageLabelStatus.Success;
            else
                statusResponse = (byte)ChangeImageLabelStatus.FailToGetNfoFile;
            return returnValue;
        }

        /// <summary>
        /// Appends without a duplicate check, unlike AddTxtFileToList, so adding the same path
        /// twice lists it twice.
        /// </summary>
        internal static bool AddJpgFileToList(string nfoFilePath, string jpgFilePath)
        {
            bool returnValue = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = GetNfoFile(nfoFilePath);
                if (nfoFile != null)
                {
                    nfoFile.jpgFilesList.Add(jpgFilePath);
                    nfoFile.lastUpdateTimeStamp = System.DateTime.Now;
                    returnValue = FileIO.Serialize(nfoFilePath, nfoFile);
                }
            }

            if (!returnValue)
                Log.WriteErrorLogEntry("Failed to add jpg file to list " + nfoFilePath);

            return returnValue;
        }

        /// <summary>
        /// A failed read gives a new empty list rather than null.
        /// </summary>
        internal static List<string> GetJpgFileList(string nfoFilePath)
        {
            List<string> returnValue = null;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = GetNfoFile(nfoFilePath);
                if (nfoFile != null)
                    returnValue = nfoFile.jpgFilesList;
                else
                {
                    Log.WriteErrorLogEntry("Failed to create jpg file list from " + nfoFilePath);
                    returnValue = new List<string>();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// The txt list can be null in a stored record, so it is created on demand. A path already
        /// present is not added again, but the record is still rewritten to refresh
        /// lastUpdateTimeStamp.
        /// </summary>
        internal static bool AddTxtFileToList(string nfoFilePath, string txtFilePath)
        {
            bool returnValue = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = GetNfoFile(nfoFilePath);
                if (nfoFile != null)
                {
                    if (nfoFile.txtFilesList == null)
                        nfoFile.txtFilesList = new List<string>();
                    if (!nfoFile.txtFilesList.Contains(txtFilePath))
                    {
                        nfoFile.txtFilesList.Add(txtFilePath);
                    }
                    nfoFile.lastUpdateTimeStamp = System.DateTime.Now;
                    returnValue = FileIO.Serialize(nfoFilePath, nfoFile);
                }
            }

            if (!returnValue)
                Log.WriteErrorLogEntry("Failed to add txt file to list " + nfoFilePath);

            return returnValue;
        }

        /// <summary>
        /// Only a failed read is replaced by an empty list. A readable record whose txtFilesList is
        /// null returns null.
        /// </summary>
        internal static List<string> GetTxtFileList(string nfoFilePath)
        {
            List<string> returnValue = null;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = GetNfoFile(nfoFilePath);
                if (nfoFile != null)
                    returnValue = nfoFile.txtFilesList;
                else
                {
                    Log.WriteErrorLogEntry("Failed to create txt file list from " + nfoFilePath);
                    returnValue = new List<string>();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Rewrites each stored image path to pathBaseString plus the file name and moves each
        /// label to its new key; no file on disk is touched. Example: base "/archive/org/" and
        /// entry "/data/org/a.jpg" give "/archive/org/a.jpg", keeping that image's label. The label
        /// dictionary is rebuilt from the list, so labels for paths not in jpgFilesList are
        /// dropped.
        /// </summary>
        internal static bool ArchiveJpgFiles(string nfoFilePath, string pathBaseString)
        {
            bool returnValue = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                try
                {
                    NfoFile nfoFile = GetNfoFile(nfoFilePath);
                    if (nfoFile != null)
                    {
                        int initialCount = nfoFile.jpgFilesList.Count;
                        List<string> newFileList = new List<string>();

                        Dictionary<string, string> newJpgLabels = new Dictionary<string, string>();

                        for (int i = 0; i < initialCount; i++)
                        {
                            string file, fileNoPath, newName, label;

                            try
                            {
                                file = nfoFile.jpgFilesList[i];
                                fileNoPath = Path.GetFileName(file);
                                newName = pathBaseString + fileNoPath;
                            }
                            catch
                            {
                                // An entry whose file name cannot be taken is blanked, so the
                                // check below drops it from the new list.
                                file = fileNoPath = newName = "";
                            }

                            try
                            {
                                // An image without a label gets an empty one; the dictionary
                                // indexer throws KeyNotFoundException for a missing key, and that
                                // is caught here.
                                label = nfoFile.jpgLabels[file];
                            }
                            catch
                            {
                                label = "";
                            }

                            if (!string.IsNullOrWhiteSpace(newName))
                            {
                                // Two entries with the same file name collide here: Add throws,
                                // the outer catch logs, and the record stays unwritten with a
                                // false result.
                                newJpgLabels.Add(newName, label);
                                newFileList.Add(newName);
                            }
                        }

                        // Both collections are swapped in only after the whole loop, so a failure
                        // partway leaves the stored record as it was.
                        nfoFile.jpgFilesList = newFileList;
                        nfoFile.jpgLabels = newJpgLabels;

                        returnValue = FileIO.Serialize(nfoFilePath, nfoFile);
                    }
                }
                catch
                {
                    Log.WriteErrorLogEntry("Failed to add jpg file to list " + nfoFilePath);
                }
            }

            if (!returnValue)
                Log.WriteErrorLogEntry("Failed to add jpg file to list " + nfoFilePath);

            return returnValue;
        }

        /// <summary>
        /// Same path rewrite as ArchiveJpgFiles, for the text file list, which has no labels. A
        /// record with a null txt list throws when its count is read, and the outer catch turns
        /// that into a logged false.
        /// </summary>
        internal static bool ArchiveTxtFiles(string nfoFilePath, string pathBaseString)
        {
            bool returnValue = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                try
                {
                    NfoFile nfoFile = GetNfoFile(nfoFilePath);
                    if (nfoFile != null)
                    {
                        List<string> newFileList = new List<string>();
                        int initialCount = nfoFile.txtFilesList.Count;
                        for (int i = 0; i < initialCount; i++)
                        {
                            string file, fileNoPath, newName;

                            try
                            {
                                file = nfoFile.txtFilesList[i];
                                fileNoPath = Path.GetFileName(file);
                                newName = pathBaseString + fileNoPath;
                            }
                            catch
                            {
                                file = fileNoPath = newName = "";
                            }

                            if (!string.IsNullOrWhiteSpace(newName))
                            {
                                newFileList.Add(newName);
                            }
                        }

                        nfoFile.txtFilesList = newFileList;

                        returnValue = FileIO.Serialize(nfoFilePath, nfoFile);
                    }
                }
                catch
                {
                    Log.WriteErrorLogEntry("Failed to add txt file to list " + nfoFilePath);
                }
            }

            if (!returnValue)
                Log.WriteErrorLogEntry("Failed to add txt file to list " + nfoFilePath);

            return returnValue;
        }

        /// <summary>
        /// Deletes each listed image from disk and removes it from nfoFileIn.jpgFilesList. The loop
        /// works from a copy so the original list can shrink while it runs. The first failed delete
        /// stops with PatientResetFailure, and images already deleted stay removed from the list.
        /// Only the in-memory object changes; this method does not write the record back.
        /// </summary>
        internal static byte DeleteJpgFiles(NfoFile nfoFileIn, string patientId)
        {
            if (nfoFileIn == null)
                return (byte)PatientResponseFlag.PatientResetFailure;

            List<string> jpgFilesList = new List<string>();
            jpgFilesList.AddRange(nfoFileIn.jpgFilesList);
            if (jpgFilesList.Count != 0)
            {
                foreach (string jpgFile in jpgFilesList)
                {
                    bool success = FileIO.SafeDelete(jpgFile);
                    if (!success)
                    {
                        Log.WriteErrorLogEntry("Failed to delete .jpg file " + jpgFile + " for: " + patientId);
                        return (byte)PatientResponseFlag.PatientResetFailure;
                    }
                    nfoFileIn.jpgFilesList.Remove(jpgFile);
                }
            }

            return (byte)PatientResponseFlag.PatientResetSucess;
        }

        /// <summary>
        /// Text file counterpart of DeleteJpgFiles; a null txt list is treated as empty and gives
        /// success.
        /// </summary>
        internal static byte DeleteTxtFiles(NfoFile nfoFileIn, string patientId)
        {
            if (nfoFileIn == null)
                return (byte)PatientResponseFlag.PatientResetFailure;

            List<string> txtFilesList = new List<string>();
            if (nfoFileIn.txtFilesList != null)
                txtFilesList.AddRange(nfoFileIn.txtFilesList);
            if (txtFilesList.Count != 0)
            {
                foreach (string txtFile in txtFilesList)
                {
                    bool success = FileIO.SafeDelete(txtFile);
                    if (!success)
                    {
                        Log.WriteErrorLogEntry("Failed to delete .txt file " + txtFile + " for: " + patientId);
                        return (byte)PatientResponseFlag.PatientResetFailure;
                    }
                    nfoFileIn.txtFilesList.Remove(txtFile);
                }
            }

            return (byte)PatientResponseFlag.PatientResetSucess;
        }

        /// <summary>
        /// Returns 0 when the record cannot be read, the same value as a stored start time of 0.
        /// </summary>
        internal static Int64 GetStartTime(string nfoFilePath)
        {
            var myTime = (Int64)0;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = GetNfoFile(nfoFilePath);
                if (nfoFile != null)
                {
                    myTime = nfoFile.startTime;
                }
            }

            return myTime;
        }

        /// <summary>
        /// Returns 1 when the start time was written, and 0 when the record could not be read or
        /// the write failed; nothing is logged.
        /// </summary>
        internal static byte SetStartTime(string nfoFilePath, Int64 timeToSet)
        {
            bool returnValue = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                NfoFile nfoFile = GetNfoFile(nfoFilePath);
                if (nfoFile != null)
                {
                    nfoFile.startTime = timeToSet;

                    returnValue = FileIO.Serialize(nfoFilePath, nfoFile);
                    
                }
            }

            return returnValue ? (byte)1 : (byte)0;

        }

        /// <summary>
        /// Scans the first lastUploadedDsn records of the .dat file and returns the index of the
        /// first one that fails, or lastUploadedDsn when all pass. Record i is read at byte offset
        /// i times readLength. It must carry i as its embedded serial number and then pass the
        /// device's ValidateData. Example with 512-byte records: record 0 holds serial 0 and
        /// validates, record 1 at offset 512 holds serial 5, so the result is 1. With
        /// lastUploadedDsn 0 the result is 0.
        /// </summary>
        private static uint GetFirstInvalidDsn(NfoFile nfoFile, byte[] bufferIn, int readLength, string datFileName)
        {
            uint dsnOut = 0;
            bool validationSuccess = false;

            lock (FileIO.INSTANCE.serverFileLock)
            {
                // OpenOrCreate creates an empty .dat file when none exists, and
                // FileShare.ReadWrite lets other handles keep writing while it is read.
                using (var fileStream = File.Open(datFileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                using (BinaryReader reader = new BinaryReader(fileStream))
                {
                    for (uint i = 0; i < nfoFile.lastUploadedDsn; i++)
                    {
                        fileStream.Seek(i * readLength, SeekOrigin.Begin);
                        reader.Read(bufferIn, 0, readLength);

                        uint actualDsn = 0;
                        bool dsnCheck = false;

                        switch (nfoFile.deviceType)
                        {
                            case Device.DEVICE_TYPE_WVSM:
                                // WVSM records hold the serial as a 24-bit big-endian value in
                                // bytes 15 to 17. Example: bytes 0x00, 0x01 and 0x02 give
                                // 0x000102, which is 258.
                                actualDsn = bufferIn[15];
                                actualDsn <<= 8;
                                actualDsn |= (uint)bufferIn[16];
                                actualDsn <<= 8;
                                actualDsn |= (uint)bufferIn[17];
                                dsnCheck = true;
                                break;
                            case Device.DEVICE_TYPE_WICAP:
                                // WiCap records hold the serial as a 32-bit big-endian value in
                                // bytes 16 to 19.
                                actualDsn = bufferIn[16];
                                actualDsn <<= 8;
                                actualDsn |= (uint)bufferIn[17];
                                actualDsn <<= 8;
                                actualDsn |= (uint)bufferIn[18];
                                actualDsn <<= 8;
                                actualDsn |= (uint)bufferIn[19];
                                dsnCheck = true;
                                break;
                        }

                        // A serial mismatch fails the record without calling ValidateData;
                        // dsnCheck stays false only for device types not handled above.
                        if ((actualDsn != i) && dsnCheck)
                            validationSuccess = false;
                        else
                        {
                            switch (nfoFile.deviceType)
                            {
                                case Device.DEVICE_TYPE_WVSM:
                                    validationSuccess = WvsmIO.INSTANCE.ValidateData(bufferIn);
                                    break;
                                case Device.DEVICE_TYPE_WICAP:
                                    validationSuccess = WiCapIO.INSTANCE.ValidateData(bufferIn);
                                    break;
                            }
                        }

                        if (!validationSuccess)
                        {
                            // Either branch yields the failing index, which equals the number of
                            // records that passed before it.
                            if (i == 0)
                                dsnOut = 0;
                            else
                                dsnOut = i;
                            break;
                        }
                    }
                }
            }

            // validationSuccess is still true here only if every record up to lastUploadedDsn
            // passed.
            if (validationSuccess)
                dsnOut = nfoFile.lastUploadedDsn;

            return dsnOut;
        }
    }
}
