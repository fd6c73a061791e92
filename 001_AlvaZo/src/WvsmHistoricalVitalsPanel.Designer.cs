namespace AlvaZo
{
    partial class WvsmHistoricalVitalsPanel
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
            System.Windows.Forms.Panel spo2Color;
            System.Windows.Forms.Panel prColor;
            System.Windows.Forms.Panel bpColor;
            System.Windows.Forms.Panel manualRespColor;
            System.Windows.Forms.Panel tempColor;
            System.Windows.Forms.Panel gcsColor;
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series spo2Series = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series hrPrSeries = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series bpSysSeries = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series bpDiaSeries = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series manualRespSeries = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series tempSeries = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series gcsSeries = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series etco2Series = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series fico2Series = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series respSeries = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.clearAllButton = new System.Windows.Forms.Button();
            this.includeAllButton = new System.Windows.Forms.Button();
            this.co2Box = new System.Windows.Forms.ComboBox();
            this.co2UnitsTitle = new System.Windows.Forms.Label();
            this.refreshButton = new System.Windows.Forms.Button();
            this.columnHeaders = new System.Windows.Forms.TableLayoutPanel();
            this.etco2Box = new System.Windows.Forms.CheckBox();
            this.etco2Color = new System.Windows.Forms.Panel();
            this.respColor = new System.Windows.Forms.Panel();
            this.fico2Color = new System.Windows.Forms.Panel();
            gcsColor = new System.Windows.Forms.Panel();
            this.prUnit = new System.Windows.Forms.Label();
            this.bpUnit = new System.Windows.Forms.Label();
            bpColor = new System.Windows.Forms.Panel();
            spo2Color = new System.Windows.Forms.Panel();
            this.respUnit = new System.Windows.Forms.Label();
            this.manualRespUnit = new System.Windows.Forms.Label();
            this.gcsUnit = new System.Windows.Forms.Label();
            this.chUnit = new System.Windows.Forms.Label();
            this.fico2Unit = new System.Windows.Forms.Label();
            this.etco2Unit = new System.Windows.Forms.Label();
            prColor = new System.Windows.Forms.Panel();
            this.bpBox = new System.Windows.Forms.CheckBox();
            this.prBox = new System.Windows.Forms.CheckBox();
            this.spo2Box = new System.Windows.Forms.CheckBox();
            this.spo2Unit = new System.Windows.Forms.Label();
            manualRespColor = new System.Windows.Forms.Panel();
            tempColor = new System.Windows.Forms.Panel();
            this.manualRespBox = new System.Windows.Forms.CheckBox();
            this.tempBox = new System.Windows.Forms.CheckBox();
            this.gcsBox = new System.Windows.Forms.CheckBox();
            this.fico2Box = new System.Windows.Forms.CheckBox();
            this.respBox = new System.Windows.Forms.CheckBox();
            this.emptyTimePanel = new System.Windows.Forms.Panel();
            this.trendFrequency = new System.Windows.Forms.ComboBox();
            this.trendFrequencyLabel = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.trendRowTable = new System.Windows.Forms.TableLayoutPanel();
            this.splitter = new System.Windows.Forms.Splitter();
            this.historicalChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.resizeTimer = new System.Windows.Forms.Timer(this.components);
            this.stripLineTimer = new System.Windows.Forms.Timer(this.components);
            this.mainLayout.SuspendLayout();
            this.columnHeaders.SuspendLayout();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historicalChart)).BeginInit();
            this.SuspendLayout();
            // 
            // spo2Color
            // 
            spo2Color.BackColor = System.Drawing.Color.DodgerBlue;
            spo2Color.Dock = System.Windows.Forms.DockStyle.Fill;
            spo2Color.Location = new System.Drawing.Point(80, 50);
            spo2Color.Margin = new System.Windows.Forms.Padding(0);
            spo2Color.Name = "spo2Color";
            spo2Color.Size = new System.Drawing.Size(136, 5);
            spo2Color.TabIndex = 16;
            // 
            // prColor
            // 
            prColor.BackColor = System.Drawing.Color.SeaGreen;
            prColor.Dock = System.Windows.Forms.DockStyle.Fill;
            prColor.Location = new System.Drawing.Point(216, 50);
            prColor.Margin = new System.Windows.Forms.Padding(0);
            prColor.Name = "prColor";
            prColor.Size = new System.Drawing.Size(136, 5);
            prColor.TabIndex = 16;
            // 
            // bpColor
            // 
            bpColor.BackColor = System.Drawing.Color.PaleVioletRed;
            bpColor.Dock = System.Windows.Forms.DockStyle.Fill;
            bpColor.Location = new System.Drawing.Point(352, 50);
            bpColor.Margin = new System.Windows.Forms.Padding(0);
            bpColor.Name = "bpColor";
            bpColor.Size = new System.Drawing.Size(136, 5);
            bpColor.TabIndex = 16;
            // 
            // manualRespColor
            // 
            manualRespColor.BackColor = System.Drawing.Color.LightSlateGray;
            manualRespColor.Dock = System.Windows.Forms.DockStyle.Fill;
            manualRespColor.Location = new System.Drawing.Point(488, 50);
            manualRespColor.Margin = new System.Windows.Forms.Padding(0);
            manualRespColor.Name = "manualRespColor";
            manualRespColor.Size = new System.Drawing.Size(136, 5);
            manualRespColor.TabIndex = 27;
            // 
            // tempColor
            // 
            tempColor.BackColor = System.Drawing.Color.Firebrick;
            tempColor.Dock = System.Windows.Forms.DockStyle.Fill;
            tempColor.Location = new System.Drawing.Point(624, 50);
            tempColor.Margin = new System.Windows.Forms.Padding(0);
            tempColor.Name = "tempColor";
            tempColor.Size = new System.Drawing.Size(136, 5);
            tempColor.TabIndex = 28;
            // 
            // gcsColor
            // 
            gcsColor.BackColor = System.Drawing.Color.DarkGoldenrod;
            gcsColor.Dock = System.Windows.Forms.DockStyle.Fill;
            gcsColor.Location = new System.Drawing.Point(760, 50);
            gcsColor.Margin = new System.Windows.Forms.Padding(0);
            gcsColor.Name = "gcsColor";
            gcsColor.Size = new System.Drawing.Size(136, 5);
            gcsColor.TabIndex = 28;
            // 
            // etco2Color
            // 
            this.etco2Color.BackColor = System.Drawing.Color.Chartreuse;
            this.etco2Color.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Color.Location = new System.Drawing.Point(896, 50);
            this.etco2Color.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Color.Name = "etco2Color";
            this.etco2Color.Size = new System.Drawing.Size(136, 5);
            this.etco2Color.TabIndex = 29;
            // 
            // fico2Color
            // 
            this.fico2Color.BackColor = System.Drawing.Color.Sienna;
            this.fico2Color.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fico2Color.Location = new System.Drawing.Point(1032, 50);
            this.fico2Color.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Color.Name = "fico2Color";
            this.fico2Color.Size = new System.Drawing.Size(136, 5);
            this.fico2Color.TabIndex = 30;
            // 
            // respColor
            // 
            this.respColor.BackColor = System.Drawing.Color.LightSeaGreen;
            this.respColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respColor.Location = new System.Drawing.Point(1168, 50);
            this.respColor.Margin = new System.Windows.Forms.Padding(0);
            this.respColor.Name = "respColor";
            this.respColor.Size = new System.Drawing.Size(143, 5);
            this.respColor.TabIndex = 31;
            // 
            // mainLayout
            // 
            this.mainLayout.ColumnCount = 8;
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.Controls.Add(this.clearAllButton, 6, 0);
            this.mainLayout.Controls.Add(this.includeAllButton, 5, 0);
            this.mainLayout.Controls.Add(this.co2Box, 3, 0);
            this.mainLayout.Controls.Add(this.co2UnitsTitle, 2, 0);
            this.mainLayout.Controls.Add(this.refreshButton, 7, 0);
            this.mainLayout.Controls.Add(this.columnHeaders, 0, 1);
            this.mainLayout.Controls.Add(this.trendFrequency, 1, 0);
            this.mainLayout.Controls.Add(this.trendFrequencyLabel, 0, 0);
            this.mainLayout.Controls.Add(this.mainPanel, 0, 2);
            this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayout.Location = new System.Drawing.Point(0, 0);
            this.mainLayout.Margin = new System.Windows.Forms.Padding(0);
            this.mainLayout.Name = "mainLayout";
            this.mainLayout.RowCount = 4;
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayout.Size = new System.Drawing.Size(1311, 517);
            this.mainLayout.TabIndex = 5;
            // 
            // clearAllButton
            // 
            this.clearAllButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clearAllButton.BackColor = System.Drawing.SystemColors.Control;
            this.clearAllButton.FlatAppearance.BorderSize = 0;
            this.clearAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearAllButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearAllButton.ForeColor = System.Drawing.Color.Black;
            this.clearAllButton.Location = new System.Drawing.Point(1113, 8);
            this.clearAllButton.Margin = new System.Windows.Forms.Padding(8);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(87, 35);
            this.clearAllButton.TabIndex = 41;
            this.clearAllButton.Text = "Clear All";
            this.clearAllButton.UseVisualStyleBackColor = false;
            this.clearAllButton.Click += new System.EventHandler(this.clearAllButton_Click);
            // 
            // includeAllButton
            // 
            this.includeAllButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.includeAllButton.BackColor = System.Drawing.SystemColors.Control;
            this.includeAllButton.FlatAppearance.BorderSize = 0;
            this.includeAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.includeAllButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.includeAllButton.ForeColor = System.Drawing.Color.Black;
            this.includeAllButton.Location = new System.Drawing.Point(1010, 8);
            this.includeAllButton.Margin = new System.Windows.Forms.Padding(8);
            this.includeAllButton.Name = "includeAllButton";
            this.includeAllButton.Size = new System.Drawing.Size(87, 35);
            this.includeAllButton.TabIndex = 40;
            this.includeAllButton.Text = "Include All";
            this.includeAllButton.UseVisualStyleBackColor = false;
            this.includeAllButton.Click += new System.EventHandler(this.includeAllButton_Click);
            // 
            // co2Box
            // 
            this.co2Box.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.co2Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.co2Box.DisplayMember = "1";
            this.co2Box.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.co2Box.ForeColor = System.Drawing.Color.White;
            this.co2Box.FormattingEnabled = true;
            this.co2Box.Items.AddRange(new object[] {
            "mmHg",
            "Percent",
            "kPa"});
            this.co2Box.Location = new System.Drawing.Point(365, 15);
            this.co2Box.MaxDropDownItems = 6;
            this.co2Box.Name = "co2Box";
            this.co2Box.Size = new System.Drawing.Size(75, 21);
            this.co2Box.TabIndex = 6;
            this.co2Box.Text = "mmHg";
            this.co2Box.SelectedIndexChanged += new System.EventHandler(this.co2Box_SelectedIndexChanged);
            // 
            // co2UnitsTitle
            // 
            this.co2UnitsTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.co2UnitsTitle.AutoSize = true;
            this.co2UnitsTitle.Location = new System.Drawing.Point(290, 19);
            this.co2UnitsTitle.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.co2UnitsTitle.Name = "co2UnitsTitle";
            this.co2UnitsTitle.Size = new System.Drawing.Size(69, 13);
            this.co2UnitsTitle.TabIndex = 5;
            this.co2UnitsTitle.Text = "CO2 Units:";
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.refreshButton.BackColor = System.Drawing.Color.SeaGreen;
            this.refreshButton.FlatAppearance.BorderSize = 0;
            this.refreshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refreshButton.ForeColor = System.Drawing.Color.White;
            this.refreshButton.Location = new System.Drawing.Point(1216, 8);
            this.refreshButton.Margin = new System.Windows.Forms.Padding(8);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(87, 35);
            this.refreshButton.TabIndex = 4;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = false;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // columnHeaders
            // 
            this.columnHeaders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.columnHeaders.ColumnCount = 10;
            this.mainLayout.SetColumnSpan(this.columnHeaders, 8);
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.columnHeaders.Controls.Add(this.etco2Box, 7, 0);
            this.columnHeaders.Controls.Add(this.respColor, 9, 2);
            this.columnHeaders.Controls.Add(this.fico2Color, 8, 2);
            this.columnHeaders.Controls.Add(this.etco2Color, 7, 2);
            this.columnHeaders.Controls.Add(gcsColor, 6, 2);
            this.columnHeaders.Controls.Add(this.prUnit, 2, 1);
            this.columnHeaders.Controls.Add(this.bpUnit, 3, 1);
            this.columnHeaders.Controls.Add(bpColor, 3, 2);
            this.columnHeaders.Controls.Add(spo2Color, 1, 2);
            this.columnHeaders.Controls.Add(this.respUnit, 9, 1);
            this.columnHeaders.Controls.Add(this.manualRespUnit, 4, 1);
            this.columnHeaders.Controls.Add(this.gcsUnit, 6, 1);
            this.columnHeaders.Controls.Add(this.chUnit, 5, 1);
            this.columnHeaders.Controls.Add(this.fico2Unit, 8, 1);
            this.columnHeaders.Controls.Add(this.etco2Unit, 7, 1);
            this.columnHeaders.Controls.Add(prColor, 2, 2);
            this.columnHeaders.Controls.Add(this.bpBox, 3, 0);
            this.columnHeaders.Controls.Add(this.prBox, 2, 0);
            this.columnHeaders.Controls.Add(this.spo2Box, 1, 0);
            this.columnHeaders.Controls.Add(this.spo2Unit, 1, 1);
            this.columnHeaders.Controls.Add(manualRespColor, 4, 2);
            this.columnHeaders.Controls.Add(tempColor, 5, 2);
            this.columnHeaders.Controls.Add(this.manualRespBox, 4, 0);
            this.columnHeaders.Controls.Add(this.tempBox, 5, 0);
            this.columnHeaders.Controls.Add(this.gcsBox, 6, 0);
            this.columnHeaders.Controls.Add(this.fico2Box, 8, 0);
            this.columnHeaders.Controls.Add(this.respBox, 9, 0);
            this.columnHeaders.Controls.Add(this.emptyTimePanel, 0, 0);
            this.columnHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnHeaders.Location = new System.Drawing.Point(0, 51);
            this.columnHeaders.Margin = new System.Windows.Forms.Padding(0);
            this.columnHeaders.Name = "columnHeaders";
            this.columnHeaders.RowCount = 3;
            this.columnHeaders.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.columnHeaders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.columnHeaders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.columnHeaders.Size = new System.Drawing.Size(1311, 55);
            this.columnHeaders.TabIndex = 3;
            // 
            // etco2Box
            // 
            this.etco2Box.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.etco2Box.AutoSize = true;
            this.etco2Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.etco2Box.Checked = true;
            this.etco2Box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.etco2Box.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.etco2Box.Location = new System.Drawing.Point(931, 6);
            this.etco2Box.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Box.Name = "etco2Box";
            this.etco2Box.Size = new System.Drawing.Size(66, 18);
            this.etco2Box.TabIndex = 34;
            this.etco2Box.Text = "EtCO2";
            this.etco2Box.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.etco2Box.UseVisualStyleBackColor = false;
            this.etco2Box.CheckedChanged += new System.EventHandler(this.boxCheckedChanged);
            // 
            // prUnit
            // 
            this.prUnit.AutoSize = true;
            this.prUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.prUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prUnit.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prUnit.Location = new System.Drawing.Point(216, 30);
            this.prUnit.Margin = new System.Windows.Forms.Padding(0);
            this.prUnit.Name = "prUnit";
            this.prUnit.Size = new System.Drawing.Size(136, 20);
            this.prUnit.TabIndex = 24;
            this.prUnit.Text = "bpm";
            this.prUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // bpUnit
            // 
            this.bpUnit.AutoSize = true;
            this.bpUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.bpUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpUnit.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bpUnit.Location = new System.Drawing.Point(352, 30);
            this.bpUnit.Margin = new System.Windows.Forms.Padding(0);
            this.bpUnit.Name = "bpUnit";
            this.bpUnit.Size = new System.Drawing.Size(136, 20);
            this.bpUnit.TabIndex = 14;
            this.bpUnit.Text = "mmHg";
            this.bpUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // respUnit
            // 
            this.respUnit.AutoSize = true;
            this.respUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.respUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respUnit.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.respUnit.Location = new System.Drawing.Point(1168, 30);
            this.respUnit.Margin = new System.Windows.Forms.Padding(0);
            this.respUnit.Name = "respUnit";
            this.respUnit.Size = new System.Drawing.Size(143, 20);
            this.respUnit.TabIndex = 26;
            this.respUnit.Text = "bpm";
            this.respUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // manualRespUnit
            // 
            this.manualRespUnit.AutoSize = true;
            this.manualRespUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.manualRespUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manualRespUnit.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manualRespUnit.Location = new System.Drawing.Point(488, 30);
            this.manualRespUnit.Margin = new System.Windows.Forms.Padding(0);
            this.manualRespUnit.Name = "manualRespUnit";
            this.manualRespUnit.Size = new System.Drawing.Size(136, 20);
            this.manualRespUnit.TabIndex = 23;
            this.manualRespUnit.Text = "bpm";
            this.manualRespUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gcsUnit
            // 
            this.gcsUnit.AutoSize = true;
            this.gcsUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.gcsUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcsUnit.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcsUnit.Location = new System.Drawing.Point(760, 30);
            this.gcsUnit.Margin = new System.Windows.Forms.Padding(0);
            this.gcsUnit.Name = "gcsUnit";
            this.gcsUnit.Size = new System.Drawing.Size(136, 20);
            this.gcsUnit.TabIndex = 20;
            this.gcsUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chUnit
            // 
            this.chUnit.AutoSize = true;
            this.chUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.chUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chUnit.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chUnit.Location = new System.Drawing.Point(624, 30);
            this.chUnit.Margin = new System.Windows.Forms.Padding(0);
            this.chUnit.Name = "chUnit";
            this.chUnit.Size = new System.Drawing.Size(136, 20);
            this.chUnit.TabIndex = 19;
            this.chUnit.Text = "°C";
            this.chUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // fico2Unit
            // 
            this.fico2Unit.AutoSize = true;
            this.fico2Unit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.fico2Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fico2Unit.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fico2Unit.Location = new System.Drawing.Point(1032, 30);
            this.fico2Unit.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Unit.Name = "fico2Unit";
            this.fico2Unit.Size = new System.Drawing.Size(136, 20);
            this.fico2Unit.TabIndex = 17;
            this.fico2Unit.Text = "mmHg";
            this.fico2Unit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // etco2Unit
            // 
            this.etco2Unit.AutoSize = true;
            this.etco2Unit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.etco2Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Unit.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.etco2Unit.Location = new System.Drawing.Point(896, 30);
            this.etco2Unit.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Unit.Name = "etco2Unit";
            this.etco2Unit.Size = new System.Drawing.Size(136, 20);
            this.etco2Unit.TabIndex = 16;
            this.etco2Unit.Text = "mmHg";
            this.etco2Unit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // bpBox
            // 
            this.bpBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bpBox.AutoSize = true;
            this.bpBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.bpBox.Checked = true;
            this.bpBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bpBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bpBox.Location = new System.Drawing.Point(392, 6);
            this.bpBox.Margin = new System.Windows.Forms.Padding(0);
            this.bpBox.Name = "bpBox";
            this.bpBox.Size = new System.Drawing.Size(56, 18);
            this.bpBox.TabIndex = 0;
            this.bpBox.Text = "NIBP";
            this.bpBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bpBox.UseVisualStyleBackColor = false;
            this.bpBox.CheckedChanged += new System.EventHandler(this.boxCheckedChanged);
            // 
            // prBox
            // 
            this.prBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.prBox.AutoSize = true;
            this.prBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.prBox.Checked = true;
            this.prBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.prBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prBox.Location = new System.Drawing.Point(252, 6);
            this.prBox.Margin = new System.Windows.Forms.Padding(0);
            this.prBox.Name = "prBox";
            this.prBox.Size = new System.Drawing.Size(64, 18);
            this.prBox.TabIndex = 0;
            this.prBox.Text = "HR/PR";
            this.prBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.prBox.UseVisualStyleBackColor = false;
            this.prBox.CheckedChanged += new System.EventHandler(this.boxCheckedChanged);
            // 
            // spo2Box
            // 
            this.spo2Box.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.spo2Box.AutoSize = true;
            this.spo2Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.spo2Box.Checked = true;
            this.spo2Box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.spo2Box.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spo2Box.Location = new System.Drawing.Point(118, 6);
            this.spo2Box.Margin = new System.Windows.Forms.Padding(6);
            this.spo2Box.Name = "spo2Box";
            this.spo2Box.Size = new System.Drawing.Size(60, 18);
            this.spo2Box.TabIndex = 0;
            this.spo2Box.Text = "SpO2";
            this.spo2Box.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.spo2Box.UseVisualStyleBackColor = false;
            this.spo2Box.CheckedChanged += new System.EventHandler(this.boxCheckedChanged);
            // 
            // spo2Unit
            // 
            this.spo2Unit.AutoSize = true;
            this.spo2Unit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.spo2Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spo2Unit.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spo2Unit.Location = new System.Drawing.Point(80, 30);
            this.spo2Unit.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Unit.Name = "spo2Unit";
            this.spo2Unit.Size = new System.Drawing.Size(136, 20);
            this.spo2Unit.TabIndex = 15;
            this.spo2Unit.Text = "%";
            this.spo2Unit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // manualRespBox
            // 
            this.manualRespBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.manualRespBox.AutoSize = true;
            this.manualRespBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.manualRespBox.Checked = true;
            this.manualRespBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.manualRespBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manualRespBox.Location = new System.Drawing.Point(503, 6);
            this.manualRespBox.Margin = new System.Windows.Forms.Padding(0);
            this.manualRespBox.Name = "manualRespBox";
            this.manualRespBox.Size = new System.Drawing.Size(106, 18);
            this.manualRespBox.TabIndex = 32;
            this.manualRespBox.Text = "Manual Resp";
            this.manualRespBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.manualRespBox.UseVisualStyleBackColor = false;
            this.manualRespBox.CheckedChanged += new System.EventHandler(this.boxCheckedChanged);
            // 
            // tempBox
            // 
            this.tempBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tempBox.AutoSize = true;
            this.tempBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.tempBox.Checked = true;
            this.tempBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tempBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempBox.Location = new System.Drawing.Point(662, 6);
            this.tempBox.Margin = new System.Windows.Forms.Padding(0);
            this.tempBox.Name = "tempBox";
            this.tempBox.Size = new System.Drawing.Size(59, 18);
            this.tempBox.TabIndex = 33;
            this.tempBox.Text = "Temp";
            this.tempBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tempBox.UseVisualStyleBackColor = false;
            this.tempBox.CheckedChanged += new System.EventHandler(this.boxCheckedChanged);
            // 
            // gcsBox
            // 
            this.gcsBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gcsBox.AutoSize = true;
            this.gcsBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.gcsBox.Checked = true;
            this.gcsBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gcsBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcsBox.Location = new System.Drawing.Point(802, 6);
            this.gcsBox.Margin = new System.Windows.Forms.Padding(0);
            this.gcsBox.Name = "gcsBox";
            this.gcsBox.Size = new System.Drawing.Size(52, 18);
            this.gcsBox.TabIndex = 34;
            this.gcsBox.Text = "GCS";
            this.gcsBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gcsBox.UseVisualStyleBackColor = false;
            this.gcsBox.CheckedChanged += new System.EventHandler(this.boxCheckedChanged);
            // 
            // fico2Box
            // 
            this.fico2Box.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.fico2Box.AutoSize = true;
            this.fico2Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.fico2Box.Checked = true;
            this.fico2Box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fico2Box.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fico2Box.Location = new System.Drawing.Point(1068, 6);
            this.fico2Box.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Box.Name = "fico2Box";
            this.fico2Box.Size = new System.Drawing.Size(63, 18);
            this.fico2Box.TabIndex = 35;
            this.fico2Box.Text = "FiCO2";
            this.fico2Box.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.fico2Box.UseVisualStyleBackColor = false;
            this.fico2Box.CheckedChanged += new System.EventHandler(this.boxCheckedChanged);
            // 
            // respBox
            // 
            this.respBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.respBox.AutoSize = true;
            this.respBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.respBox.Checked = true;
            this.respBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.respBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.respBox.Location = new System.Drawing.Point(1211, 6);
            this.respBox.Margin = new System.Windows.Forms.Padding(0);
            this.respBox.Name = "respBox";
            this.respBox.Size = new System.Drawing.Size(57, 18);
            this.respBox.TabIndex = 36;
            this.respBox.Text = "Resp";
            this.respBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.respBox.UseVisualStyleBackColor = false;
            this.respBox.CheckedChanged += new System.EventHandler(this.boxCheckedChanged);
            // 
            // emptyTimePanel
            // 
            this.emptyTimePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.emptyTimePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emptyTimePanel.Location = new System.Drawing.Point(0, 0);
            this.emptyTimePanel.Margin = new System.Windows.Forms.Padding(0);
            this.emptyTimePanel.Name = "emptyTimePanel";
            this.columnHeaders.SetRowSpan(this.emptyTimePanel, 3);
            this.emptyTimePanel.Size = new System.Drawing.Size(80, 55);
            this.emptyTimePanel.TabIndex = 37;
            // 
            // trendFrequency
            // 
            this.trendFrequency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.trendFrequency.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.trendFrequency.DisplayMember = "1";
            this.trendFrequency.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.trendFrequency.ForeColor = System.Drawing.Color.White;
            this.trendFrequency.FormattingEnabled = true;
            this.trendFrequency.Items.AddRange(new object[] {
            "30 Seconds",
            "1 Minute",
            "5 Minutes",
            "10 Minutes",
            "15 Minutes",
            "30 Minutes"});
            this.trendFrequency.Location = new System.Drawing.Point(146, 15);
            this.trendFrequency.MaxDropDownItems = 6;
            this.trendFrequency.Name = "trendFrequency";
            this.trendFrequency.Size = new System.Drawing.Size(121, 21);
            this.trendFrequency.TabIndex = 0;
            this.trendFrequency.SelectedIndexChanged += new System.EventHandler(this.trendFrequency_SelectedIndexChanged);
            // 
            // trendFrequencyLabel
            // 
            this.trendFrequencyLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.trendFrequencyLabel.AutoSize = true;
            this.trendFrequencyLabel.Location = new System.Drawing.Point(3, 19);
            this.trendFrequencyLabel.Name = "trendFrequencyLabel";
            this.trendFrequencyLabel.Size = new System.Drawing.Size(137, 13);
            this.trendFrequencyLabel.TabIndex = 1;
            this.trendFrequencyLabel.Text = "Trend Point frequency:";
            // 
            // mainPanel
            // 
            this.mainLayout.SetColumnSpan(this.mainPanel, 8);
            this.mainPanel.Controls.Add(this.trendRowTable);
            this.mainPanel.Controls.Add(this.splitter);
            this.mainPanel.Controls.Add(this.historicalChart);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 106);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1311, 411);
            this.mainPanel.TabIndex = 42;
            // 
            // trendRowTable
            // 
            this.trendRowTable.AutoScroll = true;
            this.trendRowTable.ColumnCount = 1;
            this.trendRowTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.trendRowTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendRowTable.Location = new System.Drawing.Point(0, 0);
            this.trendRowTable.Margin = new System.Windows.Forms.Padding(0);
            this.trendRowTable.Name = "trendRowTable";
            this.trendRowTable.RowCount = 7;
            this.trendRowTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.trendRowTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.trendRowTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.trendRowTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.trendRowTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.trendRowTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.trendRowTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.trendRowTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.trendRowTable.Size = new System.Drawing.Size(1311, 251);
            this.trendRowTable.TabIndex = 46;
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter.Location = new System.Drawing.Point(0, 251);
            this.splitter.MinExtra = 0;
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(1311, 5);
            this.splitter.TabIndex = 45;
            this.splitter.TabStop = false;
            this.splitter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDoubleClick);
            // 
            // historicalChart
            // 
            this.historicalChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.historicalChart.BorderlineColor = System.Drawing.Color.Empty;
            this.historicalChart.BorderlineWidth = 2;
            chartArea1.AxisX.Interval = 1D;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.IsReversed = true;
            chartArea1.AxisX.LabelAutoFitMaxFontSize = 7;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea1.AxisX.LogarithmBase = 2D;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea1.AxisX.MajorTickMark.Size = 2F;
            chartArea1.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.25F);
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea1.AxisY.MajorTickMark.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea1.AxisY.MajorTickMark.Size = 2F;
            chartArea1.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea1.AxisY.MinorGrid.Enabled = true;
            chartArea1.AxisY.MinorGrid.Interval = System.Double.NaN;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea1.AxisY.ScaleBreakStyle.BreakLineStyle = System.Windows.Forms.DataVisualization.Charting.BreakLineStyle.Wave;
            chartArea1.AxisY.ScaleBreakStyle.CollapsibleSpaceThreshold = 10;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "Trend";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 99F;
            chartArea1.Position.Width = 99F;
            chartArea1.Position.X = 1F;
            chartArea1.Position.Y = 1F;
            this.historicalChart.ChartAreas.Add(chartArea1);
            this.historicalChart.Cursor = System.Windows.Forms.Cursors.Default;
            this.historicalChart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.historicalChart.Location = new System.Drawing.Point(0, 256);
            this.historicalChart.Margin = new System.Windows.Forms.Padding(0);
            this.historicalChart.MinimumSize = new System.Drawing.Size(0, 155);
            this.historicalChart.Name = "historicalChart";
            this.historicalChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            spo2Series.BorderWidth = 2;
            spo2Series.ChartArea = "Trend";
            spo2Series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            spo2Series.Color = System.Drawing.Color.DodgerBlue;
            spo2Series.CustomProperties = "EmptyPointValue=Zero";
            spo2Series.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            spo2Series.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            spo2Series.IsVisibleInLegend = false;
            spo2Series.LabelForeColor = System.Drawing.Color.White;
            spo2Series.Name = "SpO2";
            hrPrSeries.BorderWidth = 2;
            hrPrSeries.ChartArea = "Trend";
            hrPrSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            hrPrSeries.Color = System.Drawing.Color.SeaGreen;
            hrPrSeries.CustomProperties = "EmptyPointValue=Zero";
            hrPrSeries.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            hrPrSeries.IsVisibleInLegend = false;
            hrPrSeries.LabelForeColor = System.Drawing.Color.White;
            hrPrSeries.Name = "HR/PR";
            bpSysSeries.BorderWidth = 2;
            bpSysSeries.ChartArea = "Trend";
            bpSysSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            bpSysSeries.Color = System.Drawing.Color.PaleVioletRed;
            bpSysSeries.CustomProperties = "EmptyPointValue=Zero";
            bpSysSeries.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bpSysSeries.IsVisibleInLegend = false;
            bpSysSeries.LabelForeColor = System.Drawing.Color.White;
            bpSysSeries.Name = "BP Sys";
            bpDiaSeries.BorderWidth = 2;
            bpDiaSeries.ChartArea = "Trend";
            bpDiaSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            bpDiaSeries.Color = System.Drawing.Color.PaleVioletRed;
            bpDiaSeries.CustomProperties = "EmptyPointValue=Zero";
            bpDiaSeries.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bpDiaSeries.IsVisibleInLegend = false;
            bpDiaSeries.LabelForeColor = System.Drawing.Color.White;
            bpDiaSeries.Name = "BP Dia";
            manualRespSeries.BorderWidth = 2;
            manualRespSeries.ChartArea = "Trend";
            manualRespSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            manualRespSeries.Color = System.Drawing.Color.LightSlateGray;
            manualRespSeries.CustomProperties = "EmptyPointValue=Zero";
            manualRespSeries.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            manualRespSeries.IsVisibleInLegend = false;
            manualRespSeries.LabelForeColor = System.Drawing.Color.White;
            manualRespSeries.Name = "Manual Resp";
            tempSeries.BorderWidth = 2;
            tempSeries.ChartArea = "Trend";
            tempSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            tempSeries.Color = System.Drawing.Color.Firebrick;
            tempSeries.CustomProperties = "EmptyPointValue=Zero";
            tempSeries.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tempSeries.IsVisibleInLegend = false;
            tempSeries.LabelForeColor = System.Drawing.Color.White;
            tempSeries.Name = "Temp";
            gcsSeries.BorderWidth = 2;
            gcsSeries.ChartArea = "Trend";
            gcsSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            gcsSeries.Color = System.Drawing.Color.DarkGoldenrod;
            gcsSeries.CustomProperties = "EmptyPointValue=Zero";
            gcsSeries.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gcsSeries.IsVisibleInLegend = false;
            gcsSeries.LabelForeColor = System.Drawing.Color.White;
            gcsSeries.Name = "GCS";
            etco2Series.BorderWidth = 2;
            etco2Series.ChartArea = "Trend";
            etco2Series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            etco2Series.Color = System.Drawing.Color.Chartreuse;
            etco2Series.CustomProperties = "EmptyPointValue=Zero";
            etco2Series.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            etco2Series.IsVisibleInLegend = false;
            etco2Series.LabelForeColor = System.Drawing.Color.White;
            etco2Series.Name = "EtCO2";
            etco2Series.YValuesPerPoint = 2;
            fico2Series.BorderWidth = 2;
            fico2Series.ChartArea = "Trend";
            fico2Series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            fico2Series.Color = System.Drawing.Color.Sienna;
            fico2Series.CustomProperties = "EmptyPointValue=Zero";
            fico2Series.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fico2Series.IsVisibleInLegend = false;
            fico2Series.LabelForeColor = System.Drawing.Color.White;
            fico2Series.Name = "FiCO2";
            respSeries.BorderWidth = 2;
            respSeries.ChartArea = "Trend";
            respSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            respSeries.Color = System.Drawing.Color.LightSeaGreen;
            respSeries.CustomProperties = "EmptyPointValue=Zero";
            respSeries.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            respSeries.IsVisibleInLegend = false;
            respSeries.LabelForeColor = System.Drawing.Color.White;
            respSeries.Name = "Resp";
            this.historicalChart.Series.Add(spo2Series);
            this.historicalChart.Series.Add(hrPrSeries);
            this.historicalChart.Series.Add(bpSysSeries);
            this.historicalChart.Series.Add(bpDiaSeries);
            this.historicalChart.Series.Add(manualRespSeries);
            this.historicalChart.Series.Add(tempSeries);
            this.historicalChart.Series.Add(gcsSeries);
            this.historicalChart.Series.Add(etco2Series);
            this.historicalChart.Series.Add(fico2Series);
            this.historicalChart.Series.Add(respSeries);
            this.historicalChart.Size = new System.Drawing.Size(1311, 155);
            this.historicalChart.TabIndex = 44;
            this.historicalChart.Text = "chart1";
            // 
            // resizeTimer
            // 
            this.resizeTimer.Interval = 125;
            this.resizeTimer.Tick += new System.EventHandler(this.resizeTimer_Tick);
            // 
            // stripLineTimer
            // 
            this.stripLineTimer.Interval = 250;
            this.stripLineTimer.Tick += new System.EventHandler(this.stripLineTimer_Tick);
            // 
            // WvsmHistoricalVitalsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.mainLayout);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(735, 0);
            this.Name = "WvsmHistoricalVitalsPanel";
            this.Size = new System.Drawing.Size(1311, 517);
            this.Load += new System.EventHandler(this.WvsmHistoricalVitalsPanel_Load);
            this.Resize += new System.EventHandler(this.WvsmHistoricalVitalsPanel_Resize);
            this.mainLayout.ResumeLayout(false);
            this.mainLayout.PerformLayout();
            this.columnHeaders.ResumeLayout(false);
            this.columnHeaders.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.historicalChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel mainLayout;
        private System.Windows.Forms.Label trendFrequencyLabel;
        private System.Windows.Forms.Label respUnit;
        private System.Windows.Forms.Label etco2Unit;
        private System.Windows.Forms.ComboBox co2Box;
        private System.Windows.Forms.Label co2UnitsTitle;
        private System.Windows.Forms.CheckBox prBox;
        private System.Windows.Forms.CheckBox spo2Box;
        private System.Windows.Forms.CheckBox etco2Box;
        private System.Windows.Forms.CheckBox bpBox;
        private System.Windows.Forms.CheckBox manualRespBox;
        private System.Windows.Forms.CheckBox tempBox;
        private System.Windows.Forms.CheckBox gcsBox;
        private System.Windows.Forms.CheckBox fico2Box;
        private System.Windows.Forms.CheckBox respBox;
        private System.Windows.Forms.Panel etco2Color;
        private System.Windows.Forms.Panel fico2Color;
        private System.Windows.Forms.Panel respColor;
        private System.Windows.Forms.TableLayoutPanel columnHeaders;
        private System.Windows.Forms.Label prUnit;
        private System.Windows.Forms.Label manualRespUnit;
        private System.Windows.Forms.Label gcsUnit;
        private System.Windows.Forms.Label chUnit;
        private System.Windows.Forms.Label fico2Unit;
        private System.Windows.Forms.Label spo2Unit;
        private System.Windows.Forms.Label bpUnit;
        private System.Windows.Forms.Panel emptyTimePanel;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.Button clearAllButton;
        private System.Windows.Forms.Button includeAllButton;
        private System.Windows.Forms.TableLayoutPanel trendRowTable;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.DataVisualization.Charting.Chart historicalChart;
        private System.Windows.Forms.Timer resizeTimer;
        private System.Windows.Forms.Timer stripLineTimer;
        private System.Windows.Forms.ComboBox trendFrequency;
    }
}
