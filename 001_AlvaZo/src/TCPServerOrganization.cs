/*
 * Keeps the server's organizations and their users, loads them from an encrypted settings file and
 * writes the file again after each change. One lazily created instance owns the static settings.
 * Its constructor either loads the file or builds and saves a default organization, then derives
 * each organization's in-memory key bytes and data folders. Lookups and changes find an
 * organization through GetIndexForOrganizationId under organizationsListLock. Connection code
 * calls AuthenticateUser to get a role, and the admin handlers call the user add, delete and
 * listing methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;

namespace AlvaZo
{
    class TCPServerOrganization
    {
        // For singleton
        private static TCPServerOrganization instance = null;
        /// <summary>
        /// Guards only the creation of the singleton; access to the organization data uses the
        /// separate list lock below.
        /// </summary>
        private static object objLock = new object();
        /// <summary>
        /// Taken around reads and changes of organizationsList. Monitor locks are reentrant, so a
        /// method that already holds it can still call GetIndexForOrganizationId, which takes it
        /// again on the same thread.
        /// </summary>
        private static object organizationsListLock = new object();

        /// <summary>
        /// Static and shared by all code here; it is null until ReadSettings succeeds or the
        /// constructor builds a fresh one, so the first INSTANCE access must come before any other
        /// use.
        /// </summary>
        private static Settings settings;

        private TCPServerOrganization()
        {
            // read settings
            if (!ReadSettings())
            {
                // The file is missing or could not be decrypted, so start from an empty list. The
                // list must exist before CreateDefaultOrganization, whose AddOrganization appends
                // to it.
                settings = new Settings();
                settings.organizationsList = new List<Organization>();
                CreateDefaultOrganization();
                // AddOrganization and AddUser already save on success; this write also stores the
                // result when adding the default organization or user failed.
                WriteSettings();
            }

            // Runs on both paths because the key byte fields are not serialized and are null after
            // a load from file.
            InitializeOrganizations();
        }

        internal static TCPServerOrganization INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    // The check and the construction both sit inside the lock, so concurrent first
                    // callers cannot build two instances or run the constructor's file writes
                    // twice.
                    if (instance == null)
                    {
                        instance = new TCPServerOrganization();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The admin handlers cast these numbers directly to and from the protobuf role enum, so
        /// changing a value changes what clients receive and send.
        /// </summary>
        internal enum Role
        {
            User = 0,
            Admin = 1
        }

        [Serializable]
        internal class Settings
        {
            internal List<Organization> organizationsList;
        }

        [Serializable]
        internal class Organization
        {
            internal string id;
            internal string name;
            internal string tcpEncryptionPassword;
            internal string hmacPassword;
            internal List<OrganizationUser> usersList;

            /// <summary>
            /// The derived key fields are excluded from serialization and are rebuilt by
            /// SetKeyBytes after every load and password change.
            /// </summary>
            [NonSerialized]
            internal byte[] tcpEncryptionKeyInbound;

            [NonSerialized]
            internal byte[] tcpEncryptionKeyOutbound;

            [NonSerialized]
            internal byte[] hmacBytes;

            internal Organization(string nameIn, string tcpEncryptionPasswordIn, string hmacPasswordIn)
            {
                // CreateDefaultOrganization relies on this mapping when it adds its first user to
                // the organization with id "".
                if (String.Compare(nameIn, "default") == 0)
                {
                    // use an empty string to work on old systems that don't have an id. 
                    this.id = "";
                }
                else
                {
                    // GenerateUniqueOrganizationId scans the static settings list, so settings
                    // must already be set before an organization with any other name is built.
                    this.id = GenerateUniqueOrganizationId();
                }

                this.name = nameIn;
                this.tcpEncryptionPassword = tcpEncryptionPasswordIn;
                this.hmacPassword = hmacPasswordIn;

                this.usersList = new List<OrganizationUser>();
            }

            /// <summary>
            /// Helper function to generate a random, unique organization id.
            /// </summary>
            /// <returns></returns>
            private string GenerateUniqueOrganizationId()
            {
                string tempId;
                while (true)
                {
                    // Each attempt draws a new 32-character candidate.
                    tempId = Helper.RandomString(32);

                    // The flag is set when the candidate equals an existing id. In that case the
                    // loop draws again, so the first candidate that matches no id is returned.
                    bool uniqueId = false;

                    lock(organizationsListLock)
                    {
                        foreach (TCPServerOrganization.Organization org in settings.organizationsList)
                        {
                            if (String.Compare(tempId, org.id) == 0)
                            {
                                uniqueId = true;
                                break;
                            }
                        }
                    }

                    if (uniqueId == false)
                    {
                        break;
                    }
                }
                return tempId;
            }

            /// <summary>
            /// Creates the organization's folders, named by its id, under the data root and the
            /// archive root unless the id is "default". Directory.CreateDirectory returns without
            /// error for an existing folder, so this can run at every startup.
            /// </summary>
            internal void CheckFileFolder()
            {
                if (File.Exists(Program.COMMON_SERVER_DATA_PATH + id + "/") == false && id.Equals("default") == false)
                {
                    Directory.CreateDirectory(Program.COMMON_SERVER_DATA_PATH + id + "/");
                }

                if (File.Exists(Program.COMMON_SERVER_ARCHIVED_PATH + id + "/") == false && id.Equals("default") == false)
                {
                    Directory.CreateDirectory(Program.COMMON_SERVER_ARCHIVED_PATH + id + "/");
                }
            }

            // Use this function to set byte keys... even after deserialization.
            internal void SetKeyBytes()
            {
                this.tcpEncryptionKeyInbound = new byte[16];
                this.tcpEncryptionKeyOutbound = new byte[16];
                // The passphrase yields 32 bytes: bytes 0 to 15 become the outbound key and bytes
                // 16 to 31 the inbound key.
                byte[] passphraseBytes = Encryption.PassphraseToByteArray(this.tcpEncryptionPassword, 32);
                Array.Copy(passphraseBytes, 0, this.tcpEncryptionKeyOutbound, 0, 16);
                Array.Copy(passphraseBytes, 16, this.tcpEncryptionKeyInbound, 0, 16);

                // The HMAC key is the ASCII bytes of the password itself, with no derivation step.
                this.hmacBytes = Encoding.ASCII.GetBytes(this.hmacPassword);
            }

        }

        /// <summary>
        /// A user's password also serves as its identity: DeleteUser and the admin role lookup find
        /// users by this string.
        /// </summary>
        [Serializable]
        internal class OrganizationUser
        {
            internal string authenticationPassword;
            internal Role role;
            internal OrganizationUser(string authenticationPasswordIn, Role roleIn)
            {
                this.authenticationPassword = authenticationPasswordIn;
                this.role = roleIn;
            }
        }

        /// <summary>
        /// Saves the whole settings object to tcpServerOrganizationSettings.dat under the bin path;
        /// any exception is logged and reported as false. Except for EditEncryptionPasswords,
        /// callers keep their in-memory change even when this returns false.
        /// </summary>
        private bool WriteSettings()
        {
            bool result = false;
            try
            {
                result = Encryption.EncryptAndSave(Program.COMMON_SERVER_BIN_PATH + "tcpServerOrganizationSettings.dat", settings);
            }
            catch
            {
                Log.WriteErrorLogEntry("Failed to write TCPServerOrganization settings");
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns false when the file is absent or ReadAndDecrypt yields null; in both cases the
        /// constructor replaces settings with a fresh default.
        /// </summary>
        private bool ReadSettings()
        {
            if (File.Exists(Program.COMMON_SERVER_BIN_PATH + "tcpServerOrganizationSettings.dat") == false)
            {
                Log.WriteErrorLogEntry("Failed to read TCPServerOrganization settings");
                return false;
            }
            else
            {
                settings = (Settings)Encryption.ReadAndDecrypt(Program.COMMON_SERVER_BIN_PATH + "tcpServerOrganizationSettings.dat");
                if(settings == null)
                {
                    Log.WriteErrorLogEntry("Failed to read TCPServerOrganization settings");
                    return false;
                }
            }
            return true;
        }

        private void InitializeOrganizations()
        {
            lock(organizationsListLock)
            {
                foreach (Organization org in settings.organizationsList)
                {
                    
                    org.SetKeyBytes();

                    org.CheckFileFolder();
                }
            }
        }

        private void CreateDefaultOrganization()
        {
            TCPServerSettings tcpServerSettings = TCPServerSettings.INSTANCE;
            // The default organization reuses the server-wide TCP encryption and HMAC passwords.
            if (AddOrganization("default", TCPServerSettings.settings.tcpEncryptionPassword, TCPServerSettings.settings.hmacPassword) == false)
            {
                Log.WriteErrorLogEntry("Failed to create default organization");
            }
            else
            {
                // The user goes into organization id "" because the constructor gives the name
                // "default" that id. Its password is the first entry of
                // authenticationPasswordList, so that list must hold at least one item.
                if (AddUser("", TCPServerSettings.settings.authenticationPasswordList[0], Role.Admin) == false)
                {
                    Log.WriteErrorLogEntry("Failed to create default user");
                }
            }
        }

        /// <summary>
        /// Linear search with String.Compare; returns the first position whose id matches, or -1.
        /// The position stays meaningful only while the caller holds the lock, so callers take the
        /// lock first and use the index inside it.
        /// </summary>
        private int GetIndexForOrganizationId(string organizationId)
        {
            lock(organizationsListLock)
            {
                for (int x = 0; x < settings.organizationsList.Count; ++x)
                {
                    if (String.Compare(organizationId, settings.organizationsList[x].id) == 0)
                    {
                        return x;
                    }
                }
            }
            return -1;
        }

        internal bool AddOrganization(string name, string tcpEncryptionPassword, string hmacPassword)
        {
            // Keys and folders are prepared before the organization is added, so a lookup never
            // finds it without key bytes.
            var orgNew = new Organization(name, tcpEncryptionPassword, hmacPassword);

            orgNew.SetKeyBytes();
            orgNew.CheckFileFolder();
            
            try
            {
                lock(organizationsListLock)
                {
                    settings.organizationsList.Add(orgNew);
                }
            }
            catch
            {
                return false;
            }
            // The save runs outside the lock, and the organization stays in the list whether or
            // not the write succeeds.
            return WriteSettings();
        }

        internal bool DeleteOrganization(string organizationId)
        {
            lock(organizationsListLock)
            {
                // Removal and save both happen under the lock; the organization's folders are left
                // on disk.
                int index = GetIndexForOrganizationId(organizationId);
                if (index >= 0)
                {
                    settings.organizationsList.RemoveAt(index);
                    return WriteSettings();
                }
            }

            return false;
        }

        internal bool AddUser(string organizationId, string authenticationCode, Role role)
        {
            lock(organizationsListLock)
            {
                // There is no duplicate check, so the same password can be added twice; DeleteUser
                // then removes only one of the copies.
                int index = GetIndexForOrganizationId(organizationId);
                if (index >= 0)
                {
                    var userNew = new OrganizationUser(authenticationCode, role);
                    settings.organizationsList[index].usersList.Add(userNew);
                    return WriteSettings();
                }
            }
            return false;
        }

        internal bool DeleteUser(string organizationId, string authenticationCode)
        {
            lock(organizationsListLock)
            {
                int index = GetIndexForOrganizationId(organizationId);
                if (index >= 0)
                {
                    // The scan has no break, so deleteIndex ends at the last match: with matches
                    // at positions 1 and 3, only position 3 is removed.
                    int debug = 0;
                    int deleteIndex = -1;
                    for (; debug < settings.organizationsList[index].usersList.Count; ++debug)
                    {
                        if (String.Compare(authenticationCode, settings.organizationsList[index].usersList[debug].authenticationPassword) == 0)
                        {
                            deleteIndex = debug;
                        }
                    }
                    if (deleteIndex >= 0)
                    {
                        settings.organizationsList[index].usersList.RemoveAt(deleteIndex);
                        return WriteSettings();
                    }
                }
            }
            return false;
        }

        internal List<Organization> GetOrganizations()
        {
            // Returns the live list itself, without taking the lock, so callers see later changes
            // and must not modify it.
            return settings.organizationsList;
        }

        /// <summary>
        /// Returns the list of user passwords for this organization... Do not modify!
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        internal List<OrganizationUser> GetUsersForOrganization(string organizationId)
        {
            lock (organizationsListLock)
            {
                int index = GetIndexForOrganizationId(organizationId);
                if (index >= 0)
                {
                    // The live list is returned rather than a copy, so iterating it after the lock
                    // is released can overlap with AddUser or DeleteUser. A null result means the
                    // id was not found.
                    return settings.organizationsList[index].usersList;
                }
            }
            return null;
        }

        internal bool AuthenticateUser(string organizationId, byte[] authenticationPassword, out Role roleOut)
        {
            // Defaults to User so the out value is defined on every failure path.
            roleOut = Role.User;
            // get the organization
            lock (organizationsListLock)
            {
                int index = GetIndexForOrganizationId(organizationId);
                if (index >= 0)
                {
                    for (int debug = 0; debug < settings.organizationsList[index].usersList.Count; ++debug)
                    {
                        // Each stored password is turned into an 8-byte value by the same
                        // PassphraseToByteArray used for the keys. SequenceEqual requires equal
                        // lengths and equal bytes, and the first matching user decides the role.
                        byte[] authenticationPasswordInList = Encryption.PassphraseToByteArray(settings.organizationsList[index].usersList[debug].authenticationPassword, 8);

                        if (authenticationPasswordInList.SequenceEqual(authenticationPassword))
                        {
                            roleOut = settings.organizationsList[index].usersList[debug].role;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        internal bool EditEncryptionPasswords(string organizationId, string tcpEncryptionPasswordIn, string hmacPasswordIn)
        {
            lock (organizationsListLock)
            {
                int index = GetIndexForOrganizationId(organizationId);
                if (index >= 0)
                {
                    // The old values are kept so that a failed save can restore them, which keeps
                    // memory and the file in agreement.
                    string temp_tcpEncryptionPassword = settings.organizationsList[index].tcpEncryptionPassword;
                    string temp_hmacPassword = settings.organizationsList[index].hmacPassword;
                    settings.organizationsList[index].tcpEncryptionPassword = tcpEncryptionPasswordIn;
                    settings.organizationsList[index].hmacPassword = hmacPasswordIn;

                    bool ret = WriteSettings();

                    if (ret == false)
                    {
                        settings.organizationsList[index].tcpEncryptionPassword = temp_tcpEncryptionPassword;
                        settings.organizationsList[index].hmacPassword = temp_hmacPassword;
                    }
                    // Runs after both outcomes, so the key bytes always follow whichever passwords
                    // remain in place.
                    settings.organizationsList[index].SetKeyBytes();

                    return ret;
                }
            }
            return false;
        }
    }
}
