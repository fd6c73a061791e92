/*
 * Holds one image's name, type byte, size in KB, timestamp and encoded entry length for file-list
 * replies.
 */
using System;

namespace AlvaZo
{
    internal class FileEntry
    {
        internal string fileName;
        internal byte fileType;
        internal int fileSizeInKB;
        internal DateTime timestamp;
        internal int totalLength;
        internal string title;
    }
}
