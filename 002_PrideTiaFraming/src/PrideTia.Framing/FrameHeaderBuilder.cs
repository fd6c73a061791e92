namespace PrideTia.Framing
{
    /// <summary>
    ///   Builds the header of a frame whose content is already wrapped.
    /// </summary>
    public class FrameHeaderBuilder
    {
        private readonly FrameHeader header = new FrameHeader();

        public FrameHeaderBuilder WithContentLength(int contentLength)
        {
            this.header.ContentLength = contentLength;
            return this;
        }

        public FrameHeaderBuilder WithWrapperTypeValue(int wrapperTypeValue)
        {
            this.header.WrapperTypeValue = wrapperTypeValue;
            return this;
        }

        public FrameHeaderBuilder WithDeviceTypeValue(int deviceTypeValue)
        {
            this.header.DeviceTypeValue = deviceTypeValue;
            return this;
        }

        public FrameHeaderBuilder WithHardwareId(HardwareId hardwareId)
        {
            this.header.HardwareId = hardwareId;
            return this;
        }

        public FrameHeaderBuilder WithFrameDirection(FrameDirection frameDirection)
        {
            this.header.FrameDirection = frameDirection;
            return this;
        }

        public FrameHeader Build()
        {
            return this.header;
        }
    }
}
