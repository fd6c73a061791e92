namespace PrideTia.Framing
{
    /// <summary>
    ///   What a frame says about its content (see the layout in Frame.cs). Made by FrameHeaderBuilder,
    ///   FrameBuilder or when a frame is read.
    /// </summary>
    public class FrameHeader
    {
        internal FrameHeader()
        {
            this.PinEnabled = FramePinStatus.Disabled;
            this.HardwareId = new HardwareId(uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue);
        }

        public int ContentLength { get; internal set; }

        public int WrapperTypeValue { get; internal set; }

        public int DeviceTypeValue { get; internal set; }

        public FrameDirection FrameDirection { get; internal set; }

        /// <summary>
        ///   1 when the device encrypts with the keys of its PIN, else 0 (FramePinStatus.Disabled).
        /// </summary>
        public int PinEnabled { get; internal set; }

        /// <summary>
        ///   The device the frame comes from or goes to; all ones (the default) for any device.
        /// </summary>
        public HardwareId HardwareId { get; internal set; }
    }
}
