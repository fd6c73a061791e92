using PrideTia.Protobufs;

namespace AlvaZo
{
    /// <summary>
    ///     WiSyncSettings.GetKeyBytes choices named as the WiSync uses them: it encrypts what it sends with its
    ///     outbound key, which the program decrypts with (0), and decrypts what it receives with its inbound key,
    ///     which the program encrypts with (1); both sign with the HMAC key (2).
    /// </summary>
    internal enum AES128Cert
    {
        Aes128Outbound = 0,
        Aes128hmacInbound = 1,
        Aes128hmac = 2
    }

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
