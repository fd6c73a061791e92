/*
 * Wraps the program's file access behind two locks and runs background housekeeping. The singleton
 * INSTANCE is created on first use, and creating it starts a thread that deletes client temp and
 * data files nobody has accessed for a day. StartServerThread adds a second hourly thread which,
 * when the server settings allow it, prunes orphaned .nfo files and dead .pat list entries and
 * archives patients that have been idle too long. Static Safe* helpers lock clientFileLock around
 * single file operations and report failure as false or null instead of throwing. Serialization,
 * server and backup path changes, and backup and restore work synchronize on serverFileLock.
 * HandleDataPath relocates a folder before it stores the new path, and backups and restores run on
 * BackgroundWorker threads that zip or unzip the server folder's subfolders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.ComponentModel;
using System.IO.Compression;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Lazily created singleton. Its static helpers reach the shared locks through INSTANCE, so the
    /// first call to any of them also starts the client cleanup thread.
    /// </summary>
    class FileIO
    {
        /// <summary>
        /// Created once, under objLock, by the INSTANCE getter.
        /// </summary>
        private static FileIO instance = null;
        /// <summary>
        /// Guards only the creation of the instance, not any file access.
        /// </summary>
        private static object objLock = new object();
        private Thread clientFileThread = null;
        /// <summary>
        /// Null until StartServerThread is first called. The constructor starts only the client
        /// thread.
        /// </summary>
        private Thread serverFileThread = null;

        /// <summary>
        /// Values for HandleDataPath's pathType argument; any other value makes it return false.
        /// </summary>
        internal const int CLIENT = 0;
        internal const int SERVER = 1;
        internal const int BACKUPS = 2;
        /// <summary>
        /// Hands the backup zip path from RestoreFromBackupInBackground to
        /// HandleRecoveryFromBackups, which reads it on the worker thread.
        /// </summary>
        internal string zipFileName = null;

        /// <summary>
        /// Subfolder names under the server folder. The restore code creates these and fills them
        /// from inner zips of the same name.
        /// </summary>
        internal const string ARCHIVED = "archived";
        internal const string BIN = "bin";
        internal const string DATA = "data";
        internal const string LOG = "log";
        internal const string FW = "fw";
        internal const string PLUGINS = "plugins";
        internal const string TEMP = "temp";
        internal const string TCCC = "tccc";

        /// <summary>
        /// Held around single client-side file operations by the Safe* helpers, during client path
        /// changes and in MoveSubfolderFiles. Monitor locks are re-entrant, so a holder may call a
        /// Safe* helper without deadlocking.
        /// </summary>
        internal object clientFileLock = new object();
        /// <summary>
        /// Held by serialization, server and backup path changes, and backup and restore. Wherever
        /// this file holds both locks, it takes this one first and clientFileLock second through a
        /// nested Safe* call.
        /// </summary>
        internal object serverFileLock = new object();

        /// <summary>
        /// Marked as a background thread so the client thread does not keep the process alive on
        /// exit.
        /// </summary>
        private FileIO()
        {
            clientFileThread = new Thread(FileThread);
            clientFileThread.IsBackground = true;
            clientFileThread.Start();
        }

        internal static FileIO INSTANCE
        {
            get
            {
                // Checking and assigning under the same lock means two threads that arrive at once
                // still get one instance and one cleanup thread.
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new FileIO();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Repeated calls while the thread is alive do nothing. A thread that has finished is
        /// replaced by a new one.
        /// </summary>
        internal void StartServerThread()
        {
            if (serverFileThread == null || !serverFileThread.IsAlive)
            {
                serverFileThread = new Thread(ServerFileThread);
                serverFileThread.IsBackground = true;
                serverFileThread.Start();
            }
        }

        internal void StopServerThread()
        {
            if (serverFileThread != null && serverFileThread.IsAlive)
            {
                // Interrupt raises ThreadInterruptedException in the server thread at its next
                // blocking wait, which here is its hourly Sleep.
                serverFileThread.Interrupt();
            }
        }

        /// <summary>
        /// Writes buffer[0..length) into filePath starting at byte offset. The file is opened with
        /// OpenOrCreate and is never truncated, so bytes beyond offset+length are kept. Writing 4
        /// bytes at offset 10 into a 100-byte file leaves it 100 bytes long. Exceptions come back
        /// as false.
        /// </summary>
        internal static bool SafeSave(string filePath, byte[] buffer, long offset, int length)
        {
            bool success = false;

            lock (INSTANCE.clientFileLock)
            {
                try
                {
                    // FileShare.ReadWrite lets other handles read and write the file while this
                    // one is open. The lock orders only callers that go through this class.
                    using (FileStream file = File.Open(filePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                    {
                        // An offset past the current end extends the file when the write happens.
                        file.Seek(offset, SeekOrigin.Begin);

                        using (BinaryWriter theWriter = new BinaryWriter(file))
                        {
                            // The writer's Dispose also disposes the FileStream. Leaving the outer
                            // using afterwards is harmless, because disposing a stream twice is
                            // allowed.
                            theWriter.Write(buffer, 0, length);
                            success = true;
                        }
                    }
                }
                catch
                {
                    return success;
                }
            }

            return success;
        }

        /// <summary>
        /// Reads up to length bytes from offset into the start of buffer and stores the actual
        /// count in bytesReadOut. That count may be smaller than length near the end of the file,
        /// and it is 0 when offset is at or past the end.
        /// </summary>
        internal static bool SafeRead(string filePath, byte[] buffer, long offset, int length, ref int bytesReadOut)
        {
            bool success = false;
            // Reset first, so any early failure leaves the caller with zero bytes read.
            bytesReadOut = 0;

            lock (INSTANCE.clientFileLock)
            {
                try
                {
                    using (FileStream file = File.Open(filePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    {
                        file.Seek(offset, SeekOrigin.Begin);

                        using (BinaryReader reader = new BinaryReader(file))
                        {
                            // A single Read call, so a short count does not by itself mean the end
                            // of the file was reached.
                            bytesReadOut = reader.Read(buffer, 0, length);
                            success = true;
                        }
                    }
                }
                catch
                {
                    return success;
                }
            }

            return success;
        }

        /// <summary>
        /// A file that is already missing counts as success. Only a failed File.Delete returns
        /// false, and that failure is logged.
        /// </summary>
        internal static bool SafeDelete(string fileName)
        {
            lock (INSTANCE.clientFileLock)
            {
                // The existence check and the delete run under the same lock, so other Safe*
                // callers cannot create or remove the file in between.
                if (!File.Exists(fileName))
                {
                    return true;
                }

                try
                {
                    File.Delete(fileName);
                    return true;
                }
                catch
                {
                    Log.WriteErrorLogEntry("Failed to delete file: " + fileName);
                    return false;
                }
            }
        }

        /// <summary>
        /// With overWrite false, an existing destination makes File.Copy throw, and that case is
        /// logged and returned as false.
        /// </summary>
        internal static bool SafeCopy(string sourceFileName, string destFileName, bool overWrite)
        {
            lock (INSTANCE.clientFileLock)
            {
                try
                {
                    File.Copy(sourceFileName, destFileName, overWrite);
                    return true;
                }
                catch
                {
                    Log.WriteErrorLogEntry("Failed to copy file: " + sourceFileName + " to: " + destFileName);
                    return false;
                }
            }
        }

        /// <summary>
        /// File.Move throws when the destination already exists, so that case comes back as false
        /// and is logged.
        /// </summary>
        internal static bool SafeMove(string sourceFileName, string destFileName)
        {
            lock (INSTANCE.clientFileLock)
            {
                try
                {
                    File.Move(sourceFileName, destFileName);
                    return true;
                }
                catch
                {
                    Log.WriteErrorLogEntry("Failed to move file: " + sourceFileName + " to: " + destFileName);
                    return false;
                }
            }
        }

        /// <summary>
        /// Changes only the path string and never touches the disk. Returns null when
        /// Path.ChangeExtension throws, for example on invalid path characters.
        /// </summary>
        internal static string SafeChangeExtension(string fileName, string newExtention)
        {
            string newPath = null;

            lock (INSTANCE.clientFileLock)
            {
                try
                {
                    newPath = Path.ChangeExtension(fileName, newExtention);
                }
                catch
                {
                    Log.WriteErrorLogEntry("Failed to change extention for file: " + fileName + " ext: " + newExtention);
                }
            }

            return newPath;
        }

        /// <summary>
        /// Whole kilobytes, rounded down by integer division: a file of 1500 bytes gives 1. Files
        /// under 1024 bytes, missing files and errors all give 0, so 0 cannot tell these cases
        /// apart.
        /// </summary>
        internal static int GetFileSizeInKB(string filePath)
        {
            int lengthInKb = 0;

            try
            {
                if (File.Exists(filePath))
                {
                    FileInfo info = new FileInfo(filePath);
                    lengthInKb = (int)(info.Length / 1024);
                }

                return lengthInKb;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Size in bytes without taking a lock. A missing file or an exception gives 0, the same as
        /// an empty file.
        /// </summary>
        internal static long GetFileSize(string filePath)
        {
            long length = 0;

            try
            {
                if (File.Exists(filePath))
                {
                    FileInfo info = new FileInfo(filePath);
                    length = info.Length;
                }

                return length;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the file's creation time, not its last write time.
        /// </summary>
        internal static DateTime GetFileTimeStamp(string filePath)
        {
            // DateTime.MaxValue marks a missing file or a failure, so callers that subtract this
            // value from now get a negative span.
            DateTime stamp = DateTime.MaxValue;

            try
            {
                if (File.Exists(filePath))
                {
                    FileInfo info = new FileInfo(filePath);
                    stamp = info.CreationTime;
                }

                return stamp;
            }
            catch
            {
                return stamp;
            }
        }

        /// <summary>
        /// Replaces the whole file with the BinaryFormatter image of obj and returns false on any
        /// exception.
        /// </summary>
        internal static bool Serialize(string filePath, object obj)
        {
            lock (INSTANCE.serverFileLock)
            {
                Stream stream = null;
                try
                {
                    IFormatter formatter = new BinaryFormatter();
                    // FileMode.Create truncates an existing file, and FileShare.None keeps other
                    // handles from opening it until Close.
                    stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
                    formatter.Serialize(stream, obj);
                    stream.Close();
                }
                catch
                {
                    if (stream != null) stream.Close();
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Serializes obj in memory, passes the bytes through Encryption.Encrypt and writes the
        /// result with File.WriteAllBytes, which replaces any existing file.
        /// </summary>
        internal static bool SerializeAndEncrypt(string filePath, object obj)
        {
            lock (INSTANCE.serverFileLock)
            {
                Stream stream = null;
                try
                {
                    IFormatter formatter = new BinaryFormatter();
                    stream = new MemoryStream();
                    // The formatter leaves the stream position at the end, so the Seek to 0 below
                    // is needed before reading the bytes back.
                    formatter.Serialize(stream, obj);

                    // Read out data
                    stream.Seek(0, SeekOrigin.Begin);
                    byte[] ciphertext = new byte[stream.Length];
                    int result = stream.Read(ciphertext, 0, (int)stream.Length);

                    // The array called ciphertext holds the serialized bytes read back from the
                    // MemoryStream.
                    byte[] bytes = Encryption.Encrypt(ciphertext);
                    File.WriteAllBytes(filePath, bytes);
                    stream.Close();
                }
                catch
                {
                    if (stream != null) stream.Close();
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Returns the deserialized object, or null when the file cannot be opened or read.
        /// SavedTypesBinder controls how the type names stored in the file are resolved.
        /// </summary>
        internal static object Deserialize(string filePath)
        {
            lock (INSTANCE.serverFileLock)
            {
                object obj = null;

                Stream stream = null;
                try
                {
                    // The binder is set on every formatter that reads saved files in this class,
                    // including the one in DecryptAndDeserialize.
                    IFormatter formatter = new BinaryFormatter { Binder = new SavedTypesBinder() };
                    stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    obj = formatter.Deserialize(stream);
                    stream.Close();
                }
                catch
                {
                    if (stream != null) stream.Close();
                    return obj;
                }

                return obj;
            }
        }

        /// <summary>
        /// Reads the whole file, decrypts it and deserializes the plaintext. When
        /// Encryption.Decrypt returns null, it falls back to Deserialize, which reads the file as
        /// unencrypted BinaryFormatter data. A missing file returns null straight away.
        /// </summary>
        internal static object DecryptAndDeserialize(string filePath)
        {
            lock (INSTANCE.serverFileLock)
            {
                object obj = null;

                Stream stream = null;
                try
                {
                    // This check lets a missing file return null without going through the catch.
                    if (!File.Exists(filePath))
                    {
                        return null;
                    }

                    stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    byte[] ciphertext = new byte[stream.Length];
                    int result = stream.Read(ciphertext, 0, (int)stream.Length);

                    // A null result sends the file down the plain Deserialize path instead of
                    // throwing.
                    byte[] plainText = Encryption.Decrypt(ciphertext);
                    // The fallback calls Deserialize while this stream is still open. That works
                    // because the lock is re-entrant and both opens use read access with
                    // FileShare.Read.
                    if (plainText != null)
                    {
                        IFormatter formatter = new BinaryFormatter { Binder = new SavedTypesBinder() };
                        using (MemoryStream memStream = new MemoryStream(plainText))
                        {
                            obj = formatter.Deserialize(memStream);
                        }
                    }
                    else
                    {
                        //try the old decode
                        obj = FileIO.Deserialize(filePath);
                    }
                    // Only the file stream needs closing here, because the MemoryStream is
                    // disposed by its using block.
                    stream.Close();
                }
                catch
                {
                    if (stream != null) stream.Close();
                    return obj;
                }

                return obj;
            }
        }

        /* private methods region */
        private void FileThread()
        {
            Thread.CurrentThread.Name = "FileIO FileThread";
            // new TimeSpan(1, 0, 0) is one hour, so each pass of the loop is followed by an hour's
            // sleep.
            TimeSpan tenSeconds = new TimeSpan(1, 0, 0);

            // Program.terminateThreads is checked only between passes, so a shutdown request can
            // wait up to an hour unless the thread is interrupted.
            while (!Program.terminateThreads)
            {
                //do the work that needs to be done
                CleanupDirectory(Program.COMMON_CLIENT_TEMP_PATH);
                // Temp and data go through the same rule: any top-level file whose last access is
                // 24 hours or more ago is deleted.
                CleanupDirectory(Program.COMMON_CLIENT_DATA_PATH);

                //Sleep for an hour
                try
                {
                    Thread.Sleep(tenSeconds);
                }
                catch (ThreadInterruptedException)
                {
                    // An interrupt during the sleep ends the thread for good. Nothing here starts
                    // it again.
                    return;
                }
            }
        }

        /// <summary>
        /// Looks only at files directly in searchPath; subfolders are not searched. A failure on
        /// one file is logged and the loop moves on to the next.
        /// </summary>
        private void CleanupDirectory(string searchPath)
        {
            if (!Directory.Exists(searchPath))
            {
                return;
            }

            IEnumerable<string> files = Directory.EnumerateFiles(searchPath);
            foreach (string file in files)
            {
                try
                {
                    FileInfo info = new FileInfo(file);
                    // LastAccessTime is used, so a file that is read but never written still
                    // counts as recent.
                    TimeSpan span = DateTime.Now.Subtract(info.LastAccessTime);
                    // The test is at least 24 hours. A file last accessed 25 hours ago is deleted,
                    // and one accessed 23 hours ago is kept until a later pass.
                    if (span.TotalHours >= 24.0)
                    {
                        // SafeDelete takes clientFileLock for each file separately, so client file
                        // operations can run between deletions.
                        FileIO.SafeDelete(file);
                    }
                }
                catch
                {
                    Log.WriteErrorLogEntry("error getting last access time for file: " + file);
                }
            }
        }

        /// <summary>
        /// Each hour, and only where the server settings enable it, runs the file maintenance pass
        /// and the auto-archive pass. Each pass also waits until its own interval since the last
        /// run has passed.
        /// </summary>
        private void ServerFileThread()
        {
            Thread.CurrentThread.Name = "ServerFileIO FileThread";

            // One hour, the same as the client thread. The sleep comes first, so nothing runs
            // until an hour after the thread starts.
            TimeSpan tenSeconds = new TimeSpan(1, 0, 0);

            while (!Program.terminateServerThreads)
            {
                //Sleep for an hour
                Thread.Sleep(tenSeconds);

                //maintain .nfo and .pat file database
                if (ServerFileIOSettings.settings.autoMaintainFileSystem)
                {
                    // Intervals are compared with a strict greater-than. With
                    // fileMaintenanceIntervalInDays at 7, a last run 7.5 days ago triggers a pass
                    // and one exactly 7 days ago does not.
                    TimeSpan timeSinceLastMaint = DateTime.Now.Subtract(ServerFileIOSettings.settings.lastFileMaintenanceDate);
                    if (timeSinceLastMaint.TotalDays > (double)ServerFileIOSettings.settings.fileMaintenanceIntervalInDays)
                    {
                        // The date is stamped before the work starts, so the next interval is
                        // measured from the start of this pass.
                        ServerFileIOSettings.settings.lastFileMaintenanceDate = DateTime.Now;

                        foreach (TCPServerOrganization.Organization organization in TCPServerOrganization.INSTANCE.GetOrganizations())
                        {
                            MaintainNfoFiles(organization.id);
                            MaintainPatFiles(organization.id);
                        }

                        // Runs once per pass for all organizations, after the per-organization
                        // loop.
                        MaintainMasterIdFile();
                    }
                }

                //auto archive old data
                if (ServerFileIOSettings.settings.autoArchiveFiles)
                {
                    // Same strict rule as the maintenance pass, using
                    // autoArchiveFilesIntervalInDays and lastAutoArchiveDate.
                    if (DateTime.Now.Subtract(ServerFileIOSettings.settings.lastAutoArchiveDate).TotalDays > (double)ServerFileIOSettings.settings.autoArchiveFilesIntervalInDays)
                    {
                        ServerFileIOSettings.settings.lastAutoArchiveDate = DateTime.Now;

                        foreach (TCPServerOrganization.Organization organization in TCPServerOrganization.INSTANCE.GetOrganizations())
                        {
                            AutoArchivePatFiles(organization.id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each .nfo file of the organization, frees a lock that has been held too long. It
        /// then deletes the .nfo, its .jpg files and its .dat when no .pat file exists and the last
        /// upload is more than a day old.
        /// </summary>
        private void MaintainNfoFiles(string organizationIdIn)
        {
            // The meaning of the false argument belongs to NfoFileIO and is passed through
            // unchanged.
            IEnumerable<string> files = NfoFileIO.GetNfoFiles(organizationIdIn, false);
            foreach (string file in files)
            {
                //make sure the file lock is released if the file has been locked for a long time
                NfoFileIO.ReleaseNfoFileLockIfIdle(file, 5);

                //if .nfo has not been uploaded for 24 hours and there is no .pat, assume its abandoned and delete it
                string patPath = NfoFileIO.GetNfoFilePatFilePath(file);
                if (!File.Exists(patPath))
                {
                    TimeSpan span = DateTime.Now.Subtract(NfoFileIO.GetNfoFileLastUploadTimestamp(file));
                    // More than one day: an .nfo last uploaded 30 hours ago with no .pat file is
                    // removed.
                    if (span.TotalDays > 1)
                    {
                        //delete jpgs and .dat as well
                        List<string> jpgFiles = NfoFileIO.GetJpgFileList(file);
                        if (jpgFiles != null)
                        {
                            foreach (string jpg in jpgFiles)
                            {
                                FileIO.SafeDelete(jpg);
                            }
                        }

                        // The .jpg files are deleted before the .nfo itself, because
                        // GetJpgFileList needs the .nfo file to find them.
                        FileIO.SafeDelete(file);

                        string datPath;
                        // The .dat file sits beside the .nfo with the same name and a .dat
                        // extension. A missing .dat still counts as success in SafeDelete.
                        datPath = System.IO.Path.ChangeExtension(file, ".dat");
                        FileIO.SafeDelete(datPath);
                    }
                }
            }
        }

        /// <summary>
        /// For each .pat file of the organization, drops every listed .nfo path that no longer
        /// exists, logging each one as it is dropped.
        /// </summary>
        private void MaintainPatFiles(string organizationIdIn)
        {
            IEnumerable<string> files = PatFileIO.GetPatFiles(organizationIdIn, false);
            foreach (string file in files)
            {
                // Missing paths are collected first and removed in a second loop, so fileList is
                // not changed while it is being enumerated.
                List<string> removeList = new List<string>();
                List<string> fileList = PatFileIO.GetNfoFileList(file);
                // Despite the loop variable's name, each entry is an .nfo path taken from the .pat
                // file's list.
                foreach (string patFile in fileList)
                {
                    if (!File.Exists(patFile))
                    {
                        Log.WriteErrorLogEntry(".nfo file: " + patFile + " not found for .pat file: " + file);
                        removeList.Add(patFile);
                    }
                }

                foreach (string removeFile in removeList)
                {
                    PatFileIO.RemoveNfoFileFromList(file, removeFile);
                }
            }
        }

        /// <summary>
        /// Makes no changes. It only logs each master ID entry whose .pat file is missing, so the
        /// log can be checked by hand.
        /// </summary>
        private void MaintainMasterIdFile()
        {
            // The filter flags and null arguments are passed through as they are; their meaning
            // belongs to MasterIdFileIO.
            List<MasterIdFileIO.MasterIdListEntry> entries = MasterIdFileIO.INSTANCE.GetEntriesWithFiltersNoOrganizationId(false, true, true, true, null, null, null, null, null);
            foreach (MasterIdFileIO.MasterIdListEntry entry in entries)
            {
                if (!File.Exists(entry.patFilePath))
                {
                    Log.WriteErrorLogEntry("patient entry .pat file not found for patient ID: " + entry.patientId);
                }
            }
        }

        /// <summary>
        /// Archives every patient whose .pat time stamp is older than monthsToArchiveFiles. A .pat
        /// file without a readable time stamp is skipped.
        /// </summary>
        private void AutoArchivePatFiles(string organizationIdIn)
        {
            IEnumerable<string> files = PatFileIO.GetPatFiles(organizationIdIn, false);
            foreach (string file in files)
            {
                // This initial value is replaced by GetTimeStamp and is used only when that call
                // returns true.
                DateTime lastDataTime = DateTime.Now;
                bool gotTimeStamp = PatFileIO.GetTimeStamp(file, ref lastDataTime);
                if (gotTimeStamp)
                {
                    //see how long it has been since last data
                    TimeSpan span = DateTime.Now.Subtract(lastDataTime);
                    // A month is counted as 30 days: 200 days since the last data gives about 6.67
                    // months, which passes a setting of 6 but not one of 7.
                    double monthsSinceLastData = (span.TotalDays / 30.0);
                    if (monthsSinceLastData > ServerFileIOSettings.settings.monthsToArchiveFiles)
                    {
                        PatFile patFile = PatFileIO.GetPatFile(file);
                        MasterIdFileIO.MasterIdListEntry entry = MasterIdFileIO.INSTANCE.GetMasterIdListEntryNoOrganizationId(patFile.patientId);
                        // The organization ID comes from the master ID entry, not from the
                        // organizationIdIn used to list the files.
                        PatFileIO.ArchiveUnarchivePatient(entry.organizationId, patFile.patientId, true);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the client, server or backup folder to path, then stores the new location in
        /// Program, the application settings and the matching settings file, and recreates the
        /// expected subfolders. A failed move leaves every stored path unchanged and returns false.
        /// </summary>
        internal bool HandleDataPath(int pathType, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            // Adds a trailing '/' so that subfolder and file names can be appended directly:
            // "C:/data" becomes "C:/data/". The comparisons below are exact string matches, so
            // only a path written the same way as the one in use is caught.
            if (path[path.Length - 1] != '/')
            {
                path += "/";
            }

            // The CLIENT branch holds clientFileLock, while SERVER and BACKUPS hold
            // serverFileLock. Each branch refuses a path already used by one of the other two
            // folders.
            switch (pathType)
            {
                case CLIENT:
                    lock (clientFileLock)
                    {
                        if (path.Equals(Program.COMMON_BACKUP_FOLDER) || path.Equals(Program.COMMON_SERVER_APP_FOLDER))
                        {
                            AlertManager.INSTANCE.AddAlert("Error", "New file path is the same as another path already in use by VALMETRA. Please use another path.", "FileIO file path in use", AlertManager.ERROR);
                            return false;
                        }

                        //need to move all the files before updating the path
                        bool moved = ChangeDataPath(false, Program.COMMON_CLIENT_APP_FOLDER, path);
                        // The stored settings change only after the move has succeeded, so the
                        // files and the saved path never point to different places.
                        if (moved)
                        {
                            Program.COMMON_CLIENT_APP_FOLDER = path;
                            AlvaZo.Properties.Settings.Default.DataFilePath = path;
                            AlvaZo.Properties.Settings.Default.Save();

                            FileIOSettings.settings.dataFilePath = path;
                            FileIOSettings.INSTANCE.WriteSettings();

                            // Recreates any of the standard subfolders that are missing at the new
                            // location.
                            Program.CreateDirectories();

                            return true;
                        }
                    }

                    return false;
                case SERVER:
                    lock (serverFileLock)
                    {
                        // This branch runs the same sequence as the client branch, but with the
                        // server folder, the server settings and CreateServerDirectories.
                        if (path.Equals(Program.COMMON_BACKUP_FOLDER) || path.Equals(Program.COMMON_CLIENT_APP_FOLDER))
                        {
                            AlertManager.INSTANCE.AddAlert("Error", "New file path is the same as another path already in use by VALMETRA. Please use another path.", "FileIO file path in use", AlertManager.ERROR);
                            return false;
                        }

                        //need to move all the files before updating the path
                        bool moved = ChangeDataPath(true, Program.COMMON_SERVER_APP_FOLDER, path);
                        if (moved)
                        {
                            Program.COMMON_SERVER_APP_FOLDER = path;
                            AlvaZo.Properties.Settings.Default.ServerDataFilePath = path;
                            AlvaZo.Properties.Settings.Default.Save();

                            ServerFileIOSettings.settings.dataFilePath = path;
                            ServerFileIOSettings.INSTANCE.WriteSettings();

                            Program.CreateServerDirectories();

                            return true;
                        }
                    }

                    return false;
                case BACKUPS:
                    // MovePreviousBackups takes serverFileLock again, which is allowed because the
                    // lock is re-entrant.
                    lock (serverFileLock)
                    {
                        if (path.Equals(Program.COMMON_CLIENT_APP_FOLDER) || path.Equals(Program.COMMON_SERVER_APP_FOLDER))
                        {
                            AlertManager.INSTANCE.AddAlert("Error", "New file path is the same as another path already in use by VALMETRA. Please use another path.", "FileIO file path in use", AlertManager.ERROR);
                            return false;
                        }

                        //need to move all the files before updating the path
                        bool moved = MovePreviousBackups(Program.COMMON_BACKUP_FOLDER, path);
                        // MovePreviousBackups returns false when the old backup folder does not
                        // exist, so in that case the new backup path is not stored.
                        if (moved)
                        {
                            Program.COMMON_BACKUP_FOLDER = path;
                            AlvaZo.Properties.Settings.Default.BackupsFilePath = path;
                            AlvaZo.Properties.Settings.Default.Save();

                            ServerFileIOSettings.settings.backupFilePath = path;
                            ServerFileIOSettings.INSTANCE.WriteSettings();

                            Program.CreateBackupDirectory();

                            return true;
                        }
                    }

                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Renames the whole source directory to destination in one Directory.Move. Identical paths
        /// count as success with nothing to do.
        /// </summary>
        private bool ChangeDataPath(bool serverFiles, string source, string destination)
        {
            try
            {
                if (source.Equals(destination))
                {
                    return true;
                }

                // The destination must not exist yet, because Directory.Move does not merge into
                // an existing folder.
                if (Directory.Exists(source) && !Directory.Exists(destination))
                {
                    // Directory.Move cannot move to another volume. That case throws and is
                    // reported by the catch below.
                    Directory.Move(source, destination);
                    return true;
                }
                else
                {
                    AlertManager.INSTANCE.AddAlert("Error", "Cannot move to an already existing folder", "FileIO ChangeDataPath failed to move all files", AlertManager.ERROR);
                    Log.WriteErrorLogEntry("Cannot move to an already existing folder");
                    return false;
                }
            }
            catch
            {
                AlertManager.INSTANCE.AddAlert("Error", "Failed to move all files from " + source + " to " + destination, "FileIO ChangeDataPath failed to move all files", AlertManager.ERROR);
                Log.WriteErrorLogEntry("Failed to move all files from " + source + " to " + destination);
                return false;
            }
        }

        /// <summary>
        /// Moves the files of one subfolder from source to dest. source and dest must end with a
        /// separator, because subFolder is appended to them directly. Returns true only when every
        /// file was copied.
        /// </summary>
        private bool MoveSubfolderFiles(string source, string dest, string subFolder, bool removeFolderWhenDone)
        {
            // The checks differ: blank source or dest strings are rejected, but subFolder only has
            // to be non-null.
            if(string.IsNullOrWhiteSpace(source) || string.IsNullOrWhiteSpace(dest) || subFolder == null)
            {
                return false;
            }

            try
            {
                bool success = true;
                bool temp = false;
                bool directoryCopy = false;
                if (subFolder.Equals(FileIO.TCCC))
                {
                    //overwriting existing files is not working for tccc, so just copy the whole folder
                    Directory.Move((source + subFolder), (dest + subFolder));
                    // Marks the case where the folder was renamed instead of copied, so the delete
                    // step below is skipped because no source folder is left.
                    directoryCopy = true;
                }
                else
                {
                    // Only the top-level files are copied, so any nested folders stay at the
                    // source.
                    string[] files = Directory.GetFiles((source + subFolder));
                    Directory.CreateDirectory((dest + subFolder));

                    // Copy the files and overwrite destination files if they already exist.
                    foreach (string s in files)
                    {
                        lock (clientFileLock)
                        {
                            FileInfo info = new FileInfo(s);
                            // The destination name is joined with a backslash, while callers end
                            // folders with '/'.
                            string destFile = dest + subFolder + "\\" + info.Name;
                            temp = FileIO.SafeCopy(s, destFile, true);

                            //if there was a failure, remember it and keep going
                            if (!temp)
                            {
                                // One failed copy does not stop the loop. Every file is tried, and
                                // the source folder is kept so nothing is lost.
                                success = false;
                            }
                        }
                    }
                }

                //if all the copies were good, delete the original
                if (success)
                {
                    if (removeFolderWhenDone && !directoryCopy)
                    {
                        lock (clientFileLock)
                        {
                            // The source folder and everything in it is removed only after all
                            // copies succeeded and removeFolderWhenDone was set.
                            Directory.Delete((source + subFolder), true);
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    AlertManager.INSTANCE.AddAlert("Error", "Failed to move all files from " + source + " to " + dest, "FileIO MoveSubfolderFiles failed to move all files", AlertManager.ERROR);
                    Log.WriteErrorLogEntry("Failed to move all files from " + source + " to " + dest);
                    return false;
                }
            }
            catch
            {
                AlertManager.INSTANCE.AddAlert("Error", "Failed to move all files from " + source + " to " + dest, "FileIO MoveSubfolderFiles failed to move all files", AlertManager.ERROR);
                Log.WriteErrorLogEntry("Failed to move all files from " + source + " to " + dest);
                return false;
            }
        }

        /// <summary>
        /// Copies the top-level .zip backups from source to destination, then deletes the originals
        /// and removes source if it is left empty. destination must end with a separator, because
        /// file names are appended to it directly.
        /// </summary>
        private bool MovePreviousBackups(string source, string destination)
        {
            if(string.IsNullOrWhiteSpace(source) || string.IsNullOrWhiteSpace(destination))
            {
                return false;
            }

            try
            {
                // As in ChangeDataPath: saved unchanged, the backups stay where they are (a copy onto itself empties a file)
                if (source.Equals(destination))
                {
                    return true;
                }

                // A missing source returns false, which HandleDataPath treats as a failed move.
                if (Directory.Exists(source))
                {
                    bool temp = false;
                    string[] files;
                    // Lists the files once, inside the lock. A .zip added after this listing is
                    // neither copied nor deleted.
                    lock (serverFileLock)
                    {
                        //make sure destination exists
                        Directory.CreateDirectory(destination);
                        files = Directory.GetFiles(source, "*.zip");
                    }

                    // The lock is taken again for each file, so other serverFileLock users can run
                    // between copies.
                    for (int i = 0; i < files.Length; i++)
                    {
                        lock (serverFileLock)
                        {
                            FileInfo info = new FileInfo(files[i]);
                            // Copies with overwrite, so a .zip of the same name at the destination
                            // is replaced.
                            temp = FileIO.SafeCopy(info.FullName, destination + info.Name, true);
                            if (!temp)
                            {
                                //if we fail to move any, bail out and leave it where it was
                                AlertManager.INSTANCE.AddAlert("Error", "Failed to move all backup files from " + source + " to " + destination, "FileIO MovePreviousBackups failed to move all from " + source + " to " + destination, AlertManager.ERROR);
                                Log.WriteErrorLogEntry("Failed to move all backup files from " + source + " to " + destination);
                                // Leaving now means no source file has been deleted yet. Copies
                                // already made stay at the destination.
                                return false;
                            }
                        }
                    }

                    //if we got to here, then clean up the backup folder
                    lock (serverFileLock)
                    {
                        // Deletion starts only after every copy succeeded, so a failure part way
                        // through can never leave a backup with no copy at all.
                        foreach (string file in files)
                        {
                            File.Delete(file);
                        }
                        // Non-.zip files or subfolders keep the source folder in place.
                        if (Directory.GetFileSystemEntries(source).Length == 0)
                        {
                            Directory.Delete(source, false);
                        }
                    }

                    return true;
                }
                else
                {
                    //nothing to move
                    return false;
                }
            }
            catch
            {
                AlertManager.INSTANCE.AddAlert("Error", "Failed to move all backup files from " + source + " to " + destination, "FileIO MovePreviousBackups failed to move all from " + source + " to " + destination, AlertManager.ERROR);
                Log.WriteErrorLogEntry("Failed to move all backup files from " + source + " to " + destination);
                return false;
            }
        }

        /// <summary>
        /// Runs HandleBackupZipCreation on a BackgroundWorker thread. When useProgressReport is
        /// false, no progress or completion handler is attached.
        /// </summary>
        internal void CreateBackupInBackground(bool useProgressReport)
        {
            BackgroundWorker bgw = new BackgroundWorker();
            // Always set, because HandleBackupZipCreation calls ReportProgress, and
            // BackgroundWorker throws InvalidOperationException when reporting is not enabled.
            bgw.WorkerReportsProgress = true;
            bgw.DoWork += new DoWorkEventHandler(HandleBackupZipCreation);
            if (useProgressReport)
            {
                bgw.ProgressChanged += new ProgressChangedEventHandler(CombinedFilePathSettingsDialog.UpdateCreateProgressBar);
                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CombinedFilePathSettingsDialog.CreateBackgroundWorkerDone);
            }

            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// Always attaches the dialog's progress and completion handlers, unlike the backup path.
        /// </summary>
        internal void RestoreFromBackupInBackground(string fileName)
        {
            // Set before RunWorkerAsync, because the worker reads this field and not an argument.
            // A second call before the first worker reaches its extraction would change which zip
            // that worker restores.
            zipFileName = fileName;
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.WorkerReportsProgress = true;
            bgw.DoWork += new DoWorkEventHandler(HandleRecoveryFromBackups);
            bgw.ProgressChanged += new ProgressChangedEventHandler(CombinedFilePathSettingsDialog.UpdateRestoreProgressBar);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CombinedFilePathSettingsDialog.RestoreBackgroundWorkerDone);
            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// Zips the archived, bin, data and plugins folders into four inner zips in a dated folder.
        /// It then zips that folder into a single .zip beside it and deletes the folder. Progress
        /// values 0 to 4 are step numbers, not percentages.
        /// </summary>
        internal void HandleBackupZipCreation(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            DateTime now = DateTime.Now;
            // No zero padding: month 3 and day 5 give "_3_5". Backups made on the same day share
            // one folder and one final zip name.
            string date = string.Format("{0}_{1}_{2}", now.Year, now.Month, now.Day);

            DirectoryInfo backupFolder;
            lock (serverFileLock)
            {
                // CreateDirectory does not fail when the folder exists, so a second backup on the
                // same day reuses it.
                backupFolder = System.IO.Directory.CreateDirectory(Program.COMMON_BACKUP_FOLDER + "/VALMETRA_Manager_Backup_" + date);
            }

            if (backupFolder == null)
            {
                worker.ReportProgress(0, "Backup Completed with Error");
                return;
            }
                
            try
            {
                // The whole sequence holds serverFileLock, so serialization and path changes wait
                // until the backup finishes.
                lock (serverFileLock)
                {
                    worker.ReportProgress(0, "Backing up archived patients...");
                    //make sure there isn't an existing zip
                    if (File.Exists(backupFolder.FullName + "/archived.zip")) FileIO.SafeDelete(backupFolder.FullName + "/archived.zip");
                    // ZipFile.CreateFromDirectory throws when the target file already exists,
                    // which is why each zip is deleted first.
                    System.IO.Compression.ZipFile.CreateFromDirectory(Program.COMMON_SERVER_ARCHIVED_PATH, backupFolder.FullName + "/archived.zip");

                    worker.ReportProgress(1, "Backing up Manager settings...");
                    //make sure there isn't an existing zip
                    if (File.Exists(backupFolder.FullName + "/bin.zip")) FileIO.SafeDelete(backupFolder.FullName + "/bin.zip");
                    System.IO.Compression.ZipFile.CreateFromDirectory(Program.COMMON_SERVER_BIN_PATH, backupFolder.FullName + "/bin.zip");

                    worker.ReportProgress(2, "Backing up patient data...");
                    //make sure there isn't an existing zip
                    if (File.Exists(backupFolder.FullName + "/data.zip")) FileIO.SafeDelete(backupFolder.FullName + "/data.zip");
                    System.IO.Compression.ZipFile.CreateFromDirectory(Program.COMMON_SERVER_DATA_PATH, backupFolder.FullName + "/data.zip");

                    worker.ReportProgress(3, "Backing up Manager plugins...");
                    //make sure there isn't an existing zip
                    if (File.Exists(backupFolder.FullName + "/plugins.zip")) FileIO.SafeDelete(backupFolder.FullName + "/plugins.zip");
                    System.IO.Compression.ZipFile.CreateFromDirectory(Program.COMMON_SERVER_PLUGINS_PATH, backupFolder.FullName + "/plugins.zip");

                    //make a zip of the zips
                    //make sure there isn't an existing zip
                    if (File.Exists(backupFolder.FullName + ".zip")) FileIO.SafeDelete(backupFolder.FullName + ".zip");
                    // Entries are stored without the folder name, so the four inner zips sit at
                    // the root of the outer zip, where the restore code expects them.
                    System.IO.Compression.ZipFile.CreateFromDirectory(backupFolder.FullName, backupFolder.FullName + ".zip");

                    //and delete the folder
                    System.IO.Directory.Delete(backupFolder.FullName, true);

                    //rember the last date, we made a backup
                    ServerFileIOSettings.settings.lastBackupDate = System.DateTime.Now;

                    // lastBackupDate is set in memory above. This method does not write the
                    // settings back.
                    worker.ReportProgress(4, "Backup Completed");
                }
            }
            catch
            {
                // Any step that throws ends the backup here. Inner zips and the dated folder
                // already created may remain, and e.Result is not set.
                Log.WriteErrorLogEntry("Failed to create backup");
                worker.ReportProgress(0, "Backup Completed with Error");
                return;
            }
        }

        /// <summary>
        /// Moves the current server folder aside, extracts the chosen backup in its place and
        /// unpacks each inner zip into its subfolder. It then deletes the set-aside copy and
        /// reloads server settings. On failure it puts the old folder back when that is still
        /// possible.
        /// </summary>
        internal void HandleRecoveryFromBackups(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // The set-aside folder sits in the backup folder, named "InProgress/". Directory.Move
            // throws if it already exists or is on another volume.
            string sourceDirectory = Program.COMMON_BACKUP_FOLDER + "InProgress/";
            // True only while the old folder sits aside and has not been put back. The catch uses
            // it to decide whether to roll back.
            bool movedAside = false;
            //move the current folder and files to Backups folder
            try
            {
                // This move happens before serverFileLock is taken.
                Directory.Move(Program.COMMON_SERVER_APP_FOLDER, sourceDirectory);
                movedAside = true;
                lock (serverFileLock)
                {
                    // ExtractToDirectory creates the server folder again, because the move above
                    // left nothing at that path. The outer zip holds the four inner zips at its
                    // root.
                    ZipFile.ExtractToDirectory(zipFileName, Program.COMMON_SERVER_APP_FOLDER);

                    worker.ReportProgress(0, "Restoring archived patients...");
                    //create archived folder
                    System.IO.Directory.CreateDirectory(Program.COMMON_SERVER_APP_FOLDER + ARCHIVED);
                    // Inner zips are extracted into the freshly created subfolders and then
                    // deleted. An entry that already exists in the target makes ExtractToDirectory
                    // throw, which leads to rollback.
                    System.IO.Compression.ZipFile.ExtractToDirectory(Program.COMMON_SERVER_APP_FOLDER + "archived.zip", Program.COMMON_SERVER_APP_FOLDER + ARCHIVED);
                    FileIO.SafeDelete(Program.COMMON_SERVER_APP_FOLDER + "archived.zip");

                    worker.ReportProgress(1, "Restoring Manager settings...");
                    //create bin folder
                    System.IO.Directory.CreateDirectory(Program.COMMON_SERVER_APP_FOLDER + BIN);
                    System.IO.Compression.ZipFile.ExtractToDirectory(Program.COMMON_SERVER_APP_FOLDER + "bin.zip", Program.COMMON_SERVER_APP_FOLDER + BIN);
                    FileIO.SafeDelete(Program.COMMON_SERVER_APP_FOLDER + "bin.zip");

                    worker.ReportProgress(2, "Restoring patient data...");
                    //create data folder
                    System.IO.Directory.CreateDirectory(Program.COMMON_SERVER_APP_FOLDER + DATA);
                    System.IO.Compression.ZipFile.ExtractToDirectory(Program.COMMON_SERVER_APP_FOLDER + "data.zip", Program.COMMON_SERVER_APP_FOLDER + DATA);
                    FileIO.SafeDelete(Program.COMMON_SERVER_APP_FOLDER + "data.zip");

                    worker.ReportProgress(3, "Restoring Manager plugins...");
                    //create plugins folder
                    System.IO.Directory.CreateDirectory(Program.COMMON_SERVER_APP_FOLDER + PLUGINS);
                    System.IO.Compression.ZipFile.ExtractToDirectory(Program.COMMON_SERVER_APP_FOLDER + "plugins.zip", Program.COMMON_SERVER_APP_FOLDER + PLUGINS);
                    FileIO.SafeDelete(Program.COMMON_SERVER_APP_FOLDER + "plugins.zip");

                    //delete the InProgress directory
                    movedAside = false;
                    // movedAside is cleared before this delete, so a failure to remove the
                    // set-aside copy does not roll back over a finished restore.
                    Directory.Delete(sourceDirectory, true);

                    // Reloads server settings so the running server uses the restored bin files.
                    Program.ReloadServerSettings();

                    worker.ReportProgress(4, "Restore Completed");
                    // e.Result is true only on success. On failure it is left null for the
                    // completion handler.
                    e.Result = true;
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("Failed to recover from backup");
                // Rollback runs only when the old folder was moved aside and can still be found.
                if (movedAside && Directory.Exists(sourceDirectory))
                {
                    try
                    {
                        lock (serverFileLock)
                        {
                            // The partly restored folder must be removed first, because
                            // Directory.Move needs the target path to be free.
                            if (Directory.Exists(Program.COMMON_SERVER_APP_FOLDER)) Directory.Delete(Program.COMMON_SERVER_APP_FOLDER, true);
                            Directory.Move(sourceDirectory, Program.COMMON_SERVER_APP_FOLDER);
                        }
                    }
                    catch
                    {
                        Log.WriteErrorLogEntry("Failed to restore previous server folder");
                    }
                }
                // The same message is reported whether or not the rollback succeeded. The log
                // tells the two cases apart.
                worker.ReportProgress(0, "Restore Completed with Error");
                return;
            }
        }
    }
}
