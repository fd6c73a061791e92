using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace AlvaZo
{
    public partial class CombinedFilePathSettingsDialog : Form
    {
        private BackgroundWorker fileMover;

        #region settings backup/restore
        /** Whether or not the create backups box was checked on load, used to display warning dialog if it is unchecked now */
        private bool backupsOnLoadState;

        /** Whether or not create backup background worker has done some work */
        private static bool updateCreateProgressBar = false;

        /** The value of progress given by create backup background worker*/
        private static int createProgressValue;

        /** Whether or not restore to backup background worker has done some work */
        private static bool updateRestoreProgressBar = false;

        /** The value of the progress given by restore to backup background worker */
        private static int restoreProgressValue;

        /** The string to write with progress */
        private static string progressString;

        /** Whether or not the buttons needs to be updated from a background worker thread*/
        private static bool updateButtons = false;
        #endregion

        /// <summary>
        /// 0 - Agent
        /// 1 - Manager
        /// 2 - Backups
        /// </summary>
        private byte tab = 0;

        /** Used to see if the file mover was stopped early due to a file not being able to be moved */
        private bool fileMoverError = false;

        /** Whether or not saveAll button was checked when trying to save settings */
        private bool saveAll = false;

        public CombinedFilePathSettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the input fields with the current settings
        /// </summary>
        private void CombinedFilePathSettingsDialog_Load(object sender, EventArgs e)
        {
            clientFilePathTextBox.Text = Program.COMMON_CLIENT_APP_FOLDER;

            getUserLogButton.Visible = TCPClientSettings.settings.actAsServer;
            if (!TCPClientSettings.settings.actAsServer)
            {
                managerTab.Visible = false;
                backupTab.Visible = false;
                saveAllTabsCheckBox.Visible = false;
            }
            else
            {
                serverFilePathTextBox.Text = Program.COMMON_SERVER_APP_FOLDER;
                autoMaintainCheckBox.Checked = ServerFileIOSettings.settings.autoMaintainFileSystem;
                autoMaintainNumericUpDown.Value = ServerFileIOSettings.settings.fileMaintenanceIntervalInDays;
                autoArchiveCheckBox.Checked = ServerFileIOSettings.settings.autoArchiveFiles;
                autoArchiveDaysNumeric.Value = ServerFileIOSettings.settings.autoArchiveFilesIntervalInDays;
                autoArchiveMonthsNumeric.Value = ServerFileIOSettings.settings.monthsToArchiveFiles;
                fileBackupTextBox.Text = Program.COMMON_BACKUP_FOLDER;
                createBackupsCheckBox.Checked = ServerFileIOSettings.settings.createBackups;
                backupTimeNumeric.Value = ServerFileIOSettings.settings.backupDaysInterval;
                backupsOnLoadState = ServerFileIOSettings.settings.createBackups;
            }


        }

        /// <summary>
        /// This EventHandler allows the user to move the dialog around when clicking on the title bar section
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dialogTitleHandler(object sender, MouseEventArgs e)
        {
            UIHelper.DialogTitleMouseDown(e, this.Handle);
        }

        /// <summary>
        /// Event handler for save button
        /// Based on the "tab" it will use the method for that page
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            SetButtons(false);
            fileMoverProgress.Visible = true;
            saveAll = saveAllTabsCheckBox.Checked;
            if (saveAll)
            {
                fileMoverProgress.Style = ProgressBarStyle.Blocks;
                fileMoverProgress.Value = 0;
            }
            else
            {
                fileMoverProgress.Style = ProgressBarStyle.Marquee;
            }
            if (fileMover == null || !fileMover.IsBusy)
            {
                fileMover = new BackgroundWorker();
                fileMover.WorkerReportsProgress = true;
                fileMover.DoWork += new DoWorkEventHandler(fileMover_DoWork);
                fileMover.ProgressChanged += new ProgressChangedEventHandler(fileMover_ProgressChanged);
                fileMover.RunWorkerCompleted += new RunWorkerCompletedEventHandler(fileMover_RunWorkerCompleted);
                fileMover.RunWorkerAsync();
            }
        }

        #region File Mover Stuff
        void fileMover_DoWork(object sender, DoWorkEventArgs e)
        {

            BackgroundWorker bgWorker = sender as BackgroundWorker;
            if (saveAll)
            {
                fileMoverError = !AgentMove();
                if (fileMoverError)
                {
                    return;
                }
                bgWorker.ReportProgress(33);
                fileMoverError = !ManagerMove();
                if (fileMoverError)
                {
                    return;
                }
                bgWorker.ReportProgress(66);
                fileMoverError = !BackupsMove();
                if (fileMoverError)
                {
                    return;
                }
            }
            else {
                switch (tab)
                {
                    case 0:
                        fileMoverError = !AgentMove();
                        break;
                    case 1:
                        fileMoverError = !ManagerMove();
                        break;
                    case 2:
                        fileMoverError = !BackupsMove();
                        break;
                    default:
                        break;
                }
            }
        }

        private void fileMover_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            fileMoverProgress.Value = e.ProgressPercentage;
        }
        private void fileMover_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetButtons(true);
            fileMoverProgress.Value = 100;
            fileMoverProgress.Visible = false;
            if (fileMoverError || e.Error != null)
            {
                AlertManager.INSTANCE.AddAlert("Error", "Failed to successfully move the selected file path(s).", "Failed to move files", AlertManager.ERROR);
            }
            else {
                if (saveAll)
                {
                    ManagerSave();
                    BackupsSave();
                }
                else {
                    switch (tab)
                    {
                        case 1:
                            ManagerSave();
                            break;
                        case 2:
                            BackupsSave();
                            break;
                        default:
                            break;
                    }
                }
                AlertTwoOptionDialog savedDialog = new AlertTwoOptionDialog("Attention", "File Path(s) were saved successfully. " +
                    "Do you wish to close the settings dialog?", "File path move success", AlertManager.NORMAL);
                DialogResult yesOrNo = savedDialog.ShowDialog();
                if (yesOrNo == DialogResult.Yes)
                {
                    Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Button for Default settings for each page
        /// </summary>
        private void defaultsButton_Click(object sender, EventArgs e)
        {
            switch (tab)
            {
                case 0:
                    AgentDefaults();
                    break;
                case 1:
                    ManagerDefaults();
                    break;
                case 2:
                    BackupsDefaults();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Button for closing the dialog
        /// </summary>
        private void CloseForm(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Moves the files using FileIO
        /// </summary>
        /// <returns> true - Moved all the files successfully</returns>
        private bool AgentMove()
        {
            return FileIO.INSTANCE.HandleDataPath(0, (string)Invoke(new Func<string>(() => clientFilePathTextBox.Text)));
        }

        /// <summary>
        /// Restore agent defaults
        /// </summary>
        private void AgentDefaults()
        {
            clientFilePathTextBox.Text = "C:\\ProgramData\\Obmelor GTX\\VALMETRA Agent\\";
        }

        /// <summary>
        /// Browse for the agent file directory
        /// </summary>
        private void agentBrowseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderSelector = new FolderBrowserDialog();

            folderSelector.RootFolder = Environment.SpecialFolder.MyComputer;

            DialogResult result = folderSelector.ShowDialog();

            if (result == DialogResult.OK)
            {
                clientFilePathTextBox.Text = folderSelector.SelectedPath;
            }
        }

        /// <summary>
        /// Moves the files using FileIO
        /// </summary>
        /// <returns> true - Moved all the files successfully</returns>
        private bool ManagerMove()
        {
            return FileIO.INSTANCE.HandleDataPath(1, (string)Invoke(new Func<string>(() => serverFilePathTextBox.Text)));
        }

        /// <summary>
        /// Save manager settings
        /// </summary>
        private void ManagerSave()
        {
            ServerFileIOSettings.settings.autoMaintainFileSystem = autoMaintainCheckBox.Checked;
            ServerFileIOSettings.settings.fileMaintenanceIntervalInDays = (int)autoMaintainNumericUpDown.Value;
            ServerFileIOSettings.settings.autoArchiveFiles = autoArchiveCheckBox.Checked;
            ServerFileIOSettings.settings.autoArchiveFilesIntervalInDays = (int)autoArchiveDaysNumeric.Value;
            ServerFileIOSettings.settings.monthsToArchiveFiles = (int)autoArchiveMonthsNumeric.Value;
            FileIOSettings.INSTANCE.WriteSettings();
        }

        /// <summary>
        /// Restore manager defaults
        /// </summary>
        private void ManagerDefaults()
        {
            serverFilePathTextBox.Text = "C:\\ProgramData\\Obmelor GTX\\VALMETRA Manager\\";
            autoMaintainCheckBox.Checked = true;
            autoMaintainNumericUpDown.Value = 3;
            autoArchiveCheckBox.Checked = true;
            autoArchiveDaysNumeric.Value = 7;
            autoArchiveMonthsNumeric.Value = 2;
        }

        /// <summary>
        /// Browse for the manager file directory
        /// </summary>
        private void managerBrowseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderSelector = new FolderBrowserDialog();

            folderSelector.RootFolder = Environment.SpecialFolder.MyComputer;

            DialogResult result = folderSelector.ShowDialog();

            if (result == DialogResult.OK)
            {
                serverFilePathTextBox.Text = folderSelector.SelectedPath;
            }
        }

        /// <summary>
        /// Button for opening the download dialog for the user log
        /// </summary>
        private void getUserLogButton_Click(object sender, EventArgs e)
        {
            DownloadDstDialog download = new DownloadDstDialog();
            download.ShowDialog();
            download.Dispose();
        }

        /// <summary>
        /// Save file backup settings
        /// </summary>
        private void BackupsSave()
        {
            if (!createBackupsCheckBox.Checked && backupsOnLoadState)
            {
                AlertTwoOptionDialog continueTurningBackupOff = new AlertTwoOptionDialog("Warning", "Are you sure you want to turn " +
                    "off automatic file backups?", "Backups are you sure", AlertManager.WARNING);
                if (continueTurningBackupOff.ShowDialog() == DialogResult.Yes)
                {
                    SaveBackupSettings();
                }
            }
            else
            {
                SaveBackupSettings();
            }
        }

        /// <summary>
        /// Moves the files using FileIO
        /// </summary>
        /// <returns> true - Moved all the files successfully</returns>
        private bool BackupsMove()
        {
            return FileIO.INSTANCE.HandleDataPath(2, (string)Invoke(new Func<string>(() => fileBackupTextBox.Text)));
        }

        /// <summary>
        /// Save the backup settings after confirming they want to save them when turning off backups
        /// </summary>
        private void SaveBackupSettings()
        {
            ServerFileIOSettings.settings.createBackups = createBackupsCheckBox.Checked;
            ServerFileIOSettings.settings.backupDaysInterval = (int)backupTimeNumeric.Value;
            FileIOSettings.INSTANCE.WriteSettings();
        }

        /// <summary>
        /// Restore backups defaults
        /// </summary>
        private void BackupsDefaults()
        {
            fileBackupTextBox.Text = "C:\\ProgramData\\Obmelor GTX\\VALMETRA Manager Backups\\";
            backupTimeNumeric.Value = 7;
            createBackupsCheckBox.Checked = true;
        }

        /// <summary>
        /// Browse files to find backup directory
        /// </summary>
        private void backupBrowseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderSelector = new FolderBrowserDialog();

            folderSelector.RootFolder = Environment.SpecialFolder.MyComputer;

            DialogResult result = folderSelector.ShowDialog();

            if (result == DialogResult.OK)
            {
                fileBackupTextBox.Text = folderSelector.SelectedPath;
            }
        }

        /// <summary>
        /// Start background worker in FileIO and start the timer for checking if done every .25 seconds
        /// </summary>
        private void manuallyCreateButton_Click(object sender, EventArgs e)
        {
            SetButtons(false);
            FileIO.INSTANCE.CreateBackupInBackground(true);
            progressTimer.Enabled = true;
        }

        /// <summary>
        /// Check permission of user and start background worker in FileIO to restore from backup
        /// </summary>
        private void restoreButton_Click(object sender, EventArgs e)
        {
            int loggedIn = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);
            if (loggedIn == Users.LOGIN_SUCCESS)
            {
                SetButtons(false);
                DialogResult result = fileOpener.ShowDialog();
                if (result == DialogResult.OK)
                {
                    FileIO.INSTANCE.RestoreFromBackupInBackground(fileOpener.FileName);
                    progressTimer.Enabled = true;
                }
                else
                {
                    SetButtons(true);
                }
            }
            else
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        #region Settings Code
        /// <summary>
        /// Set the buttons for the dialog
        /// </summary>
        /// <param name="isEnabled">Set the buttons to enabled or disabled</param>
        private void SetButtons(bool isEnabled)
        {
            agentTab.Enabled = isEnabled;
            managerTab.Enabled = isEnabled;
            backupTab.Enabled = isEnabled;
            saveButton.Enabled = isEnabled;
            defaultsButton.Enabled = isEnabled;
            exitButton.Enabled = isEnabled;
            clientFilePathTextBox.Enabled = isEnabled;
            agentBrowseButton.Enabled = isEnabled;
            serverFilePathTextBox.Enabled = isEnabled;
            managerBrowseButton.Enabled = isEnabled;
            autoMaintainCheckBox.Enabled = isEnabled;
            autoMaintainNumericUpDown.Enabled = isEnabled;
            autoArchiveCheckBox.Enabled = isEnabled;
            autoArchiveDaysNumeric.Enabled = isEnabled;
            autoArchiveMonthsNumeric.Enabled = isEnabled;
            getUserLogButton.Enabled = isEnabled;
            fileBackupTextBox.Enabled = isEnabled;
            backupBrowseButton.Enabled = isEnabled;
            createBackupsCheckBox.Enabled = isEnabled;
            backupTimeNumeric.Enabled = isEnabled;
            manuallyCreateButton.Enabled = isEnabled;
            restoreButton.Enabled = isEnabled;
            if (isEnabled)
            {
                manuallyCreateButton.BackColor = SystemColors.Control;
                restoreButton.BackColor = SystemColors.Control;
            }
            else
            {

                manuallyCreateButton.BackColor = SystemColors.ControlDarkDark;
                restoreButton.BackColor = SystemColors.ControlDarkDark;
            }
        }
        #endregion

        #region Backup/Restore Methods
        /// <summary>
        /// EventHandler for ProgressChanged event from CreateBackupInBackground work, updates the progress value to reflect how much has been done
        /// </summary>
        public static void UpdateCreateProgressBar(object sender, ProgressChangedEventArgs e)
        {
            updateCreateProgressBar = true;
            createProgressValue = e.ProgressPercentage;
            progressString = (string)e.UserState;
        }

        /// <summary>
        /// EventHandler for ProgressChanged event from RestoreFromBackupInBackground work, updates the progress value to reflect how much has been done
        /// </summary>
        public static void UpdateRestoreProgressBar(object sender, ProgressChangedEventArgs e)
        {
            updateRestoreProgressBar = true;
            restoreProgressValue = e.ProgressPercentage;
            progressString = (string)e.UserState;
        }

        /// <summary>
        /// EventHandler for Completed event from CreateBackupInBackground, sets up CombinedFilePathSettingsDialog for when user returns to it,
        /// and raises an alert that a backup has been created
        /// </summary>
        public static void CreateBackgroundWorkerDone(object sender, RunWorkerCompletedEventArgs e)
        {
            updateButtons = true;
            AlertManager.INSTANCE.AddAlert("Backup Created", "New Server file backup created", "File Path Settings backup created",
                    AlertManager.NORMAL);
        }

        /// <summary>
        /// EventHandler for Completed event from RestoreFromBackupInBackground, sets up CombinedFilePathSettingsDialog for when user 
        /// returns to it, and raises an alert that the restoration has been completed, or that it failed
        /// </summary>
        public static void RestoreBackgroundWorkerDone(object sender, RunWorkerCompletedEventArgs e)
        {
            updateButtons = true;
            if (e.Error != null || !(e.Result is bool))
            {
                AlertManager.INSTANCE.AddAlert("Error", "Failed to restore from the backup", "File Path Settings restoration failed",
                        AlertManager.ERROR);
                return;
            }
            AlertManager.INSTANCE.AddAlert("Restoration completed", "Some settings may require VALMETRA to restart", "File Path Settings restoration completed",
                    AlertManager.NORMAL);
        }



        /// <summary>
        /// Occurs every .25 seconds
        /// 
        /// Checks to see if create or restore background workers have performed an operation since the prior reading. If they have,
        /// update the progress bar for create or restore, and then plug in the progress string given by the background worker so the
        /// user knows what is going on. If the background worker is done (which is flagged by the completed event setting updateButtons
        /// to true), disable the timer, update the buttons, and make the status's text empty again.
        /// </summary>
        private void progressTimer_Tick(object sender, EventArgs e)
        {
            if (updateCreateProgressBar)
            {
                createBackupProgressBar.Value = createProgressValue;
                updateCreateProgressBar = false;
                bgProcStatusLabel.Visible = true;
                bgProcStatusLabel.Text = progressString;
            }
            if (updateRestoreProgressBar)
            {
                restoreProgressBar.Value = restoreProgressValue;
                updateRestoreProgressBar = false;
                bgProcStatusLabel.Visible = true;
                bgProcStatusLabel.Text = progressString;
            }
            if (updateButtons)
            {
                SetButtons(true);
                updateButtons = false;
                bgProcStatusLabel.Visible = false;
                bgProcStatusLabel.Text = "";
                progressTimer.Enabled = false;
            }
        }
        #endregion

        #region Tab methods
        /// <summary>
        /// Event when clicking tab for agent
        /// </summary>
        private void agentTab_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(agentTab, true);
            UIHelper.UpdateTabLabels(managerTab, false);
            UIHelper.UpdateTabLabels(backupTab, false);
            if (tab != 0)
            {
                UIHelper.UpdateTableLayoutTabs(fileSettingsSplitTableLayout, 0, tab);
            }
            tab = 0;
        }

        /// <summary>
        /// Event when clicking tab for manager
        /// </summary>
        private void managerTab_Click(object sender, EventArgs e)
        {

            UIHelper.UpdateTabLabels(agentTab, false);
            UIHelper.UpdateTabLabels(managerTab, true);
            UIHelper.UpdateTabLabels(backupTab, false);
            if (tab != 1)
            {
                UIHelper.UpdateTableLayoutTabs(fileSettingsSplitTableLayout, 1, tab);
            }
            tab = 1;
        }

        /// <summary>
        /// Event when clicking tab for backup
        /// </summary>
        private void backupTab_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(agentTab, false);
            UIHelper.UpdateTabLabels(managerTab, false);
            UIHelper.UpdateTabLabels(backupTab, true);
            if (tab != 2)
            {
                UIHelper.UpdateTableLayoutTabs(fileSettingsSplitTableLayout, 2, tab);
            }
            tab = 2;
        }

        #endregion
    }
}
