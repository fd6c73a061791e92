namespace AlvaZo
{
    partial class WiCapManagementDialog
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label16;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label19;
            System.Windows.Forms.Label label20;
            System.Windows.Forms.Label label21;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiCapManagementDialog));
            this.syncListLabel = new System.Windows.Forms.Label();
            this.mainListViewLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rightTopControlTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.rightLoadLabel = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.uploadFileButton = new System.Windows.Forms.Button();
            this.uploadAllFilesButton = new System.Windows.Forms.Button();
            this.leftTopControlTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.wicapResetPasswordsButton = new System.Windows.Forms.Button();
            this.wicapScreenCalibrateButton = new System.Windows.Forms.Button();
            this.leftLoadLabel = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.backButton = new System.Windows.Forms.Button();
            this.deleteFileButton = new System.Windows.Forms.Button();
            this.wicapFindButton = new System.Windows.Forms.Button();
            this.getFileButton = new System.Windows.Forms.Button();
            this.refreshListButton = new System.Windows.Forms.Button();
            this.syncListView = new System.Windows.Forms.ListView();
            this.syncListColumn1 = new System.Windows.Forms.ColumnHeader();
            this.syncListColumn2 = new System.Windows.Forms.ColumnHeader();
            this.syncListColumn3 = new System.Windows.Forms.ColumnHeader();
            this.mainListView = new System.Windows.Forms.ListView();
            this.mainListColumn1 = new System.Windows.Forms.ColumnHeader();
            this.mainListColumn2 = new System.Windows.Forms.ColumnHeader();
            this.mainListColumn3 = new System.Windows.Forms.ColumnHeader();
            this.mainListColumn4 = new System.Windows.Forms.ColumnHeader();
            this.exitButton = new System.Windows.Forms.Button();
            this.mainTimer = new System.Windows.Forms.Timer(this.components);
            this.listViewUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            label16 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.rightTopControlTableLayout.SuspendLayout();
            this.leftTopControlTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // label16
            // 
            label16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(127)))), ((int)(((byte)(113)))));
            label16.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label16.Location = new System.Drawing.Point(0, 0);
            label16.Margin = new System.Windows.Forms.Padding(0);
            label16.Name = "label16";
            label16.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            label16.Size = new System.Drawing.Size(870, 35);
            label16.TabIndex = 107;
            label16.Text = "VALMETRA - WiCap Management";
            label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialogTitleHandler);
            // 
            // label1
            // 
            label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label1.Location = new System.Drawing.Point(869, 0);
            label1.Margin = new System.Windows.Forms.Padding(0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(1, 700);
            label1.TabIndex = 119;
            label1.Text = "label1";
            // 
            // label19
            // 
            label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label19.Location = new System.Drawing.Point(0, 699);
            label19.Margin = new System.Windows.Forms.Padding(0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(870, 1);
            label19.TabIndex = 121;
            label19.Text = "label2";
            // 
            // label20
            // 
            label20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label20.Location = new System.Drawing.Point(0, 0);
            label20.Margin = new System.Windows.Forms.Padding(0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(1, 700);
            label20.TabIndex = 122;
            label20.Text = "label2";
            // 
            // label21
            // 
            label21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label21.Location = new System.Drawing.Point(0, 0);
            label21.Margin = new System.Windows.Forms.Padding(0);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(870, 1);
            label21.TabIndex = 123;
            label21.Text = "label2";
            // 
            // syncListLabel
            // 
            this.syncListLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.syncListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syncListLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.syncListLabel.Location = new System.Drawing.Point(15, 344);
            this.syncListLabel.Margin = new System.Windows.Forms.Padding(0);
            this.syncListLabel.Name = "syncListLabel";
            this.syncListLabel.Size = new System.Drawing.Size(822, 20);
            this.syncListLabel.TabIndex = 124;
            this.syncListLabel.Text = "FILES DOWNLOADED FROM WICAP DEVICES";
            this.syncListLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mainListViewLabel
            // 
            this.mainListViewLabel.AutoEllipsis = true;
            this.mainListViewLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.mainListViewLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainListViewLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.mainListViewLabel.Location = new System.Drawing.Point(15, 53);
            this.mainListViewLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mainListViewLabel.Name = "mainListViewLabel";
            this.mainListViewLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mainListViewLabel.Size = new System.Drawing.Size(822, 20);
            this.mainListViewLabel.TabIndex = 125;
            this.mainListViewLabel.Text = "AVAILABLE WICAP DEVICES";
            this.mainListViewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.panel1.Controls.Add(this.rightTopControlTableLayout);
            this.panel1.Controls.Add(this.leftTopControlTableLayout);
            this.panel1.Controls.Add(this.syncListView);
            this.panel1.Controls.Add(this.mainListView);
            this.panel1.Controls.Add(this.syncListLabel);
            this.panel1.Controls.Add(this.mainListViewLabel);
            this.panel1.Location = new System.Drawing.Point(9, 45);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(852, 593);
            this.panel1.TabIndex = 126;
            // 
            // rightTopControlTableLayout
            // 
            this.rightTopControlTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.rightTopControlTableLayout.ColumnCount = 9;
            this.rightTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.rightTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.rightTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.rightTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.rightTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.rightTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.rightTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.rightTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.rightTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.rightTopControlTableLayout.Controls.Add(this.rightLoadLabel, 4, 0);
            this.rightTopControlTableLayout.Controls.Add(this.panel8, 1, 0);
            this.rightTopControlTableLayout.Controls.Add(this.uploadFileButton, 0, 0);
            this.rightTopControlTableLayout.Controls.Add(this.uploadAllFilesButton, 2, 0);
            this.rightTopControlTableLayout.Location = new System.Drawing.Point(15, 302);
            this.rightTopControlTableLayout.Name = "rightTopControlTableLayout";
            this.rightTopControlTableLayout.RowCount = 1;
            this.rightTopControlTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rightTopControlTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.rightTopControlTableLayout.Size = new System.Drawing.Size(822, 39);
            this.rightTopControlTableLayout.TabIndex = 129;
            // 
            // rightLoadLabel
            // 
            this.rightLoadLabel.AutoSize = true;
            this.rightLoadLabel.BackColor = System.Drawing.Color.Transparent;
            this.rightLoadLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightLoadLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.rightLoadLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.rightLoadLabel.Image = global::AlvaZo.Properties.Resources.load;
            this.rightLoadLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rightLoadLabel.Location = new System.Drawing.Point(285, 0);
            this.rightLoadLabel.Name = "rightLoadLabel";
            this.rightLoadLabel.Size = new System.Drawing.Size(125, 39);
            this.rightLoadLabel.TabIndex = 23;
            this.rightLoadLabel.Text = "Loading...";
            this.rightLoadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rightLoadLabel.Visible = false;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel8.Location = new System.Drawing.Point(134, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(4, 28);
            this.panel8.TabIndex = 13;
            // 
            // uploadFileButton
            // 
            this.uploadFileButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.uploadFileButton.BackgroundImage = global::AlvaZo.Properties.Resources.file_upload_dark_32;
            this.uploadFileButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uploadFileButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uploadFileButton.Enabled = false;
            this.uploadFileButton.FlatAppearance.BorderSize = 0;
            this.uploadFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uploadFileButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.uploadFileButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.uploadFileButton.Location = new System.Drawing.Point(3, 3);
            this.uploadFileButton.Name = "uploadFileButton";
            this.uploadFileButton.Size = new System.Drawing.Size(125, 33);
            this.uploadFileButton.TabIndex = 22;
            this.uploadFileButton.Text = "Upload File";
            this.uploadFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mainToolTip.SetToolTip(this.uploadFileButton, "Upload file to Manager");
            this.uploadFileButton.UseVisualStyleBackColor = false;
            this.uploadFileButton.Click += new System.EventHandler(this.uploadFileButton_Click);
            // 
            // uploadAllFilesButton
            // 
            this.uploadAllFilesButton.BackgroundImage = global::AlvaZo.Properties.Resources.file_upload_all_dark_32;
            this.uploadAllFilesButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.uploadAllFilesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uploadAllFilesButton.Enabled = false;
            this.uploadAllFilesButton.FlatAppearance.BorderSize = 0;
            this.uploadAllFilesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uploadAllFilesButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.uploadAllFilesButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.uploadAllFilesButton.Location = new System.Drawing.Point(144, 3);
            this.uploadAllFilesButton.Name = "uploadAllFilesButton";
            this.uploadAllFilesButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.uploadAllFilesButton.Size = new System.Drawing.Size(125, 33);
            this.uploadAllFilesButton.TabIndex = 24;
            this.uploadAllFilesButton.Text = "Upload All Files";
            this.mainToolTip.SetToolTip(this.uploadAllFilesButton, "Upload all files to Manager");
            this.uploadAllFilesButton.UseVisualStyleBackColor = true;
            this.uploadAllFilesButton.Click += new System.EventHandler(this.uploadAllFilesButton_Click);
            // 
            // leftTopControlTableLayout
            // 
            this.leftTopControlTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.leftTopControlTableLayout.ColumnCount = 12;
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.375F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.625F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.625F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.375F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.375F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.625F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.leftTopControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.leftTopControlTableLayout.Controls.Add(this.panel2, 5, 0);
            this.leftTopControlTableLayout.Controls.Add(this.wicapResetPasswordsButton, 4, 0);
            this.leftTopControlTableLayout.Controls.Add(this.wicapScreenCalibrateButton, 3, 0);
            this.leftTopControlTableLayout.Controls.Add(this.leftLoadLabel, 11, 0);
            this.leftTopControlTableLayout.Controls.Add(this.panel7, 8, 0);
            this.leftTopControlTableLayout.Controls.Add(this.panel4, 1, 0);
            this.leftTopControlTableLayout.Controls.Add(this.backButton, 0, 0);
            this.leftTopControlTableLayout.Controls.Add(this.deleteFileButton, 9, 0);
            this.leftTopControlTableLayout.Controls.Add(this.wicapFindButton, 2, 0);
            this.leftTopControlTableLayout.Controls.Add(this.getFileButton, 7, 0);
            this.leftTopControlTableLayout.Controls.Add(this.refreshListButton, 6, 0);
            this.leftTopControlTableLayout.Location = new System.Drawing.Point(15, 11);
            this.leftTopControlTableLayout.Name = "leftTopControlTableLayout";
            this.leftTopControlTableLayout.RowCount = 1;
            this.leftTopControlTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTopControlTableLayout.Size = new System.Drawing.Size(822, 39);
            this.leftTopControlTableLayout.TabIndex = 128;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(410, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 33);
            this.panel2.TabIndex = 106;
            // 
            // wicapResetPasswordsButton
            // 
            this.wicapResetPasswordsButton.BackgroundImage = global::AlvaZo.Properties.Resources.reset_password_dark_32;
            this.wicapResetPasswordsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wicapResetPasswordsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wicapResetPasswordsButton.Enabled = false;
            this.wicapResetPasswordsButton.FlatAppearance.BorderSize = 0;
            this.wicapResetPasswordsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wicapResetPasswordsButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.wicapResetPasswordsButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.wicapResetPasswordsButton.Location = new System.Drawing.Point(304, 3);
            this.wicapResetPasswordsButton.Name = "wicapResetPasswordsButton";
            this.wicapResetPasswordsButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.wicapResetPasswordsButton.Size = new System.Drawing.Size(100, 33);
            this.wicapResetPasswordsButton.TabIndex = 105;
            this.wicapResetPasswordsButton.Text = "Reset\r\nPasswords";
            this.mainToolTip.SetToolTip(this.wicapResetPasswordsButton, "Reset Admin passwords on WiCap");
            this.wicapResetPasswordsButton.UseVisualStyleBackColor = true;
            this.wicapResetPasswordsButton.Click += new System.EventHandler(this.wicapResetPasswordsButton_Click);
            // 
            // wicapScreenCalibrateButton
            // 
            this.wicapScreenCalibrateButton.BackgroundImage = global::AlvaZo.Properties.Resources.wicap_calibration_dark_32;
            this.wicapScreenCalibrateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wicapScreenCalibrateButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wicapScreenCalibrateButton.Enabled = false;
            this.wicapScreenCalibrateButton.FlatAppearance.BorderSize = 0;
            this.wicapScreenCalibrateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wicapScreenCalibrateButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.wicapScreenCalibrateButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.wicapScreenCalibrateButton.Location = new System.Drawing.Point(198, 3);
            this.wicapScreenCalibrateButton.Name = "wicapScreenCalibrateButton";
            this.wicapScreenCalibrateButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.wicapScreenCalibrateButton.Size = new System.Drawing.Size(100, 33);
            this.wicapScreenCalibrateButton.TabIndex = 104;
            this.wicapScreenCalibrateButton.Text = "Calibrate\r\nScreen";
            this.mainToolTip.SetToolTip(this.wicapScreenCalibrateButton, "Calibrate screen on WiCap");
            this.wicapScreenCalibrateButton.UseVisualStyleBackColor = true;
            this.wicapScreenCalibrateButton.Click += new System.EventHandler(this.wicapScreenCalibrateButton_Click);
            // 
            // leftLoadLabel
            // 
            this.leftLoadLabel.AutoSize = true;
            this.leftLoadLabel.BackColor = System.Drawing.Color.Transparent;
            this.leftLoadLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftLoadLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.leftLoadLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.leftLoadLabel.Image = global::AlvaZo.Properties.Resources.load;
            this.leftLoadLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.leftLoadLabel.Location = new System.Drawing.Point(713, 0);
            this.leftLoadLabel.Name = "leftLoadLabel";
            this.leftLoadLabel.Size = new System.Drawing.Size(106, 39);
            this.leftLoadLabel.TabIndex = 25;
            this.leftLoadLabel.Text = "Loading...";
            this.leftLoadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.leftLoadLabel.Visible = false;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(605, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(4, 33);
            this.panel7.TabIndex = 24;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(91, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(4, 33);
            this.panel4.TabIndex = 22;
            // 
            // backButton
            // 
            this.backButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.backButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("backButton.BackgroundImage")));
            this.backButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.backButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backButton.FlatAppearance.BorderSize = 0;
            this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.backButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.backButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.backButton.Location = new System.Drawing.Point(3, 3);
            this.backButton.Name = "backButton";
            this.backButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.backButton.Size = new System.Drawing.Size(82, 33);
            this.backButton.TabIndex = 15;
            this.backButton.Text = "To\r\nDevices";
            this.backButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mainToolTip.SetToolTip(this.backButton, "Go back to Device List");
            this.backButton.UseVisualStyleBackColor = false;
            this.backButton.Visible = false;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // deleteFileButton
            // 
            this.deleteFileButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.deleteFileButton.BackgroundImage = global::AlvaZo.Properties.Resources.trash_dark_32;
            this.deleteFileButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.deleteFileButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteFileButton.Enabled = false;
            this.deleteFileButton.FlatAppearance.BorderSize = 0;
            this.deleteFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteFileButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.deleteFileButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.deleteFileButton.Location = new System.Drawing.Point(615, 3);
            this.deleteFileButton.Name = "deleteFileButton";
            this.deleteFileButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.deleteFileButton.Size = new System.Drawing.Size(82, 33);
            this.deleteFileButton.TabIndex = 21;
            this.deleteFileButton.Text = "Delete\r\nFile";
            this.deleteFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mainToolTip.SetToolTip(this.deleteFileButton, "Delete file from WiCap");
            this.deleteFileButton.UseVisualStyleBackColor = false;
            this.deleteFileButton.Click += new System.EventHandler(this.deleteFileButton_Click);
            // 
            // wicapFindButton
            // 
            this.wicapFindButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.wicapFindButton.BackgroundImage = global::AlvaZo.Properties.Resources.find_dark_32;
            this.wicapFindButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wicapFindButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wicapFindButton.Enabled = false;
            this.wicapFindButton.FlatAppearance.BorderSize = 0;
            this.wicapFindButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wicapFindButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.wicapFindButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.wicapFindButton.Location = new System.Drawing.Point(101, 3);
            this.wicapFindButton.Name = "wicapFindButton";
            this.wicapFindButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.wicapFindButton.Size = new System.Drawing.Size(91, 33);
            this.wicapFindButton.TabIndex = 17;
            this.wicapFindButton.Text = "Find\r\nWiCap";
            this.wicapFindButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mainToolTip.SetToolTip(this.wicapFindButton, "Find this WiCap");
            this.wicapFindButton.UseVisualStyleBackColor = false;
            this.wicapFindButton.Click += new System.EventHandler(this.wicapFindButton_Click);
            // 
            // getFileButton
            // 
            this.getFileButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.getFileButton.BackgroundImage = global::AlvaZo.Properties.Resources.file_download_dark_32;
            this.getFileButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.getFileButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.getFileButton.Enabled = false;
            this.getFileButton.FlatAppearance.BorderSize = 0;
            this.getFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.getFileButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.getFileButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.getFileButton.Location = new System.Drawing.Point(517, 3);
            this.getFileButton.Name = "getFileButton";
            this.getFileButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.getFileButton.Size = new System.Drawing.Size(82, 33);
            this.getFileButton.TabIndex = 20;
            this.getFileButton.Text = "Get\r\nFile";
            this.getFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mainToolTip.SetToolTip(this.getFileButton, "Get file from WiCap");
            this.getFileButton.UseVisualStyleBackColor = false;
            this.getFileButton.Click += new System.EventHandler(this.getFileButton_Click);
            // 
            // refreshListButton
            // 
            this.refreshListButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.refreshListButton.BackgroundImage = global::AlvaZo.Properties.Resources.refresh_list_32;
            this.refreshListButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.refreshListButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refreshListButton.FlatAppearance.BorderSize = 0;
            this.refreshListButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshListButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.refreshListButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.refreshListButton.Location = new System.Drawing.Point(420, 3);
            this.refreshListButton.Name = "refreshListButton";
            this.refreshListButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.refreshListButton.Size = new System.Drawing.Size(91, 33);
            this.refreshListButton.TabIndex = 18;
            this.refreshListButton.Text = "Refresh\r\nList";
            this.refreshListButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mainToolTip.SetToolTip(this.refreshListButton, "Refresh List");
            this.refreshListButton.UseVisualStyleBackColor = false;
            this.refreshListButton.Click += new System.EventHandler(this.refreshListButton_Click);
            // 
            // syncListView
            // 
            this.syncListView.BackColor = System.Drawing.Color.Black;
            this.syncListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.syncListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.syncListColumn1,
            this.syncListColumn2,
            this.syncListColumn3});
            this.syncListView.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syncListView.ForeColor = System.Drawing.Color.White;
            this.syncListView.FullRowSelect = true;
            this.syncListView.HideSelection = false;
            this.syncListView.Location = new System.Drawing.Point(15, 365);
            this.syncListView.Margin = new System.Windows.Forms.Padding(0);
            this.syncListView.MultiSelect = false;
            this.syncListView.Name = "syncListView";
            this.syncListView.Size = new System.Drawing.Size(822, 215);
            this.syncListView.TabIndex = 127;
            this.syncListView.Tag = "";
            this.syncListView.UseCompatibleStateImageBehavior = false;
            this.syncListView.View = System.Windows.Forms.View.Details;
            this.syncListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.syncListView_ColumnClick);
            // 
            // syncListColumn1
            // 
            this.syncListColumn1.Text = "File ID";
            this.syncListColumn1.Width = 200;
            // 
            // syncListColumn2
            // 
            this.syncListColumn2.Text = "Date Downloaded";
            this.syncListColumn2.Width = 250;
            // 
            // syncListColumn3
            // 
            this.syncListColumn3.Text = "File Size KB";
            this.syncListColumn3.Width = 250;
            // 
            // mainListView
            // 
            this.mainListView.BackColor = System.Drawing.Color.Black;
            this.mainListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mainListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mainListColumn1,
            this.mainListColumn2,
            this.mainListColumn3,
            this.mainListColumn4});
            this.mainListView.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainListView.ForeColor = System.Drawing.Color.White;
            this.mainListView.FullRowSelect = true;
            this.mainListView.HideSelection = false;
            this.mainListView.Location = new System.Drawing.Point(15, 74);
            this.mainListView.Margin = new System.Windows.Forms.Padding(0);
            this.mainListView.MultiSelect = false;
            this.mainListView.Name = "mainListView";
            this.mainListView.Size = new System.Drawing.Size(822, 217);
            this.mainListView.TabIndex = 126;
            this.mainListView.UseCompatibleStateImageBehavior = false;
            this.mainListView.View = System.Windows.Forms.View.Details;
            this.mainListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.mainListView_ColumnClick);
            this.mainListView.SelectedIndexChanged += new System.EventHandler(this.mainListView_SelectedIndexChanged);
            // 
            // mainListColumn1
            // 
            this.mainListColumn1.Text = "Device ID";
            this.mainListColumn1.Width = 200;
            // 
            // mainListColumn2
            // 
            this.mainListColumn2.Text = "Patient File Count";
            this.mainListColumn2.Width = 200;
            // 
            // mainListColumn3
            // 
            this.mainListColumn3.Text = "Memory Used MB";
            this.mainListColumn3.Width = 200;
            // 
            // mainListColumn4
            // 
            this.mainListColumn4.Text = "Total Memory MB";
            this.mainListColumn4.Width = 200;
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.Firebrick;
            this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exitButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitButton.ForeColor = System.Drawing.Color.White;
            this.exitButton.Location = new System.Drawing.Point(759, 650);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(87, 38);
            this.exitButton.TabIndex = 128;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // mainTimer
            // 
            this.mainTimer.Enabled = true;
            this.mainTimer.Interval = 1000;
            this.mainTimer.Tick += new System.EventHandler(this.mainTimer_Tick);
            // 
            // listViewUpdateTimer
            // 
            this.listViewUpdateTimer.Interval = 1000;
            this.listViewUpdateTimer.Tick += new System.EventHandler(this.listViewUpdateTimer_Tick);
            // 
            // WiCapManagementDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.CancelButton = this.exitButton;
            this.ClientSize = new System.Drawing.Size(870, 700);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(label21);
            this.Controls.Add(label20);
            this.Controls.Add(label19);
            this.Controls.Add(label1);
            this.Controls.Add(label16);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WiCapManagementDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WiCapManagementDialog";
            this.Load += new System.EventHandler(this.WiCapManagementDialog_Load);
            this.panel1.ResumeLayout(false);
            this.rightTopControlTableLayout.ResumeLayout(false);
            this.rightTopControlTableLayout.PerformLayout();
            this.leftTopControlTableLayout.ResumeLayout(false);
            this.leftTopControlTableLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion   
        private System.Windows.Forms.Label syncListLabel;
        private System.Windows.Forms.Label mainListViewLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView mainListView;
        private System.Windows.Forms.ColumnHeader mainListColumn1;
        private System.Windows.Forms.ColumnHeader mainListColumn2;
        private System.Windows.Forms.ColumnHeader mainListColumn3;
        private System.Windows.Forms.ColumnHeader mainListColumn4;
        private System.Windows.Forms.ListView syncListView;
        private System.Windows.Forms.ColumnHeader syncListColumn1;
        private System.Windows.Forms.ColumnHeader syncListColumn2;
        private System.Windows.Forms.ColumnHeader syncListColumn3;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.TableLayoutPanel leftTopControlTableLayout;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button wicapResetPasswordsButton;
        private System.Windows.Forms.Button wicapScreenCalibrateButton;
        private System.Windows.Forms.Label leftLoadLabel;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button deleteFileButton;
        private System.Windows.Forms.Button wicapFindButton;
        private System.Windows.Forms.Button getFileButton;
        private System.Windows.Forms.Button refreshListButton;
        private System.Windows.Forms.TableLayoutPanel rightTopControlTableLayout;
        private System.Windows.Forms.Label rightLoadLabel;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button uploadFileButton;
        private System.Windows.Forms.Button uploadAllFilesButton;
        private System.Windows.Forms.Timer mainTimer;
        private System.Windows.Forms.Timer listViewUpdateTimer;
        private System.Windows.Forms.ToolTip mainToolTip;
    }
}
