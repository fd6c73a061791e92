using System;

namespace PrideTia.Framing
{
    /// <summary>
    ///   Appends the CRC-32 of the data (big-endian); unwrapping checks and removes it.
    /// </summary>
    public class Crc32Wrapper
        : IWrapper
    {
        public WrapperType WrapperType
        {
            get { return WrapperType.Crc32; }
        }

        public byte[] Wrap(byte[] buffer)
        {
            if (buffer == null) throw new WrapperException("No data to wrap.");

            byte[] wrapped = new byte[buffer.Length + 4];
            Array.Copy(buffer, wrapped, buffer.Length);
            CRC32.WriteCRC32(wrapped, 0, buffer.Length);
            return wrapped;
        }

        public byte[] Unwrap(byte[] buffer)
        {
            if (buffer == null) throw new WrapperException("No data to unwrap.");
            if (!CRC32.ValidateCRC32(buffer, 0, buffer.Length)) throw new WrapperException("CRC32 mismatch.");

            byte[] data = new byte[buffer.Length - 4];
            Array.Copy(buffer, data, data.Length);
            return data;
        }
    }
}
