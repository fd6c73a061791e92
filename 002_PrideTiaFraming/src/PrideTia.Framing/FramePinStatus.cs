namespace PrideTia.Framing
{
    /// <summary>
    ///   Values of FrameHeader.PinEnabled.
    /// </summary>
    public static class FramePinStatus
    {
        public const int Disabled = 0;
    }
}
