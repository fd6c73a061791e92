using System;
using System.Collections.Generic;
using System.IO;

namespace AlvaZo
{
    /// <summary>
    /// The device groups and the group chosen in the live views, and the group settings.
    /// </summary>
    class GroupSettings
    {
        private const string SETTINGS_FILE = "groupSettings.dat";

        private static GroupSettings instance = null;
        private static object objLock = new object();

        [Serializable]
        internal class Settings
        {
            internal bool allowDevicesToAutoRejoin;
            internal bool autoCreatePatientIdGroups;
            internal bool useRemoteOnlyGroup;

            internal Settings()
            {
                allowDevicesToAutoRejoin = true;
                autoCreatePatientIdGroups = false;
                useRemoteOnlyGroup = true;
            }
        }

        private Settings groupSettings;

        // Devices read the settings without going through INSTANCE: the first read loads them.
        internal static Settings settings
        {
            get { return INSTANCE.groupSettings; }
        }

        internal List<GroupObject> currentGroupList = new List<GroupObject>();
        internal int currentGroupIndex = 0;
        internal string currentGroupString = GroupObject.ALL_DEVICES_GROUP;

        // Set when the group list or the chosen group changes; each live view refreshes its group box and clears the flag.
        internal bool updateLiveComboBox = true;
        internal bool updateMultiComboBox = true;
        internal bool updateLiveGroupSelection = false;
        internal bool updateMultiGroupSelection = false;

        private GroupSettings()
        {
            groupSettings = ReadSettings();
            if (groupSettings == null)
            {
                groupSettings = new Settings();
                Encryption.EncryptAndSave(Program.COMMON_CLIENT_BIN_PATH + SETTINGS_FILE, groupSettings);
            }

            currentGroupList.Add(new GroupObject(GroupObject.ALL_DEVICES_GROUP, GroupObject.DEFAULT_GROUP));
            currentGroupList.Add(new GroupObject(GroupObject.ALL_WVSMS_GROUP, GroupObject.DEFAULT_GROUP));
            currentGroupList.Add(new GroupObject(GroupObject.ALL_WICAPS_GROUP, GroupObject.DEFAULT_GROUP));
            if (groupSettings.useRemoteOnlyGroup)
            {
                currentGroupList.Add(new GroupObject(GroupObject.ALL_REMOTES_GROUP, GroupObject.DEFAULT_GROUP));
            }
        }

        internal static GroupSettings INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new GroupSettings();
                    }
                }
                return instance;
            }
        }

        internal bool WriteSettings()
        {
            return Encryption.EncryptAndSave(Program.COMMON_CLIENT_BIN_PATH + SETTINGS_FILE, groupSettings);
        }

        private static Settings ReadSettings()
        {
            if (!File.Exists(Program.COMMON_CLIENT_BIN_PATH + SETTINGS_FILE))
            {
                return null;
            }
            return (Settings)Encryption.ReadAndDecrypt(Program.COMMON_CLIENT_BIN_PATH + SETTINGS_FILE);
        }
    }
}
