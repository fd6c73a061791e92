namespace AlvaZo
{
    // First bytes of the data that the Manager relays from remote (cellular, satellite) modules, as the
    // cellular server builds them: 0x06 (the source the Agents accept), 0x03 for cellular datagrams.
    static class RemoteModuleRelayData
    {
        internal enum DataSourceIdentifiers
        {
            CELLULAR_RELAY = 0x06
        }

        internal enum RelayDataType
        {
            SATELLITE_DATAGRAMS = 0x04
        }
    }
}
