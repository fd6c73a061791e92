/*
 * Lets the user fetch a firmware image and its version file from the web, pick a serial port,
 * connect to the device, and stream the image to it one record at a time. Load creates two
 * BackgroundWorkers, an auto-reset wait handle and the serial port. The port's DataReceived
 * handler feeds ProcessData, which frames incoming bytes, stores parsed fields and flags in shared
 * fields and sets the wait handle; ConnectDoWork and FirmwareUpgradeDoWork wait on that handle in
 * one-second steps. The upgrade button is enabled only after a connect succeeds.
 * ValidateFirmwareFile fills firmwareLines, which the upgrade worker indexes by the line numbers
 * the device asks for, and CreatePacket builds outgoing frames in the same layout ProcessData
 * checks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PrideTia.Framing;

namespace AlvaZo
{
    /// <summary>
    /// WiCap Firmware Upgrade Dialog
    /// 
    /// 1. Upon successful response from the WiCap will pass the
    ///    upgrade firmware command and start up the background worker
    ///    process. Background worker process will run until the end of
    ///    the firmware has been reached.
    /// 2. The background worker process will load the new firmware image
    ///    provided and run upgrade firmware procecure.
    /// </summary>
    internal partial class WiCapUpgradeDialog : Form
    {
        /// <summary>
        /// Created in Load and shared by the UI thread, the serial receive thread and both workers;
        /// the port name is set from the list selection at connect time.
        /// </summary>
        private SerialPort serialPort = null;
        /// <summary>
        /// Set true by ConnectDoWork only after the device answers the CONNECTED_TO_PC message; it
        /// decides whether the connect button disconnects or starts a new connect.
        /// </summary>
        private bool connected = false;

        /// <summary>
        /// Size of the receive, process and send buffers; upgradeFirmwareButton_Click allocates all
        /// three again before each upgrade.
        /// </summary>
        private const int BUFFER_SIZE = 4096;
        /// <summary>
        /// Message type codes carried in byte 6 of every frame. ProcessData acts on
        /// FIRMWARE_VERSION, GET_S_RECORD, FINISHED and CONNECTED_CONFIRM, while CONNECTED_TO_PC,
        /// UPGRADE_FIRMWARE, S_RECORD and EXIT_BOOTLOADER_MODE are sent through CreatePacket.
        /// </summary>
        private const byte FIRMWARE_VERSION = 0x00;
        private const byte CONNECTED_TO_PC = 0x01;
        private const byte GET_S_RECORD = 0x02;
        private const byte S_RECORD = 0x03;
        private const byte FINISHED = 0x04;
        private const byte UPGRADE_FIRMWARE = 0x05;
        private const byte CONNECTED_CONFIRM = 0x06;
        private const byte EXIT_BOOTLOADER_MODE = 0x07;
        
        private BackgroundWorker firmwareUpgradeBackgroundWorker;
        private BackgroundWorker connectBackgroundWorker;

        /// <summary>
        /// The receive buffer holds the raw bytes of one Read call; the process buffer collects a
        /// single frame across reads, indexed by serialOffset.
        /// </summary>
        private byte[] serialReceiveBuffer;
        private byte[] serialProcessBuffer;

        /// <summary>
        /// Total frame length from bytes 4-5, counting preamble, header, payload and CRC.
        /// serialOffset keeps its value between DataReceived calls, so a frame split over several
        /// reads continues where it stopped; zero means the code is looking for the preamble.
        /// </summary>
        private int serialPacketLength;
        private int serialOffset = 0;

        private byte[] serialSendBuffer;
        /// <summary>
        /// Auto-reset, so each Set releases exactly one WaitOne; a Set made while nobody waits
        /// stays pending until the next wait takes it.
        /// </summary>
        private EventWaitHandle serialDataReceived;

        /// <summary>
        /// Number from bytes 7-8 of a FIRMWARE_VERSION message; it is shown in the Hardware Version
        /// label, while wicapVersionString goes to the firmware label.
        /// </summary>
        private uint wicapVersionNumber;
        private string wicapVersionString;
        /// <summary>
        /// Read from the local version file and sent to the device in the UPGRADE_FIRMWARE payload.
        /// </summary>
        private uint localVersionNumber;
        private string localVersionString;
        /// <summary>
        /// Parsed from the web version text and written into the local version file after an image
        /// download succeeds.
        /// </summary>
        private uint webVersionNumber;
        private string webVersionString;
        /// <summary>
        /// Set from byte 7 of a FINISHED message, where any nonzero value counts as an error, or by
        /// the upgrade worker when it times out.
        /// </summary>
        private bool firmwareUpgradeError = false;

        /// <summary>
        /// Zero-based index into firmwareLines, taken big-endian from bytes 7-10 of a GET_S_RECORD
        /// message.
        /// </summary>
        private uint requestedSRecordLine = 0;
        private string[] firmwareLines;

        /// <summary>
        /// Set by the receive thread before it signals the wait handle, so a woken worker can tell
        /// which message arrived; the worker clears them again.
        /// </summary>
        private bool getSRecordMessageFlag = false;
        private bool finishedMessageFlag = false;
        /// <summary>
        /// Set by pressing Stop while connecting; the connect worker sees it after its current
        /// one-second wait and returns.
        /// </summary>
        private bool resetConnector = false;

        /// <summary>
        /// True while the connect worker runs, turning the connect button into a Stop button until
        /// ConnectRunWorkerCompleted clears it.
        /// </summary>
        private bool stopMode = false;

        /// <summary>
        /// Default dialog constructor
        /// </summary>
        internal WiCapUpgradeDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Upon load setups up event handlers and oters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WiCapUpgradeDialog_Load(object sender, EventArgs e)
        {
            WiCapIO.INSTANCE.SetFirmwareUpgradeMode();

            // Passing true lets a valid local image enable the connect button; timer ticks pass
            // false, so they never re-enable a button that another step has disabled.
            UpdateVersionNumbers(true);

            //
            // Setup background worker process
            //
            this.firmwareUpgradeBackgroundWorker = new BackgroundWorker();
            // Progress reports carry status strings and percentages from the worker thread to
            // FirmwareUpgradeProgressChanged on the UI thread.
            this.firmwareUpgradeBackgroundWorker.WorkerReportsProgress = true;
            this.firmwareUpgradeBackgroundWorker.DoWork += new DoWorkEventHandler(FirmwareUpgradeDoWork);
            this.firmwareUpgradeBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(FirmwareUpgradeProgressChanged);
            this.firmwareUpgradeBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(FirmwareUpgradeRunWorkerCompleted);

            //
            // Setup connect background worker process
            //
            this.connectBackgroundWorker = new BackgroundWorker();
            this.connectBackgroundWorker.WorkerReportsProgress = true;
            this.connectBackgroundWorker.WorkerSupportsCancellation = true;
            this.connectBackgroundWorker.DoWork += new DoWorkEventHandler(ConnectDoWork);
            this.connectBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(ConnectProgressChanged);
            this.connectBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ConnectRunWorkerCompleted);
            // Auto-reset handle shared by both workers; only one worker waits on it at a time in
            // the flows below.
            this.serialDataReceived = new EventWaitHandle(false, EventResetMode.AutoReset);

            //
            // Setup GUI controls
            //
            this.statusLabel.Text = "Not Connected";

            //
            // Setup Serial Port control
            //
            this.serialPort = new SerialPort();
            // Only the baud rate is set here; the port name is assigned in connectButton_Click
            // just before the connect worker opens the port.
            this.serialPort.BaudRate = 921600;
            this.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            this.serialReceiveBuffer = new byte[BUFFER_SIZE];
            this.serialProcessBuffer = new byte[BUFFER_SIZE];
            this.serialSendBuffer = new byte[BUFFER_SIZE];
            this.EnumerateComPorts();

            // The designer sets a 500 ms interval, so version labels refresh twice a second, and
            // each tick starts a new web request.
            versionUpdateTimer.Enabled = true;
        }

        private void dialogTitleHandler(object sender, MouseEventArgs e)
        {
            // The form has no border or control box, so the title label's mouse-down is handed to
            // UIHelper with the window handle.
            UIHelper.DialogTitleMouseDown(e, Handle);
        }

        private void versionUpdateTimer_Tick(object sender, EventArgs e)
        {
            // Refreshes pause while WiCapIO reports an upgrade in progress;
            // FirmwareUpgradeRunWorkerCompleted clears that flag.
            if (!WiCapIO.INSTANCE.upgradingFirmware)
            {
                UpdateVersionNumbers(false);
            }
        }

        /// <summary>
        /// Starts the web version fetch, whose result arrives later in
        /// Detail_DownloadStringCompleted, and then checks the local image and version file. The
        /// version file must hold exactly two non-empty lines: the display text, then an unsigned
        /// number. For example, lines "1.2.3" and "123" show "1.2.3" and set localVersionNumber to
        /// 123. Any exception, including a non-numeric second line, ends in the catch below.
        /// </summary>
        private void UpdateVersionNumbers(bool setConnectButton)
        {
            GetVersionAsync();

            // Check local firmware
            try
            {
                // Both the image and the version file must exist; ValidateFirmwareFile also
                // reloads firmwareLines from the image.
                if (File.Exists(Program.COMMON_CLIENT_FW_PATH + "wicapFirmware.dat") && File.Exists(Program.COMMON_CLIENT_FW_PATH + "wicapFirmware.txt"))
                {
                    bool valid = ValidateFirmwareFile();
                    if (valid)
                    {
                        string[] fw_versions = File.ReadAllLines(Program.COMMON_CLIENT_FW_PATH + "wicapFirmware.txt");
                        // Three or more lines, including an extra blank line after the second,
                        // make the file count as invalid.
                        if (fw_versions.Length == 2 && !String.IsNullOrEmpty(fw_versions[0]) && !String.IsNullOrEmpty(fw_versions[1]))
                        {
                            localFirmwareVersionLabel.Text = fw_versions[0];
                            localVersionString = fw_versions[0];
                            // uint.Parse throws on text that is not a non-negative whole number;
                            // the outer catch turns that into the error label.
                            localVersionNumber = uint.Parse(fw_versions[1]);
                            if (setConnectButton)
                            {
                                connectButton.Enabled = true;
                            }
                        }
                        else
                        {
                            localFirmwareVersionLabel.Text = "Local WiCap firmware file is invalid";
                        }
                    }
                    else
                    {
                        localFirmwareVersionLabel.Text = "Local WiCap firmware file is invalid";
                    }
                }
                else
                {
                    localFirmwareVersionLabel.Text = "No local WiCap firmware found";
                }
            }
            catch
            {
                localFirmwareVersionLabel.Text = "Error searching for local WiCap firmware";
            }
        }

        /// <summary>
        /// A new WebClient is created on every call. With Proxy set to null the request goes out
        /// directly, without the system proxy. Because the call starts on the UI thread, WebClient
        /// raises the completion event back on that thread, so the handler can update labels.
        /// </summary>
        private void GetVersionAsync()
        {
            WebClient downloader = new WebClient();
            downloader.Proxy = null;
            downloader.DownloadStringCompleted += new DownloadStringCompletedEventHandler(Detail_DownloadStringCompleted);
            downloader.DownloadStringAsync(new Uri("https://firmware.example/valmetra/wicap/wicapFirmware.txt"));
        }

        /// <summary>
        /// Splits the text on line breaks and drops empty entries, so "2.0.1\r\n201\r\n" yields
        /// "2.0.1" and 201. A failed or cancelled request leaves the earlier web values in place.
        /// </summary>
        private void Detail_DownloadStringCompleted(Object sender, DownloadStringCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Error == null)
            {
                string detail = ((string)e.Result);
                string[] details = detail.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                webVersionString = details[0];
                webVersionNumber = uint.Parse(details[1]);
                webFirmwareVersionLabel.Text = webVersionString;
            }
        }

        /// <summary>
        /// Downloads the image straight into the local .dat path. It returns true as soon as the
        /// download has started and false only if setting it up throws; the outcome arrives later
        /// in downloader_DownloadFileCompleted.
        /// </summary>
        internal bool GetFirmwareAsync()
        {
            try
            {
                WebClient downloader = new WebClient();
                downloader.Proxy = null;
                downloader.DownloadFileCompleted += new AsyncCompletedEventHandler(downloader_DownloadFileCompleted);
                downloader.DownloadProgressChanged += new DownloadProgressChangedEventHandler(downloader_DownloadProgressChanged);
                downloader.DownloadFileAsync(new Uri("https://firmware.example/valmetra/wicap/WiCapFirmwareUpdate.srec"),
                    Program.COMMON_CLIENT_FW_PATH + "wicapFirmware.dat");
            }
            catch
            {
                return false;
            }

            // Done
            return true;
        }

        private void downloader_DownloadProgressChanged(Object sender, DownloadProgressChangedEventArgs e)
        {
            // WebClient reports 0-100, which matches the progress bar's range.
            downloadProgressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// On success, writes the current web version pair as the local version file, so both files
        /// exist for the next UpdateVersionNumbers call. That call, made by the next timer tick,
        /// validates the new image and reloads firmwareLines.
        /// </summary>
        private void downloader_DownloadFileCompleted(Object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                AlertManager.INSTANCE.AddAlert("Error", "There was an error downloading the latest WiCap firmware.", "WiCap FW download error", AlertManager.ERROR);
                localFirmwareVersionLabel.Text = "Error downloading WiCap firmware.";
            }
            else
            {
                try
                {
                    File.WriteAllLines(Program.COMMON_CLIENT_FW_PATH + "wicapFirmware.txt", new string[] {webVersionString, webVersionNumber.ToString()});
                    localFirmwareVersionLabel.Text = webFirmwareVersionLabel.Text;
                    connectButton.Enabled = true;
                }
                catch
                {
                    localFirmwareVersionLabel.Text = "---";
                }

                AlertManager.INSTANCE.AddAlert("Attention", "Finished downloading firmware from the web.", "WiCap FW finished downloading", AlertManager.NORMAL);
            }
            // Re-enabled on both the error and the success path, after download_Click disabled it.
            downloadLatestFirmwareButton.Enabled = true;
        }

        private void downloadLatestFirmwareButton_Click(object sender, EventArgs e)
        {
            // Shows and resets the bar, and blocks a second download until the completion handler
            // runs.
            downloadProgressBar.Visible = true;
            downloadLatestFirmwareButton.Enabled = false;
            downloadProgressBar.Value = 0;
            GetFirmwareAsync();
        }

        /// <summary>
        /// Enumerates the available com ports and populates the listview
        /// control.
        /// </summary>
        private void EnumerateComPorts()
        {
            // before anything clear the com port list
            comPortListView.Items.Clear();

            // Enumerate the com portes 
            string[] ports = SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                // Add the item to the control
                ListViewItem item = new ListViewItem(port);
                comPortListView.Items.Add(item);
            }

            // Make sure the highlighted item remains highlighted
            // even when the focus is on another control
            comPortListView.HideSelection = false;
        }

        /// <summary>
        /// Open the selected com port
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void connectButton_Click(object sender, EventArgs e)
        {
            // The button has three roles. When it is idle and not connected, it starts the connect
            // worker. While the worker runs (stopMode), it asks the worker to stop. When
            // connected, it sends EXIT_BOOTLOADER_MODE and closes the port.
            if (!connected && !stopMode)
            {
                // Make sure an item was selected first before connecting
                if (comPortListView.SelectedItems.Count != 1)
                {
                    AlertManager.INSTANCE.AddAlert("Error",
                        "Please select a COM port",
                        "WiCap FW Upgrade no COM port selected",
                        AlertManager.ERROR);
                }
                else
                {
                    ListView.SelectedListViewItemCollection items = comPortListView.SelectedItems;
                    // The port name must be set before the worker starts, because ConnectDoWork
                    // opens the port with it.
                    serialPort.PortName = items[0].Text;

                    connectButton.BackColor = Color.Firebrick;
                    connectButton.Text = "Stop";
                    stopMode = true;
                    refreshButton.Enabled = false;

                    // RunWorkerAsync throws if the worker is already running, so it is called only
                    // when the worker is idle.
                    if (!connectBackgroundWorker.IsBusy)
                    {
                        connectBackgroundWorker.RunWorkerAsync();
                    }
                }
            }
            else if (stopMode)
            {
                // Only sets a flag. The worker checks it after each one-second wait in its version
                // loop, so stopping can take up to a second.
                resetConnector = true;
            }
            else
            {
                if (!serialPort.IsOpen)
                {
                    AlertManager.INSTANCE.AddAlert("Error",
                        "The COM port is already closed",
                        "WiCap FW Upgrade port closed",
                        AlertManager.ERROR);
                }
                else
                {
                    try
                    {
                        // EXIT_BOOTLOADER_MODE carries no payload, so the packet is 11 bytes.
                        byte[] message = this.CreatePacket(EXIT_BOOTLOADER_MODE, null);
                        this.SendSerialData(message, message.Length);
                        // The UI thread blocks for 100 ms between the write and Close, so the
                        // message leaves before the port shuts.
                        Thread.Sleep(100);
                        this.serialPort.Close();
                        statusLabel.Text = "Status: Not connected";
                        connectButton.Text = "Connect";
                        connected = false;
                        upgradeFirmwareButton.Enabled = false;
                    }
                    catch
                    {
                        // If closing fails, only the connected flag is cleared; the button text
                        // and status label keep their previous values.
                        connected = false;
                    }
                    wicapFirmwareVersionLabel.Text = "---";
                    wicapHardwareVersionLabel.Text = "---";
                }
            }
        }

        /// <summary>
        /// Refresh an enumeration of com ports
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            this.EnumerateComPorts();
        }

        /// <summary>
        /// Begin firmware upgrade process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void upgradeFirmwareButton_Click(object sender, EventArgs e)
        {
            // Turns off every control that could start a download, a connect, another upgrade or
            // closing the dialog while the worker streams the image.
            // FirmwareUpgradeRunWorkerCompleted turns them back on.
            this.firmwareProgressBar.Visible = true;
            this.downloadLatestFirmwareButton.Enabled = false;
            this.upgradeFirmwareButton.Enabled = false;
            this.exitButton.Enabled = false;
            this.connectButton.Enabled = false;
            this.refreshButton.Enabled = false;
            this.serialReceiveBuffer = new byte[BUFFER_SIZE];
            this.serialProcessBuffer = new byte[BUFFER_SIZE];
            this.serialSendBuffer = new byte[BUFFER_SIZE];

            // start working
            if (!firmwareUpgradeBackgroundWorker.IsBusy)
            {
                // IsBusy guards against RunWorkerAsync throwing on a worker that is still running.
                firmwareUpgradeBackgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Exit dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exitButton_Click(object sender, EventArgs e)
        {
            // Unlike Disconnect, this closes the port without sending EXIT_BOOTLOADER_MODE. Errors
            // while closing are ignored so the dialog always closes.
            if (serialPort.IsOpen)
            {
                try
                {
                    serialPort.Close();
                }
                catch
                {
                }
            }
            // exitButton is also the form's CancelButton, so pressing Escape comes through this
            // handler too.
            this.Close();
        }

        /// <summary>
        /// Receives serial data and hands off to the process function.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Runs on a SerialPort thread-pool thread rather than the UI thread. It reads
                // everything buffered and hands the count to ProcessData, and any exception is
                // swallowed.
                int bytesRead = serialPort.Read(serialReceiveBuffer, 0, serialPort.BytesToRead);
                this.ProcessData(bytesRead);
            }
            catch { }
        }

        /// <summary>
        /// Processes the incoming data from serial port. First looks for
        /// start of message. After start of message is found, start to
        /// collect data until not all of the data has been received, then
        /// process.
        /// </summary>
        /// <param name="bytesRead">Numer of bytes collected</param>
        private void ProcessData(int bytesRead)
        {
            // A state machine driven by serialOffset. Offsets 0-3 must match the four preamble
            // bytes in order. Offsets 4-5 give the big-endian total length. Once serialOffset
            // reaches that length, the frame is CRC-checked and dispatched on byte 6. For example,
            // an 11-byte CONNECTED_CONFIRM frame has length bytes 00 0B and is handled after its
            // eleventh byte.
            int i;
            byte item;
            byte command;

            byte[] versionNumberArray = new byte[11];

            for (i = 0; i < bytesRead; i++)
            {
                item = serialReceiveBuffer[i];

                // A byte that breaks the preamble at any offset is dropped together with the
                // partial preamble, and the search restarts with the next byte.
                if (serialOffset == 0)
                {
                    if (item == 0x7E)
                    {
                        serialProcessBuffer[serialOffset] = item;
                        serialOffset++;
                    }
                    else
                    {
                        serialOffset = 0;
                    }
                }
                else if (serialOffset == 1)
                {
                    if (item == 0x55)
                    {
                        serialProcessBuffer[serialOffset] = item;
                        serialOffset++;
                    }
                    else
                    {
                        serialOffset = 0;
                    }
                }
                else if (serialOffset == 2)
                {
                    if (item == 0xAA)
                    {
                        serialProcessBuffer[serialOffset] = item;
                        serialOffset++;
                    }
                    else
                    {
                        serialOffset = 0;
                    }
                }
                else if (serialOffset == 3)
                {
                    if (item == 0xE7)
                    {
                        serialProcessBuffer[serialOffset] = item;
                        serialOffset++;
                    }
                    else
                    {
                        serialOffset = 0;
                    }
                }                
                else
                {
                    serialProcessBuffer[serialOffset] = item;
                    serialOffset++;

                    // Length bytes are big-endian: 0x00 then 0x17 give 23.
                    if (serialOffset == 6)
                    {
                        // Info on packet length
                        serialPacketLength = serialProcessBuffer[4];
                        serialPacketLength <<= 8;
                        serialPacketLength |= serialProcessBuffer[5];
                        // Frames declaring more than 30 bytes are thrown away at once. The largest
                        // frame parsed below, FIRMWARE_VERSION, needs 23 bytes: 7 header, 12 data
                        // and 4 CRC.
                        if (serialPacketLength > 30)
                        {
                            Array.Clear(serialProcessBuffer, 0, serialProcessBuffer.Length);
                            serialOffset = 0;
                        }
                    }

                    if (serialOffset > 6)
                    {
                        // The frame is complete. CRC32.ValidateCRC32 checks its first
                        // serialPacketLength bytes, and a frame that fails the check is dropped
                        // with no signal.
                        if (serialOffset >= serialPacketLength)
                        {
                            // Done getting packet, need to process
                            if (CRC32.ValidateCRC32(serialProcessBuffer, 0, serialPacketLength) == true)
                            {
                                // CRC success, CHOMP!
                                command = serialProcessBuffer[6];

                                switch (command)
                                {
                                    case FIRMWARE_VERSION:
                                        // Bytes 7-8 form a big-endian number, so 0x01 0x02 gives
                                        // 258. Bytes 9-18 hold the version text, and any 0xFF
                                        // bytes become zero before decoding.
                                        this.wicapVersionNumber = serialProcessBuffer[7];
                                        this.wicapVersionNumber <<= 8;
                                        this.wicapVersionNumber |= serialProcessBuffer[8];

                                        Array.Copy(serialProcessBuffer, 9, versionNumberArray, 0, 10);
                                        for (int x = 0; x < versionNumberArray.Length; x++)
                                        {
                                            if (versionNumberArray[x] == 0xFF)
                                                versionNumberArray[x] = 0x00;
                                        }
                                        this.wicapVersionString = Encoding.UTF8.GetString(versionNumberArray, 0, 10);
                                        // Wakes the connect worker's wait loop, which then finds a
                                        // nonzero number and a non-empty string.
                                        serialDataReceived.Set();
                                        break;
                                    case GET_S_RECORD:
                                        // Parse out the requested S Record line
                                        this.requestedSRecordLine = serialProcessBuffer[7];
                                        this.requestedSRecordLine <<= 8;
                                        this.requestedSRecordLine |= serialProcessBuffer[8];
                                        this.requestedSRecordLine <<= 8;
                                        this.requestedSRecordLine |= serialProcessBuffer[9];
                                        this.requestedSRecordLine <<= 8;
                                        this.requestedSRecordLine |= serialProcessBuffer[10];

                                        // The flag is set before Set, so the upgrade worker sees
                                        // it as soon as it wakes.
                                        this.getSRecordMessageFlag = true;
                                        serialDataReceived.Set();
                                        break;
                                    case FINISHED:
                                        this.firmwareUpgradeError = Convert.ToBoolean(serialProcessBuffer[7]);

                                        this.finishedMessageFlag = true;
                                        serialDataReceived.Set();
                                        break;
                                    // Only signals the handle. The connect worker's acknowledgment
                                    // loop treats any signal as the answer.
                                    case CONNECTED_CONFIRM:
                                        serialDataReceived.Set();
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Runs whether the CRC passed or failed, so the next byte starts a new
                            // preamble search.
                            Array.Clear(serialProcessBuffer, 0, serialProcessBuffer.Length);
                            serialOffset = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread in three phases. First it announces the upgrade with a 16-byte
        /// UPGRADE_FIRMWARE payload and sends it up to four times. Then it answers each
        /// GET_S_RECORD request with that line of the image until FINISHED arrives or no request
        /// comes for 480 one-second waits in a row. Finally it reports the result; all UI changes
        /// happen in the progress and completion handlers.
        /// </summary>
        private void FirmwareUpgradeDoWork(object sender, DoWorkEventArgs e)
        {
            firmwareUpgradeError = false;

            bool response;
            byte[] sendBuffer;
            byte[] sendPacket;
            uint retries;
            BackgroundWorker worker = sender as BackgroundWorker;

            string progressString = "Upgrading WiCap Firmware...";
            worker.ReportProgress(0, progressString);

            // Payload layout: bytes 0-1 hold the local version number big-endian, bytes 2-11 hold
            // the version text (unused bytes stay zero), and bytes 12-15 hold the line count
            // big-endian. For example, version 123 becomes 00 7B, and 1500 lines become 00 00 05
            // DC.
            sendPacket = new byte[16];
            sendPacket[0] = (byte)((this.localVersionNumber >> 8) & 0xFF);
            sendPacket[1] = (byte)(this.localVersionNumber & 0xFF);
            byte[] versionNumberArray = Encoding.UTF8.GetBytes(this.localVersionString);
            Array.Copy(versionNumberArray, 0, sendPacket, 2, versionNumberArray.Length);
            sendPacket[12] = (byte)((firmwareLines.Length >> 24) & 0xFF);
            sendPacket[13] = (byte)((firmwareLines.Length >> 16) & 0xFF);
            sendPacket[14] = (byte)((firmwareLines.Length >> 8) & 0xFF);
            sendPacket[15] = (byte)(firmwareLines.Length & 0xFF);

            sendBuffer = this.CreatePacket(UPGRADE_FIRMWARE, sendPacket);
            // The counter reaches 3 after three timeouts, so the fourth timeout ends the phase:
            // four sends, about four seconds in all.
            retries = 0;
            while (true)
            {
                this.SendSerialData(sendBuffer, sendBuffer.Length);

                // Now, wait for the response
                response = serialDataReceived.WaitOne(1000);
                if (response == false)
                {
                    if (retries < 3)
                    {
                        retries++;
                    }
                    else
                    {
                        progressString = "Error upgrading WiCap firmware.";
                        worker.ReportProgress(0, progressString);
                        firmwareUpgradeError = true;
                        return;
                    }
                }
                else
                {
                    break;
                }
            }

            // Start loading the firmware
            retries = 0;
            finishedMessageFlag = false;
            getSRecordMessageFlag = false;
            // retries counts one-second waits since the last line request and resets to zero on
            // each request. Wakes without a request flag also count, so the loop ends on FINISHED
            // or after about eight minutes with no requests.
            while (retries < 480 && this.finishedMessageFlag == false)
            {
                retries++;
                response = serialDataReceived.WaitOne(1000);
                if (response == true && getSRecordMessageFlag == true)
                {
                    getSRecordMessageFlag = false;
                    retries = 0;
                    if (this.requestedSRecordLine % 10 == 0)
                    {
                        progressString = "Upgrading WiCap Firmware...";
                        double percentComplete = (this.requestedSRecordLine / (double)firmwareLines.Length) * 100;
                        int percent = (int)percentComplete;
                        worker.ReportProgress(percent, progressString);
                    }

                    // S_RECORD payload: the four-byte big-endian line index, followed by the text
                    // of the requested line.
                    sendPacket = new byte[4 + firmwareLines[requestedSRecordLine].Length];
                    sendPacket[0] = (byte)((this.requestedSRecordLine >> 24) & 0xFF);
                    sendPacket[1] = (byte)((this.requestedSRecordLine >> 16) & 0xFF);
                    sendPacket[2] = (byte)((this.requestedSRecordLine >> 8) & 0xFF);
                    sendPacket[3] = (byte)(this.requestedSRecordLine & 0xFF);

                    byte[] srecordBytes = Encoding.UTF8.GetBytes(firmwareLines[requestedSRecordLine]);
                    Array.Copy(srecordBytes, 0, sendPacket, 4, srecordBytes.Length);
                    sendBuffer = this.CreatePacket(S_RECORD, sendPacket);
                    this.SendSerialData(sendBuffer, sendBuffer.Length);
                }
            }

            // Success requires a FINISHED message with a zero flag; if the loop timed out,
            // finishedMessageFlag is still false and the run counts as an error.
            if (finishedMessageFlag == true && this.firmwareUpgradeError == false)
            {
                progressString = "Firmware upgrade complete.";
            }
            else
            {
                firmwareUpgradeError = true;
                progressString = "Error upgrading WiCap firmware.";
            }
            // The final report sends zero percent, so the bar resets while the status label shows
            // the outcome.
            worker.ReportProgress(0, progressString);
        }

        private void FirmwareUpgradeProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread and copies the worker's status text, along with any received
            // device version, into the labels.
            this.firmwareProgressBar.Value = e.ProgressPercentage;
            string str = e.UserState as String;
            if (!String.IsNullOrEmpty(str))
            {
                this.statusLabel.Text = str;
            }
            if (this.wicapVersionString != null)
            {
                this.wicapFirmwareVersionLabel.Text = this.wicapVersionString;
                this.wicapHardwareVersionLabel.Text = this.wicapVersionNumber.ToString();
            }
        }

        private void FirmwareUpgradeRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork returns or throws; an exception thrown in DoWork
            // appears as e.Error and is reported as a possible error below.
            this.serialPort.Close();
            this.statusLabel.Text = "Status: Not connected";
            this.connectButton.Text = "Connect";
            this.connected = false;

            firmwareProgressBar.Value = 0;
            this.downloadLatestFirmwareButton.Enabled = true;
            this.upgradeFirmwareButton.Enabled = false;
            this.exitButton.Enabled = true;
            this.connectButton.Enabled = true;
            this.refreshButton.Enabled = true;
            this.wicapFirmwareVersionLabel.Text = "---";
            this.wicapHardwareVersionLabel.Text = "---";

            if (firmwareUpgradeError || e.Error != null)
            {
                AlertManager.INSTANCE.AddAlert("Attention", "Possible error in firmware upgrade process.\nPlease check that the WiCap updated successfully.", "WiCap FW Upgrade completed possible error", AlertManager.WARNING);
            }
            else
            {
                AlertManager.INSTANCE.AddAlert("Attention", "Firmware upgrade completed.", "WiCap FW Upgrade completed", AlertManager.NORMAL);
            }
            // Clearing this flag lets versionUpdateTimer_Tick resume refreshing the version
            // labels.
            WiCapIO.INSTANCE.upgradingFirmware = false;
        }

        /// <summary>
        /// Frame layout: four preamble bytes, a two-byte big-endian total length, the type byte,
        /// the payload, then a four-byte big-endian CRC32 over everything before it. With no
        /// payload the frame is 11 bytes with length bytes 00 0B, and the CRC covers bytes 0-6 and
        /// sits at bytes 7-10. A 16-byte payload gives 27 bytes with length bytes 00 1B.
        /// </summary>
        private byte[] CreatePacket(byte type, byte[] command)
        {
            uint length = 11;
            int commandLen = 0;
            if (command != null)
            {
                commandLen = command.Length;
            }
            length += (uint)commandLen;
            byte[] packet = new byte[length];

            // preamble
            packet[0] = 0x7E;
            packet[1] = 0x55;
            packet[2] = 0xAA;
            packet[3] = 0xE7;

            // length
            packet[4] = (byte)((length >> 8) & 0xFF);
            packet[5] = (byte)(length & 0xFF);

            // type
            packet[6] = type;

            // command
            if (command != null)
            {
                Array.Copy(command, 0, packet, 7, command.Length);
            }

            // CRC32
            uint crc32 = 0;
            // The CRC covers the preamble, length, type and payload, which is the first 7 +
            // commandLen bytes.
            CRC32.CalculateCRC32(packet, 0, 7 + commandLen, ref crc32);
            packet[7 + commandLen] = (byte)((crc32 >> 24) & 0xFF);
            packet[8 + commandLen] = (byte)((crc32 >> 16) & 0xFF);
            packet[9 + commandLen] = (byte)((crc32 >> 8) & 0xFF);
            packet[10 + commandLen] = (byte)(crc32 & 0xFF);

            return packet;
        }

        /// <summary>
        /// Quietly drops the data when the port is closed or the write throws; callers notice a
        /// failure only through their response timeouts.
        /// </summary>
        private void SendSerialData(byte[] sendBuffer, int length)
        {
            // Make sure the port is open
            if (!serialPort.IsOpen)
            {
                return;
            }

            try
            {
                serialPort.Write(sendBuffer, 0, length);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the device version fields so that only a fresh FIRMWARE_VERSION message can end
        /// the wait. It then opens the port, waits for the version, and sends CONNECTED_TO_PC up to
        /// four times. connected is set only when a signal answers that message; every other exit
        /// leaves it false, and ConnectRunWorkerCompleted then closes the port.
        /// </summary>
        private void ConnectDoWork(object sender, DoWorkEventArgs e)
        {
            bool response;
            byte[] sendBuffer;
            uint retries;

            // Check that there is a background worker
            BackgroundWorker worker = sender as BackgroundWorker;

            // Update status
            this.wicapVersionNumber = 0;
            this.wicapVersionString = null;
            string progressString = "Connecting to WiCap on " + serialPort.PortName;
            worker.ReportProgress(0, progressString);

            // Open the serial port
            if (!serialPort.IsOpen)
            {
                try
                {
                    this.serialPort.Open();
                }
                catch
                {
                    progressString = "Could not connect to WiCap on " + serialPort.PortName;
                    worker.ReportProgress(0, progressString);
                    return;
                }
            }

            // Wait for firmware version message
            progressString = "Waiting for WiCap on " + serialPort.PortName;
            worker.ReportProgress(0, progressString);
            while (true)
            {
                // There is no overall time limit: the loop checks the version fields after each
                // wake or timeout, and keeps going until the version arrives, the worker is
                // cancelled, or Stop is pressed.
                response = serialDataReceived.WaitOne(1000);
                // Check if version received
                if (wicapVersionNumber != 0 && !String.IsNullOrEmpty(wicapVersionString))
                {
                    // Reporting again lets ConnectProgressChanged show the version that has just
                    // arrived.
                    worker.ReportProgress(0, progressString);
                    break;
                }
                else if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else if (this.resetConnector)
                {
                    // Returns with connected still false, so the completion handler closes the
                    // port and resets the button.
                    return;
                }
            }

            // Send WiCap "connected to PC" message
            sendBuffer = this.CreatePacket(CONNECTED_TO_PC, null);
            retries = 0;
            while (true)
            {
                this.SendSerialData(sendBuffer, sendBuffer.Length);

                // Now, wait for the response
                response = serialDataReceived.WaitOne(1000);
                // Same retry pattern as the upgrade announcement: four sends, one second apart,
                // before giving up.
                if (response == false)
                {
                    if (retries < 3)
                    {
                        retries++;
                    }
                    else
                    {
                        // No acknowledge recevied from WiCap
                        progressString = "No WiCap found on " + serialPort.PortName;
                        worker.ReportProgress(0, progressString);
                        this.serialPort.Close();
                        return;
                    }
                }
                else
                {
                    // Port is good
                    this.connected = true;
                    return;
                }
            }
        }

        private void ConnectProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; shows the status text and, once a version has arrived, the
            // device version labels.
            string str = e.UserState as String;
            if (!String.IsNullOrEmpty(str))
            {
                this.statusLabel.Text = str;
            }
            if (this.wicapVersionString != null)
            {
                this.wicapFirmwareVersionLabel.Text = this.wicapVersionString;
                this.wicapHardwareVersionLabel.Text = this.wicapVersionNumber.ToString();
            }
        }

        private void ConnectRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success the upgrade button is enabled; otherwise the port is closed. In both
            // cases the button colour, text, stopMode and resetConnector go back to their idle
            // values, so the next click starts afresh.
            if (connected)
            {
                this.statusLabel.Text = "Connected to WiCap on " + serialPort.PortName;
                this.connectButton.Text = "Disconnect";
                this.upgradeFirmwareButton.Enabled = true;
            }
            else
            {
                try
                {
                    serialPort.Close();
                    this.statusLabel.Text = "Could not connect to WiCap on " + serialPort.PortName;
                }
                catch
                {
                }
                this.statusLabel.Text = "Could not connect to WiCap on " + serialPort.PortName;
            }
            connectButton.BackColor = Color.DodgerBlue;
            connectButton.Text = connected ? "Disconnect" : "Connect";
            stopMode = false;
            resetConnector = false;
            this.refreshButton.Enabled = true;
        }

        private bool ValidateFirmwareFile()
        {
            try
            {
                // firmwareLines keeps what was read even when validation fails. A file with no
                // lines passes, because the loop has nothing to reject. Any read or parse
                // exception, including bad hex in a line, returns false.
                firmwareLines = File.ReadAllLines(Program.COMMON_CLIENT_FW_PATH + "wicapFirmware.dat");
                foreach (string srecord in firmwareLines)
                {
                    if (!ValidateSRecord(srecord))
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A line passes if it has even length and starts with S0-S9, and the rest decodes as hex
        /// where the first byte equals the number of bytes after it. The last byte must also be
        /// 0xFF minus the low byte of the sum of all earlier bytes. For example, "S1" followed by
        /// 03 00 00 FC has count 3 with four bytes, and 0xFF - 0x03 = 0xFC matches. A bare "S1"
        /// decodes to no bytes, so reading the count throws and the caller returns false.
        /// </summary>
        private bool ValidateSRecord(string line)
        {
            // Check size
            if ((line.Length % 2) != 0)
            {
                return false;
            }

            // Check for S0-S9
            if (!line.StartsWith("S0") && !line.StartsWith("S1") &&
                !line.StartsWith("S2") && !line.StartsWith("S3") &&
                !line.StartsWith("S4") && !line.StartsWith("S5") &&
                !line.StartsWith("S6") && !line.StartsWith("S7") &&
                !line.StartsWith("S8") && !line.StartsWith("S9"))
            {
                return false;
            }

            // Check count
            string actualline = line.Substring(2);
            byte[] data = HexStringToByteArray(actualline);
            uint count = data[0];
            if (data.Length != (count + 1))
            {
                return false;
            }

            // Check checksum
            byte sum = 0;
            for (int i = 0; i < (data.Length - 1); i++)
            {
                sum += data[i];
            }
            // Byte arithmetic wraps modulo 256, so the sum keeps only its low byte before this
            // step.
            sum = (byte)(0xFF - sum);
            if (sum != data[data.Length - 1])
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts each pair of hex digits to one byte, so "0A1F" gives {0x0A, 0x1F}. An
        /// odd-length string makes the last Substring throw, which is why ValidateSRecord checks
        /// for even length first; non-hex characters make Convert.ToByte throw.
        /// </summary>
        internal byte[] HexStringToByteArray(string HexString)
        {
            int num = HexString.Length;
            byte[] buffer = new byte[num / 2];
            for (int i = 0; i < num; i += 2)
                buffer[i / 2] = Convert.ToByte(HexString.Substring(i, 2), 0x10);
            return buffer;
        }

        private void comPortListView_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
