namespace AlvaZo
{
    /// <summary>
    ///     What a fault item (DeviceFaultViewItem) shows about a file fetched from the Manager; the codes
    ///     are those the historical data panels give it for the same steps (255: nothing to show).
    /// </summary>
    internal enum FileFetchStep
    {
        NORMAL = 255,
        FILE_REQUESTED = 1,
        FILE_RECEIVED = 8,
        FILE_MISSING = 9,
        PROGRAM_ERROR = 10
    }
}
