namespace AlvaZo
{
    partial class WvsmLiveDataPanel
    {
        protected internal void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WvsmLiveDataPanel));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 50D);
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine2 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 50D);
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea9 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.respPanel = new System.Windows.Forms.Panel();
            this.respirationButton = new System.Windows.Forms.Button();
            this.respirationTitleLabel = new System.Windows.Forms.Label();
            this.respirationUnitLabel = new System.Windows.Forms.Label();
            this.respirationLabel = new System.Windows.Forms.Label();
            this.gcsPanel = new System.Windows.Forms.Panel();
            this.gcsTitleLabel = new System.Windows.Forms.Label();
            this.gcsButton = new System.Windows.Forms.Button();
            this.gcsPartsLabel = new System.Windows.Forms.Label();
            this.gcsLabel = new System.Windows.Forms.Label();
            this.tempPanel = new System.Windows.Forms.Panel();
            this.temperatureButton = new System.Windows.Forms.Button();
            this.temperatureTitleLabel = new System.Windows.Forms.Label();
            this.temperatureLabel = new System.Windows.Forms.Label();
            this.temperatureUnitLabel = new System.Windows.Forms.Label();
            this.bpSysTitle = new System.Windows.Forms.Label();
            this.bpDiaTitle = new System.Windows.Forms.Label();
            this.bpMapTitle = new System.Windows.Forms.Label();
            this.bpTitle = new System.Windows.Forms.Label();
            this.bpUnit = new System.Windows.Forms.Label();
            this.spo2Title = new System.Windows.Forms.Label();
            this.spo2Unit = new System.Windows.Forms.Label();
            this.prUnit = new System.Windows.Forms.Label();
            this.respTitle = new System.Windows.Forms.Label();
            this.respUnit = new System.Windows.Forms.Label();
            this.fico2Title = new System.Windows.Forms.Label();
            this.etco2Title = new System.Windows.Forms.Label();
            this.co2Layout = new System.Windows.Forms.TableLayoutPanel();
            this.co2ScaleLabel = new System.Windows.Forms.Label();
            this.co2Sweep = new System.Windows.Forms.Label();
            this.co2Title = new System.Windows.Forms.Label();
            this.co2Panel = new System.Windows.Forms.Panel();
            this.miniCapStatusLabel = new System.Windows.Forms.Label();
            this.co2ScaleButton = new System.Windows.Forms.Button();
            this.miniCapZeroButton = new System.Windows.Forms.Button();
            this.miniCapStartStopCo2Button = new System.Windows.Forms.Button();
            this.minicapStatusButton = new System.Windows.Forms.Button();
            this.plethLayout = new System.Windows.Forms.TableLayoutPanel();
            this.plethSweep = new System.Windows.Forms.Label();
            this.plethTitle = new System.Windows.Forms.Label();
            this.plethPanel = new System.Windows.Forms.Panel();
            this.plethChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label1 = new System.Windows.Forms.Label();
            this.ecgTitle = new System.Windows.Forms.Label();
            this.wvsmPanelTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.lpmLabel = new System.Windows.Forms.Label();
            this.miniCapSettingsButton = new System.Windows.Forms.Button();
            this.doneButton = new System.Windows.Forms.Button();
            this.viewNotesButton = new System.Windows.Forms.Button();
            this.viewImagesButton = new System.Windows.Forms.Button();
            this.enableUploadButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.findButton = new System.Windows.Forms.Button();
            this.groupsButton = new System.Windows.Forms.Button();
            this.alarmButton = new System.Windows.Forms.Button();
            this.configureButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.prTitle = new System.Windows.Forms.Label();
            this.wavesTimer = new System.Windows.Forms.Timer(this.components);
            this.mainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.infoBackPanel = new System.Windows.Forms.TableLayoutPanel();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.deviceTypeLabel = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.batteryPictureBox = new System.Windows.Forms.PictureBox();
            this.patientNameLabel = new System.Windows.Forms.Label();
            this.patientIdLabel = new System.Windows.Forms.Label();
            this.patientIdTitleLabel = new System.Windows.Forms.Label();
            this.patientNameTitleLabel = new System.Windows.Forms.Label();
            this.serverStatusLabel = new System.Windows.Forms.Label();
            this.deviceIdLabel = new System.Windows.Forms.Label();
            this.lastReceivedLabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.serverInfoLabel = new System.Windows.Forms.Label();
            this.topControlTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.trendsBaseTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.trendScrollBar = new System.Windows.Forms.HScrollBar();
            this.trendTabsTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.trendsWvsmTab = new System.Windows.Forms.Label();
            this.trendsMiniCapTab = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trendsSplitTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.wvsmTrends = new System.Windows.Forms.Panel();
            this.bpTable = new System.Windows.Forms.TableLayoutPanel();
            this.bpButton = new System.Windows.Forms.Button();
            this.bpChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.bpSubTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.bpMapLabel = new System.Windows.Forms.Label();
            this.bpSysLabel = new System.Windows.Forms.Label();
            this.bpDiaLabel = new System.Windows.Forms.Label();
            this.bpArrow = new System.Windows.Forms.PictureBox();
            this.spo2Table = new System.Windows.Forms.TableLayoutPanel();
            this.spo2Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.spo2Label = new System.Windows.Forms.Label();
            this.spo2Arrow = new System.Windows.Forms.PictureBox();
            this.prTable = new System.Windows.Forms.TableLayoutPanel();
            this.prChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.prLabel = new System.Windows.Forms.Label();
            this.prArrow = new System.Windows.Forms.PictureBox();
            this.miniCapTrends = new System.Windows.Forms.Panel();
            this.respTable = new System.Windows.Forms.TableLayoutPanel();
            this.respChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.respLabel = new System.Windows.Forms.Label();
            this.respArrow = new System.Windows.Forms.PictureBox();
            this.fico2Table = new System.Windows.Forms.TableLayoutPanel();
            this.fico2Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.fico2Unit = new System.Windows.Forms.Label();
            this.fico2Label = new System.Windows.Forms.Label();
            this.fico2Arrow = new System.Windows.Forms.PictureBox();
            this.etco2Table = new System.Windows.Forms.TableLayoutPanel();
            this.etco2Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.etco2Unit = new System.Windows.Forms.Label();
            this.etco2Label = new System.Windows.Forms.Label();
            this.etco2Arrow = new System.Windows.Forms.PictureBox();
            this.leftTrendLabel = new System.Windows.Forms.Label();
            this.rightTrendLabel = new System.Windows.Forms.Label();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.wavesBaseTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.wavesTabsTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.wavesMiniCapTab = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.wavesWvsmTab = new System.Windows.Forms.Label();
            this.waveformScrollBar = new System.Windows.Forms.HScrollBar();
            this.leftWaveformLabel = new System.Windows.Forms.Label();
            this.rightWaveformLabel = new System.Windows.Forms.Label();
            this.wavesSplitTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.capWavesTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.wvsmWavesTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ecgScaleLabel = new System.Windows.Forms.Label();
            this.baselineButton = new System.Windows.Forms.Button();
            this.zoomOutButton = new System.Windows.Forms.Button();
            this.zoomInButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ecgSaturatedLabel = new System.Windows.Forms.Label();
            this.ecgPacemakerLabel = new System.Windows.Forms.Label();
            this.ecgExtendedLabel = new System.Windows.Forms.Label();
            this.ecgChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.gcsRespTempTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.co2Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.respPanel.SuspendLayout();
            this.gcsPanel.SuspendLayout();
            this.tempPanel.SuspendLayout();
            this.co2Layout.SuspendLayout();
            this.co2Panel.SuspendLayout();
            this.plethLayout.SuspendLayout();
            this.plethPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plethChart)).BeginInit();
            this.mainTableLayout.SuspendLayout();
            this.infoBackPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batteryPictureBox)).BeginInit();
            this.topControlTableLayout.SuspendLayout();
            this.trendsBaseTableLayout.SuspendLayout();
            this.trendTabsTableLayout.SuspendLayout();
            this.trendsSplitTableLayout.SuspendLayout();
            this.wvsmTrends.SuspendLayout();
            this.bpTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpChart)).BeginInit();
            this.bpSubTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpArrow)).BeginInit();
            this.spo2Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spo2Chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spo2Arrow)).BeginInit();
            this.prTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prArrow)).BeginInit();
            this.miniCapTrends.SuspendLayout();
            this.respTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.respChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.respArrow)).BeginInit();
            this.fico2Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fico2Chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fico2Arrow)).BeginInit();
            this.etco2Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.etco2Chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etco2Arrow)).BeginInit();
            this.rightPanel.SuspendLayout();
            this.wavesBaseTableLayout.SuspendLayout();
            this.wavesTabsTableLayout.SuspendLayout();
            this.wavesSplitTableLayout.SuspendLayout();
            this.capWavesTableLayout.SuspendLayout();
            this.wvsmWavesTableLayout.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ecgChart)).BeginInit();
            this.gcsRespTempTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.co2Chart)).BeginInit();
            this.SuspendLayout();
            // 
            // respPanel
            // 
            this.respPanel.BackColor = System.Drawing.Color.Black;
            this.respPanel.Controls.Add(this.respirationButton);
            this.respPanel.Controls.Add(this.respirationTitleLabel);
            this.respPanel.Controls.Add(this.respirationUnitLabel);
            this.respPanel.Controls.Add(this.respirationLabel);
            this.respPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respPanel.Location = new System.Drawing.Point(0, 0);
            this.respPanel.Margin = new System.Windows.Forms.Padding(0);
            this.respPanel.Name = "respPanel";
            this.respPanel.Size = new System.Drawing.Size(242, 155);
            this.respPanel.TabIndex = 87;
            // 
            // respirationButton
            // 
            this.respirationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.respirationButton.BackColor = System.Drawing.Color.DarkSlateGray;
            this.respirationButton.BackgroundImage = global::AlvaZo.Properties.Resources.resp_32;
            this.respirationButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.respirationButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.respirationButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.respirationButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.respirationButton.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.respirationButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.respirationButton.Location = new System.Drawing.Point(202, 115);
            this.respirationButton.Margin = new System.Windows.Forms.Padding(0);
            this.respirationButton.Name = "respirationButton";
            this.respirationButton.Size = new System.Drawing.Size(36, 36);
            this.respirationButton.TabIndex = 47;
            this.respirationButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.respirationButton, "Enter Respiration Rate");
            this.respirationButton.UseVisualStyleBackColor = false;
            this.respirationButton.Click += new System.EventHandler(this.wvsmRespirationButton_Click);
            // 
            // respirationTitleLabel
            // 
            this.respirationTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.respirationTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.respirationTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.respirationTitleLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.respirationTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.respirationTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.respirationTitleLabel.Name = "respirationTitleLabel";
            this.respirationTitleLabel.Size = new System.Drawing.Size(242, 15);
            this.respirationTitleLabel.TabIndex = 42;
            this.respirationTitleLabel.Text = "RESPIRATION";
            this.respirationTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // respirationUnitLabel
            // 
            this.respirationUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.respirationUnitLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.respirationUnitLabel.ForeColor = System.Drawing.Color.White;
            this.respirationUnitLabel.Location = new System.Drawing.Point(6, 119);
            this.respirationUnitLabel.Name = "respirationUnitLabel";
            this.respirationUnitLabel.Size = new System.Drawing.Size(178, 15);
            this.respirationUnitLabel.TabIndex = 44;
            this.respirationUnitLabel.Text = "bpm";
            this.respirationUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // respirationLabel
            // 
            this.respirationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.respirationLabel.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold);
            this.respirationLabel.ForeColor = System.Drawing.Color.Yellow;
            this.respirationLabel.Location = new System.Drawing.Point(3, 25);
            this.respirationLabel.Name = "respirationLabel";
            this.respirationLabel.Size = new System.Drawing.Size(234, 86);
            this.respirationLabel.TabIndex = 38;
            this.respirationLabel.Text = "---";
            this.respirationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gcsPanel
            // 
            this.gcsPanel.BackColor = System.Drawing.Color.Black;
            this.gcsPanel.Controls.Add(this.gcsTitleLabel);
            this.gcsPanel.Controls.Add(this.gcsButton);
            this.gcsPanel.Controls.Add(this.gcsPartsLabel);
            this.gcsPanel.Controls.Add(this.gcsLabel);
            this.gcsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcsPanel.Location = new System.Drawing.Point(492, 0);
            this.gcsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.gcsPanel.Name = "gcsPanel";
            this.gcsPanel.Size = new System.Drawing.Size(243, 155);
            this.gcsPanel.TabIndex = 89;
            // 
            // gcsTitleLabel
            // 
            this.gcsTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcsTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.gcsTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcsTitleLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.gcsTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.gcsTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.gcsTitleLabel.Name = "gcsTitleLabel";
            this.gcsTitleLabel.Size = new System.Drawing.Size(243, 15);
            this.gcsTitleLabel.TabIndex = 40;
            this.gcsTitleLabel.Text = "GCS";
            this.gcsTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gcsButton
            // 
            this.gcsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gcsButton.BackColor = System.Drawing.Color.DarkSlateGray;
            this.gcsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcsButton.BackgroundImage")));
            this.gcsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gcsButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.gcsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gcsButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.gcsButton.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.gcsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.gcsButton.Location = new System.Drawing.Point(202, 115);
            this.gcsButton.Margin = new System.Windows.Forms.Padding(0);
            this.gcsButton.Name = "gcsButton";
            this.gcsButton.Size = new System.Drawing.Size(36, 36);
            this.gcsButton.TabIndex = 46;
            this.gcsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.gcsButton, "Enter GCS");
            this.gcsButton.UseVisualStyleBackColor = false;
            this.gcsButton.Click += new System.EventHandler(this.wvsmGcsButton_Click);
            // 
            // gcsPartsLabel
            // 
            this.gcsPartsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcsPartsLabel.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.gcsPartsLabel.ForeColor = System.Drawing.Color.White;
            this.gcsPartsLabel.Location = new System.Drawing.Point(6, 119);
            this.gcsPartsLabel.Name = "gcsPartsLabel";
            this.gcsPartsLabel.Size = new System.Drawing.Size(179, 15);
            this.gcsPartsLabel.TabIndex = 41;
            this.gcsPartsLabel.Text = "---";
            this.gcsPartsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gcsLabel
            // 
            this.gcsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcsLabel.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcsLabel.ForeColor = System.Drawing.Color.Yellow;
            this.gcsLabel.Location = new System.Drawing.Point(3, 25);
            this.gcsLabel.Name = "gcsLabel";
            this.gcsLabel.Size = new System.Drawing.Size(233, 86);
            this.gcsLabel.TabIndex = 37;
            this.gcsLabel.Text = "---";
            this.gcsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tempPanel
            // 
            this.tempPanel.BackColor = System.Drawing.Color.Black;
            this.tempPanel.Controls.Add(this.temperatureButton);
            this.tempPanel.Controls.Add(this.temperatureTitleLabel);
            this.tempPanel.Controls.Add(this.temperatureLabel);
            this.tempPanel.Controls.Add(this.temperatureUnitLabel);
            this.tempPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempPanel.Location = new System.Drawing.Point(246, 0);
            this.tempPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tempPanel.Name = "tempPanel";
            this.tempPanel.Size = new System.Drawing.Size(242, 155);
            this.tempPanel.TabIndex = 88;
            // 
            // temperatureButton
            // 
            this.temperatureButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.temperatureButton.BackColor = System.Drawing.Color.DarkSlateGray;
            this.temperatureButton.BackgroundImage = global::AlvaZo.Properties.Resources.temp_32;
            this.temperatureButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.temperatureButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.temperatureButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.temperatureButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.temperatureButton.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.temperatureButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.temperatureButton.Location = new System.Drawing.Point(202, 115);
            this.temperatureButton.Margin = new System.Windows.Forms.Padding(0);
            this.temperatureButton.Name = "temperatureButton";
            this.temperatureButton.Size = new System.Drawing.Size(36, 36);
            this.temperatureButton.TabIndex = 48;
            this.temperatureButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.temperatureButton, "Enter Temperature");
            this.temperatureButton.UseVisualStyleBackColor = false;
            this.temperatureButton.Click += new System.EventHandler(this.wvsmTemperatureButton_Click);
            // 
            // temperatureTitleLabel
            // 
            this.temperatureTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.temperatureTitleLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.temperatureTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureTitleLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.temperatureTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.temperatureTitleLabel.Name = "temperatureTitleLabel";
            this.temperatureTitleLabel.Size = new System.Drawing.Size(242, 15);
            this.temperatureTitleLabel.TabIndex = 43;
            this.temperatureTitleLabel.Text = "TEMPERATURE";
            this.temperatureTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // temperatureLabel
            // 
            this.temperatureLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.temperatureLabel.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureLabel.ForeColor = System.Drawing.Color.Yellow;
            this.temperatureLabel.Location = new System.Drawing.Point(3, 25);
            this.temperatureLabel.Name = "temperatureLabel";
            this.temperatureLabel.Size = new System.Drawing.Size(233, 86);
            this.temperatureLabel.TabIndex = 39;
            this.temperatureLabel.Text = "---";
            this.temperatureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // temperatureUnitLabel
            // 
            this.temperatureUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.temperatureUnitLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureUnitLabel.ForeColor = System.Drawing.Color.White;
            this.temperatureUnitLabel.Location = new System.Drawing.Point(6, 119);
            this.temperatureUnitLabel.Name = "temperatureUnitLabel";
            this.temperatureUnitLabel.Size = new System.Drawing.Size(178, 15);
            this.temperatureUnitLabel.TabIndex = 45;
            this.temperatureUnitLabel.Text = "°F";
            this.temperatureUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bpSysTitle
            // 
            this.bpSysTitle.AutoSize = true;
            this.bpSysTitle.BackColor = System.Drawing.Color.Transparent;
            this.bpSysTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpSysTitle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bpSysTitle.ForeColor = System.Drawing.Color.White;
            this.bpSysTitle.Location = new System.Drawing.Point(90, 0);
            this.bpSysTitle.Margin = new System.Windows.Forms.Padding(0);
            this.bpSysTitle.Name = "bpSysTitle";
            this.bpSysTitle.Size = new System.Drawing.Size(35, 59);
            this.bpSysTitle.TabIndex = 70;
            this.bpSysTitle.Text = "SYS";
            this.bpSysTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bpDiaTitle
            // 
            this.bpDiaTitle.AutoSize = true;
            this.bpDiaTitle.BackColor = System.Drawing.Color.Transparent;
            this.bpDiaTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpDiaTitle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bpDiaTitle.ForeColor = System.Drawing.Color.White;
            this.bpDiaTitle.Location = new System.Drawing.Point(90, 59);
            this.bpDiaTitle.Margin = new System.Windows.Forms.Padding(0);
            this.bpDiaTitle.Name = "bpDiaTitle";
            this.bpDiaTitle.Size = new System.Drawing.Size(35, 59);
            this.bpDiaTitle.TabIndex = 71;
            this.bpDiaTitle.Text = "DIA";
            this.bpDiaTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bpMapTitle
            // 
            this.bpMapTitle.AutoSize = true;
            this.bpMapTitle.BackColor = System.Drawing.Color.Transparent;
            this.bpMapTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpMapTitle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bpMapTitle.ForeColor = System.Drawing.Color.White;
            this.bpMapTitle.Location = new System.Drawing.Point(90, 118);
            this.bpMapTitle.Margin = new System.Windows.Forms.Padding(0);
            this.bpMapTitle.Name = "bpMapTitle";
            this.bpMapTitle.Size = new System.Drawing.Size(35, 61);
            this.bpMapTitle.TabIndex = 72;
            this.bpMapTitle.Text = "MAP";
            this.bpMapTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bpTitle
            // 
            this.bpTitle.AutoSize = true;
            this.bpTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpTitle.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold);
            this.bpTitle.ForeColor = System.Drawing.Color.White;
            this.bpTitle.Location = new System.Drawing.Point(312, 0);
            this.bpTitle.Margin = new System.Windows.Forms.Padding(0);
            this.bpTitle.Name = "bpTitle";
            this.bpTitle.Size = new System.Drawing.Size(65, 40);
            this.bpTitle.TabIndex = 74;
            this.bpTitle.Text = "NIBP";
            this.bpTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTipMain.SetToolTip(this.bpTitle, "Non-Invasive Blood Pressure");
            // 
            // bpUnit
            // 
            this.bpUnit.AutoSize = true;
            this.bpUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpUnit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bpUnit.ForeColor = System.Drawing.Color.White;
            this.bpUnit.Location = new System.Drawing.Point(312, 225);
            this.bpUnit.Margin = new System.Windows.Forms.Padding(0);
            this.bpUnit.Name = "bpUnit";
            this.bpUnit.Size = new System.Drawing.Size(65, 40);
            this.bpUnit.TabIndex = 75;
            this.bpUnit.Text = "mmHg";
            this.bpUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // spo2Title
            // 
            this.spo2Title.AutoSize = true;
            this.spo2Table.SetColumnSpan(this.spo2Title, 2);
            this.spo2Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spo2Title.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold);
            this.spo2Title.ForeColor = System.Drawing.Color.White;
            this.spo2Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.spo2Title.Location = new System.Drawing.Point(246, 0);
            this.spo2Title.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Title.Name = "spo2Title";
            this.spo2Title.Size = new System.Drawing.Size(131, 66);
            this.spo2Title.TabIndex = 17;
            this.spo2Title.Text = "SpO2";
            this.spo2Title.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTipMain.SetToolTip(this.spo2Title, "Oxygen Saturation Level");
            // 
            // spo2Unit
            // 
            this.spo2Unit.AutoSize = true;
            this.spo2Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spo2Unit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spo2Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.spo2Unit.Location = new System.Drawing.Point(312, 198);
            this.spo2Unit.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Unit.Name = "spo2Unit";
            this.spo2Unit.Size = new System.Drawing.Size(65, 67);
            this.spo2Unit.TabIndex = 19;
            this.spo2Unit.Text = "%";
            this.spo2Unit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // prUnit
            // 
            this.prUnit.AutoSize = true;
            this.prUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prUnit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prUnit.Location = new System.Drawing.Point(312, 198);
            this.prUnit.Margin = new System.Windows.Forms.Padding(0);
            this.prUnit.Name = "prUnit";
            this.prUnit.Size = new System.Drawing.Size(65, 67);
            this.prUnit.TabIndex = 36;
            this.prUnit.Text = "bpm";
            this.prUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // respTitle
            // 
            this.respTitle.AutoSize = true;
            this.respTable.SetColumnSpan(this.respTitle, 2);
            this.respTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold);
            this.respTitle.ForeColor = System.Drawing.Color.White;
            this.respTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.respTitle.Location = new System.Drawing.Point(251, 0);
            this.respTitle.Margin = new System.Windows.Forms.Padding(0);
            this.respTitle.Name = "respTitle";
            this.respTitle.Size = new System.Drawing.Size(131, 66);
            this.respTitle.TabIndex = 17;
            this.respTitle.Text = "Resp";
            this.respTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTipMain.SetToolTip(this.respTitle, "Respiration Rate");
            // 
            // respUnit
            // 
            this.respUnit.AutoSize = true;
            this.respUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respUnit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.respUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.respUnit.Location = new System.Drawing.Point(317, 198);
            this.respUnit.Margin = new System.Windows.Forms.Padding(0);
            this.respUnit.Name = "respUnit";
            this.respUnit.Size = new System.Drawing.Size(65, 67);
            this.respUnit.TabIndex = 19;
            this.respUnit.Text = "bpm";
            this.respUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // fico2Title
            // 
            this.fico2Title.AutoSize = true;
            this.fico2Table.SetColumnSpan(this.fico2Title, 2);
            this.fico2Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fico2Title.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fico2Title.ForeColor = System.Drawing.Color.White;
            this.fico2Title.Location = new System.Drawing.Point(251, 0);
            this.fico2Title.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Title.Name = "fico2Title";
            this.fico2Title.Size = new System.Drawing.Size(131, 66);
            this.fico2Title.TabIndex = 17;
            this.fico2Title.Text = "FiCO2";
            this.fico2Title.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTipMain.SetToolTip(this.fico2Title, "Fractional Concentration of Inspired CO2");
            // 
            // etco2Title
            // 
            this.etco2Title.AutoSize = true;
            this.etco2Table.SetColumnSpan(this.etco2Title, 2);
            this.etco2Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Title.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.etco2Title.ForeColor = System.Drawing.Color.White;
            this.etco2Title.Location = new System.Drawing.Point(251, 0);
            this.etco2Title.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Title.Name = "etco2Title";
            this.etco2Title.Size = new System.Drawing.Size(131, 66);
            this.etco2Title.TabIndex = 17;
            this.etco2Title.Text = "EtCO2";
            this.etco2Title.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTipMain.SetToolTip(this.etco2Title, "End-tidal Carbon Dioxide");
            // 
            // co2Layout
            // 
            this.co2Layout.BackColor = System.Drawing.Color.Black;
            this.co2Layout.ColumnCount = 9;
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.co2Layout.Controls.Add(this.co2ScaleLabel, 0, 1);
            this.co2Layout.Controls.Add(this.co2Sweep, 8, 1);
            this.co2Layout.Controls.Add(this.co2Title, 0, 0);
            this.co2Layout.Controls.Add(this.co2Panel, 0, 2);
            this.co2Layout.Controls.Add(this.co2ScaleButton, 1, 0);
            this.co2Layout.Controls.Add(this.miniCapZeroButton, 3, 0);
            this.co2Layout.Controls.Add(this.miniCapStartStopCo2Button, 5, 0);
            this.co2Layout.Controls.Add(this.minicapStatusButton, 7, 0);
            this.co2Layout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2Layout.Location = new System.Drawing.Point(0, 157);
            this.co2Layout.Margin = new System.Windows.Forms.Padding(0);
            this.co2Layout.Name = "co2Layout";
            this.co2Layout.RowCount = 3;
            this.co2Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.co2Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.co2Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.co2Layout.Size = new System.Drawing.Size(368, 315);
            this.co2Layout.TabIndex = 101;
            // 
            // co2ScaleLabel
            // 
            this.co2ScaleLabel.AutoSize = true;
            this.co2ScaleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2ScaleLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.co2ScaleLabel.ForeColor = System.Drawing.Color.White;
            this.co2ScaleLabel.Location = new System.Drawing.Point(0, 32);
            this.co2ScaleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.co2ScaleLabel.Name = "co2ScaleLabel";
            this.co2ScaleLabel.Size = new System.Drawing.Size(82, 16);
            this.co2ScaleLabel.TabIndex = 104;
            this.co2ScaleLabel.Text = "50 mmHg";
            this.co2ScaleLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // co2Sweep
            // 
            this.co2Sweep.AutoSize = true;
            this.co2Sweep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2Sweep.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.co2Sweep.ForeColor = System.Drawing.Color.White;
            this.co2Sweep.Location = new System.Drawing.Point(278, 32);
            this.co2Sweep.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.co2Sweep.Name = "co2Sweep";
            this.co2Sweep.Size = new System.Drawing.Size(82, 16);
            this.co2Sweep.TabIndex = 95;
            this.co2Sweep.Text = "5 Sec.";
            this.co2Sweep.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // co2Title
            // 
            this.co2Title.AutoSize = true;
            this.co2Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2Title.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.co2Title.ForeColor = System.Drawing.Color.White;
            this.co2Title.Location = new System.Drawing.Point(0, 0);
            this.co2Title.Margin = new System.Windows.Forms.Padding(0);
            this.co2Title.Name = "co2Title";
            this.co2Title.Size = new System.Drawing.Size(90, 32);
            this.co2Title.TabIndex = 79;
            this.co2Title.Text = "CO2";
            this.co2Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // co2Panel
            // 
            this.co2Layout.SetColumnSpan(this.co2Panel, 10);
            this.co2Panel.Controls.Add(this.miniCapStatusLabel);
            this.co2Panel.Controls.Add(this.co2Chart);
            this.co2Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2Panel.Location = new System.Drawing.Point(0, 48);
            this.co2Panel.Margin = new System.Windows.Forms.Padding(0);
            this.co2Panel.Name = "co2Panel";
            this.co2Panel.Size = new System.Drawing.Size(368, 267);
            this.co2Panel.TabIndex = 108;
            // 
            // miniCapStatusLabel
            // 
            this.miniCapStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.miniCapStatusLabel.AutoSize = true;
            this.miniCapStatusLabel.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.miniCapStatusLabel.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miniCapStatusLabel.ForeColor = System.Drawing.Color.White;
            this.miniCapStatusLabel.Location = new System.Drawing.Point(25, 237);
            this.miniCapStatusLabel.Name = "miniCapStatusLabel";
            this.miniCapStatusLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.miniCapStatusLabel.Size = new System.Drawing.Size(114, 12);
            this.miniCapStatusLabel.TabIndex = 88;
            this.miniCapStatusLabel.Text = "NORMAL OPERATION";
            this.miniCapStatusLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // co2ScaleButton
            // 
            this.co2ScaleButton.BackColor = System.Drawing.Color.DodgerBlue;
            this.co2ScaleButton.BackgroundImage = global::AlvaZo.Properties.Resources.co2_scale_32;
            this.co2ScaleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.co2ScaleButton.FlatAppearance.BorderSize = 0;
            this.co2ScaleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.co2ScaleButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.co2ScaleButton.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.co2ScaleButton.Location = new System.Drawing.Point(90, 0);
            this.co2ScaleButton.Margin = new System.Windows.Forms.Padding(0);
            this.co2ScaleButton.Name = "co2ScaleButton";
            this.co2ScaleButton.Size = new System.Drawing.Size(32, 32);
            this.co2ScaleButton.TabIndex = 82;
            this.co2ScaleButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTipMain.SetToolTip(this.co2ScaleButton, "Change CO2 Scale");
            this.co2ScaleButton.UseVisualStyleBackColor = false;
            this.co2ScaleButton.Click += new System.EventHandler(this.co2ScaleButton_Click);
            // 
            // miniCapZeroButton
            // 
            this.miniCapZeroButton.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.miniCapZeroButton.BackgroundImage = global::AlvaZo.Properties.Resources.zero_co2_32;
            this.miniCapZeroButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.miniCapZeroButton.FlatAppearance.BorderSize = 0;
            this.miniCapZeroButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.miniCapZeroButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miniCapZeroButton.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.miniCapZeroButton.Location = new System.Drawing.Point(142, 0);
            this.miniCapZeroButton.Margin = new System.Windows.Forms.Padding(0);
            this.miniCapZeroButton.Name = "miniCapZeroButton";
            this.miniCapZeroButton.Size = new System.Drawing.Size(32, 32);
            this.miniCapZeroButton.TabIndex = 86;
            this.miniCapZeroButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTipMain.SetToolTip(this.miniCapZeroButton, "Zero the miniCap CO2 module");
            this.miniCapZeroButton.UseVisualStyleBackColor = false;
            this.miniCapZeroButton.Click += new System.EventHandler(this.miniCapZeroButton_Click);
            // 
            // miniCapStartStopCo2Button
            // 
            this.miniCapStartStopCo2Button.BackColor = System.Drawing.Color.SeaGreen;
            this.miniCapStartStopCo2Button.BackgroundImage = global::AlvaZo.Properties.Resources.co2_start_32;
            this.miniCapStartStopCo2Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.miniCapStartStopCo2Button.FlatAppearance.BorderSize = 0;
            this.miniCapStartStopCo2Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.miniCapStartStopCo2Button.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miniCapStartStopCo2Button.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.miniCapStartStopCo2Button.Location = new System.Drawing.Point(194, 0);
            this.miniCapStartStopCo2Button.Margin = new System.Windows.Forms.Padding(0);
            this.miniCapStartStopCo2Button.Name = "miniCapStartStopCo2Button";
            this.miniCapStartStopCo2Button.Size = new System.Drawing.Size(32, 32);
            this.miniCapStartStopCo2Button.TabIndex = 87;
            this.miniCapStartStopCo2Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTipMain.SetToolTip(this.miniCapStartStopCo2Button, "Start/Stop miniCap CO2 pump");
            this.miniCapStartStopCo2Button.UseVisualStyleBackColor = false;
            this.miniCapStartStopCo2Button.Click += new System.EventHandler(this.miniCapStartStopCo2Button_Click);
            // 
            // minicapStatusButton
            // 
            this.minicapStatusButton.BackColor = System.Drawing.Color.DarkSlateGray;
            this.minicapStatusButton.BackgroundImage = global::AlvaZo.Properties.Resources.warning_dark_32;
            this.minicapStatusButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.minicapStatusButton.FlatAppearance.BorderSize = 0;
            this.minicapStatusButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.minicapStatusButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minicapStatusButton.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.minicapStatusButton.Location = new System.Drawing.Point(246, 0);
            this.minicapStatusButton.Margin = new System.Windows.Forms.Padding(0);
            this.minicapStatusButton.Name = "minicapStatusButton";
            this.minicapStatusButton.Size = new System.Drawing.Size(32, 32);
            this.minicapStatusButton.TabIndex = 85;
            this.minicapStatusButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTipMain.SetToolTip(this.minicapStatusButton, "Check miniCap Status");
            this.minicapStatusButton.UseVisualStyleBackColor = false;
            this.minicapStatusButton.Click += new System.EventHandler(this.minicapStatusButton_Click);
            // 
            // plethLayout
            // 
            this.plethLayout.BackColor = System.Drawing.Color.Black;
            this.plethLayout.ColumnCount = 2;
            this.plethLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.plethLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.plethLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.plethLayout.Controls.Add(this.plethSweep, 1, 1);
            this.plethLayout.Controls.Add(this.plethTitle, 0, 0);
            this.plethLayout.Controls.Add(this.plethPanel, 0, 2);
            this.plethLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plethLayout.Location = new System.Drawing.Point(0, 0);
            this.plethLayout.Margin = new System.Windows.Forms.Padding(0);
            this.plethLayout.Name = "plethLayout";
            this.plethLayout.RowCount = 3;
            this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.plethLayout.Size = new System.Drawing.Size(367, 312);
            this.plethLayout.TabIndex = 100;
            // 
            // plethSweep
            // 
            this.plethSweep.AutoSize = true;
            this.plethSweep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plethSweep.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.plethSweep.ForeColor = System.Drawing.Color.White;
            this.plethSweep.Location = new System.Drawing.Point(244, 32);
            this.plethSweep.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.plethSweep.Name = "plethSweep";
            this.plethSweep.Size = new System.Drawing.Size(115, 15);
            this.plethSweep.TabIndex = 95;
            this.plethSweep.Text = "5 Sec.";
            this.plethSweep.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // plethTitle
            // 
            this.plethTitle.AutoSize = true;
            this.plethTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plethTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.plethTitle.ForeColor = System.Drawing.Color.White;
            this.plethTitle.Location = new System.Drawing.Point(0, 0);
            this.plethTitle.Margin = new System.Windows.Forms.Padding(0);
            this.plethTitle.Name = "plethTitle";
            this.plethTitle.Size = new System.Drawing.Size(244, 32);
            this.plethTitle.TabIndex = 79;
            this.plethTitle.Text = "Pleth";
            this.plethTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // plethPanel
            // 
            this.plethLayout.SetColumnSpan(this.plethPanel, 2);
            this.plethPanel.Controls.Add(this.plethChart);
            this.plethPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plethPanel.Location = new System.Drawing.Point(0, 47);
            this.plethPanel.Margin = new System.Windows.Forms.Padding(0);
            this.plethPanel.Name = "plethPanel";
            this.plethPanel.Size = new System.Drawing.Size(367, 265);
            this.plethPanel.TabIndex = 109;
            // 
            // plethChart
            // 
            this.plethChart.BackColor = System.Drawing.Color.Black;
            chartArea1.AxisX.Interval = 82D;
            chartArea1.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea1.AxisX.MajorGrid.Interval = 82D;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea1.AxisX.MajorGrid.LineWidth = 2;
            chartArea1.AxisX.MajorTickMark.Interval = 82D;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorTickMark.LineWidth = 2;
            chartArea1.AxisX.MajorTickMark.Size = 2F;
            chartArea1.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea1.AxisX.Maximum = 410D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.MinorGrid.Enabled = true;
            chartArea1.AxisX.MinorGrid.Interval = 20.5D;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.Interval = 6D;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea1.AxisY.MajorTickMark.Enabled = false;
            chartArea1.AxisY.MajorTickMark.Interval = 2D;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea1.AxisY.Maximum = 100D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.MinorGrid.Interval = 1D;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Near;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            chartArea1.BorderColor = System.Drawing.Color.White;
            chartArea1.Name = "Pleth";
            this.plethChart.ChartAreas.Add(chartArea1);
            this.plethChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plethChart.Location = new System.Drawing.Point(0, 0);
            this.plethChart.Name = "plethChart";
            this.plethChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            series1.BorderWidth = 2;
            series1.ChartArea = "Pleth";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Color = System.Drawing.Color.DodgerBlue;
            series1.CustomProperties = "LineTension=0.2";
            series1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.IsVisibleInLegend = false;
            series1.LabelForeColor = System.Drawing.Color.White;
            series1.Name = "Pleth";
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.ChartArea = "Pleth";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.FromArgb(35, 35, 35);
            series2.Name = "Helper";
            series2.Points.Add(dataPoint1);
            this.plethChart.Series.Add(series1);
            this.plethChart.Series.Add(series2);
            this.plethChart.Size = new System.Drawing.Size(367, 265);
            this.plethChart.TabIndex = 108;
            this.plethChart.Text = "chart1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(248, 31);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 16);
            this.label1.TabIndex = 105;
            this.label1.Text = "5 Sec.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // ecgTitle
            // 
            this.ecgTitle.AutoSize = true;
            this.ecgTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ecgTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ecgTitle.ForeColor = System.Drawing.Color.White;
            this.ecgTitle.Location = new System.Drawing.Point(0, 0);
            this.ecgTitle.Margin = new System.Windows.Forms.Padding(0);
            this.ecgTitle.Name = "ecgTitle";
            this.ecgTitle.Size = new System.Drawing.Size(112, 31);
            this.ecgTitle.TabIndex = 83;
            this.ecgTitle.Text = "ECG";
            this.ecgTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wvsmPanelTimer
            // 
            this.wvsmPanelTimer.Interval = 1000;
            this.wvsmPanelTimer.Tick += new System.EventHandler(this.wvsmPanelTimer_Tick);
            // 
            // lpmLabel
            // 
            this.lpmLabel.AutoSize = true;
            this.lpmLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lpmLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.lpmLabel.Location = new System.Drawing.Point(171, 29);
            this.lpmLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lpmLabel.Name = "lpmLabel";
            this.lpmLabel.Size = new System.Drawing.Size(32, 13);
            this.lpmLabel.TabIndex = 87;
            this.lpmLabel.Text = "LPM";
            this.lpmLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipMain.SetToolTip(this.lpmLabel, "Low Power Mode");
            // 
            // miniCapSettingsButton
            // 
            this.miniCapSettingsButton.BackgroundImage = global::AlvaZo.Properties.Resources.minicap_settings_32;
            this.miniCapSettingsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.miniCapSettingsButton.FlatAppearance.BorderSize = 0;
            this.miniCapSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.miniCapSettingsButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.miniCapSettingsButton.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.miniCapSettingsButton.Location = new System.Drawing.Point(196, 3);
            this.miniCapSettingsButton.Name = "miniCapSettingsButton";
            this.miniCapSettingsButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.miniCapSettingsButton.Size = new System.Drawing.Size(55, 29);
            this.miniCapSettingsButton.TabIndex = 15;
            this.miniCapSettingsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.miniCapSettingsButton, "miniCap Device Settings");
            this.miniCapSettingsButton.UseVisualStyleBackColor = true;
            this.miniCapSettingsButton.Click += new System.EventHandler(this.miniCapSettingsButton_Click);
            // 
            // doneButton
            // 
            this.doneButton.BackgroundImage = global::AlvaZo.Properties.Resources.trash_32;
            this.doneButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.doneButton.FlatAppearance.BorderSize = 0;
            this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.doneButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.doneButton.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.doneButton.Location = new System.Drawing.Point(653, 3);
            this.doneButton.Name = "doneButton";
            this.doneButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.doneButton.Size = new System.Drawing.Size(55, 29);
            this.doneButton.TabIndex = 9;
            this.doneButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.doneButton, "Remove Device");
            this.doneButton.UseVisualStyleBackColor = true;
            this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
            // 
            // viewNotesButton
            // 
            this.viewNotesButton.BackgroundImage = global::AlvaZo.Properties.Resources.add_note_32;
            this.viewNotesButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.viewNotesButton.FlatAppearance.BorderSize = 0;
            this.viewNotesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewNotesButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.viewNotesButton.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.viewNotesButton.Location = new System.Drawing.Point(582, 3);
            this.viewNotesButton.Name = "viewNotesButton";
            this.viewNotesButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.viewNotesButton.Size = new System.Drawing.Size(55, 29);
            this.viewNotesButton.TabIndex = 8;
            this.viewNotesButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.viewNotesButton, "View Notes");
            this.viewNotesButton.UseVisualStyleBackColor = true;
            this.viewNotesButton.Click += new System.EventHandler(this.addNoteButton_Click);
            // 
            // viewImagesButton
            // 
            this.viewImagesButton.BackgroundImage = global::AlvaZo.Properties.Resources.view_images_32;
            this.viewImagesButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.viewImagesButton.FlatAppearance.BorderSize = 0;
            this.viewImagesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewImagesButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.viewImagesButton.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.viewImagesButton.Location = new System.Drawing.Point(521, 3);
            this.viewImagesButton.Name = "viewImagesButton";
            this.viewImagesButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.viewImagesButton.Size = new System.Drawing.Size(55, 29);
            this.viewImagesButton.TabIndex = 7;
            this.viewImagesButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.viewImagesButton, "View Images");
            this.viewImagesButton.UseVisualStyleBackColor = true;
            this.viewImagesButton.Click += new System.EventHandler(this.viewImagesButton_Click);
            // 
            // enableUploadButton
            // 
            this.enableUploadButton.BackgroundImage = global::AlvaZo.Properties.Resources.no_upload_32;
            this.enableUploadButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.enableUploadButton.FlatAppearance.BorderSize = 0;
            this.enableUploadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.enableUploadButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.enableUploadButton.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.enableUploadButton.Location = new System.Drawing.Point(460, 3);
            this.enableUploadButton.Name = "enableUploadButton";
            this.enableUploadButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.enableUploadButton.Size = new System.Drawing.Size(55, 29);
            this.enableUploadButton.TabIndex = 6;
            this.enableUploadButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.enableUploadButton, "Enable/Disable Data Upload");
            this.enableUploadButton.UseVisualStyleBackColor = true;
            this.enableUploadButton.Click += new System.EventHandler(this.enableUploadButton_Click);
            // 
            // editButton
            // 
            this.editButton.BackgroundImage = global::AlvaZo.Properties.Resources.edit_32;
            this.editButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.editButton.FlatAppearance.BorderSize = 0;
            this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.editButton.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.editButton.Location = new System.Drawing.Point(399, 3);
            this.editButton.Name = "editButton";
            this.editButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.editButton.Size = new System.Drawing.Size(55, 29);
            this.editButton.TabIndex = 5;
            this.editButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.editButton, "Edit Patient Information");
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // findButton
            // 
            this.findButton.BackgroundImage = global::AlvaZo.Properties.Resources.find_32;
            this.findButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.findButton.FlatAppearance.BorderSize = 0;
            this.findButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.findButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.findButton.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.findButton.Location = new System.Drawing.Point(267, 3);
            this.findButton.Name = "findButton";
            this.findButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.findButton.Size = new System.Drawing.Size(55, 29);
            this.findButton.TabIndex = 4;
            this.findButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.findButton, "Find WVSM");
            this.findButton.UseVisualStyleBackColor = true;
            this.findButton.Click += new System.EventHandler(this.wvsmFindButton_Click);
            // 
            // groupsButton
            // 
            this.groupsButton.BackgroundImage = global::AlvaZo.Properties.Resources.groups_32;
            this.groupsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupsButton.FlatAppearance.BorderSize = 0;
            this.groupsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupsButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.groupsButton.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.groupsButton.Location = new System.Drawing.Point(338, 3);
            this.groupsButton.Name = "groupsButton";
            this.groupsButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.groupsButton.Size = new System.Drawing.Size(55, 29);
            this.groupsButton.TabIndex = 3;
            this.groupsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.groupsButton, "Modify Device Groups");
            this.groupsButton.UseVisualStyleBackColor = true;
            this.groupsButton.Click += new System.EventHandler(this.groupsButton_Click);
            // 
            // alarmButton
            // 
            this.alarmButton.BackgroundImage = global::AlvaZo.Properties.Resources.alarms_32;
            this.alarmButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.alarmButton.FlatAppearance.BorderSize = 0;
            this.alarmButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.alarmButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.alarmButton.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.alarmButton.Location = new System.Drawing.Point(135, 3);
            this.alarmButton.Name = "alarmButton";
            this.alarmButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.alarmButton.Size = new System.Drawing.Size(55, 29);
            this.alarmButton.TabIndex = 2;
            this.alarmButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.alarmButton, "WVSM Alarm Settings");
            this.alarmButton.UseVisualStyleBackColor = true;
            this.alarmButton.Click += new System.EventHandler(this.wvsmAlarmButton_Click);
            // 
            // configureButton
            // 
            this.configureButton.BackgroundImage = global::AlvaZo.Properties.Resources.wvsm_32;
            this.configureButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.configureButton.FlatAppearance.BorderSize = 0;
            this.configureButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.configureButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.configureButton.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.configureButton.Location = new System.Drawing.Point(74, 3);
            this.configureButton.Name = "configureButton";
            this.configureButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.configureButton.Size = new System.Drawing.Size(55, 29);
            this.configureButton.TabIndex = 1;
            this.configureButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.configureButton, "WVSM Configuration Settings");
            this.configureButton.UseVisualStyleBackColor = true;
            this.configureButton.Click += new System.EventHandler(this.wvsmConfigureButton_Click);
            // 
            // printButton
            // 
            this.printButton.BackgroundImage = global::AlvaZo.Properties.Resources.print_32;
            this.printButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.printButton.FlatAppearance.BorderSize = 0;
            this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.printButton.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.printButton.Location = new System.Drawing.Point(3, 3);
            this.printButton.Name = "printButton";
            this.printButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.printButton.Size = new System.Drawing.Size(55, 29);
            this.printButton.TabIndex = 0;
            this.printButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.printButton, "Print/Export PDF");
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.wvsmPrintButton_Click);
            // 
            // prTitle
            // 
            this.prTitle.AutoSize = true;
            this.prTable.SetColumnSpan(this.prTitle, 2);
            this.prTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prTitle.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prTitle.ForeColor = System.Drawing.Color.White;
            this.prTitle.Location = new System.Drawing.Point(246, 0);
            this.prTitle.Margin = new System.Windows.Forms.Padding(0);
            this.prTitle.Name = "prTitle";
            this.prTitle.Size = new System.Drawing.Size(131, 66);
            this.prTitle.TabIndex = 34;
            this.prTitle.Text = "PR";
            this.prTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTipMain.SetToolTip(this.prTitle, "Heart Rate/Pulse Rate");
            // 
            // wavesTimer
            // 
            this.wavesTimer.Interval = 5;
            this.wavesTimer.Tick += new System.EventHandler(this.wavesTimer_Tick);
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.mainTableLayout.ColumnCount = 2;
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayout.Controls.Add(this.infoBackPanel, 0, 1);
            this.mainTableLayout.Controls.Add(this.topControlTableLayout, 0, 0);
            this.mainTableLayout.Controls.Add(this.trendsBaseTableLayout, 0, 2);
            this.mainTableLayout.Controls.Add(this.rightPanel, 1, 2);
            this.mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayout.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 3;
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayout.Size = new System.Drawing.Size(1433, 1025);
            this.mainTableLayout.TabIndex = 0;
            // 
            // infoBackPanel
            // 
            this.infoBackPanel.BackColor = System.Drawing.Color.Black;
            this.infoBackPanel.ColumnCount = 3;
            this.mainTableLayout.SetColumnSpan(this.infoBackPanel, 2);
            this.infoBackPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.infoBackPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.infoBackPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.infoBackPanel.Controls.Add(this.infoPanel, 0, 1);
            this.infoBackPanel.Controls.Add(this.lastReceivedLabel, 2, 0);
            this.infoBackPanel.Controls.Add(this.infoLabel, 0, 0);
            this.infoBackPanel.Controls.Add(this.serverInfoLabel, 1, 0);
            this.infoBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoBackPanel.Location = new System.Drawing.Point(4, 45);
            this.infoBackPanel.Margin = new System.Windows.Forms.Padding(4);
            this.infoBackPanel.Name = "infoBackPanel";
            this.infoBackPanel.RowCount = 2;
            this.infoBackPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.infoBackPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.infoBackPanel.Size = new System.Drawing.Size(1425, 108);
            this.infoBackPanel.TabIndex = 95;
            // 
            // infoPanel
            // 
            this.infoPanel.BackColor = System.Drawing.Color.Black;
            this.infoBackPanel.SetColumnSpan(this.infoPanel, 3);
            this.infoPanel.Controls.Add(this.deviceTypeLabel);
            this.infoPanel.Controls.Add(this.lpmLabel);
            this.infoPanel.Controls.Add(this.panel10);
            this.infoPanel.Controls.Add(this.batteryPictureBox);
            this.infoPanel.Controls.Add(this.patientNameLabel);
            this.infoPanel.Controls.Add(this.patientIdLabel);
            this.infoPanel.Controls.Add(this.patientIdTitleLabel);
            this.infoPanel.Controls.Add(this.patientNameTitleLabel);
            this.infoPanel.Controls.Add(this.serverStatusLabel);
            this.infoPanel.Controls.Add(this.deviceIdLabel);
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoPanel.Location = new System.Drawing.Point(6, 21);
            this.infoPanel.Margin = new System.Windows.Forms.Padding(6);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(1413, 81);
            this.infoPanel.TabIndex = 0;
            // 
            // deviceTypeLabel
            // 
            this.deviceTypeLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceTypeLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.deviceTypeLabel.Location = new System.Drawing.Point(140, 54);
            this.deviceTypeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            this.deviceTypeLabel.Size = new System.Drawing.Size(90, 19);
            this.deviceTypeLabel.TabIndex = 98;
            this.deviceTypeLabel.Text = "WVSM";
            this.deviceTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.panel10.Location = new System.Drawing.Point(233, 5);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(5, 71);
            this.panel10.TabIndex = 99;
            // 
            // batteryPictureBox
            // 
            this.batteryPictureBox.BackgroundImage = global::AlvaZo.Properties.Resources.battery_100;
            this.batteryPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.batteryPictureBox.Location = new System.Drawing.Point(165, 9);
            this.batteryPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.batteryPictureBox.Name = "batteryPictureBox";
            this.batteryPictureBox.Size = new System.Drawing.Size(40, 18);
            this.batteryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.batteryPictureBox.TabIndex = 77;
            this.batteryPictureBox.TabStop = false;
            // 
            // patientNameLabel
            // 
            this.patientNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.patientNameLabel.AutoEllipsis = true;
            this.patientNameLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.patientNameLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.patientNameLabel.Location = new System.Drawing.Point(348, 56);
            this.patientNameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.patientNameLabel.Name = "patientNameLabel";
            this.patientNameLabel.Size = new System.Drawing.Size(910, 20);
            this.patientNameLabel.TabIndex = 86;
            this.patientNameLabel.Text = "---";
            this.patientNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // patientIdLabel
            // 
            this.patientIdLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.patientIdLabel.AutoEllipsis = true;
            this.patientIdLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.patientIdLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.patientIdLabel.Location = new System.Drawing.Point(348, 30);
            this.patientIdLabel.Margin = new System.Windows.Forms.Padding(0);
            this.patientIdLabel.Name = "patientIdLabel";
            this.patientIdLabel.Size = new System.Drawing.Size(910, 20);
            this.patientIdLabel.TabIndex = 82;
            this.patientIdLabel.Text = "---";
            this.patientIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // patientIdTitleLabel
            // 
            this.patientIdTitleLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.patientIdTitleLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.patientIdTitleLabel.Location = new System.Drawing.Point(248, 30);
            this.patientIdTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.patientIdTitleLabel.Name = "patientIdTitleLabel";
            this.patientIdTitleLabel.Size = new System.Drawing.Size(99, 20);
            this.patientIdTitleLabel.TabIndex = 88;
            this.patientIdTitleLabel.Text = "Patient ID:";
            this.patientIdTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // patientNameTitleLabel
            // 
            this.patientNameTitleLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.patientNameTitleLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.patientNameTitleLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.patientNameTitleLabel.Location = new System.Drawing.Point(248, 56);
            this.patientNameTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.patientNameTitleLabel.Name = "patientNameTitleLabel";
            this.patientNameTitleLabel.Size = new System.Drawing.Size(99, 20);
            this.patientNameTitleLabel.TabIndex = 89;
            this.patientNameTitleLabel.Text = "Name:";
            this.patientNameTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // serverStatusLabel
            // 
            this.serverStatusLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serverStatusLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.serverStatusLabel.Location = new System.Drawing.Point(248, 4);
            this.serverStatusLabel.Margin = new System.Windows.Forms.Padding(0);
            this.serverStatusLabel.Name = "serverStatusLabel";
            this.serverStatusLabel.Size = new System.Drawing.Size(125, 20);
            this.serverStatusLabel.TabIndex = 83;
            this.serverStatusLabel.Text = "Upload Disabled";
            this.serverStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceIdLabel
            // 
            this.deviceIdLabel.Font = new System.Drawing.Font("Verdana", 40F, System.Drawing.FontStyle.Bold);
            this.deviceIdLabel.ForeColor = System.Drawing.Color.Lime;
            this.deviceIdLabel.Location = new System.Drawing.Point(10, 0);
            this.deviceIdLabel.Margin = new System.Windows.Forms.Padding(0);
            this.deviceIdLabel.Name = "deviceIdLabel";
            this.deviceIdLabel.Size = new System.Drawing.Size(157, 81);
            this.deviceIdLabel.TabIndex = 78;
            this.deviceIdLabel.Text = "--";
            this.deviceIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lastReceivedLabel
            // 
            this.lastReceivedLabel.AutoSize = true;
            this.lastReceivedLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.lastReceivedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastReceivedLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastReceivedLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.lastReceivedLabel.Location = new System.Drawing.Point(1068, 0);
            this.lastReceivedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lastReceivedLabel.Name = "lastReceivedLabel";
            this.lastReceivedLabel.Size = new System.Drawing.Size(357, 15);
            this.lastReceivedLabel.TabIndex = 108;
            this.lastReceivedLabel.Text = "Last Updated: --/--/---- --:--:--";
            this.lastReceivedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.infoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.infoLabel.Location = new System.Drawing.Point(0, 0);
            this.infoLabel.Margin = new System.Windows.Forms.Padding(0);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.infoLabel.Size = new System.Drawing.Size(356, 15);
            this.infoLabel.TabIndex = 86;
            this.infoLabel.Text = "DEVICE INFORMATION";
            this.infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // serverInfoLabel
            // 
            this.serverInfoLabel.AutoSize = true;
            this.serverInfoLabel.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.serverInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serverInfoLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serverInfoLabel.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.serverInfoLabel.Location = new System.Drawing.Point(356, 0);
            this.serverInfoLabel.Margin = new System.Windows.Forms.Padding(0);
            this.serverInfoLabel.Name = "serverInfoLabel";
            this.serverInfoLabel.Size = new System.Drawing.Size(712, 15);
            this.serverInfoLabel.TabIndex = 80;
            this.serverInfoLabel.Text = "---";
            this.serverInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // topControlTableLayout
            // 
            this.topControlTableLayout.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.topControlTableLayout.ColumnCount = 16;
            this.mainTableLayout.SetColumnSpan(this.topControlTableLayout, 2);
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topControlTableLayout.Controls.Add(this.miniCapSettingsButton, 4, 0);
            this.topControlTableLayout.Controls.Add(this.panel6, 13, 0);
            this.topControlTableLayout.Controls.Add(this.panel5, 7, 0);
            this.topControlTableLayout.Controls.Add(this.doneButton, 14, 0);
            this.topControlTableLayout.Controls.Add(this.viewNotesButton, 12, 0);
            this.topControlTableLayout.Controls.Add(this.viewImagesButton, 11, 0);
            this.topControlTableLayout.Controls.Add(this.enableUploadButton, 10, 0);
            this.topControlTableLayout.Controls.Add(this.editButton, 9, 0);
            this.topControlTableLayout.Controls.Add(this.findButton, 6, 0);
            this.topControlTableLayout.Controls.Add(this.groupsButton, 8, 0);
            this.topControlTableLayout.Controls.Add(this.alarmButton, 3, 0);
            this.topControlTableLayout.Controls.Add(this.configureButton, 2, 0);
            this.topControlTableLayout.Controls.Add(this.printButton, 0, 0);
            this.topControlTableLayout.Controls.Add(this.panel3, 1, 0);
            this.topControlTableLayout.Controls.Add(this.panel4, 5, 0);
            this.topControlTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topControlTableLayout.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.topControlTableLayout.Location = new System.Drawing.Point(3, 3);
            this.topControlTableLayout.Name = "topControlTableLayout";
            this.topControlTableLayout.RowCount = 1;
            this.topControlTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topControlTableLayout.Size = new System.Drawing.Size(1427, 35);
            this.topControlTableLayout.TabIndex = 82;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(643, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(4, 29);
            this.panel6.TabIndex = 13;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(328, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(4, 29);
            this.panel5.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(64, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(4, 29);
            this.panel3.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(257, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(4, 29);
            this.panel4.TabIndex = 11;
            // 
            // trendsBaseTableLayout
            // 
            this.trendsBaseTableLayout.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.trendsBaseTableLayout.ColumnCount = 3;
            this.trendsBaseTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.trendsBaseTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.trendsBaseTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.trendsBaseTableLayout.Controls.Add(this.trendScrollBar, 1, 2);
            this.trendsBaseTableLayout.Controls.Add(this.trendTabsTableLayout, 0, 0);
            this.trendsBaseTableLayout.Controls.Add(this.trendsSplitTableLayout, 0, 1);
            this.trendsBaseTableLayout.Controls.Add(this.leftTrendLabel, 0, 2);
            this.trendsBaseTableLayout.Controls.Add(this.rightTrendLabel, 2, 2);
            this.trendsBaseTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendsBaseTableLayout.Location = new System.Drawing.Point(4, 161);
            this.trendsBaseTableLayout.Margin = new System.Windows.Forms.Padding(4);
            this.trendsBaseTableLayout.Name = "trendsBaseTableLayout";
            this.trendsBaseTableLayout.RowCount = 3;
            this.trendsBaseTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.trendsBaseTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.trendsBaseTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.trendsBaseTableLayout.Size = new System.Drawing.Size(708, 860);
            this.trendsBaseTableLayout.TabIndex = 85;
            // 
            // trendScrollBar
            // 
            this.trendScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendScrollBar.Location = new System.Drawing.Point(177, 845);
            this.trendScrollBar.Name = "trendScrollBar";
            this.trendScrollBar.Size = new System.Drawing.Size(354, 15);
            this.trendScrollBar.TabIndex = 83;
            this.trendScrollBar.ValueChanged += new System.EventHandler(this.trendScrollBar_ValueChanged);
            // 
            // trendTabsTableLayout
            // 
            this.trendTabsTableLayout.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.trendTabsTableLayout.ColumnCount = 3;
            this.trendsBaseTableLayout.SetColumnSpan(this.trendTabsTableLayout, 3);
            this.trendTabsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.trendTabsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.trendTabsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.trendTabsTableLayout.Controls.Add(this.trendsWvsmTab, 1, 0);
            this.trendTabsTableLayout.Controls.Add(this.trendsMiniCapTab, 2, 0);
            this.trendTabsTableLayout.Controls.Add(this.label2, 0, 0);
            this.trendTabsTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendTabsTableLayout.Location = new System.Drawing.Point(0, 0);
            this.trendTabsTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.trendTabsTableLayout.Name = "trendTabsTableLayout";
            this.trendTabsTableLayout.RowCount = 1;
            this.trendTabsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.trendTabsTableLayout.Size = new System.Drawing.Size(708, 15);
            this.trendTabsTableLayout.TabIndex = 80;
            // 
            // trendsWvsmTab
            // 
            this.trendsWvsmTab.AutoSize = true;
            this.trendsWvsmTab.BackColor = System.Drawing.Color.FromArgb(72, 127, 113);
            this.trendsWvsmTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendsWvsmTab.Enabled = false;
            this.trendsWvsmTab.Font = new System.Drawing.Font("Verdana", 7.5F, System.Drawing.FontStyle.Bold);
            this.trendsWvsmTab.ForeColor = System.Drawing.Color.White;
            this.trendsWvsmTab.Location = new System.Drawing.Point(357, 2);
            this.trendsWvsmTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trendsWvsmTab.Name = "trendsWvsmTab";
            this.trendsWvsmTab.Size = new System.Drawing.Size(171, 11);
            this.trendsWvsmTab.TabIndex = 79;
            this.trendsWvsmTab.Text = "WVSM";
            this.trendsWvsmTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.trendsWvsmTab.Visible = false;
            this.trendsWvsmTab.Click += new System.EventHandler(this.trendWvsmTab_Click);
            // 
            // trendsMiniCapTab
            // 
            this.trendsMiniCapTab.AutoSize = true;
            this.trendsMiniCapTab.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.trendsMiniCapTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendsMiniCapTab.Enabled = false;
            this.trendsMiniCapTab.Font = new System.Drawing.Font("Verdana", 7.5F, System.Drawing.FontStyle.Bold);
            this.trendsMiniCapTab.ForeColor = System.Drawing.Color.FromArgb(105, 126, 121);
            this.trendsMiniCapTab.Location = new System.Drawing.Point(534, 2);
            this.trendsMiniCapTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trendsMiniCapTab.Name = "trendsMiniCapTab";
            this.trendsMiniCapTab.Size = new System.Drawing.Size(171, 11);
            this.trendsMiniCapTab.TabIndex = 80;
            this.trendsMiniCapTab.Text = "MINICAP";
            this.trendsMiniCapTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.trendsMiniCapTab.Visible = false;
            this.trendsMiniCapTab.Click += new System.EventHandler(this.trendsMiniCapTab_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(354, 15);
            this.label2.TabIndex = 78;
            this.label2.Text = "TRENDS / VALUES";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trendsSplitTableLayout
            // 
            this.trendsSplitTableLayout.ColumnCount = 2;
            this.trendsBaseTableLayout.SetColumnSpan(this.trendsSplitTableLayout, 3);
            this.trendsSplitTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.trendsSplitTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.trendsSplitTableLayout.Controls.Add(this.wvsmTrends, 0, 0);
            this.trendsSplitTableLayout.Controls.Add(this.miniCapTrends, 1, 0);
            this.trendsSplitTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendsSplitTableLayout.Location = new System.Drawing.Point(0, 15);
            this.trendsSplitTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.trendsSplitTableLayout.Name = "trendsSplitTableLayout";
            this.trendsSplitTableLayout.RowCount = 1;
            this.trendsSplitTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.trendsSplitTableLayout.Size = new System.Drawing.Size(708, 830);
            this.trendsSplitTableLayout.TabIndex = 82;
            // 
            // wvsmTrends
            // 
            this.wvsmTrends.AutoScroll = true;
            this.wvsmTrends.Controls.Add(this.bpTable);
            this.wvsmTrends.Controls.Add(this.spo2Table);
            this.wvsmTrends.Controls.Add(this.prTable);
            this.wvsmTrends.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wvsmTrends.Location = new System.Drawing.Point(0, 0);
            this.wvsmTrends.Margin = new System.Windows.Forms.Padding(0);
            this.wvsmTrends.Name = "wvsmTrends";
            this.wvsmTrends.Size = new System.Drawing.Size(354, 830);
            this.wvsmTrends.TabIndex = 84;
            // 
            // bpTable
            // 
            this.bpTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bpTable.BackColor = System.Drawing.Color.Black;
            this.bpTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bpTable.ColumnCount = 3;
            this.bpTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bpTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.bpTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.bpTable.Controls.Add(this.bpButton, 1, 0);
            this.bpTable.Controls.Add(this.bpChart, 0, 0);
            this.bpTable.Controls.Add(this.bpSubTableLayout, 1, 1);
            this.bpTable.Controls.Add(this.bpArrow, 1, 2);
            this.bpTable.Controls.Add(this.bpTitle, 2, 0);
            this.bpTable.Controls.Add(this.bpUnit, 2, 2);
            this.bpTable.Location = new System.Drawing.Point(0, 548);
            this.bpTable.Margin = new System.Windows.Forms.Padding(0);
            this.bpTable.Name = "bpTable";
            this.bpTable.RowCount = 3;
            this.bpTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.bpTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bpTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.bpTable.Size = new System.Drawing.Size(377, 265);
            this.bpTable.TabIndex = 119;
            // 
            // bpButton
            // 
            this.bpButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bpButton.BackColor = System.Drawing.Color.SeaGreen;
            this.bpButton.BackgroundImage = global::AlvaZo.Properties.Resources.bp_start_32;
            this.bpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bpButton.FlatAppearance.BorderSize = 0;
            this.bpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bpButton.ForeColor = System.Drawing.Color.White;
            this.bpButton.Location = new System.Drawing.Point(263, 4);
            this.bpButton.Name = "bpButton";
            this.bpButton.Size = new System.Drawing.Size(32, 32);
            this.bpButton.TabIndex = 77;
            this.bpButton.UseVisualStyleBackColor = false;
            this.bpButton.Click += new System.EventHandler(this.wvsmBpButton_Click);
            // 
            // bpChart
            // 
            this.bpChart.BackColor = System.Drawing.Color.Black;
            chartArea2.AxisX.Interval = 20D;
            chartArea2.AxisX.IsLabelAutoFit = false;
            chartArea2.AxisX.IsReversed = true;
            chartArea2.AxisX.LabelStyle.Enabled = false;
            chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea2.AxisX.LogarithmBase = 2D;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea2.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea2.AxisX.MajorTickMark.Size = 2F;
            chartArea2.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea2.AxisX.Maximum = 80D;
            chartArea2.AxisX.Minimum = 0D;
            chartArea2.AxisX.MinorGrid.Enabled = true;
            chartArea2.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea2.AxisY.IsStartedFromZero = false;
            chartArea2.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.25F);
            chartArea2.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisY.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea2.AxisY.LogarithmBase = 2D;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea2.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea2.AxisY.MajorTickMark.Size = 2F;
            chartArea2.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea2.AxisY.MinorGrid.Enabled = true;
            chartArea2.AxisY.MinorGrid.Interval = double.NaN;
            chartArea2.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea2.AxisY.ScaleView.Zoomable = false;
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea2.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            chartArea2.BorderColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea2.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea2.Name = "Trend";
            this.bpChart.ChartAreas.Add(chartArea2);
            this.bpChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpChart.Location = new System.Drawing.Point(0, 0);
            this.bpChart.Margin = new System.Windows.Forms.Padding(0);
            this.bpChart.Name = "bpChart";
            this.bpChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            this.bpTable.SetRowSpan(this.bpChart, 3);
            series3.BorderWidth = 2;
            series3.ChartArea = "Trend";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Color = System.Drawing.Color.White;
            series3.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series3.IsVisibleInLegend = false;
            series3.LabelForeColor = System.Drawing.Color.White;
            series3.Name = "Trend1";
            series4.BorderWidth = 2;
            series4.ChartArea = "Trend";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.White;
            series4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series4.IsVisibleInLegend = false;
            series4.LabelForeColor = System.Drawing.Color.White;
            series4.Name = "Trend2";
            series5.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            series5.ChartArea = "Trend";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.White;
            series5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series5.LabelForeColor = System.Drawing.Color.White;
            series5.Name = "Trend3";
            this.bpChart.Series.Add(series3);
            this.bpChart.Series.Add(series4);
            this.bpChart.Series.Add(series5);
            this.bpChart.Size = new System.Drawing.Size(246, 265);
            this.bpChart.TabIndex = 76;
            this.bpChart.Text = "chart1";
            this.bpChart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(ReloadTrends);
            // 
            // bpSubTableLayout
            // 
            this.bpSubTableLayout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bpSubTableLayout.ColumnCount = 2;
            this.bpTable.SetColumnSpan(this.bpSubTableLayout, 2);
            this.bpSubTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bpSubTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.bpSubTableLayout.Controls.Add(this.bpMapLabel, 0, 2);
            this.bpSubTableLayout.Controls.Add(this.bpSysLabel, 0, 0);
            this.bpSubTableLayout.Controls.Add(this.bpDiaLabel, 0, 1);
            this.bpSubTableLayout.Controls.Add(this.bpSysTitle, 1, 0);
            this.bpSubTableLayout.Controls.Add(this.bpDiaTitle, 1, 1);
            this.bpSubTableLayout.Controls.Add(this.bpMapTitle, 1, 2);
            this.bpSubTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpSubTableLayout.Location = new System.Drawing.Point(249, 43);
            this.bpSubTableLayout.Name = "bpSubTableLayout";
            this.bpSubTableLayout.RowCount = 3;
            this.bpSubTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.bpSubTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.bpSubTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.bpSubTableLayout.Size = new System.Drawing.Size(125, 179);
            this.bpSubTableLayout.TabIndex = 74;
            // 
            // bpMapLabel
            // 
            this.bpMapLabel.AutoSize = true;
            this.bpMapLabel.BackColor = System.Drawing.Color.Transparent;
            this.bpMapLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpMapLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bpMapLabel.ForeColor = System.Drawing.Color.Yellow;
            this.bpMapLabel.Location = new System.Drawing.Point(0, 118);
            this.bpMapLabel.Margin = new System.Windows.Forms.Padding(0);
            this.bpMapLabel.Name = "bpMapLabel";
            this.bpMapLabel.Size = new System.Drawing.Size(90, 61);
            this.bpMapLabel.TabIndex = 75;
            this.bpMapLabel.Text = "---";
            this.bpMapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bpSysLabel
            // 
            this.bpSysLabel.AutoSize = true;
            this.bpSysLabel.BackColor = System.Drawing.Color.Transparent;
            this.bpSysLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpSysLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bpSysLabel.ForeColor = System.Drawing.Color.Yellow;
            this.bpSysLabel.Location = new System.Drawing.Point(0, 0);
            this.bpSysLabel.Margin = new System.Windows.Forms.Padding(0);
            this.bpSysLabel.Name = "bpSysLabel";
            this.bpSysLabel.Size = new System.Drawing.Size(90, 59);
            this.bpSysLabel.TabIndex = 73;
            this.bpSysLabel.Text = "---";
            this.bpSysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bpDiaLabel
            // 
            this.bpDiaLabel.AutoSize = true;
            this.bpDiaLabel.BackColor = System.Drawing.Color.Transparent;
            this.bpDiaLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpDiaLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bpDiaLabel.ForeColor = System.Drawing.Color.Yellow;
            this.bpDiaLabel.Location = new System.Drawing.Point(0, 59);
            this.bpDiaLabel.Margin = new System.Windows.Forms.Padding(0);
            this.bpDiaLabel.Name = "bpDiaLabel";
            this.bpDiaLabel.Size = new System.Drawing.Size(90, 59);
            this.bpDiaLabel.TabIndex = 74;
            this.bpDiaLabel.Text = "---";
            this.bpDiaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bpArrow
            // 
            this.bpArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bpArrow.BackgroundImage")));
            this.bpArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bpArrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpArrow.ErrorImage = null;
            this.bpArrow.Image = ((System.Drawing.Image)(resources.GetObject("bpArrow.Image")));
            this.bpArrow.InitialImage = null;
            this.bpArrow.Location = new System.Drawing.Point(246, 225);
            this.bpArrow.Margin = new System.Windows.Forms.Padding(0);
            this.bpArrow.Name = "bpArrow";
            this.bpArrow.Size = new System.Drawing.Size(66, 40);
            this.bpArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bpArrow.TabIndex = 63;
            this.bpArrow.TabStop = false;
            // 
            // spo2Table
            // 
            this.spo2Table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spo2Table.BackColor = System.Drawing.Color.Black;
            this.spo2Table.ColumnCount = 3;
            this.spo2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.spo2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.spo2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.spo2Table.Controls.Add(this.spo2Chart, 0, 0);
            this.spo2Table.Controls.Add(this.spo2Label, 1, 1);
            this.spo2Table.Controls.Add(this.spo2Title, 1, 0);
            this.spo2Table.Controls.Add(this.spo2Arrow, 1, 2);
            this.spo2Table.Controls.Add(this.spo2Unit, 2, 2);
            this.spo2Table.Location = new System.Drawing.Point(0, 0);
            this.spo2Table.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Table.Name = "spo2Table";
            this.spo2Table.RowCount = 3;
            this.spo2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.spo2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.spo2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.spo2Table.Size = new System.Drawing.Size(377, 265);
            this.spo2Table.TabIndex = 117;
            // 
            // spo2Chart
            // 
            this.spo2Chart.BackColor = System.Drawing.Color.Black;
            chartArea3.AxisX.Interval = 20D;
            chartArea3.AxisX.IsLabelAutoFit = false;
            chartArea3.AxisX.IsReversed = true;
            chartArea3.AxisX.LabelStyle.Enabled = false;
            chartArea3.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea3.AxisX.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea3.AxisX.LogarithmBase = 2D;
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea3.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea3.AxisX.MajorTickMark.Size = 2F;
            chartArea3.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea3.AxisX.Maximum = 80D;
            chartArea3.AxisX.Minimum = 0D;
            chartArea3.AxisX.MinorGrid.Enabled = true;
            chartArea3.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea3.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea3.AxisY.IsStartedFromZero = false;
            chartArea3.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea3.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.25F);
            chartArea3.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea3.AxisY.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea3.AxisY.LogarithmBase = 2D;
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea3.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea3.AxisY.MajorTickMark.Size = 2F;
            chartArea3.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea3.AxisY.MinorGrid.Enabled = true;
            chartArea3.AxisY.MinorGrid.Interval = double.NaN;
            chartArea3.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea3.AxisY.ScaleBreakStyle.LineColor = System.Drawing.Color.FromArgb(25, 25, 25);
            chartArea3.AxisY.ScaleBreakStyle.StartFromZero = System.Windows.Forms.DataVisualization.Charting.StartFromZero.Yes;
            chartArea3.AxisY.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea3.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            chartArea3.BorderColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea3.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea3.Name = "Trend";
            this.spo2Chart.ChartAreas.Add(chartArea3);
            this.spo2Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spo2Chart.Location = new System.Drawing.Point(0, 0);
            this.spo2Chart.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Chart.Name = "spo2Chart";
            this.spo2Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            this.spo2Table.SetRowSpan(this.spo2Chart, 3);
            series6.BorderWidth = 2;
            series6.ChartArea = "Trend";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series6.Color = System.Drawing.Color.White;
            series6.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series6.IsVisibleInLegend = false;
            series6.LabelForeColor = System.Drawing.Color.White;
            series6.Name = "Trend";
            series7.ChartArea = "Trend";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Name = "Helper";
            this.spo2Chart.Series.Add(series6);
            this.spo2Chart.Series.Add(series7);
            this.spo2Chart.Size = new System.Drawing.Size(246, 265);
            this.spo2Chart.TabIndex = 39;
            this.spo2Chart.Text = "chart1";
            this.spo2Chart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(ReloadTrends);
            // 
            // spo2Label
            // 
            this.spo2Label.AutoSize = true;
            this.spo2Label.BackColor = System.Drawing.Color.Transparent;
            this.spo2Table.SetColumnSpan(this.spo2Label, 2);
            this.spo2Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spo2Label.Font = new System.Drawing.Font("Verdana", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spo2Label.ForeColor = System.Drawing.Color.Yellow;
            this.spo2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.spo2Label.Location = new System.Drawing.Point(246, 66);
            this.spo2Label.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Label.Name = "spo2Label";
            this.spo2Label.Size = new System.Drawing.Size(131, 132);
            this.spo2Label.TabIndex = 21;
            this.spo2Label.Text = "---";
            this.spo2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // spo2Arrow
            // 
            this.spo2Arrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spo2Arrow.BackgroundImage")));
            this.spo2Arrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.spo2Arrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spo2Arrow.ErrorImage = null;
            this.spo2Arrow.Image = ((System.Drawing.Image)(resources.GetObject("spo2Arrow.Image")));
            this.spo2Arrow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.spo2Arrow.InitialImage = null;
            this.spo2Arrow.Location = new System.Drawing.Point(246, 198);
            this.spo2Arrow.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Arrow.Name = "spo2Arrow";
            this.spo2Arrow.Size = new System.Drawing.Size(66, 67);
            this.spo2Arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.spo2Arrow.TabIndex = 16;
            this.spo2Arrow.TabStop = false;
            // 
            // prTable
            // 
            this.prTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prTable.BackColor = System.Drawing.Color.Black;
            this.prTable.ColumnCount = 3;
            this.prTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.prTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.prTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.prTable.Controls.Add(this.prChart, 0, 0);
            this.prTable.Controls.Add(this.prLabel, 1, 1);
            this.prTable.Controls.Add(this.prArrow, 1, 2);
            this.prTable.Controls.Add(this.prTitle, 1, 0);
            this.prTable.Controls.Add(this.prUnit, 2, 2);
            this.prTable.Cursor = System.Windows.Forms.Cursors.Default;
            this.prTable.Location = new System.Drawing.Point(0, 274);
            this.prTable.Margin = new System.Windows.Forms.Padding(0);
            this.prTable.Name = "prTable";
            this.prTable.RowCount = 3;
            this.prTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.prTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.prTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.prTable.Size = new System.Drawing.Size(377, 265);
            this.prTable.TabIndex = 118;
            // 
            // prChart
            // 
            this.prChart.BackColor = System.Drawing.Color.Black;
            chartArea4.AxisX.Interval = 20D;
            chartArea4.AxisX.IsLabelAutoFit = false;
            chartArea4.AxisX.IsReversed = true;
            chartArea4.AxisX.LabelStyle.Enabled = false;
            chartArea4.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea4.AxisX.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea4.AxisX.LogarithmBase = 2D;
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea4.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea4.AxisX.MajorTickMark.Size = 2F;
            chartArea4.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea4.AxisX.Maximum = 80D;
            chartArea4.AxisX.Minimum = 0D;
            chartArea4.AxisX.MinorGrid.Enabled = true;
            chartArea4.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea4.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea4.AxisY.IsStartedFromZero = false;
            chartArea4.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea4.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.25F);
            chartArea4.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea4.AxisY.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea4.AxisY.LogarithmBase = 2D;
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea4.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea4.AxisY.MajorTickMark.Size = 2F;
            chartArea4.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea4.AxisY.MinorGrid.Enabled = true;
            chartArea4.AxisY.MinorGrid.Interval = double.NaN;
            chartArea4.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea4.AxisY.ScaleView.Zoomable = false;
            chartArea4.AxisY.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea4.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            chartArea4.BorderColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea4.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea4.Name = "Trend";
            this.prChart.ChartAreas.Add(chartArea4);
            this.prChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prChart.Location = new System.Drawing.Point(0, 0);
            this.prChart.Margin = new System.Windows.Forms.Padding(0);
            this.prChart.Name = "prChart";
            this.prChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            this.prTable.SetRowSpan(this.prChart, 3);
            series8.BorderWidth = 2;
            series8.ChartArea = "Trend";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series8.Color = System.Drawing.Color.White;
            series8.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series8.IsVisibleInLegend = false;
            series8.LabelForeColor = System.Drawing.Color.White;
            series8.Name = "Trend";
            this.prChart.Series.Add(series8);
            this.prChart.Size = new System.Drawing.Size(246, 265);
            this.prChart.TabIndex = 38;
            this.prChart.Text = "chart1";
            this.prChart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(ReloadTrends);
            // 
            // prLabel
            // 
            this.prLabel.AutoSize = true;
            this.prLabel.BackColor = System.Drawing.Color.Transparent;
            this.prTable.SetColumnSpan(this.prLabel, 2);
            this.prLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prLabel.Font = new System.Drawing.Font("Verdana", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prLabel.ForeColor = System.Drawing.Color.Yellow;
            this.prLabel.Location = new System.Drawing.Point(246, 66);
            this.prLabel.Margin = new System.Windows.Forms.Padding(0);
            this.prLabel.Name = "prLabel";
            this.prLabel.Size = new System.Drawing.Size(131, 132);
            this.prLabel.TabIndex = 37;
            this.prLabel.Text = "---";
            this.prLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prArrow
            // 
            this.prArrow.BackgroundImage = global::AlvaZo.Properties.Resources.trend_arrow_right_32;
            this.prArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.prArrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prArrow.ErrorImage = null;
            this.prArrow.Image = ((System.Drawing.Image)(resources.GetObject("prArrow.Image")));
            this.prArrow.InitialImage = null;
            this.prArrow.Location = new System.Drawing.Point(246, 198);
            this.prArrow.Margin = new System.Windows.Forms.Padding(0);
            this.prArrow.Name = "prArrow";
            this.prArrow.Size = new System.Drawing.Size(66, 67);
            this.prArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.prArrow.TabIndex = 31;
            this.prArrow.TabStop = false;
            // 
            // miniCapTrends
            // 
            this.miniCapTrends.AutoScroll = true;
            this.miniCapTrends.Controls.Add(this.respTable);
            this.miniCapTrends.Controls.Add(this.fico2Table);
            this.miniCapTrends.Controls.Add(this.etco2Table);
            this.miniCapTrends.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miniCapTrends.Location = new System.Drawing.Point(354, 0);
            this.miniCapTrends.Margin = new System.Windows.Forms.Padding(0);
            this.miniCapTrends.Name = "miniCapTrends";
            this.miniCapTrends.Size = new System.Drawing.Size(354, 830);
            this.miniCapTrends.TabIndex = 84;
            // 
            // respTable
            // 
            this.respTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.respTable.BackColor = System.Drawing.Color.Black;
            this.respTable.ColumnCount = 3;
            this.respTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.respTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.respTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.respTable.Controls.Add(this.respChart, 0, 0);
            this.respTable.Controls.Add(this.respLabel, 1, 1);
            this.respTable.Controls.Add(this.respArrow, 1, 2);
            this.respTable.Controls.Add(this.respTitle, 1, 0);
            this.respTable.Controls.Add(this.respUnit, 2, 2);
            this.respTable.Location = new System.Drawing.Point(0, 548);
            this.respTable.Margin = new System.Windows.Forms.Padding(0);
            this.respTable.Name = "respTable";
            this.respTable.RowCount = 3;
            this.respTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.respTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.respTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.respTable.Size = new System.Drawing.Size(382, 265);
            this.respTable.TabIndex = 118;
            // 
            // respChart
            // 
            this.respChart.BackColor = System.Drawing.Color.Black;
            chartArea5.AxisX.Interval = 20D;
            chartArea5.AxisX.IsLabelAutoFit = false;
            chartArea5.AxisX.IsReversed = true;
            chartArea5.AxisX.LabelStyle.Enabled = false;
            chartArea5.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea5.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea5.AxisX.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea5.AxisX.LogarithmBase = 2D;
            chartArea5.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea5.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea5.AxisX.MajorTickMark.Size = 2F;
            chartArea5.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea5.AxisX.Maximum = 80D;
            chartArea5.AxisX.Minimum = 0D;
            chartArea5.AxisX.MinorGrid.Enabled = true;
            chartArea5.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea5.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea5.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea5.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea5.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.25F);
            chartArea5.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea5.AxisY.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea5.AxisY.LogarithmBase = 2D;
            chartArea5.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea5.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea5.AxisY.MajorTickMark.Size = 2F;
            chartArea5.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea5.AxisY.MinorGrid.Enabled = true;
            chartArea5.AxisY.MinorGrid.Interval = double.NaN;
            chartArea5.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea5.AxisY.ScaleView.Zoomable = false;
            chartArea5.AxisY.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea5.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea5.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            chartArea5.BorderColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea5.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea5.Name = "Trend";
            this.respChart.ChartAreas.Add(chartArea5);
            this.respChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respChart.Location = new System.Drawing.Point(0, 0);
            this.respChart.Margin = new System.Windows.Forms.Padding(0);
            this.respChart.Name = "respChart";
            this.respChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            this.respTable.SetRowSpan(this.respChart, 3);
            series9.BorderWidth = 2;
            series9.ChartArea = "Trend";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series9.Color = System.Drawing.Color.White;
            series9.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series9.IsVisibleInLegend = false;
            series9.LabelForeColor = System.Drawing.Color.White;
            series9.Name = "Trend";
            this.respChart.Series.Add(series9);
            this.respChart.Size = new System.Drawing.Size(251, 265);
            this.respChart.TabIndex = 39;
            this.respChart.Text = "chart1";
            this.respChart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(ReloadTrends);
            // 
            // respLabel
            // 
            this.respLabel.AutoSize = true;
            this.respLabel.BackColor = System.Drawing.Color.Transparent;
            this.respTable.SetColumnSpan(this.respLabel, 2);
            this.respLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respLabel.Font = new System.Drawing.Font("Verdana", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.respLabel.ForeColor = System.Drawing.Color.Yellow;
            this.respLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.respLabel.Location = new System.Drawing.Point(251, 66);
            this.respLabel.Margin = new System.Windows.Forms.Padding(0);
            this.respLabel.Name = "respLabel";
            this.respLabel.Size = new System.Drawing.Size(131, 132);
            this.respLabel.TabIndex = 21;
            this.respLabel.Text = "---";
            this.respLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // respArrow
            // 
            this.respArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("respArrow.BackgroundImage")));
            this.respArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.respArrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respArrow.ErrorImage = null;
            this.respArrow.Image = ((System.Drawing.Image)(resources.GetObject("respArrow.Image")));
            this.respArrow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.respArrow.InitialImage = null;
            this.respArrow.Location = new System.Drawing.Point(251, 198);
            this.respArrow.Margin = new System.Windows.Forms.Padding(0);
            this.respArrow.Name = "respArrow";
            this.respArrow.Size = new System.Drawing.Size(66, 67);
            this.respArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.respArrow.TabIndex = 16;
            this.respArrow.TabStop = false;
            // 
            // fico2Table
            // 
            this.fico2Table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fico2Table.BackColor = System.Drawing.Color.Black;
            this.fico2Table.ColumnCount = 3;
            this.fico2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fico2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.fico2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.fico2Table.Controls.Add(this.fico2Chart, 0, 0);
            this.fico2Table.Controls.Add(this.fico2Title, 1, 0);
            this.fico2Table.Controls.Add(this.fico2Unit, 2, 2);
            this.fico2Table.Controls.Add(this.fico2Label, 1, 1);
            this.fico2Table.Controls.Add(this.fico2Arrow, 1, 2);
            this.fico2Table.Location = new System.Drawing.Point(0, 274);
            this.fico2Table.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Table.Name = "fico2Table";
            this.fico2Table.RowCount = 3;
            this.fico2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.fico2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.fico2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.fico2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.fico2Table.Size = new System.Drawing.Size(382, 265);
            this.fico2Table.TabIndex = 126;
            // 
            // fico2Chart
            // 
            this.fico2Chart.BackColor = System.Drawing.Color.Black;
            chartArea6.AxisX.Interval = 20D;
            chartArea6.AxisX.IsLabelAutoFit = false;
            chartArea6.AxisX.IsReversed = true;
            chartArea6.AxisX.LabelStyle.Enabled = false;
            chartArea6.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea6.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea6.AxisX.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea6.AxisX.LogarithmBase = 2D;
            chartArea6.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea6.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea6.AxisX.MajorTickMark.Size = 2F;
            chartArea6.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea6.AxisX.Maximum = 80D;
            chartArea6.AxisX.Minimum = 0D;
            chartArea6.AxisX.MinorGrid.Enabled = true;
            chartArea6.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea6.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea6.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea6.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea6.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.25F);
            chartArea6.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea6.AxisY.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea6.AxisY.LogarithmBase = 2D;
            chartArea6.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea6.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea6.AxisY.MajorTickMark.Size = 2F;
            chartArea6.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea6.AxisY.MinorGrid.Enabled = true;
            chartArea6.AxisY.MinorGrid.Interval = double.NaN;
            chartArea6.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea6.AxisY.ScaleView.Zoomable = false;
            chartArea6.AxisY.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea6.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea6.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            chartArea6.BorderColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea6.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea6.Name = "Trend";
            this.fico2Chart.ChartAreas.Add(chartArea6);
            this.fico2Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fico2Chart.Location = new System.Drawing.Point(0, 0);
            this.fico2Chart.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Chart.Name = "fico2Chart";
            this.fico2Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            this.fico2Table.SetRowSpan(this.fico2Chart, 3);
            series10.BorderWidth = 2;
            series10.ChartArea = "Trend";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series10.Color = System.Drawing.Color.White;
            series10.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series10.IsVisibleInLegend = false;
            series10.LabelForeColor = System.Drawing.Color.White;
            series10.Name = "Trend";
            this.fico2Chart.Series.Add(series10);
            this.fico2Chart.Size = new System.Drawing.Size(251, 265);
            this.fico2Chart.TabIndex = 80;
            this.fico2Chart.Text = "chart1";
            this.fico2Chart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(ReloadTrends);
            // 
            // fico2Unit
            // 
            this.fico2Unit.AutoSize = true;
            this.fico2Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fico2Unit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fico2Unit.Location = new System.Drawing.Point(317, 198);
            this.fico2Unit.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Unit.Name = "fico2Unit";
            this.fico2Unit.Size = new System.Drawing.Size(65, 67);
            this.fico2Unit.TabIndex = 19;
            this.fico2Unit.Text = "mmHg";
            this.fico2Unit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // fico2Label
            // 
            this.fico2Label.AutoSize = true;
            this.fico2Label.BackColor = System.Drawing.Color.Transparent;
            this.fico2Table.SetColumnSpan(this.fico2Label, 2);
            this.fico2Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fico2Label.Font = new System.Drawing.Font("Verdana", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fico2Label.ForeColor = System.Drawing.Color.Yellow;
            this.fico2Label.Location = new System.Drawing.Point(251, 66);
            this.fico2Label.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Label.Name = "fico2Label";
            this.fico2Label.Size = new System.Drawing.Size(131, 132);
            this.fico2Label.TabIndex = 21;
            this.fico2Label.Text = "---";
            this.fico2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fico2Arrow
            // 
            this.fico2Arrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fico2Arrow.BackgroundImage")));
            this.fico2Arrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.fico2Arrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fico2Arrow.ErrorImage = null;
            this.fico2Arrow.Image = ((System.Drawing.Image)(resources.GetObject("fico2Arrow.Image")));
            this.fico2Arrow.InitialImage = null;
            this.fico2Arrow.Location = new System.Drawing.Point(251, 198);
            this.fico2Arrow.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Arrow.Name = "fico2Arrow";
            this.fico2Arrow.Size = new System.Drawing.Size(66, 67);
            this.fico2Arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.fico2Arrow.TabIndex = 16;
            this.fico2Arrow.TabStop = false;
            // 
            // etco2Table
            // 
            this.etco2Table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.etco2Table.BackColor = System.Drawing.Color.Black;
            this.etco2Table.ColumnCount = 3;
            this.etco2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.etco2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.etco2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.etco2Table.Controls.Add(this.etco2Chart, 0, 0);
            this.etco2Table.Controls.Add(this.etco2Title, 1, 0);
            this.etco2Table.Controls.Add(this.etco2Unit, 2, 2);
            this.etco2Table.Controls.Add(this.etco2Label, 1, 1);
            this.etco2Table.Controls.Add(this.etco2Arrow, 1, 2);
            this.etco2Table.Location = new System.Drawing.Point(0, 0);
            this.etco2Table.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Table.Name = "etco2Table";
            this.etco2Table.RowCount = 3;
            this.etco2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.etco2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.etco2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.etco2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.etco2Table.Size = new System.Drawing.Size(382, 265);
            this.etco2Table.TabIndex = 125;
            // 
            // etco2Chart
            // 
            this.etco2Chart.BackColor = System.Drawing.Color.Black;
            chartArea7.AxisX.Interval = 20D;
            chartArea7.AxisX.IsLabelAutoFit = false;
            chartArea7.AxisX.IsReversed = true;
            chartArea7.AxisX.LabelStyle.Enabled = false;
            chartArea7.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea7.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea7.AxisX.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea7.AxisX.LogarithmBase = 2D;
            chartArea7.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea7.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea7.AxisX.MajorTickMark.Size = 2F;
            chartArea7.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea7.AxisX.Maximum = 80D;
            chartArea7.AxisX.Minimum = 0D;
            chartArea7.AxisX.MinorGrid.Enabled = true;
            chartArea7.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea7.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea7.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea7.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea7.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.25F);
            chartArea7.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea7.AxisY.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea7.AxisY.LogarithmBase = 2D;
            chartArea7.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea7.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea7.AxisY.MajorTickMark.Size = 2F;
            chartArea7.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea7.AxisY.MinorGrid.Enabled = true;
            chartArea7.AxisY.MinorGrid.Interval = double.NaN;
            chartArea7.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea7.AxisY.ScaleView.Zoomable = false;
            chartArea7.AxisY.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea7.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea7.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            chartArea7.BorderColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea7.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea7.Name = "Trend";
            this.etco2Chart.ChartAreas.Add(chartArea7);
            this.etco2Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Chart.Location = new System.Drawing.Point(0, 0);
            this.etco2Chart.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Chart.Name = "etco2Chart";
            this.etco2Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            this.etco2Table.SetRowSpan(this.etco2Chart, 3);
            series11.BorderWidth = 2;
            series11.ChartArea = "Trend";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series11.Color = System.Drawing.Color.White;
            series11.CustomProperties = "LineTension=0.2";
            series11.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series11.IsVisibleInLegend = false;
            series11.LabelForeColor = System.Drawing.Color.White;
            series11.Name = "Trend";
            series11.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.etco2Chart.Series.Add(series11);
            this.etco2Chart.Size = new System.Drawing.Size(251, 265);
            this.etco2Chart.TabIndex = 80;
            this.etco2Chart.Text = "chart1";
            this.etco2Chart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(ReloadTrends);
            // 
            // etco2Unit
            // 
            this.etco2Unit.AutoSize = true;
            this.etco2Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Unit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.etco2Unit.Location = new System.Drawing.Point(317, 198);
            this.etco2Unit.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Unit.Name = "etco2Unit";
            this.etco2Unit.Size = new System.Drawing.Size(65, 67);
            this.etco2Unit.TabIndex = 19;
            this.etco2Unit.Text = "mmHg";
            this.etco2Unit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // etco2Label
            // 
            this.etco2Label.AutoSize = true;
            this.etco2Label.BackColor = System.Drawing.Color.Transparent;
            this.etco2Table.SetColumnSpan(this.etco2Label, 2);
            this.etco2Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Label.Font = new System.Drawing.Font("Verdana", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.etco2Label.ForeColor = System.Drawing.Color.Yellow;
            this.etco2Label.Location = new System.Drawing.Point(251, 66);
            this.etco2Label.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Label.Name = "etco2Label";
            this.etco2Label.Size = new System.Drawing.Size(131, 132);
            this.etco2Label.TabIndex = 21;
            this.etco2Label.Text = "---";
            this.etco2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // etco2Arrow
            // 
            this.etco2Arrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("etco2Arrow.BackgroundImage")));
            this.etco2Arrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.etco2Arrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Arrow.ErrorImage = null;
            this.etco2Arrow.Image = ((System.Drawing.Image)(resources.GetObject("etco2Arrow.Image")));
            this.etco2Arrow.InitialImage = null;
            this.etco2Arrow.Location = new System.Drawing.Point(251, 198);
            this.etco2Arrow.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Arrow.Name = "etco2Arrow";
            this.etco2Arrow.Size = new System.Drawing.Size(66, 67);
            this.etco2Arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.etco2Arrow.TabIndex = 16;
            this.etco2Arrow.TabStop = false;
            // 
            // leftTrendLabel
            // 
            this.leftTrendLabel.AutoSize = true;
            this.leftTrendLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.leftTrendLabel.Font = new System.Drawing.Font("Verdana", 7F);
            this.leftTrendLabel.ForeColor = System.Drawing.Color.White;
            this.leftTrendLabel.Location = new System.Drawing.Point(141, 845);
            this.leftTrendLabel.Margin = new System.Windows.Forms.Padding(0);
            this.leftTrendLabel.Name = "leftTrendLabel";
            this.leftTrendLabel.Size = new System.Drawing.Size(36, 15);
            this.leftTrendLabel.TabIndex = 10;
            this.leftTrendLabel.Text = "-0:40";
            this.leftTrendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rightTrendLabel
            // 
            this.rightTrendLabel.AutoSize = true;
            this.rightTrendLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.rightTrendLabel.Font = new System.Drawing.Font("Verdana", 7F);
            this.rightTrendLabel.ForeColor = System.Drawing.Color.White;
            this.rightTrendLabel.Location = new System.Drawing.Point(531, 845);
            this.rightTrendLabel.Margin = new System.Windows.Forms.Padding(0);
            this.rightTrendLabel.Name = "rightTrendLabel";
            this.rightTrendLabel.Size = new System.Drawing.Size(36, 15);
            this.rightTrendLabel.TabIndex = 12;
            this.rightTrendLabel.Text = "-0:00";
            this.rightTrendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rightPanel
            // 
            this.rightPanel.AutoScroll = true;
            this.rightPanel.Controls.Add(this.wavesBaseTableLayout);
            this.rightPanel.Controls.Add(this.gcsRespTempTableLayout);
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightPanel.Location = new System.Drawing.Point(720, 161);
            this.rightPanel.Margin = new System.Windows.Forms.Padding(4);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(709, 860);
            this.rightPanel.TabIndex = 87;
            // 
            // wavesBaseTableLayout
            // 
            this.wavesBaseTableLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wavesBaseTableLayout.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.wavesBaseTableLayout.ColumnCount = 3;
            this.wavesBaseTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.wavesBaseTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.wavesBaseTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.wavesBaseTableLayout.Controls.Add(this.wavesTabsTableLayout, 0, 0);
            this.wavesBaseTableLayout.Controls.Add(this.waveformScrollBar, 1, 2);
            this.wavesBaseTableLayout.Controls.Add(this.leftWaveformLabel, 0, 2);
            this.wavesBaseTableLayout.Controls.Add(this.rightWaveformLabel, 2, 2);
            this.wavesBaseTableLayout.Controls.Add(this.wavesSplitTableLayout, 0, 1);
            this.wavesBaseTableLayout.Location = new System.Drawing.Point(0, 0);
            this.wavesBaseTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.wavesBaseTableLayout.Name = "wavesBaseTableLayout";
            this.wavesBaseTableLayout.RowCount = 3;
            this.wavesBaseTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.wavesBaseTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.wavesBaseTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.wavesBaseTableLayout.Size = new System.Drawing.Size(735, 660);
            this.wavesBaseTableLayout.TabIndex = 86;
            this.wavesBaseTableLayout.Tag = "";
            // 
            // wavesTabsTableLayout
            // 
            this.wavesTabsTableLayout.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.wavesTabsTableLayout.ColumnCount = 3;
            this.wavesBaseTableLayout.SetColumnSpan(this.wavesTabsTableLayout, 3);
            this.wavesTabsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.wavesTabsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.wavesTabsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.wavesTabsTableLayout.Controls.Add(this.wavesMiniCapTab, 2, 0);
            this.wavesTabsTableLayout.Controls.Add(this.label4, 0, 0);
            this.wavesTabsTableLayout.Controls.Add(this.wavesWvsmTab, 1, 0);
            this.wavesTabsTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wavesTabsTableLayout.Location = new System.Drawing.Point(0, 0);
            this.wavesTabsTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.wavesTabsTableLayout.Name = "wavesTabsTableLayout";
            this.wavesTabsTableLayout.RowCount = 1;
            this.wavesTabsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.wavesTabsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.wavesTabsTableLayout.Size = new System.Drawing.Size(735, 15);
            this.wavesTabsTableLayout.TabIndex = 82;
            // 
            // wavesMiniCapTab
            // 
            this.wavesMiniCapTab.AutoSize = true;
            this.wavesMiniCapTab.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.wavesMiniCapTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wavesMiniCapTab.Enabled = false;
            this.wavesMiniCapTab.Font = new System.Drawing.Font("Verdana", 7.5F, System.Drawing.FontStyle.Bold);
            this.wavesMiniCapTab.ForeColor = System.Drawing.Color.FromArgb(105, 126, 121);
            this.wavesMiniCapTab.Location = new System.Drawing.Point(553, 2);
            this.wavesMiniCapTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.wavesMiniCapTab.Name = "wavesMiniCapTab";
            this.wavesMiniCapTab.Size = new System.Drawing.Size(179, 11);
            this.wavesMiniCapTab.TabIndex = 81;
            this.wavesMiniCapTab.Text = "MINICAP";
            this.wavesMiniCapTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wavesMiniCapTab.Visible = false;
            this.wavesMiniCapTab.Click += new System.EventHandler(this.wavesMiniCapTab_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label4.Size = new System.Drawing.Size(367, 15);
            this.label4.TabIndex = 76;
            this.label4.Text = "WAVEFORMS";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wavesWvsmTab
            // 
            this.wavesWvsmTab.AutoSize = true;
            this.wavesWvsmTab.BackColor = System.Drawing.Color.FromArgb(72, 127, 113);
            this.wavesWvsmTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wavesWvsmTab.Enabled = false;
            this.wavesWvsmTab.Font = new System.Drawing.Font("Verdana", 7.5F, System.Drawing.FontStyle.Bold);
            this.wavesWvsmTab.ForeColor = System.Drawing.Color.White;
            this.wavesWvsmTab.Location = new System.Drawing.Point(370, 2);
            this.wavesWvsmTab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.wavesWvsmTab.Name = "wavesWvsmTab";
            this.wavesWvsmTab.Size = new System.Drawing.Size(177, 11);
            this.wavesWvsmTab.TabIndex = 80;
            this.wavesWvsmTab.Text = "WVSM";
            this.wavesWvsmTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wavesWvsmTab.Visible = false;
            this.wavesWvsmTab.Click += new System.EventHandler(this.wavesWvsmTab_Click);
            // 
            // waveformScrollBar
            // 
            this.waveformScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waveformScrollBar.Location = new System.Drawing.Point(183, 645);
            this.waveformScrollBar.Name = "waveformScrollBar";
            this.waveformScrollBar.Size = new System.Drawing.Size(367, 15);
            this.waveformScrollBar.TabIndex = 60;
            this.waveformScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.waveformScrollBar_Scroll);
            this.waveformScrollBar.ValueChanged += new System.EventHandler(this.waveformScrollBar_ValueChanged);
            // 
            // leftWaveformLabel
            // 
            this.leftWaveformLabel.AutoSize = true;
            this.leftWaveformLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.leftWaveformLabel.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftWaveformLabel.ForeColor = System.Drawing.Color.White;
            this.leftWaveformLabel.Location = new System.Drawing.Point(130, 645);
            this.leftWaveformLabel.Margin = new System.Windows.Forms.Padding(0);
            this.leftWaveformLabel.Name = "leftWaveformLabel";
            this.leftWaveformLabel.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.leftWaveformLabel.Size = new System.Drawing.Size(53, 15);
            this.leftWaveformLabel.TabIndex = 67;
            this.leftWaveformLabel.Text = "-00:00:00";
            this.leftWaveformLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rightWaveformLabel
            // 
            this.rightWaveformLabel.AutoSize = true;
            this.rightWaveformLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.rightWaveformLabel.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightWaveformLabel.ForeColor = System.Drawing.Color.White;
            this.rightWaveformLabel.Location = new System.Drawing.Point(550, 645);
            this.rightWaveformLabel.Margin = new System.Windows.Forms.Padding(0);
            this.rightWaveformLabel.Name = "rightWaveformLabel";
            this.rightWaveformLabel.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.rightWaveformLabel.Size = new System.Drawing.Size(53, 15);
            this.rightWaveformLabel.TabIndex = 66;
            this.rightWaveformLabel.Text = "-00:00:00";
            this.rightWaveformLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wavesSplitTableLayout
            // 
            this.wavesSplitTableLayout.ColumnCount = 2;
            this.wavesBaseTableLayout.SetColumnSpan(this.wavesSplitTableLayout, 3);
            this.wavesSplitTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.wavesSplitTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.wavesSplitTableLayout.Controls.Add(this.capWavesTableLayout, 1, 0);
            this.wavesSplitTableLayout.Controls.Add(this.wvsmWavesTableLayout, 0, 0);
            this.wavesSplitTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wavesSplitTableLayout.Location = new System.Drawing.Point(0, 15);
            this.wavesSplitTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.wavesSplitTableLayout.Name = "wavesSplitTableLayout";
            this.wavesSplitTableLayout.RowCount = 1;
            this.wavesSplitTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.wavesSplitTableLayout.Size = new System.Drawing.Size(735, 630);
            this.wavesSplitTableLayout.TabIndex = 84;
            // 
            // capWavesTableLayout
            // 
            this.capWavesTableLayout.BackColor = System.Drawing.Color.Black;
            this.capWavesTableLayout.ColumnCount = 1;
            this.capWavesTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.capWavesTableLayout.Controls.Add(this.co2Layout, 0, 1);
            this.capWavesTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.capWavesTableLayout.Location = new System.Drawing.Point(367, 0);
            this.capWavesTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.capWavesTableLayout.Name = "capWavesTableLayout";
            this.capWavesTableLayout.RowCount = 3;
            this.capWavesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.capWavesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.capWavesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.capWavesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.capWavesTableLayout.Size = new System.Drawing.Size(368, 630);
            this.capWavesTableLayout.TabIndex = 83;
            // 
            // wvsmWavesTableLayout
            // 
            this.wvsmWavesTableLayout.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.wvsmWavesTableLayout.ColumnCount = 1;
            this.wvsmWavesTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.wvsmWavesTableLayout.Controls.Add(this.plethLayout, 0, 0);
            this.wvsmWavesTableLayout.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.wvsmWavesTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wvsmWavesTableLayout.Location = new System.Drawing.Point(0, 0);
            this.wvsmWavesTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.wvsmWavesTableLayout.Name = "wvsmWavesTableLayout";
            this.wvsmWavesTableLayout.RowCount = 3;
            this.wvsmWavesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.99969F));
            this.wvsmWavesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.wvsmWavesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.00031F));
            this.wvsmWavesTableLayout.Size = new System.Drawing.Size(367, 630);
            this.wvsmWavesTableLayout.TabIndex = 81;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.ecgScaleLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ecgTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.baselineButton, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.zoomOutButton, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.zoomInButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 319);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(361, 308);
            this.tableLayoutPanel1.TabIndex = 101;
            // 
            // ecgScaleLabel
            // 
            this.ecgScaleLabel.AutoSize = true;
            this.ecgScaleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ecgScaleLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.ecgScaleLabel.ForeColor = System.Drawing.Color.White;
            this.ecgScaleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ecgScaleLabel.Location = new System.Drawing.Point(0, 31);
            this.ecgScaleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ecgScaleLabel.Name = "ecgScaleLabel";
            this.ecgScaleLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ecgScaleLabel.Size = new System.Drawing.Size(112, 16);
            this.ecgScaleLabel.TabIndex = 103;
            this.ecgScaleLabel.Text = ".1mV/Tick";
            this.ecgScaleLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baselineButton
            // 
            this.baselineButton.BackColor = System.Drawing.Color.SeaGreen;
            this.baselineButton.BackgroundImage = global::AlvaZo.Properties.Resources.baseline_shift_32;
            this.baselineButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.baselineButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baselineButton.FlatAppearance.BorderSize = 0;
            this.baselineButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.baselineButton.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.baselineButton.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.baselineButton.Location = new System.Drawing.Point(216, 0);
            this.baselineButton.Margin = new System.Windows.Forms.Padding(0);
            this.baselineButton.Name = "baselineButton";
            this.baselineButton.Size = new System.Drawing.Size(32, 31);
            this.baselineButton.TabIndex = 82;
            this.baselineButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.baselineButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.baselineButton.UseVisualStyleBackColor = false;
            this.baselineButton.Click += new System.EventHandler(this.ecgBaselineButton_Click);
            // 
            // zoomOutButton
            // 
            this.zoomOutButton.BackColor = System.Drawing.Color.DodgerBlue;
            this.zoomOutButton.BackgroundImage = global::AlvaZo.Properties.Resources.zoom_out_32;
            this.zoomOutButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.zoomOutButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomOutButton.FlatAppearance.BorderSize = 0;
            this.zoomOutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zoomOutButton.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.zoomOutButton.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.zoomOutButton.Location = new System.Drawing.Point(164, 0);
            this.zoomOutButton.Margin = new System.Windows.Forms.Padding(0);
            this.zoomOutButton.Name = "zoomOutButton";
            this.zoomOutButton.Size = new System.Drawing.Size(32, 31);
            this.zoomOutButton.TabIndex = 81;
            this.zoomOutButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zoomOutButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.zoomOutButton.UseVisualStyleBackColor = false;
            this.zoomOutButton.Click += new System.EventHandler(this.ecgZoomOutButton_Click);
            // 
            // zoomInButton
            // 
            this.zoomInButton.BackColor = System.Drawing.Color.DodgerBlue;
            this.zoomInButton.BackgroundImage = global::AlvaZo.Properties.Resources.zoom_in_32;
            this.zoomInButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.zoomInButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomInButton.FlatAppearance.BorderSize = 0;
            this.zoomInButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zoomInButton.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.zoomInButton.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.zoomInButton.Location = new System.Drawing.Point(112, 0);
            this.zoomInButton.Margin = new System.Windows.Forms.Padding(0);
            this.zoomInButton.Name = "zoomInButton";
            this.zoomInButton.Size = new System.Drawing.Size(32, 31);
            this.zoomInButton.TabIndex = 80;
            this.zoomInButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zoomInButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.zoomInButton.UseVisualStyleBackColor = false;
            this.zoomInButton.Click += new System.EventHandler(this.ecgZoomInButton_Click);
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 9);
            this.panel1.Controls.Add(this.ecgSaturatedLabel);
            this.panel1.Controls.Add(this.ecgPacemakerLabel);
            this.panel1.Controls.Add(this.ecgExtendedLabel);
            this.panel1.Controls.Add(this.ecgChart);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 47);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(361, 261);
            this.panel1.TabIndex = 104;
            // 
            // ecgSaturatedLabel
            // 
            this.ecgSaturatedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ecgSaturatedLabel.AutoSize = true;
            this.ecgSaturatedLabel.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.ecgSaturatedLabel.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ecgSaturatedLabel.ForeColor = System.Drawing.Color.White;
            this.ecgSaturatedLabel.Location = new System.Drawing.Point(106, 238);
            this.ecgSaturatedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ecgSaturatedLabel.Name = "ecgSaturatedLabel";
            this.ecgSaturatedLabel.Size = new System.Drawing.Size(66, 12);
            this.ecgSaturatedLabel.TabIndex = 61;
            this.ecgSaturatedLabel.Text = "SATURATED";
            this.ecgSaturatedLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ecgPacemakerLabel
            // 
            this.ecgPacemakerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ecgPacemakerLabel.AutoSize = true;
            this.ecgPacemakerLabel.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.ecgPacemakerLabel.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ecgPacemakerLabel.ForeColor = System.Drawing.Color.White;
            this.ecgPacemakerLabel.Location = new System.Drawing.Point(25, 238);
            this.ecgPacemakerLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ecgPacemakerLabel.Name = "ecgPacemakerLabel";
            this.ecgPacemakerLabel.Size = new System.Drawing.Size(68, 12);
            this.ecgPacemakerLabel.TabIndex = 62;
            this.ecgPacemakerLabel.Text = "PACEMAKER";
            this.ecgPacemakerLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ecgExtendedLabel
            // 
            this.ecgExtendedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ecgExtendedLabel.AutoSize = true;
            this.ecgExtendedLabel.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.ecgExtendedLabel.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ecgExtendedLabel.ForeColor = System.Drawing.Color.White;
            this.ecgExtendedLabel.Location = new System.Drawing.Point(185, 238);
            this.ecgExtendedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ecgExtendedLabel.Name = "ecgExtendedLabel";
            this.ecgExtendedLabel.Size = new System.Drawing.Size(57, 12);
            this.ecgExtendedLabel.TabIndex = 63;
            this.ecgExtendedLabel.Text = "EXTENDED";
            this.ecgExtendedLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ecgChart
            // 
            this.ecgChart.BackColor = System.Drawing.Color.Black;
            chartArea8.AxisX.Interval = 410D;
            chartArea8.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea8.AxisX.IsLabelAutoFit = false;
            chartArea8.AxisX.LabelStyle.Enabled = false;
            chartArea8.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea8.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea8.AxisX.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea8.AxisX.MajorGrid.Interval = 82D;
            chartArea8.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea8.AxisX.MajorGrid.LineWidth = 2;
            chartArea8.AxisX.MajorTickMark.Interval = 82D;
            chartArea8.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea8.AxisX.MajorTickMark.LineWidth = 2;
            chartArea8.AxisX.MajorTickMark.Size = 2F;
            chartArea8.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea8.AxisX.Maximum = 410D;
            chartArea8.AxisX.Minimum = 0D;
            chartArea8.AxisX.MinorGrid.Enabled = true;
            chartArea8.AxisX.MinorGrid.Interval = 20.5D;
            chartArea8.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea8.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea8.AxisY.Interval = 2D;
            chartArea8.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea8.AxisY.IsLabelAutoFit = false;
            chartArea8.AxisY.IsStartedFromZero = false;
            chartArea8.AxisY.LabelStyle.Enabled = false;
            chartArea8.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea8.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea8.AxisY.MajorGrid.Interval = 25D;
            chartArea8.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea8.AxisY.MajorTickMark.Interval = 25D;
            chartArea8.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea8.AxisY.MajorTickMark.LineWidth = 2;
            chartArea8.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea8.AxisY.Maximum = 100D;
            chartArea8.AxisY.Minimum = 0D;
            chartArea8.AxisY.MinorGrid.Enabled = true;
            chartArea8.AxisY.MinorGrid.Interval = 12.5D;
            chartArea8.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            stripLine2.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            stripLine2.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            stripLine2.IntervalOffset = 25D;
            stripLine2.StripWidth = 0.5D;
            chartArea8.AxisY.StripLines.Add(stripLine2);
            chartArea8.AxisY.TitleAlignment = System.Drawing.StringAlignment.Near;
            chartArea8.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            chartArea8.BorderColor = System.Drawing.Color.White;
            chartArea8.Name = "ECG";
            this.ecgChart.ChartAreas.Add(chartArea8);
            this.ecgChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ecgChart.Location = new System.Drawing.Point(0, 0);
            this.ecgChart.Margin = new System.Windows.Forms.Padding(0);
            this.ecgChart.Name = "ecgChart";
            this.ecgChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            series12.BorderWidth = 2;
            series12.ChartArea = "ECG";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series12.Color = System.Drawing.Color.Lime;
            series12.CustomProperties = "LineTension=0.2";
            series12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series12.IsVisibleInLegend = false;
            series12.LabelForeColor = System.Drawing.Color.White;
            series12.Name = "ECG";
            series12.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series13.ChartArea = "ECG";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series13.Color = System.Drawing.Color.FromArgb(35, 35, 35);
            series13.Name = "Helper";
            series13.Points.Add(dataPoint2);
            this.ecgChart.Series.Add(series12);
            this.ecgChart.Series.Add(series13);
            this.ecgChart.Size = new System.Drawing.Size(361, 261);
            this.ecgChart.TabIndex = 107;
            this.ecgChart.Text = "chart1";
            // 
            // gcsRespTempTableLayout
            // 
            this.gcsRespTempTableLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcsRespTempTableLayout.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.gcsRespTempTableLayout.ColumnCount = 5;
            this.gcsRespTempTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.gcsRespTempTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.gcsRespTempTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.gcsRespTempTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.gcsRespTempTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.gcsRespTempTableLayout.Controls.Add(this.respPanel, 0, 0);
            this.gcsRespTempTableLayout.Controls.Add(this.gcsPanel, 4, 0);
            this.gcsRespTempTableLayout.Controls.Add(this.tempPanel, 2, 0);
            this.gcsRespTempTableLayout.Location = new System.Drawing.Point(0, 673);
            this.gcsRespTempTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.gcsRespTempTableLayout.Name = "gcsRespTempTableLayout";
            this.gcsRespTempTableLayout.RowCount = 1;
            this.gcsRespTempTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.gcsRespTempTableLayout.Size = new System.Drawing.Size(735, 155);
            this.gcsRespTempTableLayout.TabIndex = 80;
            this.gcsRespTempTableLayout.Tag = "";
            // 
            // co2Chart
            // 
            this.co2Chart.BackColor = System.Drawing.Color.Black;
            chartArea9.AxisX.Interval = 20D;
            chartArea9.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea9.AxisX.IsLabelAutoFit = false;
            chartArea9.AxisX.LabelStyle.Enabled = false;
            chartArea9.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea9.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea9.AxisX.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea9.AxisX.MajorGrid.Interval = 10D;
            chartArea9.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea9.AxisX.MajorGrid.LineWidth = 2;
            chartArea9.AxisX.MajorTickMark.Interval = 10D;
            chartArea9.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea9.AxisX.MajorTickMark.LineWidth = 2;
            chartArea9.AxisX.MajorTickMark.Size = 2F;
            chartArea9.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea9.AxisX.Maximum = 50D;
            chartArea9.AxisX.Minimum = 0D;
            chartArea9.AxisX.MinorGrid.Enabled = true;
            chartArea9.AxisX.MinorGrid.Interval = 2.5D;
            chartArea9.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            stripLine1.BackColor = System.Drawing.Color.Gray;
            stripLine1.Interval = 150D;
            stripLine1.StripWidth = 0.5D;
            chartArea9.AxisX.StripLines.Add(stripLine1);
            chartArea9.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea9.AxisY.Interval = 25D;
            chartArea9.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea9.AxisY.IsLabelAutoFit = false;
            chartArea9.AxisY.IsStartedFromZero = false;
            chartArea9.AxisY.LabelStyle.Enabled = false;
            chartArea9.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea9.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea9.AxisY.MajorGrid.Interval = 25D;
            chartArea9.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(75, 75, 75);
            chartArea9.AxisY.MajorTickMark.Interval = 25D;
            chartArea9.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea9.AxisY.MajorTickMark.LineWidth = 2;
            chartArea9.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea9.AxisY.Maximum = 100D;
            chartArea9.AxisY.Minimum = 0D;
            chartArea9.AxisY.MinorGrid.Enabled = true;
            chartArea9.AxisY.MinorGrid.Interval = 12.5D;
            chartArea9.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(50, 50, 50);
            chartArea9.AxisY.TitleAlignment = System.Drawing.StringAlignment.Near;
            chartArea9.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            chartArea9.BorderColor = System.Drawing.Color.White;
            chartArea9.Name = "CO2";
            chartArea9.Position.Auto = false;
            chartArea9.Position.Height = 99F;
            chartArea9.Position.Width = 99F;
            chartArea9.Position.X = 0.5F;
            chartArea9.Position.Y = 0.5F;
            this.co2Chart.ChartAreas.Add(chartArea9);
            this.co2Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2Chart.Location = new System.Drawing.Point(0, 0);
            this.co2Chart.Name = "co2Chart";
            this.co2Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            series14.BorderWidth = 2;
            series14.ChartArea = "CO2";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series14.Color = System.Drawing.Color.Lime;
            series14.CustomProperties = "LineTension=0.2";
            series14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series14.IsVisibleInLegend = false;
            series14.LabelForeColor = System.Drawing.Color.White;
            series14.Name = "CO2";
            series14.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.co2Chart.Series.Add(series14);
            this.co2Chart.Size = new System.Drawing.Size(368, 267);
            this.co2Chart.TabIndex = 108;
            this.co2Chart.Text = "chart1";
            // 
            // WvsmLiveDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.mainTableLayout);
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
            this.Name = "WvsmLiveDataPanel";
            this.Size = new System.Drawing.Size(1433, 1025);
            this.Load += new System.EventHandler(this.WvsmPanel_Load);
            this.respPanel.ResumeLayout(false);
            this.gcsPanel.ResumeLayout(false);
            this.tempPanel.ResumeLayout(false);
            this.co2Layout.ResumeLayout(false);
            this.co2Layout.PerformLayout();
            this.co2Panel.ResumeLayout(false);
            this.co2Panel.PerformLayout();
            this.plethLayout.ResumeLayout(false);
            this.plethLayout.PerformLayout();
            this.plethPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.plethChart)).EndInit();
            this.mainTableLayout.ResumeLayout(false);
            this.infoBackPanel.ResumeLayout(false);
            this.infoBackPanel.PerformLayout();
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batteryPictureBox)).EndInit();
            this.topControlTableLayout.ResumeLayout(false);
            this.trendsBaseTableLayout.ResumeLayout(false);
            this.trendsBaseTableLayout.PerformLayout();
            this.trendTabsTableLayout.ResumeLayout(false);
            this.trendTabsTableLayout.PerformLayout();
            this.trendsSplitTableLayout.ResumeLayout(false);
            this.wvsmTrends.ResumeLayout(false);
            this.bpTable.ResumeLayout(false);
            this.bpTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpChart)).EndInit();
            this.bpSubTableLayout.ResumeLayout(false);
            this.bpSubTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpArrow)).EndInit();
            this.spo2Table.ResumeLayout(false);
            this.spo2Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spo2Chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spo2Arrow)).EndInit();
            this.prTable.ResumeLayout(false);
            this.prTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prArrow)).EndInit();
            this.miniCapTrends.ResumeLayout(false);
            this.respTable.ResumeLayout(false);
            this.respTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.respChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.respArrow)).EndInit();
            this.fico2Table.ResumeLayout(false);
            this.fico2Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fico2Chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fico2Arrow)).EndInit();
            this.etco2Table.ResumeLayout(false);
            this.etco2Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.etco2Chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etco2Arrow)).EndInit();
            this.rightPanel.ResumeLayout(false);
            this.wavesBaseTableLayout.ResumeLayout(false);
            this.wavesBaseTableLayout.PerformLayout();
            this.wavesTabsTableLayout.ResumeLayout(false);
            this.wavesTabsTableLayout.PerformLayout();
            this.wavesSplitTableLayout.ResumeLayout(false);
            this.capWavesTableLayout.ResumeLayout(false);
            this.wvsmWavesTableLayout.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ecgChart)).EndInit();
            this.gcsRespTempTableLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.co2Chart)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
