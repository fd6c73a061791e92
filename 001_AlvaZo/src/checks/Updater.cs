using System;
using System.IO;

namespace AlvaZo.checks
{
    /// <summary>
    /// Offers an update when an installer has been put in the update folder (MainForm shows UpdateAvailableDialog).
    /// </summary>
    class Updater
    {
        internal const string INSTALLER_FILE = "VALMETRA Setup.msi";

        // The offer comes back this long after it was last shown (MainForm moves the time on by 24 h on "No").
        private static readonly TimeSpan SHOW_INTERVAL = TimeSpan.FromHours(1);

        private static Updater instance = null;
        private static object objLock = new object();

        internal DateTime updateDialogLastShowTime = DateTime.MinValue;
        internal bool updateProcessStarted = false;

        private Updater()
        {
        }

        internal static Updater INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new Updater();
                    }
                }
                return instance;
            }
        }

        internal bool readyToUpdate
        {
            get { return File.Exists(Program.COMMON_CLIENT_UPDATE_PATH + INSTALLER_FILE); }
        }

        internal bool OkToShowDialog()
        {
            return DateTime.Now - updateDialogLastShowTime >= SHOW_INTERVAL;
        }
    }
}
