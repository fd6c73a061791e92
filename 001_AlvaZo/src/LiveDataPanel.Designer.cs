namespace AlvaZo
{
    partial class LiveDataPanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.topInfoTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.totalDevicesButton = new System.Windows.Forms.Button();
            this.totalRedButton = new System.Windows.Forms.Button();
            this.totalTitleLabel = new System.Windows.Forms.Label();
            this.totalYellowButton = new System.Windows.Forms.Button();
            this.totalGreenButton = new System.Windows.Forms.Button();
            this.clearAllButton = new System.Windows.Forms.Button();
            this.leftInfoTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pinNotice = new System.Windows.Forms.Label();
            this.currentGroupTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.groupsComboBox = new System.Windows.Forms.ComboBox();
            this.currentGroupTitleLabel = new System.Windows.Forms.Label();
            this.deviceTableView = new System.Windows.Forms.TableLayoutPanel();
            this.maxDeviceLabel = new System.Windows.Forms.Label();
            this.mainTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.clickTimer = new System.Windows.Forms.Timer(this.components);
            this.resizeTimer = new System.Windows.Forms.Timer(this.components);
            this.leftTable = new System.Windows.Forms.TableLayoutPanel();
            this.splitter = new System.Windows.Forms.Splitter();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.topInfoTableLayout.SuspendLayout();
            this.leftInfoTableLayout.SuspendLayout();
            this.currentGroupTableLayout.SuspendLayout();
            this.leftTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // topInfoTableLayout
            // 
            this.topInfoTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.topInfoTableLayout.ColumnCount = 6;
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topInfoTableLayout.Controls.Add(this.totalDevicesButton, 1, 0);
            this.topInfoTableLayout.Controls.Add(this.totalRedButton, 2, 0);
            this.topInfoTableLayout.Controls.Add(this.totalTitleLabel, 0, 0);
            this.topInfoTableLayout.Controls.Add(this.totalYellowButton, 3, 0);
            this.topInfoTableLayout.Controls.Add(this.totalGreenButton, 4, 0);
            this.topInfoTableLayout.Controls.Add(this.clearAllButton, 5, 0);
            this.topInfoTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topInfoTableLayout.Location = new System.Drawing.Point(4, 4);
            this.topInfoTableLayout.Margin = new System.Windows.Forms.Padding(4);
            this.topInfoTableLayout.Name = "topInfoTableLayout";
            this.topInfoTableLayout.RowCount = 1;
            this.topInfoTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topInfoTableLayout.Size = new System.Drawing.Size(472, 37);
            this.topInfoTableLayout.TabIndex = 7;
            // 
            // totalDevicesButton
            // 
            this.totalDevicesButton.BackgroundImage = global::AlvaZo.Properties.Resources.white_device_bg_black;
            this.totalDevicesButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.totalDevicesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalDevicesButton.Enabled = false;
            this.totalDevicesButton.FlatAppearance.BorderSize = 0;
            this.totalDevicesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.totalDevicesButton.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalDevicesButton.ForeColor = System.Drawing.Color.Black;
            this.totalDevicesButton.Location = new System.Drawing.Point(60, 2);
            this.totalDevicesButton.Margin = new System.Windows.Forms.Padding(2);
            this.totalDevicesButton.Name = "totalDevicesButton";
            this.totalDevicesButton.Size = new System.Drawing.Size(56, 33);
            this.totalDevicesButton.TabIndex = 18;
            this.totalDevicesButton.Text = "3";
            this.totalDevicesButton.UseVisualStyleBackColor = true;
            // 
            // totalRedButton
            // 
            this.totalRedButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.totalRedButton.BackgroundImage = global::AlvaZo.Properties.Resources.red_device_bg_black;
            this.totalRedButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.totalRedButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalRedButton.FlatAppearance.BorderSize = 0;
            this.totalRedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.totalRedButton.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalRedButton.ForeColor = System.Drawing.Color.Black;
            this.totalRedButton.Location = new System.Drawing.Point(120, 2);
            this.totalRedButton.Margin = new System.Windows.Forms.Padding(2);
            this.totalRedButton.Name = "totalRedButton";
            this.totalRedButton.Size = new System.Drawing.Size(56, 33);
            this.totalRedButton.TabIndex = 9;
            this.totalRedButton.Text = "2";
            this.toolTipMain.SetToolTip(this.totalRedButton, "Sort by Red");
            this.totalRedButton.UseVisualStyleBackColor = false;
            this.totalRedButton.Click += new System.EventHandler(this.totalRedButton_Click);
            // 
            // totalTitleLabel
            // 
            this.totalTitleLabel.AutoSize = true;
            this.totalTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.totalTitleLabel.Location = new System.Drawing.Point(3, 0);
            this.totalTitleLabel.Name = "totalTitleLabel";
            this.totalTitleLabel.Size = new System.Drawing.Size(52, 37);
            this.totalTitleLabel.TabIndex = 0;
            this.totalTitleLabel.Text = "Total";
            this.totalTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalYellowButton
            // 
            this.totalYellowButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.totalYellowButton.BackgroundImage = global::AlvaZo.Properties.Resources.yellow_device_bg_black;
            this.totalYellowButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.totalYellowButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalYellowButton.FlatAppearance.BorderSize = 0;
            this.totalYellowButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.totalYellowButton.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalYellowButton.ForeColor = System.Drawing.Color.Black;
            this.totalYellowButton.Location = new System.Drawing.Point(180, 2);
            this.totalYellowButton.Margin = new System.Windows.Forms.Padding(2);
            this.totalYellowButton.Name = "totalYellowButton";
            this.totalYellowButton.Size = new System.Drawing.Size(56, 33);
            this.totalYellowButton.TabIndex = 8;
            this.totalYellowButton.Text = "1";
            this.toolTipMain.SetToolTip(this.totalYellowButton, "Sort by Yellow");
            this.totalYellowButton.UseVisualStyleBackColor = false;
            this.totalYellowButton.Click += new System.EventHandler(this.totalYellowButton_Click);
            // 
            // totalGreenButton
            // 
            this.totalGreenButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.totalGreenButton.BackgroundImage = global::AlvaZo.Properties.Resources.green_device_bg_black;
            this.totalGreenButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.totalGreenButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalGreenButton.FlatAppearance.BorderSize = 0;
            this.totalGreenButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.totalGreenButton.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalGreenButton.ForeColor = System.Drawing.Color.Black;
            this.totalGreenButton.Location = new System.Drawing.Point(240, 2);
            this.totalGreenButton.Margin = new System.Windows.Forms.Padding(2);
            this.totalGreenButton.Name = "totalGreenButton";
            this.totalGreenButton.Size = new System.Drawing.Size(56, 33);
            this.totalGreenButton.TabIndex = 7;
            this.totalGreenButton.Text = "0";
            this.toolTipMain.SetToolTip(this.totalGreenButton, "Sort by Green");
            this.totalGreenButton.UseVisualStyleBackColor = false;
            this.totalGreenButton.Click += new System.EventHandler(this.totalGreenButton_Click);
            // 
            // clearAllButton
            // 
            this.clearAllButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.clearAllButton.BackgroundImage = global::AlvaZo.Properties.Resources.trash_32;
            this.clearAllButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.clearAllButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.clearAllButton.FlatAppearance.BorderSize = 0;
            this.clearAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearAllButton.Location = new System.Drawing.Point(418, 3);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(51, 31);
            this.clearAllButton.TabIndex = 11;
            this.toolTipMain.SetToolTip(this.clearAllButton, "Clear All Finished Devices");
            this.clearAllButton.UseVisualStyleBackColor = false;
            this.clearAllButton.Click += new System.EventHandler(this.clearAllButton_Click);
            // 
            // leftInfoTableLayout
            // 
            this.leftInfoTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.leftInfoTableLayout.ColumnCount = 2;
            this.leftInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.leftInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.leftInfoTableLayout.Controls.Add(this.pinNotice, 0, 2);
            this.leftInfoTableLayout.Controls.Add(this.currentGroupTableLayout, 0, 0);
            this.leftInfoTableLayout.Controls.Add(this.deviceTableView, 0, 1);
            this.leftInfoTableLayout.Controls.Add(this.maxDeviceLabel, 0, 3);
            this.leftInfoTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftInfoTableLayout.Location = new System.Drawing.Point(4, 49);
            this.leftInfoTableLayout.Margin = new System.Windows.Forms.Padding(4);
            this.leftInfoTableLayout.Name = "leftInfoTableLayout";
            this.leftInfoTableLayout.RowCount = 4;
            this.leftInfoTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.leftInfoTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftInfoTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.leftInfoTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.leftInfoTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.leftInfoTableLayout.Size = new System.Drawing.Size(472, 663);
            this.leftInfoTableLayout.TabIndex = 6;
            // 
            // pinNotice
            // 
            this.pinNotice.AutoSize = true;
            this.pinNotice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(127)))), ((int)(((byte)(113)))));
            this.leftInfoTableLayout.SetColumnSpan(this.pinNotice, 2);
            this.pinNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pinNotice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pinNotice.ForeColor = System.Drawing.Color.White;
            this.pinNotice.Location = new System.Drawing.Point(4, 597);
            this.pinNotice.Margin = new System.Windows.Forms.Padding(4);
            this.pinNotice.Name = "pinNotice";
            this.pinNotice.Size = new System.Drawing.Size(464, 27);
            this.pinNotice.TabIndex = 11;
            this.pinNotice.Text = "Press power on your device to sync.";
            this.pinNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // currentGroupTableLayout
            // 
            this.currentGroupTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.currentGroupTableLayout.ColumnCount = 2;
            this.leftInfoTableLayout.SetColumnSpan(this.currentGroupTableLayout, 2);
            this.currentGroupTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.currentGroupTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.currentGroupTableLayout.Controls.Add(this.groupsComboBox, 0, 0);
            this.currentGroupTableLayout.Controls.Add(this.currentGroupTitleLabel, 0, 0);
            this.currentGroupTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentGroupTableLayout.Location = new System.Drawing.Point(4, 4);
            this.currentGroupTableLayout.Margin = new System.Windows.Forms.Padding(4);
            this.currentGroupTableLayout.Name = "currentGroupTableLayout";
            this.currentGroupTableLayout.RowCount = 1;
            this.currentGroupTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.currentGroupTableLayout.Size = new System.Drawing.Size(464, 42);
            this.currentGroupTableLayout.TabIndex = 8;
            // 
            // groupsComboBox
            // 
            this.groupsComboBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupsComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.groupsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupsComboBox.DropDownWidth = 250;
            this.groupsComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupsComboBox.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupsComboBox.ForeColor = System.Drawing.Color.White;
            this.groupsComboBox.FormattingEnabled = true;
            this.groupsComboBox.Location = new System.Drawing.Point(129, 8);
            this.groupsComboBox.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.groupsComboBox.MaxDropDownItems = 100;
            this.groupsComboBox.Name = "groupsComboBox";
            this.groupsComboBox.Size = new System.Drawing.Size(329, 26);
            this.groupsComboBox.TabIndex = 7;
            this.groupsComboBox.SelectedIndexChanged += new System.EventHandler(this.groupsComboBox_SelectedIndexChanged);
            // 
            // currentGroupTitleLabel
            // 
            this.currentGroupTitleLabel.AutoSize = true;
            this.currentGroupTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentGroupTitleLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentGroupTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.currentGroupTitleLabel.Location = new System.Drawing.Point(4, 0);
            this.currentGroupTitleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.currentGroupTitleLabel.Name = "currentGroupTitleLabel";
            this.currentGroupTitleLabel.Size = new System.Drawing.Size(115, 42);
            this.currentGroupTitleLabel.TabIndex = 8;
            this.currentGroupTitleLabel.Text = "Current Group:";
            this.currentGroupTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // deviceTableView
            // 
            this.deviceTableView.AutoScroll = true;
            this.deviceTableView.AutoSize = true;
            this.deviceTableView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deviceTableView.BackColor = System.Drawing.Color.Black;
            this.deviceTableView.ColumnCount = 1;
            this.leftInfoTableLayout.SetColumnSpan(this.deviceTableView, 2);
            this.deviceTableView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.deviceTableView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceTableView.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.deviceTableView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deviceTableView.Location = new System.Drawing.Point(4, 54);
            this.deviceTableView.Margin = new System.Windows.Forms.Padding(4);
            this.deviceTableView.Name = "deviceTableView";
            this.deviceTableView.RowCount = 20;
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.Size = new System.Drawing.Size(464, 535);
            this.deviceTableView.TabIndex = 9;
            // 
            // maxDeviceLabel
            // 
            this.maxDeviceLabel.AutoSize = true;
            this.maxDeviceLabel.BackColor = System.Drawing.Color.Yellow;
            this.leftInfoTableLayout.SetColumnSpan(this.maxDeviceLabel, 2);
            this.maxDeviceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maxDeviceLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxDeviceLabel.ForeColor = System.Drawing.Color.Black;
            this.maxDeviceLabel.Location = new System.Drawing.Point(4, 632);
            this.maxDeviceLabel.Margin = new System.Windows.Forms.Padding(4);
            this.maxDeviceLabel.Name = "maxDeviceLabel";
            this.maxDeviceLabel.Size = new System.Drawing.Size(464, 27);
            this.maxDeviceLabel.TabIndex = 10;
            this.maxDeviceLabel.Text = "VALMETRA is at the max device limit.";
            this.maxDeviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mainTimer
            // 
            this.mainTimer.Enabled = true;
            this.mainTimer.Interval = 1000;
            this.mainTimer.Tick += new System.EventHandler(this.MainTimer_Tick);
            // 
            // clickTimer
            // 
            this.clickTimer.Enabled = true;
            this.clickTimer.Tick += new System.EventHandler(this.clickTimer_Tick);
            // 
            // resizeTimer
            // 
            this.resizeTimer.Interval = 500;
            this.resizeTimer.Tick += new System.EventHandler(this.resizeTimer_Tick);
            // 
            // leftTable
            // 
            this.leftTable.ColumnCount = 1;
            this.leftTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTable.Controls.Add(this.topInfoTableLayout, 0, 0);
            this.leftTable.Controls.Add(this.leftInfoTableLayout, 0, 1);
            this.leftTable.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftTable.Location = new System.Drawing.Point(0, 0);
            this.leftTable.Margin = new System.Windows.Forms.Padding(4);
            this.leftTable.MaximumSize = new System.Drawing.Size(480, 0);
            this.leftTable.Name = "leftTable";
            this.leftTable.RowCount = 2;
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTable.Size = new System.Drawing.Size(480, 716);
            this.leftTable.TabIndex = 0;
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.splitter.Location = new System.Drawing.Point(480, 0);
            this.splitter.MinSize = 0;
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(5, 716);
            this.splitter.TabIndex = 2;
            this.splitter.TabStop = false;
            this.splitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            this.splitter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDoubleClick);
            // 
            // mainPanel
            // 
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(485, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(4);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(834, 716);
            this.mainPanel.TabIndex = 3;
            // 
            // LiveDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.leftTable);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "LiveDataPanel";
            this.Size = new System.Drawing.Size(1319, 716);
            this.Load += new System.EventHandler(this.LiveDataPanel_Load);
            this.Resize += new System.EventHandler(this.LiveDataPanel_Resize);
            this.ParentChanged += new System.EventHandler(this.LiveDataPanel_ParentChanged);
            this.topInfoTableLayout.ResumeLayout(false);
            this.topInfoTableLayout.PerformLayout();
            this.leftInfoTableLayout.ResumeLayout(false);
            this.leftInfoTableLayout.PerformLayout();
            this.currentGroupTableLayout.ResumeLayout(false);
            this.currentGroupTableLayout.PerformLayout();
            this.leftTable.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Timer mainTimer;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.TableLayoutPanel leftInfoTableLayout;
        private System.Windows.Forms.TableLayoutPanel topInfoTableLayout;
        private System.Windows.Forms.Button totalRedButton;
        private System.Windows.Forms.Label totalTitleLabel;
        private System.Windows.Forms.Button totalYellowButton;
        private System.Windows.Forms.Button totalGreenButton;
        private System.Windows.Forms.Button clearAllButton;
        private System.Windows.Forms.TableLayoutPanel currentGroupTableLayout;
        private System.Windows.Forms.ComboBox groupsComboBox;
        private System.Windows.Forms.Label currentGroupTitleLabel;
        private System.Windows.Forms.Timer clickTimer;
        private System.Windows.Forms.Button totalDevicesButton;
        private System.Windows.Forms.TableLayoutPanel deviceTableView;
        private System.Windows.Forms.Timer resizeTimer;
        private System.Windows.Forms.Label maxDeviceLabel;
        private System.Windows.Forms.TableLayoutPanel leftTable;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label pinNotice;
    }
}
