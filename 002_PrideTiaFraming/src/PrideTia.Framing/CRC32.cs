namespace PrideTia.Framing
{
    /// <summary>
    ///   CRC-32 (IEEE 802.3: reflected polynomial 0xEDB88320, initial value and final XOR 0xFFFFFFFF).
    ///   The CRC of a block is stored big-endian in the 4 bytes that follow it.
    /// </summary>
    public static class CRC32
    {
        /// <summary>
        ///   Calculates the CRC-32 of length bytes of buffer from offset into crc (its incoming value is not used).
        /// </summary>
        public static void CalculateCRC32(byte[] buffer, int offset, int length, ref uint crc)
        {
            uint value = 0xFFFFFFFF;
            for (int i = offset; i < offset + length; i++)
            {
                value ^= buffer[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    value = (value >> 1) ^ ((value & 1) * 0xEDB88320);
                }
            }
            crc = ~value;
        }

        /// <summary>
        ///   Tells whether the last 4 of the length bytes from offset hold, big-endian, the CRC-32 of the bytes before them.
        /// </summary>
        public static bool ValidateCRC32(byte[] buffer, int offset, int length)
        {
            if (length < 4)
            {
                return false;
            }
            uint crc = 0;
            CalculateCRC32(buffer, offset, length - 4, ref crc);
            return crc == Frame.ReadUInt32(buffer, offset + length - 4);
        }

        /// <summary>
        ///   Writes, big-endian, the CRC-32 of length bytes of buffer from offset into the 4 bytes that follow them.
        /// </summary>
        internal static void WriteCRC32(byte[] buffer, int offset, int length)
        {
            uint crc = 0;
            CalculateCRC32(buffer, offset, length, ref crc);
            Frame.WriteUInt32(buffer, offset + length, crc);
        }
    }
}
