/*
 * Runs a borderless dialog that lists discovered WiCap devices and lets the user open one device's
 * file list. From there the user can download or delete a file, send find, calibrate and
 * password-reset commands, and upload downloaded .wcp files. Button handlers write IN_PROGRESS
 * into status fields on the shared currentDiscoveredWicap object and send a command through
 * WiCapIO. mainTimer_Tick polls those fields every second, resends requests, gives up after 20
 * ticks, and chains a download through its contents, snapshot and continue steps. The same tick
 * mirrors the temp folder into syncListView and purges finished entries. The mode field says
 * whether mainListView holds devices or files, and ListviewModeSwitch keeps headers and buttons in
 * step with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AlvaZo
{
    internal partial class WiCapManagementDialog : Form
    {
        // ==== const declarations ====
        private const byte DEVICES = 0;
        private const byte FILES = 1;

        /// <summary>
        /// Bit masks for the packed date and time words in dateArray and timeArray. The date word
        /// holds day in bits 0-4, month in bits 5-8 and a year offset in bits 9-15. The time word
        /// holds seconds in bits 0-4, minutes in bits 5-10 and hours in bits 11-15.
        /// </summary>
        private const uint MFS_MASK_DAY = 0x0000001F;
        private const uint MFS_MASK_MONTH = 0x000001E0;
        private const uint MFS_MASK_YEAR = 0x0000FE00;
        private const uint MFS_MASK_SECONDS = 0x0000001F;
        private const uint MFS_MASK_MINUTES = 0x000007E0;
        private const uint MFS_MASK_HOURS = 0x0000F800;

        /// <summary>
        /// Right-shift counts that go with the masks above. Seconds need no shift because their
        /// field starts at bit 0.
        /// </summary>
        private const byte MFS_SHIFT_DAY = 0;
        private const byte MFS_SHIFT_MONTH = 5;
        private const byte MFS_SHIFT_YEAR = 9;
        private const byte MFS_SHIFT_MINUTES = 5;
        private const byte MFS_SHIFT_HOURS = 11;

        /// <summary>
        /// Status values for the per-operation fields on a WiCapDiscoveredDevice. The dialog writes
        /// IN_PROGRESS to start an operation. The timer then reacts when the field becomes
        /// COMPLETE, NO_RESPONSE or FAILED, and puts it back to NO_OPERATION once handled.
        /// </summary>
        private const int NO_OPERATION = 0;
        private const int IN_PROGRESS = 1;
        private const int COMPLETE = 2;
        private const int NO_RESPONSE = 3;
        private const int FAILED = 4;

        /// <summary>
        /// Command identifiers passed as the first argument to WiCapIO.INSTANCE.SendCommand.
        /// </summary>
        private const int MSG_FIND_WICAP_ID = 2;
        private const int MSG_LIST_FILES_ID = 5;
        private const int MSG_REQUEST_DELETE_FILE_ID = 6;
        private const int MSG_GET_DATA_FILE_SNAPSHOT_ID = 10;
        private const int MSG_GET_DATA_FILE_CONTINUE_ID = 11;
        private const int MSG_FORCE_TOUCH_DISPLAY_CALIBRATION_ID = 12;
        private const int MSG_RESET_WICAP_PASSWORDS_ID = 13;

        /// <summary>
        /// ID_SIZE is the number of id bytes decoded and compared per file. ID_BUFFER_SIZE is the
        /// width of one row of idArray and the length copied into deleteId. UNIQUE_ID_SIZE is the
        /// number of uniqueDeviceId or hardwareIdBytes bytes turned into text.
        /// </summary>
        private const int ID_SIZE = 8;
        private const int ID_BUFFER_SIZE = 13;
        private const int UNIQUE_ID_SIZE = 16;

        /// <summary>
        /// Rights level requested from Users.INSTANCE.LogIn, and the two return values the handlers
        /// test. Any other return value matches neither branch, so the handler does nothing.
        /// </summary>
        private const int RESEARCH_RIGHTS = 2;
        private const int LOGIN_RETURN_SUCCESS_VAL = 0;
        private const int LOGIN_RETURN_FAIL_VAL = 1;

        /// <summary>
        /// Name of the list file under Program.COMMON_CLIENT_TEMP_PATH. Its lines have the form
        /// "{file id}_{device serial}" and are checked on download and removed once a file has
        /// synced.
        /// </summary>
        private const string WicapFileListFileName = "wicapFiles.tmp";

        /// <summary>
        /// The device whose files are shown, or null until a device row is clicked; every timer
        /// branch and device command works on this object. selectedWiCap holds its id text for the
        /// list heading and is cleared when switching back to device mode.
        /// </summary>
        private WiCapDiscoveredDevice currentDiscoveredWicap = null;
        private byte mode = DEVICES;
        private string selectedWiCap = "";

        internal WiCapManagementDialog()
        {
            InitializeComponent();
        }

        private void WiCapManagementDialog_Load(object sender, EventArgs e)
        {
            // Double buffering is turned on for both lists before any rows are added; they are
            // repainted every second by the timer.
            DoubleBuffer.DoubleBuffered(mainListView, true);
            DoubleBuffer.DoubleBuffered(syncListView, true);
            LoadDeviceListViewItems();
        }

        // ==== Dialog box title handlers ====
        // from here --------------------------------->
        #region Handlers for mouse/collapse/size/close events
        private void dialogTitleHandler(object sender, MouseEventArgs e)
        {
            // The title label is the drag handle for this borderless form; mouse-down is passed on
            // with the window handle.
            UIHelper.DialogTitleMouseDown(e, this.Handle);
        }
        #endregion
        // to here ------------------------------------<
        // ==== end of Dialog box title handlers ====

        // ==== Event Handling ====
        //====== Main Timer ======
        private void mainTimer_Tick(object sender, EventArgs e)
        {
            // Scratch buffer reused for each file row; it is filled with a full idArray row, but
            // only the first ID_SIZE bytes are turned into text.
            byte[] data = new byte[ID_BUFFER_SIZE];

            if (currentDiscoveredWicap != null)
            {
                // File-list request watchdog, counted in one-second ticks. At 5, 10 and 15 the
                // request is sent again. At 20 the request is marked FAILED and an alert is
                // raised. Nothing below picks that FAILED value up again, so no retry is offered.
                if (currentDiscoveredWicap.fileListStatus == IN_PROGRESS)
                {
                    currentDiscoveredWicap.fileListTimeout++;

                    if (currentDiscoveredWicap.fileListTimeout == 5 || currentDiscoveredWicap.fileListTimeout == 10 || currentDiscoveredWicap.fileListTimeout == 15)
                    {
                        WiCapIO.INSTANCE.SendCommand(MSG_LIST_FILES_ID, null, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, currentDiscoveredWicap.isSerial);
                    }
                    else if (currentDiscoveredWicap.fileListTimeout == 20)
                    {

                        leftLoadLabel.Visible = false;
                        SetTopControlState(true);
                        currentDiscoveredWicap.fileListStatus = FAILED;

                        AlertManager.INSTANCE.AddAlert("Error", "Error getting file information", "WiCap management error getting info", AlertManager.ERROR);
                    }
                }
                else if (currentDiscoveredWicap.fileListStatus == COMPLETE)
                {
                    // The status is reset first so the rows are built only once per reply. The Tag
                    // of each row is its index i into idArray, dateArray, timeArray and
                    // fileSizeArray, which getFileButton_Click and deleteFileButton_Click read
                    // back.
                    currentDiscoveredWicap.fileListStatus = NO_OPERATION;
                    leftLoadLabel.Visible = false;

                    for (int i = 0; i < currentDiscoveredWicap.patientCount; i++)
                    {
                        for (int j = 0; j < ID_BUFFER_SIZE; j++)
                        {
                            data[j] = currentDiscoveredWicap.idArray[i, j];
                        }

                        string patientId = System.Text.Encoding.Default.GetString(data, 0, ID_SIZE);
                        ListViewItem lvi = new ListViewItem(patientId);
                        
                        // Worked example: the date word 0x586F gives day 0x0F = 15, month (0x586F
                        // & 0x1E0) >> 5 = 3, shown as "03", and a year field of (0x586F & 0xFE00)
                        // >> 9 = 44, which gives 44 + 1980. Single-digit month, day, hour, minute
                        // and second get a leading zero; the year does not.
                        string month = ((currentDiscoveredWicap.dateArray[i] & MFS_MASK_MONTH) >> MFS_SHIFT_MONTH).ToString();
                        if(month.Length == 1)
                        {
                            month = "0" + month;
                        }
                        string day = ((currentDiscoveredWicap.dateArray[i] & MFS_MASK_DAY) >> MFS_SHIFT_DAY).ToString();
                        if(day.Length == 1)
                        {
                            day = "0" + day;
                        }
                        string year = (((currentDiscoveredWicap.dateArray[i] & MFS_MASK_YEAR) >> MFS_SHIFT_YEAR) + 1980).ToString();
                        // Worked example: the time word 0x48E5 gives hours 0x4800 >> 11 = 9,
                        // minutes 0xE0 >> 5 = 7 and seconds 5, shown as "09:07:05". The seconds
                        // field is shown exactly as stored.
                        string hour = ((currentDiscoveredWicap.timeArray[i] & MFS_MASK_HOURS) >> MFS_SHIFT_HOURS).ToString();
                        if(hour.Length == 1)
                        {
                            hour = "0" + hour;
                        }
                        string minute = ((currentDiscoveredWicap.timeArray[i] & MFS_MASK_MINUTES) >> MFS_SHIFT_MINUTES).ToString();
                        if(minute.Length == 1)
                        {
                            minute = "0" + minute;
                        }
                        string second = ((currentDiscoveredWicap.timeArray[i] & MFS_MASK_SECONDS)).ToString();
                        if(second.Length == 1)
                        {
                            second = "0" + second;
                        }
                        patientId = month + "/" + day + "/" + year + "    " + hour + ":" + minute + ":" + second;
                        lvi.SubItems.Add(patientId);
                        // Integer division by 1024 truncates, so a file under 1024 bytes shows 0
                        // KB.
                        uint fileSizeKb = currentDiscoveredWicap.fileSizeArray[i] / 1024;
                        lvi.SubItems.Add(fileSizeKb.ToString());
                        lvi.Tag = i;

                        // Stripe by the count before adding, so every second row (index 1, 3, ...)
                        // gets the dark grey background.
                        if (mainListView.Items.Count % 2 != 0)
                        {
                            lvi.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
                        }

                        mainListView.Items.Add(lvi);
                    }

                    SetTopControlState(true);
                }

                // Download chain, step one. Once the file contents arrive, the snapshot request
                // goes out with its own timeout reset to 0, and the snapshot stage below takes
                // over.
                if (currentDiscoveredWicap.fileContentsStatus == COMPLETE)
                {
                    currentDiscoveredWicap.fileContentsStatus = NO_OPERATION;
                    currentDiscoveredWicap.getSnapshotTimeout = 0;
                    currentDiscoveredWicap.getSnapshotStatus = IN_PROGRESS;

                    WiCapIO.INSTANCE.SendCommand(MSG_GET_DATA_FILE_SNAPSHOT_ID, currentDiscoveredWicap.selectedPatientId, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, currentDiscoveredWicap.isSerial);
                }
                else if (currentDiscoveredWicap.fileContentsStatus == NO_RESPONSE || currentDiscoveredWicap.fileContentsStatus == FAILED)
                {
                    // Each failure branch sets its status back to NO_OPERATION before the modal
                    // retry box opens. The timer keeps ticking while a modal dialog is shown, so
                    // without this every later tick would open another box. Choosing Yes reruns
                    // getFileButton_Click, which asks for login again and needs the same row to
                    // still be selected.
                    mainListView.Enabled = true;
                    currentDiscoveredWicap.fileContentsStatus = NO_OPERATION;
                    leftLoadLabel.Visible = false;

                    AlertTwoOptionDialog retry = new AlertTwoOptionDialog("Error", "Error getting data file contents from WiCap. Retry?", "Wicap management file contents error", AlertManager.ERROR);

                    if (retry.ShowDialog() == DialogResult.Yes)
                    {
                        getFileButton_Click(new object(), new EventArgs());
                    }

                    SetTopControlState(true);
                }

                // Snapshot watchdog with the same 5/10/15 resend and 20-tick limit. The FAILED set
                // at 20 is handled by the failure branch on the next tick, which offers a retry.
                if (currentDiscoveredWicap.getSnapshotStatus == IN_PROGRESS)
                {
                    currentDiscoveredWicap.getSnapshotTimeout++;

                    if (currentDiscoveredWicap.getSnapshotTimeout == 5 || currentDiscoveredWicap.getSnapshotTimeout == 10 || currentDiscoveredWicap.getSnapshotTimeout == 15)
                    {
                        WiCapIO.INSTANCE.SendCommand(MSG_GET_DATA_FILE_SNAPSHOT_ID, currentDiscoveredWicap.selectedPatientId, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, currentDiscoveredWicap.isSerial);
                    }
                    else if (currentDiscoveredWicap.getSnapshotTimeout == 20)
                    {
                        leftLoadLabel.Visible = false;
                        currentDiscoveredWicap.getSnapshotStatus = FAILED;
                        SetTopControlState(true);
                    }
                }
                else if (currentDiscoveredWicap.getSnapshotStatus == COMPLETE)
                {
                    // Download chain, step two. A finished snapshot starts the continue request,
                    // using the same selectedPatientId.
                    currentDiscoveredWicap.getSnapshotStatus = NO_OPERATION;
                    currentDiscoveredWicap.getContinueTimeout = 0;
                    currentDiscoveredWicap.getContinueStatus = IN_PROGRESS;

                    WiCapIO.INSTANCE.SendCommand(MSG_GET_DATA_FILE_CONTINUE_ID, currentDiscoveredWicap.selectedPatientId, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, currentDiscoveredWicap.isSerial);
                }
                else if (currentDiscoveredWicap.getSnapshotStatus == NO_RESPONSE || currentDiscoveredWicap.getSnapshotStatus == FAILED)
                {
                    mainListView.Enabled = true;
                    currentDiscoveredWicap.getSnapshotStatus = NO_OPERATION;
                    leftLoadLabel.Visible = false;

                    AlertTwoOptionDialog retry = new AlertTwoOptionDialog("Error", "Error getting data file contents from WiCap. Retry?", "Wicap management file contents error", AlertManager.ERROR);

                    if (retry.ShowDialog() == DialogResult.Yes)
                    {
                        getFileButton_Click(new object(), new EventArgs());
                    }

                    SetTopControlState(true);
                }

                // Continue watchdog, the last stage. Its COMPLETE branch is the only success exit
                // of the chain: it re-enables mainListView, which getFileButton_Click disabled.
                if (currentDiscoveredWicap.getContinueStatus == IN_PROGRESS)
                {
                    currentDiscoveredWicap.getContinueTimeout++;

                    if (currentDiscoveredWicap.getContinueTimeout == 5 || currentDiscoveredWicap.getContinueTimeout == 10 || currentDiscoveredWicap.getContinueTimeout == 15)
                    {
                        WiCapIO.INSTANCE.SendCommand(MSG_GET_DATA_FILE_CONTINUE_ID, currentDiscoveredWicap.selectedPatientId, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, currentDiscoveredWicap.isSerial);
                    }
                    else if (currentDiscoveredWicap.getContinueTimeout == 20)
                    {
                        leftLoadLabel.Visible = false;
                        currentDiscoveredWicap.getContinueStatus = FAILED;

                        SetTopControlState(true);
                    }
                }
                else if (currentDiscoveredWicap.getContinueStatus == COMPLETE)
                {
                    mainListView.Enabled = true;

                    currentDiscoveredWicap.getContinueStatus = NO_OPERATION;
                    leftLoadLabel.Visible = false;

                    SetTopControlState(true);
                }
                else if (currentDiscoveredWicap.getContinueStatus == NO_RESPONSE || currentDiscoveredWicap.getContinueStatus == FAILED)
                {
                    mainListView.Enabled = true;

                    currentDiscoveredWicap.getContinueStatus = NO_OPERATION;
                    leftLoadLabel.Visible = false;

                    AlertTwoOptionDialog retry = new AlertTwoOptionDialog("Error", "Error getting data file contents from WiCap. Retry?", "Wicap management file contents error", AlertManager.ERROR);
                    if (retry.ShowDialog() == DialogResult.Yes)
                    {
                        getFileButton_Click(new object(), new EventArgs());
                    }
                    SetTopControlState(true);
                }

                // ==== delete file from wicap ====
                if (currentDiscoveredWicap.fileDeleteStatus == IN_PROGRESS)
                {
                    // Delete watchdog, using the same tick counts as above. A FAILED set at 20
                    // reaches the alert branch on the following tick.
                    currentDiscoveredWicap.fileDeleteTimeout++;

                    if (currentDiscoveredWicap.fileDeleteTimeout == 5 || currentDiscoveredWicap.fileDeleteTimeout == 10 || currentDiscoveredWicap.fileDeleteTimeout == 15)
                    {
                        WiCapIO.INSTANCE.SendCommand(MSG_REQUEST_DELETE_FILE_ID, currentDiscoveredWicap.deleteId, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, currentDiscoveredWicap.isSerial);
                    }
                    else if (currentDiscoveredWicap.fileDeleteTimeout == 20)
                    {
                        leftLoadLabel.Visible = false;

                        SetTopControlState(true);

                        currentDiscoveredWicap.fileDeleteStatus = FAILED;
                    }
                }
                else if (currentDiscoveredWicap.fileDeleteStatus == COMPLETE)
                {
                    // On a confirmed delete, the rows are dropped and the file list is requested
                    // again. The new rows, and the Tag indexes they carry, come from the device's
                    // refreshed arrays when the file-list COMPLETE branch runs.
                    currentDiscoveredWicap.fileDeleteStatus = NO_OPERATION;
                    leftLoadLabel.Visible = false;

                    SetTopControlState(true);

                    mainListView.Items.RemoveAt(currentDiscoveredWicap.deletedIndex);

                    mainListView.Items.Clear();
                    ListviewModeSwitch(FILES);
                    leftLoadLabel.Visible = true;
                    WiCapIO.INSTANCE.SendCommand(MSG_LIST_FILES_ID, null, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, currentDiscoveredWicap.isSerial);

                }
                else if (currentDiscoveredWicap.fileDeleteStatus == NO_RESPONSE || currentDiscoveredWicap.fileDeleteStatus == FAILED)
                {
                    currentDiscoveredWicap.fileDeleteStatus = NO_OPERATION;
                    leftLoadLabel.Visible = false;

                    SetTopControlState(true);

                    AlertManager.INSTANCE.AddAlert("Error", "Error deleting file from WiCap", "WiCap management error deleting WiCap file", AlertManager.ERROR);
                }

                // Stripes odd rows again on every tick. Even rows are not reset here; the
                // column-click handler does both colours.
                for (int j = 0; j < mainListView.Items.Count; j++)
                {
                    if (j % 2 != 0)
                    {
                        mainListView.Items[j].BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
                    }
                }
            }

            // The temp folder is listed on every tick, whatever the mode. If listing fails, the
            // folder is created and listed again. If that also fails, an alert and log entry are
            // written and files stays empty, so this tick adds nothing.
            string tempDir = Program.COMMON_CLIENT_TEMP_PATH;
            string[] files = new string[0];
            try
            {
                files = System.IO.Directory.GetFiles(tempDir, "*.wcp");
            }
            catch
            {
                try
                {
                    string path = Program.COMMON_CLIENT_TEMP_PATH;
                    System.IO.Directory.CreateDirectory(path);

                    files = System.IO.Directory.GetFiles(tempDir, "*.wcp");
                }
                catch
                {
                    AlertManager.INSTANCE.AddAlert("Error", "Could not find or create the directory" + Program.COMMON_CLIENT_TEMP_PATH, "WiCap management file path error", AlertManager.ERROR);
                    Log.WriteErrorLogEntry("failed to create directory");
                }
            }
            
            foreach (string s in files)
            {
                // A file is skipped when an existing row's WiCapFileDevice already has the same
                // dataFilePath. CompareTo is culture-sensitive, so paths that differ only in ways
                // the culture treats as equal also count as matches.
                bool alreadyExists = false;

                foreach (ListViewItem i in syncListView.Items)
                {
                    WiCapFileDevice wicapfile = (WiCapFileDevice)i.Tag;
                    string wicapFilePath = wicapfile.dataFilePath;

                    if (wicapFilePath.CompareTo(s) == 0)
                    {
                        alreadyExists = true;
                        break;
                    }
                }

                if (!alreadyExists)
                {
                    // The file is added to the list only when WiCapFileDevice reports initSuccess.
                    // In that case it also joins DeviceContainer's shared list, under that
                    // container's lock because other threads use the same list.
                    WiCapFileDevice wicapFile = new WiCapFileDevice(s);
                    if (wicapFile != null && wicapFile.initSuccess)
                    {
                        lock (DeviceContainer.INSTANCE.deviceListLock)
                        {
                            DeviceContainer.INSTANCE.deviceList.Add(wicapFile);
                        }

                        // The shown id is the file name up to its first underscore, so a name like
                        // abc_def.wcp is listed as abc.
                        string fileName = System.IO.Path.GetFileNameWithoutExtension(s);
                        int lengthSubString1 = fileName.IndexOf('_');
                        fileName = fileName.Substring(0, lengthSubString1);

                        System.IO.FileInfo info = new System.IO.FileInfo(s);

                        ListViewItem lvi = new ListViewItem(fileName);
                        lvi.SubItems.Add(info.CreationTime.ToShortDateString());
                        long fileSizeKb = info.Length / 1024;
                        lvi.SubItems.Add(fileSizeKb.ToString());
                        lvi.Tag = wicapFile;

                        if (syncListView.Items.Count % 2 != 0)
                        {
                            lvi.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
                        }

                        syncListView.Items.Add(lvi);
                    }
                }
            }

            // Rows whose device has syncComplete set are collected first and removed after the
            // loop, so Items is not changed while it is being enumerated. For each one, the data,
            // snapshot and continue files are deleted, its "{runId}_{serial}" line is removed from
            // the list file, and removeFromSystem is set on the device.
            List<ListViewItem> itemsForDeletion = new List<ListViewItem>();
            itemsForDeletion.Clear();
            foreach(ListViewItem item in syncListView.Items)
            {
                WiCapFileDevice currentDevice = (WiCapFileDevice)item.Tag;

                if(currentDevice.syncComplete == true)
                {
                    itemsForDeletion.Add(item);

                    // delete files
                    FileIO.SafeDelete(currentDevice.dataFilePath);
                    FileIO.SafeDelete(currentDevice.snapshotFilePath);
                    FileIO.SafeDelete(currentDevice.continueFilePath);

                    string tempId = System.Text.Encoding.Default.GetString(currentDevice.runId, 0, ID_SIZE);
                    string tempSerial = System.Text.Encoding.Default.GetString(currentDevice.hardwareIdBytes, 0, UNIQUE_ID_SIZE);

                    string lineToRemove = string.Format("{0}_{1}", tempId, tempSerial);
                    Helper.DeleteLineFromFile(Program.COMMON_CLIENT_TEMP_PATH + WicapFileListFileName, lineToRemove);

                    // set flag to remove the device from the client's system
                    currentDevice.removeFromSystem = true;
                }
            }

            foreach(ListViewItem item in itemsForDeletion)
            {
                syncListView.Items.Remove(item);
            }


            // Removal shifts row positions, so both stripe colours are reassigned by the new
            // index.
            for(int i = 0; i < syncListView.Items.Count; i++)
            {
                if(i % 2 != 0)
                {
                    syncListView.Items[i].BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
                }
                else
                {
                    syncListView.Items[i].BackColor = System.Drawing.Color.Black;
                }
            }

            // Both upload buttons, and their bright or dark icons, follow the server connection
            // state, which is re-checked every tick.
            uploadAllFilesButton.Enabled = TCPClient.INSTANCE.connectedToServer;
            uploadFileButton.Enabled = TCPClient.INSTANCE.connectedToServer;
            if(TCPClient.INSTANCE.connectedToServer == true)
            {
                uploadAllFilesButton.BackgroundImage = Properties.Resources.file_upload_all_32;
                uploadFileButton.BackgroundImage = Properties.Resources.file_upload_32;
            }
            else
            {
                uploadAllFilesButton.BackgroundImage = Properties.Resources.file_upload_all_dark_32;
                uploadFileButton.BackgroundImage = Properties.Resources.file_upload_dark_32;
            }

        }

        private void listViewUpdateTimer_Tick(object sender, EventArgs e)
        {
            // updateDiscoveredWiCapList is a one-shot flag and is cleared after it is handled. In
            // device mode the device rows are rebuilt. In file mode nothing changes unless
            // currentDiscoveredWicap has left the discovered list. In that case mode is set to
            // DEVICES first, so refreshListButton_Click takes its device branch.
            if(WiCapIO.INSTANCE.updateDiscoveredWiCapList == true)
            {
                if(mode == DEVICES)
                {
                    refreshListButton_Click(new object(), new EventArgs());

                    WiCapIO.INSTANCE.updateDiscoveredWiCapList = false;
                }
                else if(mode == FILES)
                {
                    if(!WiCapIO.INSTANCE.discoveredWicapList.Contains(currentDiscoveredWicap))
                    {
                        mode = DEVICES;
                        refreshListButton_Click(new object(), new EventArgs());
                    }

                    WiCapIO.INSTANCE.updateDiscoveredWiCapList = false;
                }
            }

            // The discovered list is read under WiCapIO's lock. Each reply flag is cleared before
            // its alert is raised, so each received reply produces one alert.
            lock(WiCapIO.INSTANCE.DiscoveredWiCapsLock)
            {
                for(int i = 0; i < WiCapIO.INSTANCE.discoveredWicapList.Count; i++)
                {
                    WiCapDiscoveredDevice device = WiCapIO.INSTANCE.discoveredWicapList[i];
                    string wicapId = System.Text.Encoding.UTF8.GetString(device.deviceId);

                    if(device.forceTouchScreenCalibrateReceived == true)
                    {
                        device.forceTouchScreenCalibrateReceived = false;

                        AlertManager.INSTANCE.AddAlert("Attention", "Please power cycle WiCap " + wicapId + " to calibrate the touch screen.", "WiCap management screen calibration", AlertManager.NORMAL);
                    }

                    if (device.resetPasswordsReceived == true)
                    {
                        device.resetPasswordsReceived = false;

                        AlertManager.INSTANCE.AddAlert("Attention", "Admin Passwords on WiCap " + wicapId + " are now: 0000", "WiCap management reset passwords", AlertManager.NORMAL);
                    }
                }
            }
        }
        //==== End of Main Timer ====


        //===== ListView ====
        private void mainListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In device mode, a single selected row opens that device. Its Tag is read before
            // Items.Clear, because clearing removes the selected item. The status and timeout are
            // reset so the timer's watchdog starts from 0, and selectedWiCap is set before
            // ListviewModeSwitch uses it for the heading.
            if (mode == DEVICES)
            {
                if (mainListView.SelectedItems.Count != 1)
                {
                    return;
                }

                WiCapDiscoveredDevice focusedDevice = (WiCapDiscoveredDevice)mainListView.SelectedItems[0].Tag;

                mainListView.Items.Clear();

                currentDiscoveredWicap = focusedDevice;

                leftLoadLabel.Visible = true;
                currentDiscoveredWicap.fileListStatus = IN_PROGRESS;
                currentDiscoveredWicap.fileListTimeout = 0;
                selectedWiCap = System.Text.Encoding.Default.GetString(focusedDevice.deviceId);

                ListviewModeSwitch(FILES);

                mainListViewLabel.Text = "AVAILABLE FILES ON WICAP: " + selectedWiCap;

                WiCapIO.INSTANCE.SendCommand(MSG_LIST_FILES_ID, null, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, currentDiscoveredWicap.isSerial);
            }
            else
            {
                // In file mode, any selection change lights up Get and Delete. The check below
                // dims them again when nothing is selected.
                getFileButton.Enabled = true;
                getFileButton.BackgroundImage = Properties.Resources.file_download_32;

                deleteFileButton.Enabled = true;
                deleteFileButton.BackgroundImage = Properties.Resources.trash_32;
            }

            // Also reached right after opening a device: the list was just cleared, so nothing is
            // selected and Get and Delete stay dimmed until a file row is picked.
            if(mainListView.SelectedItems.Count == 0)
            {
                getFileButton.Enabled = false;
                getFileButton.BackgroundImage = Properties.Resources.file_download_dark_32;

                deleteFileButton.Enabled = false;
                deleteFileButton.BackgroundImage = Properties.Resources.trash_dark_32;
            }
        }

        private void mainListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Assigning ListViewItemSorter sorts the rows at once, using a comparer built for the
            // clicked column.
            mainListView.ListViewItemSorter = new HistoricalListViewItemComparer(e.Column, 0);

            // Stripes follow row position, so after sorting both colours are set again by the new
            // index.
            for(int i = 0; i < mainListView.Items.Count; i++)
            {
                if(i % 2 != 0)
                {
                    mainListView.Items[i].BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
                }
                else
                {
                    mainListView.Items[i].BackColor = System.Drawing.Color.Black;
                }
            }
        }

        private void syncListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Same sort and re-stripe as the main list, applied to the downloaded-files list.
            syncListView.ListViewItemSorter = new HistoricalListViewItemComparer(e.Column, 0);

            for (int i = 0; i < syncListView.Items.Count; i++)
            {
                if (i % 2 != 0)
                {
                    syncListView.Items[i].BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
                }
                else
                {
                    syncListView.Items[i].BackColor = System.Drawing.Color.Black;
                }
            }
        }
        //==== End of ListView ====
        // ==== End of Event Handling ====

        // ==== Method Definitions ====

        private void LoadDeviceListViewItems()
        {
            // The discovered list is copied to an array under WiCapIO's lock, and the rows are
            // built from the copy. This keeps the lock short and avoids iterating a list that
            // other code may change.
            mainListView.Items.Clear();
            WiCapDiscoveredDevice[] discoveredSnapshot;
            lock (WiCapIO.INSTANCE.DiscoveredWiCapsLock)
            {
                discoveredSnapshot = WiCapIO.INSTANCE.discoveredWicapList.ToArray();
            }
            foreach (WiCapDiscoveredDevice d in discoveredSnapshot)
            {
                // The fields are unsigned, so free space larger than total wraps in the default
                // unchecked context. For example, total 100 and free 120 give 4294967276, which is
                // replaced by 0.
                uint usedSpace = d.totalDiskSize - d.freeDiskSize;

                if (d.freeDiskSize > d.totalDiskSize)
                {
                    usedSpace = 0;
                }

                // Each row's Tag is its WiCapDiscoveredDevice; mainListView_SelectedIndexChanged
                // casts it back when the row is clicked.
                ListViewItem lvi = new ListViewItem(System.Text.Encoding.Default.GetString(d.deviceId));
                lvi.SubItems.Add(d.patientCount.ToString());
                lvi.SubItems.Add(usedSpace.ToString());
                lvi.SubItems.Add(d.totalDiskSize.ToString());
                lvi.Tag = d;

                if (mainListView.Items.Count % 2 != 0)
                {
                    lvi.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
                }

                mainListView.Items.Add(lvi);
            }
        }

        private void ListviewModeSwitch(byte toSwitchTo)
        {
            // Device mode restores the device headings and clears selectedWiCap. It disables every
            // command that needs an open device and hides the back button.
            if (toSwitchTo == DEVICES)
            {
                mainListColumn1.Text = "Device ID";
                mainListColumn2.Text = "Patient File Count";
                mainListColumn3.Text = "Memory Used MB";
                mainListColumn4.Text = "Total Memory MB";

                selectedWiCap = "";

                getFileButton.Enabled = false;
                getFileButton.BackgroundImage = Properties.Resources.file_download_dark_32;

                deleteFileButton.Enabled = false;
                deleteFileButton.BackgroundImage = Properties.Resources.trash_dark_32;

                wicapFindButton.Enabled = false;
                wicapFindButton.BackgroundImage = Properties.Resources.find_dark_32;

                wicapScreenCalibrateButton.Enabled = false;
                wicapScreenCalibrateButton.BackgroundImage = Properties.Resources.wicap_calibration_dark_32;

                wicapResetPasswordsButton.Enabled = false;
                wicapResetPasswordsButton.BackgroundImage = Properties.Resources.reset_password_dark_32;

                backButton.Visible = false;
                mode = DEVICES;

                mainListViewLabel.Text = "AVAILABLE WICAP DEVICES";
            }
            else
            {
                // File rows have three columns (id, date, size), so the fourth heading is blanked.
                // This branch leaves Get and Delete as they are; selection and SetTopControlState
                // decide their state.
                mainListColumn1.Text = "File ID";
                mainListColumn2.Text = "Last Accessed";
                mainListColumn3.Text = "File Size KB";
                mainListColumn4.Text = "";


                wicapFindButton.Enabled = true;
                wicapFindButton.BackgroundImage = Properties.Resources.find_32;

                wicapScreenCalibrateButton.Enabled = true;
                wicapScreenCalibrateButton.BackgroundImage = Properties.Resources.wicap_calibration_32;

                wicapResetPasswordsButton.Enabled = true;
                wicapResetPasswordsButton.BackgroundImage = Properties.Resources.reset_passwords_32;

                backButton.Visible = true;
                mode = FILES;

                mainListViewLabel.Text = "AVAILABLE FILES ON WICAP: " + selectedWiCap;
            }
        }
        // ==== Button Handlers ====

        private void backButton_Click(object sender, EventArgs e)
        {
            // clear list
            mainListView.Items.Clear();
            // The device rows are loaded before the mode switch. currentDiscoveredWicap keeps its
            // value, so the timer still polls that device's statuses.
            LoadDeviceListViewItems();
            ListviewModeSwitch(DEVICES);
        }

        private void wicapFindButton_Click(object sender, EventArgs e)
        {
            // Find, calibrate and reset all act on currentDiscoveredWicap, so each one first
            // checks that a device has been opened.
            if (currentDiscoveredWicap == null)
            {
                AlertManager.INSTANCE.AddAlert("Error", "Please select a WiCap", "WiCap management select WiCap", AlertManager.ERROR);
                return;
            }

            WiCapIO.INSTANCE.SendCommand(MSG_FIND_WICAP_ID, null, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, currentDiscoveredWicap.isSerial);
        }

        private void wicapScreenCalibrateButton_Click(object sender, EventArgs e)
        {
            if (currentDiscoveredWicap == null)
            {
                AlertManager.INSTANCE.AddAlert("Error", "Please select a WiCap", "WiCap management select WiCap", AlertManager.ERROR);
                return;
            }
            else
            {
                // The command is sent when a user is already logged in. It is sent again when
                // LogIn with research rights returns the success value, so each check that passes
                // sends one command. Both sends pass false as the last argument rather than the
                // device's isSerial.
                if (Users.INSTANCE.loggedIn == true)
                {
                    WiCapIO.INSTANCE.SendCommand(MSG_FORCE_TOUCH_DISPLAY_CALIBRATION_ID, null, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, false);
                }

                if (Users.INSTANCE.LogIn(RESEARCH_RIGHTS) == LOGIN_RETURN_SUCCESS_VAL)
                {
                    WiCapIO.INSTANCE.SendCommand(MSG_FORCE_TOUCH_DISPLAY_CALIBRATION_ID, null, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, false);
                }
            }
        }

        private void wicapResetPasswordsButton_Click(object sender, EventArgs e)
        {
            if (currentDiscoveredWicap == null)
            {
                AlertManager.INSTANCE.AddAlert("Error", "Please select a WiCap", "WiCap management select WiCap", AlertManager.ERROR);
                return;
            }
            else
            {
                // Same login pattern as calibration. Each passing check sends the reset command
                // with false as the last argument.
                if (Users.INSTANCE.loggedIn == true)
                {
                    WiCapIO.INSTANCE.SendCommand(MSG_RESET_WICAP_PASSWORDS_ID, null, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, false);
                }

                if (Users.INSTANCE.LogIn(RESEARCH_RIGHTS) == LOGIN_RETURN_SUCCESS_VAL)
                {
                    WiCapIO.INSTANCE.SendCommand(MSG_RESET_WICAP_PASSWORDS_ID, null, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, false);
                }
            }
        }

        private void refreshListButton_Click(object sender, EventArgs e)
        {
            // The top controls are disabled first. The device branch re-enables only Refresh,
            // since ListviewModeSwitch(DEVICES) keeps Get and Delete off.
            SetTopControlState(false);

            if (mode == DEVICES)
            {
                LoadDeviceListViewItems();
                ListviewModeSwitch(DEVICES);
                refreshListButton.Enabled = true;
            }
            else
            {
                // File branch: fileListStatus and its timeout are not touched here. The rows and
                // the re-enabled controls come from the timer's COMPLETE branch once the reply is
                // recorded.
                mainListView.Items.Clear();
                ListviewModeSwitch(FILES);
                leftLoadLabel.Visible = true;
                WiCapIO.INSTANCE.SendCommand(MSG_LIST_FILES_ID, null, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, currentDiscoveredWicap.isSerial);
            }
        }


        private void getFileButton_Click(object sender, EventArgs e)
        {
            // Every file action asks for research-rights login. On success the auto-logout
            // timestamp is reset. A fail result shows the permissions alert, and any other result
            // does nothing.
            int loginResult = Users.INSTANCE.LogIn(RESEARCH_RIGHTS);

            // ==== successful login past this point ====
            if (loginResult == LOGIN_RETURN_SUCCESS_VAL)
            {
                // reset logout counter
                GlobalSettings.autoLogoutCounter = DateTime.Now;


                // ==== disable button / controls ====
                mainListView.Enabled = false;
                // mainListView stays disabled for the whole download chain and is re-enabled only
                // by the timer's final or failure branches, or by the no-selection early return
                // below.
                SetTopControlState(false);

                if (mainListView.SelectedItems.Count != 1)
                {
                    AlertManager.INSTANCE.AddAlert("Error", "Please select a file", "WiCap management select file", AlertManager.ERROR);
                    mainListView.Enabled = true;
                    SetTopControlState(true);
                    return;
                }

                // The row's Tag is its index into the device arrays, as set when the file rows
                // were built.
                ListViewItem i = mainListView.SelectedItems[0];
                int j;
                byte[] patientBytes = new byte[ID_SIZE];

                for (j = 0; j < ID_SIZE; j++)
                {
                    patientBytes[j] = currentDiscoveredWicap.idArray[(int)i.Tag, j];
                }

                string tempId = System.Text.Encoding.Default.GetString(patientBytes, 0, ID_SIZE);
                string tempSerial = System.Text.Encoding.Default.GetString(currentDiscoveredWicap.uniqueDeviceId, 0, UNIQUE_ID_SIZE);
                string lineToLook = string.Format("{0}_{1}", tempId, tempSerial);

                // If this file id and device serial already appear in the list file, every
                // downloaded-files entry whose runId equals these eight bytes is marked
                // syncComplete. The next tick then deletes those local files and removes the
                // entries before the new download lands.
                if (Helper.IsLineInFile(Program.COMMON_CLIENT_TEMP_PATH + WicapFileListFileName, lineToLook))
                {
                    foreach (ListViewItem item in syncListView.Items)
                    {
                        WiCapFileDevice device = (WiCapFileDevice)item.Tag;
                        if (patientBytes.SequenceEqual(device.runId))
                        {
                            device.syncComplete = true;
                        }
                    }
                }



                // selectedPatientId and selectedFileSize carry the choice into the snapshot and
                // continue requests that the timer sends later.
                for (j = 0; j < ID_SIZE; j++)
                {
                    currentDiscoveredWicap.selectedPatientId[j] = currentDiscoveredWicap.idArray[(int)i.Tag, j];
                }
                currentDiscoveredWicap.selectedFileSize = currentDiscoveredWicap.fileSizeArray[(int)i.Tag];

                leftLoadLabel.Visible = true;
                // The contents step has no watchdog in the timer. It moves on only when
                // fileContentsStatus becomes COMPLETE, NO_RESPONSE or FAILED.
                currentDiscoveredWicap.fileContentsStatus = IN_PROGRESS;
                currentDiscoveredWicap.fileContentsTimeout = 0;
                WiCapIO.INSTANCE.GetSavedData(currentDiscoveredWicap);

            }
            else if (loginResult == LOGIN_RETURN_FAIL_VAL)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void deleteFileButton_Click(object sender, EventArgs e)
        {
            int loginResult = Users.INSTANCE.LogIn(RESEARCH_RIGHTS);

            // ==== successful login past this point ====
            if (loginResult == LOGIN_RETURN_SUCCESS_VAL)
            {
                // reset logout counter
                GlobalSettings.autoLogoutCounter = DateTime.Now;

                // ==== disable button / controls ====
                SetTopControlState(false);

                // If the selection is not exactly one row, the alert is shown and the controls are
                // turned back on. Unlike Get File, this handler never disables the list itself.
                if (mainListView.SelectedItems.Count != 1)
                {
                    AlertManager.INSTANCE.AddAlert("Error", "Please select a file", "WiCap management select file", AlertManager.ERROR);
                    SetTopControlState(true);
                    return;
                }

                string patientId = mainListView.SelectedItems[0].SubItems[0].Text;

                AlertTwoOptionDialog deleteConfirm = new AlertTwoOptionDialog("Warning", "Are you sure you want to delete the file?", "Wicap management delete file warning", AlertManager.WARNING);

                if (deleteConfirm.ShowDialog() == DialogResult.Yes)
                {
                    ListViewItem i = mainListView.SelectedItems[0];

                    int j;
                    // The full ID_BUFFER_SIZE row is copied into deleteId, while Get File copies
                    // only ID_SIZE bytes. deletedIndex takes the row's array index from its Tag.
                    for (j = 0; j < ID_BUFFER_SIZE; j++)
                    {
                        currentDiscoveredWicap.deleteId[j] = currentDiscoveredWicap.idArray[(int)i.Tag, j];
                    }

                    leftLoadLabel.Visible = true;
                    currentDiscoveredWicap.fileDeleteStatus = IN_PROGRESS;
                    currentDiscoveredWicap.fileDeleteTimeout = 0;
                    currentDiscoveredWicap.deletedIndex = (int)i.Tag;
                    // The device is also handed to WiCapIO before the request is sent. The
                    // watchdog then starts from 0 on the next tick.
                    WiCapIO.INSTANCE.currentDiscoveredWicap = currentDiscoveredWicap;
                    WiCapIO.INSTANCE.SendCommand(MSG_REQUEST_DELETE_FILE_ID, currentDiscoveredWicap.deleteId, currentDiscoveredWicap.ipEndPoint, currentDiscoveredWicap.uniqueDeviceId, currentDiscoveredWicap.isSerial);
                }
                else
                {
                    SetTopControlState(true);
                }
            }
            else if (loginResult == LOGIN_RETURN_FAIL_VAL)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void uploadFileButton_Click(object sender, EventArgs e)
        {
            int loginResult = Users.INSTANCE.LogIn(RESEARCH_RIGHTS);

            // ==== successful login past this point ====
            if (loginResult == LOGIN_RETURN_SUCCESS_VAL)
            {
                // reset logout counter
                GlobalSettings.autoLogoutCounter = DateTime.Now;

                // Uploads come from the downloaded-files list. The chosen row's WiCapFileDevice
                // and its shown id are passed to the sync dialog.
                if (syncListView.SelectedItems.Count != 1)
                {
                    AlertManager.INSTANCE.AddAlert("Error", "Please select a file", "WiCap management select file", AlertManager.ERROR);
                    SetTopControlState(true);
                    return;
                }

                ListViewItem i = syncListView.SelectedItems[0];
                WiCapFileDevice tempDevice = (WiCapFileDevice)syncListView.SelectedItems[0].Tag;

                WiCapServerSyncDialog dialog = new WiCapServerSyncDialog(tempDevice, i.Text);
                dialog.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                dialog.Dispose();
            }
            else if (loginResult == LOGIN_RETURN_FAIL_VAL)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void uploadAllFilesButton_Click(object sender, EventArgs e)
        {
            int loginResult = Users.INSTANCE.LogIn(RESEARCH_RIGHTS);

            // ==== successful login past this point ====
            if (loginResult == LOGIN_RETURN_SUCCESS_VAL)
            {
                // reset logout counter
                GlobalSettings.autoLogoutCounter = DateTime.Now;


                // With no rows, an alert is shown and nothing opens.
                if (syncListView.Items.Count == 0)
                {
                    AlertManager.INSTANCE.AddAlert("Error", "No files to upload", "WiCap management no files to upload", AlertManager.ERROR);
                    SetTopControlState(true);
                    return;
                }

                // The rows are copied to an array first. The main timer keeps running while each
                // modal sync dialog is open and may remove finished rows, so the loop walks the
                // copy instead of the live collection.
                int itemCount = syncListView.Items.Count;
                ListViewItem[] items = syncListView.Items.Cast<ListViewItem>().ToArray();
                for (int i = 0; i < itemCount; i++)
                {
                    ListViewItem item = items[i];
                    WiCapFileDevice tempDevice = (WiCapFileDevice)item.Tag;

                    WiCapServerSyncDialog dialog = new WiCapServerSyncDialog(tempDevice, item.Text);
                    dialog.ShowDialog();
                    dialog.Dispose();
                }
            }
            else if (loginResult == LOGIN_RETURN_FAIL_VAL)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            // Closes the dialog; the designer also makes exitButton the CancelButton, so Escape
            // does the same.
            Close();
        }

        private void SetTopControlState(bool state)
        {
            // Sets Delete, Get and Refresh together, with their bright or dark icons, regardless
            // of mode or selection. Callers follow this with a selection change or a mode switch
            // when they need finer control.
            deleteFileButton.Enabled = state;
            getFileButton.Enabled = state;
            refreshListButton.Enabled = state;

            if (state == true)
            {
                deleteFileButton.BackgroundImage = Properties.Resources.trash_32;
                getFileButton.BackgroundImage = Properties.Resources.file_download_32;
            }
            else
            {
                deleteFileButton.BackgroundImage = Properties.Resources.trash_dark_32;
                getFileButton.BackgroundImage = Properties.Resources.file_download_dark_32;
            }
        }

        // ==== End of Method Definitions ====
    }
}
