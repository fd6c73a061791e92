using System;
using System.IO;

namespace PrideTia.Framing
{
    /// <summary>
    ///   Reads frames out of the bytes received so far.
    /// </summary>
    public class FrameReader
        : IDisposable
    {
        public FrameReader(MemoryStream stream)
        {
            this.BaseStream = stream;
        }

        public MemoryStream BaseStream { get; private set; }

        /// <summary>
        ///   Reads the first complete frame from the current position on and leaves the position after it;
        ///   bytes before it that are not a frame (noise, a frame with a wrong CRC) are skipped. Returns null
        ///   when there is none yet, with the position at the start of the incomplete frame, if any.
        /// </summary>
        public Frame ReadFrame()
        {
            byte[] data = this.BaseStream.ToArray();
            int offset = (int)this.BaseStream.Position;
            for (; offset < data.Length - 1; offset++)
            {
                if (data[offset] != Frame.Sync0 || data[offset + 1] != Frame.Sync1)
                {
                    continue;
                }
                if (data.Length - offset < Frame.HeaderSize || data.Length - offset < Frame.GetLength(data, offset))
                {
                    break;
                }
                Frame frame = Frame.FromByteArray(data, offset);
                if (frame != null)
                {
                    this.BaseStream.Position = offset + Frame.GetLength(data, offset);
                    return frame;
                }
            }
            this.BaseStream.Position = offset;
            return null;
        }

        public void Dispose()
        {
            this.BaseStream.Dispose();
        }
    }
}
