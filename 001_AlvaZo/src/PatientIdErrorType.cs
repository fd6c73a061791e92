namespace AlvaZo
{
    // Why the Manager did not set a device's patient ID (Device.patientIdErrorType holds the Manager's reply: 1 when set)
    static class PatientIdErrorType
    {
        internal const byte CouldNotSendPatientId = 0;
        internal const byte PatientIdAlreadyExists = 2;
    }
}
