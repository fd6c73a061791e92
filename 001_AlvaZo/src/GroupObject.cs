using System;
using System.Collections.Generic;
using System.Linq;

namespace AlvaZo
{
    /// <summary>
    /// A group of devices (by hardware ID) that the live views can be filtered to.
    /// </summary>
    class GroupObject
    {
        // Built-in groups (source DEFAULT_GROUP); ALL_REMOTES_GROUP only while GroupSettings.useRemoteOnlyGroup is set.
        internal const string ALL_DEVICES_GROUP = "All Devices";
        internal const string ALL_WVSMS_GROUP = "All WVSMs";
        internal const string ALL_WICAPS_GROUP = "All WiCaps";
        internal const string ALL_REMOTES_GROUP = "All Remote Devices";

        // Where a group comes from (source): built in, made by a user (1), or made for a patient ID.
        internal const int DEFAULT_GROUP = 0;
        internal const int USER_GROUP = 1;
        internal const int PATIENT_ID_GROUP = 2;

        internal string name;
        internal int source;
        private List<byte[]> deviceList = new List<byte[]>();
        private object deviceListLock = new object();

        internal GroupObject(string nameIn, int sourceIn)
        {
            name = nameIn;
            source = sourceIn;
        }

        internal void AddDeviceToGroup(byte[] hardwareId)
        {
            lock (deviceListLock)
            {
                if (!deviceList.Any(id => id.SequenceEqual(hardwareId)))
                {
                    deviceList.Add(hardwareId);
                }
            }
        }

        internal void RemoveDeviceFromGroup(byte[] hardwareId)
        {
            lock (deviceListLock)
            {
                deviceList.RemoveAll(id => id.SequenceEqual(hardwareId));
            }
        }

        internal bool DoesGroupContainDevice(byte[] hardwareId)
        {
            lock (deviceListLock)
            {
                return deviceList.Any(id => id.SequenceEqual(hardwareId));
            }
        }

        /// <summary>
        /// The group chosen in the live views.
        /// </summary>
        internal static GroupObject GetCurrentGroupObject()
        {
            List<GroupObject> groups = GroupSettings.INSTANCE.currentGroupList;
            int index = GroupSettings.INSTANCE.currentGroupIndex;
            return (index >= 0 && index < groups.Count) ? groups[index] : GetGroupByName(ALL_DEVICES_GROUP);
        }

        internal static GroupObject GetGroupByName(string groupName)
        {
            return GroupSettings.INSTANCE.currentGroupList.Find(g => g.name.Equals(groupName));
        }

        /// <summary>
        /// Takes the device out of the user and patient groups, and out of the built-in ones as well when
        /// includeDefaultGroups is set (the device leaves the system).
        /// </summary>
        internal static void RemoveDeviceFromGroups(byte[] hardwareId, bool includeDefaultGroups)
        {
            foreach (GroupObject group in GroupSettings.INSTANCE.currentGroupList.ToList())
            {
                if (includeDefaultGroups || group.source != DEFAULT_GROUP)
                {
                    group.RemoveDeviceFromGroup(hardwareId);
                }
            }
        }

        internal static void RemoveDeviceFromPatientGroups(byte[] hardwareId)
        {
            foreach (GroupObject group in GroupSettings.INSTANCE.currentGroupList.ToList())
            {
                if (group.source == PATIENT_ID_GROUP)
                {
                    group.RemoveDeviceFromGroup(hardwareId);
                }
            }
        }
    }
}
