namespace AlvaZo
{
    internal partial class DeviceAlarmDialog : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            label20 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            titleLabel = new System.Windows.Forms.Label();
            warningPanel = new System.Windows.Forms.Panel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            dialogTitleLabel = new System.Windows.Forms.Label();
            wvsm2AlarmPanel = new System.Windows.Forms.Panel();
            alarmTable = new System.Windows.Forms.TableLayoutPanel();
            wvsmTabsLayout = new System.Windows.Forms.TableLayoutPanel();
            miniCapTab = new System.Windows.Forms.Label();
            wvsmTab = new System.Windows.Forms.Label();
            patientTypePanel = new System.Windows.Forms.Panel();
            patTypeComboBox = new System.Windows.Forms.ComboBox();
            patientTypeTitleLabel = new System.Windows.Forms.Label();
            respPanel = new System.Windows.Forms.Panel();
            respHighRedUpDown = new System.Windows.Forms.NumericUpDown();
            respTitleLabel = new System.Windows.Forms.Label();
            respHighYellowUpDown = new System.Windows.Forms.NumericUpDown();
            panel9 = new System.Windows.Forms.Panel();
            respLowYellowUpDown = new System.Windows.Forms.NumericUpDown();
            panel58 = new System.Windows.Forms.Panel();
            respLowRedUpDown = new System.Windows.Forms.NumericUpDown();
            panel59 = new System.Windows.Forms.Panel();
            panel60 = new System.Windows.Forms.Panel();
            panel61 = new System.Windows.Forms.Panel();
            fio2Panel = new System.Windows.Forms.Panel();
            fio2HighRedUpDown = new System.Windows.Forms.NumericUpDown();
            fio2TitleLabel = new System.Windows.Forms.Label();
            fio2HighYellowUpDown = new System.Windows.Forms.NumericUpDown();
            panel53 = new System.Windows.Forms.Panel();
            fio2LowYellowUpDown = new System.Windows.Forms.NumericUpDown();
            panel54 = new System.Windows.Forms.Panel();
            fio2LowRedUpDown = new System.Windows.Forms.NumericUpDown();
            panel55 = new System.Windows.Forms.Panel();
            panel56 = new System.Windows.Forms.Panel();
            panel57 = new System.Windows.Forms.Panel();
            pviPanel = new System.Windows.Forms.Panel();
            pviHighRedUpDown = new System.Windows.Forms.NumericUpDown();
            pviTitleLabel = new System.Windows.Forms.Label();
            pviHighYellowUpDown = new System.Windows.Forms.NumericUpDown();
            panel47 = new System.Windows.Forms.Panel();
            pviLowYellowUpDown = new System.Windows.Forms.NumericUpDown();
            panel48 = new System.Windows.Forms.Panel();
            pviLowRedUpDown = new System.Windows.Forms.NumericUpDown();
            panel49 = new System.Windows.Forms.Panel();
            panel50 = new System.Windows.Forms.Panel();
            panel51 = new System.Windows.Forms.Panel();
            piPanel = new System.Windows.Forms.Panel();
            piYellowUpDown = new System.Windows.Forms.NumericUpDown();
            piRedUpDown = new System.Windows.Forms.NumericUpDown();
            panel41 = new System.Windows.Forms.Panel();
            panel42 = new System.Windows.Forms.Panel();
            panel43 = new System.Windows.Forms.Panel();
            piTitleLabel = new System.Windows.Forms.Label();
            fico2Panel = new System.Windows.Forms.Panel();
            fico2RedKpaLabel = new System.Windows.Forms.Label();
            fico2RedMmhgLabel = new System.Windows.Forms.Label();
            fico2kPaRedTitle = new System.Windows.Forms.Label();
            fico2mmHgRedTitle = new System.Windows.Forms.Label();
            fico2YellowKpaLabel = new System.Windows.Forms.Label();
            fico2YellowMmhgLabel = new System.Windows.Forms.Label();
            fico2kPaYellowTitle = new System.Windows.Forms.Label();
            fico2mmHgYellowTitle = new System.Windows.Forms.Label();
            fico2RedUpDown = new System.Windows.Forms.NumericUpDown();
            fico2YellowUpDown = new System.Windows.Forms.NumericUpDown();
            panel17 = new System.Windows.Forms.Panel();
            panel18 = new System.Windows.Forms.Panel();
            panel19 = new System.Windows.Forms.Panel();
            fico2TitleLabel = new System.Windows.Forms.Label();
            etco2Panel = new System.Windows.Forms.Panel();
            etco2HighRedKpaLabel = new System.Windows.Forms.Label();
            etco2HighRedMmhgLabel = new System.Windows.Forms.Label();
            etco2HighYellowKpaLabel = new System.Windows.Forms.Label();
            etco2LowYellowKpaLabel = new System.Windows.Forms.Label();
            etco2HighYellowMmhgLabel = new System.Windows.Forms.Label();
            etco2LowYellowMmhgLabel = new System.Windows.Forms.Label();
            etco2LowRedKpaLabel = new System.Windows.Forms.Label();
            etco2kPaHighRedTitle = new System.Windows.Forms.Label();
            etco2LowRedMmhgLabel = new System.Windows.Forms.Label();
            etco2mmHgHighRedTitle = new System.Windows.Forms.Label();
            etco2kPaHighYellowTitle = new System.Windows.Forms.Label();
            etco2mmHgHighYellowTitle = new System.Windows.Forms.Label();
            etco2kPaLowYellowTitle = new System.Windows.Forms.Label();
            etco2mmHgLowYellowTitle = new System.Windows.Forms.Label();
            etco2kPaLowRedTitle = new System.Windows.Forms.Label();
            etco2mmHgLowRedTitle = new System.Windows.Forms.Label();
            etco2HighRedUpDown = new System.Windows.Forms.NumericUpDown();
            etco2HighYellowUpDown = new System.Windows.Forms.NumericUpDown();
            etco2LowYellowUpDown = new System.Windows.Forms.NumericUpDown();
            etco2LowRedUpDown = new System.Windows.Forms.NumericUpDown();
            panel11 = new System.Windows.Forms.Panel();
            panel12 = new System.Windows.Forms.Panel();
            panel13 = new System.Windows.Forms.Panel();
            panel14 = new System.Windows.Forms.Panel();
            panel15 = new System.Windows.Forms.Panel();
            etco2TitleLabel = new System.Windows.Forms.Label();
            tempCh1Panel = new System.Windows.Forms.Panel();
            tempHighRedUpDown = new System.Windows.Forms.NumericUpDown();
            tempHighYellowUpDown = new System.Windows.Forms.NumericUpDown();
            panel1 = new System.Windows.Forms.Panel();
            tempLowYellowUpDown = new System.Windows.Forms.NumericUpDown();
            panel2 = new System.Windows.Forms.Panel();
            tempLowRedUpDown = new System.Windows.Forms.NumericUpDown();
            panel3 = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            panel5 = new System.Windows.Forms.Panel();
            tempTitleLabel = new System.Windows.Forms.Label();
            nibpPanel = new System.Windows.Forms.Panel();
            bpSysHighRedUpDown = new System.Windows.Forms.NumericUpDown();
            bpDiaHighRedUpDown = new System.Windows.Forms.NumericUpDown();
            bpSysHighYellowUpDown = new System.Windows.Forms.NumericUpDown();
            bpDiaHighYellowUpDown = new System.Windows.Forms.NumericUpDown();
            bpSysLowYellowUpDown = new System.Windows.Forms.NumericUpDown();
            bpDiaLowYellowUpDown = new System.Windows.Forms.NumericUpDown();
            bpSysLowRedUpDown = new System.Windows.Forms.NumericUpDown();
            bpDiaLowRedUpDown = new System.Windows.Forms.NumericUpDown();
            panel26 = new System.Windows.Forms.Panel();
            panel27 = new System.Windows.Forms.Panel();
            panel21 = new System.Windows.Forms.Panel();
            panel28 = new System.Windows.Forms.Panel();
            panel22 = new System.Windows.Forms.Panel();
            panel29 = new System.Windows.Forms.Panel();
            panel23 = new System.Windows.Forms.Panel();
            panel30 = new System.Windows.Forms.Panel();
            panel24 = new System.Windows.Forms.Panel();
            panel25 = new System.Windows.Forms.Panel();
            bpAlarmsTitleLabel = new System.Windows.Forms.Label();
            bpDiaTitleLabel = new System.Windows.Forms.Label();
            bpSysTitleLabel = new System.Windows.Forms.Label();
            hrPrPanel = new System.Windows.Forms.Panel();
            hrPrHighRedUpDown = new System.Windows.Forms.NumericUpDown();
            hrprAlarmsTitleLabel = new System.Windows.Forms.Label();
            hrPrHighYellowUpDown = new System.Windows.Forms.NumericUpDown();
            panel34 = new System.Windows.Forms.Panel();
            hrPrLowYellowUpDown = new System.Windows.Forms.NumericUpDown();
            panel35 = new System.Windows.Forms.Panel();
            hrPrLowRedUpDown = new System.Windows.Forms.NumericUpDown();
            panel33 = new System.Windows.Forms.Panel();
            panel31 = new System.Windows.Forms.Panel();
            panel32 = new System.Windows.Forms.Panel();
            spo2Panel = new System.Windows.Forms.Panel();
            spo2YellowUpDown = new System.Windows.Forms.NumericUpDown();
            spo2RedUpDown = new System.Windows.Forms.NumericUpDown();
            panel36 = new System.Windows.Forms.Panel();
            panel37 = new System.Windows.Forms.Panel();
            panel38 = new System.Windows.Forms.Panel();
            spo2AlarmsTitleLabel = new System.Windows.Forms.Label();
            exitButton = new System.Windows.Forms.Button();
            defaultsButton = new System.Windows.Forms.Button();
            saveDefaultsCheckBox = new System.Windows.Forms.CheckBox();
            saveButton = new System.Windows.Forms.Button();
            warningPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            wvsm2AlarmPanel.SuspendLayout();
            alarmTable.SuspendLayout();
            wvsmTabsLayout.SuspendLayout();
            patientTypePanel.SuspendLayout();
            respPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)respHighRedUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)respHighYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)respLowYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)respLowRedUpDown).BeginInit();
            fio2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fio2HighRedUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fio2HighYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fio2LowYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fio2LowRedUpDown).BeginInit();
            pviPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pviHighRedUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pviHighYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pviLowYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pviLowRedUpDown).BeginInit();
            piPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)piYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)piRedUpDown).BeginInit();
            fico2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fico2RedUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fico2YellowUpDown).BeginInit();
            etco2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)etco2HighRedUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)etco2HighYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)etco2LowYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)etco2LowRedUpDown).BeginInit();
            tempCh1Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tempHighRedUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tempHighYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tempLowYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tempLowRedUpDown).BeginInit();
            nibpPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bpSysHighRedUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bpDiaHighRedUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bpSysHighYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bpDiaHighYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bpSysLowYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bpDiaLowYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bpSysLowRedUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bpDiaLowRedUpDown).BeginInit();
            hrPrPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)hrPrHighRedUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)hrPrHighYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)hrPrLowYellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)hrPrLowRedUpDown).BeginInit();
            spo2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spo2YellowUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spo2RedUpDown).BeginInit();
            SuspendLayout();
            // 
            // label20
            // 
            label20.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label20.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            label20.ForeColor = System.Drawing.Color.FromArgb(75, 75, 75);
            label20.Location = new System.Drawing.Point(1154, 0);
            label20.Margin = new System.Windows.Forms.Padding(0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(1, 675);
            label20.TabIndex = 116;
            label20.Text = "label20";
            // 
            // label21
            // 
            label21.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label21.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            label21.ForeColor = System.Drawing.Color.FromArgb(75, 75, 75);
            label21.Location = new System.Drawing.Point(0, 674);
            label21.Margin = new System.Windows.Forms.Padding(0);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(1155, 1);
            label21.TabIndex = 118;
            label21.Text = "label2";
            // 
            // label22
            // 
            label22.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label22.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            label22.ForeColor = System.Drawing.Color.FromArgb(75, 75, 75);
            label22.Location = new System.Drawing.Point(0, 0);
            label22.Margin = new System.Windows.Forms.Padding(0);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(1, 675);
            label22.TabIndex = 119;
            label22.Text = "label2";
            // 
            // label23
            // 
            label23.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label23.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            label23.ForeColor = System.Drawing.Color.FromArgb(75, 75, 75);
            label23.Location = new System.Drawing.Point(0, 0);
            label23.Margin = new System.Windows.Forms.Padding(0);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(1155, 1);
            label23.TabIndex = 120;
            label23.Text = "label2";
            // 
            // titleLabel
            // 
            titleLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            titleLabel.BackColor = System.Drawing.Color.FromArgb(72, 127, 113);
            titleLabel.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            titleLabel.Location = new System.Drawing.Point(0, 0);
            titleLabel.Margin = new System.Windows.Forms.Padding(0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            titleLabel.Size = new System.Drawing.Size(1155, 35);
            titleLabel.TabIndex = 100;
            titleLabel.Text = "VALMETRA - WVSM Device Alarm Settings";
            titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += dialogTitleHandler;
            // 
            // warningPanel
            // 
            warningPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            warningPanel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            warningPanel.Controls.Add(pictureBox1);
            warningPanel.Controls.Add(dialogTitleLabel);
            warningPanel.Location = new System.Drawing.Point(6, 42);
            warningPanel.Name = "warningPanel";
            warningPanel.Size = new System.Drawing.Size(1141, 50);
            warningPanel.TabIndex = 101;
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = Properties.Resources.warning_yellow_32;
            pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pictureBox1.Location = new System.Drawing.Point(12, 8);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(32, 32);
            pictureBox1.TabIndex = 63;
            pictureBox1.TabStop = false;
            // 
            // dialogTitleLabel
            // 
            dialogTitleLabel.AutoSize = true;
            dialogTitleLabel.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dialogTitleLabel.ForeColor = System.Drawing.Color.White;
            dialogTitleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dialogTitleLabel.Location = new System.Drawing.Point(60, 9);
            dialogTitleLabel.Name = "dialogTitleLabel";
            dialogTitleLabel.Size = new System.Drawing.Size(579, 18);
            dialogTitleLabel.TabIndex = 62;
            dialogTitleLabel.Text = "These are unique to the current WVSM. These modify settings on the WVSM.";
            dialogTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wvsm2AlarmPanel
            // 
            wvsm2AlarmPanel.AutoScroll = true;
            wvsm2AlarmPanel.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            wvsm2AlarmPanel.Controls.Add(alarmTable);
            wvsm2AlarmPanel.Location = new System.Drawing.Point(10, 100);
            wvsm2AlarmPanel.Name = "wvsm2AlarmPanel";
            wvsm2AlarmPanel.Size = new System.Drawing.Size(1135, 513);
            wvsm2AlarmPanel.TabIndex = 102;
            // 
            // alarmTable
            // 
            alarmTable.ColumnCount = 1;
            alarmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            alarmTable.Controls.Add(wvsmTabsLayout, 0, 0);
            alarmTable.Controls.Add(patientTypePanel, 0, 1);
            alarmTable.Controls.Add(respPanel, 0, 8);
            alarmTable.Controls.Add(fio2Panel, 0, 11);
            alarmTable.Controls.Add(pviPanel, 0, 10);
            alarmTable.Controls.Add(piPanel, 0, 9);
            alarmTable.Controls.Add(fico2Panel, 0, 7);
            alarmTable.Controls.Add(etco2Panel, 0, 6);
            alarmTable.Controls.Add(tempCh1Panel, 0, 5);
            alarmTable.Controls.Add(nibpPanel, 0, 4);
            alarmTable.Controls.Add(hrPrPanel, 0, 3);
            alarmTable.Controls.Add(spo2Panel, 0, 2);
            alarmTable.Location = new System.Drawing.Point(0, 0);
            alarmTable.Name = "alarmTable";
            alarmTable.RowCount = 13;
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 265F));
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            alarmTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            alarmTable.Size = new System.Drawing.Size(1118, 1642);
            alarmTable.TabIndex = 0;
            // 
            // wvsmTabsLayout
            // 
            wvsmTabsLayout.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            wvsmTabsLayout.ColumnCount = 3;
            wvsmTabsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            wvsmTabsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            wvsmTabsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            wvsmTabsLayout.Controls.Add(miniCapTab, 1, 0);
            wvsmTabsLayout.Controls.Add(wvsmTab, 0, 0);
            wvsmTabsLayout.Location = new System.Drawing.Point(0, 0);
            wvsmTabsLayout.Margin = new System.Windows.Forms.Padding(0);
            wvsmTabsLayout.Name = "wvsmTabsLayout";
            wvsmTabsLayout.RowCount = 1;
            wvsmTabsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            wvsmTabsLayout.Size = new System.Drawing.Size(1118, 20);
            wvsmTabsLayout.TabIndex = 78;
            // 
            // miniCapTab
            // 
            miniCapTab.AutoSize = true;
            miniCapTab.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            miniCapTab.Dock = System.Windows.Forms.DockStyle.Fill;
            miniCapTab.Enabled = false;
            miniCapTab.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            miniCapTab.ForeColor = System.Drawing.Color.FromArgb(105, 126, 121);
            miniCapTab.Location = new System.Drawing.Point(203, 2);
            miniCapTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            miniCapTab.Name = "miniCapTab";
            miniCapTab.Size = new System.Drawing.Size(194, 16);
            miniCapTab.TabIndex = 81;
            miniCapTab.Text = "MINICAP";
            miniCapTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            miniCapTab.Visible = false;
            miniCapTab.Click += miniCapTab_Click;
            // 
            // wvsmTab
            // 
            wvsmTab.AutoSize = true;
            wvsmTab.BackColor = System.Drawing.Color.FromArgb(91, 174, 152);
            wvsmTab.Dock = System.Windows.Forms.DockStyle.Fill;
            wvsmTab.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            wvsmTab.ForeColor = System.Drawing.Color.White;
            wvsmTab.Location = new System.Drawing.Point(3, 2);
            wvsmTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            wvsmTab.Name = "wvsmTab";
            wvsmTab.Size = new System.Drawing.Size(194, 16);
            wvsmTab.TabIndex = 80;
            wvsmTab.Text = "WVSM";
            wvsmTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            wvsmTab.Click += wvsmTab_Click;
            // 
            // patientTypePanel
            // 
            patientTypePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            patientTypePanel.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            patientTypePanel.Controls.Add(patTypeComboBox);
            patientTypePanel.Controls.Add(patientTypeTitleLabel);
            patientTypePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            patientTypePanel.ForeColor = System.Drawing.SystemColors.ControlText;
            patientTypePanel.Location = new System.Drawing.Point(0, 25);
            patientTypePanel.Margin = new System.Windows.Forms.Padding(0);
            patientTypePanel.Name = "patientTypePanel";
            patientTypePanel.Size = new System.Drawing.Size(1118, 65);
            patientTypePanel.TabIndex = 76;
            // 
            // patTypeComboBox
            // 
            patTypeComboBox.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            patTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            patTypeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            patTypeComboBox.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            patTypeComboBox.ForeColor = System.Drawing.Color.White;
            patTypeComboBox.FormattingEnabled = true;
            patTypeComboBox.Items.AddRange(new object[] { "Adult", "Pedeatric", "Neonate" });
            patTypeComboBox.Location = new System.Drawing.Point(0, 25);
            patTypeComboBox.Name = "patTypeComboBox";
            patTypeComboBox.Size = new System.Drawing.Size(1115, 31);
            patTypeComboBox.TabIndex = 1;
            // 
            // patientTypeTitleLabel
            // 
            patientTypeTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            patientTypeTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            patientTypeTitleLabel.ForeColor = System.Drawing.Color.White;
            patientTypeTitleLabel.Location = new System.Drawing.Point(1, 0);
            patientTypeTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            patientTypeTitleLabel.Name = "patientTypeTitleLabel";
            patientTypeTitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            patientTypeTitleLabel.Size = new System.Drawing.Size(1118, 20);
            patientTypeTitleLabel.TabIndex = 0;
            patientTypeTitleLabel.Text = "PATIENT TYPE";
            patientTypeTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // respPanel
            // 
            respPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            respPanel.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            respPanel.Controls.Add(respHighRedUpDown);
            respPanel.Controls.Add(respTitleLabel);
            respPanel.Controls.Add(respHighYellowUpDown);
            respPanel.Controls.Add(panel9);
            respPanel.Controls.Add(respLowYellowUpDown);
            respPanel.Controls.Add(panel58);
            respPanel.Controls.Add(respLowRedUpDown);
            respPanel.Controls.Add(panel59);
            respPanel.Controls.Add(panel60);
            respPanel.Controls.Add(panel61);
            respPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            respPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            respPanel.Location = new System.Drawing.Point(0, 1080);
            respPanel.Margin = new System.Windows.Forms.Padding(0);
            respPanel.Name = "respPanel";
            respPanel.Size = new System.Drawing.Size(1118, 145);
            respPanel.TabIndex = 75;
            // 
            // respHighRedUpDown
            // 
            respHighRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            respHighRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            respHighRedUpDown.ForeColor = System.Drawing.Color.Red;
            respHighRedUpDown.Location = new System.Drawing.Point(891, 50);
            respHighRedUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            respHighRedUpDown.Minimum = new decimal(new int[] { 24, 0, 0, 0 });
            respHighRedUpDown.Name = "respHighRedUpDown";
            respHighRedUpDown.Size = new System.Drawing.Size(81, 40);
            respHighRedUpDown.TabIndex = 26;
            respHighRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            respHighRedUpDown.Value = new decimal(new int[] { 25, 0, 0, 0 });
            respHighRedUpDown.ValueChanged += respHighRedUpDown_ValueChanged;
            // 
            // respTitleLabel
            // 
            respTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            respTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            respTitleLabel.ForeColor = System.Drawing.Color.White;
            respTitleLabel.Location = new System.Drawing.Point(1, 0);
            respTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            respTitleLabel.Name = "respTitleLabel";
            respTitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            respTitleLabel.Size = new System.Drawing.Size(1118, 20);
            respTitleLabel.TabIndex = 0;
            respTitleLabel.Text = "RESPIRATION ALARM LIMITS";
            respTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // respHighYellowUpDown
            // 
            respHighYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            respHighYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            respHighYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            respHighYellowUpDown.Location = new System.Drawing.Point(675, 50);
            respHighYellowUpDown.Maximum = new decimal(new int[] { 19, 0, 0, 0 });
            respHighYellowUpDown.Minimum = new decimal(new int[] { 15, 0, 0, 0 });
            respHighYellowUpDown.Name = "respHighYellowUpDown";
            respHighYellowUpDown.Size = new System.Drawing.Size(81, 40);
            respHighYellowUpDown.TabIndex = 25;
            respHighYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            respHighYellowUpDown.Value = new decimal(new int[] { 18, 0, 0, 0 });
            respHighYellowUpDown.ValueChanged += respHighYellowUpDown_ValueChanged;
            // 
            // panel9
            // 
            panel9.BackColor = System.Drawing.Color.Yellow;
            panel9.Location = new System.Drawing.Point(243, 100);
            panel9.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(200, 15);
            panel9.TabIndex = 47;
            // 
            // respLowYellowUpDown
            // 
            respLowYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            respLowYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            respLowYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            respLowYellowUpDown.Location = new System.Drawing.Point(362, 50);
            respLowYellowUpDown.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            respLowYellowUpDown.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            respLowYellowUpDown.Name = "respLowYellowUpDown";
            respLowYellowUpDown.Size = new System.Drawing.Size(81, 40);
            respLowYellowUpDown.TabIndex = 24;
            respLowYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            respLowYellowUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
            respLowYellowUpDown.ValueChanged += respLowYellowUpDown_ValueChanged;
            // 
            // panel58
            // 
            panel58.BackColor = System.Drawing.Color.Red;
            panel58.Location = new System.Drawing.Point(27, 100);
            panel58.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel58.Name = "panel58";
            panel58.Size = new System.Drawing.Size(200, 15);
            panel58.TabIndex = 45;
            // 
            // respLowRedUpDown
            // 
            respLowRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            respLowRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            respLowRedUpDown.ForeColor = System.Drawing.Color.Red;
            respLowRedUpDown.Location = new System.Drawing.Point(146, 50);
            respLowRedUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            respLowRedUpDown.Name = "respLowRedUpDown";
            respLowRedUpDown.Size = new System.Drawing.Size(81, 40);
            respLowRedUpDown.TabIndex = 23;
            respLowRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            respLowRedUpDown.Value = new decimal(new int[] { 3, 0, 0, 0 });
            respLowRedUpDown.ValueChanged += respLowRedUpDown_ValueChanged;
            // 
            // panel59
            // 
            panel59.BackColor = System.Drawing.Color.Yellow;
            panel59.Location = new System.Drawing.Point(675, 100);
            panel59.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel59.Name = "panel59";
            panel59.Size = new System.Drawing.Size(200, 15);
            panel59.TabIndex = 49;
            // 
            // panel60
            // 
            panel60.BackColor = System.Drawing.Color.Lime;
            panel60.Location = new System.Drawing.Point(459, 100);
            panel60.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel60.Name = "panel60";
            panel60.Size = new System.Drawing.Size(200, 15);
            panel60.TabIndex = 48;
            // 
            // panel61
            // 
            panel61.BackColor = System.Drawing.Color.Red;
            panel61.Location = new System.Drawing.Point(891, 100);
            panel61.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel61.Name = "panel61";
            panel61.Size = new System.Drawing.Size(200, 15);
            panel61.TabIndex = 46;
            // 
            // fio2Panel
            // 
            fio2Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            fio2Panel.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            fio2Panel.Controls.Add(fio2HighRedUpDown);
            fio2Panel.Controls.Add(fio2TitleLabel);
            fio2Panel.Controls.Add(fio2HighYellowUpDown);
            fio2Panel.Controls.Add(panel53);
            fio2Panel.Controls.Add(fio2LowYellowUpDown);
            fio2Panel.Controls.Add(panel54);
            fio2Panel.Controls.Add(fio2LowRedUpDown);
            fio2Panel.Controls.Add(panel55);
            fio2Panel.Controls.Add(panel56);
            fio2Panel.Controls.Add(panel57);
            fio2Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            fio2Panel.ForeColor = System.Drawing.SystemColors.ControlText;
            fio2Panel.Location = new System.Drawing.Point(0, 1515);
            fio2Panel.Margin = new System.Windows.Forms.Padding(0);
            fio2Panel.Name = "fio2Panel";
            fio2Panel.Size = new System.Drawing.Size(1118, 145);
            fio2Panel.TabIndex = 74;
            // 
            // fio2HighRedUpDown
            // 
            fio2HighRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            fio2HighRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            fio2HighRedUpDown.ForeColor = System.Drawing.Color.Red;
            fio2HighRedUpDown.Location = new System.Drawing.Point(891, 50);
            fio2HighRedUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            fio2HighRedUpDown.Minimum = new decimal(new int[] { 111, 0, 0, 0 });
            fio2HighRedUpDown.Name = "fio2HighRedUpDown";
            fio2HighRedUpDown.Size = new System.Drawing.Size(81, 40);
            fio2HighRedUpDown.TabIndex = 36;
            fio2HighRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            fio2HighRedUpDown.Value = new decimal(new int[] { 140, 0, 0, 0 });
            fio2HighRedUpDown.ValueChanged += fio2HighRedUpDown_ValueChanged;
            // 
            // fio2TitleLabel
            // 
            fio2TitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            fio2TitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            fio2TitleLabel.ForeColor = System.Drawing.Color.White;
            fio2TitleLabel.Location = new System.Drawing.Point(1, 0);
            fio2TitleLabel.Margin = new System.Windows.Forms.Padding(0);
            fio2TitleLabel.Name = "fio2TitleLabel";
            fio2TitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            fio2TitleLabel.Size = new System.Drawing.Size(1118, 20);
            fio2TitleLabel.TabIndex = 0;
            fio2TitleLabel.Text = "FiO2 ALARM LIMITS";
            fio2TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fio2HighYellowUpDown
            // 
            fio2HighYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            fio2HighYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            fio2HighYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            fio2HighYellowUpDown.Location = new System.Drawing.Point(675, 50);
            fio2HighYellowUpDown.Maximum = new decimal(new int[] { 139, 0, 0, 0 });
            fio2HighYellowUpDown.Minimum = new decimal(new int[] { 61, 0, 0, 0 });
            fio2HighYellowUpDown.Name = "fio2HighYellowUpDown";
            fio2HighYellowUpDown.Size = new System.Drawing.Size(81, 40);
            fio2HighYellowUpDown.TabIndex = 35;
            fio2HighYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            fio2HighYellowUpDown.Value = new decimal(new int[] { 110, 0, 0, 0 });
            fio2HighYellowUpDown.ValueChanged += fio2HighYellowUpDown_ValueChanged;
            // 
            // panel53
            // 
            panel53.BackColor = System.Drawing.Color.Yellow;
            panel53.Location = new System.Drawing.Point(243, 100);
            panel53.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel53.Name = "panel53";
            panel53.Size = new System.Drawing.Size(200, 15);
            panel53.TabIndex = 47;
            // 
            // fio2LowYellowUpDown
            // 
            fio2LowYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            fio2LowYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            fio2LowYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            fio2LowYellowUpDown.Location = new System.Drawing.Point(362, 50);
            fio2LowYellowUpDown.Maximum = new decimal(new int[] { 109, 0, 0, 0 });
            fio2LowYellowUpDown.Minimum = new decimal(new int[] { 46, 0, 0, 0 });
            fio2LowYellowUpDown.Name = "fio2LowYellowUpDown";
            fio2LowYellowUpDown.Size = new System.Drawing.Size(81, 40);
            fio2LowYellowUpDown.TabIndex = 34;
            fio2LowYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            fio2LowYellowUpDown.Value = new decimal(new int[] { 60, 0, 0, 0 });
            fio2LowYellowUpDown.ValueChanged += fio2LowYellowUpDown_ValueChanged;
            // 
            // panel54
            // 
            panel54.BackColor = System.Drawing.Color.Red;
            panel54.Location = new System.Drawing.Point(27, 100);
            panel54.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel54.Name = "panel54";
            panel54.Size = new System.Drawing.Size(200, 15);
            panel54.TabIndex = 45;
            // 
            // fio2LowRedUpDown
            // 
            fio2LowRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            fio2LowRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            fio2LowRedUpDown.ForeColor = System.Drawing.Color.Red;
            fio2LowRedUpDown.Location = new System.Drawing.Point(146, 50);
            fio2LowRedUpDown.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            fio2LowRedUpDown.Name = "fio2LowRedUpDown";
            fio2LowRedUpDown.Size = new System.Drawing.Size(81, 40);
            fio2LowRedUpDown.TabIndex = 33;
            fio2LowRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            fio2LowRedUpDown.Value = new decimal(new int[] { 45, 0, 0, 0 });
            fio2LowRedUpDown.ValueChanged += fio2LowRedUpDown_ValueChanged;
            // 
            // panel55
            // 
            panel55.BackColor = System.Drawing.Color.Yellow;
            panel55.Location = new System.Drawing.Point(675, 100);
            panel55.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel55.Name = "panel55";
            panel55.Size = new System.Drawing.Size(200, 15);
            panel55.TabIndex = 49;
            // 
            // panel56
            // 
            panel56.BackColor = System.Drawing.Color.Lime;
            panel56.Location = new System.Drawing.Point(459, 100);
            panel56.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel56.Name = "panel56";
            panel56.Size = new System.Drawing.Size(200, 15);
            panel56.TabIndex = 48;
            // 
            // panel57
            // 
            panel57.BackColor = System.Drawing.Color.Red;
            panel57.Location = new System.Drawing.Point(891, 100);
            panel57.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel57.Name = "panel57";
            panel57.Size = new System.Drawing.Size(200, 15);
            panel57.TabIndex = 46;
            // 
            // pviPanel
            // 
            pviPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pviPanel.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            pviPanel.Controls.Add(pviHighRedUpDown);
            pviPanel.Controls.Add(pviTitleLabel);
            pviPanel.Controls.Add(pviHighYellowUpDown);
            pviPanel.Controls.Add(panel47);
            pviPanel.Controls.Add(pviLowYellowUpDown);
            pviPanel.Controls.Add(panel48);
            pviPanel.Controls.Add(pviLowRedUpDown);
            pviPanel.Controls.Add(panel49);
            pviPanel.Controls.Add(panel50);
            pviPanel.Controls.Add(panel51);
            pviPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            pviPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            pviPanel.Location = new System.Drawing.Point(0, 1370);
            pviPanel.Margin = new System.Windows.Forms.Padding(0);
            pviPanel.Name = "pviPanel";
            pviPanel.Size = new System.Drawing.Size(1118, 145);
            pviPanel.TabIndex = 73;
            // 
            // pviHighRedUpDown
            // 
            pviHighRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            pviHighRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            pviHighRedUpDown.ForeColor = System.Drawing.Color.Red;
            pviHighRedUpDown.Location = new System.Drawing.Point(891, 50);
            pviHighRedUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            pviHighRedUpDown.Minimum = new decimal(new int[] { 111, 0, 0, 0 });
            pviHighRedUpDown.Name = "pviHighRedUpDown";
            pviHighRedUpDown.Size = new System.Drawing.Size(81, 40);
            pviHighRedUpDown.TabIndex = 32;
            pviHighRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            pviHighRedUpDown.Value = new decimal(new int[] { 140, 0, 0, 0 });
            pviHighRedUpDown.ValueChanged += pviHighRedUpDown_ValueChanged;
            // 
            // pviTitleLabel
            // 
            pviTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            pviTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            pviTitleLabel.ForeColor = System.Drawing.Color.White;
            pviTitleLabel.Location = new System.Drawing.Point(1, 0);
            pviTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            pviTitleLabel.Name = "pviTitleLabel";
            pviTitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pviTitleLabel.Size = new System.Drawing.Size(1118, 20);
            pviTitleLabel.TabIndex = 0;
            pviTitleLabel.Text = "PLETH VARIABILITY INDEX ALARM LIMITS";
            pviTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pviHighYellowUpDown
            // 
            pviHighYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            pviHighYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            pviHighYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            pviHighYellowUpDown.Location = new System.Drawing.Point(675, 50);
            pviHighYellowUpDown.Maximum = new decimal(new int[] { 139, 0, 0, 0 });
            pviHighYellowUpDown.Minimum = new decimal(new int[] { 61, 0, 0, 0 });
            pviHighYellowUpDown.Name = "pviHighYellowUpDown";
            pviHighYellowUpDown.Size = new System.Drawing.Size(81, 40);
            pviHighYellowUpDown.TabIndex = 31;
            pviHighYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            pviHighYellowUpDown.Value = new decimal(new int[] { 110, 0, 0, 0 });
            pviHighYellowUpDown.ValueChanged += pviHighYellowUpDown_ValueChanged;
            // 
            // panel47
            // 
            panel47.BackColor = System.Drawing.Color.Yellow;
            panel47.Location = new System.Drawing.Point(243, 100);
            panel47.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel47.Name = "panel47";
            panel47.Size = new System.Drawing.Size(200, 15);
            panel47.TabIndex = 47;
            // 
            // pviLowYellowUpDown
            // 
            pviLowYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            pviLowYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            pviLowYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            pviLowYellowUpDown.Location = new System.Drawing.Point(362, 50);
            pviLowYellowUpDown.Maximum = new decimal(new int[] { 109, 0, 0, 0 });
            pviLowYellowUpDown.Minimum = new decimal(new int[] { 46, 0, 0, 0 });
            pviLowYellowUpDown.Name = "pviLowYellowUpDown";
            pviLowYellowUpDown.Size = new System.Drawing.Size(81, 40);
            pviLowYellowUpDown.TabIndex = 30;
            pviLowYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            pviLowYellowUpDown.Value = new decimal(new int[] { 60, 0, 0, 0 });
            pviLowYellowUpDown.ValueChanged += pviLowYellowUpDown_ValueChanged;
            // 
            // panel48
            // 
            panel48.BackColor = System.Drawing.Color.Red;
            panel48.Location = new System.Drawing.Point(27, 100);
            panel48.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel48.Name = "panel48";
            panel48.Size = new System.Drawing.Size(200, 15);
            panel48.TabIndex = 45;
            // 
            // pviLowRedUpDown
            // 
            pviLowRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            pviLowRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            pviLowRedUpDown.ForeColor = System.Drawing.Color.Red;
            pviLowRedUpDown.Location = new System.Drawing.Point(146, 50);
            pviLowRedUpDown.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            pviLowRedUpDown.Name = "pviLowRedUpDown";
            pviLowRedUpDown.Size = new System.Drawing.Size(81, 40);
            pviLowRedUpDown.TabIndex = 29;
            pviLowRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            pviLowRedUpDown.Value = new decimal(new int[] { 45, 0, 0, 0 });
            pviLowRedUpDown.ValueChanged += pviLowRedUpDown_ValueChanged;
            // 
            // panel49
            // 
            panel49.BackColor = System.Drawing.Color.Yellow;
            panel49.Location = new System.Drawing.Point(675, 100);
            panel49.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel49.Name = "panel49";
            panel49.Size = new System.Drawing.Size(200, 15);
            panel49.TabIndex = 49;
            // 
            // panel50
            // 
            panel50.BackColor = System.Drawing.Color.Lime;
            panel50.Location = new System.Drawing.Point(459, 100);
            panel50.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel50.Name = "panel50";
            panel50.Size = new System.Drawing.Size(200, 15);
            panel50.TabIndex = 48;
            // 
            // panel51
            // 
            panel51.BackColor = System.Drawing.Color.Red;
            panel51.Location = new System.Drawing.Point(891, 100);
            panel51.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel51.Name = "panel51";
            panel51.Size = new System.Drawing.Size(200, 15);
            panel51.TabIndex = 46;
            // 
            // piPanel
            // 
            piPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            piPanel.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            piPanel.Controls.Add(piYellowUpDown);
            piPanel.Controls.Add(piRedUpDown);
            piPanel.Controls.Add(panel41);
            piPanel.Controls.Add(panel42);
            piPanel.Controls.Add(panel43);
            piPanel.Controls.Add(piTitleLabel);
            piPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            piPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            piPanel.Location = new System.Drawing.Point(0, 1225);
            piPanel.Margin = new System.Windows.Forms.Padding(0);
            piPanel.Name = "piPanel";
            piPanel.Size = new System.Drawing.Size(1118, 145);
            piPanel.TabIndex = 72;
            // 
            // piYellowUpDown
            // 
            piYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            piYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            piYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            piYellowUpDown.Location = new System.Drawing.Point(651, 50);
            piYellowUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            piYellowUpDown.Name = "piYellowUpDown";
            piYellowUpDown.Size = new System.Drawing.Size(81, 40);
            piYellowUpDown.TabIndex = 28;
            piYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            piYellowUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            piYellowUpDown.ValueChanged += piYellowUpDown_ValueChanged;
            // 
            // piRedUpDown
            // 
            piRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            piRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            piRedUpDown.ForeColor = System.Drawing.Color.Red;
            piRedUpDown.Location = new System.Drawing.Point(291, 50);
            piRedUpDown.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            piRedUpDown.Name = "piRedUpDown";
            piRedUpDown.Size = new System.Drawing.Size(81, 40);
            piRedUpDown.TabIndex = 27;
            piRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            piRedUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
            piRedUpDown.ValueChanged += piRedUpDown_ValueChanged;
            // 
            // panel41
            // 
            panel41.BackColor = System.Drawing.Color.Lime;
            panel41.Location = new System.Drawing.Point(748, 100);
            panel41.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel41.Name = "panel41";
            panel41.Size = new System.Drawing.Size(345, 15);
            panel41.TabIndex = 29;
            // 
            // panel42
            // 
            panel42.BackColor = System.Drawing.Color.Yellow;
            panel42.Location = new System.Drawing.Point(387, 100);
            panel42.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel42.Name = "panel42";
            panel42.Size = new System.Drawing.Size(345, 15);
            panel42.TabIndex = 28;
            // 
            // panel43
            // 
            panel43.BackColor = System.Drawing.Color.Red;
            panel43.Location = new System.Drawing.Point(27, 100);
            panel43.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel43.Name = "panel43";
            panel43.Size = new System.Drawing.Size(345, 15);
            panel43.TabIndex = 27;
            // 
            // piTitleLabel
            // 
            piTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            piTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            piTitleLabel.ForeColor = System.Drawing.Color.White;
            piTitleLabel.Location = new System.Drawing.Point(1, 0);
            piTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            piTitleLabel.Name = "piTitleLabel";
            piTitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            piTitleLabel.Size = new System.Drawing.Size(1118, 20);
            piTitleLabel.TabIndex = 0;
            piTitleLabel.Text = "PERFUSION INDEX ALARM LIMITS";
            piTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fico2Panel
            // 
            fico2Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            fico2Panel.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            fico2Panel.Controls.Add(fico2RedKpaLabel);
            fico2Panel.Controls.Add(fico2RedMmhgLabel);
            fico2Panel.Controls.Add(fico2kPaRedTitle);
            fico2Panel.Controls.Add(fico2mmHgRedTitle);
            fico2Panel.Controls.Add(fico2YellowKpaLabel);
            fico2Panel.Controls.Add(fico2YellowMmhgLabel);
            fico2Panel.Controls.Add(fico2kPaYellowTitle);
            fico2Panel.Controls.Add(fico2mmHgYellowTitle);
            fico2Panel.Controls.Add(fico2RedUpDown);
            fico2Panel.Controls.Add(fico2YellowUpDown);
            fico2Panel.Controls.Add(panel17);
            fico2Panel.Controls.Add(panel18);
            fico2Panel.Controls.Add(panel19);
            fico2Panel.Controls.Add(fico2TitleLabel);
            fico2Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            fico2Panel.ForeColor = System.Drawing.SystemColors.ControlText;
            fico2Panel.Location = new System.Drawing.Point(0, 935);
            fico2Panel.Margin = new System.Windows.Forms.Padding(0);
            fico2Panel.Name = "fico2Panel";
            fico2Panel.Size = new System.Drawing.Size(1118, 145);
            fico2Panel.TabIndex = 71;
            // 
            // fico2RedKpaLabel
            // 
            fico2RedKpaLabel.AutoSize = true;
            fico2RedKpaLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            fico2RedKpaLabel.ForeColor = System.Drawing.Color.White;
            fico2RedKpaLabel.Location = new System.Drawing.Point(906, 77);
            fico2RedKpaLabel.Name = "fico2RedKpaLabel";
            fico2RedKpaLabel.Size = new System.Drawing.Size(25, 13);
            fico2RedKpaLabel.TabIndex = 43;
            fico2RedKpaLabel.Text = "---";
            fico2RedKpaLabel.Visible = false;
            // 
            // fico2RedMmhgLabel
            // 
            fico2RedMmhgLabel.AutoSize = true;
            fico2RedMmhgLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            fico2RedMmhgLabel.ForeColor = System.Drawing.Color.White;
            fico2RedMmhgLabel.Location = new System.Drawing.Point(906, 50);
            fico2RedMmhgLabel.Name = "fico2RedMmhgLabel";
            fico2RedMmhgLabel.Size = new System.Drawing.Size(25, 13);
            fico2RedMmhgLabel.TabIndex = 42;
            fico2RedMmhgLabel.Text = "---";
            fico2RedMmhgLabel.Visible = false;
            // 
            // fico2kPaRedTitle
            // 
            fico2kPaRedTitle.AutoSize = true;
            fico2kPaRedTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            fico2kPaRedTitle.ForeColor = System.Drawing.Color.White;
            fico2kPaRedTitle.Location = new System.Drawing.Point(851, 77);
            fico2kPaRedTitle.Name = "fico2kPaRedTitle";
            fico2kPaRedTitle.Size = new System.Drawing.Size(35, 13);
            fico2kPaRedTitle.TabIndex = 41;
            fico2kPaRedTitle.Text = "kPa:";
            fico2kPaRedTitle.Visible = false;
            // 
            // fico2mmHgRedTitle
            // 
            fico2mmHgRedTitle.AutoSize = true;
            fico2mmHgRedTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            fico2mmHgRedTitle.ForeColor = System.Drawing.Color.White;
            fico2mmHgRedTitle.Location = new System.Drawing.Point(851, 50);
            fico2mmHgRedTitle.Name = "fico2mmHgRedTitle";
            fico2mmHgRedTitle.Size = new System.Drawing.Size(52, 13);
            fico2mmHgRedTitle.TabIndex = 40;
            fico2mmHgRedTitle.Text = "mmHg:";
            fico2mmHgRedTitle.Visible = false;
            // 
            // fico2YellowKpaLabel
            // 
            fico2YellowKpaLabel.AutoSize = true;
            fico2YellowKpaLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            fico2YellowKpaLabel.ForeColor = System.Drawing.Color.White;
            fico2YellowKpaLabel.Location = new System.Drawing.Point(550, 77);
            fico2YellowKpaLabel.Name = "fico2YellowKpaLabel";
            fico2YellowKpaLabel.Size = new System.Drawing.Size(25, 13);
            fico2YellowKpaLabel.TabIndex = 39;
            fico2YellowKpaLabel.Text = "---";
            fico2YellowKpaLabel.Visible = false;
            // 
            // fico2YellowMmhgLabel
            // 
            fico2YellowMmhgLabel.AutoSize = true;
            fico2YellowMmhgLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            fico2YellowMmhgLabel.ForeColor = System.Drawing.Color.White;
            fico2YellowMmhgLabel.Location = new System.Drawing.Point(550, 50);
            fico2YellowMmhgLabel.Name = "fico2YellowMmhgLabel";
            fico2YellowMmhgLabel.Size = new System.Drawing.Size(25, 13);
            fico2YellowMmhgLabel.TabIndex = 38;
            fico2YellowMmhgLabel.Text = "---";
            fico2YellowMmhgLabel.Visible = false;
            // 
            // fico2kPaYellowTitle
            // 
            fico2kPaYellowTitle.AutoSize = true;
            fico2kPaYellowTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            fico2kPaYellowTitle.ForeColor = System.Drawing.Color.White;
            fico2kPaYellowTitle.Location = new System.Drawing.Point(492, 77);
            fico2kPaYellowTitle.Name = "fico2kPaYellowTitle";
            fico2kPaYellowTitle.Size = new System.Drawing.Size(35, 13);
            fico2kPaYellowTitle.TabIndex = 37;
            fico2kPaYellowTitle.Text = "kPa:";
            fico2kPaYellowTitle.Visible = false;
            // 
            // fico2mmHgYellowTitle
            // 
            fico2mmHgYellowTitle.AutoSize = true;
            fico2mmHgYellowTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            fico2mmHgYellowTitle.ForeColor = System.Drawing.Color.White;
            fico2mmHgYellowTitle.Location = new System.Drawing.Point(492, 50);
            fico2mmHgYellowTitle.Name = "fico2mmHgYellowTitle";
            fico2mmHgYellowTitle.Size = new System.Drawing.Size(52, 13);
            fico2mmHgYellowTitle.TabIndex = 36;
            fico2mmHgYellowTitle.Text = "mmHg:";
            fico2mmHgYellowTitle.Visible = false;
            // 
            // fico2RedUpDown
            // 
            fico2RedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            fico2RedUpDown.DecimalPlaces = 1;
            fico2RedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            fico2RedUpDown.ForeColor = System.Drawing.Color.Red;
            fico2RedUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            fico2RedUpDown.Location = new System.Drawing.Point(746, 50);
            fico2RedUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            fico2RedUpDown.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            fico2RedUpDown.Name = "fico2RedUpDown";
            fico2RedUpDown.Size = new System.Drawing.Size(100, 40);
            fico2RedUpDown.TabIndex = 35;
            fico2RedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            fico2RedUpDown.Value = new decimal(new int[] { 7, 0, 0, 0 });
            fico2RedUpDown.ValueChanged += fico2RedUpDown_ValueChanged;
            // 
            // fico2YellowUpDown
            // 
            fico2YellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            fico2YellowUpDown.DecimalPlaces = 1;
            fico2YellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            fico2YellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            fico2YellowUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            fico2YellowUpDown.Location = new System.Drawing.Point(387, 50);
            fico2YellowUpDown.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            fico2YellowUpDown.Name = "fico2YellowUpDown";
            fico2YellowUpDown.Size = new System.Drawing.Size(100, 40);
            fico2YellowUpDown.TabIndex = 34;
            fico2YellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            fico2YellowUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
            fico2YellowUpDown.ValueChanged += fico2YellowUpDown_ValueChanged;
            // 
            // panel17
            // 
            panel17.BackColor = System.Drawing.Color.Lime;
            panel17.Location = new System.Drawing.Point(27, 100);
            panel17.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel17.Name = "panel17";
            panel17.Size = new System.Drawing.Size(345, 15);
            panel17.TabIndex = 33;
            // 
            // panel18
            // 
            panel18.BackColor = System.Drawing.Color.Yellow;
            panel18.Location = new System.Drawing.Point(387, 100);
            panel18.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel18.Name = "panel18";
            panel18.Size = new System.Drawing.Size(345, 15);
            panel18.TabIndex = 32;
            // 
            // panel19
            // 
            panel19.BackColor = System.Drawing.Color.Red;
            panel19.Location = new System.Drawing.Point(746, 100);
            panel19.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel19.Name = "panel19";
            panel19.Size = new System.Drawing.Size(345, 15);
            panel19.TabIndex = 31;
            // 
            // fico2TitleLabel
            // 
            fico2TitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            fico2TitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            fico2TitleLabel.ForeColor = System.Drawing.Color.White;
            fico2TitleLabel.Location = new System.Drawing.Point(1, 0);
            fico2TitleLabel.Margin = new System.Windows.Forms.Padding(0);
            fico2TitleLabel.Name = "fico2TitleLabel";
            fico2TitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            fico2TitleLabel.Size = new System.Drawing.Size(1118, 20);
            fico2TitleLabel.TabIndex = 0;
            fico2TitleLabel.Text = "FiCO2 ALARM LIMITS";
            fico2TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // etco2Panel
            // 
            etco2Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            etco2Panel.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            etco2Panel.Controls.Add(etco2HighRedKpaLabel);
            etco2Panel.Controls.Add(etco2HighRedMmhgLabel);
            etco2Panel.Controls.Add(etco2HighYellowKpaLabel);
            etco2Panel.Controls.Add(etco2LowYellowKpaLabel);
            etco2Panel.Controls.Add(etco2HighYellowMmhgLabel);
            etco2Panel.Controls.Add(etco2LowYellowMmhgLabel);
            etco2Panel.Controls.Add(etco2LowRedKpaLabel);
            etco2Panel.Controls.Add(etco2kPaHighRedTitle);
            etco2Panel.Controls.Add(etco2LowRedMmhgLabel);
            etco2Panel.Controls.Add(etco2mmHgHighRedTitle);
            etco2Panel.Controls.Add(etco2kPaHighYellowTitle);
            etco2Panel.Controls.Add(etco2mmHgHighYellowTitle);
            etco2Panel.Controls.Add(etco2kPaLowYellowTitle);
            etco2Panel.Controls.Add(etco2mmHgLowYellowTitle);
            etco2Panel.Controls.Add(etco2kPaLowRedTitle);
            etco2Panel.Controls.Add(etco2mmHgLowRedTitle);
            etco2Panel.Controls.Add(etco2HighRedUpDown);
            etco2Panel.Controls.Add(etco2HighYellowUpDown);
            etco2Panel.Controls.Add(etco2LowYellowUpDown);
            etco2Panel.Controls.Add(etco2LowRedUpDown);
            etco2Panel.Controls.Add(panel11);
            etco2Panel.Controls.Add(panel12);
            etco2Panel.Controls.Add(panel13);
            etco2Panel.Controls.Add(panel14);
            etco2Panel.Controls.Add(panel15);
            etco2Panel.Controls.Add(etco2TitleLabel);
            etco2Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            etco2Panel.ForeColor = System.Drawing.SystemColors.ControlText;
            etco2Panel.Location = new System.Drawing.Point(0, 790);
            etco2Panel.Margin = new System.Windows.Forms.Padding(0);
            etco2Panel.Name = "etco2Panel";
            etco2Panel.Size = new System.Drawing.Size(1118, 145);
            etco2Panel.TabIndex = 70;
            // 
            // etco2HighRedKpaLabel
            // 
            etco2HighRedKpaLabel.AutoSize = true;
            etco2HighRedKpaLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2HighRedKpaLabel.ForeColor = System.Drawing.Color.White;
            etco2HighRedKpaLabel.Location = new System.Drawing.Point(1048, 79);
            etco2HighRedKpaLabel.Name = "etco2HighRedKpaLabel";
            etco2HighRedKpaLabel.Size = new System.Drawing.Size(25, 13);
            etco2HighRedKpaLabel.TabIndex = 94;
            etco2HighRedKpaLabel.Text = "---";
            etco2HighRedKpaLabel.Visible = false;
            // 
            // etco2HighRedMmhgLabel
            // 
            etco2HighRedMmhgLabel.AutoSize = true;
            etco2HighRedMmhgLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2HighRedMmhgLabel.ForeColor = System.Drawing.Color.White;
            etco2HighRedMmhgLabel.Location = new System.Drawing.Point(1048, 52);
            etco2HighRedMmhgLabel.Name = "etco2HighRedMmhgLabel";
            etco2HighRedMmhgLabel.Size = new System.Drawing.Size(25, 13);
            etco2HighRedMmhgLabel.TabIndex = 92;
            etco2HighRedMmhgLabel.Text = "---";
            etco2HighRedMmhgLabel.Visible = false;
            // 
            // etco2HighYellowKpaLabel
            // 
            etco2HighYellowKpaLabel.AutoSize = true;
            etco2HighYellowKpaLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2HighYellowKpaLabel.ForeColor = System.Drawing.Color.White;
            etco2HighYellowKpaLabel.Location = new System.Drawing.Point(843, 79);
            etco2HighYellowKpaLabel.Name = "etco2HighYellowKpaLabel";
            etco2HighYellowKpaLabel.Size = new System.Drawing.Size(25, 13);
            etco2HighYellowKpaLabel.TabIndex = 95;
            etco2HighYellowKpaLabel.Text = "---";
            etco2HighYellowKpaLabel.Visible = false;
            // 
            // etco2LowYellowKpaLabel
            // 
            etco2LowYellowKpaLabel.AutoSize = true;
            etco2LowYellowKpaLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2LowYellowKpaLabel.ForeColor = System.Drawing.Color.White;
            etco2LowYellowKpaLabel.Location = new System.Drawing.Point(305, 79);
            etco2LowYellowKpaLabel.Name = "etco2LowYellowKpaLabel";
            etco2LowYellowKpaLabel.Size = new System.Drawing.Size(25, 13);
            etco2LowYellowKpaLabel.TabIndex = 97;
            etco2LowYellowKpaLabel.Text = "---";
            etco2LowYellowKpaLabel.Visible = false;
            // 
            // etco2HighYellowMmhgLabel
            // 
            etco2HighYellowMmhgLabel.AutoSize = true;
            etco2HighYellowMmhgLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2HighYellowMmhgLabel.ForeColor = System.Drawing.Color.White;
            etco2HighYellowMmhgLabel.Location = new System.Drawing.Point(843, 52);
            etco2HighYellowMmhgLabel.Name = "etco2HighYellowMmhgLabel";
            etco2HighYellowMmhgLabel.Size = new System.Drawing.Size(25, 13);
            etco2HighYellowMmhgLabel.TabIndex = 93;
            etco2HighYellowMmhgLabel.Text = "---";
            etco2HighYellowMmhgLabel.Visible = false;
            // 
            // etco2LowYellowMmhgLabel
            // 
            etco2LowYellowMmhgLabel.AutoSize = true;
            etco2LowYellowMmhgLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2LowYellowMmhgLabel.ForeColor = System.Drawing.Color.White;
            etco2LowYellowMmhgLabel.Location = new System.Drawing.Point(305, 52);
            etco2LowYellowMmhgLabel.Name = "etco2LowYellowMmhgLabel";
            etco2LowYellowMmhgLabel.Size = new System.Drawing.Size(25, 13);
            etco2LowYellowMmhgLabel.TabIndex = 96;
            etco2LowYellowMmhgLabel.Text = "---";
            etco2LowYellowMmhgLabel.Visible = false;
            // 
            // etco2LowRedKpaLabel
            // 
            etco2LowRedKpaLabel.AutoSize = true;
            etco2LowRedKpaLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2LowRedKpaLabel.ForeColor = System.Drawing.Color.White;
            etco2LowRedKpaLabel.Location = new System.Drawing.Point(82, 79);
            etco2LowRedKpaLabel.Name = "etco2LowRedKpaLabel";
            etco2LowRedKpaLabel.Size = new System.Drawing.Size(25, 13);
            etco2LowRedKpaLabel.TabIndex = 90;
            etco2LowRedKpaLabel.Text = "---";
            etco2LowRedKpaLabel.Visible = false;
            // 
            // etco2kPaHighRedTitle
            // 
            etco2kPaHighRedTitle.AutoSize = true;
            etco2kPaHighRedTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2kPaHighRedTitle.ForeColor = System.Drawing.Color.White;
            etco2kPaHighRedTitle.Location = new System.Drawing.Point(996, 79);
            etco2kPaHighRedTitle.Name = "etco2kPaHighRedTitle";
            etco2kPaHighRedTitle.Size = new System.Drawing.Size(35, 13);
            etco2kPaHighRedTitle.TabIndex = 91;
            etco2kPaHighRedTitle.Text = "kPa:";
            etco2kPaHighRedTitle.Visible = false;
            // 
            // etco2LowRedMmhgLabel
            // 
            etco2LowRedMmhgLabel.AutoSize = true;
            etco2LowRedMmhgLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2LowRedMmhgLabel.ForeColor = System.Drawing.Color.White;
            etco2LowRedMmhgLabel.Location = new System.Drawing.Point(82, 52);
            etco2LowRedMmhgLabel.Name = "etco2LowRedMmhgLabel";
            etco2LowRedMmhgLabel.Size = new System.Drawing.Size(25, 13);
            etco2LowRedMmhgLabel.TabIndex = 88;
            etco2LowRedMmhgLabel.Text = "---";
            etco2LowRedMmhgLabel.Visible = false;
            // 
            // etco2mmHgHighRedTitle
            // 
            etco2mmHgHighRedTitle.AutoSize = true;
            etco2mmHgHighRedTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2mmHgHighRedTitle.ForeColor = System.Drawing.Color.White;
            etco2mmHgHighRedTitle.Location = new System.Drawing.Point(996, 52);
            etco2mmHgHighRedTitle.Name = "etco2mmHgHighRedTitle";
            etco2mmHgHighRedTitle.Size = new System.Drawing.Size(52, 13);
            etco2mmHgHighRedTitle.TabIndex = 89;
            etco2mmHgHighRedTitle.Text = "mmHg:";
            etco2mmHgHighRedTitle.Visible = false;
            // 
            // etco2kPaHighYellowTitle
            // 
            etco2kPaHighYellowTitle.AutoSize = true;
            etco2kPaHighYellowTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2kPaHighYellowTitle.ForeColor = System.Drawing.Color.White;
            etco2kPaHighYellowTitle.Location = new System.Drawing.Point(785, 79);
            etco2kPaHighYellowTitle.Name = "etco2kPaHighYellowTitle";
            etco2kPaHighYellowTitle.Size = new System.Drawing.Size(35, 13);
            etco2kPaHighYellowTitle.TabIndex = 87;
            etco2kPaHighYellowTitle.Text = "kPa:";
            etco2kPaHighYellowTitle.Visible = false;
            // 
            // etco2mmHgHighYellowTitle
            // 
            etco2mmHgHighYellowTitle.AutoSize = true;
            etco2mmHgHighYellowTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2mmHgHighYellowTitle.ForeColor = System.Drawing.Color.White;
            etco2mmHgHighYellowTitle.Location = new System.Drawing.Point(785, 52);
            etco2mmHgHighYellowTitle.Name = "etco2mmHgHighYellowTitle";
            etco2mmHgHighYellowTitle.Size = new System.Drawing.Size(52, 13);
            etco2mmHgHighYellowTitle.TabIndex = 86;
            etco2mmHgHighYellowTitle.Text = "mmHg:";
            etco2mmHgHighYellowTitle.Visible = false;
            // 
            // etco2kPaLowYellowTitle
            // 
            etco2kPaLowYellowTitle.AutoSize = true;
            etco2kPaLowYellowTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2kPaLowYellowTitle.ForeColor = System.Drawing.Color.White;
            etco2kPaLowYellowTitle.Location = new System.Drawing.Point(248, 79);
            etco2kPaLowYellowTitle.Name = "etco2kPaLowYellowTitle";
            etco2kPaLowYellowTitle.Size = new System.Drawing.Size(35, 13);
            etco2kPaLowYellowTitle.TabIndex = 85;
            etco2kPaLowYellowTitle.Text = "kPa:";
            etco2kPaLowYellowTitle.Visible = false;
            // 
            // etco2mmHgLowYellowTitle
            // 
            etco2mmHgLowYellowTitle.AutoSize = true;
            etco2mmHgLowYellowTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2mmHgLowYellowTitle.ForeColor = System.Drawing.Color.White;
            etco2mmHgLowYellowTitle.Location = new System.Drawing.Point(248, 52);
            etco2mmHgLowYellowTitle.Name = "etco2mmHgLowYellowTitle";
            etco2mmHgLowYellowTitle.Size = new System.Drawing.Size(52, 13);
            etco2mmHgLowYellowTitle.TabIndex = 84;
            etco2mmHgLowYellowTitle.Text = "mmHg:";
            etco2mmHgLowYellowTitle.Visible = false;
            // 
            // etco2kPaLowRedTitle
            // 
            etco2kPaLowRedTitle.AutoSize = true;
            etco2kPaLowRedTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2kPaLowRedTitle.ForeColor = System.Drawing.Color.White;
            etco2kPaLowRedTitle.Location = new System.Drawing.Point(24, 79);
            etco2kPaLowRedTitle.Name = "etco2kPaLowRedTitle";
            etco2kPaLowRedTitle.Size = new System.Drawing.Size(35, 13);
            etco2kPaLowRedTitle.TabIndex = 83;
            etco2kPaLowRedTitle.Text = "kPa:";
            etco2kPaLowRedTitle.Visible = false;
            // 
            // etco2mmHgLowRedTitle
            // 
            etco2mmHgLowRedTitle.AutoSize = true;
            etco2mmHgLowRedTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            etco2mmHgLowRedTitle.ForeColor = System.Drawing.Color.White;
            etco2mmHgLowRedTitle.Location = new System.Drawing.Point(24, 52);
            etco2mmHgLowRedTitle.Name = "etco2mmHgLowRedTitle";
            etco2mmHgLowRedTitle.Size = new System.Drawing.Size(52, 13);
            etco2mmHgLowRedTitle.TabIndex = 82;
            etco2mmHgLowRedTitle.Text = "mmHg:";
            etco2mmHgLowRedTitle.Visible = false;
            // 
            // etco2HighRedUpDown
            // 
            etco2HighRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            etco2HighRedUpDown.DecimalPlaces = 1;
            etco2HighRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            etco2HighRedUpDown.ForeColor = System.Drawing.Color.Red;
            etco2HighRedUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            etco2HighRedUpDown.Location = new System.Drawing.Point(892, 50);
            etco2HighRedUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            etco2HighRedUpDown.Minimum = new decimal(new int[] { 46, 0, 0, 0 });
            etco2HighRedUpDown.Name = "etco2HighRedUpDown";
            etco2HighRedUpDown.Size = new System.Drawing.Size(98, 40);
            etco2HighRedUpDown.TabIndex = 81;
            etco2HighRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            etco2HighRedUpDown.Value = new decimal(new int[] { 54, 0, 0, 0 });
            etco2HighRedUpDown.ValueChanged += etco2HighRedUpDown_ValueChanged;
            // 
            // etco2HighYellowUpDown
            // 
            etco2HighYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            etco2HighYellowUpDown.DecimalPlaces = 1;
            etco2HighYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            etco2HighYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            etco2HighYellowUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            etco2HighYellowUpDown.Location = new System.Drawing.Point(675, 50);
            etco2HighYellowUpDown.Maximum = new decimal(new int[] { 53, 0, 0, 0 });
            etco2HighYellowUpDown.Minimum = new decimal(new int[] { 36, 0, 0, 0 });
            etco2HighYellowUpDown.Name = "etco2HighYellowUpDown";
            etco2HighYellowUpDown.Size = new System.Drawing.Size(104, 40);
            etco2HighYellowUpDown.TabIndex = 80;
            etco2HighYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            etco2HighYellowUpDown.Value = new decimal(new int[] { 45, 0, 0, 0 });
            etco2HighYellowUpDown.ValueChanged += etco2HighYellowUpDown_ValueChanged;
            // 
            // etco2LowYellowUpDown
            // 
            etco2LowYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            etco2LowYellowUpDown.DecimalPlaces = 1;
            etco2LowYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            etco2LowYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            etco2LowYellowUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            etco2LowYellowUpDown.Location = new System.Drawing.Point(347, 50);
            etco2LowYellowUpDown.Maximum = new decimal(new int[] { 44, 0, 0, 0 });
            etco2LowYellowUpDown.Minimum = new decimal(new int[] { 26, 0, 0, 0 });
            etco2LowYellowUpDown.Name = "etco2LowYellowUpDown";
            etco2LowYellowUpDown.Size = new System.Drawing.Size(96, 40);
            etco2LowYellowUpDown.TabIndex = 79;
            etco2LowYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            etco2LowYellowUpDown.Value = new decimal(new int[] { 35, 0, 0, 0 });
            etco2LowYellowUpDown.ValueChanged += etco2LowYellowUpDown_ValueChanged;
            // 
            // etco2LowRedUpDown
            // 
            etco2LowRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            etco2LowRedUpDown.DecimalPlaces = 1;
            etco2LowRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            etco2LowRedUpDown.ForeColor = System.Drawing.Color.Red;
            etco2LowRedUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            etco2LowRedUpDown.Location = new System.Drawing.Point(127, 50);
            etco2LowRedUpDown.Maximum = new decimal(new int[] { 34, 0, 0, 0 });
            etco2LowRedUpDown.Name = "etco2LowRedUpDown";
            etco2LowRedUpDown.Size = new System.Drawing.Size(100, 40);
            etco2LowRedUpDown.TabIndex = 78;
            etco2LowRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            etco2LowRedUpDown.Value = new decimal(new int[] { 25, 0, 0, 0 });
            etco2LowRedUpDown.ValueChanged += etco2LowRedUpDown_ValueChanged;
            // 
            // panel11
            // 
            panel11.BackColor = System.Drawing.Color.Lime;
            panel11.Location = new System.Drawing.Point(459, 100);
            panel11.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(200, 15);
            panel11.TabIndex = 77;
            // 
            // panel12
            // 
            panel12.BackColor = System.Drawing.Color.Red;
            panel12.Location = new System.Drawing.Point(891, 100);
            panel12.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel12.Name = "panel12";
            panel12.Size = new System.Drawing.Size(200, 15);
            panel12.TabIndex = 74;
            // 
            // panel13
            // 
            panel13.BackColor = System.Drawing.Color.Yellow;
            panel13.Location = new System.Drawing.Point(675, 100);
            panel13.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel13.Name = "panel13";
            panel13.Size = new System.Drawing.Size(200, 15);
            panel13.TabIndex = 76;
            // 
            // panel14
            // 
            panel14.BackColor = System.Drawing.Color.Yellow;
            panel14.Location = new System.Drawing.Point(243, 100);
            panel14.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel14.Name = "panel14";
            panel14.Size = new System.Drawing.Size(200, 15);
            panel14.TabIndex = 75;
            // 
            // panel15
            // 
            panel15.BackColor = System.Drawing.Color.Red;
            panel15.Location = new System.Drawing.Point(27, 100);
            panel15.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel15.Name = "panel15";
            panel15.Size = new System.Drawing.Size(200, 15);
            panel15.TabIndex = 73;
            // 
            // etco2TitleLabel
            // 
            etco2TitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            etco2TitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            etco2TitleLabel.ForeColor = System.Drawing.Color.White;
            etco2TitleLabel.Location = new System.Drawing.Point(1, 0);
            etco2TitleLabel.Margin = new System.Windows.Forms.Padding(0);
            etco2TitleLabel.Name = "etco2TitleLabel";
            etco2TitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            etco2TitleLabel.Size = new System.Drawing.Size(1118, 20);
            etco2TitleLabel.TabIndex = 0;
            etco2TitleLabel.Text = "EtCO2 ALARM LIMITS";
            etco2TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tempCh1Panel
            // 
            tempCh1Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tempCh1Panel.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            tempCh1Panel.Controls.Add(tempHighRedUpDown);
            tempCh1Panel.Controls.Add(tempHighYellowUpDown);
            tempCh1Panel.Controls.Add(panel1);
            tempCh1Panel.Controls.Add(tempLowYellowUpDown);
            tempCh1Panel.Controls.Add(panel2);
            tempCh1Panel.Controls.Add(tempLowRedUpDown);
            tempCh1Panel.Controls.Add(panel3);
            tempCh1Panel.Controls.Add(panel4);
            tempCh1Panel.Controls.Add(panel5);
            tempCh1Panel.Controls.Add(tempTitleLabel);
            tempCh1Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            tempCh1Panel.ForeColor = System.Drawing.SystemColors.ControlText;
            tempCh1Panel.Location = new System.Drawing.Point(0, 645);
            tempCh1Panel.Margin = new System.Windows.Forms.Padding(0);
            tempCh1Panel.Name = "tempCh1Panel";
            tempCh1Panel.Size = new System.Drawing.Size(1118, 145);
            tempCh1Panel.TabIndex = 69;
            // 
            // tempHighRedUpDown
            // 
            tempHighRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            tempHighRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempHighRedUpDown.ForeColor = System.Drawing.Color.Red;
            tempHighRedUpDown.Location = new System.Drawing.Point(892, 50);
            tempHighRedUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            tempHighRedUpDown.Minimum = new decimal(new int[] { 95, 0, 0, 0 });
            tempHighRedUpDown.Name = "tempHighRedUpDown";
            tempHighRedUpDown.Size = new System.Drawing.Size(81, 40);
            tempHighRedUpDown.TabIndex = 53;
            tempHighRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tempHighRedUpDown.Value = new decimal(new int[] { 98, 0, 0, 0 });
            tempHighRedUpDown.ValueChanged += tempHighRedUpDown_ValueChanged;
            // 
            // tempHighYellowUpDown
            // 
            tempHighYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            tempHighYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempHighYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            tempHighYellowUpDown.Location = new System.Drawing.Point(676, 50);
            tempHighYellowUpDown.Maximum = new decimal(new int[] { 139, 0, 0, 0 });
            tempHighYellowUpDown.Minimum = new decimal(new int[] { 61, 0, 0, 0 });
            tempHighYellowUpDown.Name = "tempHighYellowUpDown";
            tempHighYellowUpDown.Size = new System.Drawing.Size(81, 40);
            tempHighYellowUpDown.TabIndex = 52;
            tempHighYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tempHighYellowUpDown.Value = new decimal(new int[] { 95, 0, 0, 0 });
            tempHighYellowUpDown.ValueChanged += tempHighYellowUpDown_ValueChanged;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Yellow;
            panel1.Location = new System.Drawing.Point(244, 100);
            panel1.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(200, 15);
            panel1.TabIndex = 56;
            // 
            // tempLowYellowUpDown
            // 
            tempLowYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            tempLowYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempLowYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            tempLowYellowUpDown.Location = new System.Drawing.Point(363, 50);
            tempLowYellowUpDown.Maximum = new decimal(new int[] { 109, 0, 0, 0 });
            tempLowYellowUpDown.Minimum = new decimal(new int[] { 46, 0, 0, 0 });
            tempLowYellowUpDown.Name = "tempLowYellowUpDown";
            tempLowYellowUpDown.Size = new System.Drawing.Size(81, 40);
            tempLowYellowUpDown.TabIndex = 51;
            tempLowYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tempLowYellowUpDown.Value = new decimal(new int[] { 86, 0, 0, 0 });
            tempLowYellowUpDown.ValueChanged += tempLowYellowUpDown_ValueChanged;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.Red;
            panel2.Location = new System.Drawing.Point(28, 100);
            panel2.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(200, 15);
            panel2.TabIndex = 54;
            // 
            // tempLowRedUpDown
            // 
            tempLowRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            tempLowRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempLowRedUpDown.ForeColor = System.Drawing.Color.Red;
            tempLowRedUpDown.Location = new System.Drawing.Point(147, 50);
            tempLowRedUpDown.Maximum = new decimal(new int[] { 80, 0, 0, 0 });
            tempLowRedUpDown.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            tempLowRedUpDown.Name = "tempLowRedUpDown";
            tempLowRedUpDown.Size = new System.Drawing.Size(81, 40);
            tempLowRedUpDown.TabIndex = 50;
            tempLowRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tempLowRedUpDown.Value = new decimal(new int[] { 79, 0, 0, 0 });
            tempLowRedUpDown.ValueChanged += tempLowRedUpDown_ValueChanged;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.Yellow;
            panel3.Location = new System.Drawing.Point(676, 100);
            panel3.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(200, 15);
            panel3.TabIndex = 58;
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.Lime;
            panel4.Location = new System.Drawing.Point(460, 100);
            panel4.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(200, 15);
            panel4.TabIndex = 57;
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.Color.Red;
            panel5.Location = new System.Drawing.Point(892, 100);
            panel5.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(200, 15);
            panel5.TabIndex = 55;
            // 
            // tempTitleLabel
            // 
            tempTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            tempTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tempTitleLabel.ForeColor = System.Drawing.Color.White;
            tempTitleLabel.Location = new System.Drawing.Point(1, 0);
            tempTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            tempTitleLabel.Name = "tempTitleLabel";
            tempTitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            tempTitleLabel.Size = new System.Drawing.Size(1118, 20);
            tempTitleLabel.TabIndex = 0;
            tempTitleLabel.Text = "TEMPERATURE ALARM LIMITS";
            tempTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nibpPanel
            // 
            nibpPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            nibpPanel.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            nibpPanel.Controls.Add(bpSysHighRedUpDown);
            nibpPanel.Controls.Add(bpDiaHighRedUpDown);
            nibpPanel.Controls.Add(bpSysHighYellowUpDown);
            nibpPanel.Controls.Add(bpDiaHighYellowUpDown);
            nibpPanel.Controls.Add(bpSysLowYellowUpDown);
            nibpPanel.Controls.Add(bpDiaLowYellowUpDown);
            nibpPanel.Controls.Add(bpSysLowRedUpDown);
            nibpPanel.Controls.Add(bpDiaLowRedUpDown);
            nibpPanel.Controls.Add(panel26);
            nibpPanel.Controls.Add(panel27);
            nibpPanel.Controls.Add(panel21);
            nibpPanel.Controls.Add(panel28);
            nibpPanel.Controls.Add(panel22);
            nibpPanel.Controls.Add(panel29);
            nibpPanel.Controls.Add(panel23);
            nibpPanel.Controls.Add(panel30);
            nibpPanel.Controls.Add(panel24);
            nibpPanel.Controls.Add(panel25);
            nibpPanel.Controls.Add(bpAlarmsTitleLabel);
            nibpPanel.Controls.Add(bpDiaTitleLabel);
            nibpPanel.Controls.Add(bpSysTitleLabel);
            nibpPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            nibpPanel.Location = new System.Drawing.Point(0, 380);
            nibpPanel.Margin = new System.Windows.Forms.Padding(0);
            nibpPanel.Name = "nibpPanel";
            nibpPanel.Size = new System.Drawing.Size(1118, 265);
            nibpPanel.TabIndex = 68;
            // 
            // bpSysHighRedUpDown
            // 
            bpSysHighRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            bpSysHighRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            bpSysHighRedUpDown.ForeColor = System.Drawing.Color.Red;
            bpSysHighRedUpDown.Location = new System.Drawing.Point(892, 60);
            bpSysHighRedUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            bpSysHighRedUpDown.Minimum = new decimal(new int[] { 161, 0, 0, 0 });
            bpSysHighRedUpDown.Name = "bpSysHighRedUpDown";
            bpSysHighRedUpDown.Size = new System.Drawing.Size(81, 40);
            bpSysHighRedUpDown.TabIndex = 10;
            bpSysHighRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            bpSysHighRedUpDown.Value = new decimal(new int[] { 200, 0, 0, 0 });
            bpSysHighRedUpDown.ValueChanged += bpSysHighRedUpDown_ValueChanged;
            // 
            // bpDiaHighRedUpDown
            // 
            bpDiaHighRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            bpDiaHighRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            bpDiaHighRedUpDown.ForeColor = System.Drawing.Color.Red;
            bpDiaHighRedUpDown.Location = new System.Drawing.Point(892, 175);
            bpDiaHighRedUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            bpDiaHighRedUpDown.Minimum = new decimal(new int[] { 91, 0, 0, 0 });
            bpDiaHighRedUpDown.Name = "bpDiaHighRedUpDown";
            bpDiaHighRedUpDown.Size = new System.Drawing.Size(81, 40);
            bpDiaHighRedUpDown.TabIndex = 14;
            bpDiaHighRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            bpDiaHighRedUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            bpDiaHighRedUpDown.ValueChanged += bpDiaHighRedUpDown_ValueChanged;
            // 
            // bpSysHighYellowUpDown
            // 
            bpSysHighYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            bpSysHighYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            bpSysHighYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            bpSysHighYellowUpDown.Location = new System.Drawing.Point(676, 60);
            bpSysHighYellowUpDown.Maximum = new decimal(new int[] { 199, 0, 0, 0 });
            bpSysHighYellowUpDown.Minimum = new decimal(new int[] { 91, 0, 0, 0 });
            bpSysHighYellowUpDown.Name = "bpSysHighYellowUpDown";
            bpSysHighYellowUpDown.Size = new System.Drawing.Size(81, 40);
            bpSysHighYellowUpDown.TabIndex = 9;
            bpSysHighYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            bpSysHighYellowUpDown.Value = new decimal(new int[] { 160, 0, 0, 0 });
            bpSysHighYellowUpDown.ValueChanged += bpSysHighYellowUpDown_ValueChanged;
            // 
            // bpDiaHighYellowUpDown
            // 
            bpDiaHighYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            bpDiaHighYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            bpDiaHighYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            bpDiaHighYellowUpDown.Location = new System.Drawing.Point(676, 175);
            bpDiaHighYellowUpDown.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            bpDiaHighYellowUpDown.Minimum = new decimal(new int[] { 51, 0, 0, 0 });
            bpDiaHighYellowUpDown.Name = "bpDiaHighYellowUpDown";
            bpDiaHighYellowUpDown.Size = new System.Drawing.Size(81, 40);
            bpDiaHighYellowUpDown.TabIndex = 13;
            bpDiaHighYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            bpDiaHighYellowUpDown.Value = new decimal(new int[] { 90, 0, 0, 0 });
            bpDiaHighYellowUpDown.ValueChanged += bpDiaHighYellowUpDown_ValueChanged;
            // 
            // bpSysLowYellowUpDown
            // 
            bpSysLowYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            bpSysLowYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            bpSysLowYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            bpSysLowYellowUpDown.Location = new System.Drawing.Point(363, 60);
            bpSysLowYellowUpDown.Maximum = new decimal(new int[] { 159, 0, 0, 0 });
            bpSysLowYellowUpDown.Minimum = new decimal(new int[] { 71, 0, 0, 0 });
            bpSysLowYellowUpDown.Name = "bpSysLowYellowUpDown";
            bpSysLowYellowUpDown.Size = new System.Drawing.Size(81, 40);
            bpSysLowYellowUpDown.TabIndex = 8;
            bpSysLowYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            bpSysLowYellowUpDown.Value = new decimal(new int[] { 90, 0, 0, 0 });
            bpSysLowYellowUpDown.ValueChanged += bpSysLowYellowUpDown_ValueChanged;
            // 
            // bpDiaLowYellowUpDown
            // 
            bpDiaLowYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            bpDiaLowYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            bpDiaLowYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            bpDiaLowYellowUpDown.Location = new System.Drawing.Point(363, 175);
            bpDiaLowYellowUpDown.Maximum = new decimal(new int[] { 89, 0, 0, 0 });
            bpDiaLowYellowUpDown.Minimum = new decimal(new int[] { 41, 0, 0, 0 });
            bpDiaLowYellowUpDown.Name = "bpDiaLowYellowUpDown";
            bpDiaLowYellowUpDown.Size = new System.Drawing.Size(81, 40);
            bpDiaLowYellowUpDown.TabIndex = 12;
            bpDiaLowYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            bpDiaLowYellowUpDown.Value = new decimal(new int[] { 50, 0, 0, 0 });
            bpDiaLowYellowUpDown.ValueChanged += bpDiaLowYellowUpDown_ValueChanged;
            // 
            // bpSysLowRedUpDown
            // 
            bpSysLowRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            bpSysLowRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            bpSysLowRedUpDown.ForeColor = System.Drawing.Color.Red;
            bpSysLowRedUpDown.Location = new System.Drawing.Point(147, 60);
            bpSysLowRedUpDown.Maximum = new decimal(new int[] { 89, 0, 0, 0 });
            bpSysLowRedUpDown.Name = "bpSysLowRedUpDown";
            bpSysLowRedUpDown.Size = new System.Drawing.Size(81, 40);
            bpSysLowRedUpDown.TabIndex = 7;
            bpSysLowRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            bpSysLowRedUpDown.Value = new decimal(new int[] { 70, 0, 0, 0 });
            bpSysLowRedUpDown.ValueChanged += bpSysLowRedUpDown_ValueChanged;
            // 
            // bpDiaLowRedUpDown
            // 
            bpDiaLowRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            bpDiaLowRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            bpDiaLowRedUpDown.ForeColor = System.Drawing.Color.Red;
            bpDiaLowRedUpDown.Location = new System.Drawing.Point(147, 175);
            bpDiaLowRedUpDown.Maximum = new decimal(new int[] { 49, 0, 0, 0 });
            bpDiaLowRedUpDown.Name = "bpDiaLowRedUpDown";
            bpDiaLowRedUpDown.Size = new System.Drawing.Size(81, 40);
            bpDiaLowRedUpDown.TabIndex = 11;
            bpDiaLowRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            bpDiaLowRedUpDown.Value = new decimal(new int[] { 40, 0, 0, 0 });
            bpDiaLowRedUpDown.ValueChanged += bpDiaLowRedUpDown_ValueChanged;
            // 
            // panel26
            // 
            panel26.BackColor = System.Drawing.Color.Lime;
            panel26.Location = new System.Drawing.Point(460, 110);
            panel26.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel26.Name = "panel26";
            panel26.Size = new System.Drawing.Size(200, 15);
            panel26.TabIndex = 39;
            // 
            // panel27
            // 
            panel27.BackColor = System.Drawing.Color.Red;
            panel27.Location = new System.Drawing.Point(892, 110);
            panel27.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel27.Name = "panel27";
            panel27.Size = new System.Drawing.Size(200, 15);
            panel27.TabIndex = 37;
            // 
            // panel21
            // 
            panel21.BackColor = System.Drawing.Color.Lime;
            panel21.Location = new System.Drawing.Point(460, 225);
            panel21.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel21.Name = "panel21";
            panel21.Size = new System.Drawing.Size(200, 15);
            panel21.TabIndex = 30;
            // 
            // panel28
            // 
            panel28.BackColor = System.Drawing.Color.Yellow;
            panel28.Location = new System.Drawing.Point(676, 110);
            panel28.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel28.Name = "panel28";
            panel28.Size = new System.Drawing.Size(200, 15);
            panel28.TabIndex = 40;
            // 
            // panel22
            // 
            panel22.BackColor = System.Drawing.Color.Red;
            panel22.Location = new System.Drawing.Point(892, 225);
            panel22.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel22.Name = "panel22";
            panel22.Size = new System.Drawing.Size(200, 15);
            panel22.TabIndex = 28;
            // 
            // panel29
            // 
            panel29.BackColor = System.Drawing.Color.Yellow;
            panel29.Location = new System.Drawing.Point(244, 110);
            panel29.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel29.Name = "panel29";
            panel29.Size = new System.Drawing.Size(200, 15);
            panel29.TabIndex = 38;
            // 
            // panel23
            // 
            panel23.BackColor = System.Drawing.Color.Yellow;
            panel23.Location = new System.Drawing.Point(676, 225);
            panel23.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel23.Name = "panel23";
            panel23.Size = new System.Drawing.Size(200, 15);
            panel23.TabIndex = 31;
            // 
            // panel30
            // 
            panel30.BackColor = System.Drawing.Color.Red;
            panel30.Location = new System.Drawing.Point(28, 110);
            panel30.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel30.Name = "panel30";
            panel30.Size = new System.Drawing.Size(200, 15);
            panel30.TabIndex = 36;
            // 
            // panel24
            // 
            panel24.BackColor = System.Drawing.Color.Yellow;
            panel24.Location = new System.Drawing.Point(244, 225);
            panel24.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel24.Name = "panel24";
            panel24.Size = new System.Drawing.Size(200, 15);
            panel24.TabIndex = 29;
            // 
            // panel25
            // 
            panel25.BackColor = System.Drawing.Color.Red;
            panel25.Location = new System.Drawing.Point(28, 225);
            panel25.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel25.Name = "panel25";
            panel25.Size = new System.Drawing.Size(200, 15);
            panel25.TabIndex = 27;
            // 
            // bpAlarmsTitleLabel
            // 
            bpAlarmsTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            bpAlarmsTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            bpAlarmsTitleLabel.ForeColor = System.Drawing.Color.White;
            bpAlarmsTitleLabel.Location = new System.Drawing.Point(0, 0);
            bpAlarmsTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            bpAlarmsTitleLabel.Name = "bpAlarmsTitleLabel";
            bpAlarmsTitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            bpAlarmsTitleLabel.Size = new System.Drawing.Size(1118, 20);
            bpAlarmsTitleLabel.TabIndex = 26;
            bpAlarmsTitleLabel.Text = "NIBP ALARM LIMITS";
            bpAlarmsTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bpDiaTitleLabel
            // 
            bpDiaTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            bpDiaTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            bpDiaTitleLabel.ForeColor = System.Drawing.Color.White;
            bpDiaTitleLabel.Location = new System.Drawing.Point(0, 140);
            bpDiaTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            bpDiaTitleLabel.Name = "bpDiaTitleLabel";
            bpDiaTitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            bpDiaTitleLabel.Size = new System.Drawing.Size(1118, 20);
            bpDiaTitleLabel.TabIndex = 25;
            bpDiaTitleLabel.Text = "DIASTOLIC";
            bpDiaTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bpSysTitleLabel
            // 
            bpSysTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            bpSysTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            bpSysTitleLabel.ForeColor = System.Drawing.Color.White;
            bpSysTitleLabel.Location = new System.Drawing.Point(0, 20);
            bpSysTitleLabel.Name = "bpSysTitleLabel";
            bpSysTitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            bpSysTitleLabel.Size = new System.Drawing.Size(1118, 20);
            bpSysTitleLabel.TabIndex = 24;
            bpSysTitleLabel.Text = "SYSTOLIC";
            bpSysTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hrPrPanel
            // 
            hrPrPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            hrPrPanel.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            hrPrPanel.Controls.Add(hrPrHighRedUpDown);
            hrPrPanel.Controls.Add(hrprAlarmsTitleLabel);
            hrPrPanel.Controls.Add(hrPrHighYellowUpDown);
            hrPrPanel.Controls.Add(panel34);
            hrPrPanel.Controls.Add(hrPrLowYellowUpDown);
            hrPrPanel.Controls.Add(panel35);
            hrPrPanel.Controls.Add(hrPrLowRedUpDown);
            hrPrPanel.Controls.Add(panel33);
            hrPrPanel.Controls.Add(panel31);
            hrPrPanel.Controls.Add(panel32);
            hrPrPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            hrPrPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            hrPrPanel.Location = new System.Drawing.Point(0, 235);
            hrPrPanel.Margin = new System.Windows.Forms.Padding(0);
            hrPrPanel.Name = "hrPrPanel";
            hrPrPanel.Size = new System.Drawing.Size(1118, 145);
            hrPrPanel.TabIndex = 67;
            // 
            // hrPrHighRedUpDown
            // 
            hrPrHighRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            hrPrHighRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            hrPrHighRedUpDown.ForeColor = System.Drawing.Color.Red;
            hrPrHighRedUpDown.Location = new System.Drawing.Point(892, 50);
            hrPrHighRedUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            hrPrHighRedUpDown.Minimum = new decimal(new int[] { 111, 0, 0, 0 });
            hrPrHighRedUpDown.Name = "hrPrHighRedUpDown";
            hrPrHighRedUpDown.Size = new System.Drawing.Size(81, 40);
            hrPrHighRedUpDown.TabIndex = 6;
            hrPrHighRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            hrPrHighRedUpDown.Value = new decimal(new int[] { 120, 0, 0, 0 });
            hrPrHighRedUpDown.ValueChanged += hrPrHighRedUpDown_ValueChanged;
            // 
            // hrprAlarmsTitleLabel
            // 
            hrprAlarmsTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            hrprAlarmsTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            hrprAlarmsTitleLabel.ForeColor = System.Drawing.Color.White;
            hrprAlarmsTitleLabel.Location = new System.Drawing.Point(1, 0);
            hrprAlarmsTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            hrprAlarmsTitleLabel.Name = "hrprAlarmsTitleLabel";
            hrprAlarmsTitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            hrprAlarmsTitleLabel.Size = new System.Drawing.Size(1118, 20);
            hrprAlarmsTitleLabel.TabIndex = 0;
            hrprAlarmsTitleLabel.Text = "HR/PR ALARM LIMITS";
            hrprAlarmsTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hrPrHighYellowUpDown
            // 
            hrPrHighYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            hrPrHighYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            hrPrHighYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            hrPrHighYellowUpDown.Location = new System.Drawing.Point(676, 50);
            hrPrHighYellowUpDown.Maximum = new decimal(new int[] { 139, 0, 0, 0 });
            hrPrHighYellowUpDown.Minimum = new decimal(new int[] { 61, 0, 0, 0 });
            hrPrHighYellowUpDown.Name = "hrPrHighYellowUpDown";
            hrPrHighYellowUpDown.Size = new System.Drawing.Size(81, 40);
            hrPrHighYellowUpDown.TabIndex = 5;
            hrPrHighYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            hrPrHighYellowUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            hrPrHighYellowUpDown.ValueChanged += hrPrHighYellowUpDown_ValueChanged;
            // 
            // panel34
            // 
            panel34.BackColor = System.Drawing.Color.Yellow;
            panel34.Location = new System.Drawing.Point(244, 100);
            panel34.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel34.Name = "panel34";
            panel34.Size = new System.Drawing.Size(200, 15);
            panel34.TabIndex = 47;
            // 
            // hrPrLowYellowUpDown
            // 
            hrPrLowYellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            hrPrLowYellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            hrPrLowYellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            hrPrLowYellowUpDown.Location = new System.Drawing.Point(363, 50);
            hrPrLowYellowUpDown.Maximum = new decimal(new int[] { 109, 0, 0, 0 });
            hrPrLowYellowUpDown.Minimum = new decimal(new int[] { 46, 0, 0, 0 });
            hrPrLowYellowUpDown.Name = "hrPrLowYellowUpDown";
            hrPrLowYellowUpDown.Size = new System.Drawing.Size(81, 40);
            hrPrLowYellowUpDown.TabIndex = 4;
            hrPrLowYellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            hrPrLowYellowUpDown.Value = new decimal(new int[] { 60, 0, 0, 0 });
            hrPrLowYellowUpDown.ValueChanged += hrPrLowYellowUpDown_ValueChanged;
            // 
            // panel35
            // 
            panel35.BackColor = System.Drawing.Color.Red;
            panel35.Location = new System.Drawing.Point(28, 100);
            panel35.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel35.Name = "panel35";
            panel35.Size = new System.Drawing.Size(200, 15);
            panel35.TabIndex = 45;
            // 
            // hrPrLowRedUpDown
            // 
            hrPrLowRedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            hrPrLowRedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            hrPrLowRedUpDown.ForeColor = System.Drawing.Color.Red;
            hrPrLowRedUpDown.Location = new System.Drawing.Point(147, 50);
            hrPrLowRedUpDown.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            hrPrLowRedUpDown.Name = "hrPrLowRedUpDown";
            hrPrLowRedUpDown.Size = new System.Drawing.Size(81, 40);
            hrPrLowRedUpDown.TabIndex = 3;
            hrPrLowRedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            hrPrLowRedUpDown.Value = new decimal(new int[] { 45, 0, 0, 0 });
            hrPrLowRedUpDown.ValueChanged += hrPrLowRedUpDown_ValueChanged;
            // 
            // panel33
            // 
            panel33.BackColor = System.Drawing.Color.Yellow;
            panel33.Location = new System.Drawing.Point(676, 100);
            panel33.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel33.Name = "panel33";
            panel33.Size = new System.Drawing.Size(200, 15);
            panel33.TabIndex = 49;
            // 
            // panel31
            // 
            panel31.BackColor = System.Drawing.Color.Lime;
            panel31.Location = new System.Drawing.Point(460, 100);
            panel31.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel31.Name = "panel31";
            panel31.Size = new System.Drawing.Size(200, 15);
            panel31.TabIndex = 48;
            // 
            // panel32
            // 
            panel32.BackColor = System.Drawing.Color.Red;
            panel32.Location = new System.Drawing.Point(892, 100);
            panel32.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel32.Name = "panel32";
            panel32.Size = new System.Drawing.Size(200, 15);
            panel32.TabIndex = 46;
            // 
            // spo2Panel
            // 
            spo2Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            spo2Panel.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            spo2Panel.Controls.Add(spo2YellowUpDown);
            spo2Panel.Controls.Add(spo2RedUpDown);
            spo2Panel.Controls.Add(panel36);
            spo2Panel.Controls.Add(panel37);
            spo2Panel.Controls.Add(panel38);
            spo2Panel.Controls.Add(spo2AlarmsTitleLabel);
            spo2Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            spo2Panel.Location = new System.Drawing.Point(0, 90);
            spo2Panel.Margin = new System.Windows.Forms.Padding(0);
            spo2Panel.Name = "spo2Panel";
            spo2Panel.Size = new System.Drawing.Size(1118, 145);
            spo2Panel.TabIndex = 66;
            // 
            // spo2YellowUpDown
            // 
            spo2YellowUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            spo2YellowUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            spo2YellowUpDown.ForeColor = System.Drawing.Color.Yellow;
            spo2YellowUpDown.Location = new System.Drawing.Point(653, 50);
            spo2YellowUpDown.Minimum = new decimal(new int[] { 86, 0, 0, 0 });
            spo2YellowUpDown.Name = "spo2YellowUpDown";
            spo2YellowUpDown.Size = new System.Drawing.Size(81, 40);
            spo2YellowUpDown.TabIndex = 2;
            spo2YellowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            spo2YellowUpDown.Value = new decimal(new int[] { 90, 0, 0, 0 });
            spo2YellowUpDown.ValueChanged += spo2YellowUpDown_ValueChanged;
            // 
            // spo2RedUpDown
            // 
            spo2RedUpDown.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            spo2RedUpDown.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            spo2RedUpDown.ForeColor = System.Drawing.Color.Red;
            spo2RedUpDown.Location = new System.Drawing.Point(293, 50);
            spo2RedUpDown.Maximum = new decimal(new int[] { 89, 0, 0, 0 });
            spo2RedUpDown.Name = "spo2RedUpDown";
            spo2RedUpDown.Size = new System.Drawing.Size(81, 40);
            spo2RedUpDown.TabIndex = 1;
            spo2RedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            spo2RedUpDown.Value = new decimal(new int[] { 85, 0, 0, 0 });
            spo2RedUpDown.ValueChanged += spo2RedUpDown_ValueChanged;
            // 
            // panel36
            // 
            panel36.BackColor = System.Drawing.Color.Lime;
            panel36.Location = new System.Drawing.Point(750, 100);
            panel36.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel36.Name = "panel36";
            panel36.Size = new System.Drawing.Size(345, 15);
            panel36.TabIndex = 19;
            // 
            // panel37
            // 
            panel37.BackColor = System.Drawing.Color.Yellow;
            panel37.Location = new System.Drawing.Point(389, 100);
            panel37.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel37.Name = "panel37";
            panel37.Size = new System.Drawing.Size(345, 15);
            panel37.TabIndex = 18;
            // 
            // panel38
            // 
            panel38.BackColor = System.Drawing.Color.Red;
            panel38.Location = new System.Drawing.Point(28, 100);
            panel38.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            panel38.Name = "panel38";
            panel38.Size = new System.Drawing.Size(345, 15);
            panel38.TabIndex = 17;
            // 
            // spo2AlarmsTitleLabel
            // 
            spo2AlarmsTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            spo2AlarmsTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            spo2AlarmsTitleLabel.ForeColor = System.Drawing.Color.White;
            spo2AlarmsTitleLabel.Location = new System.Drawing.Point(0, 0);
            spo2AlarmsTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            spo2AlarmsTitleLabel.Name = "spo2AlarmsTitleLabel";
            spo2AlarmsTitleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            spo2AlarmsTitleLabel.Size = new System.Drawing.Size(1118, 20);
            spo2AlarmsTitleLabel.TabIndex = 10;
            spo2AlarmsTitleLabel.Text = "SPO2 ALARM LIMITS";
            spo2AlarmsTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exitButton
            // 
            exitButton.BackColor = System.Drawing.Color.Firebrick;
            exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            exitButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            exitButton.ForeColor = System.Drawing.Color.White;
            exitButton.Location = new System.Drawing.Point(225, 626);
            exitButton.Name = "exitButton";
            exitButton.Size = new System.Drawing.Size(87, 35);
            exitButton.TabIndex = 103;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            exitButton.Click += exitButton_Click;
            // 
            // defaultsButton
            // 
            defaultsButton.BackColor = System.Drawing.Color.SeaGreen;
            defaultsButton.FlatAppearance.BorderSize = 0;
            defaultsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            defaultsButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            defaultsButton.ForeColor = System.Drawing.Color.White;
            defaultsButton.Location = new System.Drawing.Point(122, 626);
            defaultsButton.Name = "defaultsButton";
            defaultsButton.Size = new System.Drawing.Size(87, 35);
            defaultsButton.TabIndex = 105;
            defaultsButton.Text = "Defaults";
            defaultsButton.UseVisualStyleBackColor = false;
            defaultsButton.Click += defaultsButton_Click;
            // 
            // saveDefaultsCheckBox
            // 
            saveDefaultsCheckBox.AutoSize = true;
            saveDefaultsCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            saveDefaultsCheckBox.ForeColor = System.Drawing.Color.White;
            saveDefaultsCheckBox.Location = new System.Drawing.Point(343, 636);
            saveDefaultsCheckBox.Margin = new System.Windows.Forms.Padding(58, 3, 3, 3);
            saveDefaultsCheckBox.Name = "saveDefaultsCheckBox";
            saveDefaultsCheckBox.Size = new System.Drawing.Size(169, 17);
            saveDefaultsCheckBox.TabIndex = 106;
            saveDefaultsCheckBox.Text = "Save as Startup Defaults";
            saveDefaultsCheckBox.UseVisualStyleBackColor = true;
            // 
            // saveButton
            // 
            saveButton.BackColor = System.Drawing.Color.DodgerBlue;
            saveButton.FlatAppearance.BorderSize = 0;
            saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            saveButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            saveButton.ForeColor = System.Drawing.Color.White;
            saveButton.Location = new System.Drawing.Point(18, 626);
            saveButton.Name = "saveButton";
            saveButton.Size = new System.Drawing.Size(87, 35);
            saveButton.TabIndex = 104;
            saveButton.Text = "Save";
            saveButton.UseVisualStyleBackColor = false;
            saveButton.Click += saveButton_Click;
            // 
            // DeviceAlarmDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new System.Drawing.Size(1155, 675);
            Controls.Add(label23);
            Controls.Add(label22);
            Controls.Add(label21);
            Controls.Add(label20);
            Controls.Add(exitButton);
            Controls.Add(defaultsButton);
            Controls.Add(saveDefaultsCheckBox);
            Controls.Add(saveButton);
            Controls.Add(wvsm2AlarmPanel);
            Controls.Add(warningPanel);
            Controls.Add(titleLabel);
            Font = new System.Drawing.Font("Verdana", 8.25F);
            ForeColor = System.Drawing.Color.White;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "DeviceAlarmDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "VALMETRA - WVSM2 Device Alarm Settings";
            Load += DeviceAlarmDialog_Load;
            warningPanel.ResumeLayout(false);
            warningPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            wvsm2AlarmPanel.ResumeLayout(false);
            alarmTable.ResumeLayout(false);
            wvsmTabsLayout.ResumeLayout(false);
            wvsmTabsLayout.PerformLayout();
            patientTypePanel.ResumeLayout(false);
            respPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)respHighRedUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)respHighYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)respLowYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)respLowRedUpDown).EndInit();
            fio2Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)fio2HighRedUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)fio2HighYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)fio2LowYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)fio2LowRedUpDown).EndInit();
            pviPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pviHighRedUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)pviHighYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)pviLowYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)pviLowRedUpDown).EndInit();
            piPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)piYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)piRedUpDown).EndInit();
            fico2Panel.ResumeLayout(false);
            fico2Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)fico2RedUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)fico2YellowUpDown).EndInit();
            etco2Panel.ResumeLayout(false);
            etco2Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)etco2HighRedUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)etco2HighYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)etco2LowYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)etco2LowRedUpDown).EndInit();
            tempCh1Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tempHighRedUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)tempHighYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)tempLowYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)tempLowRedUpDown).EndInit();
            nibpPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bpSysHighRedUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)bpDiaHighRedUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)bpSysHighYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)bpDiaHighYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)bpSysLowYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)bpDiaLowYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)bpSysLowRedUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)bpDiaLowRedUpDown).EndInit();
            hrPrPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)hrPrHighRedUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)hrPrHighYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)hrPrLowYellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)hrPrLowRedUpDown).EndInit();
            spo2Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spo2YellowUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)spo2RedUpDown).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
