namespace AlvaZo
{
    partial class HistoricalDataPanel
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
            System.Windows.Forms.PictureBox pictureBox1; 
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Panel infoSubPanel;
            this.sortBox = new System.Windows.Forms.ComboBox();
            this.totalTitleLabel = new System.Windows.Forms.Label();
            this.filterLabel = new System.Windows.Forms.Label();
            this.filterTitleLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.sortByLabel = new System.Windows.Forms.Label();
            this.getListButton = new System.Windows.Forms.Button();
            this.refreshPatientButton = new System.Windows.Forms.Button();
            this.patientTimer = new System.Windows.Forms.Timer(this.components);
            this.fileTimer = new System.Windows.Forms.Timer(this.components);
            this.mainTimer = new System.Windows.Forms.Timer(this.components);
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.deletePatientButton = new System.Windows.Forms.Button();
            this.viewAndEditPatientInfoButton = new System.Windows.Forms.Button();
            this.changePatientIdButton = new System.Windows.Forms.Button();
            this.mergePatientsButton = new System.Windows.Forms.Button();
            this.archivePatientButton = new System.Windows.Forms.Button();
            this.deleteFileTimer = new System.Windows.Forms.Timer(this.components);
            this.resizeTimer = new System.Windows.Forms.Timer(this.components);
            this.leftPanel = new System.Windows.Forms.Panel();
            this.leftTable = new System.Windows.Forms.TableLayoutPanel();
            this.leftSubPanel = new System.Windows.Forms.Panel();
            this.mainTableView = new System.Windows.Forms.TableLayoutPanel();
            this.loadPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitter = new System.Windows.Forms.Splitter();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.topInfoTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.clickTimer = new System.Windows.Forms.Timer(this.components);
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label2 = new System.Windows.Forms.Label();
            infoSubPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            infoSubPanel.SuspendLayout();
            this.leftPanel.SuspendLayout();
            this.leftTable.SuspendLayout();
            this.leftSubPanel.SuspendLayout();
            this.loadPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.rightPanel.SuspendLayout();
            this.topInfoTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = global::AlvaZo.Properties.Resources.load;
            pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pictureBox1.Location = new System.Drawing.Point(8, 1);
            pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(32, 32);
            pictureBox1.TabIndex = 113;
            pictureBox1.TabStop = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(48, 10);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(63, 13);
            label2.TabIndex = 114;
            label2.Text = "Loading...";
            // 
            // infoSubPanel
            // 
            infoSubPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            infoSubPanel.Controls.Add(this.sortBox);
            infoSubPanel.Controls.Add(this.totalTitleLabel);
            infoSubPanel.Controls.Add(this.filterLabel);
            infoSubPanel.Controls.Add(this.filterTitleLabel);
            infoSubPanel.Controls.Add(this.totalLabel);
            infoSubPanel.Controls.Add(this.sortByLabel);
            infoSubPanel.Location = new System.Drawing.Point(8, 8);
            infoSubPanel.Margin = new System.Windows.Forms.Padding(0);
            infoSubPanel.Name = "infoSubPanel";
            infoSubPanel.Size = new System.Drawing.Size(431, 106);
            infoSubPanel.TabIndex = 146;
            // 
            // sortBox
            // 
            this.sortBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.sortBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sortBox.ForeColor = System.Drawing.Color.White;
            this.sortBox.FormattingEnabled = true;
            this.sortBox.Items.AddRange(new object[] {
            "Patient ID (Ascending)",
            "Patient ID (Descending)",
            "First Name (A - Z)",
            "First Name (Z - A)",
            "Last Name (A - Z)",
            "Last Name (Z - A)"});
            this.sortBox.Location = new System.Drawing.Point(134, 33);
            this.sortBox.Name = "sortBox";
            this.sortBox.Size = new System.Drawing.Size(242, 21);
            this.sortBox.TabIndex = 29;
            this.sortBox.SelectedIndexChanged += new System.EventHandler(this.sortBox_SelectedIndexChanged);
            // 
            // totalTitleLabel
            // 
            this.totalTitleLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.totalTitleLabel.Location = new System.Drawing.Point(3, 0);
            this.totalTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.totalTitleLabel.Name = "totalTitleLabel";
            this.totalTitleLabel.Size = new System.Drawing.Size(128, 25);
            this.totalTitleLabel.TabIndex = 0;
            this.totalTitleLabel.Text = "Total:";
            this.totalTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // filterLabel
            // 
            this.filterLabel.AutoEllipsis = true;
            this.filterLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.filterLabel.Location = new System.Drawing.Point(131, 61);
            this.filterLabel.Margin = new System.Windows.Forms.Padding(0);
            this.filterLabel.Name = "filterLabel";
            this.filterLabel.Size = new System.Drawing.Size(301, 42);
            this.filterLabel.TabIndex = 28;
            this.filterLabel.Text = "None";
            this.filterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // filterTitleLabel
            // 
            this.filterTitleLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.filterTitleLabel.Location = new System.Drawing.Point(3, 61);
            this.filterTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.filterTitleLabel.Name = "filterTitleLabel";
            this.filterTitleLabel.Size = new System.Drawing.Size(128, 42);
            this.filterTitleLabel.TabIndex = 27;
            this.filterTitleLabel.Text = "Filter By:";
            this.filterTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // totalLabel
            // 
            this.totalLabel.AutoEllipsis = true;
            this.totalLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.totalLabel.Location = new System.Drawing.Point(131, -1);
            this.totalLabel.Margin = new System.Windows.Forms.Padding(0);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(301, 26);
            this.totalLabel.TabIndex = 5;
            this.totalLabel.Text = "9999";
            this.totalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sortByLabel
            // 
            this.sortByLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sortByLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.sortByLabel.Location = new System.Drawing.Point(3, 30);
            this.sortByLabel.Margin = new System.Windows.Forms.Padding(0);
            this.sortByLabel.Name = "sortByLabel";
            this.sortByLabel.Size = new System.Drawing.Size(128, 25);
            this.sortByLabel.TabIndex = 6;
            this.sortByLabel.Text = "Sort By:";
            this.sortByLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // getListButton
            // 
            this.getListButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.getListButton.BackgroundImage = global::AlvaZo.Properties.Resources.refresh_list_32;
            this.getListButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.getListButton.FlatAppearance.BorderSize = 0;
            this.getListButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.getListButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getListButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.getListButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.getListButton.Location = new System.Drawing.Point(5, 3);
            this.getListButton.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.getListButton.Name = "getListButton";
            this.getListButton.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.getListButton.Size = new System.Drawing.Size(100, 33);
            this.getListButton.TabIndex = 16;
            this.getListButton.Text = "Filter List";
            this.getListButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mainToolTip.SetToolTip(this.getListButton, "Filter Patient List");
            this.getListButton.UseVisualStyleBackColor = false;
            this.getListButton.Click += new System.EventHandler(this.getListButton_Click);
            // 
            // refreshPatientButton
            // 
            this.refreshPatientButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshPatientButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.refreshPatientButton.FlatAppearance.BorderSize = 0;
            this.refreshPatientButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshPatientButton.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.refreshPatientButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.refreshPatientButton.Location = new System.Drawing.Point(385, 3);
            this.refreshPatientButton.Name = "refreshPatientButton";
            this.refreshPatientButton.Size = new System.Drawing.Size(59, 33);
            this.refreshPatientButton.TabIndex = 20;
            this.refreshPatientButton.Text = "Refresh";
            this.refreshPatientButton.UseVisualStyleBackColor = true;
            this.refreshPatientButton.Click += new System.EventHandler(this.refreshPatientButton_Click);
            // 
            // patientTimer
            // 
            this.patientTimer.Interval = 1000;
            this.patientTimer.Tick += new System.EventHandler(this.patientTimer_Tick);
            // 
            // fileTimer
            // 
            this.fileTimer.Interval = 1000;
            this.fileTimer.Tick += new System.EventHandler(this.fileTimer_Tick);
            // 
            // mainTimer
            // 
            this.mainTimer.Enabled = true;
            this.mainTimer.Interval = 1000;
            this.mainTimer.Tick += new System.EventHandler(this.mainTimer_Tick);
            // 
            // deletePatientButton
            // 
            this.deletePatientButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.deletePatientButton.BackgroundImage = global::AlvaZo.Properties.Resources.trash_32;
            this.deletePatientButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.deletePatientButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deletePatientButton.FlatAppearance.BorderSize = 0;
            this.deletePatientButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deletePatientButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.deletePatientButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.deletePatientButton.Location = new System.Drawing.Point(603, 3);
            this.deletePatientButton.Name = "deletePatientButton";
            this.deletePatientButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.deletePatientButton.Size = new System.Drawing.Size(144, 33);
            this.deletePatientButton.TabIndex = 35;
            this.deletePatientButton.Text = "Delete\r\nPatient";
            this.mainToolTip.SetToolTip(this.deletePatientButton, "Archive Active Patient\r\nDelete Archived Patient");
            this.deletePatientButton.UseVisualStyleBackColor = false;
            this.deletePatientButton.Click += new System.EventHandler(this.deletePatientButton_Click);
            // 
            // viewAndEditPatientInfoButton
            // 
            this.viewAndEditPatientInfoButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.viewAndEditPatientInfoButton.BackgroundImage = global::AlvaZo.Properties.Resources.contact_card_32;
            this.viewAndEditPatientInfoButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.viewAndEditPatientInfoButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewAndEditPatientInfoButton.FlatAppearance.BorderSize = 0;
            this.viewAndEditPatientInfoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewAndEditPatientInfoButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.viewAndEditPatientInfoButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.viewAndEditPatientInfoButton.Location = new System.Drawing.Point(3, 3);
            this.viewAndEditPatientInfoButton.Name = "viewAndEditPatientInfoButton";
            this.viewAndEditPatientInfoButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.viewAndEditPatientInfoButton.Size = new System.Drawing.Size(144, 33);
            this.viewAndEditPatientInfoButton.TabIndex = 31;
            this.viewAndEditPatientInfoButton.Text = "Edit\r\nPatient";
            this.mainToolTip.SetToolTip(this.viewAndEditPatientInfoButton, "View and Edit Patient Information");
            this.viewAndEditPatientInfoButton.UseVisualStyleBackColor = false;
            this.viewAndEditPatientInfoButton.Click += new System.EventHandler(this.viewAndEditPatientInfoButton_Click);
            // 
            // changePatientIdButton
            // 
            this.changePatientIdButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.changePatientIdButton.BackgroundImage = global::AlvaZo.Properties.Resources.rename_32;
            this.changePatientIdButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.changePatientIdButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.changePatientIdButton.FlatAppearance.BorderSize = 0;
            this.changePatientIdButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.changePatientIdButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.changePatientIdButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.changePatientIdButton.Location = new System.Drawing.Point(153, 3);
            this.changePatientIdButton.Name = "changePatientIdButton";
            this.changePatientIdButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.changePatientIdButton.Size = new System.Drawing.Size(144, 33);
            this.changePatientIdButton.TabIndex = 32;
            this.changePatientIdButton.Text = "Change\r\nPatient ID";
            this.mainToolTip.SetToolTip(this.changePatientIdButton, "Change Patient ID");
            this.changePatientIdButton.UseVisualStyleBackColor = false;
            this.changePatientIdButton.Click += new System.EventHandler(this.changePatientIdButton_Click);
            // 
            // mergePatientsButton
            // 
            this.mergePatientsButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.mergePatientsButton.BackgroundImage = global::AlvaZo.Properties.Resources.merge_files_32;
            this.mergePatientsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mergePatientsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mergePatientsButton.FlatAppearance.BorderSize = 0;
            this.mergePatientsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mergePatientsButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.mergePatientsButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.mergePatientsButton.Location = new System.Drawing.Point(303, 3);
            this.mergePatientsButton.Name = "mergePatientsButton";
            this.mergePatientsButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.mergePatientsButton.Size = new System.Drawing.Size(144, 33);
            this.mergePatientsButton.TabIndex = 33;
            this.mergePatientsButton.Text = "Merge\r\nPatients";
            this.mainToolTip.SetToolTip(this.mergePatientsButton, "Merge Patients");
            this.mergePatientsButton.UseVisualStyleBackColor = false;
            this.mergePatientsButton.Click += new System.EventHandler(this.mergePatientsButton_Click);
            // 
            // archivePatientButton
            // 
            this.archivePatientButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.archivePatientButton.BackgroundImage = global::AlvaZo.Properties.Resources.archive_folder_32;
            this.archivePatientButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.archivePatientButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.archivePatientButton.FlatAppearance.BorderSize = 0;
            this.archivePatientButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.archivePatientButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.archivePatientButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.archivePatientButton.Location = new System.Drawing.Point(453, 3);
            this.archivePatientButton.Name = "archivePatientButton";
            this.archivePatientButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.archivePatientButton.Size = new System.Drawing.Size(144, 33);
            this.archivePatientButton.TabIndex = 34;
            this.archivePatientButton.Text = "Archive\r\nPatient";
            this.mainToolTip.SetToolTip(this.archivePatientButton, "Archive Active Patient\r\nDelete Archived Patient");
            this.archivePatientButton.UseVisualStyleBackColor = false;
            this.archivePatientButton.Click += new System.EventHandler(this.archivePatientButton_Click);
            // 
            // deleteFileTimer
            // 
            this.deleteFileTimer.Enabled = true;
            this.deleteFileTimer.Interval = 2000;
            this.deleteFileTimer.Tick += new System.EventHandler(this.deleteFileTimer_Tick);
            // 
            // resizeTimer
            // 
            this.resizeTimer.Interval = 500;
            this.resizeTimer.Tick += new System.EventHandler(this.resizeTimer_Tick);
            // 
            // leftPanel
            // 
            this.leftPanel.AutoScroll = true;
            this.leftPanel.Controls.Add(this.leftTable);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftPanel.ForeColor = System.Drawing.Color.White;
            this.leftPanel.Location = new System.Drawing.Point(0, 0);
            this.leftPanel.Margin = new System.Windows.Forms.Padding(4);
            this.leftPanel.MaximumSize = new System.Drawing.Size(455, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(455, 716);
            this.leftPanel.TabIndex = 29;
            // 
            // leftTable
            // 
            this.leftTable.ColumnCount = 1;
            this.leftTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTable.Controls.Add(this.leftSubPanel, 0, 1);
            this.leftTable.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.leftTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftTable.Location = new System.Drawing.Point(0, 0);
            this.leftTable.Margin = new System.Windows.Forms.Padding(4);
            this.leftTable.Name = "leftTable";
            this.leftTable.RowCount = 2;
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.leftTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTable.Size = new System.Drawing.Size(455, 716);
            this.leftTable.TabIndex = 0;
            // 
            // leftSubPanel
            // 
            this.leftSubPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.leftSubPanel.AutoScroll = true;
            this.leftSubPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.leftSubPanel.Controls.Add(this.mainTableView);
            this.leftSubPanel.Controls.Add(infoSubPanel);
            this.leftSubPanel.Controls.Add(this.loadPanel);
            this.leftSubPanel.Location = new System.Drawing.Point(4, 51);
            this.leftSubPanel.Margin = new System.Windows.Forms.Padding(4);
            this.leftSubPanel.Name = "leftSubPanel";
            this.leftSubPanel.Size = new System.Drawing.Size(447, 661);
            this.leftSubPanel.TabIndex = 146;
            // 
            // mainTableView
            // 
            this.mainTableView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.mainTableView.AutoScroll = true;
            this.mainTableView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainTableView.BackColor = System.Drawing.Color.Black;
            this.mainTableView.ColumnCount = 1;
            this.mainTableView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mainTableView.Location = new System.Drawing.Point(8, 122);
            this.mainTableView.Margin = new System.Windows.Forms.Padding(4);
            this.mainTableView.Name = "mainTableView";
            this.mainTableView.RowCount = 20;
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableView.Size = new System.Drawing.Size(431, 530);
            this.mainTableView.TabIndex = 147;
            // 
            // loadPanel
            // 
            this.loadPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.loadPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.loadPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.loadPanel.Controls.Add(pictureBox1);
            this.loadPanel.Controls.Add(label2);
            this.loadPanel.Location = new System.Drawing.Point(159, 156);
            this.loadPanel.Name = "loadPanel";
            this.loadPanel.Size = new System.Drawing.Size(129, 37);
            this.loadPanel.TabIndex = 145;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 339F));
            this.tableLayoutPanel1.Controls.Add(this.refreshPatientButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.getListButton, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(447, 39);
            this.tableLayoutPanel1.TabIndex = 145;
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.splitter.Location = new System.Drawing.Point(455, 0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(5, 716);
            this.splitter.TabIndex = 33;
            this.splitter.TabStop = false;
            this.splitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            this.splitter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDoubleClick);
            // 
            // rightPanel
            // 
            this.rightPanel.Controls.Add(this.mainPanel);
            this.rightPanel.Controls.Add(this.topInfoTableLayout);
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightPanel.Location = new System.Drawing.Point(460, 0);
            this.rightPanel.Margin = new System.Windows.Forms.Padding(4);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(859, 716);
            this.rightPanel.TabIndex = 34;
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.mainPanel.Location = new System.Drawing.Point(4, 43);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(855, 666);
            this.mainPanel.TabIndex = 1;
            // 
            // topInfoTableLayout
            // 
            this.topInfoTableLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topInfoTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.topInfoTableLayout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.topInfoTableLayout.ColumnCount = 6;
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topInfoTableLayout.Controls.Add(this.deletePatientButton, 4, 0);
            this.topInfoTableLayout.Controls.Add(this.viewAndEditPatientInfoButton, 0, 0);
            this.topInfoTableLayout.Controls.Add(this.changePatientIdButton, 1, 0);
            this.topInfoTableLayout.Controls.Add(this.mergePatientsButton, 2, 0);
            this.topInfoTableLayout.Controls.Add(this.archivePatientButton, 3, 0);
            this.topInfoTableLayout.Location = new System.Drawing.Point(4, 4);
            this.topInfoTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.topInfoTableLayout.Name = "topInfoTableLayout";
            this.topInfoTableLayout.RowCount = 1;
            this.topInfoTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topInfoTableLayout.Size = new System.Drawing.Size(855, 39);
            this.topInfoTableLayout.TabIndex = 10;
            // 
            // clickTimer
            // 
            this.clickTimer.Tick += new System.EventHandler(this.clickTimer_Tick);
            // 
            // HistoricalDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.leftPanel);
            this.Name = "HistoricalDataPanel";
            this.Size = new System.Drawing.Size(1319, 716);
            this.Load += new System.EventHandler(this.HistoricalDataPanel_Load);
            this.VisibleChanged += new System.EventHandler(this.HistoricalDataPanel_VisibleChanged);
            this.Resize += new System.EventHandler(this.HistoricalDataPanel_Resize);
            this.ParentChanged += new System.EventHandler(this.HistoricalDataPanel_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            infoSubPanel.ResumeLayout(false);
            this.leftPanel.ResumeLayout(false);
            this.leftTable.ResumeLayout(false);
            this.leftSubPanel.ResumeLayout(false);
            this.loadPanel.ResumeLayout(false);
            this.loadPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.rightPanel.ResumeLayout(false);
            this.topInfoTableLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox sortBox;
        private System.Windows.Forms.Label totalTitleLabel;
        private System.Windows.Forms.Label filterLabel;
        private System.Windows.Forms.Label filterTitleLabel;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.Label sortByLabel;
        private System.Windows.Forms.Button getListButton;
        private System.Windows.Forms.Button refreshPatientButton;
        private System.Windows.Forms.Timer patientTimer;
        private System.Windows.Forms.Timer fileTimer;
        private System.Windows.Forms.Timer mainTimer;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.Button deletePatientButton;
        private System.Windows.Forms.Button viewAndEditPatientInfoButton;
        private System.Windows.Forms.Button changePatientIdButton;
        private System.Windows.Forms.Button mergePatientsButton;
        private System.Windows.Forms.Button archivePatientButton;
        private System.Windows.Forms.Timer deleteFileTimer;
        private System.Windows.Forms.Timer resizeTimer;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel leftSubPanel;
        private System.Windows.Forms.Panel loadPanel;
        private System.Windows.Forms.TableLayoutPanel leftTable;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.Panel rightPanel;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.TableLayoutPanel topInfoTableLayout;
        private System.Windows.Forms.Timer clickTimer;
        private System.Windows.Forms.TableLayoutPanel mainTableView;
    }
}
