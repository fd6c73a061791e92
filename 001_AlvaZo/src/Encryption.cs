using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace AlvaZo
{
    /// <summary>
    /// AES-128-CBC, HMAC-SHA256 and key helpers for the device, Manager, cellular and satellite links,
    /// and the encryption of the program's own files (settings, patient files, notes).
    /// </summary>
    static class Encryption
    {
        #region Data

        internal const int IV_SIZE = 16;

        // The program's own files are encrypted with one key that every copy of VALMETRA shares, so that a copy
        // reads its settings back on the next start and a restored backup or a moved Manager folder still opens.
        private const string FILE_PASSPHRASE = "VALMETRA";
        private static readonly byte[] fileKeyBytes = PassphraseToByteArray(FILE_PASSPHRASE, 16);

        #endregion

        #region Keys and IVs

        /// <summary>
        /// Turns a passphrase into a key of the given length (up to 32 bytes): the first bytes of its SHA-256.
        /// </summary>
        internal static byte[] PassphraseToByteArray(string passphrase, int length)
        {
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(passphrase));
            }

            byte[] key = new byte[length];
            Array.Copy(hash, 0, key, 0, length);
            return key;
        }

        internal static byte[] GenerateIv()
        {
            return GenerateIV(IV_SIZE);
        }

        internal static byte[] GenerateIV(int length)
        {
            byte[] iv = new byte[length];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(iv);
            }
            return iv;
        }

        #endregion

        #region AES and HMAC

        /// <summary>
        /// AES-128-CBC of the first length bytes of data. With pkcs7Padding the data is padded (PKCS7);
        /// without it a short last block is filled with zeros, so block-sized data stays the same size.
        /// </summary>
        internal static byte[] AESEncrypt(byte[] data, int length, byte[] key, byte[] iv, bool pkcs7Padding)
        {
            using (Aes aes = CreateAes(key, iv, pkcs7Padding ? PaddingMode.PKCS7 : PaddingMode.Zeros))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                return encryptor.TransformFinalBlock(data, 0, length);
            }
        }

        /// <summary>
        /// Reverses AESEncrypt; with pkcs7Padding the padding is removed, without it every block is returned.
        /// </summary>
        internal static byte[] AESDecrypt(byte[] data, int length, byte[] key, byte[] iv, bool pkcs7Padding)
        {
            using (Aes aes = CreateAes(key, iv, pkcs7Padding ? PaddingMode.PKCS7 : PaddingMode.None))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                return decryptor.TransformFinalBlock(data, 0, length);
            }
        }

        /// <summary>
        /// HMAC-SHA256 (32 bytes) over the IV followed by the cipher text.
        /// </summary>
        internal static byte[] CalculateHmac(byte[] iv, byte[] cipherText, byte[] key)
        {
            return CalculateHmac(iv, cipherText, cipherText.Length, key);
        }

        internal static bool ValidateHmac(byte[] iv, byte[] cipherText, int length, byte[] hmac, byte[] key)
        {
            // Every byte is compared, so that the time taken does not tell how much of a guessed HMAC was right
            byte[] expected = CalculateHmac(iv, cipherText, length, key);
            int difference = expected.Length ^ hmac.Length;
            for (int i = 0; i < expected.Length && i < hmac.Length; i++)
            {
                difference |= expected[i] ^ hmac[i];
            }
            return difference == 0;
        }

        private static byte[] CalculateHmac(byte[] iv, byte[] cipherText, int length, byte[] key)
        {
            byte[] signed = new byte[iv.Length + length];
            Array.Copy(iv, 0, signed, 0, iv.Length);
            Array.Copy(cipherText, 0, signed, iv.Length, length);

            using (HMACSHA256 hmac = new HMACSHA256(key))
            {
                return hmac.ComputeHash(signed);
            }
        }

        private static Aes CreateAes(byte[] key, byte[] iv, PaddingMode padding)
        {
            Aes aes = Aes.Create();
            aes.KeySize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = padding;
            aes.Key = key;
            aes.IV = iv;
            return aes;
        }

        #endregion

        #region Files

        /// <summary>
        /// Encrypts data to be stored: a random IV followed by the AES cipher text.
        /// </summary>
        internal static byte[] Encrypt(byte[] plainText)
        {
            byte[] iv = GenerateIv();
            byte[] cipherText = AESEncrypt(plainText, plainText.Length, fileKeyBytes, iv, true);

            byte[] stored = new byte[iv.Length + cipherText.Length];
            Array.Copy(iv, 0, stored, 0, iv.Length);
            Array.Copy(cipherText, 0, stored, iv.Length, cipherText.Length);
            return stored;
        }

        /// <summary>
        /// Reverses Encrypt; null when the data was not encrypted by it.
        /// </summary>
        internal static byte[] Decrypt(byte[] stored)
        {
            if (stored == null || stored.Length < 2 * IV_SIZE || stored.Length % IV_SIZE != 0)
            {
                return null;
            }

            byte[] iv = new byte[IV_SIZE];
            Array.Copy(stored, 0, iv, 0, IV_SIZE);

            try
            {
                byte[] cipherText = new byte[stored.Length - IV_SIZE];
                Array.Copy(stored, IV_SIZE, cipherText, 0, cipherText.Length);
                return AESDecrypt(cipherText, cipherText.Length, fileKeyBytes, iv, true);
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        /// <summary>
        /// Serializes a [Serializable] object (settings, lists) and writes it encrypted to path.
        /// </summary>
        internal static bool EncryptAndSave(string path, object obj)
        {
            try
            {
                byte[] plainText;
                using (MemoryStream stream = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(stream, obj);
                    plainText = stream.ToArray();
                }

                File.WriteAllBytes(path, Encrypt(plainText));
            }
            catch (Exception ex)
            {
                Log.WriteErrorLogEntry("Failed to save " + path + ": " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads back what EncryptAndSave wrote; null when the file is missing or cannot be read.
        /// </summary>
        internal static object ReadAndDecrypt(string path)
        {
            try
            {
                byte[] plainText = Decrypt(File.ReadAllBytes(path));
                if (plainText == null)
                {
                    return null;
                }

                using (MemoryStream stream = new MemoryStream(plainText))
                {
                    return new BinaryFormatter { Binder = new SavedTypesBinder() }.Deserialize(stream);
                }
            }
            catch
            {
                return null;
            }
        }

        #endregion
    }
}
