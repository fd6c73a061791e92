using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace AlvaZo
{    
    /// <summary>
    /// Manages cellular settings
    /// </summary>
    class CellularSettings
    {
        #region Data Members

        private static CellularSettings instance = null;
        private static Object objLock = new Object();

        [Serializable]
        internal class Settings
        {
            internal int serverPort;
            internal string encryptionPassword;
            internal byte[] encryptionKeyInbound;
            internal byte[] encryptionKeyOutbound;
            internal string hmacPassword;
            internal byte[] hmacBytes;

            internal List<string> authenticationPasswordList;
            internal object authenticationPasswordListLock;
        }

        internal static Settings settings;

        #endregion

        #region Public Methods

        /// <summary>
        /// Instantiate data member
        /// </summary>
        /// <param name="none"></param>
        /// <returns>None</returns>
        private CellularSettings()
        {
            if (ReadSettings() == false)
            {
                settings = new Settings();
                settings.serverPort = 65000;
                settings.encryptionPassword = "password";
                settings.hmacPassword = "password";
                settings.authenticationPasswordList = new List<string>();
                settings.authenticationPasswordList.Add("password");
                settings.authenticationPasswordListLock = new object();

                settings.encryptionKeyInbound = new byte[16];
                settings.encryptionKeyOutbound = new byte[16];
                
                WriteSettings();
            }

            SetKeyBytes();
        }        

        #endregion

        internal static CellularSettings INSTANCE
        {
            get
            {
                lock(objLock)
                {
                    if(instance == null)
                    {
                        instance = new CellularSettings();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Writes settings to file
        /// </summary>
        /// <param name="none"></param>
        /// <returns>True if successful, otherwise false</returns>
        internal bool WriteSettings()
        {            
            try
            {
                //Write the data to file
                Encryption.EncryptAndSave(Program.COMMON_SERVER_BIN_PATH + "cellularSettings.dat", settings);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads settings from file
        /// </summary>
        /// <param name="none"></param>
        /// <returns>True if successful, otherwise false</returns>
        private bool ReadSettings()
        {
            //Check if the file exists
            if (!File.Exists(Program.COMMON_SERVER_BIN_PATH + "cellularSettings.dat"))
            {
                return false;
            }

            //Try to read/decrypt the data
            try
            {
                settings = (Settings)Encryption.ReadAndDecrypt(Program.COMMON_SERVER_BIN_PATH + "cellularSettings.dat");
            }
            catch
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Sets the aes key from the given password string
        /// </summary>
        /// <param name="none"></param>
        /// <returns>None</returns>
        internal void SetKeyBytes()
        {
            byte[] totalKeyBytes = Encryption.PassphraseToByteArray(settings.encryptionPassword, 32);

            Array.Copy(totalKeyBytes, 0, settings.encryptionKeyOutbound, 0, 16);
            Array.Copy(totalKeyBytes, 16, settings.encryptionKeyInbound, 0, 16);

            settings.hmacBytes = Encoding.ASCII.GetBytes(settings.hmacPassword);
        }        
    }
}
