using System;
using System.Linq;

namespace PrideTia.Framing
{
    /// <summary>
    ///   Encrypts the data with AES-128-CBC (PKCS7) under a random IV: [IV 16][ciphertext].
    ///   Unwrapping with another key fails on the padding and throws WrapperException.
    /// </summary>
    public class Aes128CbcWrapper
        : IWrapper
    {
        private readonly byte[] key;

        public Aes128CbcWrapper(byte[] key)
        {
            this.key = key;
        }

        public WrapperType WrapperType
        {
            get { return WrapperType.Aes128Cbc; }
        }

        public byte[] Wrap(byte[] buffer)
        {
            if (buffer == null) throw new WrapperException("No data to wrap.");

            try
            {
                byte[] iv = Security.GenerateIV(16);
                return iv.Concat(Security.EncryptAes128Cbc(buffer, iv, this.key)).ToArray();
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
                return Security.DecryptAes128Cbc(buffer.Skip(16).ToArray(), buffer.Take(16).ToArray(), this.key);
            }
            catch (Exception e)
            {
                throw new WrapperException("Unable to unwrap the data.", e);
            }
        }
    }
}
