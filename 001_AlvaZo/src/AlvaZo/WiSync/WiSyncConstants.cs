using PrideTia.Protobufs;

namespace AlvaZo
{
    /// <summary>
    ///     Header.Resource of the WiSync control panel's requests: the common resources by the panel's names.
    /// </summary>
    internal enum ResourceEnum
    {
        Commit = (int)CommonResources.Bandwidth,
        Lookup = (int)CommonResources.Find,
        KeyList = (int)CommonResources.Key,
        FriendlyID = (int)CommonResources.FriendlyId,
        WifiProfileList = (int)CommonResources.WifiProfile
    }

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
