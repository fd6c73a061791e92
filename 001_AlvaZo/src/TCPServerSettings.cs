using System;
using System.Collections.Generic;
using System.IO;

namespace AlvaZo
{
    /// <summary>
    /// Settings of this VALMETRA as a Manager: the port it listens on and the passwords of its default organization.
    /// </summary>
    class TCPServerSettings
    {
        internal const int DEFAULT_PORT = 60000;

        private const string SETTINGS_FILE = "tcpServerSettings.dat";

        private static TCPServerSettings instance = null;
        private static object objLock = new object();

        [Serializable]
        internal class Settings
        {
            internal int port;
            internal string tcpEncryptionPassword;
            internal string hmacPassword;

            // The first password is the default organization's admin user (TCPServerOrganization).
            internal List<string> authenticationPasswordList;
        }

        private Settings serverSettings;

        // TCPServer reads the settings without going through INSTANCE: the first read loads them.
        internal static Settings settings
        {
            get { return INSTANCE.serverSettings; }
        }

        private TCPServerSettings()
        {
            if (!ReadSettings())
            {
                serverSettings = new Settings();
                serverSettings.port = DEFAULT_PORT;
                serverSettings.tcpEncryptionPassword = "password";
                serverSettings.hmacPassword = "password";
                serverSettings.authenticationPasswordList = new List<string>();
                serverSettings.authenticationPasswordList.Add("password");

                WriteSettings();
            }
        }

        internal static TCPServerSettings INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new TCPServerSettings();
                    }
                }
                return instance;
            }
        }

        internal bool WriteSettings()
        {
            return Encryption.EncryptAndSave(Program.COMMON_SERVER_BIN_PATH + SETTINGS_FILE, serverSettings);
        }

        private bool ReadSettings()
        {
            if (!File.Exists(Program.COMMON_SERVER_BIN_PATH + SETTINGS_FILE))
            {
                return false;
            }

            serverSettings = (Settings)Encryption.ReadAndDecrypt(Program.COMMON_SERVER_BIN_PATH + SETTINGS_FILE);
            if (serverSettings == null)
            {
                Log.WriteErrorLogEntry("Error loading TCP server settings - creating defaults");
                return false;
            }
            return true;
        }
    }
}
