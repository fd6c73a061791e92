// Byte layout of a frame (numbers big-endian):
//
//   offset   size  field
//   0        2     sync bytes 0xA5 0x5A
//   2        4     content length N
//   6        2     wrapper type value (WrapperType: how the content is wrapped)
//   8        2     device type value
//   10       1     frame direction (FrameDirection)
//   11       1     PIN status (0 = disabled, 1 = enabled)
//   12       16    hardware id: Hid0, Hid1, Hid2, Hid3 (4 bytes each)
//   28       N     content: the payload as the wrapper wrapped it
//   28 + N   4     CRC-32 of bytes 0 .. 27 + N
//
// A frame is 32 bytes longer than its content: a 1024-byte block wrapped with Aes128Cbc
// (16 bytes IV + 1040 bytes ciphertext) travels in a frame of 1088 bytes.
using System;

namespace PrideTia.Framing
{
    /// <summary>
    ///   A frame: a header and the wrapped content it describes.
    /// </summary>
    public class Frame
    {
        internal const int HeaderSize = 28;
        internal const byte Sync0 = 0xA5;
        internal const byte Sync1 = 0x5A;

        public Frame(FrameHeader header, byte[] content)
        {
            this.Header = header;
            this.Content = content;
        }

        public FrameHeader Header { get; private set; }

        public byte[] Content { get; private set; }

        public byte[] ToByteArray()
        {
            byte[] bytes = new byte[HeaderSize + this.Content.Length + 4];
            bytes[0] = Sync0;
            bytes[1] = Sync1;
            WriteUInt32(bytes, 2, (uint)this.Content.Length);
            bytes[6] = (byte)(this.Header.WrapperTypeValue >> 8);
            bytes[7] = (byte)this.Header.WrapperTypeValue;
            bytes[8] = (byte)(this.Header.DeviceTypeValue >> 8);
            bytes[9] = (byte)this.Header.DeviceTypeValue;
            bytes[10] = (byte)this.Header.FrameDirection;
            bytes[11] = (byte)this.Header.PinEnabled;
            Array.Copy(this.Header.HardwareId.ToByteArray(), 0, bytes, 12, 16);
            Array.Copy(this.Content, 0, bytes, HeaderSize, this.Content.Length);
            CRC32.WriteCRC32(bytes, 0, HeaderSize + this.Content.Length);
            return bytes;
        }

        public static Frame FromByteArray(byte[] data)
        {
            return FromByteArray(data, 0);
        }

        /// <summary>
        ///   Reads the frame that starts at offset. Returns null while the data holds no complete frame there,
        ///   and for bytes that are not a frame (no sync bytes, wrong CRC).
        /// </summary>
        public static Frame FromByteArray(byte[] data, int offset)
        {
            if (data.Length - offset < HeaderSize || data[offset] != Sync0 || data[offset + 1] != Sync1)
            {
                return null;
            }
            long length = GetLength(data, offset);
            if (length < HeaderSize + 4 || data.Length - offset < length || !CRC32.ValidateCRC32(data, offset, (int)length))
            {
                return null;
            }

            FrameHeader header = new FrameHeader
            {
                ContentLength = (int)length - HeaderSize - 4,
                WrapperTypeValue = data[offset + 6] << 8 | data[offset + 7],
                DeviceTypeValue = data[offset + 8] << 8 | data[offset + 9],
                FrameDirection = (FrameDirection)data[offset + 10],
                PinEnabled = data[offset + 11],
                HardwareId = new HardwareId(ReadUInt32(data, offset + 12), ReadUInt32(data, offset + 16), ReadUInt32(data, offset + 20), ReadUInt32(data, offset + 24))
            };
            byte[] content = new byte[header.ContentLength];
            Array.Copy(data, offset + HeaderSize, content, 0, content.Length);
            return new Frame(header, content);
        }

        /// <summary>
        ///   Length of the whole frame whose header starts at offset, as its content length field gives it.
        /// </summary>
        internal static long GetLength(byte[] data, int offset)
        {
            return HeaderSize + (long)(int)ReadUInt32(data, offset + 2) + 4;
        }

        internal static uint ReadUInt32(byte[] data, int offset)
        {
            return (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
        }

        internal static void WriteUInt32(byte[] data, int offset, uint value)
        {
            data[offset] = (byte)(value >> 24);
            data[offset + 1] = (byte)(value >> 16);
            data[offset + 2] = (byte)(value >> 8);
            data[offset + 3] = (byte)value;
        }
    }
}
