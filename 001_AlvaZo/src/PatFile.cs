/*
 * Holds one patient's demographic fields and the paths of that patient's .nfo records in a form
 * the .NET serializer can store. Names live in namesList, which is left out of the stored form.
 * PrepareForSave must therefore copy them into nameArray before saving, and ReturnFromSave must
 * rebuild the list after loading.
 */
using System;
using System.Collections.Generic;

namespace AlvaZo
{
    [Serializable]
    internal class PatFile
    {
        /// <summary>
        /// Not stored, so after loading this list is usable only once ReturnFromSave has run.
        /// </summary>
        [System.NonSerialized]
        internal List<Name> namesList = new List<Name>();

        /// <summary>
        /// Stored copy of namesList, filled only by PrepareForSave.
        /// </summary>
        private Name[] nameArray;

        internal string firstName;

        internal string lastName;

        internal string middleName;

        internal string patientId;

        internal string patientAccountNumber;

        internal string roomNumber;

        internal string ssn;

        internal string religion;

        internal string maritalStatus;

        internal string gender;

        internal string dob;

        internal string patientClass;

        internal DateTime lastUpdateTimeStamp;

        internal List<string> nfoFilesList;

        internal bool fromExternalSystem;

        internal string fhirFilePath;

        internal PatFile()
        {
            nfoFilesList = new List<string>();
            firstName = string.Empty;
            lastName = string.Empty;
            middleName = string.Empty;
            patientId = string.Empty;
            patientAccountNumber = string.Empty;
            roomNumber = string.Empty;
            ssn = string.Empty;
            religion = string.Empty;
            maritalStatus = string.Empty;
            dob = string.Empty;
            patientClass = string.Empty;
            gender = "U";
            lastUpdateTimeStamp = System.DateTime.Now;
            fromExternalSystem = false;
        }

        /// <summary>
        /// Each Name prepares itself, then the list is snapshotted into nameArray; later changes to
        /// the list are not saved until this runs again.
        /// </summary>
        internal void PrepareForSave()
        {
            foreach (Name name in namesList)
            {
                name.PrepareForSave();
            }
            nameArray = namesList.ToArray();
        }

        /// <summary>
        /// When no names were saved, a single Name is built from the first, middle and last name
        /// fields if any of them is non-blank. Otherwise each restored Name runs its own
        /// ReturnFromSave.
        /// </summary>
        internal void ReturnFromSave()
        {
            namesList = new List<Name>();
            if (nameArray != null && nameArray.Length > 0)
                namesList.AddRange(nameArray);
            if (namesList.Count == 0)
            {
                if (!string.IsNullOrWhiteSpace(firstName) || !string.IsNullOrWhiteSpace(middleName) || !string.IsNullOrWhiteSpace(lastName))
                {
                    namesList.Add(new Name(firstName, middleName, lastName));
                }
            }
            else
            {
                foreach (Name name in namesList)
                {
                    name.ReturnFromSave();
                }
            }
        }

        /// <summary>
        /// Linear search using Name.AreNamesEqual; an empty list gives false.
        /// </summary>
        internal static bool DoesListContainName(List<Name> incomingNames, Name newName)
        {
            foreach (Name incomingName in incomingNames)
            {
                if (Name.AreNamesEqual(incomingName, newName))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
