using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// The users of this VALMETRA (stored encrypted in the bin folder) and the one logged in.
    /// LogIn(level) is the gate of the protected menu items and buttons.
    /// </summary>
    class Users
    {
        #region Data

        // The user that a new installation starts with; WelcomeDialog names it until its password is changed.
        internal const string DEFAULT_USERNAME = "admin";
        internal const string DEFAULT_PASSWORD = "password";

        // Rights level of an admin (the level the callers ask for); LogIn(level) lets in a user whose level
        // is at least the one asked for.
        internal const int ADMIN_LEVEL = 2;

        // LogIn results, as its callers read them.
        internal const int LOGIN_SUCCESS = 0;
        internal const int LOGIN_NO_PERMISSION = 1;
        internal const int LOGIN_CANCELLED = 2;

        private const string USERS_FILE = "users.dat";

        private static Users instance = null;
        private static object objLock = new object();

        [Serializable]
        internal class User
        {
            internal string username;
            internal byte[] passwordBytes;
            internal int level;

            internal User(string usernameIn, string passwordIn, int levelIn)
            {
                username = usernameIn;
                passwordBytes = Encryption.PassphraseToByteArray(passwordIn, 32);
                level = levelIn;
            }

            internal bool HasPassword(string password)
            {
                return passwordBytes.SequenceEqual(Encryption.PassphraseToByteArray(password, 32));
            }
        }

        [Serializable]
        internal class Settings
        {
            internal List<User> userList;
        }

        internal static Settings settings;

        internal User currentUser = null;
        internal bool loggedIn = false;

        #endregion

        private Users()
        {
            if (!ReadSettings())
            {
                settings = new Settings();
                settings.userList = new List<User>();
                settings.userList.Add(new User(DEFAULT_USERNAME, DEFAULT_PASSWORD, ADMIN_LEVEL));

                WriteSettings();
            }
        }

        internal static Users INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new Users();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Asks for user name and password unless someone is logged in. Returns LOGIN_SUCCESS (0) when the
        /// logged-in user has the level, LOGIN_NO_PERMISSION (1) when not, LOGIN_CANCELLED when nobody logged in.
        /// </summary>
        internal int LogIn(int level)
        {
            if (!loggedIn)
            {
                using (LogInDialog dialog = new LogInDialog())
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return LOGIN_CANCELLED;
                    }
                }

                // The auto-logout time runs from the log-in. A user without the level asked for stays logged in
                // (MainForm shows them), and is recorded here: the toolbar records only those let in (LOGIN_SUCCESS).
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                if (currentUser.level < level)
                {
                    Log.WriteUserLogEntry(currentUser.username, "Logged in.");
                }
            }

            return (currentUser.level >= level) ? LOGIN_SUCCESS : LOGIN_NO_PERMISSION;
        }

        /// <summary>
        /// Logs the user in when the name and password match a stored user (the log-in prompt calls this).
        /// </summary>
        internal bool LogInUser(string username, string password)
        {
            User user = settings.userList.Find(u => u.username.Equals(username, StringComparison.OrdinalIgnoreCase));
            if (user == null || !user.HasPassword(password))
            {
                return false;
            }

            currentUser = user;
            loggedIn = true;
            return true;
        }

        // The user logged out stays currentUser: a view they opened (Historical Data View) still names them in the user log.
        internal void LogOut()
        {
            loggedIn = false;
        }

        /// <summary>
        /// True while the default user still has the default password.
        /// </summary>
        internal bool CheckForDefaultUser()
        {
            return settings.userList.Exists(u => u.username == DEFAULT_USERNAME && u.HasPassword(DEFAULT_PASSWORD));
        }

        internal bool WriteSettings()
        {
            return Encryption.EncryptAndSave(Program.COMMON_CLIENT_BIN_PATH + USERS_FILE, settings);
        }

        private bool ReadSettings()
        {
            if (!File.Exists(Program.COMMON_CLIENT_BIN_PATH + USERS_FILE))
            {
                return false;
            }

            settings = (Settings)Encryption.ReadAndDecrypt(Program.COMMON_CLIENT_BIN_PATH + USERS_FILE);
            if (settings == null)
            {
                Log.WriteErrorLogEntry("Error loading users - creating the default user");
                return false;
            }
            return true;
        }
    }
}
