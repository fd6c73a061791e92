namespace AlvaZo
{
    partial class CombinedFilePathSettingsDialog
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label titleLabel;
            System.Windows.Forms.Label rightBorderLabel;
            System.Windows.Forms.Label bottomBorderLabel;
            System.Windows.Forms.Label leftBorderLabel;
            System.Windows.Forms.Label topBorderLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CombinedFilePathSettingsDialog));
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.serverFilePathTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.autoArchiveDaysNumeric = new System.Windows.Forms.NumericUpDown();
            this.autoMaintainNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.autoArchiveMonthsNumeric = new System.Windows.Forms.NumericUpDown();
            this.manuallyCreateButton = new System.Windows.Forms.Button();
            this.restoreButton = new System.Windows.Forms.Button();
            this.fileBackupTextBox = new System.Windows.Forms.TextBox();
            this.howOftenLabel = new System.Windows.Forms.Label();
            this.backupTimeNumeric = new System.Windows.Forms.NumericUpDown();
            this.fileOpener = new System.Windows.Forms.OpenFileDialog();
            this.saveAllTabsCheckBox = new System.Windows.Forms.CheckBox();
            this.fileSettingsSplitTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.filePathTabsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.backupTab = new System.Windows.Forms.Label();
            this.managerTab = new System.Windows.Forms.Label();
            this.agentTab = new System.Windows.Forms.Label();
            this.agentPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.filePathLabel = new System.Windows.Forms.Label();
            this.clientFilePathTextBox = new System.Windows.Forms.TextBox();
            this.agentBrowseButton = new System.Windows.Forms.Button();
            this.managerPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.managerBrowseButton = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.autoMaintainCheckBox = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.autoArchiveCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.getUserLogButton = new System.Windows.Forms.Button();
            this.backupsPanel = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.bgProcStatusLabel = new System.Windows.Forms.Label();
            this.restoreProgressBar = new System.Windows.Forms.ProgressBar();
            this.createBackupProgressBar = new System.Windows.Forms.ProgressBar();
            this.panel4 = new System.Windows.Forms.Panel();
            this.backupBrowseButton = new System.Windows.Forms.Button();
            this.fileBackupLabel = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.createBackupsCheckBox = new System.Windows.Forms.CheckBox();
            this.defaultsButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.fileMoverProgress = new System.Windows.Forms.ProgressBar();
            this.progressTimer = new System.Windows.Forms.Timer(this.components);
            titleLabel = new System.Windows.Forms.Label();
            rightBorderLabel = new System.Windows.Forms.Label();
            bottomBorderLabel = new System.Windows.Forms.Label();
            leftBorderLabel = new System.Windows.Forms.Label();
            topBorderLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.autoArchiveDaysNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoMaintainNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoArchiveMonthsNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupTimeNumeric)).BeginInit();
            this.fileSettingsSplitTableLayout.SuspendLayout();
            this.filePathTabsLayout.SuspendLayout();
            this.agentPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.managerPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.backupsPanel.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            titleLabel.BackColor = System.Drawing.Color.FromArgb(72, 127, 113);
            titleLabel.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            titleLabel.Location = new System.Drawing.Point(0, 0);
            titleLabel.Margin = new System.Windows.Forms.Padding(0);
            titleLabel.Name = "label16";
            titleLabel.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            titleLabel.Size = new System.Drawing.Size(585, 35);
            titleLabel.TabIndex = 119;
            titleLabel.Text = "VALMETRA - File Path Settings";
            titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialogTitleHandler);
            // 
            // rightBorderLabel
            // 
            rightBorderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            rightBorderLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            rightBorderLabel.ForeColor = System.Drawing.Color.FromArgb(75, 75, 75);
            rightBorderLabel.Location = new System.Drawing.Point(584, 0);
            rightBorderLabel.Margin = new System.Windows.Forms.Padding(0);
            rightBorderLabel.Name = "label17";
            rightBorderLabel.Size = new System.Drawing.Size(1, 550);
            rightBorderLabel.TabIndex = 120;
            rightBorderLabel.Text = "label17";
            // 
            // bottomBorderLabel
            // 
            bottomBorderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            bottomBorderLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            bottomBorderLabel.ForeColor = System.Drawing.Color.FromArgb(75, 75, 75);
            bottomBorderLabel.Location = new System.Drawing.Point(0, 549);
            bottomBorderLabel.Margin = new System.Windows.Forms.Padding(0);
            bottomBorderLabel.Name = "label18";
            bottomBorderLabel.Size = new System.Drawing.Size(585, 1);
            bottomBorderLabel.TabIndex = 121;
            bottomBorderLabel.Text = "label2";
            // 
            // leftBorderLabel
            // 
            leftBorderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            leftBorderLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            leftBorderLabel.ForeColor = System.Drawing.Color.FromArgb(75, 75, 75);
            leftBorderLabel.Location = new System.Drawing.Point(0, 0);
            leftBorderLabel.Margin = new System.Windows.Forms.Padding(0);
            leftBorderLabel.Name = "label19";
            leftBorderLabel.Size = new System.Drawing.Size(1, 550);
            leftBorderLabel.TabIndex = 122;
            leftBorderLabel.Text = "label2";
            // 
            // topBorderLabel
            // 
            topBorderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            topBorderLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            topBorderLabel.ForeColor = System.Drawing.Color.FromArgb(75, 75, 75);
            topBorderLabel.Location = new System.Drawing.Point(0, 0);
            topBorderLabel.Margin = new System.Windows.Forms.Padding(0);
            topBorderLabel.Name = "label20";
            topBorderLabel.Size = new System.Drawing.Size(585, 1);
            topBorderLabel.TabIndex = 123;
            topBorderLabel.Text = "label2";
            // 
            // serverFilePathTextBox
            // 
            this.serverFilePathTextBox.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.serverFilePathTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.serverFilePathTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serverFilePathTextBox.ForeColor = System.Drawing.Color.White;
            this.serverFilePathTextBox.Location = new System.Drawing.Point(17, 53);
            this.serverFilePathTextBox.Name = "serverFilePathTextBox";
            this.serverFilePathTextBox.Size = new System.Drawing.Size(382, 21);
            this.serverFilePathTextBox.TabIndex = 95;
            this.mainToolTip.SetToolTip(this.serverFilePathTextBox, "Root Directory for files saved by the Manager");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(20, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(253, 13);
            this.label3.TabIndex = 83;
            this.label3.Text = "Perform automatic file maintenance every:";
            this.mainToolTip.SetToolTip(this.label3, "File maintainance involves checking for broken file paths\r\nand making sure files are not bad or corrupted.");
            // 
            // autoArchiveDaysNumeric
            // 
            this.autoArchiveDaysNumeric.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.autoArchiveDaysNumeric.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.autoArchiveDaysNumeric.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoArchiveDaysNumeric.ForeColor = System.Drawing.Color.White;
            this.autoArchiveDaysNumeric.Location = new System.Drawing.Point(275, 145);
            this.autoArchiveDaysNumeric.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.autoArchiveDaysNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.autoArchiveDaysNumeric.Name = "autoArchiveDaysNumeric";
            this.autoArchiveDaysNumeric.Size = new System.Drawing.Size(71, 21);
            this.autoArchiveDaysNumeric.TabIndex = 92;
            this.mainToolTip.SetToolTip(this.autoArchiveDaysNumeric, "How often the Manager will check for patient files that \r\ncan be archived.");
            this.autoArchiveDaysNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // autoMaintainNumericUpDown
            // 
            this.autoMaintainNumericUpDown.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.autoMaintainNumericUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.autoMaintainNumericUpDown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoMaintainNumericUpDown.ForeColor = System.Drawing.Color.White;
            this.autoMaintainNumericUpDown.Location = new System.Drawing.Point(275, 64);
            this.autoMaintainNumericUpDown.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.autoMaintainNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.autoMaintainNumericUpDown.Name = "autoMaintainNumericUpDown";
            this.autoMaintainNumericUpDown.Size = new System.Drawing.Size(71, 21);
            this.autoMaintainNumericUpDown.TabIndex = 84;
            this.mainToolTip.SetToolTip(this.autoMaintainNumericUpDown, "File maintainance involves checking for broken file paths\r\nand making sure files are not bad or corrupted.");
            this.autoMaintainNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(17, 145);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(222, 13);
            this.label10.TabIndex = 91;
            this.label10.Text = "Perform automatic file archive every:";
            this.mainToolTip.SetToolTip(this.label10, "How often the Manager will check for patient files that \r\ncan be archived.");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(17, 180);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 13);
            this.label6.TabIndex = 86;
            this.label6.Text = "Archive files older than:";
            this.mainToolTip.SetToolTip(this.label6, "How many months need to have passed since the patient file\r\nwas accessed before auto archiving the files.");
            // 
            // autoArchiveMonthsNumeric
            // 
            this.autoArchiveMonthsNumeric.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.autoArchiveMonthsNumeric.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.autoArchiveMonthsNumeric.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoArchiveMonthsNumeric.ForeColor = System.Drawing.Color.White;
            this.autoArchiveMonthsNumeric.Location = new System.Drawing.Point(275, 178);
            this.autoArchiveMonthsNumeric.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.autoArchiveMonthsNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.autoArchiveMonthsNumeric.Name = "autoArchiveMonthsNumeric";
            this.autoArchiveMonthsNumeric.Size = new System.Drawing.Size(71, 21);
            this.autoArchiveMonthsNumeric.TabIndex = 87;
            this.mainToolTip.SetToolTip(this.autoArchiveMonthsNumeric, "How many months need to have passed since the patient file\r\nwas accessed before auto archiving the files.");
            this.autoArchiveMonthsNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // manuallyCreateButton
            // 
            this.manuallyCreateButton.BackColor = System.Drawing.SystemColors.Control;
            this.manuallyCreateButton.FlatAppearance.BorderSize = 0;
            this.manuallyCreateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.manuallyCreateButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manuallyCreateButton.ForeColor = System.Drawing.Color.Black;
            this.manuallyCreateButton.Location = new System.Drawing.Point(14, 20);
            this.manuallyCreateButton.Name = "manuallyCreateButton";
            this.manuallyCreateButton.Size = new System.Drawing.Size(125, 35);
            this.manuallyCreateButton.TabIndex = 100;
            this.manuallyCreateButton.Text = "Create Backup";
            this.mainToolTip.SetToolTip(this.manuallyCreateButton, "Manually create a backup of the Manager's data and settings.\r\nManager will do this automatically as well.");
            this.manuallyCreateButton.UseVisualStyleBackColor = false;
            this.manuallyCreateButton.Click += new System.EventHandler(this.manuallyCreateButton_Click);
            // 
            // restoreButton
            // 
            this.restoreButton.BackColor = System.Drawing.SystemColors.Control;
            this.restoreButton.FlatAppearance.BorderSize = 0;
            this.restoreButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.restoreButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.restoreButton.ForeColor = System.Drawing.Color.Black;
            this.restoreButton.Location = new System.Drawing.Point(14, 68);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new System.Drawing.Size(125, 35);
            this.restoreButton.TabIndex = 101;
            this.restoreButton.Text = "Restore";
            this.mainToolTip.SetToolTip(this.restoreButton, "Restore this Manger's settings from a Backup .zip file.");
            this.restoreButton.UseVisualStyleBackColor = false;
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            // 
            // fileBackupTextBox
            // 
            this.fileBackupTextBox.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.fileBackupTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fileBackupTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileBackupTextBox.ForeColor = System.Drawing.Color.White;
            this.fileBackupTextBox.Location = new System.Drawing.Point(17, 53);
            this.fileBackupTextBox.Name = "fileBackupTextBox";
            this.fileBackupTextBox.Size = new System.Drawing.Size(382, 21);
            this.fileBackupTextBox.TabIndex = 59;
            this.mainToolTip.SetToolTip(this.fileBackupTextBox, "Root Directory for backup files.");
            // 
            // howOftenLabel
            // 
            this.howOftenLabel.AutoSize = true;
            this.howOftenLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.howOftenLabel.Location = new System.Drawing.Point(14, 72);
            this.howOftenLabel.Name = "howOftenLabel";
            this.howOftenLabel.Size = new System.Drawing.Size(207, 13);
            this.howOftenLabel.TabIndex = 63;
            this.howOftenLabel.Text = "How many days between backups?";
            this.mainToolTip.SetToolTip(this.howOftenLabel, "How many days before the Manager will automatically create \r\na backup of all patient information.");
            // 
            // backupTimeNumeric
            // 
            this.backupTimeNumeric.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.backupTimeNumeric.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backupTimeNumeric.ForeColor = System.Drawing.Color.White;
            this.backupTimeNumeric.Location = new System.Drawing.Point(253, 68);
            this.backupTimeNumeric.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.backupTimeNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.backupTimeNumeric.Name = "backupTimeNumeric";
            this.backupTimeNumeric.Size = new System.Drawing.Size(78, 21);
            this.backupTimeNumeric.TabIndex = 66;
            this.mainToolTip.SetToolTip(this.backupTimeNumeric, "How many days before the Manager will automatically create \r\na backup of all patient information.");
            this.backupTimeNumeric.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // fileOpener
            // 
            this.fileOpener.DefaultExt = "zip";
            this.fileOpener.Title = "Choose Backup to Restore from";
            // 
            // saveAllTabsCheckBox
            // 
            this.saveAllTabsCheckBox.AutoSize = true;
            this.saveAllTabsCheckBox.Location = new System.Drawing.Point(342, 513);
            this.saveAllTabsCheckBox.Name = "saveAllTabsCheckBox";
            this.saveAllTabsCheckBox.Size = new System.Drawing.Size(102, 17);
            this.saveAllTabsCheckBox.TabIndex = 116;
            this.saveAllTabsCheckBox.Text = "Save all Tabs";
            this.saveAllTabsCheckBox.UseVisualStyleBackColor = true;
            // 
            // fileSettingsSplitTableLayout
            // 
            this.fileSettingsSplitTableLayout.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.fileSettingsSplitTableLayout.ColumnCount = 3;
            this.fileSettingsSplitTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fileSettingsSplitTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.fileSettingsSplitTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.fileSettingsSplitTableLayout.Controls.Add(this.filePathTabsLayout, 0, 0);
            this.fileSettingsSplitTableLayout.Controls.Add(this.agentPanel, 0, 1);
            this.fileSettingsSplitTableLayout.Controls.Add(this.managerPanel, 1, 1);
            this.fileSettingsSplitTableLayout.Controls.Add(this.backupsPanel, 2, 1);
            this.fileSettingsSplitTableLayout.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileSettingsSplitTableLayout.ForeColor = System.Drawing.Color.White;
            this.fileSettingsSplitTableLayout.Location = new System.Drawing.Point(9, 45);
            this.fileSettingsSplitTableLayout.Name = "fileSettingsSplitTableLayout";
            this.fileSettingsSplitTableLayout.RowCount = 2;
            this.fileSettingsSplitTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.fileSettingsSplitTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fileSettingsSplitTableLayout.Size = new System.Drawing.Size(566, 445);
            this.fileSettingsSplitTableLayout.TabIndex = 115;
            // 
            // filePathTabsLayout
            // 
            this.filePathTabsLayout.ColumnCount = 4;
            this.fileSettingsSplitTableLayout.SetColumnSpan(this.filePathTabsLayout, 3);
            this.filePathTabsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.filePathTabsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.filePathTabsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.filePathTabsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.filePathTabsLayout.Controls.Add(this.backupTab, 2, 0);
            this.filePathTabsLayout.Controls.Add(this.managerTab, 1, 0);
            this.filePathTabsLayout.Controls.Add(this.agentTab, 0, 0);
            this.filePathTabsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filePathTabsLayout.Location = new System.Drawing.Point(0, 0);
            this.filePathTabsLayout.Margin = new System.Windows.Forms.Padding(0);
            this.filePathTabsLayout.Name = "filePathTabsLayout";
            this.filePathTabsLayout.RowCount = 1;
            this.filePathTabsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.filePathTabsLayout.Size = new System.Drawing.Size(566, 20);
            this.filePathTabsLayout.TabIndex = 0;
            // 
            // backupTab
            // 
            this.backupTab.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.backupTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupTab.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backupTab.ForeColor = System.Drawing.Color.FromArgb(105, 126, 121);
            this.backupTab.Location = new System.Drawing.Point(303, 2);
            this.backupTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.backupTab.Name = "backupTab";
            this.backupTab.Size = new System.Drawing.Size(144, 16);
            this.backupTab.TabIndex = 60;
            this.backupTab.Text = "BACKUPS";
            this.backupTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.backupTab.Click += new System.EventHandler(this.backupTab_Click);
            // 
            // managerTab
            // 
            this.managerTab.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.managerTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.managerTab.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.managerTab.ForeColor = System.Drawing.Color.FromArgb(105, 126, 121);
            this.managerTab.Location = new System.Drawing.Point(153, 2);
            this.managerTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.managerTab.Name = "managerTab";
            this.managerTab.Size = new System.Drawing.Size(144, 16);
            this.managerTab.TabIndex = 59;
            this.managerTab.Text = "MANAGER";
            this.managerTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.managerTab.Click += new System.EventHandler(this.managerTab_Click);
            // 
            // agentTab
            // 
            this.agentTab.BackColor = System.Drawing.Color.FromArgb(72, 127, 113);
            this.agentTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agentTab.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.agentTab.Location = new System.Drawing.Point(3, 2);
            this.agentTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.agentTab.Name = "agentTab";
            this.agentTab.Size = new System.Drawing.Size(144, 16);
            this.agentTab.TabIndex = 58;
            this.agentTab.Text = "AGENT";
            this.agentTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.agentTab.Click += new System.EventHandler(this.agentTab_Click);
            // 
            // agentPanel
            // 
            this.agentPanel.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.agentPanel.Controls.Add(this.panel1);
            this.agentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agentPanel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.agentPanel.ForeColor = System.Drawing.Color.White;
            this.agentPanel.Location = new System.Drawing.Point(3, 23);
            this.agentPanel.Name = "agentPanel";
            this.agentPanel.Size = new System.Drawing.Size(560, 419);
            this.agentPanel.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.panel1.Controls.Add(this.filePathLabel);
            this.panel1.Controls.Add(this.clientFilePathTextBox);
            this.panel1.Controls.Add(this.agentBrowseButton);
            this.panel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(15, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(530, 105);
            this.panel1.TabIndex = 92;
            // 
            // filePathLabel
            // 
            this.filePathLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.filePathLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filePathLabel.Location = new System.Drawing.Point(0, 0);
            this.filePathLabel.Margin = new System.Windows.Forms.Padding(0);
            this.filePathLabel.Name = "filePathLabel";
            this.filePathLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.filePathLabel.Size = new System.Drawing.Size(530, 23);
            this.filePathLabel.TabIndex = 52;
            this.filePathLabel.Text = "AGENT FILE DIRECTORY";
            this.filePathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clientFilePathTextBox
            // 
            this.clientFilePathTextBox.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.clientFilePathTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clientFilePathTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clientFilePathTextBox.ForeColor = System.Drawing.Color.White;
            this.clientFilePathTextBox.Location = new System.Drawing.Point(17, 53);
            this.clientFilePathTextBox.Name = "clientFilePathTextBox";
            this.clientFilePathTextBox.Size = new System.Drawing.Size(382, 21);
            this.clientFilePathTextBox.TabIndex = 53;
            // 
            // agentBrowseButton
            // 
            this.agentBrowseButton.BackColor = System.Drawing.SystemColors.Control;
            this.agentBrowseButton.FlatAppearance.BorderSize = 0;
            this.agentBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.agentBrowseButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.agentBrowseButton.ForeColor = System.Drawing.Color.Black;
            this.agentBrowseButton.Location = new System.Drawing.Point(422, 45);
            this.agentBrowseButton.Name = "agentBrowseButton";
            this.agentBrowseButton.Size = new System.Drawing.Size(87, 35);
            this.agentBrowseButton.TabIndex = 56;
            this.agentBrowseButton.Text = "Browse";
            this.agentBrowseButton.UseVisualStyleBackColor = false;
            this.agentBrowseButton.Click += new System.EventHandler(this.agentBrowseButton_Click);
            // 
            // managerPanel
            // 
            this.managerPanel.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.managerPanel.Controls.Add(this.panel2);
            this.managerPanel.Controls.Add(this.panel3);
            this.managerPanel.Controls.Add(this.getUserLogButton);
            this.managerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.managerPanel.Location = new System.Drawing.Point(569, 23);
            this.managerPanel.Name = "managerPanel";
            this.managerPanel.Size = new System.Drawing.Size(1, 419);
            this.managerPanel.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.managerBrowseButton);
            this.panel2.Controls.Add(this.serverFilePathTextBox);
            this.panel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel2.ForeColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(15, 15);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(530, 105);
            this.panel2.TabIndex = 97;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label4.Size = new System.Drawing.Size(530, 23);
            this.label4.TabIndex = 52;
            this.label4.Text = "MANGER FILE DIRECTORY";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // managerBrowseButton
            // 
            this.managerBrowseButton.BackColor = System.Drawing.SystemColors.Control;
            this.managerBrowseButton.FlatAppearance.BorderSize = 0;
            this.managerBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.managerBrowseButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.managerBrowseButton.ForeColor = System.Drawing.Color.Black;
            this.managerBrowseButton.Location = new System.Drawing.Point(422, 45);
            this.managerBrowseButton.Name = "managerBrowseButton";
            this.managerBrowseButton.Size = new System.Drawing.Size(87, 35);
            this.managerBrowseButton.TabIndex = 96;
            this.managerBrowseButton.Text = "Browse";
            this.managerBrowseButton.UseVisualStyleBackColor = false;
            this.managerBrowseButton.Click += new System.EventHandler(this.managerBrowseButton_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.autoMaintainCheckBox);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.autoArchiveDaysNumeric);
            this.panel3.Controls.Add(this.autoMaintainNumericUpDown);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.autoArchiveCheckBox);
            this.panel3.Controls.Add(this.autoArchiveMonthsNumeric);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel3.ForeColor = System.Drawing.Color.White;
            this.panel3.Location = new System.Drawing.Point(15, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(530, 217);
            this.panel3.TabIndex = 98;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(530, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "FILE MAINTENANCE";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // autoMaintainCheckBox
            // 
            this.autoMaintainCheckBox.AutoSize = true;
            this.autoMaintainCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoMaintainCheckBox.Location = new System.Drawing.Point(17, 38);
            this.autoMaintainCheckBox.Name = "autoMaintainCheckBox";
            this.autoMaintainCheckBox.Size = new System.Drawing.Size(212, 17);
            this.autoMaintainCheckBox.TabIndex = 82;
            this.autoMaintainCheckBox.Text = "Automatically maintain data files";
            this.autoMaintainCheckBox.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(352, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 93;
            this.label9.Text = "days";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(352, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 85;
            this.label2.Text = "days";
            // 
            // autoArchiveCheckBox
            // 
            this.autoArchiveCheckBox.AutoSize = true;
            this.autoArchiveCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoArchiveCheckBox.Location = new System.Drawing.Point(17, 118);
            this.autoArchiveCheckBox.Name = "autoArchiveCheckBox";
            this.autoArchiveCheckBox.Size = new System.Drawing.Size(176, 17);
            this.autoArchiveCheckBox.TabIndex = 89;
            this.autoArchiveCheckBox.Text = "Automatically archive files";
            this.autoArchiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(352, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 88;
            this.label5.Text = "months";
            // 
            // getUserLogButton
            // 
            this.getUserLogButton.BackColor = System.Drawing.SystemColors.Control;
            this.getUserLogButton.FlatAppearance.BorderSize = 0;
            this.getUserLogButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.getUserLogButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getUserLogButton.ForeColor = System.Drawing.Color.Black;
            this.getUserLogButton.Location = new System.Drawing.Point(425, 360);
            this.getUserLogButton.Name = "getUserLogButton";
            this.getUserLogButton.Size = new System.Drawing.Size(120, 35);
            this.getUserLogButton.TabIndex = 99;
            this.getUserLogButton.Text = "Get User Log";
            this.getUserLogButton.UseVisualStyleBackColor = false;
            this.getUserLogButton.Visible = false;
            this.getUserLogButton.Click += new System.EventHandler(this.getUserLogButton_Click);
            // 
            // backupsPanel
            // 
            this.backupsPanel.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.backupsPanel.Controls.Add(this.panel6);
            this.backupsPanel.Controls.Add(this.panel4);
            this.backupsPanel.Controls.Add(this.panel5);
            this.backupsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupsPanel.Location = new System.Drawing.Point(569, 23);
            this.backupsPanel.Name = "backupsPanel";
            this.backupsPanel.Size = new System.Drawing.Size(1, 419);
            this.backupsPanel.TabIndex = 3;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.panel6.Controls.Add(this.bgProcStatusLabel);
            this.panel6.Controls.Add(this.manuallyCreateButton);
            this.panel6.Controls.Add(this.restoreButton);
            this.panel6.Controls.Add(this.restoreProgressBar);
            this.panel6.Controls.Add(this.createBackupProgressBar);
            this.panel6.Location = new System.Drawing.Point(15, 251);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(530, 144);
            this.panel6.TabIndex = 104;
            // 
            // bgProcStatusLabel
            // 
            this.bgProcStatusLabel.Location = new System.Drawing.Point(185, 109);
            this.bgProcStatusLabel.Name = "bgProcStatusLabel";
            this.bgProcStatusLabel.Size = new System.Drawing.Size(327, 13);
            this.bgProcStatusLabel.TabIndex = 104;
            this.bgProcStatusLabel.Text = "Background Status...";
            this.bgProcStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bgProcStatusLabel.Visible = false;
            // 
            // restoreProgressBar
            // 
            this.restoreProgressBar.Location = new System.Drawing.Point(185, 73);
            this.restoreProgressBar.Maximum = 4;
            this.restoreProgressBar.Name = "restoreProgressBar";
            this.restoreProgressBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.restoreProgressBar.Size = new System.Drawing.Size(327, 23);
            this.restoreProgressBar.Step = 1;
            this.restoreProgressBar.TabIndex = 103;
            // 
            // createBackupProgressBar
            // 
            this.createBackupProgressBar.Location = new System.Drawing.Point(185, 25);
            this.createBackupProgressBar.Maximum = 4;
            this.createBackupProgressBar.Name = "createBackupProgressBar";
            this.createBackupProgressBar.Size = new System.Drawing.Size(327, 23);
            this.createBackupProgressBar.Step = 1;
            this.createBackupProgressBar.TabIndex = 102;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.panel4.Controls.Add(this.fileBackupTextBox);
            this.panel4.Controls.Add(this.backupBrowseButton);
            this.panel4.Controls.Add(this.fileBackupLabel);
            this.panel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel4.ForeColor = System.Drawing.Color.White;
            this.panel4.Location = new System.Drawing.Point(15, 15);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(530, 105);
            this.panel4.TabIndex = 71;
            // 
            // backupBrowseButton
            // 
            this.backupBrowseButton.BackColor = System.Drawing.SystemColors.Control;
            this.backupBrowseButton.FlatAppearance.BorderSize = 0;
            this.backupBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backupBrowseButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backupBrowseButton.ForeColor = System.Drawing.Color.Black;
            this.backupBrowseButton.Location = new System.Drawing.Point(422, 45);
            this.backupBrowseButton.Name = "backupBrowseButton";
            this.backupBrowseButton.Size = new System.Drawing.Size(87, 35);
            this.backupBrowseButton.TabIndex = 68;
            this.backupBrowseButton.Text = "Browse";
            this.backupBrowseButton.UseVisualStyleBackColor = false;
            this.backupBrowseButton.Click += new System.EventHandler(this.backupBrowseButton_Click);
            // 
            // fileBackupLabel
            // 
            this.fileBackupLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.fileBackupLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileBackupLabel.Location = new System.Drawing.Point(0, 0);
            this.fileBackupLabel.Margin = new System.Windows.Forms.Padding(0);
            this.fileBackupLabel.Name = "fileBackupLabel";
            this.fileBackupLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.fileBackupLabel.Size = new System.Drawing.Size(530, 23);
            this.fileBackupLabel.TabIndex = 58;
            this.fileBackupLabel.Text = "MANAGER FILE BACKUP DIRECTORY";
            this.fileBackupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.createBackupsCheckBox);
            this.panel5.Controls.Add(this.howOftenLabel);
            this.panel5.Controls.Add(this.backupTimeNumeric);
            this.panel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel5.ForeColor = System.Drawing.Color.White;
            this.panel5.Location = new System.Drawing.Point(15, 130);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(530, 111);
            this.panel5.TabIndex = 99;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label7.Size = new System.Drawing.Size(530, 23);
            this.label7.TabIndex = 0;
            this.label7.Text = "BACKUP FREQUENCY";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // createBackupsCheckBox
            // 
            this.createBackupsCheckBox.AutoSize = true;
            this.createBackupsCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.createBackupsCheckBox.Location = new System.Drawing.Point(17, 41);
            this.createBackupsCheckBox.Name = "createBackupsCheckBox";
            this.createBackupsCheckBox.Size = new System.Drawing.Size(186, 17);
            this.createBackupsCheckBox.TabIndex = 65;
            this.createBackupsCheckBox.Text = "Create backup files for data";
            this.createBackupsCheckBox.UseVisualStyleBackColor = true;
            // 
            // defaultsButton
            // 
            this.defaultsButton.BackColor = System.Drawing.Color.SeaGreen;
            this.defaultsButton.FlatAppearance.BorderSize = 0;
            this.defaultsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.defaultsButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultsButton.ForeColor = System.Drawing.Color.White;
            this.defaultsButton.Location = new System.Drawing.Point(130, 503);
            this.defaultsButton.Name = "defaultsButton";
            this.defaultsButton.Size = new System.Drawing.Size(87, 35);
            this.defaultsButton.TabIndex = 112;
            this.defaultsButton.Text = "Defaults";
            this.defaultsButton.UseVisualStyleBackColor = false;
            this.defaultsButton.Click += new System.EventHandler(this.defaultsButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.Color.DodgerBlue;
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveButton.ForeColor = System.Drawing.Color.White;
            this.saveButton.Location = new System.Drawing.Point(27, 503);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(87, 35);
            this.saveButton.TabIndex = 110;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.Firebrick;
            this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exitButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitButton.ForeColor = System.Drawing.Color.White;
            this.exitButton.Location = new System.Drawing.Point(233, 503);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(87, 35);
            this.exitButton.TabIndex = 111;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new System.EventHandler(this.CloseForm);
            // 
            // fileMoverProgress
            // 
            this.fileMoverProgress.Location = new System.Drawing.Point(342, 509);
            this.fileMoverProgress.Name = "fileMoverProgress";
            this.fileMoverProgress.Size = new System.Drawing.Size(227, 23);
            this.fileMoverProgress.TabIndex = 118;
            this.fileMoverProgress.Visible = false;
            // 
            // progressTimer
            // 
            this.progressTimer.Interval = 250;
            this.progressTimer.Tick += new System.EventHandler(this.progressTimer_Tick);
            // 
            // CombinedFilePathSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.CancelButton = this.exitButton;
            this.ClientSize = new System.Drawing.Size(585, 550);
            this.ControlBox = false;
            this.Controls.Add(topBorderLabel);
            this.Controls.Add(leftBorderLabel);
            this.Controls.Add(bottomBorderLabel);
            this.Controls.Add(rightBorderLabel);
            this.Controls.Add(titleLabel);
            this.Controls.Add(this.fileMoverProgress);
            this.Controls.Add(this.saveAllTabsCheckBox);
            this.Controls.Add(this.fileSettingsSplitTableLayout);
            this.Controls.Add(this.defaultsButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.exitButton);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CombinedFilePathSettingsDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VALMETRA - File Path Settings";
            this.Load += new System.EventHandler(this.CombinedFilePathSettingsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.autoArchiveDaysNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoMaintainNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoArchiveMonthsNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupTimeNumeric)).EndInit();
            this.fileSettingsSplitTableLayout.ResumeLayout(false);
            this.filePathTabsLayout.ResumeLayout(false);
            this.agentPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.managerPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.backupsPanel.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.OpenFileDialog fileOpener;
        private System.Windows.Forms.CheckBox saveAllTabsCheckBox;
        private System.Windows.Forms.TableLayoutPanel fileSettingsSplitTableLayout;
        private System.Windows.Forms.TableLayoutPanel filePathTabsLayout;
        private System.Windows.Forms.Label backupTab;
        private System.Windows.Forms.Label managerTab;
        private System.Windows.Forms.Label agentTab;
        private System.Windows.Forms.Panel agentPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label filePathLabel;
        private System.Windows.Forms.TextBox clientFilePathTextBox;
        private System.Windows.Forms.Button agentBrowseButton;
        private System.Windows.Forms.Panel managerPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button managerBrowseButton;
        private System.Windows.Forms.TextBox serverFilePathTextBox;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox autoMaintainCheckBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown autoArchiveDaysNumeric;
        private System.Windows.Forms.NumericUpDown autoMaintainNumericUpDown;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox autoArchiveCheckBox;
        private System.Windows.Forms.NumericUpDown autoArchiveMonthsNumeric;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button getUserLogButton;
        private System.Windows.Forms.Panel backupsPanel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button manuallyCreateButton;
        private System.Windows.Forms.Button restoreButton;
        private System.Windows.Forms.ProgressBar restoreProgressBar;
        private System.Windows.Forms.ProgressBar createBackupProgressBar;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox fileBackupTextBox;
        private System.Windows.Forms.Button backupBrowseButton;
        private System.Windows.Forms.Label fileBackupLabel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox createBackupsCheckBox;
        private System.Windows.Forms.Label howOftenLabel;
        private System.Windows.Forms.NumericUpDown backupTimeNumeric;
        private System.Windows.Forms.Button defaultsButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Label bgProcStatusLabel;
        private System.Windows.Forms.ProgressBar fileMoverProgress;
        private System.Windows.Forms.Timer progressTimer;
    }
}
