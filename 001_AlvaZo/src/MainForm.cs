/*
 * Runs the application's main window. On load it creates the three view panels and applies the
 * fullscreen and broadcast startup settings. A one-shot loadTimer then shows the welcome dialog or
 * queues the initial warning, and starts alertTimer, which shows queued alerts one at a time.
 * Every second, mainFormTimer reads shared static state (connection, login, broadcast replies,
 * pending updates and the triggerPanelChange/panelToSwitchTo request) and redraws the toolbar from
 * it. Most menu handlers require an admin-level login through Users.LogIn, reset
 * GlobalSettings.autoLogoutCounter and open a modal dialog; closing asks for confirmation, then
 * stops the client and server.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlvaZo.checks;
using AlvaZo.console;
using AlvaZo.dialogs;
using AlvaZo.dialogs.deviceconfig;
using AlvaZo.globals;
using PrideTia.Protobufs;
using AlvaZo.dialogs.groups;

namespace AlvaZo
{
    internal partial class MainForm : Form
    {
        #region Constructor
        /// <summary>
        /// All controls, timers and event wiring come from InitializeComponent; the three view
        /// panels stay null until MainForm_Load creates them.
        /// </summary>
        internal MainForm()
        {
            InitializeComponent();
        }
        #endregion // Constructor
        #region Form Events
        /// <summary>
        /// Runs once, when the form first loads. The panel instances built here last for the form's
        /// lifetime and are reused by HandleChangingSubPanels, so switching views re-adds the same
        /// objects instead of building new ones.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //Set focus on close button to prevent some controls from flashing on startup.
            emptyButton.Focus();

            //set window title
            Text = "VALMETRA v" + Program.VERSION_STRING;

            //initialize subpanels.
            liveDataPanel = new LiveDataPanel();
            historicalDataPanel = new HistoricalDataPanel();
            liveMultiViewPanel = new LiveMultiViewPanel();

            // Applies the saved fullscreen preference; the toggle button's icon and tooltip and
            // the static fullscreen flag are set to match the chosen state.
            UpdateFormForFullscreen(GlobalSettings.settings.autoOpenFullscreen);
            UpdateFormForBroadcastSetting();

            // Populates the plugin menu when acting as Manager and plugins exist;
            // mainFormTimer_Tick repeats this same check on every tick afterward.
            CheckForManagerPlugins();

            // The rest of startup waits for loadTimer's first tick, 1000 ms after this point, once
            // the form has been shown.
            loadTimer.Enabled = true;
        }

        private void loadTimer_Tick(object sender, EventArgs e)
        {
            //this standard timer runs once on load to
            //make sure the splash screen has shown correctly.
            loadTimer.Enabled = false;
            // The launch image stays as mainPanel's background until a view is chosen;
            // HandleChangingSubPanels clears it when it adds a panel.
            mainPanel.BackgroundImage = AlvaZo.Properties.Resources.valmetra_launch_image_landscape;

            // When CheckForDefaultUser returns true, the welcome dialog is shown and
            // canShowInitialWarning is cleared, so while that flag stays false neither this method
            // nor alertTimer_Tick queues the initial warning.
            if(Users.INSTANCE.CheckForDefaultUser())
            {
                canShowInitialWarning = false;
                var dialog = new WelcomeDialog();
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(canShowInitialWarning && !haveShownInitialWarning)
            {
                // The warning is queued in AlertManager, not shown directly; alertTimer_Tick
                // displays it. Setting haveShownInitialWarning marks it queued, so alertTimer_Tick
                // does not add a second copy.
                AlertManager.INSTANCE.AddAlert("Warning", "Alarm indications are for additional information purposes only and shall not solely be relied upon for receipt of alarm signals.",
                    "Initial Warning", AlertManager.WARNING);
                haveShownInitialWarning = true;
            }
            // alertTimer only starts now, after the welcome or warning decision, and then ticks
            // every 250 ms.
            alertTimer.Enabled = true;
        }

        /// <summary>
        /// Every close path ends here: the toolbar close button, the hidden button bound to Escape
        /// through CancelButton, the Quit menu item and the update path. Once an update has
        /// started, no confirmation is asked, so the Close() in mainFormTimer_Tick exits straight
        /// after launching the installer.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(!Updater.INSTANCE.updateProcessStarted)
            {
                // The two branches differ only in the message wording. A No answer sets e.Cancel
                // and returns before any shutdown step, so the app keeps running with nothing
                // stopped.
                if(TCPClientSettings.settings.actAsServer)
                {
                    var closingDialog = new AlertTwoOptionDialog("Warning", "Are you sure you want to shut down VALMETRA? This VALMETRA has Manger capabilities enabled. Closing this VALMETRA Manager could disconnect other VALMETRA Agents from their Manager.",
                        "Closing Dialog", AlertManager.WARNING);

                    // Only an explicit No cancels; Yes, or any other result from the dialog, falls
                    // through to shutdown.
                    if(closingDialog.ShowDialog() == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    var closingDialog = new AlertTwoOptionDialog("Warning", "Are you sure that you want to shut down VALMETRA?",
                        "Closing Dialog", AlertManager.WARNING);

                    if(closingDialog.ShowDialog() == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // The stop flags are raised before StopClient and StopServer are called. Both stop
            // calls run whether or not this instance acts as Manager.
            Program.terminateThreads = true;
            Program.terminateServerThreads = true;

            TCPClient.INSTANCE.StopClient();
            TCPServer.INSTANCE.StopServer();

        }
        /// <summary>
        /// The stretched background is dropped during a drag resize, so it is not redrawn at every
        /// intermediate size; ResizeEnd puts it back.
        /// </summary>
        private void MainForm_ResizeBegin(object sender, EventArgs e)
        {
            mainPanel.BackgroundImage = null;
        }
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            // subPanel is null only until the first view is chosen. After that it always refers to
            // a panel, so the launch image is not restored over a view.
            if(subPanel == null)
            {
                mainPanel.BackgroundImage = AlvaZo.Properties.Resources.valmetra_launch_image_landscape;
            }
        }
        #endregion // Form Events

        #region Inits
        /// <summary>
        /// Borderless plus Maximized covers the screen. Leaving fullscreen first sets Size to
        /// MinimumSize (1280x720), then switches to a sizable Normal window. The static fullscreen
        /// flag is kept in step, and toggleFullscreenButton_Click negates it to pick the next
        /// state.
        /// </summary>
        private void UpdateFormForFullscreen(bool toFullscreen)
        {
            if(toFullscreen)
            {
                FormBorderStyle = FormBorderStyle.None;
                toggleFullscreenButton.ToolTipText = "Restore Down";
                WindowState = FormWindowState.Maximized;
                toggleFullscreenButton.Image = AlvaZo.Properties.Resources.restore_down;
                fullscreen = true;
            }
            else
            {
                Size = MinimumSize;
                FormBorderStyle = FormBorderStyle.Sizable;
                toggleFullscreenButton.ToolTipText = "Maximize";
                WindowState = FormWindowState.Normal;
                toggleFullscreenButton.Image = AlvaZo.Properties.Resources.fullscreen;
                fullscreen = false;
            }
        }

        /// <summary>
        /// Sets broadcastModeReceived to the inverse of enableBroadcastsOnStart. mainFormTimer_Tick
        /// copies that flag into broadcastToolStripButton.Enabled, so with broadcasts on at start
        /// the button starts disabled until the flag turns true.
        /// </summary>
        private void UpdateFormForBroadcastSetting()
        {
            TCPClientProcessVitals.broadcastModeReceived = !GlobalSettings.settings.enableBroadcastsOnStart;
        }

        /// <summary>
        /// Shows the state the client last requested (requestedBroadcastStatus), not a server
        /// confirmation; confirmation is tracked separately through broadcastModeReceived, which
        /// only drives Enabled.
        /// </summary>
        private void UpdateBroadcastButton()
        {
            if(TCPClient.INSTANCE.requestedBroadcastStatus)
            {
                broadcastToolStripButton.Text = "Receiving Broadcasts";
                broadcastToolStripButton.Image = AlvaZo.Properties.Resources.show_remote_device_dark_32;
            }
            else
            {
                broadcastToolStripButton.Text = "Not Receiving Broadcasts";
                broadcastToolStripButton.Image = AlvaZo.Properties.Resources.hide_remotes_32;
            }
        }

        /// <summary>
        /// With no plugins, or when not acting as Manager, the menu item keeps its disabled state.
        /// mainFormTimer_Tick repeats this check each second, so plugins present later are also
        /// picked up.
        /// </summary>
        private void CheckForManagerPlugins()
        {
            if(TCPClientSettings.settings.actAsServer)
            {
                if(PluginIO.INSTANCE.pluginList.Count > 0)
                {
                    PluginIO.INSTANCE.LoadMenuItems(pluginsToolStripMenuItem);
                    pluginsToolStripMenuItem.Enabled = true;
                }
            }
        }
        #endregion // Inits

        #region Timer and Thread Functions
        /// <summary>
        /// Ticks every 1000 ms on the UI thread, which makes it the point where flags written by
        /// other code reach the controls. Each branch rewrites the status label, menu visibility
        /// and user button in full on every tick, whether or not anything changed.
        /// </summary>
        private void mainFormTimer_Tick(object sender, EventArgs e)
        {
            //update header
            timeLabel.Text = DateTime.Now.ToString("hh:mm tt");
            // "hh:mm tt" gives 12-hour time such as 03:07 PM; the tooltip adds the long date and
            // time.
            timeLabel.ToolTipText = DateTime.Now.ToLongDateString() + ", " + DateTime.Now.ToLongTimeString();

            // check program size
            System.Drawing.Rectangle size = Bounds;
            // Passes the current window bounds every second; for example, a 1280x720 window passes
            // 1280 and 720.
            Program.DetermineFontSize(size.Width, size.Height);

            //check if we should switch the panel
            if(triggerPanelChange)
            {
                // Other code asks for a view change by setting panelToSwitchTo and
                // triggerPanelChange. The switch is applied here on the UI thread and the flag is
                // then cleared, so one request switches once. Setting panelToSwitchTo before
                // triggerPanelChange keeps a tick from using a stale value.
                ChangeSubPanel(panelToSwitchTo);
                triggerPanelChange = false;
            }

            //If using a server, update the green checkmark icon
            if(TCPClientSettings.settings.useTcpServer)
            {
                // Both connectedToServer and isAuthenticated must hold. Connected but not yet
                // authenticated falls into the "Not Connected" branch and disables the historical
                // view.
                if(TCPClient.INSTANCE.connectedToServer && TCPClient.INSTANCE.isAuthenticated)
                {
                    if(TCPClientSettings.settings.actAsServer)
                    {
                        statusLabel.Image = AlvaZo.Properties.Resources.server_enabled_connected_blue_32;
                        // The three-line text includes the live count from TCPServer's connection
                        // list, refreshed each tick.
                        statusLabel.Text = "Connected to Manager\nManager capabilities enabled\nTotal Connections: " + TCPServer.INSTANCE.tcpConnectionList.Count;
                        statusLabel.Width = 200;
                    }
                    else
                    {
                        statusLabel.Image = AlvaZo.Properties.Resources.server_connected_blue_32;
                        statusLabel.Text = "Connected to Manager";
                        statusLabel.Width = 200;
                    }

                    //enable extra controls
                    historicalDataViewToolStripMenuItem.Enabled = true;
                    // An Admin multiOrgRole shows the organization and agent console items, and
                    // any other role hides them again, so a role change shows up within one tick.
                    if(TCPClient.INSTANCE.multiOrgRole == VALMETRAUserItem.Types.Role.Admin)
                    {
                        organizationSettingsToolStripMenuItem.Visible = true;
                        agentConsoleToolStripMenuItem.Visible = true;
                    }
                    else
                    {
                        organizationSettingsToolStripMenuItem.Visible = false;
                        agentConsoleToolStripMenuItem.Visible = false;
                    }
                }
                else
                {
                    statusLabel.Image = AlvaZo.Properties.Resources.server_not_connected_dark_32;
                    if(TCPClientSettings.settings.actAsServer)
                    {
                        statusLabel.Image = AlvaZo.Properties.Resources.server_enabled_dark_32;
                        statusLabel.Text = "Not Connected to Manager\nManager capabilities enabled\nTotal Connections: " + TCPServer.INSTANCE.tcpConnectionList.Count;
                    }
                    else
                    {
                        statusLabel.Image = AlvaZo.Properties.Resources.server_not_connected_dark_32;
                        statusLabel.Text = "Not Connected to Manager";
                    }

                    //Disable historical view for clients who are not connected.
                    historicalDataViewToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                // With Manager use turned off, the historical view is always disabled, whether or
                // not this instance itself acts as Manager.
                if(TCPClientSettings.settings.actAsServer)
                {
                    statusLabel.Image = AlvaZo.Properties.Resources.server_enabled_dark_32;
                    statusLabel.Text = "Manager Use Disabled\nManager capabilities enabled\nTotal Connections: " + TCPServer.INSTANCE.tcpConnectionList.Count;
                }
                else
                {
                    statusLabel.Image = AlvaZo.Properties.Resources.server_not_connected_dark_32;
                    statusLabel.Text = "Manager Use Disabled";
                }

                historicalDataViewToolStripMenuItem.Enabled = false;
            }

            // Refreshes the caption and icon from the requested state; the Enabled line below
            // reflects the server reply.
            UpdateBroadcastButton();

            //Enable button when the button is in the opposite state as received from the server.
            //When the buttons pressed (opposite state), it'll be set true again in the normal
            //process vitals sweep. If there's a communication error, the button will be permanently 
            //hilighted.
            broadcastToolStripButton.Enabled = TCPClientProcessVitals.broadcastModeReceived;

            // The connection console and plugin items are visible only in Manager mode; their
            // handlers are reachable only through these items.
            if(TCPClientSettings.settings.actAsServer)
            {
                connectionConsoleToolStripMenuItem.Visible = true;
                pluginsToolStripMenuItem.Visible = true;
            }
            else
            {
                connectionConsoleToolStripMenuItem.Visible = false;
                pluginsToolStripMenuItem.Visible = false;
            }

            if(TCPClientSettings.settings.actAsServer)
            {
                if(PluginIO.INSTANCE.pluginList.Count > 0)
                {
                    PluginIO.INSTANCE.LoadMenuItems(pluginsToolStripMenuItem);
                    pluginsToolStripMenuItem.Enabled = true;
                }
            }

            // Starts autoLogoutTimer for a login made anywhere, not only through
            // userToolStripButton; autoLogoutTimer_Tick stops the timer again after it logs the
            // user out.
            if(Users.INSTANCE.loggedIn)
            {
                if(!autoLogoutTimer.Enabled)
                {
                    autoLogoutTimer.Enabled = true;
                }

                userToolStripButton.Image = AlvaZo.Properties.Resources.logout_dark_32;
                userToolStripButton.Text = "Logged In As:\n" + Users.INSTANCE.currentUser.username;
            }
            else
            {
                userToolStripButton.Image = AlvaZo.Properties.Resources.login_dark_32;
                userToolStripButton.Text = "Log In";
            }

            // This timer keeps ticking while the modal dialog is open, because ShowDialog runs a
            // message loop, so nested ticks run this method again. The show time is therefore
            // recorded before the dialog opens, not after it closes.
            if(Updater.INSTANCE.readyToUpdate && Updater.INSTANCE.OkToShowDialog())
            {
                Updater.INSTANCE.updateDialogLastShowTime = DateTime.Now;

                var updateAvailableDialog = new UpdateAvailableDialog();
                DialogResult choice = updateAvailableDialog.ShowDialog();
                updateAvailableDialog.Dispose();

                if(choice == DialogResult.Yes)
                {
                    //start update process
                    try
                    {
                        // updateProcessStarted is set only after the installer has launched, and
                        // Close() then skips the confirmation in MainForm_FormClosing. If Start
                        // throws a Win32Exception, as happens when the elevation prompt is
                        // declined, the flag stays false and the app keeps running.
                        StartUpdateProcess();

                        Updater.INSTANCE.updateProcessStarted = true;

                        Close();
                    }
                    catch(System.ComponentModel.Win32Exception ex)
                    {
                        Log.WriteErrorLogEntry("Failed to start update process: " + ex.Message);
                    }
                }
                else if(choice == DialogResult.No)
                {
                    // No defers the next offer by pushing the last-show time 24 hours into the
                    // future; Cancel keeps the time just recorded.
                    Updater.INSTANCE.updateDialogLastShowTime = DateTime.Now.AddHours(24F);
                }
                else if(choice == DialogResult.Cancel)
                {

                }
            }

        }

        /// <summary>
        /// Launches msiexec with /i on the MSI in the shared client update folder, with ALLUSERS=1
        /// for a per-machine install. The path is quoted because the file name contains a space,
        /// and the runas verb requests elevation.
        /// </summary>
        private void StartUpdateProcess()
        {
            System.Diagnostics.Process applyUpdateProcess = new System.Diagnostics.Process();
            applyUpdateProcess.StartInfo.FileName = @"msiexec.exe";
            applyUpdateProcess.StartInfo.Arguments = string.Format("/i \"{0}\" ALLUSERS=1", Program.COMMON_CLIENT_UPDATE_PATH + "VALMETRA Setup.msi");
            applyUpdateProcess.StartInfo.Verb = "runas";
            applyUpdateProcess.Start();
        }

        /// <summary>
        /// Shows at most one alert per tick. Until haveShownInitialWarning is true, only the first
        /// branch can run: it queues the startup warning if loadTimer did not. Queued alerts are
        /// shown only after that.
        /// </summary>
        private void alertTimer_Tick(object sender, EventArgs e)
        {
            if(!haveShownInitialWarning)
            {
                if(canShowInitialWarning)
                {
                    AlertManager.INSTANCE.AddAlert("Warning", "Alarm indications are for additional information purposes only and shall not solely be relied upon for receipt of alarm signals.",
                        "Initial Warning", AlertManager.WARNING);
                    haveShownInitialWarning = true;
                }
            }
            else if(AlertManager.INSTANCE.hasAlerts && !AlertManager.INSTANCE.alertShowing)
            {
                // The alert stays first in alertList while its modal dialog is open and is removed
                // only after the dialog closes. A new dialog opens only while alertShowing is
                // false.
                AlertManager.Alert alert = AlertManager.INSTANCE.alertList[0];
                var dialog = new AlertOneOptionDialog(alert.title, alert.body, alert.tag, alert.backColor);
                dialog.ShowDialog();
                AlertManager.INSTANCE.RemoveAlert(alert);
            }
        }

        /// <summary>
        /// Check the temp files folder once every 24 hours to clear it out.
        /// Keep temp files for a week.
        /// We are retrying every hour in case it fails.
        /// </summary>
        private void checkTempFolderTimer_Tick(object sender, EventArgs e)
        {
            // CheckTempFolderForClearing also returns true when nothing was due, so an uneventful
            // check still moves to the daily schedule; only a failed delete switches to hourly
            // retries.
            if(CheckTempFolderForClearing())
            {
                checkTempFolderTimer.Interval = 86400000; //24 hours
            }
            else
            {
                checkTempFolderTimer.Interval = 3600000; //1 hour
            }
        }

        /// <summary>
        /// Each second, compares the seconds since autoLogoutCounter with autoLogoutTime. With
        /// autoLogoutTime 300, the logout fires on the first tick at least 300 s after the last
        /// reset. The handlers in this form that reset the counter push that moment back.
        /// </summary>
        private void autoLogoutTimer_Tick(object sender, EventArgs e)
        {
            if((DateTime.Now - GlobalSettings.autoLogoutCounter).TotalSeconds >= GlobalSettings.settings.autoLogoutTime)
            {
                string tempName = "";

                // currentUser may be null here; the name then stays empty and the user log entry
                // is written with an empty name.
                try
                {
                    tempName = Users.INSTANCE.currentUser.username;
                }
                catch(NullReferenceException)
                {
                    tempName = "";
                    Log.WriteErrorLogEntry("Null reference in auto logout timer.");
                }

                Users.INSTANCE.LogOut();

                userToolStripButton.Image = AlvaZo.Properties.Resources.login_dark_32;
                userToolStripButton.Text = "Not Logged In";

                Log.WriteUserLogEntry(tempName, "Logged out.");
                AlertManager.INSTANCE.AddAlert("Session Expired", "You have been automatically logged out",
                    "MainForm auto logout timer", AlertManager.NORMAL);
                // The counter is reset and the timer stopped, so nothing fires again until
                // mainFormTimer_Tick sees a new login and re-enables the timer.
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                autoLogoutTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Returns false only when clearing was due and some file could not be deleted. If fewer
        /// than 7 whole days have passed, or there is no temp folder, it returns true and leaves
        /// the last-cleared time alone. TimeSpan.Days truncates, so 6 days 23 hours gives 6 and
        /// nothing is cleared.
        /// </summary>
        private bool CheckTempFolderForClearing()
        {
            if((DateTime.Now - AlvaZo.Properties.Settings.Default.TempFolderLastCleared).Days >= 7)
            {
                if(System.IO.Directory.Exists(Program.COMMON_CLIENT_APP_FOLDER + "temp"))
                {
                    // Deletion holds FileIO's clientFileLock, so it cannot overlap any other code
                    // that takes the same lock. GetFiles is not recursive, so only files at the
                    // top of the temp folder are removed, and subfolders are left alone.
                    lock(FileIO.INSTANCE.clientFileLock)
                    {
                        bool failed = false;
                        string[] files = System.IO.Directory.GetFiles(Program.COMMON_CLIENT_APP_FOLDER + "temp");

                        foreach(string s in files)
                        {
                            try
                            {
                                System.IO.File.Delete(s);
                            }
                            catch
                            {
                                Log.WriteErrorLogEntry("Failed to delete a temp folder file: " + s);
                                // One failure does not stop the loop; the remaining files are
                                // still tried. The date is not saved, so the hourly retry attempts
                                // the leftovers again.
                                failed = true;
                            }
                        }

                        if(!failed)
                        {
                            // Persisted through Settings.Save, so the 7-day spacing survives
                            // restarts.
                            AlvaZo.Properties.Settings.Default.TempFolderLastCleared = DateTime.Now;
                            AlvaZo.Properties.Settings.Default.Save();
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion // Timer and Thread Functions

        #region Menu Options
        /// <summary>
        /// Pattern shared by most menu handlers: LogIn with ADMIN_LEVEL returns a code. On success
        /// the auto-logout counter is reset and a modal dialog is shown, then disposed; on
        /// LOGIN_NO_PERMISSION an alert is raised; any other code does nothing. This dialog
        /// receives the toolbar user button.
        /// </summary>
        private void usersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                var dialog = new UserDialog(userToolStripButton);
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void globalSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                var dialog = new GlobalSettingsDialog();
                dialog.Show(); //this one is non-modal so you can set up the bluetooth settings while a client is connecting and validating the settings.
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void fileSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                var dialog = new CombinedFilePathSettingsDialog();
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void serverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                var dialog = new CombinedServerSettingsDialog();
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void organizationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                var dialog = new TCPServerOrganizationDialog();
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void agentConsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                var dialog = new AgentConsoleDialog();
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        /// <summary>
        /// Opens without any login, unlike Group Settings below.
        /// </summary>
        private void groupManagement_Click(object sender, EventArgs e)
        {
            var dialog = new GroupManagementDialog();
            dialog.ShowDialog();
            dialog.Dispose();
        }

        private void groupSettings_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                var dialog = new GroupSettingsDialog();
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        /// <summary>
        /// No login is asked. The item itself is visible only while acting as Manager, as set by
        /// mainFormTimer_Tick.
        /// </summary>
        private void connectionConsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dialog = new ConnectionsConsole();
            dialog.ShowDialog();
            dialog.Dispose();
        }

        /// <summary>
        /// Wired to the Patients menu item; it follows the same admin-login pattern as the other
        /// settings items.
        /// </summary>
        private void addPatientToolStripButton_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                var dialog = new PatientManagementDialog();
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        /// <summary>
        /// Opens without any login, unlike the other WVSM items.
        /// </summary>
        private void wvsmLocalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dialog = new WvsmLocalSettingsDialog();
            dialog.ShowDialog();
            dialog.Dispose();
        }

        private void wvsmWiFiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                var dialog = new WvsmWiFiToolDialog();
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void wvsmLocalSecuritySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GoToSecurityKeysDialog(0);
        }

        private void wvsmDeviceSecuritySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                var dialog = new WvsmDeviceSecuritySettingsDialog(this);
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void localWiCapSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                var dialog = new WiCapLocalSettingsDialog();
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void wiCapFirmwareUpgradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                var dialog = new WiCapUpgradeDialog();
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        /// <summary>
        /// Opens without any login, unlike WiCap Settings.
        /// </summary>
        private void wicapManagement_Click(object sender, EventArgs e)
        {
            var dialog = new WiCapManagementDialog();
            dialog.ShowDialog();
            dialog.Dispose();
        }

        private void tutorialMenuItem_Click(object sender, EventArgs e)
        {
            var dialog = new TutorialDialog();
            dialog.ShowDialog();
            dialog.Dispose();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutDialog dialog = new AboutDialog();
            dialog.ShowDialog();
            dialog.Dispose();
        }

        /// <summary>
        /// Goes through MainForm_FormClosing, so the usual confirmation still applies.
        /// </summary>
        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void developmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void wicapFileCheckerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dialog = new WiCapFileCheckerDialog();
            dialog.ShowDialog();
            dialog.Dispose();
        }

        private void fileConsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dialog = new FileConsole();
            dialog.ShowDialog();
            dialog.Dispose();
        }

        private void wiSyncLocalSecuritySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GoToSecurityKeysDialog(9);
        }

        private void wiSyncControlPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dialog = new WiSyncControlPanelDialog();
            dialog.ShowDialog();
            dialog.Dispose();
        }
        private void accsWiFiSettingsItem_Click(object sender, System.EventArgs e)
        {

        }

        private void accsFirmwareUpdateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void accsSerialSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void accsSecurityKeysOption_Click(object sender, System.EventArgs e)
        {

        }

        private void accsDeviceKeysItem_Click(object sender, System.EventArgs e)
        {

        }

        private void hmapsFileUploadToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void hmapsFirmwareUpgradeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void hmapsFirmwareUpdateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void hmapsSecKeyItem_Click(object sender, System.EventArgs e)
        {

        }

        private void hmapsDeviceKeysItem_Click(object sender, System.EventArgs e)
        {

        }

        private void hmapsWiFiSettingsItem_Click(object sender, System.EventArgs e)
        {

        }

        private void wvsm2WiFiSettingsItem_Click(object sender, System.EventArgs e)
        {

        }

        private void wvsm2SecKeyItem_Click(object sender, System.EventArgs e)
        {

        }

        private void wvsm2DeviceKeysItem_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Shared by the WVSM and WiSync security items, which differ only in the deviceType byte
        /// passed on to DeviceSecurityKeysDialog. Login handling matches the other admin items.
        /// </summary>
        private void GoToSecurityKeysDialog(byte deviceType)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                var dialog = new DeviceSecurityKeysDialog(deviceType);
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if(loginInt == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }
        #endregion // Menu Options

        #region Subpanel Functions

        private void liveDataViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSubPanel(DATA_VIEW);
        }

        private void liveMultiPatientViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSubPanel(MULTI_VIEW);
        }

        /// <summary>
        /// The menu item is enabled by mainFormTimer_Tick only while connected and authenticated to
        /// a Manager, and choosing it also requires an admin login.
        /// </summary>
        private void historicalDataViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if(loginInt == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                ChangeSubPanel(HISTORICAL_VIEW);
            }
        }

        private void wiCapManagementViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSubPanel(3);
        }

        private void groupManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSubPanel(4);
        }

        /// <summary>
        /// Updates the Views button's caption and icon and stores the choice in static
        /// currentSubPanel, which MainForm_KeyDown reads, then swaps the hosted panel. Choosing the
        /// view already shown still removes and re-adds the same panel.
        /// </summary>
        private void ChangeSubPanel(int choice)
        {
            switch(choice)
            {
                case DATA_VIEW:
                    viewsToolStripButton.Text = "Data View";
                    viewsToolStripButton.Image = AlvaZo.Properties.Resources.view_select_32;
                    break;

                case MULTI_VIEW:
                    viewsToolStripButton.Text = "Multi Device View";
                    viewsToolStripButton.Image = AlvaZo.Properties.Resources.multi_view_32;
                    break;

                case HISTORICAL_VIEW:
                    viewsToolStripButton.Text = "Historical Data View";
                    viewsToolStripButton.Image = AlvaZo.Properties.Resources.historical_view_32;
                    break;
            }
            currentSubPanel = choice;
            HandleChangingSubPanels(choice);
        }

        /// <summary>
        /// Only one view panel sits in mainPanel at a time: the old one is removed before the new
        /// one is added. The launch background is cleared so it is not drawn behind the panel, and
        /// focus moves to mainPanel.
        /// </summary>
        private void HandleChangingSubPanels(int choice)
        {
            RemoveSubPanel();

            switch(choice)
            {
                case DATA_VIEW:
                    subPanel = liveDataPanel;
                    break;

                case MULTI_VIEW:
                    subPanel = liveMultiViewPanel;
                    break;

                case HISTORICAL_VIEW:
                    subPanel = historicalDataPanel;
                    break;
            }

            mainPanel.Controls.Add(subPanel);
            mainPanel.BackgroundImage = null;
            mainPanel.Focus();
        }

        /// <summary>
        /// removingPanel is true only while Controls.Remove runs, which happens synchronously.
        /// Controls.Remove does not dispose the panel, so it can be re-added later with its state
        /// intact.
        /// </summary>
        private void RemoveSubPanel()
        {
            removingPanel = true;
            if(subPanel != null)
            {
                if(mainPanel.Controls.Contains(subPanel))
                {
                    mainPanel.Controls.Remove(subPanel);
                }
            }
            removingPanel = false;
        }

        #endregion // Subpanel Functions

        #region Form button controls
        /// <summary>
        /// Toggles login state. The username is read before LogOut so the log entry names the user
        /// who left. If the login does not succeed, the button and timer are left unchanged.
        /// </summary>
        private void userToolStripButton_Click(object sender, EventArgs e)
        {
            if(Users.INSTANCE.loggedIn)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                autoLogoutTimer.Enabled = false;

                string tempName = Users.INSTANCE.currentUser.username;

                Users.INSTANCE.LogOut();

                userToolStripButton.Image = AlvaZo.Properties.Resources.login_dark_32;
                userToolStripButton.Text = "Not Logged In";

                Log.WriteUserLogEntry(tempName, "Logged out.");
            }
            else
            {
                int loginInt = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);
                if(loginInt == Users.LOGIN_SUCCESS)
                {
                    GlobalSettings.autoLogoutCounter = DateTime.Now;
                    autoLogoutTimer.Enabled = true;
                    userToolStripButton.Image = AlvaZo.Properties.Resources.logout_dark_32;
                    userToolStripButton.Text = "Logged In As:\n" + Users.INSTANCE.currentUser.username;
                    Log.WriteUserLogEntry(Users.INSTANCE.currentUser.username, "Logged in.");
                }
            }
        }

        /// <summary>
        /// Requests the opposite of wantsBroadcasts and updates the caption at once, then disables
        /// the button. It stays disabled until broadcastModeReceived turns true and the next tick
        /// copies that into Enabled. Clearing shouldDoubleClick keeps a double click here from
        /// toggling fullscreen.
        /// </summary>
        private void broadcastToolStripButton_Click(object sender, EventArgs e)
        {
            shouldDoubleClick = false;
            TCPClient.INSTANCE.requestedBroadcastStatus = !TCPClient.INSTANCE.wantsBroadcasts;

            UpdateBroadcastButton();

            //Clear it pending reply from server,
            //Gray out the broadcast toolstrip button until it comes out of pending
            TCPClientProcessVitals.broadcastModeReceived = false;
            broadcastToolStripButton.Enabled = false;
        }

        private void minimizeButton_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// The background is cleared before the window changes size and is restored only when no
        /// view panel is hosted.
        /// </summary>
        private void toggleFullscreenButton_Click(object sender, EventArgs e)
        {
            mainPanel.BackgroundImage = null;
            UpdateFormForFullscreen(!fullscreen);

            if(subPanel == null)
            {
                mainPanel.BackgroundImage = AlvaZo.Properties.Resources.valmetra_launch_image_landscape;
            }
        }

        /// <summary>
        /// Hover feedback: a red background with the white icon; MouseLeave restores the red icon
        /// on a transparent background.
        /// </summary>
        private void closeButton_MouseEnter(object sender, EventArgs e)
        {
            closeButton.BackColor = Color.Red;
            closeButton.Image = AlvaZo.Properties.Resources.close_32;
        }

        private void closeButton_MouseLeave(object sender, EventArgs e)
        {
            closeButton.BackColor = Color.Transparent;
            closeButton.Image = AlvaZo.Properties.Resources.close_red;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Together with mainToolStrip_DoubleClick and doNothingOnClick, decides when a toolbar
        /// double click toggles fullscreen. The item handlers clear shouldDoubleClick and this
        /// handler sets it.
        /// </summary>
        private void mainToolStrip_Click(object sender, EventArgs e)
        {
            shouldDoubleClick = true;
        }

        /// <summary>
        /// Toggles fullscreen only while shouldDoubleClick is set, then sets it again, so a single
        /// cleared flag blocks one toggle only.
        /// </summary>
        private void mainToolStrip_DoubleClick(object sender, EventArgs e)
        {
            if(shouldDoubleClick)
            {
                // The handler ignores its sender and args, so fresh placeholder objects are
                // passed.
                toggleFullscreenButton_Click(new object(), new EventArgs() { });
            }

            shouldDoubleClick = true;
        }

        /// <summary>
        /// Wired to the Main Menu and Views drop-down buttons' Click and to the window buttons'
        /// DoubleClick, so double clicks on those items do not toggle fullscreen.
        /// </summary>
        private void doNothingOnClick(object sender, EventArgs e)
        {
            shouldDoubleClick = false;
        }
        #endregion // Form Button Controls

        #region Key Down events
        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. Only the Data View
        /// receives them, through HandleNumericalKeyDown; afterwards focus goes back to the form.
        /// In any other view the key is ignored here.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch(currentSubPanel)
            {
                case DATA_VIEW:
                    liveDataPanel.HandleNumericalKeyDown(e);
                    break;
            }
            Focus();
        }
        #endregion // Key Down Events

        /// <summary>
        /// This 1-pixel-high button is the form's AcceptButton, so Enter clicks it; the handler is
        /// empty. MainForm_Load also gives it focus.
        /// </summary>
        private void emptyButton_Click(object sender, EventArgs e)
        {

        }

        
    }
}
