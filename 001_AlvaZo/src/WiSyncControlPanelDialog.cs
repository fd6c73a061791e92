/*
 * Implements a borderless Windows Forms dialog that manages a device in two ways: bandwidth and
 * find commands go out as encrypted UDP frames through WiSyncIO, while Wi-Fi profile, key and
 * friendly-ID reads and writes go over an FTDI USB serial link on BackgroundWorker threads. Every
 * request follows the same path. A protobuf Header marked Common, carrying a resource and a read
 * or write type, is serialized and joined with a protobuf body by DeviceIO.AssemblePayload. The
 * result is wrapped (AES-CBC with HMAC for UDP, CRC-32 for USB) and placed in a Frame addressed to
 * DeviceType.WiSync. Each USB worker connects, writes, polls for one reply frame, then unwraps and
 * splits it, and hands its outcome to the UI thread through the shared ftdiError, wifiProfile and
 * friendlyId fields. A one-second timer refreshes the network status list and re-enables the find
 * and bandwidth buttons once WiSyncIO reports a reply or three seconds pass.
 */
using PrideTia.Framing;
using PrideTia.Protobufs;
using FTD2XX_NET;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// One FTDI handle and one ftdiError flag serve all five workers. The USB click handlers
    /// therefore disable their buttons while a worker runs, and each completion handler re-enables
    /// them and closes the device.
    /// </summary>
    public class WiSyncControlPanelDialog : Form
    {
        /// <summary>
        /// Result flag written by whichever DoWork is running and read by its RunWorkerCompleted
        /// handler; true makes that handler show its failure text. The two get workers start it at
        /// true and clear it only after a reply parses, while the three set workers start it at
        /// false and raise it on each failure path.
        /// </summary>
        bool ftdiError = false;
        /// <summary>
        /// Created in the Load handler, opened by FTDIConnect for each USB operation and closed
        /// after it by the completion handlers; it is also closed when the form closes.
        /// </summary>
        FTDI myFtdiDevice;
        /// <summary>
        /// Each worker is wired in the Load handler with cancellation and progress reporting.
        /// DoWork runs off the UI thread, while ProgressChanged and RunWorkerCompleted run back on
        /// it, so only those two handlers touch controls.
        /// </summary>
        private BackgroundWorker getWifiSettingsBackgroundWorker;
        private BackgroundWorker setWifiSettingsBackgroundWorker;
        private BackgroundWorker setKeyBackgroundWorker;
        private BackgroundWorker getFriendlyIdBackgroundWorker;
        private BackgroundWorker setFriendlyIdBackgroundWorker;
        /// <summary>
        /// Set by the Load handler when no master status exists yet. mainTimer_Tick then calls
        /// PopulateControls once, on the first tick that gets a status, and clears the flag.
        /// </summary>
        bool populateControls = false;
        /// <summary>
        /// Written by GetWifiSettingsBackgroundWorker_DoWork on the worker thread and read by its
        /// completion handler to fill the Wi-Fi fields; it keeps the last profile received.
        /// </summary>
        WifiProfile wifiProfile = null;
        /// <summary>
        /// Set by GetFriendlyIdBackgroundWorker_DoWork only when a FriendlyId reply parses; its Id
        /// is copied to the text box by the completion handler.
        /// </summary>
        FriendlyId friendlyId = null;

        /// <summary>
        /// Only the controls are built here; the FTDI object and the workers are created later, in
        /// the Load handler.
        /// </summary>
        public WiSyncControlPanelDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the FTDI object and the five workers before any button can use them, then asks
        /// WiSyncIO for the master status. With no status, the bandwidth and find buttons stay off
        /// and filling the bandwidth radio buttons is left to the timer. With a status, the buttons
        /// are turned on and the radio buttons are filled at once.
        /// </summary>
        private void WiSyncControlPanelDialog_Load(object sender, EventArgs e)
        {
            this.myFtdiDevice = new FTDI();

            // Setup the threads.
            this.getWifiSettingsBackgroundWorker = new BackgroundWorker();
            this.getWifiSettingsBackgroundWorker.WorkerSupportsCancellation = true;
            this.getWifiSettingsBackgroundWorker.WorkerReportsProgress = true;
            this.getWifiSettingsBackgroundWorker.DoWork += new DoWorkEventHandler(GetWifiSettingsBackgroundWorker_DoWork);
            this.getWifiSettingsBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(GetWifiSettingsBackgroundWorker_ProgressChanged);
            this.getWifiSettingsBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetWifiSettingsBackgroundWorker_RunWorkerCompleted);

            this.setWifiSettingsBackgroundWorker = new BackgroundWorker();
            this.setWifiSettingsBackgroundWorker.WorkerSupportsCancellation = true;
            this.setWifiSettingsBackgroundWorker.WorkerReportsProgress = true;
            this.setWifiSettingsBackgroundWorker.DoWork += new DoWorkEventHandler(SetWifiSettingsBackgroundWorker_DoWork);
            this.setWifiSettingsBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(SetWifiSettingsBackgroundWorker_ProgressChanged);
            this.setWifiSettingsBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SetWifiSettingsBackgroundWorker_RunWorkerCompleted);

            this.setKeyBackgroundWorker = new BackgroundWorker();
            this.setKeyBackgroundWorker.WorkerSupportsCancellation = true;
            this.setKeyBackgroundWorker.WorkerReportsProgress = true;
            this.setKeyBackgroundWorker.DoWork += new DoWorkEventHandler(SetKeyBackgroundWorker_DoWork);
            this.setKeyBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(SetKeyBackgroundWorker_ProgressChanged);
            this.setKeyBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SetKeyBackgroundWorker_RunWorkerCompleted);

            this.getFriendlyIdBackgroundWorker = new BackgroundWorker();
            this.getFriendlyIdBackgroundWorker.WorkerSupportsCancellation = true;
            this.getFriendlyIdBackgroundWorker.WorkerReportsProgress = true;
            this.getFriendlyIdBackgroundWorker.DoWork += new DoWorkEventHandler(GetFriendlyIdBackgroundWorker_DoWork);
            this.getFriendlyIdBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(GetFriendlyIdBackgroundWorker_ProgressChanged);
            this.getFriendlyIdBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetFriendlyIdBackgroundWorker_RunWorkerCompleted);

            this.setFriendlyIdBackgroundWorker = new BackgroundWorker();
            this.setFriendlyIdBackgroundWorker.WorkerSupportsCancellation = true;
            this.setFriendlyIdBackgroundWorker.WorkerReportsProgress = true;
            this.setFriendlyIdBackgroundWorker.DoWork += new DoWorkEventHandler(SetFriendlyIdBackgroundWorker_DoWork);
            this.setFriendlyIdBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(SetFriendlyIdBackgroundWorker_ProgressChanged);
            this.setFriendlyIdBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SetFriendlyIdBackgroundWorker_RunWorkerCompleted);

            // Populate the controls with settings.
            WiSyncStatus status = WiSyncIO.INSTANCE.GetMasterStatus();
            if (status == null)
            {
                setBandwidthButton.Enabled = false;
                findButton.Enabled = false;
                populateControls = true;
            }
            else
            {
                setBandwidthButton.Enabled = true;
                findButton.Enabled = true;
                PopulateControls();
            }
        }

        /// <summary>
        /// The form has no border and no control box, so a mouse-down on the title label is passed
        /// to UIHelper.DialogTitleMouseDown together with the window handle.
        /// </summary>
        private void dialogTitleHandler(object sender, MouseEventArgs e)
        {
            UIHelper.DialogTitleMouseDown(e, this.Handle);
        }

        /// <summary>
        /// Requests cancellation of the get-settings worker and closes the FTDI handle.
        /// WorkerSupportsCancellation is set true in Load, so the first branch runs whenever Load
        /// has completed; the null check covers a device field that was never set.
        /// </summary>
        private void WiSyncControlPanelDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.getWifiSettingsBackgroundWorker.WorkerSupportsCancellation == true)
            {
                // Cancel the asynchronous operation.
                this.getWifiSettingsBackgroundWorker.CancelAsync();
            }

            if (this.myFtdiDevice != null)
            {
                this.myFtdiDevice.Close();
            }
        }

        /// <summary>
        /// Close() raises FormClosing, which closes the USB device. The designer also makes this
        /// button the form's CancelButton, so pressing Escape lands here too.
        /// </summary>
        private void exitButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Reads the master status again instead of taking one from the caller, so a status that
        /// has become null since the caller's check leaves the radio buttons unchanged. Each of the
        /// five levels checks exactly one radio button; a level value outside these cases matches
        /// no branch and changes nothing.
        /// </summary>
        private void PopulateControls()
        {
            //Get the Bandwidth level from master status
            WiSyncStatus status = WiSyncIO.INSTANCE.GetMasterStatus();

            if (status == null)
            {
                return;
            }
            switch (status.Bandwidth.Level)
            {
                case BandwidthLevel.BandwidthStop:
                    this.bwStopRadioButton.Checked = true;
                    this.bwLowRadioButton.Checked = false;
                    this.bwMedRadioButton.Checked = false;
                    this.bwHighRadioButton.Checked = false;
                    this.bwAutoRadioButton.Checked = false;
                    break;
                case BandwidthLevel.BandwidthLow:
                    this.bwStopRadioButton.Checked = false;
                    this.bwLowRadioButton.Checked = true;
                    this.bwMedRadioButton.Checked = false;
                    this.bwHighRadioButton.Checked = false;
                    this.bwAutoRadioButton.Checked = false;
                    break;
                case BandwidthLevel.BandwidthMedium:
                    this.bwStopRadioButton.Checked = false;
                    this.bwLowRadioButton.Checked = false;
                    this.bwMedRadioButton.Checked = true;
                    this.bwHighRadioButton.Checked = false;
                    this.bwAutoRadioButton.Checked = false;
                    break;
                case BandwidthLevel.BandwidthHigh:
                    this.bwStopRadioButton.Checked = false;
                    this.bwLowRadioButton.Checked = false;
                    this.bwMedRadioButton.Checked = false;
                    this.bwHighRadioButton.Checked = true;
                    this.bwAutoRadioButton.Checked = false;
                    break;
                case BandwidthLevel.BandwidthAuto:
                    this.bwStopRadioButton.Checked = false;
                    this.bwLowRadioButton.Checked = false;
                    this.bwMedRadioButton.Checked = false;
                    this.bwHighRadioButton.Checked = false;
                    this.bwAutoRadioButton.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Any change of the Stop, Low, Med or High buttons re-enables Set. The Auto button has no
        /// handler of its own, but checking it unchecks another button in the same panel, and that
        /// button's event still lands here.
        /// </summary>
        private void bwRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.setBandwidthButton.Enabled = true;
        }

        /// <summary>
        /// Auto is handled entirely in the client: it sets WiSyncIO's autoBandwidthMode and sends
        /// nothing. Every other choice sends a Bandwidth write request to the master over UDP,
        /// encrypted with the outbound AES key and the HMAC key from WiSyncSettings. Set stays
        /// disabled until mainTimer_Tick sees a reply or three seconds pass.
        /// </summary>
        private void setBandwidthButton_Click(object sender, EventArgs e)
        {
            if (this.bwAutoRadioButton.Checked)
            {
                // Managed on the client
                WiSyncIO.INSTANCE.autoBandwidthMode = true;
            }
            else
            {
                // Will be forced off when response is received.
                this.setBandwidthButton.Enabled = false;

                // Reset Timer
                WiSyncIO.INSTANCE.bandwidthTime = DateTime.Now;

                Bandwidth bandwidth = new Bandwidth();
                // If none of these four buttons is checked, the Bandwidth message goes out with
                // the protobuf default for Level.
                if (this.bwStopRadioButton.Checked)
                {
                    bandwidth.Level = BandwidthLevel.BandwidthStop;
                    WiSyncIO.INSTANCE.autoBandwidthMode = false;
                }
                else if (this.bwLowRadioButton.Checked)
                {
                    bandwidth.Level = BandwidthLevel.BandwidthLow;
                    WiSyncIO.INSTANCE.autoBandwidthMode = false;
                }
                else if (this.bwMedRadioButton.Checked)
                {
                    bandwidth.Level = BandwidthLevel.BandwidthMedium;
                    WiSyncIO.INSTANCE.autoBandwidthMode = false;
                }
                else if (this.bwHighRadioButton.Checked)
                {
                    bandwidth.Level = BandwidthLevel.BandwidthHigh;
                    WiSyncIO.INSTANCE.autoBandwidthMode = false;
                }

                // Do not need to strip off header, device does automatically if common header is true.
                byte[] bandwidthBytes;
                using (MemoryStream stream = new MemoryStream())
                {
                    bandwidth.WriteTo(stream);
                    bandwidthBytes = stream.ToArray();
                }

                // Make the Type, Resource, Status common header.
                byte[] wifiHeaderBytes = null;

                try
                {
                    // The common header names the Bandwidth resource and marks the message as a
                    // write request. AssemblePayload joins the serialized header and body into one
                    // buffer, which the wrapper then protects.
                    Header header = new Header();
                    header.Common = true;
                    header.Type = Header.Types.Type.WriteRequest;
                    header.Resource = (int)CommonResources.Bandwidth;

                    byte[] byteArrayHeader;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        header.WriteTo(stream);
                        byteArrayHeader = stream.ToArray();
                    }

                    byte[] byteArrayPayload;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        bandwidth.WriteTo(stream);
                        byteArrayPayload = stream.ToArray();
                    }

                    wifiHeaderBytes = DeviceIO.AssemblePayload(byteArrayHeader, byteArrayPayload);
                }
                catch
                {
                    // Any exception while building the payload drops the request without a
                    // message. The disabled Set button is turned back on by mainTimer_Tick
                    // according to WiSyncIO's flags.
                    return;
                }

                // Calculate the checksum.
                byte[] encryptedBytes;
                try
                {
                    // The keys are fetched from WiSyncSettings on every send, so a key changed in
                    // settings takes effect with the next request.
                    Aes128CbcHmacWrapper wrapper = new Aes128CbcHmacWrapper(WiSyncSettings.GetKeyBytes((int)Key.Types.Type.Aes128Outbound), WiSyncSettings.GetKeyBytes((int)Key.Types.Type.HmacSha256));
                    encryptedBytes = wrapper.Wrap(wifiHeaderBytes);
                    // Every request built in this dialog carries this same HardwareId value.
                    HardwareId id = new HardwareId(0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF);

                    // The frame header's content length is the wrapped length, which is why
                    // wrapping has to happen before the header is built. The header also records
                    // the wrapper type so the receiver knows how to unwrap.
                    FrameHeader frameHeader = new FrameHeaderBuilder()
                        .WithContentLength(encryptedBytes.Length)
                        .WithWrapperTypeValue((Int32)wrapper.WrapperType)
                        .WithDeviceTypeValue((Int32)DeviceType.WiSync)
                        .WithHardwareId(id)
                        .WithFrameDirection(FrameDirection.ToDevice)
                        .Build();
                    Frame frame = new Frame(frameHeader, encryptedBytes);
                    encryptedBytes = frame.ToByteArray();
                }
                catch (WrapperException ex)
                {
                    return;
                }

                // The frame goes straight to WiSyncIO's master endpoint and no reply is awaited
                // here; the timer watches WiSyncIO's flags instead.
                WiSyncIO.INSTANCE.SendUdpDataToMaster(encryptedBytes);
            }
        }

        /// <summary>
        /// Sends a Find message with state FindStart to the master over UDP, using the same
        /// encrypted framing as the bandwidth request. The button stays disabled until
        /// mainTimer_Tick sees WiSyncIO report a reply or more than three seconds pass from
        /// findTime.
        /// </summary>
        private void findButton_Click(object sender, EventArgs e)
        {
            // Will be forced off when response is received.
            this.findButton.Enabled = false;

            // Reset Timer
            WiSyncIO.INSTANCE.findTime = DateTime.Now;

            Find find = new Find();
            find.State = FindState.FindStart;
            // Do not need to strip off header, device does automatically if common header is true.
            byte[] findBytes;
            using (MemoryStream stream = new MemoryStream())
            {
                find.WriteTo(stream);
                findBytes = stream.ToArray();
            }

            // Make the Type, Resource, Status common header.
            byte[] wifiHeaderBytes = null;

            try
            {
                Header header = new Header();
                header.Common = true;
                header.Type = Header.Types.Type.WriteRequest;
                header.Resource = (int)CommonResources.Find;

                byte[] byteArrayHeader;
                using (MemoryStream stream = new MemoryStream())
                {
                    header.WriteTo(stream);
                    byteArrayHeader = stream.ToArray();
                }

                byte[] byteArrayPayload;
                using (MemoryStream stream = new MemoryStream())
                {
                    find.WriteTo(stream);
                    byteArrayPayload = stream.ToArray();
                }

                wifiHeaderBytes = DeviceIO.AssemblePayload(byteArrayHeader, byteArrayPayload);
            }
            catch
            {
                // On a build failure nothing is sent; mainTimer_Tick turns the button back on from
                // WiSyncIO's flags.
                return;
            }

            // Calculate the checksum.
            byte[] encryptedBytes;
            try
            {
                Aes128CbcHmacWrapper wrapper = new Aes128CbcHmacWrapper(WiSyncSettings.GetKeyBytes((int)Key.Types.Type.Aes128Outbound), WiSyncSettings.GetKeyBytes((int)Key.Types.Type.HmacSha256));
                encryptedBytes = wrapper.Wrap(wifiHeaderBytes);
                HardwareId id = new HardwareId(0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF);

                FrameHeader frameHeader = new FrameHeaderBuilder()
                    .WithContentLength(encryptedBytes.Length)
                    .WithWrapperTypeValue((Int32)wrapper.WrapperType)
                    .WithDeviceTypeValue((Int32)DeviceType.WiSync)
                    .WithHardwareId(id)
                    .WithFrameDirection(FrameDirection.ToDevice)
                    .Build();
                Frame frame = new Frame(frameHeader, encryptedBytes);
                encryptedBytes = frame.ToByteArray();
            }
            catch (WrapperException ex)
            {
                return;
            }

            WiSyncIO.INSTANCE.SendUdpDataToMaster(encryptedBytes);
        }

        /// <summary>
        /// Pushes the three keys currently held in WiSyncSettings (inbound AES, outbound AES and
        /// HMAC) to a device over USB as a Key write request. Unlike the UDP commands, this frame
        /// is only CRC-32 wrapped, not encrypted. A click is ignored while the key worker is busy.
        /// </summary>
        private void setKeyButton_Click(object sender, EventArgs e)
        {
            if (this.setKeyBackgroundWorker.IsBusy != true)
            {
                // Make the Type, Resource, Status common header.
                byte[] wifiHeaderBytes = null;

                try
                {
                    Header header = new Header();
                    header.Common = true;
                    header.Type = Header.Types.Type.WriteRequest;
                    header.Resource = (int)CommonResources.Key;

                    byte[] byteArrayHeader;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        header.WriteTo(stream);
                        byteArrayHeader = stream.ToArray();
                    }

                    // KeyList carries all three keys in one message, in the order inbound,
                    // outbound, HMAC.
                    KeyList keyList = new KeyList();

                    Key inKey = new Key();
                    inKey.Type = Key.Types.Type.Aes128Inbound;
                    inKey.Data = ByteString.CopyFrom(WiSyncSettings.GetKeyBytes((int)Key.Types.Type.Aes128Inbound));
                    keyList.Keys.Add(inKey);

                    Key outKey = new Key();
                    outKey.Type = Key.Types.Type.Aes128Outbound;
                    outKey.Data = ByteString.CopyFrom(WiSyncSettings.GetKeyBytes((int)Key.Types.Type.Aes128Outbound));
                    keyList.Keys.Add(outKey);

                    Key hmacKey = new Key();
                    hmacKey.Type = Key.Types.Type.HmacSha256;
                    hmacKey.Data = ByteString.CopyFrom(WiSyncSettings.GetKeyBytes((int)Key.Types.Type.HmacSha256));
                    keyList.Keys.Add(hmacKey);

                    byte[] byteArrayKey;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        keyList.WriteTo(stream);
                        byteArrayKey = stream.ToArray();
                    }

                    wifiHeaderBytes = DeviceIO.AssemblePayload(byteArrayHeader, byteArrayKey);
                }
                catch
                {
                    return;
                }

                // Calculate the checksum.
                byte[] encryptedBytes;
                try
                {
                    // The USB path uses a CRC-32 wrapper, and the workers accept only replies
                    // marked with the same wrapper type.
                    Crc32Wrapper wrapper = new Crc32Wrapper();
                    encryptedBytes = wrapper.Wrap(wifiHeaderBytes);
                    HardwareId id = new HardwareId(0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF);

                    FrameHeader frameHeader = new FrameHeaderBuilder()
                        .WithContentLength(encryptedBytes.Length)
                        .WithWrapperTypeValue((Int32)wrapper.WrapperType)
                        .WithDeviceTypeValue((Int32)DeviceType.WiSync)
                        .WithHardwareId(id)
                        .WithFrameDirection(FrameDirection.ToDevice)
                        .Build();
                    Frame frame = new Frame(frameHeader, encryptedBytes);
                    encryptedBytes = frame.ToByteArray();
                }
                catch (WrapperException ex)
                {
                    return;
                }

                // disable the buttons.
                this.getWifiSettingsButton.Enabled = false;
                this.setWifiSettingsButton.Enabled = false;
                this.setKeyButton.Enabled = false;

                // Start the WiSync key set on the background thread.
                this.setKeyBackgroundWorker.RunWorkerAsync(encryptedBytes);
            }
        }

        /// <summary>
        /// Reads the form fields into a WifiProfile with GetWifiFields and sends it as a
        /// one-element WifiProfileList in a WifiProfile write request over USB, CRC-32 wrapped. The
        /// local wifiProfile hides the field of the same name, so the last profile fetched by Get
        /// is not changed here.
        /// </summary>
        private void setSettingsButton_Click(object sender, EventArgs e)
        {
            if (this.setWifiSettingsBackgroundWorker.IsBusy != true)
            {
                // Get the current fields.
                WifiProfile wifiProfile = GetWifiFields();

                // Put the profile in a list.
                WifiProfileList profileList = new WifiProfileList();
                // The device receives a list, but this dialog sends exactly one profile in it.
                profileList.Profiles.Add(wifiProfile);

                // Make the Type, Resource, Status common header.
                byte[] wifiHeaderBytes = null;

                try
                {
                    Header header = new Header();
                    header.Common = true;
                    header.Type = Header.Types.Type.WriteRequest;
                    header.Resource = (Int32)CommonResources.WifiProfile;

                    byte[] byteArrayHeader;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        header.WriteTo(stream);
                        byteArrayHeader = stream.ToArray();
                    }

                    byte[] byteArrayProfileList;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        profileList.WriteTo(stream);
                        byteArrayProfileList = stream.ToArray();
                    }

                    wifiHeaderBytes = DeviceIO.AssemblePayload(byteArrayHeader, byteArrayProfileList);
                }
                catch
                {
                    return;
                }

                // Calculate the checksum.
                byte[] encryptedBytes;
                try
                {
                    Crc32Wrapper wrapper = new Crc32Wrapper();
                    encryptedBytes = wrapper.Wrap(wifiHeaderBytes);
                    HardwareId id = new HardwareId(0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF);

                    FrameHeader frameHeader = new FrameHeaderBuilder()
                        .WithContentLength(encryptedBytes.Length)
                        .WithWrapperTypeValue((Int32)wrapper.WrapperType)
                        .WithDeviceTypeValue((Int32)DeviceType.WiSync)
                        .WithHardwareId(id)
                        .WithFrameDirection(FrameDirection.ToDevice)
                        .Build();
                    Frame frame = new Frame(frameHeader, encryptedBytes);
                    encryptedBytes = frame.ToByteArray();
                }
                catch (WrapperException ex)
                {
                    return;
                }

                // disable the buttons.
                this.getWifiSettingsButton.Enabled = false;
                this.setWifiSettingsButton.Enabled = false;
                this.setKeyButton.Enabled = false;

                // Start the WiSync control panel fetch on the background thread.
                this.setWifiSettingsBackgroundWorker.RunWorkerAsync(encryptedBytes);
            }
        }

        /// <summary>
        /// Runs on a worker thread. It finds and configures the USB device, writes the frame and
        /// waits for one reply frame. ftdiError becomes true on a connect, write or read failure,
        /// on a wrapper error, or when the reply header reports ResponseStatus.Failure for the Key
        /// resource. A reply with another device type, wrapper type or resource, or with fewer than
        /// two payload parts, leaves it false, and the completion handler then reports success.
        /// </summary>
        private void SetKeyBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ftdiError = false;
            BackgroundWorker worker = sender as BackgroundWorker;
            byte[] sendBuffer = (byte[])e.Argument;

            // The text reaches the status label through the ProgressChanged handler on the UI
            // thread; the percentage is always 0 and is not shown.
            worker.ReportProgress(0, "Looking for WiSync on USB...");

            if (!FTDIConnect())
            {
                ftdiError = true;
                return;
            }

            worker.ReportProgress(0, "Setting key on WiSync...");

            if (!FTDISendData(sendBuffer))
            {
                ftdiError = true;
                return;
            }

            // Wait for its response.
            Frame frame = FTDIGetData();
            if (frame == null)
            {
                ftdiError = true;
                return;
            }

            if (frame.Header.DeviceTypeValue == (Int32)DeviceType.WiSync)
            {
                if (frame.Header.WrapperTypeValue == (Int32)WrapperType.Crc32)
                {
                    Crc32Wrapper wrapper = new Crc32Wrapper();
                    try
                    {
                        byte[] decryptedBytes = wrapper.Unwrap(frame.Content);
                        // SplitPayload undoes AssemblePayload: part 0 is the common header and
                        // part 1 the body, so fewer than two parts means there is no usable reply.
                        IList<byte[]> list = DeviceIO.SplitPayload(decryptedBytes, 0, decryptedBytes.Length);
                        if (list.Count < 2)
                        {
                            return;
                        }

                        // A malformed header throws a protobuf parse exception that the
                        // WrapperException catch does not take; it reaches the completion handler
                        // through e.Error and is shown as a failure.
                        Header commonHeader = Header.Parser.ParseFrom(list[0]);
                        if (commonHeader.Common == true)
                        {
                            if (commonHeader.Resource == (Int32)CommonResources.Key)
                            {
                                if (commonHeader.Status == (Int32)ResponseStatus.Failure)
                                {
                                    ftdiError = true;
                                    return;
                                }
                            }
                        }
                    }
                    catch (WrapperException ex)
                    {
                        ftdiError = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread, so it may set the label; null or empty text is ignored.
        /// </summary>
        private void SetKeyBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string userState = (string)e.UserState;
            if (!String.IsNullOrEmpty(userState))
            {
                this.securityStatusLabel.Text = userState;
            }
        }

        /// <summary>
        /// Every failure path shows the same text: ftdiError, cancellation, or an exception thrown
        /// in DoWork, which BackgroundWorker passes in e.Error. The buttons are re-enabled and the
        /// device is closed on every path, so the next operation can open it again.
        /// </summary>
        private void SetKeyBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string userState = (string)e.UserState;
            if (!String.IsNullOrEmpty(userState))
            {
                this.securityStatusLabel.Text = userState;
            }

            if (ftdiError == true)
            {
                this.myFtdiDevice.Close();
                this.securityStatusLabel.Text = "Failed to set key";
            }
            else
            {
                if (e.Cancelled)
                {
                    this.myFtdiDevice.Close();
                    this.securityStatusLabel.Text = "Failed to set key";
                }
                else if (e.Error != null)
                {
                    this.myFtdiDevice.Close();
                    this.securityStatusLabel.Text = "Failed to set key";
                }
                else
                {
                    this.securityStatusLabel.Text = "Key set";
                }
            }

            // enable the buttons.
            this.getWifiSettingsButton.Enabled = true;
            this.setWifiSettingsButton.Enabled = true;
            this.setKeyButton.Enabled = true;

            // Shut down connected port and disconnect.
            FTDIDisconnect();
        }

        /// <summary>
        /// Follows the same sequence as the key worker but checks the reply for the WifiProfile
        /// resource. Only a Failure status in that header, or a transport or wrapper error, sets
        /// ftdiError.
        /// </summary>
        private void SetWifiSettingsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ftdiError = false;
            BackgroundWorker worker = sender as BackgroundWorker;
            byte[] sendBuffer = (byte[])e.Argument;

            worker.ReportProgress(0, "Looking for WiSync on USB...");

            if (!FTDIConnect())
            {
                ftdiError = true;
                return;
            }

            worker.ReportProgress(0, "Setting settings on WiSync...");

            if (!FTDISendData(sendBuffer))
            {
                ftdiError = true;
                return;
            }
            
            // Wait for its response.
            Frame frame = FTDIGetData();
            if (frame == null)
            {
                ftdiError = true;
                return;
            }

            if (frame.Header.DeviceTypeValue == (Int32)DeviceType.WiSync)
            {
                if (frame.Header.WrapperTypeValue == (Int32)WrapperType.Crc32)
                {
                    Crc32Wrapper wrapper = new Crc32Wrapper();
                    try
                    {
                        byte[] decryptedBytes = wrapper.Unwrap(frame.Content);
                        IList<byte[]> list = DeviceIO.SplitPayload(decryptedBytes, 0, decryptedBytes.Length);
                        if (list.Count < 2)
                        {
                            return;
                        }

                        Header commonHeader = Header.Parser.ParseFrom(list[0]);
                        if (commonHeader.Common == true) 
                        {
                            if (commonHeader.Resource == (Int32)CommonResources.WifiProfile)
                            {
                                if (commonHeader.Status == (Int32)ResponseStatus.Failure)
                                {
                                    ftdiError = true;
                                    return;
                                }
                            }
                        }
                    }
                    catch (WrapperException ex)
                    {
                        ftdiError = true;
                        return;
                    }
                }
            }
        }

        private void SetWifiSettingsBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string userState = (string)e.UserState;
            if (!String.IsNullOrEmpty(userState))
            {
                this.settingsStatusLabel.Text = userState;
            }
        }

        /// <summary>
        /// Handles the outcome the same way as the key completion, but writes its text to the
        /// settings label.
        /// </summary>
        private void SetWifiSettingsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string userState = (string)e.UserState;
            if (!String.IsNullOrEmpty(userState))
            {
                this.settingsStatusLabel.Text = userState;
            }

            if (ftdiError == true)
            {
                this.myFtdiDevice.Close();
                this.settingsStatusLabel.Text = "Failed to save data";
            }
            else
            {
                if (e.Cancelled)
                {
                    this.myFtdiDevice.Close();
                    this.settingsStatusLabel.Text = "Failed to save data";
                }
                else if (e.Error != null)
                {
                    this.myFtdiDevice.Close();
                    this.settingsStatusLabel.Text = "Failed to save data";
                }
                else
                {
                    this.settingsStatusLabel.Text = "Data saved";
                }
            }

            // enable the buttons.
            this.getWifiSettingsButton.Enabled = true;
            this.setWifiSettingsButton.Enabled = true;
            this.setKeyButton.Enabled = true;

            // Shut down connected port and disconnect.
            FTDIDisconnect();
        }

        /// <summary>
        /// Asks the device over USB for its Wi-Fi profile: a ReadRequest for the WifiProfile
        /// resource with an empty body, CRC-32 wrapped. The reply is parsed in
        /// GetWifiSettingsBackgroundWorker_DoWork and shown by its completion handler.
        /// </summary>
        private void getButton_Click(object sender, EventArgs e)
        {
            if (this.getWifiSettingsBackgroundWorker.IsBusy != true)
            {
                // Make the Type, Resource, Status common header.
                byte[] wifiHeaderBytes = null;

                try
                {
                    Header header = new Header();
                    header.Common = true;
                    header.Type = Header.Types.Type.ReadRequest;
                    header.Resource = (int)CommonResources.WifiProfile;

                    byte[] byteArrayHeader;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        header.WriteTo(stream);
                        byteArrayHeader = stream.ToArray();
                    }

                    // A read request has no body, but AssemblePayload still gets an empty array as
                    // its second part.
                    byte[] byteArrayPayload = new byte[0];

                    wifiHeaderBytes = DeviceIO.AssemblePayload(byteArrayHeader, byteArrayPayload);
                }
                catch
                {
                    return;
                }

                // Calculate the checksum.
                byte[] encryptedBytes;
                try
                {
                    Crc32Wrapper wrapper = new Crc32Wrapper();
                    encryptedBytes = wrapper.Wrap(wifiHeaderBytes);
                    HardwareId id = new HardwareId(0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF);

                    FrameHeader frameHeader = new FrameHeaderBuilder()
                        .WithContentLength(encryptedBytes.Length)
                        .WithWrapperTypeValue((Int32)wrapper.WrapperType)
                        .WithDeviceTypeValue((Int32)DeviceType.WiSync)
                        .WithHardwareId(id)
                        .WithFrameDirection(FrameDirection.ToDevice)
                        .Build();
                    Frame frame = new Frame(frameHeader, encryptedBytes);
                    encryptedBytes = frame.ToByteArray();
                }
                catch (WrapperException ex)
                {
                    return;
                }

                // disable the buttons.
                this.getWifiSettingsButton.Enabled = false;
                this.setWifiSettingsButton.Enabled = false;
                this.setKeyButton.Enabled = false;

                // Start the WiSync control panel fetch on the background thread.
                this.getWifiSettingsBackgroundWorker.RunWorkerAsync(encryptedBytes);
            }
        }

        /// <summary>
        /// ftdiError starts true here and is cleared only after a WifiProfileList with at least one
        /// profile is parsed from a WifiProfile reply, so any reply that does not match counts as a
        /// failure. The first profile is stored in the wifiProfile field for the completion
        /// handler.
        /// </summary>
        private void GetWifiSettingsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ftdiError = true;
            BackgroundWorker worker = sender as BackgroundWorker;
            byte[] sendBuffer = (byte[])e.Argument;

            worker.ReportProgress(0, "Looking for WiSync on USB...");

            if (!FTDIConnect())
            {
                ftdiError = true;
                return;
            }

            worker.ReportProgress(0, "Getting settings from WiSync...");

            if (!FTDISendData(sendBuffer))
            {
                ftdiError = true;
                return;
            }

            // Wait for its response.
            Frame frame = FTDIGetData();
            if (frame == null)
            {
                ftdiError = true;
                return;
            }
            
            if (frame.Header.DeviceTypeValue == (Int32)DeviceType.WiSync)
            {
                if (frame.Header.WrapperTypeValue == (Int32)WrapperType.Crc32)
                {
                    Crc32Wrapper wrapper = new Crc32Wrapper();
                    try
                    {
                        byte[] decryptedBytes = wrapper.Unwrap(frame.Content);
                        IList<byte[]> list = DeviceIO.SplitPayload(decryptedBytes, 0, decryptedBytes.Length);
                        if (list.Count < 2)
                        {
                            return;
                        }

                        Header commonHeader = Header.Parser.ParseFrom(list[0]);
                        if (commonHeader.Common == true)
                        {
                            if (commonHeader.Resource == (Int32)CommonResources.WifiProfile)
                            {
                                // A malformed body throws a protobuf parse exception rather than
                                // WrapperException. It leaves DoWork as e.Error, with ftdiError
                                // still true.
                                WifiProfileList profileList = WifiProfileList.Parser.ParseFrom(list[1]);
                                if (profileList == null || profileList.Profiles.Count < 1)
                                {
                                    ftdiError = true;
                                    return;
                                }

                                // Set the settings.
                                this.wifiProfile = profileList.Profiles[0];
                                if (this.wifiProfile == null)
                                {
                                    ftdiError = true;
                                    return;
                                }
                                ftdiError = false;
                            }
                        }
                    }
                    catch (WrapperException ex)
                    {
                        ftdiError = true;
                        return;
                    }
                }
            }
        }

        private void GetWifiSettingsBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string userState = (string)e.UserState;
            if (!String.IsNullOrEmpty(userState))
            {
                this.settingsStatusLabel.Text = userState;
            }
        }

        /// <summary>
        /// Every failure path shows the same text; only on success are the form fields filled from
        /// the stored profile. The device is closed by the shared FTDIDisconnect at the end.
        /// </summary>
        private void GetWifiSettingsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string userState = (string)e.UserState;
            if (!String.IsNullOrEmpty(userState))
            {
                this.settingsStatusLabel.Text = userState;
            }

            if (ftdiError == true)
            {
                this.settingsStatusLabel.Text = "No Repeater Found";
            }
            else
            {
                if (e.Cancelled)
                {
                    this.settingsStatusLabel.Text = "No Repeater Found";
                }
                else if (e.Error != null)
                {
                    this.settingsStatusLabel.Text = "No Repeater Found";
                }
                else
                {
                    this.settingsStatusLabel.Text = "Wi-Fi Settings Retrieved";
                    this.PopulateWifiFields(this.wifiProfile);
                }
            }

            // enable the buttons.
            this.getWifiSettingsButton.Enabled = true;
            this.setWifiSettingsButton.Enabled = true;
            this.setKeyButton.Enabled = true;

            // Shut down connected port and disconnect.
            FTDIDisconnect();
        }

        /// <summary>
        /// Returns false when no FTDI device is attached or at the first FTDI call that does not
        /// return FT_OK. It enumerates devices, opens the one whose USB description matches the
        /// fixed string, and sets 115200 baud, 8 data bits, 1 stop bit, no parity, no flow control
        /// and a 5000 ms read timeout. A false return can leave the device open after
        /// OpenByDescription succeeded; each completion handler closes it anyway.
        /// </summary>
        private bool FTDIConnect()
        {
            UInt32 deviceCount = 0;
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

            ftStatus = myFtdiDevice.GetNumberOfDevices(ref deviceCount);

            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return (false);
            }

            if (deviceCount == 0)
            {
                return (false);
            }

            FTDI.FT_DEVICE_INFO_NODE[] devlist = new FTDI.FT_DEVICE_INFO_NODE[deviceCount];
            ftStatus = myFtdiDevice.GetDeviceList(devlist);

            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return (false);
            }

            ftStatus = myFtdiDevice.OpenByDescription("PrideTia WiSync");
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return (false);
            }

            ftStatus = myFtdiDevice.SetBaudRate(115200);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return (false);
            }

            ftStatus = myFtdiDevice.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8, FTDI.FT_STOP_BITS.FT_STOP_BITS_1, FTDI.FT_PARITY.FT_PARITY_NONE);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return (false);
            }

            //FRAGILE:This settings match the client settings of FTDI
            ftStatus = myFtdiDevice.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_NONE, 0x11, 0x13);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return (false);
            }

            // Wait 5 seconds for timeout
            ftStatus = myFtdiDevice.SetTimeouts(5000, 0);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Called by every completion handler, whatever the outcome, so each USB operation opens
        /// and closes the device on its own.
        /// </summary>
        private void FTDIDisconnect()
        {
            // Close our device
            myFtdiDevice.Close();
        }

        /// <summary>
        /// Succeeds only when the driver reports FT_OK and every byte was written. A short write
        /// counts as a failure, and the callers do not retry.
        /// </summary>
        private bool FTDISendData(byte[] sendBuffer)
        {
            UInt32 bytesWritten = 0;

            FTDI.FT_STATUS ftStatus = myFtdiDevice.Write(sendBuffer, sendBuffer.Length, ref bytesWritten);

            if (ftStatus != FTDI.FT_STATUS.FT_OK || bytesWritten != sendBuffer.Length)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Collects reply bytes until Frame.FromByteArray can build a frame from everything
        /// received so far. Each pass waits up to 1000 ms for the receive-character event, reads at
        /// most 1024 available bytes and appends them. The count check comes before the read, so at
        /// most five reads happen and the sixth pass returns null, after at most six waits of up to
        /// a second each. It also returns null on any FTDI error or once Program.terminateThreads
        /// is set.
        /// </summary>
        private Frame FTDIGetData()
        {
            FTDI.FT_STATUS ftStatus;
            UInt32 RxBytesAvaliable = 0;
            UInt32 count = 0;
            // AutoReset: each received-character notification releases one wait. A wait that times
            // out still falls through to the byte-count check, so polling continues without
            // events.
            EventWaitHandle eventStatus = new EventWaitHandle(false, EventResetMode.AutoReset);
            UInt32 rxBytesRead = 0;
            byte[] rxData = new byte[0];

            // Set event notification for event when the event arrives
            ftStatus = myFtdiDevice.SetEventNotification((UInt32)(FTDI.FT_EVENTS.FT_EVENT_RXCHAR), eventStatus);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return (null);
            }

            while (!Program.terminateThreads)
            {
                // Wait for an event
                eventStatus.WaitOne(1000);

                // Get bytes available
                ftStatus = myFtdiDevice.GetRxBytesAvailable(ref RxBytesAvaliable);
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    return (null);
                }

                // After five attempts we need to end it as this is a timeout.
                count++;
                if (count > 5)
                {
                    return (null);
                }

                // With the 1024-byte cap, a longer reply is collected over several passes, each
                // counting toward the limit of five. For example, 3000 bytes already waiting take
                // three passes: 1024, 1024 and 952.
                if (RxBytesAvaliable > 1024)
                {
                    RxBytesAvaliable = 1024;
                }

                byte[] data = new byte[(int)RxBytesAvaliable];
                ftStatus = myFtdiDevice.Read(data, RxBytesAvaliable, ref rxBytesRead);
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    return (null);
                }

                // Append to all the data we have received.
                rxData = Helper.ConcatenateByteArrays(rxData, data);
                // Parsing restarts at offset 0 over the whole buffer on each pass. Any bytes after
                // the first complete frame are dropped with this method's local buffer.
                Frame frame = Frame.FromByteArray(rxData, 0);
                if (frame != null)
                {
                    return (frame);
                }

            }


            return (null);
        }

        /// <summary>
        /// Copies a profile into the controls; it is the reverse of GetWifiFields, but the mappings
        /// are not symmetric. Either ad-hoc network type checks the ad-hoc box, while GetWifiFields
        /// always sends AdhocCreator for it. Any security type other than None selects WPA2.
        /// </summary>
        private void PopulateWifiFields(WifiProfile wifiProfile)
        {
            // DHCP or Static IP address
            if (wifiProfile.IpAssign == WifiProfile.Types.IPAssign.Dhcp)
            {
                this.ipAssignCheckBox.Checked = true;
            }
            else
            {
                this.ipAssignCheckBox.Checked = false;
            }

            // Security type
            if (wifiProfile.SecurityType == WifiProfile.Types.SecurityType.None)
            {
                this.securityNoneRadioButton.Checked = true;
                this.securityWpa2RadioButton.Checked = false;
            }
            else
            {
                this.securityNoneRadioButton.Checked = false;
                this.securityWpa2RadioButton.Checked = true;
            }

            // Network Type
            if (wifiProfile.NetworkType == WifiProfile.Types.NetworkType.AdhocJoiner || wifiProfile.NetworkType == WifiProfile.Types.NetworkType.AdhocCreator)
            {
                this.networkTypeCheckBox.Checked = true;
            }
            else
            {
                this.networkTypeCheckBox.Checked = false;
            }

            // SSID
            this.ssidTextBox.Text = wifiProfile.Ssid;

            // Channel
            this.channelNumericUpDown.Value = Math.Max(this.channelNumericUpDown.Minimum, Math.Min(this.channelNumericUpDown.Maximum, (Decimal)wifiProfile.Channel));

            // Key
            this.securityKeyTextBox.Text = wifiProfile.SecurityKey;

            // Convert IP to string.
            UInt32 a, b, c, d;
            // Octets are taken from the most significant byte down, matching the layout
            // IpStringToUint builds. A stored value of 0xC0A8010A gives 192, 168, 1 and 10.
            a = (UInt32)(wifiProfile.DeviceIp >> 24) & 0xff;
            b = (UInt32)(wifiProfile.DeviceIp >> 16) & 0xff;
            c = (UInt32)(wifiProfile.DeviceIp >> 8) & 0xff;
            d = (UInt32)(wifiProfile.DeviceIp >> 0) & 0xff;
            this.ipTextBox.Text = string.Format("{0}.{1}.{2}.{3}", a, b, c, d);

            a = (UInt32)(wifiProfile.Mask >> 24) & 0xff;
            b = (UInt32)(wifiProfile.Mask >> 16) & 0xff;
            c = (UInt32)(wifiProfile.Mask >> 8) & 0xff;
            d = (UInt32)(wifiProfile.Mask >> 0) & 0xff;
            this.subnetTextBox.Text = string.Format("{0}.{1}.{2}.{3}", a, b, c, d);

            a = (UInt32)(wifiProfile.Gateway >> 24) & 0xff;
            b = (UInt32)(wifiProfile.Gateway >> 16) & 0xff;
            c = (UInt32)(wifiProfile.Gateway >> 8) & 0xff;
            d = (UInt32)(wifiProfile.Gateway >> 0) & 0xff;

            this.gatewayTextBox.Text = string.Format("{0}.{1}.{2}.{3}", a, b, c, d);
        }

        /// <summary>
        /// Builds a fresh WifiProfile from the controls. The IP, mask and gateway boxes go through
        /// IpStringToUint, so text that does not parse is sent as 0. Both ports are set to
        /// DeviceIO.UDP_PORT whatever the device held before.
        /// </summary>
        private WifiProfile GetWifiFields()
        {
            WifiProfile wifiProfile = new WifiProfile();

            // DHCP or Static IP address
            if (this.ipAssignCheckBox.Checked == true)
            {
                wifiProfile.IpAssign = WifiProfile.Types.IPAssign.Dhcp;
            }
            else
            {
                wifiProfile.IpAssign = WifiProfile.Types.IPAssign.Static;
            }

            // Security type
            if (this.securityNoneRadioButton.Checked == true)
            {
                wifiProfile.SecurityType = WifiProfile.Types.SecurityType.None;
            }
            else
            {
                wifiProfile.SecurityType = WifiProfile.Types.SecurityType.Wpa2;
            }

            // Network Type
            if (this.networkTypeCheckBox.Checked == true)
            {
                // A checked ad-hoc box always maps to AdhocCreator; AdhocJoiner is never sent from
                // this dialog.
                wifiProfile.NetworkType = WifiProfile.Types.NetworkType.AdhocCreator;
            }
            else
            {
                wifiProfile.NetworkType = WifiProfile.Types.NetworkType.Infrastructure;
            }

            // SSID
            wifiProfile.Ssid = this.ssidTextBox.Text;

            // Channel
            wifiProfile.Channel = (int)this.channelNumericUpDown.Value;

            // Key
            wifiProfile.SecurityKey = this.securityKeyTextBox.Text;

            // Convert string to IP.
            wifiProfile.DeviceIp = IpStringToUint(ipTextBox.Text); 
            wifiProfile.Mask = IpStringToUint(subnetTextBox.Text); 
            wifiProfile.Gateway = IpStringToUint(gatewayTextBox.Text);

            // These values never change.
            wifiProfile.DstPort = DeviceIO.UDP_PORT;
            wifiProfile.SrcPort = DeviceIO.UDP_PORT;

            return (wifiProfile);
        }

        private Int32 IpStringToUint(string ipAddressIn)
        {
            try
            {
                IPAddress ipAddress = System.Net.IPAddress.Parse(ipAddressIn);
                byte[] parts = ipAddress.GetAddressBytes();
                UInt32 integerIp = ((UInt32)parts[0] << 24);
                integerIp = integerIp + (((UInt32)parts[1]) << 16);
                integerIp = integerIp + (((UInt32)parts[2]) << 8);
                integerIp = integerIp + ((UInt32)parts[3]);
                return ((Int32)integerIp);
            }
            catch
            {
                return (0);
            }
        }

        /// <summary>
        /// Runs every second on the UI thread, because the designer enables the timer with a 1000
        /// ms interval. It refreshes the two status labels, performs the deferred PopulateControls,
        /// rebuilds the device list, and sets the enabled state of the find and bandwidth buttons
        /// from WiSyncIO's sent and received flags.
        /// </summary>
        private void mainTimer_Tick(object sender, EventArgs e)
        {
            // Update the WiSync status.
            WiSyncStatus status = WiSyncIO.INSTANCE.GetMasterStatus();
            if (status == null)
            {
                this.status1Label.Text = "Status: Not Connected Via Wi-Fi";
                this.status2Label.Text = "Auxiliary Repeater Count: 0";
            }
            else
            {
                this.status1Label.Text = "Status: Connected Via Wi-Fi";
                this.status2Label.Text = "Auxiliary Repeater Count: " + status.DeviceCount.ToString();
                
                if (this.populateControls == true)
                {
                    this.populateControls = false;
                    PopulateControls();
                }
            }

            // Update the WiSync list
            this.wisyncListView.Items.Clear();
            List<WiSyncStatus> wisyncList = WiSyncIO.INSTANCE.GetSlaveStatus();
            if (status != null)
            {
                List<ListViewItem> items = new List<ListViewItem>();
                // The master row comes first, with N/A for connected devices; each auxiliary row
                // shows its own DeviceCount.
                ListViewItem item = new ListViewItem(status.FriendlyId);
                item.SubItems.Add("Master");
                item.SubItems.Add(status.Battery.ToString());
                item.SubItems.Add("N/A");
                items.Add(item);

                foreach (WiSyncStatus wisync in wisyncList)
                {
                    item = new ListViewItem(wisync.FriendlyId);
                    item.SubItems.Add("Auxiliary");
                    item.SubItems.Add(wisync.Battery.ToString());
                    item.SubItems.Add(wisync.DeviceCount.ToString());
                    items.Add(item);
                }
                this.wisyncListView.Items.AddRange(items.ToArray());
            }

            // Check the state of the global variables in WiSyncIO.
            if (WiSyncIO.INSTANCE.findSent == true)
            {
                 if (WiSyncIO.INSTANCE.findReceived == true)
                {
                    this.findButton.Enabled = true;

                }
                else
                {
                    // Count the timer...
                    TimeSpan elapsedTime = DateTime.Now.Subtract(WiSyncIO.INSTANCE.findTime);
                    if (elapsedTime.TotalSeconds > 3)
                    {
                        // Expired...
                        WiSyncIO.INSTANCE.findSent = false;
                        this.findButton.Enabled = true;
                    }
                }
            }
            else
            {
                if (status == null)
                {
                    this.findButton.Enabled = false;
                }
                else
                {
                    this.findButton.Enabled = true;
                }
            }

            // The bandwidth button follows the same rules, timed from bandwidthTime. This also
            // overrides, on the next tick, the enabled state set by the radio-button handler.
            if (WiSyncIO.INSTANCE.bandwidthSent == true)
            {
                if (WiSyncIO.INSTANCE.bandwidthReceived == true)
                {
                    this.setBandwidthButton.Enabled = true;
                }
                else
                {
                    // Count the timer...
                    TimeSpan elapsedTime = DateTime.Now.Subtract(WiSyncIO.INSTANCE.bandwidthTime);
                    if (elapsedTime.TotalSeconds > 3)
                    {
                        // Expired...
                        WiSyncIO.INSTANCE.bandwidthSent = false;
                        this.setBandwidthButton.Enabled = true;
                    }
                }
            }
            else
            {
                if (status == null)
                {
                    this.setBandwidthButton.Enabled = false;
                }
                else
                {
                    this.setBandwidthButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Reads the device's friendly ID over USB with a FriendlyId ReadRequest and an empty body,
        /// CRC-32 wrapped. It starts only when none of the four workers it checks is busy. It then
        /// disables all five USB buttons, including both friendly-ID buttons, until its completion
        /// handler runs.
        /// </summary>
        private void getFriendlyIdButton_Click(object sender, EventArgs e)
        {
            if (this.getFriendlyIdBackgroundWorker.IsBusy != true && this.setKeyBackgroundWorker.IsBusy != true && this.setWifiSettingsBackgroundWorker.IsBusy != true && this.getWifiSettingsBackgroundWorker.IsBusy != true)
            {
                // Make the Type, Resource, Status common header.
                byte[] wifiHeaderBytes = null;

                try
                {
                    Header header = new Header();
                    header.Common = true;
                    header.Type = Header.Types.Type.ReadRequest;
                    header.Resource = (int)CommonResources.FriendlyId;

                    byte[] byteArrayHeader;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        header.WriteTo(stream);
                        byteArrayHeader = stream.ToArray();
                    }

                    byte[] byteArrayPayload = new byte[0];

                    wifiHeaderBytes = DeviceIO.AssemblePayload(byteArrayHeader, byteArrayPayload);
                }
                catch
                {
                    return;
                }

                // Calculate the checksum.
                byte[] encryptedBytes;
                try
                {
                    Crc32Wrapper wrapper = new Crc32Wrapper();
                    encryptedBytes = wrapper.Wrap(wifiHeaderBytes);
                    HardwareId id = new HardwareId(0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF);

                    FrameHeader frameHeader = new FrameHeaderBuilder()
                        .WithContentLength(encryptedBytes.Length)
                        .WithWrapperTypeValue((Int32)wrapper.WrapperType)
                        .WithDeviceTypeValue((Int32)DeviceType.WiSync)
                        .WithHardwareId(id)
                        .WithFrameDirection(FrameDirection.ToDevice)
                        .Build();
                    Frame frame = new Frame(frameHeader, encryptedBytes);
                    encryptedBytes = frame.ToByteArray();
                }
                catch (WrapperException ex)
                {
                    return;
                }

                // disable the buttons.
                this.getWifiSettingsButton.Enabled = false;
                this.setWifiSettingsButton.Enabled = false;
                this.setKeyButton.Enabled = false;
                this.getFriendlyIdButton.Enabled = false;
                this.setFriendlyIdButton.Enabled = false;

                // Start the WiSync control panel fetch on the background thread.
                this.getFriendlyIdBackgroundWorker.RunWorkerAsync(encryptedBytes);
            }
        }

        /// <summary>
        /// Like the Wi-Fi read, ftdiError starts true and is cleared only when a FriendlyId body is
        /// parsed from a FriendlyId reply, so every early return keeps the failure. The parsed
        /// message is stored in the friendlyId field for the completion handler.
        /// </summary>
        private void GetFriendlyIdBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ftdiError = true;
            BackgroundWorker worker = sender as BackgroundWorker;
            byte[] sendBuffer = (byte[])e.Argument;

            worker.ReportProgress(0, "Looking for WiSync on USB...");

            if (!FTDIConnect())
            {
                return;
            }

            worker.ReportProgress(0, "Getting friendly ID from WiSync...");

            if (!FTDISendData(sendBuffer))
            {
                return;
            }

            // Wait for its response.
            Frame frame = FTDIGetData();
            if (frame == null)
            {
                return;
            }

            if (frame.Header.DeviceTypeValue == (Int32)DeviceType.WiSync)
            {
                if (frame.Header.WrapperTypeValue == (Int32)WrapperType.Crc32)
                {
                    Crc32Wrapper wrapper = new Crc32Wrapper();
                    try
                    {
                        byte[] decryptedBytes = wrapper.Unwrap(frame.Content);
                        IList<byte[]> list = DeviceIO.SplitPayload(decryptedBytes, 0, decryptedBytes.Length);
                        if (list.Count < 2)
                        {
                            return;
                        }

                        Header commonHeader = Header.Parser.ParseFrom(list[0]);
                        if (commonHeader.Common == true)
                        {
                            if (commonHeader.Resource == (Int32)CommonResources.FriendlyId)
                            {
                                FriendlyId receivedId = FriendlyId.Parser.ParseFrom(list[1]);
                                if (receivedId == null)
                                {
                                    return;
                                }
                                friendlyId = receivedId;
                                ftdiError = false;
                                return;
                            }
                        }
                    }
                    catch (WrapperException ex)
                    {
                        return;
                    }
                }
            }
        }

        private void GetFriendlyIdBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string userState = (string)e.UserState;
            if (!String.IsNullOrEmpty(userState))
            {
                this.friendlyIdStatusLabel.Text = userState;
            }
        }

        /// <summary>
        /// On success the text box is filled from the friendlyId field. DoWork set that field on
        /// the same run, because ftdiError becomes false only after the assignment.
        /// </summary>
        private void GetFriendlyIdBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string userState = (string)e.UserState;
            if (!String.IsNullOrEmpty(userState))
            {
                this.friendlyIdStatusLabel.Text = userState;
            }

            if (ftdiError == true)
            {
                this.myFtdiDevice.Close();
                this.friendlyIdStatusLabel.Text = "No WiSync Found";
            }
            else
            {
                if (e.Cancelled)
                {
                    this.myFtdiDevice.Close();
                    this.friendlyIdStatusLabel.Text = "No WiSync Found";
                }
                else if (e.Error != null)
                {
                    this.myFtdiDevice.Close();
                    this.friendlyIdStatusLabel.Text = "No WiSync Found";
                }
                else
                {
                    this.friendlyIdStatusLabel.Text = "Friendly ID Retrieved";
                    this.friendlyIdTextBox.Text = this.friendlyId.Id;
                }
            }

            // enable the buttons.
            this.getWifiSettingsButton.Enabled = true;
            this.setWifiSettingsButton.Enabled = true;
            this.setKeyButton.Enabled = true;
            this.getFriendlyIdButton.Enabled = true;
            this.setFriendlyIdButton.Enabled = true;

            // Shut down connected port and disconnect.
            FTDIDisconnect();
        }

        /// <summary>
        /// Rejects, with an alert, any ID whose length is not exactly two characters: "A" and "ABC"
        /// are refused, "A1" goes through. The ID is sent as a FriendlyId write request over USB,
        /// CRC-32 wrapped, when none of the four checked workers is busy. The local friendlyId
        /// hides the field, so the last fetched ID is left alone.
        /// </summary>
        private void setFriendlyIdButton_Click(object sender, EventArgs e)
        {
            if (this.friendlyIdTextBox.Text.Length != 2)
            {
                AlertManager.INSTANCE.AddAlert("Error", "Please Enter a friendly ID with 2 characters.", "WiSync control panel device id", AlertManager.ERROR);
                return;
            }
            
            if (this.setFriendlyIdBackgroundWorker.IsBusy != true && this.setKeyBackgroundWorker.IsBusy != true && this.setWifiSettingsBackgroundWorker.IsBusy != true && this.getWifiSettingsBackgroundWorker.IsBusy != true)
            {
                // Get the current fields.
                FriendlyId friendlyId = new FriendlyId();
                friendlyId.Id = this.friendlyIdTextBox.Text;

                // Make the Type, Resource, Status common header.
                byte[] wifiHeaderBytes = null;

                try
                {
                    Header header = new Header();
                    header.Common = true;
                    header.Type = Header.Types.Type.WriteRequest;
                    header.Resource = (Int32)CommonResources.FriendlyId;

                    byte[] byteArrayHeader;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        header.WriteTo(stream);
                        byteArrayHeader = stream.ToArray();
                    }

                    byte[] byteArrayPayload;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        friendlyId.WriteTo(stream);
                        byteArrayPayload = stream.ToArray();
                    }

                    wifiHeaderBytes = DeviceIO.AssemblePayload(byteArrayHeader, byteArrayPayload);
                }
                catch
                {
                    return;
                }

                // Calculate the checksum.
                byte[] encryptedBytes;
                try
                {
                    Crc32Wrapper wrapper = new Crc32Wrapper();
                    encryptedBytes = wrapper.Wrap(wifiHeaderBytes);
                    HardwareId id = new HardwareId(0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF);

                    FrameHeader frameHeader = new FrameHeaderBuilder()
                        .WithContentLength(encryptedBytes.Length)
                        .WithWrapperTypeValue((Int32)wrapper.WrapperType)
                        .WithDeviceTypeValue((Int32)DeviceType.WiSync)
                        .WithHardwareId(id)
                        .WithFrameDirection(FrameDirection.ToDevice)
                        .Build();
                    Frame frame = new Frame(frameHeader, encryptedBytes);
                    encryptedBytes = frame.ToByteArray();
                }
                catch (WrapperException ex)
                {
                    return;
                }

                // disable the buttons.
                this.getWifiSettingsButton.Enabled = false;
                this.setWifiSettingsButton.Enabled = false;
                this.setKeyButton.Enabled = false;
                this.getFriendlyIdButton.Enabled = false;
                this.setFriendlyIdButton.Enabled = false;

                // Start the WiSync control panel fetch on the background thread.
                this.setFriendlyIdBackgroundWorker.RunWorkerAsync(encryptedBytes);
            }
        }

        /// <summary>
        /// Follows the same sequence as the other set workers. Only a Failure status in a
        /// FriendlyId reply header, or a transport or wrapper error, sets ftdiError.
        /// </summary>
        private void SetFriendlyIdBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ftdiError = false;
            BackgroundWorker worker = sender as BackgroundWorker;
            byte[] sendBuffer = (byte[])e.Argument;

            worker.ReportProgress(0, "Looking for WiSync on USB...");

            if (!FTDIConnect())
            {
                ftdiError = true;
                return;
            }

            worker.ReportProgress(0, "Setting friendly ID on WiSync...");

            if (!FTDISendData(sendBuffer))
            {
                ftdiError = true;
                return;
            }

            // Wait for its response.
            Frame frame = FTDIGetData();
            if (frame == null)
            {
                ftdiError = true;
                return;
            }

            if (frame.Header.DeviceTypeValue == (Int32)DeviceType.WiSync)
            {
                if (frame.Header.WrapperTypeValue == (Int32)WrapperType.Crc32)
                {
                    Crc32Wrapper wrapper = new Crc32Wrapper();
                    try
                    {
                        byte[] decryptedBytes = wrapper.Unwrap(frame.Content);
                        IList<byte[]> list = DeviceIO.SplitPayload(decryptedBytes, 0, decryptedBytes.Length);
                        if (list.Count < 2)
                        {
                            return;
                        }

                        Header commonHeader = Header.Parser.ParseFrom(list[0]);
                        if (commonHeader.Common == true)
                        {
                            if (commonHeader.Resource == (Int32)CommonResources.FriendlyId)
                            {
                                if (commonHeader.Status == (Int32)ResponseStatus.Failure)
                                {
                                    ftdiError = true;
                                    return;
                                }
                            }
                        }
                    }
                    catch (WrapperException ex)
                    {
                        ftdiError = true;
                        return;
                    }
                }
            }
        }

        private void SetFriendlyIdBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string userState = (string)e.UserState;
            if (!String.IsNullOrEmpty(userState))
            {
                this.friendlyIdStatusLabel.Text = userState;
            }
        }

        /// <summary>
        /// Handles the outcome the same way as the other set operations, then re-enables all five
        /// USB buttons.
        /// </summary>
        private void SetFriendlyIdBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string userState = (string)e.UserState;
            if (!String.IsNullOrEmpty(userState))
            {
                this.friendlyIdStatusLabel.Text = userState;
            }

            if (ftdiError == true)
            {
                this.myFtdiDevice.Close();
                this.friendlyIdStatusLabel.Text = "Failed to set friendly ID";
            }
            else
            {
                if (e.Cancelled)
                {
                    this.myFtdiDevice.Close();
                    this.friendlyIdStatusLabel.Text = "Failed to set friendly ID";
                }
                else if (e.Error != null)
                {
                    this.myFtdiDevice.Close();
                    this.friendlyIdStatusLabel.Text = "Failed to set friendly ID";
                }
                else
                {
                    this.friendlyIdStatusLabel.Text = "Friendly ID saved";
                }
            }

            // enable the buttons.
            this.getWifiSettingsButton.Enabled = true;
            this.setWifiSettingsButton.Enabled = true;
            this.setKeyButton.Enabled = true;
            this.getFriendlyIdButton.Enabled = true;
            this.setFriendlyIdButton.Enabled = true;

            // Shut down connected port and disconnect.
            FTDIDisconnect();
        }

        /// <summary>
        /// Disposes the designer's component container, which owns mainTimer, before the base form.
        /// The FTDI handle is not in that container; it is closed in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: six dark panels for bandwidth, find, Wi-Fi settings, key, friendly ID
        /// and network status; four one-pixel labels along the edges; and a title label wired to
        /// dialogTitleHandler. It also wires every event handler, including Load and FormClosing,
        /// and limits the channel control to 1..11 with a default of 10. It enables mainTimer at
        /// 1000 ms and starts the bandwidth Set button disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label17;
            System.Windows.Forms.Label label18;
            System.Windows.Forms.Label label19;
            System.Windows.Forms.Label label20;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiSyncControlPanelDialog));
            this.exitButton = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.bwAutoRadioButton = new System.Windows.Forms.RadioButton();
            this.setBandwidthButton = new System.Windows.Forms.Button();
            this.bwHighRadioButton = new System.Windows.Forms.RadioButton();
            this.bwMedRadioButton = new System.Windows.Forms.RadioButton();
            this.bwLowRadioButton = new System.Windows.Forms.RadioButton();
            this.bwStopRadioButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.eyesTitleLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.findButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.securityWpa2RadioButton = new System.Windows.Forms.RadioButton();
            this.securityNoneRadioButton = new System.Windows.Forms.RadioButton();
            this.getWifiSettingsButton = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.settingsStatusLabel = new System.Windows.Forms.Label();
            this.channelNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.networkTypeCheckBox = new System.Windows.Forms.CheckBox();
            this.securityKeyTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gatewayTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.subnetTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ipTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ssidTextBox = new System.Windows.Forms.TextBox();
            this.ipAssignCheckBox = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.setWifiSettingsButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.securityStatusLabel = new System.Windows.Forms.Label();
            this.setKeyButton = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.mainTimer = new System.Windows.Forms.Timer(this.components);
            this.status1Label = new System.Windows.Forms.Label();
            this.status2Label = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.wisyncListView = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.label16 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.friendlyIdTextBox = new System.Windows.Forms.TextBox();
            this.getFriendlyIdButton = new System.Windows.Forms.Button();
            this.friendlyIdStatusLabel = new System.Windows.Forms.Label();
            this.setFriendlyIdButton = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.channelNumericUpDown)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(127)))), ((int)(((byte)(113)))));
            label4.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = System.Drawing.Color.White;
            label4.Location = new System.Drawing.Point(0, 0);
            label4.Margin = new System.Windows.Forms.Padding(0);
            label4.Name = "label4";
            label4.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            label4.Size = new System.Drawing.Size(1212, 35);
            label4.TabIndex = 123;
            label4.Text = "VALMETRA - WiSync Control Panel";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialogTitleHandler);
            // 
            // label17
            // 
            label17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label17.Location = new System.Drawing.Point(1211, 0);
            label17.Margin = new System.Windows.Forms.Padding(0);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(1, 547);
            label17.TabIndex = 124;
            label17.Text = "label17";
            // 
            // label18
            // 
            label18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label18.Location = new System.Drawing.Point(0, 546);
            label18.Margin = new System.Windows.Forms.Padding(0);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(1212, 1);
            label18.TabIndex = 125;
            label18.Text = "label2";
            // 
            // label19
            // 
            label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label19.Location = new System.Drawing.Point(0, 0);
            label19.Margin = new System.Windows.Forms.Padding(0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(1, 547);
            label19.TabIndex = 126;
            label19.Text = "label2";
            // 
            // label20
            // 
            label20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label20.Location = new System.Drawing.Point(0, 0);
            label20.Margin = new System.Windows.Forms.Padding(0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(1212, 1);
            label20.TabIndex = 127;
            label20.Text = "label2";
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.Firebrick;
            this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exitButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitButton.ForeColor = System.Drawing.Color.White;
            this.exitButton.Location = new System.Drawing.Point(1111, 499);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(87, 35);
            this.exitButton.TabIndex = 88;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.panel3.Controls.Add(this.bwAutoRadioButton);
            this.panel3.Controls.Add(this.setBandwidthButton);
            this.panel3.Controls.Add(this.bwHighRadioButton);
            this.panel3.Controls.Add(this.bwMedRadioButton);
            this.panel3.Controls.Add(this.bwLowRadioButton);
            this.panel3.Controls.Add(this.bwStopRadioButton);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.eyesTitleLabel);
            this.panel3.Location = new System.Drawing.Point(10, 48);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(462, 87);
            this.panel3.TabIndex = 95;
            // 
            // bwAutoRadioButton
            // 
            this.bwAutoRadioButton.AutoSize = true;
            this.bwAutoRadioButton.ForeColor = System.Drawing.Color.White;
            this.bwAutoRadioButton.Location = new System.Drawing.Point(227, 53);
            this.bwAutoRadioButton.Name = "bwAutoRadioButton";
            this.bwAutoRadioButton.Size = new System.Drawing.Size(51, 17);
            this.bwAutoRadioButton.TabIndex = 99;
            this.bwAutoRadioButton.TabStop = true;
            this.bwAutoRadioButton.Text = "Auto";
            this.bwAutoRadioButton.UseVisualStyleBackColor = true;
            // 
            // setBandwidthButton
            // 
            this.setBandwidthButton.BackColor = System.Drawing.Color.DodgerBlue;
            this.setBandwidthButton.Enabled = false;
            this.setBandwidthButton.FlatAppearance.BorderSize = 0;
            this.setBandwidthButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.setBandwidthButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setBandwidthButton.ForeColor = System.Drawing.Color.White;
            this.setBandwidthButton.Location = new System.Drawing.Point(310, 44);
            this.setBandwidthButton.Name = "setBandwidthButton";
            this.setBandwidthButton.Size = new System.Drawing.Size(87, 35);
            this.setBandwidthButton.TabIndex = 98;
            this.setBandwidthButton.Text = "Set";
            this.setBandwidthButton.UseVisualStyleBackColor = false;
            this.setBandwidthButton.Click += new System.EventHandler(this.setBandwidthButton_Click);
            // 
            // bwHighRadioButton
            // 
            this.bwHighRadioButton.AutoSize = true;
            this.bwHighRadioButton.ForeColor = System.Drawing.Color.White;
            this.bwHighRadioButton.Location = new System.Drawing.Point(171, 53);
            this.bwHighRadioButton.Name = "bwHighRadioButton";
            this.bwHighRadioButton.Size = new System.Drawing.Size(50, 17);
            this.bwHighRadioButton.TabIndex = 81;
            this.bwHighRadioButton.TabStop = true;
            this.bwHighRadioButton.Text = "High";
            this.bwHighRadioButton.UseVisualStyleBackColor = true;
            this.bwHighRadioButton.CheckedChanged += new System.EventHandler(this.bwRadioButton_CheckedChanged);
            // 
            // bwMedRadioButton
            // 
            this.bwMedRadioButton.AutoSize = true;
            this.bwMedRadioButton.ForeColor = System.Drawing.Color.White;
            this.bwMedRadioButton.Location = new System.Drawing.Point(117, 53);
            this.bwMedRadioButton.Name = "bwMedRadioButton";
            this.bwMedRadioButton.Size = new System.Drawing.Size(48, 17);
            this.bwMedRadioButton.TabIndex = 80;
            this.bwMedRadioButton.TabStop = true;
            this.bwMedRadioButton.Text = "Med";
            this.bwMedRadioButton.UseVisualStyleBackColor = true;
            this.bwMedRadioButton.CheckedChanged += new System.EventHandler(this.bwRadioButton_CheckedChanged);
            // 
            // bwLowRadioButton
            // 
            this.bwLowRadioButton.AutoSize = true;
            this.bwLowRadioButton.ForeColor = System.Drawing.Color.White;
            this.bwLowRadioButton.Location = new System.Drawing.Point(64, 53);
            this.bwLowRadioButton.Name = "bwLowRadioButton";
            this.bwLowRadioButton.Size = new System.Drawing.Size(47, 17);
            this.bwLowRadioButton.TabIndex = 79;
            this.bwLowRadioButton.TabStop = true;
            this.bwLowRadioButton.Text = "Low";
            this.bwLowRadioButton.UseVisualStyleBackColor = true;
            this.bwLowRadioButton.CheckedChanged += new System.EventHandler(this.bwRadioButton_CheckedChanged);
            // 
            // bwStopRadioButton
            // 
            this.bwStopRadioButton.AutoSize = true;
            this.bwStopRadioButton.ForeColor = System.Drawing.Color.White;
            this.bwStopRadioButton.Location = new System.Drawing.Point(7, 53);
            this.bwStopRadioButton.Name = "bwStopRadioButton";
            this.bwStopRadioButton.Size = new System.Drawing.Size(51, 17);
            this.bwStopRadioButton.TabIndex = 78;
            this.bwStopRadioButton.TabStop = true;
            this.bwStopRadioButton.Text = "Stop";
            this.bwStopRadioButton.UseVisualStyleBackColor = true;
            this.bwStopRadioButton.CheckedChanged += new System.EventHandler(this.bwRadioButton_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(4, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(393, 13);
            this.label1.TabIndex = 77;
            this.label1.Text = "Set the bandwidth for all devices connected to the WiSync network.";
            // 
            // eyesTitleLabel
            // 
            this.eyesTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.eyesTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eyesTitleLabel.ForeColor = System.Drawing.Color.White;
            this.eyesTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.eyesTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.eyesTitleLabel.Name = "eyesTitleLabel";
            this.eyesTitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.eyesTitleLabel.Size = new System.Drawing.Size(462, 20);
            this.eyesTitleLabel.TabIndex = 76;
            this.eyesTitleLabel.Text = "BANDWIDTH";
            this.eyesTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.panel1.Controls.Add(this.findButton);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(10, 142);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(462, 97);
            this.panel1.TabIndex = 96;
            // 
            // findButton
            // 
            this.findButton.BackColor = System.Drawing.Color.DodgerBlue;
            this.findButton.FlatAppearance.BorderSize = 0;
            this.findButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.findButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.findButton.ForeColor = System.Drawing.Color.White;
            this.findButton.Location = new System.Drawing.Point(7, 51);
            this.findButton.Name = "findButton";
            this.findButton.Size = new System.Drawing.Size(87, 35);
            this.findButton.TabIndex = 97;
            this.findButton.Text = "Find";
            this.findButton.UseVisualStyleBackColor = false;
            this.findButton.Click += new System.EventHandler(this.findButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(4, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(293, 13);
            this.label2.TabIndex = 77;
            this.label2.Text = "Find all devices connected to the WiSync network.";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label3.Size = new System.Drawing.Size(462, 20);
            this.label3.TabIndex = 76;
            this.label3.Text = "FIND";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.panel2.Controls.Add(this.securityWpa2RadioButton);
            this.panel2.Controls.Add(this.securityNoneRadioButton);
            this.panel2.Controls.Add(this.getWifiSettingsButton);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.settingsStatusLabel);
            this.panel2.Controls.Add(this.channelNumericUpDown);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.networkTypeCheckBox);
            this.panel2.Controls.Add(this.securityKeyTextBox);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.gatewayTextBox);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.subnetTextBox);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.ipTextBox);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.ssidTextBox);
            this.panel2.Controls.Add(this.ipAssignCheckBox);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.setWifiSettingsButton);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(478, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(331, 381);
            this.panel2.TabIndex = 97;
            // 
            // securityWpa2RadioButton
            // 
            this.securityWpa2RadioButton.AutoSize = true;
            this.securityWpa2RadioButton.ForeColor = System.Drawing.Color.White;
            this.securityWpa2RadioButton.Location = new System.Drawing.Point(160, 186);
            this.securityWpa2RadioButton.Name = "securityWpa2RadioButton";
            this.securityWpa2RadioButton.Size = new System.Drawing.Size(58, 17);
            this.securityWpa2RadioButton.TabIndex = 122;
            this.securityWpa2RadioButton.TabStop = true;
            this.securityWpa2RadioButton.Text = "WPA2";
            this.securityWpa2RadioButton.UseVisualStyleBackColor = true;
            // 
            // securityNoneRadioButton
            // 
            this.securityNoneRadioButton.AutoSize = true;
            this.securityNoneRadioButton.ForeColor = System.Drawing.Color.White;
            this.securityNoneRadioButton.Location = new System.Drawing.Point(100, 186);
            this.securityNoneRadioButton.Name = "securityNoneRadioButton";
            this.securityNoneRadioButton.Size = new System.Drawing.Size(54, 17);
            this.securityNoneRadioButton.TabIndex = 121;
            this.securityNoneRadioButton.TabStop = true;
            this.securityNoneRadioButton.Text = "None";
            this.securityNoneRadioButton.UseVisualStyleBackColor = true;
            // 
            // getWifiSettingsButton
            // 
            this.getWifiSettingsButton.BackColor = System.Drawing.Color.SeaGreen;
            this.getWifiSettingsButton.FlatAppearance.BorderSize = 0;
            this.getWifiSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.getWifiSettingsButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getWifiSettingsButton.ForeColor = System.Drawing.Color.White;
            this.getWifiSettingsButton.Location = new System.Drawing.Point(115, 300);
            this.getWifiSettingsButton.Name = "getWifiSettingsButton";
            this.getWifiSettingsButton.Size = new System.Drawing.Size(87, 35);
            this.getWifiSettingsButton.TabIndex = 120;
            this.getWifiSettingsButton.Text = "Get";
            this.getWifiSettingsButton.UseVisualStyleBackColor = false;
            this.getWifiSettingsButton.Click += new System.EventHandler(this.getButton_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(6, 186);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 13);
            this.label14.TabIndex = 119;
            this.label14.Text = "Security Type";
            // 
            // settingsStatusLabel
            // 
            this.settingsStatusLabel.AutoSize = true;
            this.settingsStatusLabel.ForeColor = System.Drawing.Color.White;
            this.settingsStatusLabel.Location = new System.Drawing.Point(11, 352);
            this.settingsStatusLabel.Name = "settingsStatusLabel";
            this.settingsStatusLabel.Size = new System.Drawing.Size(136, 13);
            this.settingsStatusLabel.TabIndex = 118;
            this.settingsStatusLabel.Text = "Status: Not Connected";
            // 
            // channelNumericUpDown
            // 
            this.channelNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.channelNumericUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.channelNumericUpDown.ForeColor = System.Drawing.Color.White;
            this.channelNumericUpDown.Location = new System.Drawing.Point(100, 262);
            this.channelNumericUpDown.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.channelNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.channelNumericUpDown.Name = "channelNumericUpDown";
            this.channelNumericUpDown.Size = new System.Drawing.Size(62, 21);
            this.channelNumericUpDown.TabIndex = 117;
            this.channelNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(37, 264);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 13);
            this.label12.TabIndex = 116;
            this.label12.Text = "Channel";
            // 
            // networkTypeCheckBox
            // 
            this.networkTypeCheckBox.AutoSize = true;
            this.networkTypeCheckBox.ForeColor = System.Drawing.Color.White;
            this.networkTypeCheckBox.Location = new System.Drawing.Point(100, 239);
            this.networkTypeCheckBox.Name = "networkTypeCheckBox";
            this.networkTypeCheckBox.Size = new System.Drawing.Size(118, 17);
            this.networkTypeCheckBox.TabIndex = 115;
            this.networkTypeCheckBox.Text = "Ad-Hoc Network";
            this.networkTypeCheckBox.UseVisualStyleBackColor = true;
            // 
            // securityKeyTextBox
            // 
            this.securityKeyTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.securityKeyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.securityKeyTextBox.ForeColor = System.Drawing.Color.White;
            this.securityKeyTextBox.Location = new System.Drawing.Point(100, 209);
            this.securityKeyTextBox.Name = "securityKeyTextBox";
            this.securityKeyTextBox.Size = new System.Drawing.Size(131, 21);
            this.securityKeyTextBox.TabIndex = 114;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(11, 212);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 13);
            this.label11.TabIndex = 113;
            this.label11.Text = "Security Key";
            // 
            // gatewayTextBox
            // 
            this.gatewayTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.gatewayTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gatewayTextBox.ForeColor = System.Drawing.Color.White;
            this.gatewayTextBox.Location = new System.Drawing.Point(100, 159);
            this.gatewayTextBox.Name = "gatewayTextBox";
            this.gatewayTextBox.Size = new System.Drawing.Size(131, 21);
            this.gatewayTextBox.TabIndex = 108;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(34, 162);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 13);
            this.label10.TabIndex = 107;
            this.label10.Text = "Gateway";
            // 
            // subnetTextBox
            // 
            this.subnetTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.subnetTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.subnetTextBox.ForeColor = System.Drawing.Color.White;
            this.subnetTextBox.Location = new System.Drawing.Point(100, 132);
            this.subnetTextBox.Name = "subnetTextBox";
            this.subnetTextBox.Size = new System.Drawing.Size(131, 21);
            this.subnetTextBox.TabIndex = 106;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(11, 135);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 13);
            this.label9.TabIndex = 105;
            this.label9.Text = "Subnet Mask";
            // 
            // ipTextBox
            // 
            this.ipTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.ipTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipTextBox.ForeColor = System.Drawing.Color.White;
            this.ipTextBox.Location = new System.Drawing.Point(100, 105);
            this.ipTextBox.Name = "ipTextBox";
            this.ipTextBox.Size = new System.Drawing.Size(131, 21);
            this.ipTextBox.TabIndex = 104;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(22, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 103;
            this.label8.Text = "IP Address";
            // 
            // ssidTextBox
            // 
            this.ssidTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.ssidTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ssidTextBox.ForeColor = System.Drawing.Color.White;
            this.ssidTextBox.Location = new System.Drawing.Point(100, 55);
            this.ssidTextBox.Name = "ssidTextBox";
            this.ssidTextBox.Size = new System.Drawing.Size(131, 21);
            this.ssidTextBox.TabIndex = 102;
            // 
            // ipAssignCheckBox
            // 
            this.ipAssignCheckBox.AutoSize = true;
            this.ipAssignCheckBox.ForeColor = System.Drawing.Color.White;
            this.ipAssignCheckBox.Location = new System.Drawing.Point(100, 82);
            this.ipAssignCheckBox.Name = "ipAssignCheckBox";
            this.ipAssignCheckBox.Size = new System.Drawing.Size(193, 17);
            this.ipAssignCheckBox.TabIndex = 101;
            this.ipAssignCheckBox.Text = "Get IP Address Automatically";
            this.ipAssignCheckBox.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(54, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 100;
            this.label7.Text = "SSID";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(5, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(314, 13);
            this.label6.TabIndex = 99;
            this.label6.Text = "Set the Wi-Fi settings for a WiSync via the USB cable.";
            // 
            // setWifiSettingsButton
            // 
            this.setWifiSettingsButton.BackColor = System.Drawing.Color.DodgerBlue;
            this.setWifiSettingsButton.FlatAppearance.BorderSize = 0;
            this.setWifiSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.setWifiSettingsButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setWifiSettingsButton.ForeColor = System.Drawing.Color.White;
            this.setWifiSettingsButton.Location = new System.Drawing.Point(10, 300);
            this.setWifiSettingsButton.Name = "setWifiSettingsButton";
            this.setWifiSettingsButton.Size = new System.Drawing.Size(87, 35);
            this.setWifiSettingsButton.TabIndex = 97;
            this.setWifiSettingsButton.Text = "Set";
            this.setWifiSettingsButton.UseVisualStyleBackColor = false;
            this.setWifiSettingsButton.Click += new System.EventHandler(this.setSettingsButton_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label5.Size = new System.Drawing.Size(331, 20);
            this.label5.TabIndex = 76;
            this.label5.Text = "WISYNC WI-FI SETTINGS";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.panel4.Controls.Add(this.securityStatusLabel);
            this.panel4.Controls.Add(this.setKeyButton);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Location = new System.Drawing.Point(10, 245);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(462, 127);
            this.panel4.TabIndex = 98;
            // 
            // securityStatusLabel
            // 
            this.securityStatusLabel.AutoSize = true;
            this.securityStatusLabel.ForeColor = System.Drawing.Color.White;
            this.securityStatusLabel.Location = new System.Drawing.Point(100, 95);
            this.securityStatusLabel.Name = "securityStatusLabel";
            this.securityStatusLabel.Size = new System.Drawing.Size(136, 13);
            this.securityStatusLabel.TabIndex = 119;
            this.securityStatusLabel.Text = "Status: Not Connected";
            // 
            // setKeyButton
            // 
            this.setKeyButton.BackColor = System.Drawing.Color.DodgerBlue;
            this.setKeyButton.FlatAppearance.BorderSize = 0;
            this.setKeyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.setKeyButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setKeyButton.ForeColor = System.Drawing.Color.White;
            this.setKeyButton.Location = new System.Drawing.Point(7, 84);
            this.setKeyButton.Name = "setKeyButton";
            this.setKeyButton.Size = new System.Drawing.Size(87, 35);
            this.setKeyButton.TabIndex = 97;
            this.setKeyButton.Text = "Set";
            this.setKeyButton.UseVisualStyleBackColor = false;
            this.setKeyButton.Click += new System.EventHandler(this.setKeyButton_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(4, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(444, 26);
            this.label13.TabIndex = 77;
            this.label13.Text = "Sets the Security Key on the WiSync device to the current Security Key.\r\nAll other agents must update their WiSync Security Key to view this WiSync.\r\n";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.label15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label15.Size = new System.Drawing.Size(462, 20);
            this.label15.TabIndex = 76;
            this.label15.Text = "WISYNC SET DEVICE KEY";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mainTimer
            // 
            this.mainTimer.Enabled = true;
            this.mainTimer.Interval = 1000;
            this.mainTimer.Tick += new System.EventHandler(this.mainTimer_Tick);
            // 
            // status1Label
            // 
            this.status1Label.AutoSize = true;
            this.status1Label.ForeColor = System.Drawing.Color.White;
            this.status1Label.Location = new System.Drawing.Point(13, 31);
            this.status1Label.Name = "status1Label";
            this.status1Label.Size = new System.Drawing.Size(190, 13);
            this.status1Label.TabIndex = 120;
            this.status1Label.Text = "Status: Not Connected Via Wi-Fi";
            // 
            // status2Label
            // 
            this.status2Label.AutoSize = true;
            this.status2Label.ForeColor = System.Drawing.Color.White;
            this.status2Label.Location = new System.Drawing.Point(13, 55);
            this.status2Label.Name = "status2Label";
            this.status2Label.Size = new System.Drawing.Size(167, 13);
            this.status2Label.TabIndex = 121;
            this.status2Label.Text = "Auxiliary Repeater Count: 0";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.panel5.Controls.Add(this.wisyncListView);
            this.panel5.Controls.Add(this.label16);
            this.panel5.Controls.Add(this.status2Label);
            this.panel5.Controls.Add(this.status1Label);
            this.panel5.Location = new System.Drawing.Point(817, 48);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(381, 381);
            this.panel5.TabIndex = 122;
            // 
            // wisyncListView
            // 
            this.wisyncListView.BackColor = System.Drawing.Color.Black;
            this.wisyncListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.wisyncListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.wisyncListView.ForeColor = System.Drawing.Color.White;
            this.wisyncListView.Location = new System.Drawing.Point(16, 82);
            this.wisyncListView.Name = "wisyncListView";
            this.wisyncListView.Size = new System.Drawing.Size(351, 283);
            this.wisyncListView.TabIndex = 122;
            this.wisyncListView.UseCompatibleStateImageBehavior = false;
            this.wisyncListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "ID";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Type";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Battery %";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Connected Devices";
            this.columnHeader3.Width = 125;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.label16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Name = "label16";
            this.label16.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label16.Size = new System.Drawing.Size(381, 20);
            this.label16.TabIndex = 76;
            this.label16.Text = "WISYNC NETWORK STATUS";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.panel6.Controls.Add(this.label21);
            this.panel6.Controls.Add(this.friendlyIdTextBox);
            this.panel6.Controls.Add(this.getFriendlyIdButton);
            this.panel6.Controls.Add(this.friendlyIdStatusLabel);
            this.panel6.Controls.Add(this.setFriendlyIdButton);
            this.panel6.Controls.Add(this.label22);
            this.panel6.Controls.Add(this.label23);
            this.panel6.Location = new System.Drawing.Point(10, 380);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(462, 154);
            this.panel6.TabIndex = 128;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(74, 66);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(142, 13);
            this.label21.TabIndex = 123;
            this.label21.Text = "2 Character Friendly ID";
            // 
            // friendlyIdTextBox
            // 
            this.friendlyIdTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.friendlyIdTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.friendlyIdTextBox.ForeColor = System.Drawing.Color.White;
            this.friendlyIdTextBox.Location = new System.Drawing.Point(219, 63);
            this.friendlyIdTextBox.Name = "friendlyIdTextBox";
            this.friendlyIdTextBox.Size = new System.Drawing.Size(48, 21);
            this.friendlyIdTextBox.TabIndex = 122;
            // 
            // getFriendlyIdButton
            // 
            this.getFriendlyIdButton.BackColor = System.Drawing.Color.SeaGreen;
            this.getFriendlyIdButton.FlatAppearance.BorderSize = 0;
            this.getFriendlyIdButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.getFriendlyIdButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getFriendlyIdButton.ForeColor = System.Drawing.Color.White;
            this.getFriendlyIdButton.Location = new System.Drawing.Point(113, 106);
            this.getFriendlyIdButton.Name = "getFriendlyIdButton";
            this.getFriendlyIdButton.Size = new System.Drawing.Size(87, 35);
            this.getFriendlyIdButton.TabIndex = 121;
            this.getFriendlyIdButton.Text = "Get";
            this.getFriendlyIdButton.UseVisualStyleBackColor = false;
            this.getFriendlyIdButton.Click += new System.EventHandler(this.getFriendlyIdButton_Click);
            // 
            // friendlyIdStatusLabel
            // 
            this.friendlyIdStatusLabel.AutoSize = true;
            this.friendlyIdStatusLabel.ForeColor = System.Drawing.Color.White;
            this.friendlyIdStatusLabel.Location = new System.Drawing.Point(219, 116);
            this.friendlyIdStatusLabel.Name = "friendlyIdStatusLabel";
            this.friendlyIdStatusLabel.Size = new System.Drawing.Size(136, 13);
            this.friendlyIdStatusLabel.TabIndex = 119;
            this.friendlyIdStatusLabel.Text = "Status: Not Connected";
            // 
            // setFriendlyIdButton
            // 
            this.setFriendlyIdButton.BackColor = System.Drawing.Color.DodgerBlue;
            this.setFriendlyIdButton.FlatAppearance.BorderSize = 0;
            this.setFriendlyIdButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.setFriendlyIdButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setFriendlyIdButton.ForeColor = System.Drawing.Color.White;
            this.setFriendlyIdButton.Location = new System.Drawing.Point(12, 106);
            this.setFriendlyIdButton.Name = "setFriendlyIdButton";
            this.setFriendlyIdButton.Size = new System.Drawing.Size(87, 35);
            this.setFriendlyIdButton.TabIndex = 97;
            this.setFriendlyIdButton.Text = "Set";
            this.setFriendlyIdButton.UseVisualStyleBackColor = false;
            this.setFriendlyIdButton.Click += new System.EventHandler(this.setFriendlyIdButton_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(9, 27);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(299, 13);
            this.label22.TabIndex = 77;
            this.label22.Text = "Set the friendly ID for a WiSync via the USB cable.";
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.label23.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Margin = new System.Windows.Forms.Padding(0);
            this.label23.Name = "label23";
            this.label23.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label23.Size = new System.Drawing.Size(462, 20);
            this.label23.TabIndex = 76;
            this.label23.Text = "WISYNC FRIENDLY ID";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WiSyncControlPanelDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.CancelButton = this.exitButton;
            this.ClientSize = new System.Drawing.Size(1212, 547);
            this.ControlBox = false;
            this.Controls.Add(this.panel6);
            this.Controls.Add(label20);
            this.Controls.Add(label19);
            this.Controls.Add(label18);
            this.Controls.Add(label17);
            this.Controls.Add(label4);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.exitButton);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WiSyncControlPanelDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VALMETRA - WiSync Control Panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WiSyncControlPanelDialog_FormClosing);
            this.Load += new System.EventHandler(this.WiSyncControlPanelDialog_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.channelNumericUpDown)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container for designer components; mainTimer is created with it, so Dispose releases the
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label eyesTitleLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox securityKeyTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox gatewayTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox subnetTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox ipTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox ssidTextBox;
        private System.Windows.Forms.CheckBox ipAssignCheckBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button setWifiSettingsButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label settingsStatusLabel;
        private System.Windows.Forms.NumericUpDown channelNumericUpDown;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox networkTypeCheckBox;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button setKeyButton;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label securityStatusLabel;
        private System.Windows.Forms.Button getWifiSettingsButton;
        private System.Windows.Forms.RadioButton securityWpa2RadioButton;
        private System.Windows.Forms.RadioButton securityNoneRadioButton;
        /// <summary>
        /// Enabled in the designer, so mainTimer_Tick runs every second without being started in
        /// code.
        /// </summary>
        private System.Windows.Forms.Timer mainTimer;
        private System.Windows.Forms.Label status1Label;
        private System.Windows.Forms.Label status2Label;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ListView wisyncListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox friendlyIdTextBox;
        private System.Windows.Forms.Button getFriendlyIdButton;
        private System.Windows.Forms.Label friendlyIdStatusLabel;
        private System.Windows.Forms.Button setFriendlyIdButton;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// These bandwidth and find controls are protected internal, so other code in the assembly
        /// can reach them. In this file they are set by Load, PopulateControls, the bandwidth
        /// handlers and mainTimer_Tick.
        /// </summary>
        protected internal System.Windows.Forms.RadioButton bwHighRadioButton;
        protected internal System.Windows.Forms.RadioButton bwMedRadioButton;
        protected internal System.Windows.Forms.RadioButton bwLowRadioButton;
        protected internal System.Windows.Forms.RadioButton bwStopRadioButton;
        protected internal System.Windows.Forms.RadioButton bwAutoRadioButton;
        protected internal System.Windows.Forms.Button setBandwidthButton;
        protected internal System.Windows.Forms.Button findButton;
    }
}
