using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Description:
    ///     The Historical Data View's panel for a WVSM data file of a patient (file type 0), the WVSM counterpart of
    ///     WiCapHistoricalDataPanel: downloads the .dat file from the Manager into the temp folder (unless it is
    ///     there already) and the file's start time from its .nfo file, then shows the device and patient, the
    ///     start and end times, and the file's trends (WvsmHistoricalVitalsPanel) and waveforms
    ///     (WvsmHistoricalWavesPanel) on two tabs. The file can be printed, downloaded again and given another time.
    /// </summary>
    internal class WvsmHistoricalDataPanel : LiveDataPanelControl
    {
        private PatientListResponse currentPatientListResponse = null;
        private bool archived = false;
        private string dataFileName = "";
        private string dataFilePath = "";

        private WvsmDevice currentWvsmDevice = null;
        private DeviceFaultViewItem dfvi = null;
        private WvsmHistoricalVitalsPanel dataPanel = null;
        private WvsmHistoricalWavesPanel wavesPanel = null;
        private LiveDataPanelControl subPanel = null;

        internal WvsmHistoricalDataPanel(string dataFileNameIn, PatientListResponse currentPatientListResponseIn, bool archivedIn)
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;

            this.dataFileName = dataFileNameIn;
            this.dataFilePath = Program.COMMON_CLIENT_TEMP_PATH + dataFileNameIn;
            this.currentPatientListResponse = currentPatientListResponseIn;
            this.archived = archivedIn;
        }

        private void WvsmHistoricalDataPanel_Load(object sender, EventArgs e)
        {
            UIHelper.UpdatePatientInfo(currentPatientListResponse.patientID, currentPatientListResponse.firstName, currentPatientListResponse.middleName, currentPatientListResponse.lastName, patientIdLabel, patientNameLabel);

            dfvi = new DeviceFaultViewItem(255, false, false, UIHelper.Grey_150_150_150);
            this.topControlTableLayout.Controls.Add(dfvi, 6, 0);

            GetFileData();

            uiTimer.Enabled = true;
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            DateTime unixStartTime = Helper.GetUnixStartTime().AddSeconds(TCPClientGlobals.INSTANCE.histFileTime);
            TimeSpan diffResult = unixStartTime.ToLocalTime() - Helper.GetUnixStartTime();
            WvsmUIHelper.PrintButtonClicked(false, this.dataFilePath, currentPatientListResponse.patientID, currentPatientListResponse.firstName, currentPatientListResponse.middleName, currentPatientListResponse.lastName, (long)diffResult.TotalSeconds);
        }

        private void redownloadButton_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(trendsTab, true);
            UIHelper.UpdateTabLabels(wavesTab, false);
            RemoveSubPanel();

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
            ShowSubPanel(dataPanel);
        }

        private void wavesTab_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(trendsTab, false);
            UIHelper.UpdateTabLabels(wavesTab, true);
            ShowSubPanel(wavesPanel);
        }

        private void RemoveSubPanel()
        {
            if (subPanel != null)
            {
                if (activePanel.Controls.Contains(subPanel))
                {
                    activePanel.Controls.Remove(subPanel);
                }
                subPanel.Pause();
            }
        }

        private void ShowSubPanel(LiveDataPanelControl panel)
        {
            RemoveSubPanel();
            subPanel = panel;
            if (subPanel != null)
            {
                subPanel.UnPause();
                activePanel.Controls.Add(subPanel);
            }
        }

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
                UpdatePanel();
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

                TCPClientGlobals.INSTANCE.fileContentsReceived = false;
                TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer = 0;

                TCPClientProcessVitals.CreateAndSendProtoHistoricalVitalRequestMessage(TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer, this.dataFileName);

                this.dataTimeoutTimer.Enabled = true;
            }
        }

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

        private void DisplayTimeoutError()
        {
            AlertTwoOptionDialog alertDialog = new AlertTwoOptionDialog("Error", "There was an error getting the data. Try again?", "Wvsm historical data retrieval error", AlertManager.ERROR);
            if (alertDialog.ShowDialog() == DialogResult.Yes)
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

        internal void UpdatePanel()
        {
            dfvi.UpdateFaultItemLabeling(8, false);
            dfvi.StopBlinking();

            this.dataTimeoutTimer.Enabled = false;
            this.timeTimeoutTimer.Enabled = false;

            this.currentWvsmDevice = WvsmDevice.CreateFromFile(this.dataFilePath);
            if (this.currentWvsmDevice != null)
            {
                UIHelper.UpdateDeviceIdAndColor(this.currentWvsmDevice, deviceIdLabel);
                UIHelper.UpdatePatientInfo(currentPatientListResponse.patientID, currentPatientListResponse.firstName, currentPatientListResponse.middleName, currentPatientListResponse.lastName, patientIdLabel, patientNameLabel);

                DateTime unixStartTime = Helper.GetUnixStartTime().AddSeconds(TCPClientGlobals.INSTANCE.histFileTime);
                this.startLabel.Text = String.Format("{0:yyyy-MM-dd HH:mm:ss}", unixStartTime.ToLocalTime());
                this.endLabel.Text = String.Format("{0:yyyy-MM-dd HH:mm:ss}", unixStartTime.AddSeconds(this.currentWvsmDevice.dsn).ToLocalTime());

                UIHelper.UpdateSetNfoFileButton(setTimeButton, true);

                this.dataPanel = new WvsmHistoricalVitalsPanel(this.currentWvsmDevice, this.dataFilePath);
                this.wavesPanel = new WvsmHistoricalWavesPanel(this.currentWvsmDevice, this.dataFilePath, this.currentPatientListResponse);

                trendsTab_Click(this, EventArgs.Empty);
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private static Label InfoLabel(string text, bool bold, Point location, Size size)
        {
            Label label = new Label();
            label.AutoEllipsis = true;
            label.Font = new Font("Verdana", 9.75F, bold ? FontStyle.Bold : FontStyle.Regular);
            label.ForeColor = Color.FromArgb(200, 200, 200);
            label.Location = location;
            label.Margin = new Padding(0);
            label.Size = size;
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        private Button ToolButton(Image image, string toolTip, EventHandler click)
        {
            Button button = new Button();
            button.BackgroundImage = image;
            button.BackgroundImageLayout = ImageLayout.Zoom;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Size = new Size(55, 29);
            button.UseVisualStyleBackColor = true;
            this.toolTipMain.SetToolTip(button, toolTip);
            button.Click += click;
            return button;
        }

        private static Panel Separator()
        {
            Panel panel = new Panel();
            panel.BackColor = Color.FromArgb(200, 200, 200);
            panel.Dock = DockStyle.Fill;
            return panel;
        }

        private static Label TabLabel(string text, EventHandler click)
        {
            Label tab = new Label();
            tab.Dock = DockStyle.Fill;
            tab.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
            tab.Margin = new Padding(3, 2, 3, 2);
            tab.Text = text;
            tab.TextAlign = ContentAlignment.MiddleCenter;
            tab.Click += click;
            return tab;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipMain = new ToolTip(this.components);
            this.mainTableLayout = new TableLayoutPanel();
            this.topControlTableLayout = new TableLayoutPanel();
            this.infoBackPanel = new TableLayoutPanel();
            this.infoPanel = new Panel();
            this.viewTabsLayout = new TableLayoutPanel();
            this.activePanel = new Panel();
            this.printButton = ToolButton(Properties.Resources.print_32, "Print/Export PDF", this.printButton_Click);
            this.redownloadButton = ToolButton(Properties.Resources.file_download_dark_32, "Redownload from Manager", this.redownloadButton_Click);
            this.setTimeButton = ToolButton(Properties.Resources.date_time_dark_32, "Set File\r\nDate and Time", this.setTimeButton_Click);
            this.deviceIdLabel = new Label();
            this.deviceTypeLabel = InfoLabel("WVSM", false, new Point(140, 32), new Size(90, 19));
            this.patientIdLabel = InfoLabel("---", false, new Point(348, 4), new Size(867, 20));
            this.patientNameLabel = InfoLabel("---", false, new Point(348, 30), new Size(867, 20));
            this.startLabel = InfoLabel("---", false, new Point(348, 57), new Size(167, 20));
            this.endLabel = InfoLabel("---", false, new Point(613, 57), new Size(167, 20));
            this.trendsTab = TabLabel("TRENDS", this.trendsTab_Click);
            this.wavesTab = TabLabel("WAVEFORMS", this.wavesTab_Click);
            this.uiTimer = new Timer(this.components);
            this.dataTimeoutTimer = new Timer(this.components);
            this.timeTimeoutTimer = new Timer(this.components);
            Label infoTitle = new Label();
            Panel infoSeparator = new Panel();
            this.mainTableLayout.SuspendLayout();
            this.topControlTableLayout.SuspendLayout();
            this.infoBackPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.viewTabsLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.BackColor = Color.FromArgb(35, 35, 35);
            this.mainTableLayout.ColumnCount = 1;
            this.mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayout.Controls.Add(this.topControlTableLayout, 0, 0);
            this.mainTableLayout.Controls.Add(this.infoBackPanel, 0, 1);
            this.mainTableLayout.Controls.Add(this.viewTabsLayout, 0, 2);
            this.mainTableLayout.Controls.Add(this.activePanel, 0, 3);
            this.mainTableLayout.Dock = DockStyle.Fill;
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 4;
            this.mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            this.mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 116F));
            this.mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // topControlTableLayout: print, redownload and set time, then the fault item
            // 
            this.topControlTableLayout.BackColor = Color.FromArgb(150, 150, 150);
            this.topControlTableLayout.ColumnCount = 7;
            this.topControlTableLayout.ColumnStyles.Add(new ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.topControlTableLayout.Controls.Add(this.printButton, 0, 0);
            this.topControlTableLayout.Controls.Add(Separator(), 1, 0);
            this.topControlTableLayout.Controls.Add(this.redownloadButton, 2, 0);
            this.topControlTableLayout.Controls.Add(Separator(), 3, 0);
            this.topControlTableLayout.Controls.Add(this.setTimeButton, 4, 0);
            this.topControlTableLayout.Controls.Add(Separator(), 5, 0);
            this.topControlTableLayout.Dock = DockStyle.Fill;
            this.topControlTableLayout.Font = new Font("Verdana", 8.25F);
            this.topControlTableLayout.Name = "topControlTableLayout";
            this.topControlTableLayout.RowCount = 1;
            this.topControlTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.redownloadButton.Enabled = false;
            this.setTimeButton.Enabled = false;
            // 
            // infoBackPanel
            // 
            this.infoBackPanel.BackColor = Color.Black;
            this.infoBackPanel.ColumnCount = 1;
            this.infoBackPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.infoBackPanel.Controls.Add(infoTitle, 0, 0);
            this.infoBackPanel.Controls.Add(this.infoPanel, 0, 1);
            this.infoBackPanel.Dock = DockStyle.Fill;
            this.infoBackPanel.Margin = new Padding(4);
            this.infoBackPanel.Name = "infoBackPanel";
            this.infoBackPanel.RowCount = 2;
            this.infoBackPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.infoBackPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // infoTitle
            // 
            infoTitle.BackColor = Color.FromArgb(75, 75, 75);
            infoTitle.Dock = DockStyle.Fill;
            infoTitle.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            infoTitle.ForeColor = Color.FromArgb(200, 200, 200);
            infoTitle.Margin = new Padding(0);
            infoTitle.Padding = new Padding(5, 0, 0, 0);
            infoTitle.Text = "DEVICE INFORMATION";
            infoTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // infoPanel: device ID and type, patient ID and name, start and end times
            // 
            this.infoPanel.BackColor = Color.Black;
            this.infoPanel.Controls.Add(this.deviceIdLabel);
            this.infoPanel.Controls.Add(this.deviceTypeLabel);
            this.infoPanel.Controls.Add(infoSeparator);
            this.infoPanel.Controls.Add(InfoLabel("Patient ID:", true, new Point(248, 4), new Size(99, 20)));
            this.infoPanel.Controls.Add(this.patientIdLabel);
            this.infoPanel.Controls.Add(InfoLabel("Name:", true, new Point(248, 30), new Size(99, 20)));
            this.infoPanel.Controls.Add(this.patientNameLabel);
            this.infoPanel.Controls.Add(InfoLabel("Start Time:", true, new Point(248, 57), new Size(99, 20)));
            this.infoPanel.Controls.Add(this.startLabel);
            this.infoPanel.Controls.Add(InfoLabel("End Time:", true, new Point(525, 57), new Size(85, 20)));
            this.infoPanel.Controls.Add(this.endLabel);
            this.infoPanel.Dock = DockStyle.Fill;
            this.infoPanel.Margin = new Padding(6);
            this.infoPanel.Name = "infoPanel";
            this.deviceTypeLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // deviceIdLabel
            // 
            this.deviceIdLabel.Font = new Font("Verdana", 40F, FontStyle.Bold);
            this.deviceIdLabel.ForeColor = Color.Lime;
            this.deviceIdLabel.Location = new Point(10, 0);
            this.deviceIdLabel.Margin = new Padding(0);
            this.deviceIdLabel.Name = "deviceIdLabel";
            this.deviceIdLabel.Size = new Size(157, 81);
            this.deviceIdLabel.Text = "--";
            this.deviceIdLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // infoSeparator
            // 
            infoSeparator.BackColor = Color.FromArgb(75, 75, 75);
            infoSeparator.Location = new Point(233, 5);
            infoSeparator.Size = new Size(5, 71);
            // 
            // viewTabsLayout
            // 
            this.viewTabsLayout.BackColor = Color.FromArgb(75, 75, 75);
            this.viewTabsLayout.ColumnCount = 5;
            for (int i = 0; i < 5; i++)
            {
                this.viewTabsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            }
            this.viewTabsLayout.Controls.Add(this.trendsTab, 0, 0);
            this.viewTabsLayout.Controls.Add(this.wavesTab, 1, 0);
            this.viewTabsLayout.Dock = DockStyle.Fill;
            this.viewTabsLayout.Margin = new Padding(4, 4, 4, 0);
            this.viewTabsLayout.Name = "viewTabsLayout";
            this.viewTabsLayout.RowCount = 1;
            this.viewTabsLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            UIHelper.UpdateTabLabels(this.trendsTab, true);
            UIHelper.UpdateTabLabels(this.wavesTab, false);
            // 
            // activePanel
            // 
            this.activePanel.Dock = DockStyle.Fill;
            this.activePanel.Margin = new Padding(4, 0, 4, 0);
            this.activePanel.Name = "activePanel";
            // 
            // uiTimer
            // 
            this.uiTimer.Interval = 1000;
            this.uiTimer.Tick += new EventHandler(this.uiTimer_Tick);
            // 
            // dataTimeoutTimer
            // 
            this.dataTimeoutTimer.Interval = 1000;
            this.dataTimeoutTimer.Tick += new EventHandler(this.dataTimeoutTimer_Tick);
            // 
            // timeTimeoutTimer
            // 
            this.timeTimeoutTimer.Interval = 1000;
            this.timeTimeoutTimer.Tick += new EventHandler(this.timeTimeoutTimer_Tick);
            // 
            // WvsmHistoricalDataPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.mainTableLayout);
            this.Name = "WvsmHistoricalDataPanel";
            this.Size = new Size(1317, 714);
            this.Load += new EventHandler(this.WvsmHistoricalDataPanel_Load);
            this.mainTableLayout.ResumeLayout(false);
            this.topControlTableLayout.ResumeLayout(false);
            this.infoBackPanel.ResumeLayout(false);
            this.infoPanel.ResumeLayout(false);
            this.viewTabsLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel mainTableLayout;
        private TableLayoutPanel topControlTableLayout;
        private TableLayoutPanel infoBackPanel;
        private Panel infoPanel;
        private TableLayoutPanel viewTabsLayout;
        private Panel activePanel;
        private Button printButton;
        private Button redownloadButton;
        private Button setTimeButton;
        private Label deviceIdLabel;
        private Label deviceTypeLabel;
        private Label patientIdLabel;
        private Label patientNameLabel;
        private Label startLabel;
        private Label endLabel;
        private Label trendsTab;
        private Label wavesTab;
        private ToolTip toolTipMain;
        private Timer uiTimer;
        private Timer dataTimeoutTimer;
        private Timer timeTimeoutTimer;
        private System.ComponentModel.IContainer components = null;
    }
}
