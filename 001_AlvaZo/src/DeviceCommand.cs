using PrideTia.Protobufs;

namespace AlvaZo
{
    /// <summary>
    ///     A command sent to a device and not yet acknowledged: Device.HandleCommands counts its timer up once a
    ///     second and sends it again after timeoutTime seconds, at most 3 times.
    /// </summary>
    internal class DeviceCommand
    {
        // The common commands, sent as the Header.Resource of their message.
        internal const int COMMAND_BANDWIDTH = (int)CommonResources.Bandwidth;
        internal const int COMMAND_FIND = (int)CommonResources.Find;
        internal const int COMMAND_KEYS = (int)CommonResources.Key;
        internal const int COMMAND_FRIENDLY_ID = (int)CommonResources.FriendlyId;
        internal const int COMMAND_TIME = (int)CommonResources.Time;
        internal const int COMMAND_WIFI_PROFILE = (int)CommonResources.WifiProfile;
        internal const int COMMAND_VERSION = (int)CommonResources.VersionInfo;

        internal byte[] commandData;
        internal int commandType;
        internal int timer;
        internal int timeoutTime = 5;
        internal int retries;
        internal bool isSerial;
        internal bool isCommon;
        internal bool isRemote;
    }
}
