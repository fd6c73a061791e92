using System;
using System.IO;
using System.Text;

namespace AlvaZo
{
    /// <summary>
    /// WiSync security keys (AES inbound/outbound and HMAC, as the Aes128CbcHmacWrapper takes them) and alerts.
    /// </summary>
    class WiSyncSettings
    {
        private const string SETTINGS_FILE = "wisyncSettings.dat";

        private static WiSyncSettings instance = null;
        private static object objLock = new object();

        [Serializable]
        internal class Settings
        {
            internal string encryptionPassword;
            internal string hmacPassword;
            internal bool showWiSyncSecAlerts;

            internal Settings()
            {
                encryptionPassword = "password";
                hmacPassword = "password";
                showWiSyncSecAlerts = true;
            }
        }

        internal bool showWiSyncSecAlerts;

        // GetKeyBytes(0) inbound AES key, (1) outbound AES key, (2) HMAC key.
        private byte[][] keyBytes = { new byte[16], new byte[16], null };

        private WiSyncSettings()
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
            showWiSyncSecAlerts = settings.showWiSyncSecAlerts;

            // As WiCapSettings: the first 16 bytes are the outbound key, the last 16 the inbound key.
            byte[] aesKeyBytes = Encryption.PassphraseToByteArray(settings.encryptionPassword, 32);
            Array.Copy(aesKeyBytes, 0, keyBytes[1], 0, 16);
            Array.Copy(aesKeyBytes, 16, keyBytes[0], 0, 16);
            keyBytes[2] = Encoding.UTF8.GetBytes(settings.hmacPassword);
        }

        internal static WiSyncSettings INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new WiSyncSettings();
                    }
                }
                return instance;
            }
        }

        internal static byte[] GetKeyBytes(int keyChoice)
        {
            return (byte[])INSTANCE.keyBytes[keyChoice].Clone();
        }

        // Saves the settings and, once they are loaded, uses them from now on.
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
