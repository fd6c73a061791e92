namespace AlvaZo
{
    // First bytes of the data the Manager relays from remote modules, as the cellular server builds them
    // ([0x06, 0x03, ...]): the source identifier the Agents accept, then the kind of data (0x03 cellular).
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
