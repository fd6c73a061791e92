namespace AlvaZo
{
    partial class WiCapUpgradeDialog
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label16;
            System.Windows.Forms.Label label17;
            System.Windows.Forms.Label label18;
            System.Windows.Forms.Label label19;
            System.Windows.Forms.Label label20;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiCapUpgradeDialog));
            this.refreshButton = new System.Windows.Forms.Button();
            this.connectButton = new System.Windows.Forms.Button();
            this.comPortListView = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.statusLabel = new System.Windows.Forms.Label();
            this.firmwareProgressBar = new System.Windows.Forms.ProgressBar();
            this.upgradeFirmwareButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.localFirmwareVersionLabel = new System.Windows.Forms.Label();
            this.wicapFirmwareVersionLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.webFirmwareVersionLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.downloadLatestFirmwareButton = new System.Windows.Forms.Button();
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.wicapHardwareVersionLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.versionUpdateTimer = new System.Windows.Forms.Timer(this.components);
            label16 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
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
            label16.Size = new System.Drawing.Size(710, 35);
            label16.TabIndex = 103;
            label16.Text = "VALMETRA - WiCap Upgrade View";
            label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dialogTitleHandler);
            // 
            // label17
            // 
            label17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label17.Location = new System.Drawing.Point(709, 0);
            label17.Margin = new System.Windows.Forms.Padding(0);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(1, 335);
            label17.TabIndex = 118;
            label17.Text = "label17";
            // 
            // label18
            // 
            label18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label18.Location = new System.Drawing.Point(0, 334);
            label18.Margin = new System.Windows.Forms.Padding(0);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(710, 1);
            label18.TabIndex = 120;
            label18.Text = "label2";
            // 
            // label19
            // 
            label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label19.Location = new System.Drawing.Point(0, 0);
            label19.Margin = new System.Windows.Forms.Padding(0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(1, 335);
            label19.TabIndex = 121;
            label19.Text = "label2";
            // 
            // label20
            // 
            label20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            label20.Location = new System.Drawing.Point(0, 0);
            label20.Margin = new System.Windows.Forms.Padding(0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(710, 1);
            label20.TabIndex = 122;
            label20.Text = "label2";
            // 
            // refreshButton
            // 
            this.refreshButton.BackColor = System.Drawing.Color.SeaGreen;
            this.refreshButton.FlatAppearance.BorderSize = 0;
            this.refreshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refreshButton.ForeColor = System.Drawing.Color.White;
            this.refreshButton.Location = new System.Drawing.Point(174, 56);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(87, 35);
            this.refreshButton.TabIndex = 74;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = false;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // connectButton
            // 
            this.connectButton.BackColor = System.Drawing.Color.DodgerBlue;
            this.connectButton.FlatAppearance.BorderSize = 0;
            this.connectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.connectButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connectButton.ForeColor = System.Drawing.Color.White;
            this.connectButton.Location = new System.Drawing.Point(174, 15);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(87, 35);
            this.connectButton.TabIndex = 73;
            this.connectButton.Text = "Connect";
            this.connectButton.UseVisualStyleBackColor = false;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // comPortListView
            // 
            this.comPortListView.BackColor = System.Drawing.Color.Black;
            this.comPortListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.comPortListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.comPortListView.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comPortListView.ForeColor = System.Drawing.Color.White;
            this.comPortListView.FullRowSelect = true;
            this.comPortListView.Location = new System.Drawing.Point(12, 15);
            this.comPortListView.MultiSelect = false;
            this.comPortListView.Name = "comPortListView";
            this.comPortListView.Size = new System.Drawing.Size(156, 188);
            this.comPortListView.TabIndex = 72;
            this.comPortListView.UseCompatibleStateImageBehavior = false;
            this.comPortListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "COM Port";
            this.columnHeader3.Width = 140;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoEllipsis = true;
            this.statusLabel.Location = new System.Drawing.Point(10, 206);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(158, 13);
            this.statusLabel.TabIndex = 71;
            this.statusLabel.Text = "---";
            // 
            // firmwareProgressBar
            // 
            this.firmwareProgressBar.Location = new System.Drawing.Point(211, 50);
            this.firmwareProgressBar.Name = "firmwareProgressBar";
            this.firmwareProgressBar.Size = new System.Drawing.Size(177, 23);
            this.firmwareProgressBar.TabIndex = 69;
            this.firmwareProgressBar.Visible = false;
            // 
            // upgradeFirmwareButton
            // 
            this.upgradeFirmwareButton.BackColor = System.Drawing.SystemColors.Control;
            this.upgradeFirmwareButton.Enabled = false;
            this.upgradeFirmwareButton.FlatAppearance.BorderSize = 0;
            this.upgradeFirmwareButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.upgradeFirmwareButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upgradeFirmwareButton.ForeColor = System.Drawing.Color.Black;
            this.upgradeFirmwareButton.Location = new System.Drawing.Point(211, 9);
            this.upgradeFirmwareButton.Name = "upgradeFirmwareButton";
            this.upgradeFirmwareButton.Size = new System.Drawing.Size(177, 35);
            this.upgradeFirmwareButton.TabIndex = 68;
            this.upgradeFirmwareButton.Text = "Upgrade Firmware";
            this.upgradeFirmwareButton.UseVisualStyleBackColor = false;
            this.upgradeFirmwareButton.Click += new System.EventHandler(this.upgradeFirmwareButton_Click);
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.Firebrick;
            this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exitButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitButton.ForeColor = System.Drawing.Color.White;
            this.exitButton.Location = new System.Drawing.Point(23, 293);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(87, 35);
            this.exitButton.TabIndex = 67;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 26);
            this.label1.TabIndex = 78;
            this.label1.Text = "Local Firmware\r\nVersion:";
            // 
            // localFirmwareVersionLabel
            // 
            this.localFirmwareVersionLabel.AutoEllipsis = true;
            this.localFirmwareVersionLabel.Location = new System.Drawing.Point(135, 100);
            this.localFirmwareVersionLabel.Name = "localFirmwareVersionLabel";
            this.localFirmwareVersionLabel.Size = new System.Drawing.Size(54, 13);
            this.localFirmwareVersionLabel.TabIndex = 79;
            this.localFirmwareVersionLabel.Text = "---";
            // 
            // wicapFirmwareVersionLabel
            // 
            this.wicapFirmwareVersionLabel.AutoEllipsis = true;
            this.wicapFirmwareVersionLabel.Location = new System.Drawing.Point(135, 15);
            this.wicapFirmwareVersionLabel.Name = "wicapFirmwareVersionLabel";
            this.wicapFirmwareVersionLabel.Size = new System.Drawing.Size(54, 13);
            this.wicapFirmwareVersionLabel.TabIndex = 81;
            this.wicapFirmwareVersionLabel.Text = "---";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 26);
            this.label4.TabIndex = 80;
            this.label4.Text = "WiCap Firmware\r\nVersion:";
            // 
            // webFirmwareVersionLabel
            // 
            this.webFirmwareVersionLabel.AutoEllipsis = true;
            this.webFirmwareVersionLabel.Location = new System.Drawing.Point(135, 166);
            this.webFirmwareVersionLabel.Name = "webFirmwareVersionLabel";
            this.webFirmwareVersionLabel.Size = new System.Drawing.Size(54, 13);
            this.webFirmwareVersionLabel.TabIndex = 83;
            this.webFirmwareVersionLabel.Text = "---";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 26);
            this.label5.TabIndex = 82;
            this.label5.Text = "Web Firmware\r\nVersion:";
            // 
            // downloadLatestFirmwareButton
            // 
            this.downloadLatestFirmwareButton.BackColor = System.Drawing.SystemColors.Control;
            this.downloadLatestFirmwareButton.FlatAppearance.BorderSize = 0;
            this.downloadLatestFirmwareButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.downloadLatestFirmwareButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downloadLatestFirmwareButton.ForeColor = System.Drawing.Color.Black;
            this.downloadLatestFirmwareButton.Location = new System.Drawing.Point(211, 155);
            this.downloadLatestFirmwareButton.Name = "downloadLatestFirmwareButton";
            this.downloadLatestFirmwareButton.Size = new System.Drawing.Size(177, 35);
            this.downloadLatestFirmwareButton.TabIndex = 84;
            this.downloadLatestFirmwareButton.Text = "Download Latest Firmware";
            this.downloadLatestFirmwareButton.UseVisualStyleBackColor = false;
            this.downloadLatestFirmwareButton.Click += new System.EventHandler(this.downloadLatestFirmwareButton_Click);
            // 
            // downloadProgressBar
            // 
            this.downloadProgressBar.Location = new System.Drawing.Point(211, 196);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(177, 23);
            this.downloadProgressBar.TabIndex = 85;
            this.downloadProgressBar.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.panel1.Controls.Add(this.upgradeFirmwareButton);
            this.panel1.Controls.Add(this.downloadProgressBar);
            this.panel1.Controls.Add(this.wicapHardwareVersionLabel);
            this.panel1.Controls.Add(this.firmwareProgressBar);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.downloadLatestFirmwareButton);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.webFirmwareVersionLabel);
            this.panel1.Controls.Add(this.localFirmwareVersionLabel);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.wicapFirmwareVersionLabel);
            this.panel1.Location = new System.Drawing.Point(295, 47);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(404, 240);
            this.panel1.TabIndex = 86;
            // 
            // wicapHardwareVersionLabel
            // 
            this.wicapHardwareVersionLabel.AutoEllipsis = true;
            this.wicapHardwareVersionLabel.Location = new System.Drawing.Point(135, 57);
            this.wicapHardwareVersionLabel.Name = "wicapHardwareVersionLabel";
            this.wicapHardwareVersionLabel.Size = new System.Drawing.Size(54, 13);
            this.wicapHardwareVersionLabel.TabIndex = 87;
            this.wicapHardwareVersionLabel.Text = "---";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 86;
            this.label2.Text = "Hardware Version:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.panel2.Controls.Add(this.comPortListView);
            this.panel2.Controls.Add(this.refreshButton);
            this.panel2.Controls.Add(this.statusLabel);
            this.panel2.Controls.Add(this.connectButton);
            this.panel2.Location = new System.Drawing.Point(10, 47);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(268, 240);
            this.panel2.TabIndex = 87;
            // 
            // versionUpdateTimer
            // 
            this.versionUpdateTimer.Interval = 500;
            this.versionUpdateTimer.Tick += new System.EventHandler(this.versionUpdateTimer_Tick);
            // 
            // WiCapUpgradeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.CancelButton = this.exitButton;
            this.ClientSize = new System.Drawing.Size(710, 335);
            this.ControlBox = false;
            this.Controls.Add(label20);
            this.Controls.Add(label19);
            this.Controls.Add(label18);
            this.Controls.Add(label17);
            this.Controls.Add(label16);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WiCapUpgradeDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VALMETRA - WiCap Upgrade View";
            this.Load += new System.EventHandler(this.WiCapUpgradeDialog_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.ListView comPortListView;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ProgressBar firmwareProgressBar;
        private System.Windows.Forms.Button upgradeFirmwareButton;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label localFirmwareVersionLabel;
        private System.Windows.Forms.Label wicapFirmwareVersionLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label webFirmwareVersionLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button downloadLatestFirmwareButton;
        private System.Windows.Forms.ProgressBar downloadProgressBar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label wicapHardwareVersionLabel;
        private System.Windows.Forms.Timer versionUpdateTimer;
    }
}
