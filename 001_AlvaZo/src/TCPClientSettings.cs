using System;
using System.IO;

namespace AlvaZo
{
    /// <summary>
    /// How this VALMETRA uses a Manager (address, port, keys) and whether it is a Manager itself; read on first use.
    /// </summary>
    static class TCPClientSettings
    {
        private const string SETTINGS_FILE = "tcpClientSettings.dat";

        [Serializable]
        internal class Settings
        {
            internal bool useTcpServer;
            internal bool actAsServer;
            internal string serverIPAddress;
            internal int serverPort;
            internal bool autoUploadData;

            // Passwords of the Manager's organization and this Agent's user key (8 bytes of the user's password).
            internal string tcpEncryptionPassword;
            internal string hmacPassword;
            internal byte[] tcpAuthenticationKey;

            // The user's password itself: the Manager looks it up when the Agent asks for the user's role.
            internal string tcpAuthenticationPassword;

            internal Settings()
            {
                useTcpServer = false;
                actAsServer = false;
                serverIPAddress = "127.0.0.1";
                serverPort = TCPServerSettings.DEFAULT_PORT;
                autoUploadData = true;
                tcpEncryptionPassword = "password";
                hmacPassword = "password";
                tcpAuthenticationKey = Encryption.PassphraseToByteArray("password", 8);
                tcpAuthenticationPassword = "password";
            }
        }

        internal static Settings settings;

        static TCPClientSettings()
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
                Log.WriteErrorLogEntry("Error loading TCP client settings - creating defaults");
                return false;
            }

            settings = read;
            return true;
        }
    }
}
