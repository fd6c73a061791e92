using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PrideTia.Framing;

namespace AlvaZo
{
    /// <summary>
    /// Keys of the WVSMs that use a PIN: each device sends its PIN (on a Pin request) and its frames are then
    /// encrypted with keys made from that PIN.
    /// </summary>
    class DevicePinContainer
    {
        // Failed unwraps in a row after which the device is asked for its PIN again.
        private const int MAX_ERROR_COUNT = 5;

        private static DevicePinContainer instance = null;
        private static object objLock = new object();

        private List<HardwareIdPinPair> pairList = new List<HardwareIdPinPair>();

        // Set when a PIN request was sent and not yet answered (the live views ask the user to sync the device).
        internal bool syncableDevices = false;

        internal class EncryptionKeys
        {
            internal byte[] encryptionKeyInbound = new byte[16];
            internal byte[] encryptionKeyOutbound = new byte[16];
        }

        internal class HardwareIdPinPair
        {
            internal HardwareId hardwareId;
            internal EncryptionKeys encryptionKeys = new EncryptionKeys();
            internal int errorCount = 0;

            internal HardwareIdPinPair(HardwareId hardwareIdIn, byte[] pin)
            {
                hardwareId = hardwareIdIn;

                // As the other key settings: the first 16 bytes are the outbound key, the last 16 the inbound key.
                byte[] keyBytes = Encryption.PassphraseToByteArray(Encoding.ASCII.GetString(pin), 32);
                Array.Copy(keyBytes, 0, encryptionKeys.encryptionKeyOutbound, 0, 16);
                Array.Copy(keyBytes, 16, encryptionKeys.encryptionKeyInbound, 0, 16);
            }
        }

        private DevicePinContainer()
        {
        }

        internal static DevicePinContainer INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new DevicePinContainer();
                    }
                }
                return instance;
            }
        }

        internal void AddNewHardwareIdPinPair(HardwareId hardwareId, byte[] pin)
        {
            lock (pairList)
            {
                pairList.RemoveAll(p => IsSameHardwareId(p.hardwareId, hardwareId));
                pairList.Add(new HardwareIdPinPair(hardwareId, pin));
            }
        }

        internal HardwareIdPinPair FindHardwareIdPinPairByHardwareId(HardwareId hardwareId)
        {
            lock (pairList)
            {
                return pairList.Find(p => IsSameHardwareId(p.hardwareId, hardwareId));
            }
        }

        /// <summary>
        /// Counts a frame that the device's keys did not unwrap; true when the PIN should be asked for again.
        /// </summary>
        internal bool IncrementHardwareIdPinPairErrorCount(HardwareId hardwareId)
        {
            HardwareIdPinPair pair = FindHardwareIdPinPairByHardwareId(hardwareId);
            if (pair == null)
            {
                return true;
            }

            pair.errorCount++;
            if (pair.errorCount >= MAX_ERROR_COUNT)
            {
                pair.errorCount = 0;
                return true;
            }
            return false;
        }

        internal void ResetHardwareIdPinPairErrorCount(HardwareId hardwareId)
        {
            HardwareIdPinPair pair = FindHardwareIdPinPairByHardwareId(hardwareId);
            if (pair != null)
            {
                pair.errorCount = 0;
            }
        }

        private static bool IsSameHardwareId(HardwareId a, HardwareId b)
        {
            return a.ToByteArray().SequenceEqual(b.ToByteArray());
        }
    }
}
