/*
 * Keeps one process-wide copy of a data file path, which is read from an encrypted settings file
 * or rebuilt as a default. The first read of INSTANCE builds the singleton under objLock. Its
 * constructor calls ReadSettings and, when that fails, fills in a default path under the common
 * application data folder and saves it with WriteSettings. The values live in the static settings
 * field, which stays null until INSTANCE has been read once.
 */
using System;
using System.IO;

namespace AlvaZo
{
    class FileIOSettings
    {
        private static FileIOSettings instance = null;
        private static object objLock = new object();

        [Serializable]
        internal class Settings
        {
            internal string dataFilePath;

            public Settings()
            {
            }
        }

        internal static FileIOSettings.Settings settings;

        private FileIOSettings()
        {
            if (!ReadSettings())
            {
                settings = new FileIOSettings.Settings();
                settings.dataFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\PrideTia\\VALMETRA Agent\\";

                WriteSettings();
            }
        }

        internal static FileIOSettings INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new FileIOSettings();
                    }
                }
                return instance;
            }
        }

        internal bool WriteSettings()
        {
            bool success = false;
            try
            {
                success = Encryption.EncryptAndSave(Program.COMMON_CLIENT_BIN_PATH + "fileIOSettings.dat", settings);
            }
            catch
            {
                // Any exception from encrypting or saving becomes false instead of reaching the
                // caller.
                return false;
            }

            return success;
        }

        /* private methods region */

        private bool ReadSettings()
        {
            // Monitor locks are reentrant, so taking objLock here while INSTANCE already holds it
            // does not block.
            lock (objLock)
            {
                if (!File.Exists(Program.COMMON_CLIENT_BIN_PATH + "fileIOSettings.dat"))
                {
                    Log.WriteErrorLogEntry("TCP client settings file not found - creating defaults");
                    return false;
                }

                try
                {
                    settings = (FileIOSettings.Settings)Encryption.ReadAndDecrypt(Program.COMMON_CLIENT_BIN_PATH + "fileIOSettings.dat");
                    // A null result counts as a failed read, so the constructor falls back to
                    // defaults.
                    if (settings == null)
                    {
                        return false;
                    }
                }
                catch
                {
                    Log.WriteErrorLogEntry("Error loading file IO settings - creating defaults");
                    return false;
                }

                return true;
            }
        }
    }
}
