/*
 * Provides a lazily created, process-wide EventIO that holds one DataEvent; calling Set on it runs
 * subscribers synchronously with the .nfo path and the local time.
 */
using System;

namespace AlvaZo
{
    class DataEvent
    {
        internal delegate void DataEventHandler(DataEvent m, DataEventArgs e);
        internal event DataEventHandler Trigger;

        /// <summary>
        /// Handlers run on the caller's thread before Set returns; with no subscribers the
        /// arguments are built and discarded.
        /// </summary>
        internal void Set (string nfoFilePathIn)
        {
            DataEventArgs args = new DataEventArgs();
            args.nfoFilePath = nfoFilePathIn;
            args.timeStamp = DateTime.Now;

            if (Trigger != null) { Trigger(this, args); }
        }
    }

    class DataEventArgs : EventArgs
    {
        internal string nfoFilePath;
        internal DateTime timeStamp;
    }

    // Held by EventIO beside dataEvent; nothing raises or handles a device message event.
    class DeviceMessageEvent
    {
    }

    // Singleton class, thread safe
    class EventIO
    {
        // Singleton class below -----------
        static EventIO instance = null;
        static readonly object objLock = new object();
        internal DataEvent dataEvent;
        internal DeviceMessageEvent deviceMessageEvent;

        EventIO()
        {
            dataEvent = new DataEvent();
            deviceMessageEvent = new DeviceMessageEvent();
        }

        internal static EventIO INSTANCE
        {
            get
            {
                // Creation happens under objLock, so concurrent first callers share one instance
                // and one dataEvent.
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new EventIO();
                    }
                }
                return instance;
            }
        }
    }
} //namespace
