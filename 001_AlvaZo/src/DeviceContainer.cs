/*
 * Keeps the single shared list of devices, with running totals by location and status color. A
 * background thread refreshes every device about once a second, recounts the totals and drops
 * devices flagged for removal. Other code adds devices, looks them up by ID, or flags them through
 * RemoveRemoteDevices and ClearFinishedDevices, and flagged devices leave on the next pass. Access
 * to deviceList goes through deviceListLock.
 */
using PrideTia.Framing;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;

namespace AlvaZo {
    class DeviceContainer {
        /// <summary>
        /// CheckDeviceLimits compares totalDevices against this value.
        /// </summary>
        internal static int MAX_DEVICES = 20;
        internal static int RECOMMENDED_DEVICES = 20;
        /// <summary>
        /// Created on the first read of INSTANCE, under objLock.
        /// </summary>
        private static DeviceContainer instance = null;
        private static object objLock = new object();

        /// <summary>
        /// Recomputed on every update pass, counting only devices that are not virtual and not
        /// WiCapFileDevice.
        /// </summary>
        internal int totalDevices = 0;
        internal int totalLocalDevices = 0;
        internal int totalRemoteDevices = 0;

        /// <summary>
        /// Counts of Lime, Yellow and Red results from DeviceUpdate; a device with any other color
        /// counts only in totalDevices.
        /// </summary>
        internal int totalGreen = 0;
        internal int totalYellow = 0;
        internal int totalRed = 0;

        /// <summary>
        /// Guarded by deviceListLock. C# lock is reentrant, so the methods here can nest it on the
        /// same thread.
        /// </summary>
        internal List<Device> deviceList;
        internal object deviceListLock;
        internal ConcurrentQueue<DeviceListViewItem> deviceListViewQueueLive;
        internal ConcurrentQueue<DeviceListViewItem> deviceListViewQueueMulti;
        internal ConcurrentQueue<DeviceMultiViewItem> deviceMultiViewQueue;

        private Thread updateThread;

        internal Random globalRandom = new Random();

        private DeviceContainer() {
            deviceList = new List<Device>();
            deviceListLock = new object();
            deviceListViewQueueLive = new ConcurrentQueue<DeviceListViewItem>();
            deviceListViewQueueMulti = new ConcurrentQueue<DeviceListViewItem>();
            deviceMultiViewQueue = new ConcurrentQueue<DeviceMultiViewItem>();

            // This is a background thread, so it won't keep the process alive. Because it starts
            // in the constructor, the first read of INSTANCE also begins the update loop.
            updateThread = new Thread(UpdateThread);
            updateThread.IsBackground = true;
            updateThread.Start();

        }

        internal static DeviceContainer INSTANCE {
            get {
                // The lock stops two threads from each building an instance, which would start two
                // update threads.
                lock(objLock) {
                    if(instance == null)
                        instance = new DeviceContainer();
                }

                return instance;
            }
        }
        /// <summary>
        /// Set 295 s in the past, so DisplayPinAlert's over-300 s test first passes about 5 s after
        /// the container is created.
        /// </summary>
        internal DateTime lastPinAlertTime = DateTime.Now.AddSeconds(-295);
        internal void UpdateThread() {
            Thread.CurrentThread.Name = "DeviceContainer UpdateThread";

            // Reused on every pass and cleared at the start of each one.
            List<Device> removalList = new List<Device>();

            while(!Program.terminateThreads) {
                Thread.Sleep(1000);

                removalList.Clear();

                // Both steps run under one hold of the lock, so other methods that take
                // deviceListLock see the list before or after a pass, not between its two steps.
                lock(deviceListLock) {
                    UpdateDeviceStats(removalList);
                    HandleRemovingDevices(removalList);
                }
            }
        }

        internal void UpdateDeviceStats(List<Device> removalList) {
            int tempTotalDevices = 0;
            int tempTotalLocalDevices = 0;
            int tempTotalRemoteDevices = 0;

            int tempTotalGreen = 0;
            int tempTotalYellow = 0;
            int tempTotalRed = 0;

            lock(deviceListLock) {
                foreach(Device d in deviceList) {
                    // Flagged devices are only collected here, because removing an item inside
                    // this foreach would throw. While passwordChanged is set, every device is
                    // collected.
                    if(d.removeFromSystem || d.autoRemove || CombinedServerSettingsDialog.passwordChanged) {
                        removalList.Add(d);
                        continue;
                    }

                    // DeviceUpdate runs for every kept device, including virtual and file devices,
                    // even though those are not counted.
                    Color color = d.DeviceUpdate();

                    if(!d.isVirtual && !(d is WiCapFileDevice)) {
                        tempTotalDevices++;

                        // For example, devices returning Lime, Lime and Red give totalGreen 2,
                        // totalYellow 0 and totalRed 1.
                        if(color == Color.Lime)
                            tempTotalGreen++;
                        if(color == Color.Yellow)
                            tempTotalYellow++;
                        if(color == Color.Red)
                            tempTotalRed++;

                        if(d.deviceInputSource.isLocal)
                            tempTotalLocalDevices++;
                        else
                            tempTotalRemoteDevices++;
                    }
                }

                // The totals are built in locals and assigned after the loop, so the fields never
                // show counts from partway through a pass.
                totalDevices = tempTotalDevices;
                totalLocalDevices = tempTotalLocalDevices;
                totalRemoteDevices = tempTotalRemoteDevices;

                totalGreen = tempTotalGreen;
                totalYellow = tempTotalYellow;
                totalRed = tempTotalRed;


                // Cleared after the loop, so the flag applies to exactly one whole pass.
                CombinedServerSettingsDialog.passwordChanged = false;
            }
        }
        internal void HandleRemovingDevices(List<Device> removalList) {
            lock(deviceListLock) {
                foreach(Device d in removalList) {
                    // Each device's data, list-view item and multi-view item are cleaned up before
                    // it leaves deviceList.
                    d.DeleteData();
                    d.RemoveDeviceListViewItem();
                    d.RemoveDeviceMultiViewItem();
                    deviceList.Remove(d);
                }
            }
        }

        

        /// <summary>
        /// This only flags devices; the update thread removes them on its next pass.
        /// </summary>
        internal void RemoveRemoteDevices() {
            lock(deviceListLock) {
                foreach(Device d in deviceList) {
                    if(!d.deviceInputSource.isLocal) {
                        GroupObject.RemoveDeviceFromGroups(d.hardwareIdBytes,true);
                        
                        d.removeFromSystem = true;
                       
                    }

                }
            }

        }

        public void RemoveOrganizationDevices(){
            lock(deviceListLock){
                // The loop iterates a ToList copy, so removing from deviceList inside it is
                // allowed. Every device goes, local or remote.
                foreach(Device d in deviceList.ToList()){
                    d.DeleteData();
                    d.RemoveDeviceListViewItem();
                    d.RemoveDeviceMultiViewItem();
                    deviceList.Remove(d);
                }
            }
        }

        /// <summary>
        /// Timed-out devices are taken out of their groups and flagged, and the next update pass
        /// removes them.
        /// </summary>
        internal void ClearFinishedDevices() {
            lock(deviceListLock) {
                foreach(Device d in deviceList) {
                    if(d.timedOut){
                        GroupObject.RemoveDeviceFromGroups(d.hardwareIdBytes,true);
                        
                        d.removeFromSystem = true;
                    }                    
                }
            }
        }

       
        /// <summary>
        /// totalDevices rises at once, so CheckDeviceLimits counts the new device before the next
        /// recount. That recount may give a different value, since virtual and file devices are
        /// excluded.
        /// </summary>
        internal void AddNewDevice(Device deviceToAdd) {
            deviceList.Add(deviceToAdd);

            totalDevices++;
        }
        /// <summary>
        /// With MAX_DEVICES at 20, this returns true for 0 to 19 counted devices and false from 20
        /// up.
        /// </summary>
        internal bool CheckDeviceLimits() {
            return totalDevices < MAX_DEVICES;
        }
        
        /// <summary>
        /// A linear scan returning the first device whose uniqueInstanceId matches byte for byte,
        /// or null if none matches or the list is empty.
        /// </summary>
        internal Device FindDeviceFromUniqueInstanceID(byte[] uniqueId) {
            lock(deviceListLock) {
                int numOfDevices = deviceList.Count;
                if(numOfDevices > 0) {
                    for(int i = 0; i < numOfDevices; i++) {
                        Device d = deviceList[i];

                        if(d.uniqueInstanceId.SequenceEqual(uniqueId))
                            return d;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Compares the byte-array form of each hardwareId; INSTANCE is this same singleton.
        /// </summary>
        internal Device FindDeviceByHardwareId(HardwareId hardwareId) {
            lock(deviceListLock) {
                int numOfDevices = INSTANCE.deviceList.Count;
                if(numOfDevices > 0) {
                    for(int i = 0; i < numOfDevices; i++) {
                        Device d = INSTANCE.deviceList[i];

                        if(d.hardwareId.ToByteArray().SequenceEqual(hardwareId.ToByteArray()))
                            return d;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Shows at most one alert per 300 s; calls inside that window are dropped, not queued.
        /// </summary>
        internal void DisplayPinAlert() {
            TimeSpan ts = DateTime.Now.Subtract(lastPinAlertTime);
            if(ts.TotalSeconds > 300) {
                lastPinAlertTime = DateTime.Now;
                AlertManager.INSTANCE.AddAlert("Pin Alert", "Press the power button on your Orbitel device to sync", "Pin Alert", AlertManager.WARNING);
            }
        }
    }
}
