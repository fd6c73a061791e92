using System;

namespace AlvaZo
{
    // One patient of the list the Manager sends (TCPClientProcessPatient)
    internal class PatientListResponse : IComparable
    {
        internal string firstName;
        internal string middleName;
        internal string lastName;
        internal string patientID;

        // Orders the Historical Data View's patient list as its sort box says (HistoricalDataPanel.sortMode):
        // patient ID, first name or last name, each ascending then descending.
        public int CompareTo(object obj)
        {
            PatientListResponse p = (PatientListResponse)obj;
            switch (HistoricalDataPanel.sortMode)
            {
                case 1: return -String.Compare(patientID, p.patientID);
                case 2: return String.Compare(firstName, p.firstName);
                case 3: return -String.Compare(firstName, p.firstName);
                case 4: return String.Compare(lastName, p.lastName);
                case 5: return -String.Compare(lastName, p.lastName);
                default: return String.Compare(patientID, p.patientID);
            }
        }
    }

    // What the patient list asked of the Manager is filtered by: empty names and ID, gender 'U' and not archived match all
    internal class PatientListFilter
    {
        internal string firstName = "";
        internal string middleName = "";
        internal string lastName = "";
        internal string patientID = "";
        internal char gender = 'U';
        internal byte archived = 0;
    }
}
