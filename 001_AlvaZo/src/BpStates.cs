namespace AlvaZo
{
    /// <summary>
    ///     Values of Device.takingBp: 0 = not taking (CommandPacket.StopBp), 1 = taking, 2 = first after start-up.
    /// </summary>
    internal static class BpStates
    {
        internal const uint BP_FIRST_AFTER_STARTUP = 2;
    }

    internal static class CommandPacket
    {
        // takingBp after a stop BP command: the BP button offers to start one.
        internal const uint StopBp = 0;
    }
}
