/*
 * Keeps encrypted per-patient .pat records on the server disk and carries out the patient commands
 * that touch them: creating, renaming, merging, archiving and deleting patients, and moving nfo
 * recordings between them. Most operations take FileIO.INSTANCE.serverFileLock, and because a C#
 * lock can be re-entered by the thread that holds it, the compound commands call the smaller
 * helpers such as GetPatFile, AddNfoFileToList and SavePatFile while already holding it. In this
 * class a record is read only through GetPatFile and written only through SavePatFile. The
 * multi-step commands keep three things in step: the pat file's nfo list, each nfo's pointer back
 * to its pat file, and the master ID list entry. When a later step fails, they undo earlier steps.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace AlvaZo
{
    internal static class PatFileIO
    {
        /*************************************************************
         * Pat File management
         ************************************************************/
        internal static bool CreatePatFile(string patFilePath, string patientIdIn)
        {
            bool returnVal = false;
            // Builds a new record that holds only the patient ID and the current time, and writes
            // it with SavePatFile at a path the caller chooses. The callers in this class pass a
            // random 32-character name under the organization's data folder.
            lock (FileIO.INSTANCE.serverFileLock)
            {
                PatFile patFile = new PatFile();
                patFile.patientId = patientIdIn;
                patFile.lastUpdateTimeStamp = DateTime.Now;
                returnVal = SavePatFile(patFilePath, patFile);
            }

            if (!returnVal)
            {
                Log.WriteErrorLogEntry("Failed to create pat file " + patFilePath);
            }

            return returnVal;
        }

        /// <summary>
        /// Returns the decrypted record, or null when the file is absent or cannot be deserialized.
        /// The null case is logged here, so callers only need to test for null. ReturnFromSave is
        /// applied to every loaded object, pairing with the PrepareForSave call made in
        /// SavePatFile.
        /// </summary>
        internal static PatFile GetPatFile(string patFilePath)
        {
            PatFile patFile = null;
            // Many callers already hold this lock when they call here. Because the lock statement
            // is reentrant for the same thread, the nested acquire does not block.
            lock (FileIO.INSTANCE.serverFileLock)
            {
                if (File.Exists(patFilePath))
                {
                    patFile = (PatFile)FileIO.DecryptAndDeserialize(patFilePath);
                    if (patFile != null)
                    {
                        patFile.ReturnFromSave();
                    }
                }
            }

            if (patFile == null)
            {
                Log.WriteErrorLogEntry("Failed to get pat file " + patFilePath);
            }
            return patFile;
        }

        /// <summary>
        /// Takes no lock of its own. Every caller in this class that changes a record holds
        /// serverFileLock across the whole read, change and write. Any exception from
        /// PrepareForSave or from the encrypted write is caught and reported as false.
        /// </summary>
        internal static bool SavePatFile(string patFilePath, PatFile patFile)
        {
            try
            {
                patFile.PrepareForSave();
                return FileIO.SerializeAndEncrypt(patFilePath, patFile);
            }
            catch
            {
                Log.WriteErrorLogEntry("Failed to save pat file " + patFilePath);
                return false;
            }
        }
        /// <summary>
        /// Appends the nfo path without checking for duplicates, so adding the same path twice
        /// leaves two entries. The timestamp is refreshed so that GetTimeStamp reports the change.
        /// Returns false when the pat file cannot be read or saved.
        /// </summary>
        internal static bool AddNfoFileToList(string patFilePath, string nfoFilePath)
        {
            bool returnVal = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                PatFile patFile = GetPatFile(patFilePath);
                if (patFile != null)
                {
                    patFile.nfoFilesList.Add(nfoFilePath);
                    patFile.lastUpdateTimeStamp = DateTime.Now;
                    returnVal = SavePatFile(patFilePath, patFile);
                }
            }

            if (!returnVal)
            {
                Log.WriteErrorLogEntry("Failed to add nfo file to list " + patFilePath);
            }

            return returnVal;
        }

        /// <summary>
        /// Never returns null. An unreadable pat file gives an empty list. A record whose list
        /// field is null gets a new empty list on the loaded object, which is not saved. Otherwise
        /// the list returned is the one held by the record that GetPatFile loaded.
        /// </summary>
        internal static List<string> GetNfoFileList(string patFilePath)
        {
            List<string> nfoFileList = new List<string>();
            lock (FileIO.INSTANCE.serverFileLock)
            {
                PatFile patFile = GetPatFile(patFilePath);
                if (patFile != null)
                {
                    nfoFileList = patFile.nfoFilesList;
                    if (nfoFileList == null)
                    {
                        patFile.nfoFilesList = new List<string>();
                        nfoFileList = new List<string>();
                    }
                }
            }
            if (nfoFileList == null)
            {
                Log.WriteErrorLogEntry("Failed to get nfo file list from " + patFilePath);
                nfoFileList = new List<string>();
            }
            return nfoFileList;
        }

        /// <summary>
        /// List.Remove drops only the first matching path and does nothing when the path is absent.
        /// In that case the file is still re-saved with a new timestamp and true is returned.
        /// </summary>
        internal static bool RemoveNfoFileFromList(string patFilePath, string nfoFilePath)
        {
            bool returnVal = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                PatFile patFile = GetPatFile(patFilePath);
                if (patFile != null)
                {
                    patFile.nfoFilesList.Remove(nfoFilePath);
                    patFile.lastUpdateTimeStamp = DateTime.Now;
                    returnVal = SavePatFile(patFilePath, patFile);
                }
            }

            if (!returnVal)
            {
                Log.WriteErrorLogEntry("Failed to remove nfo file from list " + patFilePath);
            }

            return returnVal;
        }

        /*************************************************************
         * Get list of all pat files
         ************************************************************/
        internal static IEnumerable<string> GetPatFiles(string organizationIdIn, bool archived)
        {
            // Example: with archived false and organizationIdIn "org1", files are listed from
            // COMMON_SERVER_DATA_PATH + "org1/". A blank organization lists the base folder
            // itself. This runs outside serverFileLock, and Directory.EnumerateFiles throws if the
            // folder does not exist.
            string directoryPath = archived ? Program.COMMON_SERVER_ARCHIVED_PATH : Program.COMMON_SERVER_DATA_PATH;
            if (!string.IsNullOrWhiteSpace(organizationIdIn))
            {
                directoryPath += organizationIdIn + "/";
            }

            return Directory.EnumerateFiles(directoryPath, "*.pat");
        }

        /*************************************************************
         * Command #102: Set Patient ID
         ************************************************************/
        internal static byte SetPatientID(string organizationIdIn, string nfoFilePath, string patientId)
        {
            // Links an nfo recording to a patient by ID. An existing patient gets the nfo appended
            // to its list, after being moved out of the archive if needed. An unknown ID gets a
            // new pat file and master ID entry. Both paths run the same order: add the nfo to the
            // list, set the nfo's back-pointer, then write the master list. A failure takes back
            // some of the earlier steps.
            bool success = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                MasterIdFileIO.MasterIdListEntry mle = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, patientId);
                if (mle != null)
                {//the patient ID already exists

                    if (mle.archived)
                    {//unarchive the patient
                        // Passing false selects COMMON_SERVER_DATA_PATH as the destination. The
                        // patient's pat, nfo and companion files are therefore copied back out of
                        // the archive folder before the nfo is linked.
                        ArchiveUnarchivePatient(organizationIdIn, patientId, false);
                    }

                    // The nfo is added to the list before its back-pointer is set, so each later
                    // failure only has to take it off the list again.
                    success = AddNfoFileToList(mle.patFilePath, nfoFilePath);
                    if (success)
                    {
                        success = NfoFileIO.SetNfoFilePatFilePath(nfoFilePath, mle.patFilePath);
                        if (success)
                        {
                            // When this flag on the entry is false, the entry is rewritten with
                            // the same path, archived false and the flag true. If that write
                            // fails, the nfo is removed from the list and its back-pointer is
                            // cleared by passing null.
                            if (!mle.inValmetraSystem)
                            {//change master ID list entry in valmetra system bool
                                success = MasterIdFileIO.INSTANCE.EditMasterIdListEntry(organizationIdIn, patientId, mle.patFilePath, false, true);
                                if (!success)
                                {
                                    RemoveNfoFileFromList(mle.patFilePath, nfoFilePath);
                                    NfoFileIO.SetNfoFilePatFilePath(nfoFilePath, null);
                                }
                            }
                        }
                        else
                        {
                            RemoveNfoFileFromList(mle.patFilePath, nfoFilePath);
                        }
                    }

                }
                else
                {
                    //the patient ID doesn't exist so create a new one
                    string patFilePath = Program.COMMON_SERVER_DATA_PATH + organizationIdIn + "/" + Helper.RandomString(32) + ".pat";

                    // The path built just above places the new record under the organization's
                    // data folder with a random 32-character name. The master ID entry is added
                    // last, with archived false and the final flag true, so the list only points
                    // at a record that already holds the nfo.
                    success = CreatePatFile(patFilePath, patientId);
                    if (success)
                    {
                        success = AddNfoFileToList(patFilePath, nfoFilePath);
                        if (success)
                        {
                            success = NfoFileIO.SetNfoFilePatFilePath(nfoFilePath, patFilePath);
                            if (success)
                            {
                                //add new Master ID list entry
                                success = MasterIdFileIO.INSTANCE.AddNewMasterIdListEntry(organizationIdIn, patientId, patFilePath, false, true);
                                if (!success)
                                {
                                    RemoveNfoFileFromList(patFilePath, nfoFilePath);
                                }
                            }
                        }
                    }

                }
            }
            if (!success)
            {
                Log.WriteErrorLogEntry("Failed to set patient to: " + patientId + " for nfo file: " + nfoFilePath);
            }
            // Convert.ToByte maps true to 1 and false to 0, which is the value returned for this
            // command.
            return Convert.ToByte(success);
        }

        /*************************************************************
         * Command #103: Add Patient ID
         ************************************************************/
        internal static byte AddPatientID(string organizationIdIn, string patientId)
        {
            // Return codes: 0 when the ID already exists and is active, 2 when it exists but is
            // archived, and 1 when a new pat file and master entry were created. A failed creation
            // also returns 0.
            bool success = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                MasterIdFileIO.MasterIdListEntry mle = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, patientId);

                // Returning from inside the lock block releases serverFileLock through the lock
                // statement's implicit finally, so these early exits leave the lock free.
                if (mle != null)
                {//the patient ID already exists
                    if (mle.archived)
                    {
                        return 2; //2 means the patient just needs to be un-archived that the person is trying to add
                    }

                    return 0; //0 means the patient exists and does not need to unarchived
                }
                else
                {
                    //the patient ID doesn't exist so create a new one
                    string patFilePath = Program.COMMON_SERVER_DATA_PATH + organizationIdIn + "/" + Helper.RandomString(32) + ".pat";

                    success = CreatePatFile(patFilePath, patientId);
                    if (success)
                    {
                        success = MasterIdFileIO.INSTANCE.AddNewMasterIdListEntry(organizationIdIn, patientId, patFilePath, false, true);
                        if (!success)
                        {
                            // If the master list refuses the entry, the pat file just created is
                            // deleted, so no record is left without a list entry pointing to it.
                            FileIO.SafeDelete(patFilePath);
                        }
                    }
                }
            }
            if (!success)
            {
                Log.WriteErrorLogEntry("Failed to add patient: " + patientId);
            }
            return Convert.ToByte(success);
        }

        /*************************************************************
         * Command #104: Set Pat ID Info
         ************************************************************/
        internal static bool SetPatientInfo(string organizationIdIn, string patFilePath, PatFile patFileIn)
        {
            // Merges the incoming record into the stored one field by field. Only non-empty
            // strings overwrite stored values, the last name in the incoming list is moved to the
            // top or appended, and a changed patient ID is first renamed in the master ID list.
            // After saving, the master list's copy of the patient info is refreshed from the
            // merged record. Returns false if any step fails.
            bool returnVal = false;

            lock (FileIO.INSTANCE.serverFileLock)
            {
                PatFile patFile = GetPatFile(patFilePath);
                if (patFile != null)
                {
                    if (patFileIn.namesList.Count > 0)
                    {
                        // Only the last name in the incoming list is used, because the end of the
                        // list is treated as the highest rank.
                        Name name = patFileIn.namesList[patFileIn.namesList.Count - 1];
                        bool updated = false;

                        //move to the top of the stack if we already exist...
                        for (int i = 0; i < patFile.namesList.Count; i++)
                        {
                            // Example: with stored names [A, B, C] and an incoming name equal to
                            // B, B is removed at index 1 and re-added, giving [A, C, B]. The
                            // stored object is kept rather than the incoming one, and the loop
                            // stops at the first match.
                            Name existingName = patFile.namesList[i];
                            if (Name.AreNamesEqual(existingName, name))
                            {
                                //remove from the stack...
                                patFile.namesList.RemoveAt(i);

                                //add name to patFile (at the highest rank)
                                patFile.namesList.Add(existingName);
                                updated = true;

                                break;
                            }
                        }

                        //the name doesn't exist in the pat file so just add it
                        if (!updated && !string.IsNullOrWhiteSpace(name.ToString()))
                        {
                            // A name that matches nothing is appended only if its ToString is not
                            // blank, so an empty incoming name leaves the list unchanged.
                            patFile.namesList.Add(name);
                        }
                    }
                    if (!String.IsNullOrEmpty(patFileIn.patientId))
                    {
                        // The rename is refused if the new ID already belongs to any master entry;
                        // the || stops before attempting the change in that case. Otherwise the
                        // master entry is renamed before the pat file changes. On either failure
                        // the method returns false at once and the pat file is not saved.
                        if (!patFile.patientId.Equals(patFileIn.patientId))
                        {//if the patient ID has been changed then change it on the Master ID LIST too
                            if (MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, patFileIn.patientId) != null ||
                                !MasterIdFileIO.INSTANCE.MasterIdListEntryPatientChangeId(organizationIdIn, patFile.patientId, patFileIn.patientId))
                            {
                                Log.WriteErrorLogEntry("Failed to set patient info for: " + patFilePath);
                                return false;
                            }
                        }
                        patFile.patientId = patFileIn.patientId;
                    }
                    // Each remaining string field follows the same rule: a null or empty input
                    // keeps the stored value, so a field can be set but never cleared through this
                    // command.
                    if (!String.IsNullOrEmpty(patFileIn.patientAccountNumber))
                    {
                        patFile.patientAccountNumber = patFileIn.patientAccountNumber;
                    }
                    if (!String.IsNullOrEmpty(patFileIn.roomNumber))
                    {
                        patFile.roomNumber = patFileIn.roomNumber;
                    }
                    if (!String.IsNullOrEmpty(patFileIn.ssn))
                    {
                        patFile.ssn = patFileIn.ssn;
                    }
                    if (!String.IsNullOrEmpty(patFileIn.religion))
                    {
                        patFile.religion = patFileIn.religion;
                    }
                    if (!String.IsNullOrEmpty(patFileIn.maritalStatus))
                    {
                        patFile.maritalStatus = patFileIn.maritalStatus;
                    }
                    if (!String.IsNullOrEmpty(patFileIn.gender))
                    {
                        patFile.gender = patFileIn.gender;
                    }
                    if (!String.IsNullOrEmpty(patFileIn.dob))
                    {
                        patFile.dob = patFileIn.dob;
                    }
                    if (!string.IsNullOrEmpty(patFileIn.patientClass))
                    {
                        patFile.patientClass = patFileIn.patientClass;
                    }

                    //check if we are downloading this info completely from the external system or not
                    patFile.fromExternalSystem = patFileIn.fromExternalSystem;

                    // Unlike the string fields, fromExternalSystem is always copied from the
                    // input, so it can be switched back to false. The timestamp update lets
                    // GetTimeStamp reflect the edit.
                    patFile.lastUpdateTimeStamp = DateTime.Now;

                    //save the new pat file to disk
                    returnVal = SavePatFile(patFilePath, patFile);

                    // The master list is refreshed only after the pat file is saved, so a failed
                    // save leaves both unchanged. If this refresh fails, the saved pat file stays
                    // as written and false is returned.
                    if (returnVal)
                    {
                        //update the patient info in the master ID list entry
                        returnVal = MasterIdFileIO.INSTANCE.MasterIdListEntryPatientSetInfo(organizationIdIn, patFile);
                    }
                }
            }

            if (!returnVal)
            {
                Log.WriteErrorLogEntry("Failed to set patient info for: " + patFilePath);
            }

            return returnVal;
        }

        /*************************************************************
         * Command #105: Get Time Stamp
         ************************************************************/
        internal static bool GetTimeStamp(string patFilePath, ref DateTime dateTimeOut)
        {
            // Copies the record's lastUpdateTimeStamp into dateTimeOut and returns true. When the
            // file cannot be read, dateTimeOut keeps the caller's value and false is returned.
            // Every method here that changes a record sets that timestamp to local DateTime.Now
            // before saving.
            bool returnVal = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                PatFile patFile = GetPatFile(patFilePath);
                if (patFile != null)
                {
                    dateTimeOut = patFile.lastUpdateTimeStamp;
                    returnVal = true;
                }
            }

            if (!returnVal)
            {
                Log.WriteErrorLogEntry("Failed to get the time stamp for .pat file: " + patFilePath);
            }

            return returnVal;
        }

        /*************************************************************
         * Command #106/107: Archive/Unarchive Patient
         ************************************************************/
        internal static bool ArchiveUnarchivePatient(string organizationIdIn, string patientId, bool archiving)
        {
            // Moves a patient's whole file set between the data and archive folders. It copies
            // everything first, repoints the records, and deletes the originals only after all of
            // that succeeds. The set is the pat file, every nfo in its list, each nfo's .dat, .snp
            // and .hre companions, and the jpg and txt files listed by each nfo. A patient whose
            // entry flag is false is not moved, and false is returned.
            bool success = false;

            string destBaseString = "";
            if (archiving)
            {
                destBaseString = Program.COMMON_SERVER_ARCHIVED_PATH;
            }
            else
            {
                destBaseString = Program.COMMON_SERVER_DATA_PATH;
            }
            // Example: archiving for "org1" gives COMMON_SERVER_ARCHIVED_PATH + "/org1/". A source
            // file ".../abc.nfo" is then copied into that folder as "abc.nfo", so only file names
            // carry over, not subfolders.
            destBaseString = destBaseString + "/" + organizationIdIn + "/";

            lock (FileIO.INSTANCE.serverFileLock)
            {
                MasterIdFileIO.MasterIdListEntry mle = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, patientId);
                if (mle != null)
                {
                    if (mle.inValmetraSystem)
                    {//don't archive anything that is NOT in the VALMETRA system, all of these entries should be SYNCHRONIZED first
                        List<string> filesToArchiveList = new List<string>();

                        filesToArchiveList.Add(mle.patFilePath);

                        // The list is read from the original pat file before anything is copied.
                        List<string> nfoList = GetNfoFileList(mle.patFilePath);
                        if (nfoList != null)
                        {
                            filesToArchiveList.AddRange(nfoList);
                            //
                            //The code below add any companion dat, snp and hre files
                            //to the list of files to be archived
                            //
                            foreach (string nfoFilePath in nfoList)
                            {
                                // Path.ChangeExtension swaps only the extension, so "org1/abc.nfo"
                                // becomes "org1/abc.dat". Companions are therefore looked for
                                // beside the nfo under the same base name.
                                filesToArchiveList.Add(Path.ChangeExtension(nfoFilePath, ".dat"));
                                filesToArchiveList.Add(Path.ChangeExtension(nfoFilePath, ".snp"));
                                filesToArchiveList.Add(Path.ChangeExtension(nfoFilePath, ".hre"));
                            }
                            //
                            //The code below adds the jpg and txt files of each nfo file
                            //to the list of files to be archived
                            //
                            foreach (string nfoFilePath in nfoList)
                            {
                                List<string> jpgList = NfoFileIO.GetJpgFileList(nfoFilePath);
                                if (jpgList != null)
                                {
                                    filesToArchiveList.AddRange(jpgList);
                                }

                                List<string> txtList = NfoFileIO.GetTxtFileList(nfoFilePath);
                                if (txtList != null)
                                {
                                    filesToArchiveList.AddRange(txtList);
                                }
                            }
                        }

                        List<string> archivedList = new List<string>();

                        //copy all of the files to be archived to the new destination
                        success = false;
                        // Copying stops at the first failed copy. Paths that do not exist are
                        // skipped without changing success, so if none of the listed files exist,
                        // success stays false and nothing further happens.
                        foreach (string fileString in filesToArchiveList)
                        {
                            if (File.Exists(fileString))
                            {//if the file doesn't exist then there's nothing to archive
                                string fileName = Path.GetFileName(fileString);
                                string destString = destBaseString + fileName;

                                // SafeCopy is called with true as its third argument. archivedList
                                // records each destination actually written, so a failure can
                                // delete just those copies.
                                success = FileIO.SafeCopy(fileString, destString, true);
                                if (!success)
                                {
                                    break;
                                }
                                else
                                {
                                    archivedList.Add(destString);
                                }
                            }
                        }
                        if (success)
                        {
                            //change new file paths inside pat and nfo files
                            string patFile = Path.GetFileName(mle.patFilePath);
                            // From here the pat file is addressed at its copy in the destination
                            // folder. ArchiveUnarchiveNfoFiles rewrites the nfo paths inside that
                            // copy, and the original stays in place until the delete step.
                            string patFilePath = destBaseString + patFile;

                            success = ArchiveUnarchiveNfoFiles(patFilePath, destBaseString);

                            //change master ID list entry paths
                            success = success && MasterIdFileIO.INSTANCE.EditMasterIdListEntry(organizationIdIn, patientId, patFilePath, archiving, true);
                            // The && above skips the master list edit when the nfo rewrite failed.
                            // Originals are deleted only when the copied records and the master
                            // entry both point at the new folder. On failure the copies are
                            // removed and the originals remain in place.
                            if (success)
                            {
                                //remove old files
                                foreach (string fileString in filesToArchiveList)
                                {
                                    FileIO.SafeDelete(fileString);
                                }
                            }
                            else
                            {
                                //undo any files that were copied
                                foreach (string fileString in archivedList)
                                {
                                    FileIO.SafeDelete(fileString);
                                }
                            }
                        }
                        else
                        {
                            //undo any files that were copied
                            foreach (string fileString in archivedList)
                            {
                                FileIO.SafeDelete(fileString);
                            }
                        }
                    }
                }
            }

            if (!success)
            {
                Log.WriteErrorLogEntry("Failed to archive patient: " + patientId);
            }

            return success;
        }

        internal static bool ArchiveUnarchiveNfoFiles(string patFilePath, string pathBaseString)
        {
            // Rewrites every nfo path in the given pat file to pathBaseString plus the nfo's file
            // name. It passes each new nfo path and the folder to NfoFileIO.ArchiveJpgFiles and
            // ArchiveTxtFiles, then saves the pat file. It is called on the copy already placed in
            // the destination, so the nfo paths it hands on are the copies too. Any exception
            // returns false.
            bool returnVal = false;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                try
                {
                    PatFile patFile = GetPatFile(patFilePath);
                    if (patFile != null)
                    {
                        // Example: with pathBaseString COMMON_SERVER_ARCHIVED_PATH + "/org1/", the
                        // entry ".../org1/abc.nfo" becomes COMMON_SERVER_ARCHIVED_PATH +
                        // "/org1/abc.nfo". The list is rewritten in place by index, keeping its
                        // order.
                        int count = patFile.nfoFilesList.Count;
                        for (int i = 0; i < count; i++)
                        {
                            string nfoFilePath = patFile.nfoFilesList[i];
                            string nfoFile = Path.GetFileName(nfoFilePath);
                            string newNfoFilePath = pathBaseString + nfoFile;
                            //change the path for the nfo file
                            patFile.nfoFilesList[i] = newNfoFilePath;

                            NfoFileIO.ArchiveJpgFiles(newNfoFilePath, pathBaseString);
                            NfoFileIO.ArchiveTxtFiles(newNfoFilePath, pathBaseString);
                        }
                        patFile.lastUpdateTimeStamp = DateTime.Now;

                        returnVal = SavePatFile(patFilePath, patFile);
                    }
                }
                catch
                {
                    Log.WriteErrorLogEntry("Failed to remove nfo file from list " + patFilePath);
                    return false;
                }
            }

            if (!returnVal)
            {
                Log.WriteErrorLogEntry("Failed to remove nfo file from list " + patFilePath);
            }

            return returnVal;
        }

        /*************************************************************
         * Command #110: Change Patient ID
         ************************************************************/
        internal static byte ChangePatientID(string organizationIdIn, string patientId, string newPatientId)
        {
            // Return codes: 1 on success; 2 when the new ID is already in the master list; 3 when
            // the pat file rename failed after the list was renamed, in which case the list rename
            // is reverted; 4 when the list rename failed; and 0 when the old ID has no path in the
            // master list. The list is renamed before the pat file, so a failure at that step
            // leaves nothing to undo.
            byte returnVal = 0;

            lock (FileIO.INSTANCE.serverFileLock)
            {
                MasterIdFileIO.MasterIdListEntry mleNew = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, newPatientId);

                if (mleNew == null)
                {
                    //get the old master ID list entry
                    string oldPatFilePath = MasterIdFileIO.INSTANCE.GetPathForMasterIdListEntry(organizationIdIn, patientId);
                    if (oldPatFilePath != null)
                    {
                        bool success = MasterIdFileIO.INSTANCE.MasterIdListEntryPatientChangeId(organizationIdIn, patientId, newPatientId);
                        if (success)
                        {
                            //change the patient id inside the pat file...
                            success = ChangePatFilePatientID(oldPatFilePath, newPatientId);
                            if (!success)
                            {
                                Log.WriteErrorLogEntry("Failed to change the patient ID from " + patientId + " to " + newPatientId + " in pat file");

                                // Renaming back from newPatientId to patientId undoes the list
                                // change made above.
                                MasterIdFileIO.INSTANCE.MasterIdListEntryPatientChangeId(organizationIdIn, newPatientId, patientId);
                                returnVal = 3; //failure in the pat file
                            }
                            else
                            {
                                returnVal = 1; //success
                            }
                        }
                        else
                        {
                            Log.WriteErrorLogEntry("Failed to change the patient ID from " + patientId + " to " + newPatientId + " in master ID list");
                            returnVal = 4; //failure in the master ID list
                        }
                    }
                }
                else
                {
                    Log.WriteErrorLogEntry("Failed to change the patient ID from " + patientId + " to " + newPatientId + " because the patient already exists");
                    returnVal = 2; //the patient already exists
                }                
            }            
            return returnVal;
        }

        /*************************************************************
         * Move an Nfo and Dat file to new pat file
         ************************************************************/
        internal static byte MoveNfoAndDatFileToNewPatFile(string organizationIdIn, string oldPatientId, string newPatientId, string uniqueInstanceIdString)
        {
            // Moves one recording, identified by uniqueInstanceIdString, from the old patient's
            // pat file to the new patient's, creating the new patient when it has no master entry.
            // Returns 1 on success or when both IDs are equal, 3 on failures after the paths are
            // known, and 0 when a path lookup or the new master entry fails. The steps run: add to
            // the new list, remove from the old list, then repoint the nfo. Each failure undoes
            // the steps before it.
            byte returnVal = 0;
            // string.Equals compares ordinally and case-sensitively, so IDs that differ only in
            // case are treated as different patients.
            if (oldPatientId.Equals(newPatientId))
            {
                return 1; //nothing to move
            }

            lock (FileIO.INSTANCE.serverFileLock)
            {
                MasterIdFileIO.MasterIdListEntry mleOld = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, oldPatientId);
                MasterIdFileIO.MasterIdListEntry mleNew = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, newPatientId);

                if (mleOld != null && mleNew == null)
                {//master id number for the old patient exists and the new id doesn't exist, so make a new one...
                    string oldPatFilePath = MasterIdFileIO.INSTANCE.GetPathForMasterIdListEntry(organizationIdIn, oldPatientId);
                    // A new patient gets a random 32-character pat file name in the organization's
                    // data folder. Its master entry is re-read afterwards so the cleanup paths
                    // below can delete that entry.
                    string newPatFilePath = Program.COMMON_SERVER_DATA_PATH + organizationIdIn + "/" + Helper.RandomString(32) + ".pat";
                    bool success = CreatePatFile(newPatFilePath, newPatientId);

                    success = MasterIdFileIO.INSTANCE.AddNewMasterIdListEntry(organizationIdIn, newPatientId, newPatFilePath,
                        false, true);

                    mleNew = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, newPatientId);

                    if (newPatFilePath != null && oldPatFilePath != null && success)
                    {
                        string id = "";
                        if (!string.IsNullOrWhiteSpace(organizationIdIn))
                        {
                            id = organizationIdIn + "/";
                        }

                        // The nfo path is rebuilt from the organization and instance ID rather
                        // than read from the old list, for example COMMON_SERVER_DATA_PATH +
                        // "org1/" + uniqueInstanceIdString + ".nfo". RemoveNfoFileFromList matches
                        // it as an exact string against the stored entry.
                        string fileToMove = Program.COMMON_SERVER_DATA_PATH + id + uniqueInstanceIdString + ".nfo";
                        if (!File.Exists(fileToMove))
                        {//return error if file doesn't exist
                            // Every failure in this branch deletes the master entry and the pat
                            // file created above, so the new patient does not outlive a failed
                            // move.
                            MasterIdFileIO.INSTANCE.DeleteMasterIdListEntry(organizationIdIn, mleNew);
                            FileIO.SafeDelete(newPatFilePath);
                            Log.WriteErrorLogEntry("Failed to find file " + newPatFilePath);
                            returnVal = 3;
                            return returnVal;
                        }
                        else
                        {
                            returnVal = 1;
                        }

                        //add nfo to new pat file list...(make sure to call remove nfo file from list also
                        success = AddNfoFileToList(newPatFilePath, fileToMove);
                        if (!success)
                        {//return error if this fails
                            MasterIdFileIO.INSTANCE.DeleteMasterIdListEntry(organizationIdIn, mleNew);
                            FileIO.SafeDelete(newPatFilePath);
                            Log.WriteErrorLogEntry("Failed to add file to " + newPatientId);
                            returnVal = 3;
                            return returnVal;
                        }
                        else
                        {
                            returnVal = 1;
                        }

                        //remove nfo from the old pat file list...
                        success = RemoveNfoFileFromList(oldPatFilePath, fileToMove);
                        if (!success)
                        {//return error if this fails
                            MasterIdFileIO.INSTANCE.DeleteMasterIdListEntry(organizationIdIn, mleNew);
                            FileIO.SafeDelete(newPatFilePath);
                            Log.WriteErrorLogEntry("Failed to remove file from " + oldPatientId);
                            returnVal = 3;
                            return returnVal;
                        }
                        else
                        {
                            returnVal = 1;
                        }

                        //change nfo file pat path...
                        success = NfoFileIO.SetNfoFilePatFilePath(fileToMove, newPatFilePath);
                        if (!success)
                        {//return error if this fails
                            // Re-adding to the old list undoes the removal made just before. The
                            // new pat file, which holds the other copy of the entry, is deleted
                            // next.
                            AddNfoFileToList(oldPatFilePath, fileToMove);
                            MasterIdFileIO.INSTANCE.DeleteMasterIdListEntry(organizationIdIn, mleNew);
                            FileIO.SafeDelete(newPatFilePath);
                            Log.WriteErrorLogEntry("Failed to add nfo file to " + newPatientId);
                            returnVal = 3;
                            return returnVal;
                        }
                        else
                        {
                            returnVal = 1;
                        }
                    }
                }
                else if (mleOld != null && mleNew != null)
                {//master id number for the old patient exists and the new id exists also...
                    string oldPatFilePath = MasterIdFileIO.INSTANCE.GetPathForMasterIdListEntry(organizationIdIn, oldPatientId);
                    string newPatFilePath = MasterIdFileIO.INSTANCE.GetPathForMasterIdListEntry(organizationIdIn, newPatientId);
                    if (newPatFilePath != null && oldPatFilePath != null)
                    {
                        string id = "";
                        if (!string.IsNullOrWhiteSpace(organizationIdIn))
                        {
                            id = organizationIdIn + "/";
                        }

                        string fileToMove = Program.COMMON_SERVER_DATA_PATH + id + uniqueInstanceIdString + ".nfo";
                        if (!File.Exists(fileToMove))
                        {//return error if file doesn't exist
                            Log.WriteErrorLogEntry("Failed to find file " + newPatFilePath);
                            returnVal = 3;
                            return returnVal;
                        }
                        else
                        {
                            returnVal = 1;
                        }

                        //add nfo to new pat file list...(make sure to call remove nfo file from list also
                        bool success = AddNfoFileToList(newPatFilePath, fileToMove);
                        if (!success)
                        {//return error if this fails
                            Log.WriteErrorLogEntry("Failed to add file to " + newPatientId);
                            returnVal = 3;
                            return returnVal;
                        }
                        else
                        {
                            returnVal = 1;
                        }

                        //remove nfo from the old pat file list...
                        success = RemoveNfoFileFromList(oldPatFilePath, fileToMove);
                        if (!success)
                        {//return error if this fails
                            // Here the new patient already existed, so instead of deleting it, the
                            // entry just added to its list is removed again.
                            success = RemoveNfoFileFromList(newPatFilePath, fileToMove);//extra code to make sure nfo file doesn't exist
                            Log.WriteErrorLogEntry("Failed to remove file from " + oldPatientId);
                            returnVal = 3;
                            return returnVal;
                        }
                        else
                        {
                            returnVal = 1;
                        }

                        //change nfo file pat path...
                        success = NfoFileIO.SetNfoFilePatFilePath(fileToMove, newPatFilePath);
                        if (!success)
                        {//return error if this fails
                            // Both list changes are reversed, in the opposite order to the one in
                            // which they were made.
                            success = RemoveNfoFileFromList(newPatFilePath, fileToMove);
                            success = AddNfoFileToList(oldPatFilePath, fileToMove);
                            Log.WriteErrorLogEntry("Failed to add nfo file to " + newPatientId);
                            returnVal = 3;
                            return returnVal;
                        }
                        else
                        {
                            returnVal = 1;
                        }
                    }
                }
                else
                {
                    // Reached when the old ID has no master entry, whatever the state of the new
                    // ID.
                    Log.WriteErrorLogEntry("Failed to move files from " + oldPatientId + " to " + newPatientId);
                    returnVal = 3;
                }
            }
            return returnVal;
        }

        /*************************************************************
         * Change patient id inside pat file
         ************************************************************/
        internal static bool ChangePatFilePatientID(string patFilePath, string newPatientId)
        {
            // Rewrites only the ID stored inside the pat file, not the master list;
            // ChangePatientID renames the list entry first and calls this afterwards. A null or
            // empty new ID is treated as a failure.
            bool returnVal = false;
            if (!string.IsNullOrEmpty(newPatientId))
            {
                lock (FileIO.INSTANCE.serverFileLock)
                {
                    PatFile patFile = GetPatFile(patFilePath);
                    if (patFile != null)
                    {
                        patFile.patientId = newPatientId;
                        patFile.lastUpdateTimeStamp = DateTime.Now;
                        returnVal = SavePatFile(patFilePath, patFile);
                    }
                }
            }

            if (!returnVal)
            {
                Log.WriteErrorLogEntry("Failed to set pat file patient ID" + patFilePath);
            }

            return returnVal;
        }

        /*************************************************************
         * Merge Patient IDs
         ************************************************************/
        internal static byte MergePatients(string organizationIdIn, string patientId, string patientIdToMergeWith)
        {
            // Folds patientId into patientIdToMergeWith: its nfo files move to the other pat file,
            // its own pat file is deleted, and then its master entry is removed. Returns 1 when
            // the files were merged, 2 when either ID is missing, 4 when merging failed, and 0
            // when either path lookup is null.
            byte returnVal = 0;

            lock (FileIO.INSTANCE.serverFileLock)
            {
                MasterIdFileIO.MasterIdListEntry mle = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, patientId);
                MasterIdFileIO.MasterIdListEntry mleNew = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, patientIdToMergeWith);
                if (mle != null && mleNew != null)
                {//if both Patient IDs exist in the Master ID List
                    string patFilePath = MasterIdFileIO.INSTANCE.GetPathForMasterIdListEntry(organizationIdIn, patientId);
                    string patFilePathToMergeWith = MasterIdFileIO.INSTANCE.GetPathForMasterIdListEntry(organizationIdIn, patientIdToMergeWith);
                    if (patFilePath != null && patFilePathToMergeWith != null)
                    {
                        bool success = MergePatFiles(patFilePath, patFilePathToMergeWith);
                        if (success)
                        {
                            success = MasterIdFileIO.INSTANCE.DeleteMasterIdListEntry(organizationIdIn, mle);
                            if (!success)
                            {
                                Log.WriteErrorLogEntry("Failed to delete patient ID " + patientId + " in master ID list");
                                returnVal = 1;
                            }
                            else
                            {
                                returnVal = 1;
                            }
                        }
                        else
                        {
                            Log.WriteErrorLogEntry("Failed to merge pat files for patient ID " + patientId + " with patient ID " + patientIdToMergeWith);
                            returnVal = 4;
                        }
                    }
                }
                else
                {
                    Log.WriteErrorLogEntry("Failed to merge patient ID " + patientId + " with patient ID " + patientIdToMergeWith);
                    returnVal = 2;
                }
            }

            return returnVal;
        }

        internal static bool MergePatFiles(string patFilePath, string patFilePathToMergeWith)
        {
            bool returnVal = false;

            lock (FileIO.INSTANCE.serverFileLock)
            {
                // GetNfoFileList yields an empty list, not null, for an unreadable pat file. The
                // extra GetPatFile call is what stops a missing source file from being treated as
                // merged and deleted.
                List<string> nfoFileList = GetNfoFileList(patFilePath);
                if (nfoFileList != null && GetPatFile(patFilePath) != null)
                {
                    bool success;
                    bool failed = false;
                    // For each nfo, the back-pointer is changed before the target list grows. When
                    // the pointer cannot be set, a missing nfo file is skipped, so stale entries
                    // are dropped rather than copied, but an nfo file that exists fails the merge.
                    foreach (string nfoFilePath in nfoFileList)
                    {
                        success = NfoFileIO.SetNfoFilePatFilePath(nfoFilePath, patFilePathToMergeWith);
                        if (success)
                        {
                            success = AddNfoFileToList(patFilePathToMergeWith, nfoFilePath);
                            if (!success)
                            {
                                failed = true;
                                break;
                            }
                        }
                        else if (File.Exists(nfoFilePath))
                        {
                            failed = true;
                            break;
                        }
                    }
                    if (failed)
                    {
                        //undo any changes
                        foreach (string nfoFilePath in nfoFileList)
                        {
                            NfoFileIO.SetNfoFilePatFilePath(nfoFilePath, patFilePath);
                            RemoveNfoFileFromList(patFilePathToMergeWith, nfoFilePath);
                        }
                    }
                    else
                    {
                        // The source pat file is deleted only after every nfo has been linked to
                        // the target. MergePatients removes its master entry afterwards.
                        FileIO.SafeDelete(patFilePath);
                        returnVal = true;
                    }
                }
            }

            if (!returnVal)
            {
                Log.WriteErrorLogEntry("MergePatFiles Fail");
            }

            return returnVal;
        }

        /*************************************************************
         * Get Patient ID
         ************************************************************/
        internal static string GetPatientId(string patFilePath)
        {
            // Returns null when the file cannot be read, and also logs when the stored ID is
            // itself null.
            string returnVal = null;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                PatFile patFile = GetPatFile(patFilePath);
                if (patFile != null)
                {
                    returnVal = patFile.patientId;
                }
            }

            if (returnVal == null)
            {
                Log.WriteErrorLogEntry("Failed to get the patient ID for .pat file: " + patFilePath);
            }

            return returnVal;
        }

        /*************************************************************
         * Delete Patient (dangerous)
         ************************************************************/
        internal static byte DeletePatient(string organizationIdIn, string patientId)
        {
            // Deletes every file belonging to a patient, then the pat file, then the master entry.
            // Return codes: 1 when the pat file was deleted; 2 when any jpg, txt, companion or nfo
            // deletion fails, stopping at once and keeping the deletions already made; and 4 when
            // the patient is unknown or the pat file cannot be deleted.
            byte returnVal = 0;
            lock (FileIO.INSTANCE.serverFileLock)
            {
                MasterIdFileIO.MasterIdListEntry mle = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationIdIn, patientId);
                if (mle != null)
                {//the patient ID exists
                    string patFilePath = MasterIdFileIO.INSTANCE.GetPathForMasterIdListEntry(organizationIdIn, patientId);
                    // Each nfo is removed from the pat file's list only after its own files are
                    // gone. A call that stops on an error therefore leaves in the list the nfo
                    // files not yet fully removed.
                    List<string> nfoFileList = GetNfoFileList(patFilePath);
                    if (nfoFileList != null)
                    {//delete all nfo files first
                        foreach (string nfoFilePath in nfoFileList)
                        {
                            if (File.Exists(nfoFilePath))
                            {
                                NfoFile nfoFile = NfoFileIO.GetNfoFile(nfoFilePath);
                                if (nfoFile != null)
                                {
                                    // DeleteJpgFiles, DeleteTxtFiles and DeleteNfoCompanionFile
                                    // report 2 for a failed delete. Any other value lets the loop
                                    // continue and is overwritten by the next call.
                                    returnVal = NfoFileIO.DeleteJpgFiles(nfoFile, patientId);
                                    if (returnVal == 2)
                                    {//if the delete failed then exit
                                        return returnVal;
                                    }

                                    returnVal = NfoFileIO.DeleteTxtFiles(nfoFile, patientId);
                                    if (returnVal == 2)
                                    {//if the delete failed then exit
                                        return returnVal;
                                    }
                                }                                

                                // Companions are found by swapping the nfo's extension for .dat,
                                // .snp and .hre, the same way ArchiveUnarchivePatient finds them.
                                returnVal = DatFileIO.DeleteNfoCompanionFile(nfoFilePath, ".dat", patientId);
                                if (returnVal == 2)
                                {//if the delete failed then exit
                                    return returnVal;
                                }

                                returnVal = DatFileIO.DeleteNfoCompanionFile(nfoFilePath, ".snp", patientId);
                                if (returnVal == 2)
                                {//if the delete failed then exit
                                    return returnVal;
                                }

                                returnVal = DatFileIO.DeleteNfoCompanionFile(nfoFilePath, ".hre", patientId);
                                if (returnVal == 2)
                                {//if the delete failed then exit
                                    return returnVal;
                                }

                                // The nfo itself is deleted only after its jpg, txt and companion
                                // files, because the jpg and txt files are found through the nfo's
                                // contents.
                                bool deleted = FileIO.SafeDelete(nfoFilePath);
                                if (!deleted)
                                {//if the delete failed then exit
                                    Log.WriteErrorLogEntry("Failed to delete .nfo file " + nfoFilePath + " for: " + patientId);
                                    returnVal = 2;
                                    return returnVal;
                                }

                                RemoveNfoFileFromList(patFilePath, nfoFilePath);
                            }
                            else
                            {//if the nfo didn't exist anyways then we can still delete Dat files for this patient...
                                // A list entry whose nfo file is already gone still has its
                                // companions removed, because they are located from the path alone
                                // and need no nfo contents.
                                returnVal = DatFileIO.DeleteNfoCompanionFile(nfoFilePath, ".dat", patientId);
                                if (returnVal == 2)
                                {//if the delete failed then exit
                                    return returnVal;
                                }

                                returnVal = DatFileIO.DeleteNfoCompanionFile(nfoFilePath, ".snp", patientId);
                                if (returnVal == 2)
                                {//if the delete failed then exit
                                    return returnVal;
                                }

                                returnVal = DatFileIO.DeleteNfoCompanionFile(nfoFilePath, ".hre", patientId);
                                if (returnVal == 2)
                                {//if the delete failed then exit
                                    return returnVal;
                                }

                                //remove from the nfo file list because the "file" doesn't exist...
                                RemoveNfoFileFromList(patFilePath, nfoFilePath);
                            }
                        }
                        // The list is re-read from disk to confirm every entry was removed.
                        // Anything left, for example after a failed RemoveNfoFileFromList, stops
                        // the delete with 2 before the pat file is touched.
                        nfoFileList = GetNfoFileList(patFilePath);
                        if (nfoFileList.Count != 0)
                        {
                            Log.WriteErrorLogEntry("Failed to delete all .nfo files for: " + patientId);
                            returnVal = 2;
                            return returnVal;
                        }
                    }
                    else
                    {
                        Log.WriteErrorLogEntry("Failed to delete patient: " + patientId);
                        returnVal = 4;
                        return returnVal;
                    }

                    // The master entry is dropped only after the pat file is deleted. If the pat
                    // file is already absent, neither step runs.
                    if (File.Exists(patFilePath))
                    {
                        bool deleted = FileIO.SafeDelete(patFilePath);
                        if (deleted)
                        {
                            MasterIdFileIO.INSTANCE.DeleteMasterIdListEntry(organizationIdIn, mle);
                            returnVal = 1;
                        }
                        else
                        {
                            Log.WriteErrorLogEntry("Failed to delete patient: " + patientId);
                            returnVal = 4;
                        }
                    }
                }
                else
                {
                    Log.WriteErrorLogEntry("Failed to delete patient: " + patientId);
                    returnVal = 4;
                }
            }

            return returnVal;
        }
    }
}
