using System;
using System.IO;

namespace AlvaZo
{
    /// <summary>
    /// WVSM settings: the security key shared with the WVSMs and the alarm limits of the manually entered
    /// vitals (temperature, GCS, respiration).
    /// </summary>
    class WvsmSettings
    {
        #region Data

        private const string SETTINGS_FILE = "wvsmSettings.dat";

        private static WvsmSettings instance = null;
        private static object objLock = new object();

        // Index of GetKeyBytes: the key of the data a WVSM sends, and of the commands sent to it.
        internal enum WvsmKeyType
        {
            KEY_TYPE_WVSM_INBOUND = 0,
            KEY_TYPE_WVSM_OUTBOUND = 1
        }

        [Serializable]
        internal class Settings
        {
            internal string encryptionPassword;
            internal bool showWvsmSecAlerts;

            // Temperature in the WVSM's unit: (degrees F - 85) x 10.
            internal byte tempLowRed, tempLowYellow, tempHighYellow, tempHighRed;
            internal int gcsLowRed, gcsLowYellow;
            internal byte respLowRed, respLowYellow, respHighYellow, respHighRed;

            internal Settings()
            {
                encryptionPassword = "password";
                showWvsmSecAlerts = true;
                tempLowRed = 100;       // 95.0 F
                tempLowYellow = 118;    // 96.8 F
                tempHighYellow = 154;   // 100.4 F
                tempHighRed = 172;      // 102.2 F
                gcsLowRed = 8;
                gcsLowYellow = 13;
                respLowRed = 8;
                respLowYellow = 10;
                respHighYellow = 24;
                respHighRed = 30;
            }
        }

        internal bool showWvsmSecAlerts;
        internal byte tempLowRed, tempLowYellow, tempHighYellow, tempHighRed;
        internal int gcsLowRed, gcsLowYellow;
        internal byte respLowRed, respLowYellow, respHighYellow, respHighRed;

        private byte[] inboundKeyBytes = new byte[16];
        private byte[] outboundKeyBytes = new byte[16];

        #endregion

        private WvsmSettings()
        {
            Settings settings = ReadSettings();
            if (settings == null)
            {
                settings = new Settings();
                WriteSettings(settings);
            }
            LoadSettings(settings);
        }

        private void LoadSettings(Settings settings)
        {
            showWvsmSecAlerts = settings.showWvsmSecAlerts;
            tempLowRed = settings.tempLowRed;
            tempLowYellow = settings.tempLowYellow;
            tempHighYellow = settings.tempHighYellow;
            tempHighRed = settings.tempHighRed;
            gcsLowRed = settings.gcsLowRed;
            gcsLowYellow = settings.gcsLowYellow;
            respLowRed = settings.respLowRed;
            respLowYellow = settings.respLowYellow;
            respHighYellow = settings.respHighYellow;
            respHighRed = settings.respHighRed;

            // As WiCapSettings: the first 16 bytes are the outbound key, the last 16 the inbound key.
            byte[] keyBytes = Encryption.PassphraseToByteArray(settings.encryptionPassword, 32);
            Array.Copy(keyBytes, 0, outboundKeyBytes, 0, 16);
            Array.Copy(keyBytes, 16, inboundKeyBytes, 0, 16);
        }

        internal static WvsmSettings INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new WvsmSettings();
                    }
                }
                return instance;
            }
        }

        internal static byte[] GetKeyBytes(int keyChoice)
        {
            byte[] key = (keyChoice == (int)WvsmKeyType.KEY_TYPE_WVSM_OUTBOUND) ? INSTANCE.outboundKeyBytes : INSTANCE.inboundKeyBytes;
            return (byte[])key.Clone();
        }

        // Saves the settings and, once they are loaded, uses them from now on (keys and manual-entry limits).
        internal static bool WriteSettings(Settings settings)
        {
            bool saved = Encryption.EncryptAndSave(Program.COMMON_CLIENT_BIN_PATH + SETTINGS_FILE, settings);
            if (saved && instance != null)
            {
                instance.LoadSettings(settings);
            }
            return saved;
        }

        internal static Settings ReadSettings()
        {
            if (!File.Exists(Program.COMMON_CLIENT_BIN_PATH + SETTINGS_FILE))
            {
                return null;
            }
            return (Settings)Encryption.ReadAndDecrypt(Program.COMMON_CLIENT_BIN_PATH + SETTINGS_FILE);
        }
    }
}
