/*
 * Shows one stored recording for a patient: it makes sure the recording file and its .nfo, .snp
 * and .cnt companions are available, then builds a WiCapDevice from the file and hosts either a
 * trends or a waveforms sub panel. Loading runs as a chain, GetFileData → GetFileTime →
 * GetSnapshots → GetContinues → UpdatePanel, where each step either uses a local file or sends a
 * request and enables a one-second timer. That timer polls flags on TCPClientGlobals.INSTANCE
 * until the reply arrives or a tick count runs out. Those flags and counters are shared, so each
 * step resets them before sending its request.
 */
using PrideTia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AlvaZo
{
    /// <summary>
    /// The fault indicator, the timeout timers and the sub panels all live here, and the panel
    /// docks to fill its parent.
    /// </summary>
    internal class WiCapHistoricalDataPanel : LiveDataPanelControl
    {
        private PatientListResponse currentPatientListResponse = null;
        private bool archived = false;
        private string dataFileName = "";
        private string dataFilePath = "";

        /// <summary>
        /// Copied from the device in UpdatePanel; UpdatePanel adds it as seconds after histFileTime
        /// to get the end time.
        /// </summary>
        private uint dsn = 0;

        private float initH = 0;
        private float initW = 0;
        private float prevScale = 0;

        private WiCapDevice currentWiCapDevice = null;
        private DeviceFaultViewItem dfvi = null;
        /// <summary>
        /// Both sub panels stay null until UpdatePanel builds them from a device, so a tab click
        /// made earlier attaches nothing.
        /// </summary>
        private WiCapHistoricalVitalsPanel dataPanel = null;
        private WiCapHistoricalWavesPanel wavesPanel = null;

        private System.Windows.Forms.TableLayoutPanel mainTableLayout;
        private System.Windows.Forms.ToolTip toolTipMain;

        private System.Windows.Forms.TableLayoutPanel viewTabsLayout;
        private System.Windows.Forms.Label wavesTab;
        private System.Windows.Forms.Label trendsTab;

        private System.Windows.Forms.Panel activePanel = null;

        /// <summary>
        /// The sub panel now hosted in activePanel; before it is replaced it is always removed and
        /// paused.
        /// </summary>
        private LiveDataPanelControl subPanel = null;

        private System.Windows.Forms.Timer uiTimer;
        private System.Windows.Forms.Timer dataTimeoutTimer;
        private System.Windows.Forms.Timer timeTimeoutTimer;
        private System.Windows.Forms.Timer snapshotsTimeoutTimer;
        private System.Windows.Forms.Timer continuesTimeoutTimer;

        private System.Windows.Forms.TableLayoutPanel topControlTableLayout;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button setTimeButton;
        private System.Windows.Forms.Button redownloadButton;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button viewSnapshotsbutton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel infoBackPanel;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Label startLabel;
        private System.Windows.Forms.Label endLabel;
        private System.Windows.Forms.Label deviceTypeLabel;
        private System.Windows.Forms.Label endTitle;
        private System.Windows.Forms.Label startTitle;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label patientNameLabel;
        private System.Windows.Forms.Label patientIdLabel;
        private System.Windows.Forms.Label patientIdTitleLabel;
        private System.Windows.Forms.Label patientNameTitleLabel;
        private System.Windows.Forms.Label deviceIdLabel;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only stores the inputs; nothing is requested here. The companion files are named by
        /// changing the extension of dataFileNameIn and are looked up in the same temp folder.
        /// currentPatientListResponseIn is read in Load without a null check.
        /// </summary>
        internal WiCapHistoricalDataPanel(string dataFileNameIn, PatientListResponse currentPatientListResponseIn, bool archivedIn)
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;

            this.dataFileName = dataFileNameIn;
            this.dataFilePath = Program.COMMON_CLIENT_TEMP_PATH + dataFileNameIn;
            this.currentPatientListResponse = currentPatientListResponseIn;
            this.archived = archivedIn;
        }

        private void WiCapHistoricalDataPanel_Load(object sender, EventArgs e)
        {
            UIHelper.UpdatePatientInfo(currentPatientListResponse.patientID, currentPatientListResponse.firstName, currentPatientListResponse.middleName, currentPatientListResponse.lastName, patientIdLabel, patientNameLabel);

            initH = this.Height;
            initW = this.Width;

            // The indicator goes into toolbar column 8, which the designer layout leaves empty. It
            // is added before GetFileData because every later step relabels it.
            dfvi = new DeviceFaultViewItem(255, false, false, UIHelper.Grey_150_150_150);
            this.topControlTableLayout.Controls.Add(dfvi, 8, 0);

            GetFileData();

            //Start UI timer
            uiTimer.Enabled = true;
        }

        /// <summary>
        /// histFileTime counts seconds from the Helper.GetUnixStartTime base. Converting that
        /// instant to local time and subtracting the base gives the same instant in local seconds.
        /// For example, with a UTC base and a local zone two hours ahead, 1000 becomes 8200.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            TimeSpan diffResult;
            DateTime unixStartTime = Helper.GetUnixStartTime();

            unixStartTime = unixStartTime.AddSeconds(TCPClientGlobals.INSTANCE.histFileTime);
            diffResult = unixStartTime.ToLocalTime() - Helper.GetUnixStartTime();
            WiCapUIHelper.PrintButtonClicked(false, this.dataFilePath, currentPatientListResponse.patientID, currentPatientListResponse.firstName, currentPatientListResponse.middleName, currentPatientListResponse.lastName, (long)diffResult.TotalSeconds);
        }

        private void viewSnapshotsbutton_Click(object sender, EventArgs e)
        {
            WiCapUIHelper.ViewSnapshotsButtonClicked(currentWiCapDevice);
        }

        /// <summary>
        /// Only the main data file is deleted, so the chain restarts from the server download. Any
        /// .snp or .cnt file already present is reused by GetSnapshots and GetContinues. The
        /// current sub panel is detached first so it doesn't keep showing data that is about to be
        /// replaced.
        /// </summary>
        private void redownloadButton_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(trendsTab, true);
            UIHelper.UpdateTabLabels(wavesTab, false);

            if (subPanel != null)
            {
                if (activePanel.Controls.Contains(subPanel))
                {
                    activePanel.Controls.Remove(subPanel);
                }
                subPanel.Pause();
            }

            // If the delete fails, GetFileData would just find the old file again, so the code
            // shows fault 10 and stops.
            if (FileIO.SafeDelete(this.dataFilePath))
            {
                GetFileData();
                redownloadButton.Enabled = false;
                redownloadButton.BackgroundImage = Properties.Resources.file_download_dark_32;
            }
            else
            {
                dfvi.UpdateFaultItemLabeling(10, true);
                dfvi.StartBlinking();
            }
        }

        private void setTimeButton_Click(object sender, EventArgs e)
        {
            // After an OK, the time is requested again. Because the companion files now exist, the
            // chain quickly reaches UpdatePanel, which rebuilds both sub panels with the new start
            // and end times.
            if (UIHelper.SetFileTimeButtonClicked(FileIO.SafeChangeExtension(this.dataFileName, ".nfo"), this.archived) == DialogResult.OK)
            {
                trendsTab_Click(sender, e);
                GetFileTime();
            }
        }

        private void trendsTab_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(trendsTab, true);
            UIHelper.UpdateTabLabels(wavesTab, false);

            ChangeTab(0);
        }

        private void wavesTab_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(trendsTab, false);
            UIHelper.UpdateTabLabels(wavesTab, true);

            ChangeTab(1);
        }

        /// <summary>
        /// An unknown tabChoice leaves subPanel as it was, so that panel is unpaused and added
        /// back.
        /// </summary>
        private void ChangeTab(int tabChoice)
        {
            if (subPanel != null)
            {
                if (activePanel.Controls.Contains(subPanel))
                {
                    activePanel.Controls.Remove(subPanel);
                }
                subPanel.Pause();
            }

            switch (tabChoice)
            {
                case 0: subPanel = dataPanel; break;
                case 1: subPanel = wavesPanel; break;
            }
            if (subPanel != null)
            {
                subPanel.UnPause();
                activePanel.Controls.Add(subPanel);
            }
        }

        /// <summary>
        /// A 1000 ms tick. The stop flag turns this timer off for good. While paused, a tick
        /// returns before the counter moves, so paused time never counts toward the timeout. The
        /// counter starts at 0 in GetFileData, so the error shows on the 31st tick without a reply,
        /// about 31 seconds.
        /// </summary>
        private void dataTimeoutTimer_Tick(object sender, EventArgs e)
        {
            if (LiveDataPanelControl.stopGraphThreads)
            {
                dataTimeoutTimer.Enabled = false;
                return;
            }
            else if (LiveDataPanelControl.pauseGraphThreads)
            {
                return;
            }
            if (TCPClientGlobals.INSTANCE.fileContentsReceived)
            {
                GetFileTime();
            }
            else
            {
                TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout++;
                if (TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout > 30)
                {
                    dataTimeoutTimer.Enabled = false;
                    DisplayTimeoutError();
                }
            }
        }

        /// <summary>
        /// Same pattern as the data timer, but it watches histFileTimeReceived and gives up on the
        /// 11th tick. On timeout it shows the retry dialog instead of moving on.
        /// </summary>
        private void timeTimeoutTimer_Tick(object sender, EventArgs e)
        {
            if (LiveDataPanelControl.stopGraphThreads)
            {
                timeTimeoutTimer.Enabled = false;
                return;
            }
            else if (LiveDataPanelControl.pauseGraphThreads)
            {
                return;
            }
            if (TCPClientGlobals.INSTANCE.histFileTimeReceived)
            {
                GetSnapshots();
            }
            else
            {
                TCPClientGlobals.INSTANCE.histTimeReceivedTimeout++;
                if (TCPClientGlobals.INSTANCE.histTimeReceivedTimeout > 10)
                {
                    timeTimeoutTimer.Enabled = false;
                    DisplayTimeoutError();
                }
            }
        }

        /// <summary>
        /// Unlike the data and time steps, a missing snapshot reply does not stop loading. After
        /// the 11th tick the chain moves on to GetContinues without an error.
        /// </summary>
        private void snapshotsTimeoutTimer_Tick(object sender, EventArgs e)
        {
            if (LiveDataPanelControl.stopGraphThreads)
            {
                snapshotsTimeoutTimer.Enabled = false;
                return;
            }
            else if (LiveDataPanelControl.pauseGraphThreads)
            {
                return;
            }
            if (TCPClientGlobals.INSTANCE.fileContentsReceived)
            {
                GetContinues();
            }
            else
            {
                TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout++;
                if (TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout > 10)
                {
                    snapshotsTimeoutTimer.Enabled = false;
                    GetContinues();
                }
            }
        }

        /// <summary>
        /// The last step also moves on when it times out, so UpdatePanel runs whether or not the
        /// .cnt file arrived.
        /// </summary>
        private void continuesTimeoutTimer_Tick(object sender, EventArgs e)
        {
            if (LiveDataPanelControl.stopGraphThreads)
            {
                continuesTimeoutTimer.Enabled = false;
                return;
            }
            else if (LiveDataPanelControl.pauseGraphThreads)
            {
                return;
            }

            if (TCPClientGlobals.INSTANCE.fileContentsReceived)
            {
                UpdatePanel();
            }
            else
            {
                TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout++;
                if (TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout > 10)
                {
                    continuesTimeoutTimer.Enabled = false;
                    UpdatePanel();
                }
            }
        }

        private void GetFileData()
        {
            //NOTE: Since file name does not change we can assume everything is fine if we already have a local copy
            if (System.IO.File.Exists(this.dataFilePath))
            {
                GetFileTime();
            }
            else
            {
                dfvi.UpdateFaultItemLabeling(1, false);
                dfvi.StopBlinking();

                // The shared flag and counter are cleared before the request is sent, so a value
                // left from an earlier transfer can't satisfy the first poll. The request starts
                // at chunk offset 0.
                TCPClientGlobals.INSTANCE.fileContentsReceived = false;
                TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer = 0;

                TCPClientProcessVitals.CreateAndSendProtoHistoricalVitalRequestMessage(TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer, this.dataFileName);

                this.dataTimeoutTimer.Enabled = true;
            }
        }

        /// <summary>
        /// This is reached from the data tick, from GetFileData when the file exists, and from the
        /// set-time click. It turns the data timer off so a later tick can't call it again. The
        /// .nfo request passes 0 and false and carries the archived flag.
        /// </summary>
        private void GetFileTime()
        {
            this.dataTimeoutTimer.Enabled = false;

            dfvi.UpdateFaultItemLabeling(11, false);
            dfvi.StopBlinking();

            TCPClientGlobals.INSTANCE.histFileTimeReceived = false;
            TCPClientGlobals.INSTANCE.histTimeReceivedTimeout = 0;
            TCPClientGlobals.INSTANCE.histFileTime = 0;

            TCPClientProcessPatient.CreateAndSendNfoGetSetTimeMessage(FileIO.SafeChangeExtension(this.dataFileName, ".nfo"), 0, this.archived, false);

            this.timeTimeoutTimer.Enabled = true;
        }

        private void GetSnapshots()
        {
            this.timeTimeoutTimer.Enabled = false;
            // These locals hide the fields of the same name, so this.dataFilePath keeps pointing
            // at the main data file.
            string dataFileName = FileIO.SafeChangeExtension(this.dataFileName, ".snp");
            string dataFilePath = Program.COMMON_CLIENT_TEMP_PATH + dataFileName;

            if (System.IO.File.Exists(dataFilePath))
            {
                GetContinues();
            }
            else
            {
                dfvi.UpdateFaultItemLabeling(2, false);
                dfvi.StopBlinking();

                TCPClientGlobals.INSTANCE.fileContentsReceived = false;
                TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer = 0;

                TCPClientProcessVitals.CreateAndSendProtoHistoricalVitalRequestMessage(TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer, dataFileName);

                this.snapshotsTimeoutTimer.Enabled = true;
            }
        }

        private void GetContinues()
        {
            this.snapshotsTimeoutTimer.Enabled = false;
            string dataFileName = FileIO.SafeChangeExtension(this.dataFileName, ".cnt");
            string dataFilePath = Program.COMMON_CLIENT_TEMP_PATH + dataFileName;

            if (System.IO.File.Exists(dataFilePath))
            {
                UpdatePanel();
            }
            else
            {
                dfvi.UpdateFaultItemLabeling(3, false);
                dfvi.StopBlinking();

                // The .snp and .cnt requests reuse the same shared flag and counter as the main
                // file. Each reset here starts a fresh 11-tick window for this step alone.
                TCPClientGlobals.INSTANCE.fileContentsReceived = false;
                TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer = 0;

                TCPClientProcessVitals.CreateAndSendProtoHistoricalVitalRequestMessage(TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer, dataFileName);

                this.continuesTimeoutTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Every caller turns its own timer off before calling. A WinForms timer keeps ticking
        /// while a modal dialog is open, so otherwise ticks would keep counting and could open a
        /// second dialog. Yes restarts the whole chain. Any other answer shows fault 0 and enables
        /// the redownload button.
        /// </summary>
        private void DisplayTimeoutError()
        {
            AlertTwoOptionDialog alertDialog = new AlertTwoOptionDialog("Error", "There was an error getting the data. Try again?", "Wvsm2 historical data retrieval error", AlertManager.ERROR);
            DialogResult choice = alertDialog.ShowDialog();
            if (choice == DialogResult.Yes)
            {
                GetFileData();
            }
            else
            {
                dfvi.UpdateFaultItemLabeling(0, true);
                dfvi.StartBlinking();

                redownloadButton.Enabled = true;
                redownloadButton.BackgroundImage = Properties.Resources.file_download_32;
            }
        }

        /// <summary>
        /// Each second, the set-time button is refreshed from whether the file time has arrived.
        /// This timer stops only when the stop flag is set.
        /// </summary>
        private void uiTimer_Tick(object sender, EventArgs e)
        {
            if (LiveDataPanelControl.stopGraphThreads)
            {
                uiTimer.Enabled = false;
                return;
            }
            else if (LiveDataPanelControl.pauseGraphThreads)
            {
                return;
            }

            UIHelper.UpdateSetNfoFileButton(setTimeButton, TCPClientGlobals.INSTANCE.histFileTimeReceived);
        }

        /// <summary>
        /// This may be reached from a timeout, so all four timeout timers are turned off first; a
        /// late tick then can't run a step again. The device is always built from the main data
        /// file. A null result shows fault 9 but still enables the redownload button and sets
        /// shouldCloseDialog.
        /// </summary>
        public void UpdatePanel()
        {
            dfvi.UpdateFaultItemLabeling(8, false);
            dfvi.StopBlinking();

            this.dataTimeoutTimer.Enabled = false;
            this.timeTimeoutTimer.Enabled = false;
            this.snapshotsTimeoutTimer.Enabled = false;
            this.continuesTimeoutTimer.Enabled = false;

            this.currentWiCapDevice = WiCapDevice.CreateFromFile(this.dataFilePath);
            if (this.currentWiCapDevice != null)
            {
                this.dsn = this.currentWiCapDevice.dsn;

                UIHelper.UpdateDeviceIdAndColor(this.currentWiCapDevice, deviceIdLabel);
                UIHelper.UpdatePatientInfo(currentPatientListResponse.patientID, currentPatientListResponse.firstName, currentPatientListResponse.middleName, currentPatientListResponse.lastName, patientIdLabel, patientNameLabel);

                DateTime unixStartTime = Helper.GetUnixStartTime();
                unixStartTime = unixStartTime.AddSeconds(TCPClientGlobals.INSTANCE.histFileTime);
                this.startLabel.Text = String.Format("{0:yyyy-MM-dd HH:mm:ss}", unixStartTime.ToLocalTime());
                unixStartTime = Helper.GetUnixStartTime();
                // The end time is start plus dsn seconds. For example, histFileTime 1000 and dsn
                // 60 show an end one minute after the start.
                unixStartTime = unixStartTime.AddSeconds(TCPClientGlobals.INSTANCE.histFileTime + this.currentWiCapDevice.dsn);
                this.endLabel.Text = String.Format("{0:yyyy-MM-dd HH:mm:ss}", unixStartTime.ToLocalTime());

                UIHelper.UpdateSetNfoFileButton(setTimeButton, true);
                // The snapshot button is enabled only when the device reports at least one
                // snapshot.
                this.viewSnapshotsbutton.Enabled = (this.currentWiCapDevice.snapshotCount > 0);

                // New sub panels are built on every call, so a redownload or a set-time change
                // replaces the old ones. Trends becomes the hosted view.
                this.dataPanel = new WiCapHistoricalVitalsPanel(this.currentWiCapDevice, this.dataFilePath);
                this.wavesPanel = new WiCapHistoricalWavesPanel(this.currentWiCapDevice, this.dataFilePath, this.currentPatientListResponse);

                if (subPanel != null)
                {
                    if (activePanel.Controls.Contains(subPanel))
                    {
                        activePanel.Controls.Remove(subPanel);
                    }
                    subPanel.Pause();
                }

                this.subPanel = this.dataPanel;

                if (subPanel != null)
                {
                    subPanel.UnPause();
                    activePanel.Controls.Add(subPanel);
                }
            }
            else
            {
                dfvi.UpdateFaultItemLabeling(9, true);
                dfvi.StartBlinking();
            }
            HistoricalDataPanel.shouldCloseDialog = true;
            redownloadButton.Enabled = true;
            redownloadButton.BackgroundImage = Properties.Resources.file_download_32;
        }

        /// <summary>
        /// components owns the tooltip and all five timers, so disposing it stops and frees them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The main layout has four rows: toolbar, device info, tab strip, and activePanel, which
        /// fills the rest. The toolbar alternates buttons with 10-pixel separator columns and
        /// leaves column 8 for the fault indicator. The four timeout timers start disabled at 1000
        /// ms, while uiTimer starts enabled. The set-time and redownload buttons start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.infoBackPanel = new System.Windows.Forms.TableLayoutPanel();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.startLabel = new System.Windows.Forms.Label();
            this.endLabel = new System.Windows.Forms.Label();
            this.deviceTypeLabel = new System.Windows.Forms.Label();
            this.endTitle = new System.Windows.Forms.Label();
            this.startTitle = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.patientNameLabel = new System.Windows.Forms.Label();
            this.patientIdLabel = new System.Windows.Forms.Label();
            this.patientIdTitleLabel = new System.Windows.Forms.Label();
            this.patientNameTitleLabel = new System.Windows.Forms.Label();
            this.deviceIdLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.topControlTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.viewSnapshotsbutton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.setTimeButton = new System.Windows.Forms.Button();
            this.redownloadButton = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.printButton = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.activePanel = new System.Windows.Forms.Panel();
            this.viewTabsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.wavesTab = new System.Windows.Forms.Label();
            this.trendsTab = new System.Windows.Forms.Label();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.uiTimer = new System.Windows.Forms.Timer(this.components);
            this.dataTimeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.timeTimeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.snapshotsTimeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.continuesTimeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.mainTableLayout.SuspendLayout();
            this.infoBackPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.topControlTableLayout.SuspendLayout();
            this.viewTabsLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.mainTableLayout.ColumnCount = 1;
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayout.Controls.Add(this.infoBackPanel, 0, 1);
            this.mainTableLayout.Controls.Add(this.topControlTableLayout, 0, 0);
            this.mainTableLayout.Controls.Add(this.activePanel, 0, 3);
            this.mainTableLayout.Controls.Add(this.viewTabsLayout, 0, 2);
            this.mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayout.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 4;
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayout.Size = new System.Drawing.Size(1317, 714);
            this.mainTableLayout.TabIndex = 1;
            // 
            // infoBackPanel
            // 
            this.infoBackPanel.BackColor = System.Drawing.Color.Black;
            this.infoBackPanel.ColumnCount = 3;
            this.infoBackPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.infoBackPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.infoBackPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.infoBackPanel.Controls.Add(this.infoPanel, 0, 1);
            this.infoBackPanel.Controls.Add(this.label3, 0, 0);
            this.infoBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoBackPanel.Location = new System.Drawing.Point(4, 45);
            this.infoBackPanel.Margin = new System.Windows.Forms.Padding(4);
            this.infoBackPanel.Name = "infoBackPanel";
            this.infoBackPanel.RowCount = 2;
            this.infoBackPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.infoBackPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.infoBackPanel.Size = new System.Drawing.Size(1309, 108);
            this.infoBackPanel.TabIndex = 97;
            // 
            // infoPanel
            // 
            this.infoPanel.BackColor = System.Drawing.Color.Black;
            this.infoBackPanel.SetColumnSpan(this.infoPanel, 3);
            this.infoPanel.Controls.Add(this.startLabel);
            this.infoPanel.Controls.Add(this.endLabel);
            this.infoPanel.Controls.Add(this.deviceTypeLabel);
            this.infoPanel.Controls.Add(this.endTitle);
            this.infoPanel.Controls.Add(this.startTitle);
            this.infoPanel.Controls.Add(this.panel3);
            this.infoPanel.Controls.Add(this.patientNameLabel);
            this.infoPanel.Controls.Add(this.patientIdLabel);
            this.infoPanel.Controls.Add(this.patientIdTitleLabel);
            this.infoPanel.Controls.Add(this.patientNameTitleLabel);
            this.infoPanel.Controls.Add(this.deviceIdLabel);
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoPanel.Location = new System.Drawing.Point(6, 21);
            this.infoPanel.Margin = new System.Windows.Forms.Padding(6);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(1297, 81);
            this.infoPanel.TabIndex = 0;
            // 
            // startLabel
            // 
            this.startLabel.AutoEllipsis = true;
            this.startLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.startLabel.Location = new System.Drawing.Point(348, 57);
            this.startLabel.Margin = new System.Windows.Forms.Padding(0);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(167, 20);
            this.startLabel.TabIndex = 102;
            this.startLabel.Text = "---";
            this.startLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // endLabel
            // 
            this.endLabel.AutoEllipsis = true;
            this.endLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.endLabel.Location = new System.Drawing.Point(613, 55);
            this.endLabel.Margin = new System.Windows.Forms.Padding(0);
            this.endLabel.Name = "endLabel";
            this.endLabel.Size = new System.Drawing.Size(167, 20);
            this.endLabel.TabIndex = 100;
            this.endLabel.Text = "---";
            this.endLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceTypeLabel
            // 
            this.deviceTypeLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceTypeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.deviceTypeLabel.Location = new System.Drawing.Point(140, 32);
            this.deviceTypeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            this.deviceTypeLabel.Size = new System.Drawing.Size(90, 19);
            this.deviceTypeLabel.TabIndex = 98;
            this.deviceTypeLabel.Text = "WiCap";
            this.deviceTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // endTitle
            // 
            this.endTitle.AutoSize = true;
            this.endTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.endTitle.Location = new System.Drawing.Point(525, 58);
            this.endTitle.Margin = new System.Windows.Forms.Padding(0);
            this.endTitle.Name = "endTitle";
            this.endTitle.Size = new System.Drawing.Size(79, 16);
            this.endTitle.TabIndex = 99;
            this.endTitle.Text = "End Time:";
            this.endTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // startTitle
            // 
            this.startTitle.AutoSize = true;
            this.startTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.startTitle.Location = new System.Drawing.Point(248, 59);
            this.startTitle.Margin = new System.Windows.Forms.Padding(0);
            this.startTitle.Name = "startTitle";
            this.startTitle.Size = new System.Drawing.Size(88, 16);
            this.startTitle.TabIndex = 101;
            this.startTitle.Text = "Start Time:";
            this.startTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.panel3.Location = new System.Drawing.Point(233, 5);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(5, 71);
            this.panel3.TabIndex = 99;
            // 
            // patientNameLabel
            // 
            this.patientNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.patientNameLabel.AutoEllipsis = true;
            this.patientNameLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.patientNameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.patientNameLabel.Location = new System.Drawing.Point(348, 30);
            this.patientNameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.patientNameLabel.Name = "patientNameLabel";
            this.patientNameLabel.Size = new System.Drawing.Size(867, 20);
            this.patientNameLabel.TabIndex = 86;
            this.patientNameLabel.Text = "---";
            this.patientNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // patientIdLabel
            // 
            this.patientIdLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.patientIdLabel.AutoEllipsis = true;
            this.patientIdLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.patientIdLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.patientIdLabel.Location = new System.Drawing.Point(348, 4);
            this.patientIdLabel.Margin = new System.Windows.Forms.Padding(0);
            this.patientIdLabel.Name = "patientIdLabel";
            this.patientIdLabel.Size = new System.Drawing.Size(867, 20);
            this.patientIdLabel.TabIndex = 82;
            this.patientIdLabel.Text = "---";
            this.patientIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // patientIdTitleLabel
            // 
            this.patientIdTitleLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.patientIdTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.patientIdTitleLabel.Location = new System.Drawing.Point(248, 4);
            this.patientIdTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.patientIdTitleLabel.Name = "patientIdTitleLabel";
            this.patientIdTitleLabel.Size = new System.Drawing.Size(99, 20);
            this.patientIdTitleLabel.TabIndex = 88;
            this.patientIdTitleLabel.Text = "Patient ID:";
            this.patientIdTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // patientNameTitleLabel
            // 
            this.patientNameTitleLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.patientNameTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.patientNameTitleLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.patientNameTitleLabel.Location = new System.Drawing.Point(248, 30);
            this.patientNameTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.patientNameTitleLabel.Name = "patientNameTitleLabel";
            this.patientNameTitleLabel.Size = new System.Drawing.Size(99, 20);
            this.patientNameTitleLabel.TabIndex = 89;
            this.patientNameTitleLabel.Text = "Name:";
            this.patientNameTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceIdLabel
            // 
            this.deviceIdLabel.Font = new System.Drawing.Font("Verdana", 40F, System.Drawing.FontStyle.Bold);
            this.deviceIdLabel.ForeColor = System.Drawing.Color.Lime;
            this.deviceIdLabel.Location = new System.Drawing.Point(10, 0);
            this.deviceIdLabel.Margin = new System.Windows.Forms.Padding(0);
            this.deviceIdLabel.Name = "deviceIdLabel";
            this.deviceIdLabel.Size = new System.Drawing.Size(157, 81);
            this.deviceIdLabel.TabIndex = 78;
            this.deviceIdLabel.Text = "--";
            this.deviceIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.infoBackPanel.SetColumnSpan(this.label3, 3);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label3.Size = new System.Drawing.Size(1309, 15);
            this.label3.TabIndex = 86;
            this.label3.Text = "DEVICE INFORMATION";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // topControlTableLayout
            // 
            this.topControlTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.topControlTableLayout.ColumnCount = 10;
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topControlTableLayout.Controls.Add(this.panel2, 3, 0);
            this.topControlTableLayout.Controls.Add(this.viewSnapshotsbutton, 2, 0);
            this.topControlTableLayout.Controls.Add(this.panel1, 7, 0);
            this.topControlTableLayout.Controls.Add(this.setTimeButton, 6, 0);
            this.topControlTableLayout.Controls.Add(this.redownloadButton, 4, 0);
            this.topControlTableLayout.Controls.Add(this.panel9, 5, 0);
            this.topControlTableLayout.Controls.Add(this.printButton, 0, 0);
            this.topControlTableLayout.Controls.Add(this.panel12, 1, 0);
            this.topControlTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topControlTableLayout.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.topControlTableLayout.Location = new System.Drawing.Point(3, 3);
            this.topControlTableLayout.Name = "topControlTableLayout";
            this.topControlTableLayout.RowCount = 1;
            this.topControlTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topControlTableLayout.Size = new System.Drawing.Size(1311, 35);
            this.topControlTableLayout.TabIndex = 96;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(135, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 29);
            this.panel2.TabIndex = 22;
            // 
            // viewSnapshotsbutton
            // 
            this.viewSnapshotsbutton.BackgroundImage = global::AlvaZo.Properties.Resources.snap_image_32;
            this.viewSnapshotsbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.viewSnapshotsbutton.FlatAppearance.BorderSize = 0;
            this.viewSnapshotsbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewSnapshotsbutton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.viewSnapshotsbutton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.viewSnapshotsbutton.Location = new System.Drawing.Point(74, 3);
            this.viewSnapshotsbutton.Name = "viewSnapshotsbutton";
            this.viewSnapshotsbutton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.viewSnapshotsbutton.Size = new System.Drawing.Size(55, 29);
            this.viewSnapshotsbutton.TabIndex = 21;
            this.viewSnapshotsbutton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.viewSnapshotsbutton, "View Snapshots");
            this.viewSnapshotsbutton.UseVisualStyleBackColor = true;
            this.viewSnapshotsbutton.Click += new System.EventHandler(this.viewSnapshotsbutton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(277, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(4, 29);
            this.panel1.TabIndex = 20;
            // 
            // setTimeButton
            // 
            this.setTimeButton.BackgroundImage = global::AlvaZo.Properties.Resources.date_time_dark_32;
            this.setTimeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.setTimeButton.Enabled = false;
            this.setTimeButton.FlatAppearance.BorderSize = 0;
            this.setTimeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.setTimeButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.setTimeButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.setTimeButton.Location = new System.Drawing.Point(216, 3);
            this.setTimeButton.Name = "setTimeButton";
            this.setTimeButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.setTimeButton.Size = new System.Drawing.Size(55, 29);
            this.setTimeButton.TabIndex = 19;
            this.setTimeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.setTimeButton, "Set File\r\nDate and Time");
            this.setTimeButton.UseVisualStyleBackColor = true;
            this.setTimeButton.Click += new System.EventHandler(this.setTimeButton_Click);
            // 
            // redownloadButton
            // 
            this.redownloadButton.BackgroundImage = global::AlvaZo.Properties.Resources.file_download_dark_32;
            this.redownloadButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.redownloadButton.Enabled = false;
            this.redownloadButton.FlatAppearance.BorderSize = 0;
            this.redownloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.redownloadButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.redownloadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.redownloadButton.Location = new System.Drawing.Point(145, 3);
            this.redownloadButton.Name = "redownloadButton";
            this.redownloadButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.redownloadButton.Size = new System.Drawing.Size(55, 29);
            this.redownloadButton.TabIndex = 18;
            this.redownloadButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.redownloadButton, "Redownload from Manager");
            this.redownloadButton.UseVisualStyleBackColor = true;
            this.redownloadButton.Click += new System.EventHandler(this.redownloadButton_Click);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(206, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(4, 29);
            this.panel9.TabIndex = 13;
            // 
            // printButton
            // 
            this.printButton.BackgroundImage = global::AlvaZo.Properties.Resources.print_32;
            this.printButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.printButton.FlatAppearance.BorderSize = 0;
            this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.printButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.printButton.Location = new System.Drawing.Point(3, 3);
            this.printButton.Name = "printButton";
            this.printButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.printButton.Size = new System.Drawing.Size(55, 29);
            this.printButton.TabIndex = 0;
            this.printButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.printButton, "Print/Export PDF");
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(64, 3);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(4, 29);
            this.panel12.TabIndex = 10;
            // 
            // activePanel
            // 
            this.activePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activePanel.Location = new System.Drawing.Point(4, 182);
            this.activePanel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.activePanel.Name = "activePanel";
            this.activePanel.Size = new System.Drawing.Size(1309, 532);
            this.activePanel.TabIndex = 95;
            // 
            // viewTabsLayout
            // 
            this.viewTabsLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.viewTabsLayout.ColumnCount = 5;
            this.viewTabsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.viewTabsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.viewTabsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.viewTabsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.viewTabsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.viewTabsLayout.Controls.Add(this.wavesTab, 1, 0);
            this.viewTabsLayout.Controls.Add(this.trendsTab, 0, 0);
            this.viewTabsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTabsLayout.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewTabsLayout.Location = new System.Drawing.Point(4, 161);
            this.viewTabsLayout.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.viewTabsLayout.Name = "viewTabsLayout";
            this.viewTabsLayout.RowCount = 1;
            this.viewTabsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.viewTabsLayout.Size = new System.Drawing.Size(1309, 21);
            this.viewTabsLayout.TabIndex = 94;
            // 
            // wavesTab
            // 
            this.wavesTab.AutoSize = true;
            this.wavesTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.wavesTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wavesTab.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wavesTab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(126)))), ((int)(((byte)(121)))));
            this.wavesTab.Location = new System.Drawing.Point(264, 2);
            this.wavesTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.wavesTab.Name = "wavesTab";
            this.wavesTab.Size = new System.Drawing.Size(255, 17);
            this.wavesTab.TabIndex = 81;
            this.wavesTab.Text = "WAVEFORMS";
            this.wavesTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wavesTab.Click += new System.EventHandler(this.wavesTab_Click);
            // 
            // trendsTab
            // 
            this.trendsTab.AutoSize = true;
            this.trendsTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(127)))), ((int)(((byte)(113)))));
            this.trendsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendsTab.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trendsTab.ForeColor = System.Drawing.Color.White;
            this.trendsTab.Location = new System.Drawing.Point(3, 2);
            this.trendsTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trendsTab.Name = "trendsTab";
            this.trendsTab.Size = new System.Drawing.Size(255, 17);
            this.trendsTab.TabIndex = 80;
            this.trendsTab.Text = "TRENDS";
            this.trendsTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.trendsTab.Click += new System.EventHandler(this.trendsTab_Click);
            // 
            // uiTimer
            // 
            this.uiTimer.Enabled = true;
            this.uiTimer.Interval = 1000;
            this.uiTimer.Tick += new System.EventHandler(this.uiTimer_Tick);
            // 
            // dataTimeoutTimer
            // 
            this.dataTimeoutTimer.Interval = 1000;
            this.dataTimeoutTimer.Tick += new System.EventHandler(this.dataTimeoutTimer_Tick);
            // 
            // timeTimeoutTimer
            // 
            this.timeTimeoutTimer.Interval = 1000;
            this.timeTimeoutTimer.Tick += new System.EventHandler(this.timeTimeoutTimer_Tick);
            // 
            // snapshotsTimeoutTimer
            // 
            this.snapshotsTimeoutTimer.Interval = 1000;
            this.snapshotsTimeoutTimer.Tick += new System.EventHandler(this.snapshotsTimeoutTimer_Tick);
            // 
            // continuesTimeoutTimer
            // 
            this.continuesTimeoutTimer.Interval = 1000;
            this.continuesTimeoutTimer.Tick += new System.EventHandler(this.continuesTimeoutTimer_Tick);
            // 
            // WiCapHistoricalDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.mainTableLayout);
            this.Name = "WiCapHistoricalDataPanel";
            this.Size = new System.Drawing.Size(1317, 714);
            this.Load += new System.EventHandler(this.WiCapHistoricalDataPanel_Load);
            this.mainTableLayout.ResumeLayout(false);
            this.infoBackPanel.ResumeLayout(false);
            this.infoBackPanel.PerformLayout();
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            this.topControlTableLayout.ResumeLayout(false);
            this.viewTabsLayout.ResumeLayout(false);
            this.viewTabsLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
