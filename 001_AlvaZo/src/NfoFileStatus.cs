namespace AlvaZo
{
    // Results of the .nfo file operations that the Manager sends back to the Agent

    enum NfoFileLockStatus
    {
        Acquired = 1
    }

    enum ChangeImageLabelStatus
    {
        Success = 1,
        FailToGetNfoFile = 2,
        FailToUpdateNfoFile = 3
    }

    enum PatientResponseFlag
    {
        PatientResetSucess = 1,
        PatientResetFailure = 2
    }
}
