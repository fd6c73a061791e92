namespace AlvaZo
{
    internal static class DeviceController
    {
        /// <summary>
        ///     What a fault item (DeviceFaultViewItem) shows about a file fetched from the Manager.
        /// </summary>
        internal enum DEVICE_FAULTS
        {
            NORMAL = 0,
            FILE_REQUESTED = 1,
            FILE_RECEIVED = 2,
            FILE_MISSING = 3,
            PROGRAM_ERROR = 4
        }
    }
}
