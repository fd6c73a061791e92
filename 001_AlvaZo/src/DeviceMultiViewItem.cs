namespace AlvaZo
{
    /// <summary>
    ///     Queued for the multi view (DeviceContainer.deviceMultiViewQueue) when a device joins or leaves the current group.
    /// </summary>
    class DeviceMultiViewItem
    {
        internal const int COMMAND_INSERT = 0;
        internal const int COMMAND_REMOVE = 1;

        internal int command;
        internal string guid;
    }
}
