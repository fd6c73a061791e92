/*
 * Writes one chunk of image data at a given byte offset in a file and returns the offset for the
 * next chunk, so a caller can build a file piece by piece.
 */
using System.IO;

namespace AlvaZo
{
    static class JpgFileIO
    {
        /// <summary>
        /// Without truncating the file, writes the first chunkSize bytes of imageData at offset.
        /// Example: offset 4096 with chunkSize 1024 gives offsetOut 5120. No lock is taken, and any
        /// failure returns false with offsetOut left at 0.
        /// </summary>
        internal static bool SaveData(byte[] imageData, int chunkSize, string filePath, uint offset, ref uint offsetOut)
        {
           bool success = false;
           offsetOut = 0;

           // Write image bytes
            try
            {
                using (FileStream stream = File.Open(filePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                {                    
                    stream.Seek(offset, SeekOrigin.Begin);

                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        writer.Write(imageData ,0 , chunkSize);
                    }
                    offsetOut = (uint)(offset + chunkSize);
                    success = true;
                }
            }

            catch
            {
                return success;
            }

            return success;
        }
    }
}
