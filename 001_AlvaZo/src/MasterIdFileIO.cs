/*
 * Keeps a process-wide list that maps an organization ID and a patient ID to a patient file path,
 * an archived flag, an in-system flag and a cached name and gender summary. The list is stored as
 * an encrypted file plus a second copy. The singleton's constructor loads the list from either
 * copy, or creates and saves an empty one, into the static masterIdList that every method uses.
 * Reads and edits lock on the list's own listLock, and edits then rewrite both files through
 * WriteMasterIdList. Lookups match patient IDs exactly and return the first match in list order,
 * while the filter searches load each patient file and match names by case-insensitive prefix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace AlvaZo
{
    internal class MasterIdFileIO
    {
        /// <summary>
        /// Runs once, from INSTANCE. When neither file can be read, an empty list with a fresh lock
        /// object is created and written, replacing both files. Because masterIdList is assigned
        /// before the write, every later method finds it set even if that save fails.
        /// </summary>
        private MasterIdFileIO()
        {
            if (!ReadMasterIdList())
            {
                masterIdList = new MasterIdList();
                masterIdList.list = new List<MasterIdListEntry>();
                masterIdList.listLock = new object();
                WriteMasterIdList();
            }
        }

        /// <summary>
        /// Created lazily by INSTANCE and null until the first access.
        /// </summary>
        private static MasterIdFileIO instance = null;
        private static object objLock = new Object();

        /// <summary>
        /// The check and the creation both happen inside objLock, so concurrent first callers build
        /// only one instance and load the files only once.
        /// </summary>
        internal static MasterIdFileIO INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new MasterIdFileIO();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Static, assigned by ReadMasterIdList or the constructor, and shared by every method of
        /// the class.
        /// </summary>
        internal static MasterIdList masterIdList;

        /// <summary>
        /// Saves the primary file first and, on success, copies it over the backup. If the primary
        /// save fails, it saves the backup instead and copies that back over the primary. Returns
        /// false only when both saves fail or an exception is thrown. It takes no lock itself: the
        /// edit, delete, set-info and change-ID methods call it while holding listLock, while
        /// AddNewMasterIdListEntry calls it after releasing the lock.
        /// </summary>
        internal bool WriteMasterIdList()
        {
            try
            {
                bool saved = Encryption.EncryptAndSave(Program.COMMON_SERVER_BIN_PATH + "masterIdList.dat", masterIdList);
                if (saved)
                {
                    // The copy keeps the backup identical to the primary after a successful save.
                    FileIO.SafeCopy(Program.COMMON_SERVER_BIN_PATH + "masterIdList.dat", Program.COMMON_SERVER_BIN_PATH + "masterIdList2.dat", true);
                }
                else
                {
                    // Fallback path: the backup is written first and then copied back, so both
                    // files again hold the new list.
                    saved = Encryption.EncryptAndSave(Program.COMMON_SERVER_BIN_PATH + "masterIdList2.dat", masterIdList);
                    if (saved)
                    {
                        FileIO.SafeCopy(Program.COMMON_SERVER_BIN_PATH + "masterIdList2.dat", Program.COMMON_SERVER_BIN_PATH + "masterIdList.dat", true);
                    }
                    else
                    {
                        Log.WriteErrorLogEntry("Failed to write master ID list");
                        return false;
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("Failed to write master ID list");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tries the primary file and then the backup. The first one that decrypts to a non-null
        /// list becomes masterIdList and is copied over the other file, so a copy that could not be
        /// read is replaced by the good one. An exception anywhere, including in the cast to
        /// MasterIdList, ends in the catch and returns false.
        /// </summary>
        internal bool ReadMasterIdList()
        {
            try
            {
                if (File.Exists(Program.COMMON_SERVER_BIN_PATH + "masterIdList.dat"))
                {
                    masterIdList = (MasterIdList)Encryption.ReadAndDecrypt(Program.COMMON_SERVER_BIN_PATH + "masterIdList.dat");
                    if (masterIdList != null)
                    {
                        FileIO.SafeCopy(Program.COMMON_SERVER_BIN_PATH + "masterIdList.dat", Program.COMMON_SERVER_BIN_PATH + "masterIdList2.dat", true);
                        return true;
                    }
                }
                if (File.Exists(Program.COMMON_SERVER_BIN_PATH + "masterIdList2.dat"))
                {
                    masterIdList = (MasterIdList)Encryption.ReadAndDecrypt(Program.COMMON_SERVER_BIN_PATH + "masterIdList2.dat");
                    if (masterIdList != null)
                    {
                        FileIO.SafeCopy(Program.COMMON_SERVER_BIN_PATH + "masterIdList2.dat", Program.COMMON_SERVER_BIN_PATH + "masterIdList.dat", true);
                        return true;
                    }
                }

                Log.WriteErrorLogEntry("Failed to read master ID list");
                return false;
            }
            catch
            {
                Log.WriteErrorLogEntry("Failed to read master ID list");
                return false;
            }
        }

        /// <summary>
        /// Appends without checking for an existing entry with the same organization and patient
        /// ID. Because lookups stop at the first match in list order, a later duplicate is never
        /// returned by them. Returns false if the append throws or the save fails; the new entry
        /// stays in memory even when the save fails.
        /// </summary>
        internal bool AddNewMasterIdListEntry(string organizationIdIn, string patientIdIn, string pathIn, bool archivedIn, bool inValmetraSystemIn)
        {
            MasterIdListEntry newEntry = new MasterIdListEntry(
                organizationIdIn,
                patientIdIn,
                pathIn,
                archivedIn,
                inValmetraSystemIn);
            try
            {
                lock (masterIdList.listLock)
                {
                    masterIdList.list.Add(newEntry);
                }
            }
            catch
            {
                return false;
            }

            return WriteMasterIdList();
        }

        /// <summary>
        /// The entry must be the very object held in the list, such as one returned by
        /// GetMasterIdListEntry, because Remove compares by reference (MasterIdListEntry does not
        /// override Equals). Its organizationId must also equal organizationIdIn. Returns the save
        /// result after a removal, and false for a null entry, a different organization, an entry
        /// not in the list, or an exception.
        /// </summary>
        internal bool DeleteMasterIdListEntry(string organizationIdIn, MasterIdListEntry entry)
        {
            bool success = false;
            if (entry != null)
            {
                try
                {
                    // string.Compare treats two nulls as equal, so a null organization argument
                    // matches an entry whose organizationId is null. Entries read from files
                    // without that field hold "" instead (see SetDefaults).
                    if (string.Compare(organizationIdIn, entry.organizationId) == 0)
                    {
                        lock (masterIdList.listLock)
                        {
                            success = masterIdList.list.Remove(entry);
                            if (success)
                            {
                                return WriteMasterIdList();
                            }
                        }
                    }
                }
                catch { }
            }

            return false;
        }

        /// <summary>
        /// Updates the path and both flags of the first entry whose patient ID and organization
        /// match, then saves while still holding the lock, so no other list access interleaves with
        /// the write. Returns false when nothing matches, the save fails or an exception is caught.
        /// The cached names and gender are left unchanged.
        /// </summary>
        internal bool EditMasterIdListEntry(string organizationIdIn, string patientIdIn, string pathIn, bool archivedIn, bool inValmetraSystemIn)
        {
            bool success = false;
            if (!string.IsNullOrEmpty(patientIdIn))
            {
                try
                {
                    lock (masterIdList.listLock)
                    {
                        foreach (MasterIdListEntry currentEntry in masterIdList.list)
                        {
                            // SequenceEqual compares the two IDs character by character and
                            // case-sensitively, so "ab1" does not match "AB1". An entry whose
                            // patientId is null makes it throw, and the catch then leaves the
                            // result false.
                            if (patientIdIn.SequenceEqual(currentEntry.patientId) && string.Compare(organizationIdIn, currentEntry.organizationId) == 0)
                            {
                                currentEntry.patFilePath = pathIn;
                                currentEntry.archived = archivedIn;
                                currentEntry.inValmetraSystem = inValmetraSystemIn;
                                success = WriteMasterIdList();
                                break;
                            }
                        }
                    }
                }
                catch { }
            }

            return success;
        }

        /// <summary>
        /// Returns the patFilePath of the first entry that matches both IDs. Returns null when
        /// nothing matches, when patientIdIn is null or empty, or when an exception is caught.
        /// </summary>
        internal string GetPathForMasterIdListEntry(string organizationIdIn, string patientIdIn)
        {
            string filePathIn = null;
            if (!string.IsNullOrEmpty(patientIdIn))
            {
                try
                {
                    lock (masterIdList.listLock)
                    {
                        foreach (MasterIdListEntry currentEntry in masterIdList.list)
                        {
                            if (patientIdIn.SequenceEqual(currentEntry.patientId) && string.Compare(organizationIdIn, currentEntry.organizationId) == 0)
                            {
                                filePathIn = currentEntry.patFilePath;
                                break;
                            }
                        }
                    }
                }
                catch { }
            }

            return filePathIn;
        }

        /// <summary>
        /// Same search as GetMasterIdListEntry, but without the organization check. When one
        /// patient ID exists under several organizations, the entry earliest in the list is
        /// returned.
        /// </summary>
        internal MasterIdListEntry GetMasterIdListEntryNoOrganizationId(string patientIdIn)
        {
            MasterIdListEntry selectedEntry = null;
            if (!string.IsNullOrEmpty(patientIdIn))
            {
                try
                {
                    lock (masterIdList.listLock)
                    {
                        foreach (MasterIdListEntry currentEntry in masterIdList.list)
                        {
                            if (patientIdIn.SequenceEqual(currentEntry.patientId))
                            {
                                selectedEntry = currentEntry;
                                break;
                            }
                        }
                    }
                }
                catch { }
            }

            return selectedEntry;
        }

        /// <summary>
        /// Returns the stored entry object itself, not a copy, or null when nothing matches.
        /// Changes made to the returned object alter the in-memory list at once, but they reach the
        /// files only on a later WriteMasterIdList call.
        /// </summary>
        internal MasterIdListEntry GetMasterIdListEntry(string organizationIdIn, string patientIdIn)
        {
            MasterIdListEntry selectedEntry = null;
            if (!string.IsNullOrEmpty(patientIdIn))
            {
                try
                {
                    lock (masterIdList.listLock)
                    {
                        foreach (MasterIdListEntry currentEntry in masterIdList.list)
                        {
                            if (patientIdIn.SequenceEqual(currentEntry.patientId) && string.Compare(organizationIdIn, currentEntry.organizationId) == 0)
                            {
                                selectedEntry = currentEntry;
                                break;
                            }
                        }
                    }
                }
                catch { }
            }

            return selectedEntry;
        }

        /// <summary>
        /// Builds a new list of entries from all organizations that pass every active filter, kept
        /// in list order. Each entry's patient file is loaded through PatFileIO.GetPatFile, and
        /// entries whose file cannot be loaded are left out. The whole scan runs under listLock, so
        /// other list access waits while every file loads. An exception ends the scan, and the
        /// entries collected so far are returned.
        /// </summary>
        internal List<MasterIdListEntry> GetEntriesWithFiltersNoOrganizationId(
            bool archived,
            bool useArchivedFilter,
            bool inValmetraSystem,
            bool useInValmetraSystemFilter,
            string firstNameIn,
            string middleNameIn,
            string lastNameIn,
            string patientIdIn,
            string genderIn)
        {
            List<MasterIdListEntry> tempList = new List<MasterIdListEntry>();
            try
            {
                lock (masterIdList.listLock)
                {
                    foreach (MasterIdListEntry currentEntry in masterIdList.list)
                    {
                        PatFile entryPatFile = PatFileIO.GetPatFile(currentEntry.patFilePath);
                        if (entryPatFile == null)
                            continue;

                        if (useArchivedFilter)
                        {
                            if (currentEntry.archived != archived)
                                continue;
                        }
                        if (useInValmetraSystemFilter)
                        {
                            if (currentEntry.inValmetraSystem != inValmetraSystem)
                                continue;
                        }
                        // foundName starts true and is cleared once a name is accepted, or when
                        // there are neither names nor name filters. An entry whose foundName is
                        // still true is skipped below. foundOne is reused by the middle-name and
                        // last-name checks.
                        bool foundName = true;
                        bool foundOne = false;
                        bool bAllNamesBlank = String.IsNullOrEmpty(firstNameIn) && String.IsNullOrEmpty(middleNameIn) && String.IsNullOrEmpty(lastNameIn);
                        // An entry with no names passes the name step only when all three name
                        // filters are blank. Its foundName field then keeps whatever value it had
                        // before.
                        if (entryPatFile.namesList.Count == 0 && bAllNamesBlank)
                        {
                            foundName = false;
                        }
                        // Names are checked from the end of namesList back to the start, and the
                        // first one that satisfies every non-blank filter is taken. Example: with
                        // first-name filter "jo", last-name filter "sm" and names [Jon Smith, Joan
                        // Smythe] in that order, Joan Smythe is checked first and matches, so it
                        // becomes foundName.
                        for (int nameIndex = entryPatFile.namesList.Count - 1; nameIndex > -1;nameIndex--)
                        {
                            Name currentName = entryPatFile.namesList[nameIndex];
                            if (!bAllNamesBlank)
                            {
                                if (!String.IsNullOrEmpty(firstNameIn))
                                {
                                    // The first name is a case-insensitive prefix test against
                                    // givenNames[0] only. A name with no given names fails this
                                    // test.
                                    if (currentName.givenNames.Count == 0 || String.IsNullOrEmpty(currentName.givenNames[0]) || (!currentName.givenNames[0].ToLower().StartsWith(firstNameIn.ToLower())))
                                        continue;
                                }
                                if (!String.IsNullOrEmpty(middleNameIn))
                                {
                                    foundOne = false;
                                    // The middle name may match any given name after the first, by
                                    // prefix; givenNames[0] is never considered here.
                                    for (int i = 1; i < currentName.givenNames.Count; i++)
                                    {
                                        if(!String.IsNullOrEmpty(currentName.givenNames[i]) && (currentName.givenNames[i].ToLower().StartsWith(middleNameIn.ToLower())))
                                        {
                                            foundOne = true;
                                            break;
                                        }
                                    }
                                    if (!foundOne)
                                        continue;
                                }
                                if (!String.IsNullOrEmpty(lastNameIn))
                                {
                                    foundOne = false;
                                    // The last name matches if any family name starts with the
                                    // filter, ignoring case. The loop keeps scanning after a hit,
                                    // which does not change the result.
                                    for (int i = 0; i < currentName.familyNames.Count; i++)
                                    {
                                        if (!String.IsNullOrEmpty(currentName.familyNames[i]) && (currentName.familyNames[i].ToLower().StartsWith(lastNameIn.ToLower())))
                                        {
                                            foundOne = true;
                                            continue;
                                        }
                                    }
                                    if (!foundOne)
                                        continue;
                                }
                                // Writes the accepted name into the shared entry object, so every
                                // holder of that entry sees it, not just this result list.
                                currentEntry.foundName = currentName;
                                foundName = false;
                                break;
                            }
                            else
                            {
                                // name is in list, all filters are blank, so show this patient's name in search results without comparing the name
                                currentEntry.foundName = currentName;
                                foundName = false;
                                break;
                            }
                        }
                        if (foundName)
                        {
                            continue;
                        }
                        // The patient ID filter is a case-insensitive prefix test, so "ab" matches
                        // "AB123".
                        if (!String.IsNullOrEmpty(patientIdIn))
                        {
                            if (!currentEntry.patientId.ToLower().StartsWith(patientIdIn.ToLower()))
                                continue;
                        }
                        // A blank or "U" gender input turns this filter off. Any other value must
                        // equal the patient file's gender, compared case-sensitively.
                        if (!String.IsNullOrEmpty(genderIn) && String.Compare(genderIn, "U") != 0)
                        {
                            if (String.Compare(entryPatFile.gender, genderIn) != 0)
                                continue;
                        }
                        tempList.Add(currentEntry);
                    }
                }
            }
            catch { }
            return tempList;
        }
        /// <summary>
        /// Same search as GetEntriesWithFiltersNoOrganizationId, but limited to entries of one
        /// organization.
        /// </summary>
        internal List<MasterIdListEntry> GetEntriesWithFilters(
            string organizationIdIn,
            bool archived,
            bool useArchivedFilter,
            bool inValmetraSystem,
            bool useInValmetraSystemFilter,
            string firstNameIn,
            string middleNameIn,
            string lastNameIn,
            string patientIdIn,
            string genderIn)
        {
            List<MasterIdListEntry> tempList = new List<MasterIdListEntry>();
            try
            {
                lock (masterIdList.listLock)
                {
                    foreach (MasterIdListEntry currentEntry in masterIdList.list)
                    {
                        // The organization check runs before the patient file is loaded, so
                        // entries of other organizations cost no file read.
                        if (string.Compare(organizationIdIn, currentEntry.organizationId) != 0)
                            continue;

                        PatFile entryPatFile = PatFileIO.GetPatFile(currentEntry.patFilePath);
                        if (entryPatFile == null)
                            continue;

                        if (useArchivedFilter)
                        {
                            if (currentEntry.archived != archived)
                                continue;
                        }
                        if (useInValmetraSystemFilter)
                        {
                            if (currentEntry.inValmetraSystem != inValmetraSystem)
                                continue;
                        }
                        bool foundName = true;
                        bool foundOne = false;
                        bool bAllNamesBlank = String.IsNullOrEmpty(firstNameIn) && String.IsNullOrEmpty(middleNameIn) && String.IsNullOrEmpty(lastNameIn);
                        if (entryPatFile.namesList.Count == 0 && bAllNamesBlank)
                        {
                            foundName = false;
                        }
                        // Same backward scan as in the organization-free search: the first name
                        // from the end of namesList that passes every non-blank filter is used.
                        for (int nameIndex = entryPatFile.namesList.Count - 1; nameIndex > -1; nameIndex--)
                        {
                            Name currentName = entryPatFile.namesList[nameIndex];
                            if (!bAllNamesBlank)
                            {
                                if (!String.IsNullOrEmpty(firstNameIn))
                                {
                                    if (currentName.givenNames.Count == 0 || String.IsNullOrEmpty(currentName.givenNames[0]) || (!currentName.givenNames[0].ToLower().StartsWith(firstNameIn.ToLower())))
                                        continue;
                                }
                                if (!String.IsNullOrEmpty(middleNameIn))
                                {
                                    foundOne = false;
                                    for (int i = 1; i < currentName.givenNames.Count; i++)
                                    {
                                        if (!String.IsNullOrEmpty(currentName.givenNames[i]) && (currentName.givenNames[i].ToLower().StartsWith(middleNameIn.ToLower())))
                                        {
                                            foundOne = true;
                                            break;
                                        }
                                    }
                                    if (!foundOne)
                                        continue;
                                }
                                if (!String.IsNullOrEmpty(lastNameIn))
                                {
                                    foundOne = false;
                                    for (int i = 0; i < currentName.familyNames.Count; i++)
                                    {
                                        if (!String.IsNullOrEmpty(currentName.familyNames[i]) && (currentName.familyNames[i].ToLower().StartsWith(lastNameIn.ToLower())))
                                        {
                                            foundOne = true;
                                            continue;
                                        }
                                    }
                                    if (!foundOne)
                                        continue;
                                }
                                currentEntry.foundName = currentName;
                                foundName = false;
                                break;
                            }
                            else
                            {
                                // name is in list, all filters are blank, so show this patient's name in search results without comparing the name
                                currentEntry.foundName = currentName;
                                foundName = false;
                                break;
                            }
                        }
                        // Entries for which no name was accepted are dropped here, before the ID
                        // and gender checks.
                        if (foundName)
                        {
                            continue;
                        }
                        if (!String.IsNullOrEmpty(patientIdIn))
                        {
                            if (!currentEntry.patientId.ToLower().StartsWith(patientIdIn.ToLower()))
                                continue;
                        }
                        // As above, "U" or a blank value means no gender filtering.
                        if (!String.IsNullOrEmpty(genderIn) && String.Compare(genderIn, "U") != 0)
                        {
                            if (String.Compare(entryPatFile.gender, genderIn) != 0)
                                continue;
                        }
                        tempList.Add(currentEntry);
                    }
                }
            }
            catch { }
            return tempList;
        }

        /// <summary>
        /// Copies a summary of the patient file into the first entry that matches its patient ID
        /// and the organization. First, middle and last name come from the last element of
        /// namesList, gender comes from the file, and any missing part becomes an empty string.
        /// Example: a last name with givenNames [Ann] and no familyNames gives firstName "Ann" and
        /// lastName "", with middleName from CreateMiddleNameString. Saves under the lock and
        /// returns false if nothing matched, the save failed or an exception was caught.
        /// </summary>
        internal bool MasterIdListEntryPatientSetInfo(string organizationIdIn, PatFile patFileIn)
        {
            bool success = false;
            if (patFileIn != null && !string.IsNullOrEmpty(patFileIn.patientId))
            {
                try
                {
                    lock (masterIdList.listLock)
                    {
                        foreach (MasterIdListEntry currentEntry in masterIdList.list)
                        {
                            if (patFileIn.patientId.SequenceEqual(currentEntry.patientId) && string.Compare(organizationIdIn, currentEntry.organizationId) == 0)
                            {
                                if (patFileIn.namesList.Count > 0)
                                {
                                    Name lastName = patFileIn.namesList[patFileIn.namesList.Count - 1];
                                    if (lastName.givenNames.Count > 0)
                                    {
                                        currentEntry.firstName = lastName.givenNames[0];
                                        currentEntry.middleName = lastName.CreateMiddleNameString();
                                    }
                                    else
                                    {
                                        currentEntry.firstName = "";
                                        currentEntry.middleName = "";
                                    }
                                    if (lastName.familyNames.Count > 0)
                                    {
                                        // Only the first family name is kept, so familyNames
                                        // [Garcia, Lopez] gives lastName "Garcia".
                                        currentEntry.lastName = lastName.familyNames[0];
                                    }
                                    else
                                    {
                                        currentEntry.lastName = "";
                                    }
                                }
                                else
                                {
                                    currentEntry.firstName = "";
                                    currentEntry.middleName = "";
                                    currentEntry.lastName = "";
                                }
                                currentEntry.gender = patFileIn.gender;
                                success = WriteMasterIdList();
                                break;
                            }
                        }
                    }
                }
                catch { }
            }
            return success;
        }

        /// <summary>
        /// Renames the patient ID of the first matching entry and saves; patFilePath is left
        /// unchanged. It does not check whether newPatientId is already in use, so two entries of
        /// one organization can end up sharing an ID, and lookups would then return the earlier
        /// one. Both IDs must be non-empty.
        /// </summary>
        internal bool MasterIdListEntryPatientChangeId(string organizationIdIn, string patientId, string newPatientId)
        {
            bool success = false;
            if (!string.IsNullOrEmpty(patientId) && !string.IsNullOrEmpty(newPatientId))
            {
                try
                {
                    lock (masterIdList.listLock)
                    {
                        foreach (MasterIdListEntry currentEntry in masterIdList.list)
                        {
                            if (patientId.SequenceEqual(currentEntry.patientId) && string.Compare(organizationIdIn, currentEntry.organizationId) == 0)
                            {
                                currentEntry.patientId = newPatientId;
                                success = WriteMasterIdList();
                                break;
                            }
                        }
                    }
                }
                catch { }
            }
            return success;
        }

        /// <summary>
        /// Holds the entries together with the lock object that guards them. Every list access in
        /// this class locks listLock, while objLock only guards creation of the singleton.
        /// </summary>
        [Serializable()]
        internal class MasterIdList
        {
            internal List<MasterIdListEntry> list;
            internal object listLock;
        }

        /// <summary>
        /// One row of the list. firstName, middleName, lastName and gender are a cached summary set
        /// by MasterIdListEntryPatientSetInfo, while foundName is set by the filter searches to the
        /// name that matched.
        /// </summary>
        [Serializable()]
        internal class MasterIdListEntry
        {
            internal string patientId;
            internal string patFilePath;
            internal bool archived;
            internal bool inValmetraSystem;
            internal string firstName;
            internal string middleName;
            internal string lastName;
            internal string gender;
            internal Name foundName;
            /// <summary>
            /// Marked optional so streams written without this field still deserialize; such
            /// entries keep the "" set by SetDefaults.
            /// </summary>
            [OptionalField(VersionAdded = 2)]
            internal string organizationId;

            /// <summary>
            /// Starts with empty name fields and gender "U" until MasterIdListEntryPatientSetInfo
            /// fills them from the patient file; foundName stays null.
            /// </summary>
            internal MasterIdListEntry(string organizationIdIn, string patientIdIn, string pathIn, bool archivedIn, bool inValmetraSystemIn)
            {
                organizationId = organizationIdIn;
                patientId = patientIdIn;
                patFilePath = pathIn;
                archived = archivedIn;
                inValmetraSystem = inValmetraSystemIn;
                firstName = "";
                middleName = "";
                lastName = "";
                gender = "U";
            }

            /// <summary>
            /// Runs before the stream's field values are applied. organizationId is therefore ""
            /// when the stream lacks it and the stored value otherwise. An "" value matches only an
            /// organizationIdIn of "", because string.Compare does not treat null as equal to "".
            /// </summary>
            [OnDeserializing]
            private void SetDefaults(StreamingContext sc)
            {
                organizationId = "";
            }
        }
    }
}
