namespace AlvaZo
{
    /// <summary>
    ///     Header.Status of a device's response: 1 is success (Device.cs), anything else a failure.
    /// </summary>
    internal enum ResponseStatus
    {
        Failure = 0
    }

    internal static class HwAsset
    {
        /// <summary>
        ///     Frame device types of what is not a PrideTia device (PrideTia.Framing.DeviceType ends at 14), such as
        ///     the WiSync tool on a phone, which the program stands for when it commands the WiSync master.
        /// </summary>
        internal enum DeviceType
        {
            DevTypeAndroidPhone = 15
        }
    }
}
