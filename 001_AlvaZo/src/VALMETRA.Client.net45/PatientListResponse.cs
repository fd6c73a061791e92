namespace AlvaZo
{
    // One patient of the list the Manager sends (TCPClientProcessPatient)
    internal class PatientListResponse
    {
        internal string firstName;
        internal string middleName;
        internal string lastName;
        internal string patientID;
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
