namespace PrideTia.Framing
{
    /// <summary>
    ///   Leaves the data as it is.
    /// </summary>
    public class EmptyWrapper
        : IWrapper
    {
        public WrapperType WrapperType
        {
            get { return WrapperType.Empty; }
        }

        public byte[] Wrap(byte[] buffer)
        {
            if (buffer == null) throw new WrapperException("No data to wrap.");
            return buffer;
        }

        public byte[] Unwrap(byte[] buffer)
        {
            if (buffer == null) throw new WrapperException("No data to unwrap.");
            return buffer;
        }
    }
}
