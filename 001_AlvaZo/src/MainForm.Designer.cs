namespace AlvaZo
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        #region Constants
        internal const int DATA_VIEW = 0;
        internal const int MULTI_VIEW = 1;
        internal const int HISTORICAL_VIEW = 2;
        #endregion // Constants

        #region Vars
        // Controls and Properties
        internal static bool fullscreen = true;
        internal static bool removingPanel = false;
        private LiveDataPanel liveDataPanel;
        private HistoricalDataPanel historicalDataPanel;
        private LiveMultiViewPanel liveMultiViewPanel;
        private System.Windows.Forms.Control subPanel = null;
        internal static int currentSubPanel;
        private bool shouldDoubleClick = false;

        // Menu Driven State Flags
        internal static bool triggerPanelChange = false;
        internal static int panelToSwitchTo = DATA_VIEW;

        // Timers
        private System.Windows.Forms.Timer mainFormTimer;
        private System.Windows.Forms.Timer checkTempFolderTimer;

        // Testing Vars
        internal static bool canShowInitialWarning = true;
        internal static bool haveShownInitialWarning = false;
        #endregion // Vars

        #region Component Designer
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion // Component Designer

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.addPatientToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.mainFormTimer = new System.Windows.Forms.Timer(this.components);
            this.checkTempFolderTimer = new System.Windows.Forms.Timer(this.components);
            this.mainPanel = new System.Windows.Forms.Panel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.settingsToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.usersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.patientsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.globalSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.organizationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agentConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.groupSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.devicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wvsmOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.wvsmLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wvsmLocalSecuritySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wvsmDeviceSecuritySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wvsmWiFiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wicapOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.localWiCapSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wiCapFirmwareUpgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wicapManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.wisyncOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.wiSyncLocalSecuritySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wiSyncControlPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tutorialMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.developmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wicapFileCheckerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusLabel = new System.Windows.Forms.ToolStripLabel();
            this.viewsToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.liveDataViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liveMultiPatientViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historicalDataViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.broadcastToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.toggleFullscreenButton = new System.Windows.Forms.ToolStripButton();
            this.minimizeButton = new System.Windows.Forms.ToolStripButton();
            this.timeLabel = new System.Windows.Forms.ToolStripLabel();
            this.autoLogoutTimer = new System.Windows.Forms.Timer(this.components);
            this.alertTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.emptyButton = new System.Windows.Forms.Button();
            this.hiddenCloseButton = new System.Windows.Forms.Button();
            this.loadTimer = new System.Windows.Forms.Timer(this.components);
            this.mainToolStrip.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // addPatientToolStripLabel
            // 
            this.addPatientToolStripLabel.Name = "addPatientToolStripLabel";
            this.addPatientToolStripLabel.Size = new System.Drawing.Size(52, 47);
            this.addPatientToolStripLabel.Text = "Patients";
            // 
            // mainFormTimer
            // 
            this.mainFormTimer.Enabled = true;
            this.mainFormTimer.Interval = 1000;
            this.mainFormTimer.Tick += new System.EventHandler(this.mainFormTimer_Tick);
            // 
            // checkTempFolderTimer
            // 
            this.checkTempFolderTimer.Enabled = true;
            this.checkTempFolderTimer.Interval = 1000;
            this.checkTempFolderTimer.Tick += new System.EventHandler(this.checkTempFolderTimer_Tick);
            // 
            // mainPanel
            // 
            this.mainPanel.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.mainPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.SetColumnSpan(this.mainPanel, 2);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1264, 654);
            this.mainPanel.TabIndex = 1;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.mainToolStrip.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.mainToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripButton,
            this.toolStripSeparator1,
            this.userToolStripButton,
            this.toolStripSeparator2,
            this.statusLabel,
            this.toolStripSeparator3,
            this.viewsToolStripButton,
            this.toolStripSeparator4,
            this.broadcastToolStripButton,
            this.toolStripSeparator5,
            this.closeButton,
            this.toggleFullscreenButton,
            this.minimizeButton,
            this.timeLabel});
            this.mainToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainToolStrip.Size = new System.Drawing.Size(1264, 50);
            this.mainToolStrip.TabIndex = 0;
            this.mainToolStrip.Text = "toolStrip1";
            this.mainToolStrip.Click += new System.EventHandler(this.mainToolStrip_Click);
            this.mainToolStrip.DoubleClick += new System.EventHandler(this.mainToolStrip_DoubleClick);
            // 
            // settingsToolStripButton
            // 
            this.settingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.settingsToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usersToolStripMenuItem,
            this.patientsToolStripMenuItem,
            this.globalSettingToolStripMenuItem,
            this.fileSettingsToolStripMenuItem,
            this.serverToolStripMenuItem,
            this.organizationSettingsToolStripMenuItem,
            this.agentConsoleToolStripMenuItem,
            this.groupsItem,
            this.devicesToolStripMenuItem,
            this.connectionConsoleToolStripMenuItem,
            this.pluginsToolStripMenuItem,
            this.tutorialMenuItem,
            this.aboutToolStripMenuItem,
            this.quitToolStripMenuItem,
            this.developmentToolStripMenuItem});
            this.settingsToolStripButton.Image = global::AlvaZo.Properties.Resources.top_header_logo;
            this.settingsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.settingsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.settingsToolStripButton.Name = "settingsToolStripButton";
            this.settingsToolStripButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.settingsToolStripButton.Size = new System.Drawing.Size(175, 47);
            this.settingsToolStripButton.ToolTipText = "Main Menu";
            this.settingsToolStripButton.Click += new System.EventHandler(this.doNothingOnClick);
            // 
            // usersToolStripMenuItem
            // 
            this.usersToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.users_dark_32;
            this.usersToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.usersToolStripMenuItem.Name = "usersToolStripMenuItem";
            this.usersToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.usersToolStripMenuItem.Text = "User Settings";
            this.usersToolStripMenuItem.Click += new System.EventHandler(this.usersToolStripMenuItem_Click);
            // 
            // patientsToolStripMenuItem
            // 
            this.patientsToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.contact_card_dark_32;
            this.patientsToolStripMenuItem.Name = "patientsToolStripMenuItem";
            this.patientsToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.patientsToolStripMenuItem.Text = "Patients";
            this.patientsToolStripMenuItem.Click += new System.EventHandler(this.addPatientToolStripButton_Click);
            // 
            // globalSettingToolStripMenuItem
            // 
            this.globalSettingToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("globalSettingToolStripMenuItem.Image")));
            this.globalSettingToolStripMenuItem.Name = "globalSettingToolStripMenuItem";
            this.globalSettingToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.globalSettingToolStripMenuItem.Text = "Global Settings";
            this.globalSettingToolStripMenuItem.Click += new System.EventHandler(this.globalSettingToolStripMenuItem_Click);
            // 
            // fileSettingsToolStripMenuItem
            // 
            this.fileSettingsToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.folder_32;
            this.fileSettingsToolStripMenuItem.Name = "fileSettingsToolStripMenuItem";
            this.fileSettingsToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.fileSettingsToolStripMenuItem.Text = "File Settings";
            this.fileSettingsToolStripMenuItem.Click += new System.EventHandler(this.fileSettingsToolStripMenuItem_Click);
            // 
            // serverToolStripMenuItem
            // 
            this.serverToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.server_connected_dark_32;
            this.serverToolStripMenuItem.Name = "serverToolStripMenuItem";
            this.serverToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.serverToolStripMenuItem.Text = "Manager Connection Settings";
            this.serverToolStripMenuItem.Click += new System.EventHandler(this.serverToolStripMenuItem_Click);
            // 
            // organizationSettingsToolStripMenuItem
            // 
            this.organizationSettingsToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.connection_console_dark_32;
            this.organizationSettingsToolStripMenuItem.Name = "organizationSettingsToolStripMenuItem";
            this.organizationSettingsToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.organizationSettingsToolStripMenuItem.Text = "Organization Settings";
            this.organizationSettingsToolStripMenuItem.Visible = false;
            this.organizationSettingsToolStripMenuItem.Click += new System.EventHandler(this.organizationToolStripMenuItem_Click);
            // 
            // agentConsoleToolStripMenuItem
            // 
            this.agentConsoleToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.connection_console_dark_32;
            this.agentConsoleToolStripMenuItem.Name = "agentConsoleToolStripMenuItem";
            this.agentConsoleToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.agentConsoleToolStripMenuItem.Text = "Agent Console";
            this.agentConsoleToolStripMenuItem.Visible = false;
            this.agentConsoleToolStripMenuItem.Click += new System.EventHandler(this.agentConsoleToolStripMenuItem_Click);
            // 
            // groupsItem
            // 
            this.groupsItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.groupManagement,
            this.groupSettings});
            this.groupsItem.Image = global::AlvaZo.Properties.Resources.groups_dark_32;
            this.groupsItem.Name = "groupsItem";
            this.groupsItem.Size = new System.Drawing.Size(261, 42);
            this.groupsItem.Text = "Groups";
            // 
            // groupManagement
            // 
            this.groupManagement.Image = global::AlvaZo.Properties.Resources.groups_dark_32;
            this.groupManagement.Name = "groupManagement";
            this.groupManagement.Size = new System.Drawing.Size(206, 42);
            this.groupManagement.Text = "Group Management";
            this.groupManagement.Click += new System.EventHandler(this.groupManagement_Click);
            // 
            // groupSettings
            // 
            this.groupSettings.Image = global::AlvaZo.Properties.Resources.group_settings_dark_32;
            this.groupSettings.Name = "groupSettings";
            this.groupSettings.Size = new System.Drawing.Size(206, 42);
            this.groupSettings.Text = "Group Settings";
            this.groupSettings.Click += new System.EventHandler(this.groupSettings_Click);
            // 
            // devicesToolStripMenuItem
            // 
            this.devicesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wvsmOptions,
            this.wicapOptions,
            this.wisyncOptions});
            this.devicesToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.alarm_settings_dark_32;
            this.devicesToolStripMenuItem.Name = "devicesToolStripMenuItem";
            this.devicesToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.devicesToolStripMenuItem.Text = "Device Settings";
            // 
            // wvsmOptions
            // 
            this.wvsmOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wvsmLocalToolStripMenuItem,
            this.wvsmLocalSecuritySettingsToolStripMenuItem,
            this.wvsmDeviceSecuritySettingsToolStripMenuItem,
            this.wvsmWiFiToolStripMenuItem});
            this.wvsmOptions.Image = global::AlvaZo.Properties.Resources.wvsm_dark_32;
            this.wvsmOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wvsmOptions.Name = "wvsmOptions";
            this.wvsmOptions.Size = new System.Drawing.Size(132, 38);
            this.wvsmOptions.Text = "WVSM";
            // 
            // wvsmLocalToolStripMenuItem
            // 
            this.wvsmLocalToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.wvsm_alarms_dark_32;
            this.wvsmLocalToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wvsmLocalToolStripMenuItem.Name = "wvsmLocalToolStripMenuItem";
            this.wvsmLocalToolStripMenuItem.Size = new System.Drawing.Size(212, 42);
            this.wvsmLocalToolStripMenuItem.Text = "Manual Entry Alarms";
            this.wvsmLocalToolStripMenuItem.Click += new System.EventHandler(this.wvsmLocalToolStripMenuItem_Click);
            // 
            // wvsmLocalSecuritySettingsToolStripMenuItem
            // 
            this.wvsmLocalSecuritySettingsToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.wvsm_security_dark_32;
            this.wvsmLocalSecuritySettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wvsmLocalSecuritySettingsToolStripMenuItem.Name = "wvsmLocalSecuritySettingsToolStripMenuItem";
            this.wvsmLocalSecuritySettingsToolStripMenuItem.Size = new System.Drawing.Size(212, 42);
            this.wvsmLocalSecuritySettingsToolStripMenuItem.Text = "Security Settings";
            this.wvsmLocalSecuritySettingsToolStripMenuItem.Click += new System.EventHandler(this.wvsmLocalSecuritySettingsToolStripMenuItem_Click);
            // 
            // wvsmDeviceSecuritySettingsToolStripMenuItem
            // 
            this.wvsmDeviceSecuritySettingsToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.wvsm_device_key_dark_32;
            this.wvsmDeviceSecuritySettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wvsmDeviceSecuritySettingsToolStripMenuItem.Name = "wvsmDeviceSecuritySettingsToolStripMenuItem";
            this.wvsmDeviceSecuritySettingsToolStripMenuItem.Size = new System.Drawing.Size(212, 42);
            this.wvsmDeviceSecuritySettingsToolStripMenuItem.Text = "Set Device Key";
            this.wvsmDeviceSecuritySettingsToolStripMenuItem.Click += new System.EventHandler(this.wvsmDeviceSecuritySettingsToolStripMenuItem_Click);
            // 
            // wvsmWiFiToolStripMenuItem
            // 
            this.wvsmWiFiToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.wvsm_wifi_icon_dark_32;
            this.wvsmWiFiToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wvsmWiFiToolStripMenuItem.Name = "wvsmWiFiToolStripMenuItem";
            this.wvsmWiFiToolStripMenuItem.Size = new System.Drawing.Size(212, 42);
            this.wvsmWiFiToolStripMenuItem.Text = "Set Wi-Fi Settings";
            this.wvsmWiFiToolStripMenuItem.Click += new System.EventHandler(this.wvsmWiFiToolStripMenuItem_Click);
            // 
            // wicapOptions
            // 
            this.wicapOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.localWiCapSettingsToolStripMenuItem,
            this.wiCapFirmwareUpgradeToolStripMenuItem,
            this.wicapManagement});
            this.wicapOptions.Image = global::AlvaZo.Properties.Resources.wicap_dark_32;
            this.wicapOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wicapOptions.Name = "wicapOptions";
            this.wicapOptions.Size = new System.Drawing.Size(132, 38);
            this.wicapOptions.Text = "WiCap";
            // 
            // localWiCapSettingsToolStripMenuItem
            // 
            this.localWiCapSettingsToolStripMenuItem.AutoSize = false;
            this.localWiCapSettingsToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.wicap_setting_dark_32;
            this.localWiCapSettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.localWiCapSettingsToolStripMenuItem.Name = "localWiCapSettingsToolStripMenuItem";
            this.localWiCapSettingsToolStripMenuItem.Size = new System.Drawing.Size(236, 42);
            this.localWiCapSettingsToolStripMenuItem.Text = "WiCap Settings";
            this.localWiCapSettingsToolStripMenuItem.Click += new System.EventHandler(this.localWiCapSettingsToolStripMenuItem_Click);
            // 
            // wiCapFirmwareUpgradeToolStripMenuItem
            // 
            this.wiCapFirmwareUpgradeToolStripMenuItem.AutoSize = false;
            this.wiCapFirmwareUpgradeToolStripMenuItem.Enabled = false;
            this.wiCapFirmwareUpgradeToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.usb_32;
            this.wiCapFirmwareUpgradeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wiCapFirmwareUpgradeToolStripMenuItem.Name = "wiCapFirmwareUpgradeToolStripMenuItem";
            this.wiCapFirmwareUpgradeToolStripMenuItem.Size = new System.Drawing.Size(236, 42);
            this.wiCapFirmwareUpgradeToolStripMenuItem.Text = "WiCap Firmware Upgrade";
            this.wiCapFirmwareUpgradeToolStripMenuItem.Visible = false;
            this.wiCapFirmwareUpgradeToolStripMenuItem.Click += new System.EventHandler(this.wiCapFirmwareUpgradeToolStripMenuItem_Click);
            // 
            // wicapManagement
            // 
            this.wicapManagement.AutoSize = false;
            this.wicapManagement.Image = global::AlvaZo.Properties.Resources.wicap_setting_dark_32;
            this.wicapManagement.Name = "wicapManagement";
            this.wicapManagement.Size = new System.Drawing.Size(236, 42);
            this.wicapManagement.Text = "WiCap Management";
            this.wicapManagement.Click += new System.EventHandler(this.wicapManagement_Click);
            // 
            // wisyncOptions
            // 
            this.wisyncOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wiSyncLocalSecuritySettingsToolStripMenuItem,
            this.wiSyncControlPanelToolStripMenuItem});
            this.wisyncOptions.Image = global::AlvaZo.Properties.Resources.wisync_dark_32;
            this.wisyncOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wisyncOptions.Name = "wisyncOptions";
            this.wisyncOptions.Size = new System.Drawing.Size(132, 38);
            this.wisyncOptions.Text = "WiSync";
            // 
            // wiSyncLocalSecuritySettingsToolStripMenuItem
            // 
            this.wiSyncLocalSecuritySettingsToolStripMenuItem.AutoSize = false;
            this.wiSyncLocalSecuritySettingsToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.wisync_security_dark_32;
            this.wiSyncLocalSecuritySettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wiSyncLocalSecuritySettingsToolStripMenuItem.Name = "wiSyncLocalSecuritySettingsToolStripMenuItem";
            this.wiSyncLocalSecuritySettingsToolStripMenuItem.Size = new System.Drawing.Size(187, 42);
            this.wiSyncLocalSecuritySettingsToolStripMenuItem.Text = "Security Settings";
            this.wiSyncLocalSecuritySettingsToolStripMenuItem.Click += new System.EventHandler(this.wiSyncLocalSecuritySettingsToolStripMenuItem_Click);
            // 
            // wiSyncControlPanelToolStripMenuItem
            // 
            this.wiSyncControlPanelToolStripMenuItem.AutoSize = false;
            this.wiSyncControlPanelToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.wisync_dark_32;
            this.wiSyncControlPanelToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wiSyncControlPanelToolStripMenuItem.Name = "wiSyncControlPanelToolStripMenuItem";
            this.wiSyncControlPanelToolStripMenuItem.Size = new System.Drawing.Size(187, 42);
            this.wiSyncControlPanelToolStripMenuItem.Text = "Control Panel";
            this.wiSyncControlPanelToolStripMenuItem.Click += new System.EventHandler(this.wiSyncControlPanelToolStripMenuItem_Click);
            // 
            // connectionConsoleToolStripMenuItem
            // 
            this.connectionConsoleToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.connection_console_dark_color_32;
            this.connectionConsoleToolStripMenuItem.Name = "connectionConsoleToolStripMenuItem";
            this.connectionConsoleToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.connectionConsoleToolStripMenuItem.Text = "Connections Console";
            this.connectionConsoleToolStripMenuItem.Click += new System.EventHandler(this.connectionConsoleToolStripMenuItem_Click);
            // 
            // pluginsToolStripMenuItem
            // 
            this.pluginsToolStripMenuItem.Enabled = false;
            this.pluginsToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.plugin_32;
            this.pluginsToolStripMenuItem.Name = "pluginsToolStripMenuItem";
            this.pluginsToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.pluginsToolStripMenuItem.Text = "Manager Plugins";
            // 
            // tutorialMenuItem
            // 
            this.tutorialMenuItem.Image = global::AlvaZo.Properties.Resources.add_note_dark_32;
            this.tutorialMenuItem.Name = "tutorialMenuItem";
            this.tutorialMenuItem.Size = new System.Drawing.Size(261, 42);
            this.tutorialMenuItem.Text = "Tutorials and Guides";
            this.tutorialMenuItem.Click += new System.EventHandler(this.tutorialMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.question_mark_dark_32;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.close_red;
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.quitToolStripMenuItem.Text = "Close VALMETRA";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // developmentToolStripMenuItem
            // 
            this.developmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wicapFileCheckerToolStripMenuItem,
            this.fileConsoleToolStripMenuItem});
            this.developmentToolStripMenuItem.Name = "developmentToolStripMenuItem";
            this.developmentToolStripMenuItem.Size = new System.Drawing.Size(261, 42);
            this.developmentToolStripMenuItem.Text = "Development";
            this.developmentToolStripMenuItem.Visible = false;
            this.developmentToolStripMenuItem.Click += new System.EventHandler(this.developmentToolStripMenuItem_Click);
            // 
            // wicapFileCheckerToolStripMenuItem
            // 
            this.wicapFileCheckerToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.wicap_dark_32;
            this.wicapFileCheckerToolStripMenuItem.Name = "wicapFileCheckerToolStripMenuItem";
            this.wicapFileCheckerToolStripMenuItem.Size = new System.Drawing.Size(206, 42);
            this.wicapFileCheckerToolStripMenuItem.Text = "WiCap File Checker";
            this.wicapFileCheckerToolStripMenuItem.Click += new System.EventHandler(this.wicapFileCheckerToolStripMenuItem_Click);
            // 
            // fileConsoleToolStripMenuItem
            // 
            this.fileConsoleToolStripMenuItem.Name = "fileConsoleToolStripMenuItem";
            this.fileConsoleToolStripMenuItem.Size = new System.Drawing.Size(206, 42);
            this.fileConsoleToolStripMenuItem.Text = "File Console";
            this.fileConsoleToolStripMenuItem.Click += new System.EventHandler(this.fileConsoleToolStripMenuItem_Click);
            // 
            // userToolStripButton
            // 
            this.userToolStripButton.AutoSize = false;
            this.userToolStripButton.Image = global::AlvaZo.Properties.Resources.login_dark_32;
            this.userToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.userToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.userToolStripButton.Name = "userToolStripButton";
            this.userToolStripButton.Size = new System.Drawing.Size(170, 47);
            this.userToolStripButton.Text = "Log in";
            this.userToolStripButton.Click += new System.EventHandler(this.userToolStripButton_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = false;
            this.statusLabel.Image = global::AlvaZo.Properties.Resources.server_not_connected_dark_32;
            this.statusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(200, 47);
            this.statusLabel.Text = "Not Connected to Manager";
            // 
            // viewsToolStripButton
            // 
            this.viewsToolStripButton.AutoSize = false;
            this.viewsToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.liveDataViewToolStripMenuItem,
            this.liveMultiPatientViewToolStripMenuItem,
            this.historicalDataViewToolStripMenuItem});
            this.viewsToolStripButton.Image = global::AlvaZo.Properties.Resources.view_select_32;
            this.viewsToolStripButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.viewsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewsToolStripButton.Name = "viewsToolStripButton";
            this.viewsToolStripButton.Size = new System.Drawing.Size(210, 47);
            this.viewsToolStripButton.Text = "No View Selected";
            this.viewsToolStripButton.ToolTipText = "View Select";
            this.viewsToolStripButton.Click += new System.EventHandler(this.doNothingOnClick);
            // 
            // liveDataViewToolStripMenuItem
            // 
            this.liveDataViewToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.live_view_32;
            this.liveDataViewToolStripMenuItem.Name = "liveDataViewToolStripMenuItem";
            this.liveDataViewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.liveDataViewToolStripMenuItem.ShowShortcutKeys = false;
            this.liveDataViewToolStripMenuItem.Size = new System.Drawing.Size(201, 42);
            this.liveDataViewToolStripMenuItem.Text = "Data View";
            this.liveDataViewToolStripMenuItem.Click += new System.EventHandler(this.liveDataViewToolStripMenuItem_Click);
            // 
            // liveMultiPatientViewToolStripMenuItem
            // 
            this.liveMultiPatientViewToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.multi_view_32;
            this.liveMultiPatientViewToolStripMenuItem.Name = "liveMultiPatientViewToolStripMenuItem";
            this.liveMultiPatientViewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
            this.liveMultiPatientViewToolStripMenuItem.ShowShortcutKeys = false;
            this.liveMultiPatientViewToolStripMenuItem.Size = new System.Drawing.Size(201, 42);
            this.liveMultiPatientViewToolStripMenuItem.Text = "Multi Device View";
            this.liveMultiPatientViewToolStripMenuItem.Click += new System.EventHandler(this.liveMultiPatientViewToolStripMenuItem_Click);
            // 
            // historicalDataViewToolStripMenuItem
            // 
            this.historicalDataViewToolStripMenuItem.Enabled = false;
            this.historicalDataViewToolStripMenuItem.Image = global::AlvaZo.Properties.Resources.historical_view_32;
            this.historicalDataViewToolStripMenuItem.Name = "historicalDataViewToolStripMenuItem";
            this.historicalDataViewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control)));
            this.historicalDataViewToolStripMenuItem.ShowShortcutKeys = false;
            this.historicalDataViewToolStripMenuItem.Size = new System.Drawing.Size(201, 42);
            this.historicalDataViewToolStripMenuItem.Text = "Historical Data View";
            this.historicalDataViewToolStripMenuItem.Click += new System.EventHandler(this.historicalDataViewToolStripMenuItem_Click);
            // 
            // broadcastToolStripButton
            // 
            this.broadcastToolStripButton.AutoSize = false;
            this.broadcastToolStripButton.Image = global::AlvaZo.Properties.Resources.hide_remotes_32;
            this.broadcastToolStripButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.broadcastToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.broadcastToolStripButton.Name = "broadcastToolStripButton";
            this.broadcastToolStripButton.Size = new System.Drawing.Size(195, 47);
            this.broadcastToolStripButton.Text = "Toggle Broadcast Mode";
            this.broadcastToolStripButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.broadcastToolStripButton.ToolTipText = "Enabling broadcasts allows this client to get remote devices\r\nfrom the Manager as" +
    " well as chat messages and some patient updates.";
            this.broadcastToolStripButton.Click += new System.EventHandler(this.broadcastToolStripButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.closeButton.AutoSize = false;
            this.closeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.closeButton.Image = global::AlvaZo.Properties.Resources.close_red;
            this.closeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(47, 47);
            this.closeButton.Text = "toolStripButton1";
            this.closeButton.ToolTipText = "Close VALMETRA";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            this.closeButton.DoubleClick += new System.EventHandler(this.doNothingOnClick);
            this.closeButton.MouseEnter += new System.EventHandler(this.closeButton_MouseEnter);
            this.closeButton.MouseLeave += new System.EventHandler(this.closeButton_MouseLeave);
            // 
            // toggleFullscreenButton
            // 
            this.toggleFullscreenButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toggleFullscreenButton.AutoSize = false;
            this.toggleFullscreenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toggleFullscreenButton.Image = global::AlvaZo.Properties.Resources.restore_down;
            this.toggleFullscreenButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleFullscreenButton.Name = "toggleFullscreenButton";
            this.toggleFullscreenButton.Size = new System.Drawing.Size(47, 47);
            this.toggleFullscreenButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toggleFullscreenButton.ToolTipText = "Restore Down";
            this.toggleFullscreenButton.Click += new System.EventHandler(this.toggleFullscreenButton_Click);
            this.toggleFullscreenButton.DoubleClick += new System.EventHandler(this.doNothingOnClick);
            // 
            // minimizeButton
            // 
            this.minimizeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.minimizeButton.AutoSize = false;
            this.minimizeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.minimizeButton.Image = global::AlvaZo.Properties.Resources.minimize_button;
            this.minimizeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.Size = new System.Drawing.Size(47, 47);
            this.minimizeButton.Text = "toolStripButton7";
            this.minimizeButton.ToolTipText = "Minimize";
            this.minimizeButton.Click += new System.EventHandler(this.minimizeButton_Click);
            this.minimizeButton.DoubleClick += new System.EventHandler(this.doNothingOnClick);
            // 
            // timeLabel
            // 
            this.timeLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.timeLabel.AutoSize = false;
            this.timeLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(90, 47);
            this.timeLabel.Text = "12:00 PM";
            this.timeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // autoLogoutTimer
            // 
            this.autoLogoutTimer.Interval = 1000;
            this.autoLogoutTimer.Tick += new System.EventHandler(this.autoLogoutTimer_Tick);
            // 
            // alertTimer
            // 
            this.alertTimer.Interval = 250;
            this.alertTimer.Tick += new System.EventHandler(this.alertTimer_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.emptyButton, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.mainPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.hiddenCloseButton, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1264, 654);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // emptyButton
            // 
            this.emptyButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.emptyButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emptyButton.FlatAppearance.BorderSize = 0;
            this.emptyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.emptyButton.Location = new System.Drawing.Point(635, 657);
            this.emptyButton.Name = "emptyButton";
            this.emptyButton.Size = new System.Drawing.Size(626, 1);
            this.emptyButton.TabIndex = 2;
            this.emptyButton.Text = "Empty";
            this.emptyButton.UseVisualStyleBackColor = true;
            this.emptyButton.Click += new System.EventHandler(this.emptyButton_Click);
            // 
            // hiddenCloseButton
            // 
            this.hiddenCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.hiddenCloseButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hiddenCloseButton.FlatAppearance.BorderSize = 0;
            this.hiddenCloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hiddenCloseButton.Location = new System.Drawing.Point(3, 657);
            this.hiddenCloseButton.Name = "hiddenCloseButton";
            this.hiddenCloseButton.Size = new System.Drawing.Size(626, 1);
            this.hiddenCloseButton.TabIndex = 99;
            this.hiddenCloseButton.TabStop = false;
            this.hiddenCloseButton.Text = "Close";
            this.hiddenCloseButton.UseVisualStyleBackColor = true;
            this.hiddenCloseButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // loadTimer
            // 
            this.loadTimer.Interval = 1000;
            this.loadTimer.Tick += new System.EventHandler(this.loadTimer_Tick);
            // 
            // MainForm
            // 
            this.AcceptButton = this.emptyButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.hiddenCloseButton;
            this.ClientSize = new System.Drawing.Size(1264, 704);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.mainToolStrip);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1280, 720);
            this.Name = "MainForm";
            this.Text = "VALMETRA v1.0.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResizeBegin += new System.EventHandler(this.MainForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripLabel addPatientToolStripLabel;
        protected internal System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.ToolStripDropDownButton settingsToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem usersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem globalSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectionConsoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem patientsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem devicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wvsmOptions;
        private System.Windows.Forms.ToolStripMenuItem wvsmLocalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wvsmWiFiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wicapOptions;
        private System.Windows.Forms.ToolStripMenuItem localWiCapSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wiCapFirmwareUpgradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem developmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wicapFileCheckerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected internal System.Windows.Forms.ToolStripButton userToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel statusLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        protected internal System.Windows.Forms.ToolStripDropDownButton viewsToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem liveDataViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historicalDataViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem liveMultiPatientViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        protected internal System.Windows.Forms.ToolStripButton broadcastToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        protected internal System.Windows.Forms.ToolStripButton closeButton;
        protected internal System.Windows.Forms.ToolStripButton toggleFullscreenButton;
        private System.Windows.Forms.ToolStripButton minimizeButton;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        protected internal System.Windows.Forms.ToolStripMenuItem pluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileConsoleToolStripMenuItem;
        protected internal System.Windows.Forms.Timer autoLogoutTimer;
        private System.Windows.Forms.ToolStripMenuItem wvsmLocalSecuritySettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wvsmDeviceSecuritySettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wisyncOptions;
        private System.Windows.Forms.ToolStripMenuItem wiSyncLocalSecuritySettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wiSyncControlPanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel timeLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button hiddenCloseButton;
        protected internal System.Windows.Forms.Button emptyButton;
        private System.Windows.Forms.ToolStripMenuItem organizationSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem agentConsoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupsItem;
        private System.Windows.Forms.ToolStripMenuItem groupManagement;
        private System.Windows.Forms.ToolStripMenuItem groupSettings;
        private System.Windows.Forms.ToolStripMenuItem wicapManagement;
        private System.Windows.Forms.ToolStripMenuItem tutorialMenuItem;
        protected internal System.Windows.Forms.Timer alertTimer;
        private System.Windows.Forms.Timer loadTimer;
    }
}
