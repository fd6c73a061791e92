// STAND-IN for System.Security.Cryptography.ProtectedMemory (System.Security.dll, Windows DPAPI).
// Mono's copy throws PlatformNotSupportedException, which stops WiCapSettings (it keeps its AES keys protected in
// memory). This stand-in holds only what WiCapSettings calls: Protect/Unprotect with MemoryProtectionScope.SameProcess.
// It encrypts the buffer in place with AES under a random key made once per process, so the bytes are unreadable
// between Unprotect and Protect as with the real call; like it, it takes buffers of a multiple of 16 bytes.
namespace System.Security.Cryptography
{
    public enum MemoryProtectionScope
    {
        SameProcess
    }

    public static class ProtectedMemory
    {
        private static readonly byte[] processKey = NewKey();

        public static void Protect(byte[] userData, MemoryProtectionScope scope)
        {
            Transform(userData, true);
        }

        public static void Unprotect(byte[] encryptedData, MemoryProtectionScope scope)
        {
            Transform(encryptedData, false);
        }

        private static void Transform(byte[] data, bool encrypt)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            if (data.Length == 0 || data.Length % 16 != 0)
            {
                throw new CryptographicException("The data length must be a multiple of 16 bytes.");
            }

            using (var aes = Aes.Create())
            {
                aes.Key = processKey;
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                {
                    byte[] result = transform.TransformFinalBlock(data, 0, data.Length);
                    Array.Copy(result, data, data.Length);
                }
            }
        }

        private static byte[] NewKey()
        {
            byte[] key = new byte[16];
            using (var random = new RNGCryptoServiceProvider())
            {
                random.GetBytes(key);
            }
            return key;
        }
    }
}
