/*
 * Holds one additional file for upload: its bytes, a snapshot-or-continue type flag and a retry
 * count.
 */
using System.Security.Cryptography;

namespace AlvaZo
{
    class AdditionalFileUpload
    {
        internal const byte SNAPSHOT_FILE_TYPE = 0x00;
        internal const byte CONTINUE_FILE_TYPE = 0x01;

        internal byte[] data;
        internal byte fileType;
        internal byte retryCount = 0;
    }
}
