namespace AlvaZo
{
    /// <summary>
    ///     Values in WiCap packets.
    /// </summary>
    internal static class Packet
    {
        // Byte 0 of a command to a WiCap.
        internal enum HostCommands
        {
            SPECIFIC_DEVICE_CONTROL = 0x01
        }
    }

    internal static class Xpod
    {
        // Live record byte 15: 0 blanks SpO2, PR and pleth.
        internal enum XpodDataValid
        {
            XPOD_DATA_INVALID = 0
        }

        // Live record byte 251, bit 7 (xpod) and bit 0 (CO2).
        internal enum XpodWarning
        {
            TRUE = 1
        }
    }

    internal static class Co2
    {
        // Live record byte 11.
        internal enum Co2Status
        {
            Ok = 0
        }
    }
}
