/*
 * Holds the server's file-maintenance, auto-archive and backup settings in one static Settings
 * object, loaded from managerFileIOSettings.dat in COMMON_SERVER_BIN_PATH. The first access to
 * INSTANCE runs the private constructor, which reads that file or, when it is missing or decrypts
 * to null, fills in defaults and writes them back. The static settings field stays null until
 * then, so INSTANCE must be touched before settings is read.
 */
using System;
using System.IO;

namespace AlvaZo
{
    //note: the daily compression (for each organization), daily archiving (for each organization) settings are not here...
    class ServerFileIOSettings
    {
        /// <summary>
        /// Marked Serializable so the whole object can be passed to Encryption.EncryptAndSave and
        /// read back by ReadAndDecrypt.
        /// </summary>
        [Serializable]
        internal class Settings
        {
            internal bool autoMaintainFileSystem;
            internal int fileMaintenanceIntervalInDays;
            internal DateTime lastFileMaintenanceDate;

            internal bool autoArchiveFiles;
            internal int autoArchiveFilesIntervalInDays;
            internal int monthsToArchiveFiles;
            internal DateTime lastAutoArchiveDate;

            internal bool createBackups;
            internal int backupDaysInterval;
            internal DateTime lastBackupDate;
            internal string dataFilePath;
            internal string backupFilePath;
        }

        private static ServerFileIOSettings instance = null;
        private static object objLock = new object();

        internal static Settings settings;

        //
        // Private constructor
        //
        private ServerFileIOSettings() 
        {
            //read in the settings
            if (!ReadSettings())
            {//settings don't exist, so create the default settings
                settings = new Settings();

                // Defaults: maintenance every day, auto-archive every 7 days for files older than
                // 2 months, and backups every 7 days. Each last-run date starts at the moment the
                // defaults are created.
                settings.autoMaintainFileSystem = true;
                settings.fileMaintenanceIntervalInDays = 1;
                settings.lastFileMaintenanceDate = DateTime.Now;

                settings.autoArchiveFiles = true;
                settings.autoArchiveFilesIntervalInDays = 7;
                settings.monthsToArchiveFiles = 2;
                settings.lastAutoArchiveDate = DateTime.Now;

                settings.backupDaysInterval = 7;
                settings.createBackups = true;
                settings.lastBackupDate = DateTime.Now;
                // Both folders sit under the machine-wide CommonApplicationData folder and are
                // built with backslash separators.
                settings.dataFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Northwind Devices\VALMETRA Manager\";
                settings.backupFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Northwind Devices\VALMETRA Manager Backups\";
                WriteSettings();
            }
        }

        #region properties

        internal static ServerFileIOSettings INSTANCE
        {
            get
            {
                // The lock makes creation happen once even when several threads ask at the same
                // time.
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new ServerFileIOSettings();
                    }
                }

                return instance;
            }
        }

        #endregion

        internal bool WriteSettings()
        {
            try
            {
                Encryption.EncryptAndSave(Program.COMMON_SERVER_BIN_PATH + "managerFileIOSettings.dat", settings);
            }
            catch
            {
                return false;
            }
            return true;
        }

        internal bool ReadSettings()
        {
            if (!File.Exists(Program.COMMON_SERVER_BIN_PATH + "managerFileIOSettings.dat"))
            {//settings don't exist
                return false;
            }
            else
            {
                // A file that decrypts to null counts as corrupt and returns false, so the
                // constructor overwrites it with defaults.
                settings = (Settings)Encryption.ReadAndDecrypt(Program.COMMON_SERVER_BIN_PATH + "managerFileIOSettings.dat");

                if (settings == null)
                {//settings file corrupt
                    return false;
                }
            }

            return true;
        }
    }

}
