using System;
using System.Security.Cryptography;
using System.Linq;
using System.Text;

namespace PrideTia.Framing
{
    /// <summary>
    /// This class implements various Security functions that are performed during
    /// Wrapping and Unwrapping of frames/blocks.
    /// </summary>
    internal static class Security
    {
        public static byte[] GenerateIV(int length)
        {
            byte[] ivBytes = new byte[length];

            var cryptoProvider = new RNGCryptoServiceProvider();
            cryptoProvider.GetBytes(ivBytes);

            return ivBytes;
        }

        /// <summary>
        /// Encrypt given plain text using AES 128 CBC.
        /// </summary>
        public static byte[] EncryptAes128Cbc(byte[] plaintext, byte[] iv, byte[] key)
        {
            var aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 128;
            aes.IV = iv;
            aes.Key = key;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            using (var encryptor = aes.CreateEncryptor())
            {
                return encryptor.TransformFinalBlock(plaintext, 0, plaintext.Length);
            }
        }

        /// <summary>
        /// Decrypt given cipher text using AES 128 CBC.
        /// </summary>
        public static byte[] DecryptAes128Cbc(byte[] ciphertext, byte[] iv, byte[] key)
        {
            var aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 128;
            aes.IV = iv;
            aes.Key = key;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            using (var decryptor = aes.CreateDecryptor())
            {
                return decryptor.TransformFinalBlock(ciphertext, 0, ciphertext.Length);
            }
        }

        public static byte[] CalculateSha256Hmac(byte[] ciphertext, byte[] iv, byte[] key)
        {
            // return the SHA256-HMAC using a random IV followed by the encrypted payload.
            var encryptedData = new byte[iv.Length + ciphertext.Length];
            Array.Copy(iv, encryptedData, iv.Length);
            Array.Copy(ciphertext, 0, encryptedData, iv.Length, ciphertext.Length);

            using (var hmac = new HMACSHA256(key))
            {
                return hmac.ComputeHash(encryptedData);
            }
        }

        public static bool VerifySha256Hmac(byte[] hmac, byte[] ciphertext, byte[] iv, byte[] key)
        {
            // Calculate SHA256-HMAC from provided input
            var expectedHmac = CalculateSha256Hmac(ciphertext, iv, key);

            // Compare every byte, so that the time taken does not tell how much of a guessed tag was right
            int difference = hmac.Length ^ expectedHmac.Length;
            for (int i = 0; i < hmac.Length && i < expectedHmac.Length; i++)
            {
                difference |= hmac[i] ^ expectedHmac[i];
            }
            return difference == 0;
        }
    }
}
