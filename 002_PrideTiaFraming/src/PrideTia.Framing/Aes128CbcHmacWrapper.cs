using System;
using System.Linq;

namespace PrideTia.Framing
{
    /// <summary>
    ///   Encrypts the data with AES-128-CBC (PKCS7) under a random IV and signs IV and ciphertext with
    ///   HMAC-SHA256: [IV 16][HMAC 32][ciphertext]. Unwrapping checks the HMAC before decrypting.
    /// </summary>
    public class Aes128CbcHmacWrapper
        : IWrapper
    {
        private readonly byte[] aesKey;
        private readonly byte[] hmacKey;

        public Aes128CbcHmacWrapper(byte[] aesKey, byte[] hmacKey)
        {
            this.aesKey = aesKey;
            this.hmacKey = hmacKey;
        }

        public WrapperType WrapperType
        {
            get { return WrapperType.Aes128CbcHmac; }
        }

        public byte[] Wrap(byte[] buffer)
        {
            if (buffer == null) throw new WrapperException("No data to wrap.");

            try
            {
                byte[] iv = Security.GenerateIV(16);
                byte[] ciphertext = Security.EncryptAes128Cbc(buffer, iv, this.aesKey);
                return iv.Concat(Security.CalculateSha256Hmac(ciphertext, iv, this.hmacKey)).Concat(ciphertext).ToArray();
            }
            catch (Exception e)
            {
                throw new WrapperException("Unable to wrap the data.", e);
            }
        }

        public byte[] Unwrap(byte[] buffer)
        {
            if (buffer == null) throw new WrapperException("No data to unwrap.");

            try
            {
                byte[] iv = buffer.Take(16).ToArray();
                byte[] ciphertext = buffer.Skip(48).ToArray();
                if (!Security.VerifySha256Hmac(buffer.Skip(16).Take(32).ToArray(), ciphertext, iv, this.hmacKey))
                {
                    throw new WrapperException("HMAC mismatch.");
                }
                return Security.DecryptAes128Cbc(ciphertext, iv, this.aesKey);
            }
            catch (Exception e) when (!(e is WrapperException))
            {
                throw new WrapperException("Unable to unwrap the data.", e);
            }
        }
    }
}
