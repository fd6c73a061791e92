/*
 * Holds the serial port name and the encryption and HMAC passphrases for the device in one
 * encrypted file under the common client bin path, accessed through a lock-guarded lazy singleton.
 * Creating the instance loads the port name and writes a default Settings object if the file
 * cannot be read. It then derives two 16-byte keys from the encryption passphrase and keeps them
 * encrypted in memory with ProtectedMemory. GetKeyBytes hands out plain copies of those keys,
 * unprotecting and reprotecting the stored arrays around each copy, while the password getters
 * reread and decrypt the file on every call.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AlvaZo
{
    class WiCapSettings
    {
        #region Data

        internal const int DATA_SIZE = 256;
        /// <summary>
        /// Guards the lazy creation in INSTANCE.
        /// </summary>
        private static object objLock = new object();

        internal string comPort;
        private static WiCapSettings instance = null;
        private byte[] inboundKeyBytes;
        private byte[] outboundKeyBytes;
        private byte[] hmacKeyBytes;

        #endregion

        #region Class Settings

        /// <summary>
        /// Stored whole in the encrypted file; the values set by its constructor are the defaults
        /// written when no readable file exists.
        /// </summary>
        [Serializable]
        internal class Settings
        {
            internal string comPort;

            internal string encryptionPassword;
            internal byte[] encryptionKeyInbound;
            internal byte[] encryptionKeyOutbound;

            internal string hmacPassword;
            internal byte[] hmacBytes;

            internal Settings()
            {
                encryptionPassword = "password";
                hmacPassword = "password";
                comPort = "";
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// If the file is missing or fails to decrypt, defaults are written first, so the key
        /// derivation that follows reads them. The key arrays are allocated before LoadKeyBytes
        /// because it copies into them, and their 16-byte lengths meet ProtectedMemory's
        /// requirement of a multiple of 16.
        /// </summary>
        private WiCapSettings()
        {
            if (!ReadSettings())
            {
                Settings temp = new Settings();
                WriteSettings(temp);
            }

            outboundKeyBytes = new byte[16];
            inboundKeyBytes = new byte[16];

            hmacKeyBytes = new byte[8];
            LoadKeyBytes();
        }

        #endregion

        /// <summary>
        /// Creation happens under objLock, so concurrent first calls construct the instance and
        /// read the file only once.
        /// </summary>
        internal static WiCapSettings INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new WiCapSettings();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Changes only the port. With no file, the given object is written whole. Otherwise the
        /// stored settings are decrypted, their comPort is replaced and written back with the
        /// passwords kept, and the cached comPort is updated. Returns false if the file cannot be
        /// read or decrypted.
        /// </summary>
        internal bool WritePortSettings(Settings portSettings)
        {
            string path = Program.COMMON_CLIENT_BIN_PATH + "wicapSettings.dat";
            if (!File.Exists(path))
                return WriteSettings(portSettings);
            try
            {
                Settings settings = (Settings)Encryption.ReadAndDecrypt(path);
                if (settings == null)
                    return false;
                settings.comPort = portSettings.comPort;
                WriteSettings(settings);
                comPort = settings.comPort;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Static so the constructor and other callers can save; returns false instead of throwing
        /// when encryption or the write fails.
        /// </summary>
        internal static bool WriteSettings(Settings settings)
        {
            String path = Program.COMMON_CLIENT_BIN_PATH + "wicapSettings.dat";
            try
            {
                // encrypt settings.
                Encryption.EncryptAndSave(path, settings);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the file exists and decrypts to a Settings object; any exception
        /// counts as failure.
        /// </summary>
        private bool ReadSettings()
        {
            String path = Program.COMMON_CLIENT_BIN_PATH + "wicapSettings.dat";
            if (!File.Exists(path))
                return false;
            try
            {
                Settings settings = (Settings)Encryption.ReadAndDecrypt(path);
                if (settings == null)
                    return false;
                comPort = settings.comPort;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// keyChoice 0 or 1 selects the encryption passphrase and any other value the HMAC
        /// passphrase; the initial empty string is returned if the file is missing or unreadable.
        /// </summary>
        internal static String GetKeyString(int keyChoice)
        {
            String key = "";
            String path = Program.COMMON_CLIENT_BIN_PATH + "wicapSettings.dat";
            if (File.Exists(path))
            {
                try
                {
                    Settings settings = (Settings)Encryption.ReadAndDecrypt(path);
                    if (settings != null)
                    {
                        if (keyChoice == 0 || keyChoice == 1)
                            key = settings.encryptionPassword;
                        else
                            key = settings.hmacPassword;
                    }
                }
                catch { }
            }
            return key;
        }

        /// <summary>
        /// keyChoice 1 returns the outbound key, 0 the inbound key, and anything else the HMAC
        /// passphrase reread from the file as ASCII. The stored array is decrypted in place only
        /// for the copy, so callers get a plain copy while the field goes back to its protected
        /// form.
        /// </summary>
        internal static byte[] GetKeyBytes(int keyChoice)
        {
            byte[] temp;
            if (keyChoice == 1)
            {
                try
                { 
                    temp = new byte[INSTANCE.outboundKeyBytes.Length];
                    ProtectedMemory.Unprotect(INSTANCE.outboundKeyBytes, MemoryProtectionScope.SameProcess);
                    Array.Copy(INSTANCE.outboundKeyBytes, 0, temp, 0, temp.Length);
                }
                finally
                {
                    // Ensure bytes are protected again, even on error.
                    ProtectedMemory.Protect(INSTANCE.outboundKeyBytes, MemoryProtectionScope.SameProcess);
                }
            }
            else if (keyChoice == 0)
            {
                try
                {
                    temp = new byte[INSTANCE.inboundKeyBytes.Length];
                    ProtectedMemory.Unprotect(INSTANCE.inboundKeyBytes, MemoryProtectionScope.SameProcess);
                    Array.Copy(INSTANCE.inboundKeyBytes, 0, temp, 0, temp.Length);
                }
                finally
                {
                    // Ensure bytes are protected again, even on error.
                    ProtectedMemory.Protect(INSTANCE.inboundKeyBytes, MemoryProtectionScope.SameProcess);
                }
            }
            else
                temp = GetHmacPasswordBytes();
            return temp;
        }
        
        /// <summary>
        /// The 32 bytes derived from the encryption passphrase are split: the first 16 become the
        /// outbound key and the last 16 the inbound key.
        /// </summary>
        internal void LoadKeyBytes()
        {
            String path = Program.COMMON_CLIENT_BIN_PATH + "wicapSettings.dat";
            if (File.Exists(path))
            {
                try
                {
                    Settings settings = (Settings)Encryption.ReadAndDecrypt(path);
                    if (settings != null)
                    {
                        byte[] temp = Encryption.PassphraseToByteArray(settings.encryptionPassword, 32);
                        Array.Copy(temp, 0, outboundKeyBytes, 0, 16);
                        Array.Copy(temp, 16, inboundKeyBytes, 0, 16);
                        hmacKeyBytes = Encoding.UTF8.GetBytes(settings.hmacPassword);
                    }
                }
                catch { }
            }
            // Protection runs whether or not the file was read, matching the Unprotect calls in
            // GetKeyBytes.
            ProtectedMemory.Protect(inboundKeyBytes, MemoryProtectionScope.SameProcess);
            ProtectedMemory.Protect(outboundKeyBytes, MemoryProtectionScope.SameProcess);
        }

        /// <summary>
        /// Rereads and decrypts the file on each call; returns null when the file is missing or
        /// cannot be decrypted.
        /// </summary>
        internal byte[] GetEncryptionPasswordBytes()
        {
            String path = Program.COMMON_CLIENT_BIN_PATH + "wicapSettings.dat";
            if (File.Exists(path))
            {
                try
                {
                    Settings settings = (Settings)Encryption.ReadAndDecrypt(path);
                    if (settings != null)
                        return Encoding.ASCII.GetBytes(settings.encryptionPassword);
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Rereads the file on each call and returns the HMAC passphrase as ASCII bytes, or null on
        /// a missing or unreadable file; GetKeyBytes uses it for choices other than 0 and 1.
        /// </summary>
        internal static byte[] GetHmacPasswordBytes()
        {
            String path = Program.COMMON_CLIENT_BIN_PATH + "wicapSettings.dat";
            if (File.Exists(path))
            {
                try
                {
                    Settings settings = (Settings)Encryption.ReadAndDecrypt(path);
                    if (settings != null)
                        return Encoding.ASCII.GetBytes(settings.hmacPassword);
                }
                catch { }
            }
            return null;
        }
    }
}
