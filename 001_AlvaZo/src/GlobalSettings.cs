using System;
using System.IO;

namespace AlvaZo
{
    /// <summary>
    /// Program-wide settings (window, broadcasts, device time-outs, units, auto logout), read on first use.
    /// </summary>
    static class GlobalSettings
    {
        private const string SETTINGS_FILE = "globalSettings.dat";

        [Serializable]
        internal class Settings
        {
            internal bool autoOpenFullscreen;
            internal bool enableBroadcastsOnStart;
            internal bool autoListSort;
            internal bool metricMode;

            // Seconds without data before a device counts as timed out, and (Manager only) seconds after
            // that before a timed-out device is removed when shouldAutoRemove is set.
            internal int deviceTimeoutTime;
            internal bool shouldAutoRemove;
            internal int autoDeviceRemove;

            // Seconds without a protected action before the logged-in user is logged out.
            internal int autoLogoutTime;

            internal Settings()
            {
                autoOpenFullscreen = true;
                enableBroadcastsOnStart = false;
                autoListSort = false;
                metricMode = false;
                deviceTimeoutTime = 30;
                shouldAutoRemove = false;
                autoDeviceRemove = 3600;
                autoLogoutTime = 600;
            }
        }

        internal static Settings settings;

        // Time of the last protected action; MainForm's auto logout timer counts from it.
        internal static DateTime autoLogoutCounter = DateTime.Now;

        static GlobalSettings()
        {
            if (!ReadSettings())
            {
                settings = new Settings();
                WriteSettings();
            }
        }

        internal static bool WriteSettings()
        {
            return Encryption.EncryptAndSave(Program.COMMON_CLIENT_BIN_PATH + SETTINGS_FILE, settings);
        }

        private static bool ReadSettings()
        {
            if (!File.Exists(Program.COMMON_CLIENT_BIN_PATH + SETTINGS_FILE))
            {
                return false;
            }

            Settings read = (Settings)Encryption.ReadAndDecrypt(Program.COMMON_CLIENT_BIN_PATH + SETTINGS_FILE);
            if (read == null)
            {
                Log.WriteErrorLogEntry("Error loading global settings - creating defaults");
                return false;
            }

            settings = read;
            return true;
        }
    }
}
