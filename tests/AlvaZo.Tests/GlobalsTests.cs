using System.IO;
using System.Linq;
using AlvaZo;
using Xunit;

namespace AlvaZo.Tests
{
    // The log-in gate, the alert queue, the settings files saved and read back, and the
    // AES/HMAC helpers of the device and Manager links.
    public class GlobalsTests
    {
        [Fact]
        public void LogInLetsInOnlyAUserWithTheLevelAndRefusesAWrongPassword()
        {
            Users users = Users.INSTANCE;
            Users.settings.userList.Add(new Users.User("test-operator", "operator-pass", 1));
            Users.settings.userList.Add(new Users.User("test-admin", "admin-pass", Users.ADMIN_LEVEL));
            users.LogOut();

            Assert.False(users.LogInUser("test-admin", "wrong"));
            Assert.False(users.loggedIn);

            Assert.True(users.LogInUser("test-operator", "operator-pass"));
            Assert.Equal(Users.LOGIN_NO_PERMISSION, users.LogIn(Users.ADMIN_LEVEL));

            users.LogOut();
            Assert.True(users.LogInUser("test-admin", "admin-pass"));
            Assert.Equal(Users.LOGIN_SUCCESS, users.LogIn(Users.ADMIN_LEVEL));
            Assert.Equal("test-admin", users.currentUser.username);
            users.LogOut();
        }

        [Fact]
        public void AlertsAreShownInTheOrderTheyWereAdded()
        {
            AlertManager alerts = AlertManager.INSTANCE;
            alerts.AddAlert("First", "one", "GlobalsTests 1", AlertManager.WARNING);
            alerts.AddAlert("Second", "two", "GlobalsTests 2", AlertManager.ERROR);

            AlertManager.Alert first = alerts.alertList.First(a => a.tag.StartsWith("GlobalsTests"));
            Assert.Equal("First", first.title);
            alerts.RemoveAlert(first);

            AlertManager.Alert second = alerts.alertList.First(a => a.tag.StartsWith("GlobalsTests"));
            Assert.Equal("Second", second.title);
            Assert.Equal(AlertManager.ERROR, second.backColor);
            alerts.RemoveAlert(second);
        }

        [Fact]
        public void SettingsAreSavedEncryptedAndReadBackWithTheirValues()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            GlobalSettings.Settings saved = new GlobalSettings.Settings();
            saved.autoOpenFullscreen = false;
            saved.autoLogoutTime = 42;

            Assert.True(Encryption.EncryptAndSave(path, saved));
            GlobalSettings.Settings read = (GlobalSettings.Settings)Encryption.ReadAndDecrypt(path);

            Assert.False(read.autoOpenFullscreen);
            Assert.Equal(42, read.autoLogoutTime);
            Assert.Equal(saved.deviceTimeoutTime, read.deviceTimeoutTime);
            File.Delete(path);
        }

        [Fact]
        public void AesAndHmacRoundTripAndATamperedMessageIsRefused()
        {
            // As WiCapIO: a 32-byte block, keys from the passphrase, HMAC over IV and cipher text.
            byte[] keys = Encryption.PassphraseToByteArray("password", 32);
            byte[] key = keys.Take(16).ToArray();
            byte[] hmacKey = System.Text.Encoding.ASCII.GetBytes("password");
            byte[] plain = Enumerable.Range(0, 32).Select(i => (byte)i).ToArray();

            byte[] iv = Encryption.GenerateIv();
            byte[] cipher = Encryption.AESEncrypt(plain, plain.Length, key, iv, false);
            byte[] hmac = Encryption.CalculateHmac(iv, cipher, hmacKey);

            Assert.Equal(32, cipher.Length);
            Assert.True(Encryption.ValidateHmac(iv, cipher, cipher.Length, hmac, hmacKey));
            Assert.Equal(plain, Encryption.AESDecrypt(cipher, cipher.Length, key, iv, false));

            cipher[5] ^= 0x01;
            Assert.False(Encryption.ValidateHmac(iv, cipher, cipher.Length, hmac, hmacKey));
        }
    }
}
