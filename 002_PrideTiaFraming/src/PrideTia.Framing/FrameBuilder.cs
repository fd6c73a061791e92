namespace PrideTia.Framing
{
    /// <summary>
    ///   Builds a frame from a payload: Build() wraps the payload with the wrapper and fills in
    ///   the content length and wrapper type.
    /// </summary>
    public class FrameBuilder
    {
        private readonly byte[] payload;
        private readonly IWrapper wrapper;
        private readonly FrameHeader header = new FrameHeader();

        public FrameBuilder(byte[] payload, IWrapper wrapper)
        {
            this.payload = payload;
            this.wrapper = wrapper;
        }

        public FrameBuilder WithDeviceTypeValue(int deviceTypeValue)
        {
            this.header.DeviceTypeValue = deviceTypeValue;
            return this;
        }

        public FrameBuilder WithFrameDirection(FrameDirection frameDirection)
        {
            this.header.FrameDirection = frameDirection;
            return this;
        }

        public FrameBuilder WithPinEnabled(int pinEnabled)
        {
            this.header.PinEnabled = pinEnabled;
            return this;
        }

        public FrameBuilder WithHardwareId(HardwareId hardwareId)
        {
            this.header.HardwareId = hardwareId;
            return this;
        }

        /// <exception cref="WrapperException">Thrown if the wrapper fails to wrap the payload.</exception>
        public Frame Build()
        {
            byte[] content = this.wrapper.Wrap(this.payload);
            this.header.ContentLength = content.Length;
            this.header.WrapperTypeValue = (int)this.wrapper.WrapperType;
            return new Frame(this.header, content);
        }
    }
}
