using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AlvaZo
{
    partial class WiCapHistoricalVitalsPanel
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
            ChartArea chartArea1 = new ChartArea();
            Series series1 = new Series();
            Series series2 = new Series();
            Series series3 = new Series();
            Series series4 = new Series();
            Series series5 = new Series();
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.columnHeaders = new System.Windows.Forms.TableLayoutPanel();
            this.etco2Box = new System.Windows.Forms.CheckBox();
            this.respColor = new System.Windows.Forms.Panel();
            this.fico2Color = new System.Windows.Forms.Panel();
            this.etco2Color = new System.Windows.Forms.Panel();
            this.prUnit = new System.Windows.Forms.Label();
            this.respUnit = new System.Windows.Forms.Label();
            this.fico2Unit = new System.Windows.Forms.Label();
            this.etco2Unit = new System.Windows.Forms.Label();
            this.prBox = new System.Windows.Forms.CheckBox();
            this.spo2Box = new System.Windows.Forms.CheckBox();
            this.spo2Unit = new System.Windows.Forms.Label();
            this.fico2Box = new System.Windows.Forms.CheckBox();
            this.respBox = new System.Windows.Forms.CheckBox();
            this.emptyTimePanel = new System.Windows.Forms.Panel();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.trendRowTable = new System.Windows.Forms.TableLayoutPanel();
            this.splitter = new System.Windows.Forms.Splitter();
            this.historicalChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.refreshButton = new System.Windows.Forms.Button();
            this.trendFrequency = new System.Windows.Forms.ComboBox();
            this.trendFrequencyLabel = new System.Windows.Forms.Label();
            this.resizeTimer = new System.Windows.Forms.Timer(this.components);
            this.stripLineTimer = new System.Windows.Forms.Timer(this.components);
            this.clearAllButton = new System.Windows.Forms.Button();
            this.includeAllButton = new System.Windows.Forms.Button();
            spo2Color = new System.Windows.Forms.Panel();
            prColor = new System.Windows.Forms.Panel();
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
            spo2Color.Size = new System.Drawing.Size(246, 5);
            spo2Color.TabIndex = 16;
            // 
            // prColor
            // 
            prColor.BackColor = System.Drawing.Color.SeaGreen;
            prColor.Dock = System.Windows.Forms.DockStyle.Fill;
            prColor.Location = new System.Drawing.Point(326, 50);
            prColor.Margin = new System.Windows.Forms.Padding(0);
            prColor.Name = "prColor";
            prColor.Size = new System.Drawing.Size(246, 5);
            prColor.TabIndex = 16;
            // 
            // mainLayout
            // 
            this.mainLayout.ColumnCount = 6;
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.Controls.Add(this.includeAllButton, 3, 0);
            this.mainLayout.Controls.Add(this.clearAllButton, 4, 0);
            this.mainLayout.Controls.Add(this.columnHeaders, 0, 1);
            this.mainLayout.Controls.Add(this.mainPanel, 0, 2);
            this.mainLayout.Controls.Add(this.refreshButton, 5, 0);
            this.mainLayout.Controls.Add(this.trendFrequency, 1, 0);
            this.mainLayout.Controls.Add(this.trendFrequencyLabel, 0, 0);
            this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayout.Location = new System.Drawing.Point(0, 0);
            this.mainLayout.Margin = new System.Windows.Forms.Padding(0);
            this.mainLayout.Name = "mainLayout";
            this.mainLayout.RowCount = 3;
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.Size = new System.Drawing.Size(1311, 517);
            this.mainLayout.TabIndex = 6;
            // 
            // columnHeaders
            // 
            this.columnHeaders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.columnHeaders.ColumnCount = 6;
            this.mainLayout.SetColumnSpan(this.columnHeaders, 10);
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.columnHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.columnHeaders.Controls.Add(this.etco2Box, 3, 0);
            this.columnHeaders.Controls.Add(this.respColor, 5, 2);
            this.columnHeaders.Controls.Add(this.fico2Color, 4, 2);
            this.columnHeaders.Controls.Add(this.etco2Color, 3, 2);
            this.columnHeaders.Controls.Add(this.prUnit, 2, 1);
            this.columnHeaders.Controls.Add(spo2Color, 1, 2);
            this.columnHeaders.Controls.Add(this.respUnit, 5, 1);
            this.columnHeaders.Controls.Add(this.fico2Unit, 4, 1);
            this.columnHeaders.Controls.Add(this.etco2Unit, 3, 1);
            this.columnHeaders.Controls.Add(prColor, 2, 2);
            this.columnHeaders.Controls.Add(this.prBox, 2, 0);
            this.columnHeaders.Controls.Add(this.spo2Box, 1, 0);
            this.columnHeaders.Controls.Add(this.spo2Unit, 1, 1);
            this.columnHeaders.Controls.Add(this.fico2Box, 4, 0);
            this.columnHeaders.Controls.Add(this.respBox, 5, 0);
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
            this.columnHeaders.TabIndex = 44;
            // 
            // etco2Box
            // 
            this.etco2Box.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.etco2Box.AutoSize = true;
            this.etco2Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.etco2Box.Checked = true;
            this.etco2Box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.etco2Box.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.etco2Box.Location = new System.Drawing.Point(662, 6);
            this.etco2Box.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Box.Name = "etco2Box";
            this.etco2Box.Size = new System.Drawing.Size(66, 18);
            this.etco2Box.TabIndex = 34;
            this.etco2Box.Text = "EtCO2";
            this.etco2Box.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.etco2Box.UseVisualStyleBackColor = false;
            this.etco2Box.CheckedChanged += new System.EventHandler(this.boxCheckedChanged);
            // 
            // respColor
            // 
            this.respColor.BackColor = System.Drawing.Color.LightSeaGreen;
            this.respColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respColor.Location = new System.Drawing.Point(1064, 50);
            this.respColor.Margin = new System.Windows.Forms.Padding(0);
            this.respColor.Name = "respColor";
            this.respColor.Size = new System.Drawing.Size(247, 5);
            this.respColor.TabIndex = 31;
            // 
            // fico2Color
            // 
            this.fico2Color.BackColor = System.Drawing.Color.Sienna;
            this.fico2Color.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fico2Color.Location = new System.Drawing.Point(818, 50);
            this.fico2Color.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Color.Name = "fico2Color";
            this.fico2Color.Size = new System.Drawing.Size(246, 5);
            this.fico2Color.TabIndex = 30;
            // 
            // etco2Color
            // 
            this.etco2Color.BackColor = System.Drawing.Color.Chartreuse;
            this.etco2Color.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Color.Location = new System.Drawing.Point(572, 50);
            this.etco2Color.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Color.Name = "etco2Color";
            this.etco2Color.Size = new System.Drawing.Size(246, 5);
            this.etco2Color.TabIndex = 29;
            // 
            // prUnit
            // 
            this.prUnit.AutoSize = true;
            this.prUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.prUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prUnit.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prUnit.Location = new System.Drawing.Point(326, 30);
            this.prUnit.Margin = new System.Windows.Forms.Padding(0);
            this.prUnit.Name = "prUnit";
            this.prUnit.Size = new System.Drawing.Size(246, 20);
            this.prUnit.TabIndex = 24;
            this.prUnit.Text = "bpm";
            this.prUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // respUnit
            // 
            this.respUnit.AutoSize = true;
            this.respUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.respUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respUnit.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.respUnit.Location = new System.Drawing.Point(1064, 30);
            this.respUnit.Margin = new System.Windows.Forms.Padding(0);
            this.respUnit.Name = "respUnit";
            this.respUnit.Size = new System.Drawing.Size(247, 20);
            this.respUnit.TabIndex = 26;
            this.respUnit.Text = "bpm";
            this.respUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // fico2Unit
            // 
            this.fico2Unit.AutoSize = true;
            this.fico2Unit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.fico2Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fico2Unit.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fico2Unit.Location = new System.Drawing.Point(818, 30);
            this.fico2Unit.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Unit.Name = "fico2Unit";
            this.fico2Unit.Size = new System.Drawing.Size(246, 20);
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
            this.etco2Unit.Location = new System.Drawing.Point(572, 30);
            this.etco2Unit.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Unit.Name = "etco2Unit";
            this.etco2Unit.Size = new System.Drawing.Size(246, 20);
            this.etco2Unit.TabIndex = 16;
            this.etco2Unit.Text = "mmHg";
            this.etco2Unit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // prBox
            // 
            this.prBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.prBox.AutoSize = true;
            this.prBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.prBox.Checked = true;
            this.prBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.prBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prBox.Location = new System.Drawing.Point(428, 6);
            this.prBox.Margin = new System.Windows.Forms.Padding(0);
            this.prBox.Name = "prBox";
            this.prBox.Size = new System.Drawing.Size(42, 18);
            this.prBox.TabIndex = 0;
            this.prBox.Text = "PR";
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
            this.spo2Box.Location = new System.Drawing.Point(173, 6);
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
            this.spo2Unit.Size = new System.Drawing.Size(246, 20);
            this.spo2Unit.TabIndex = 15;
            this.spo2Unit.Text = "%";
            this.spo2Unit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // fico2Box
            // 
            this.fico2Box.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.fico2Box.AutoSize = true;
            this.fico2Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.fico2Box.Checked = true;
            this.fico2Box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fico2Box.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fico2Box.Location = new System.Drawing.Point(909, 6);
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
            this.respBox.Location = new System.Drawing.Point(1159, 6);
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
            // mainPanel
            // 
            this.mainLayout.SetColumnSpan(this.mainPanel, 10);
            this.mainPanel.Controls.Add(this.trendRowTable);
            this.mainPanel.Controls.Add(this.splitter);
            this.mainPanel.Controls.Add(this.historicalChart);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 106);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1311, 411);
            this.mainPanel.TabIndex = 43;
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
            chartArea1.AxisX.Interval = 1;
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
            chartArea1.AxisY.MinorGrid.Interval = double.NaN;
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
            series1.BorderWidth = 2;
            series1.ChartArea = "Trend";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.DodgerBlue;
            series1.CustomProperties = "EmptyPointValue=Zero";
            series1.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.IsVisibleInLegend = false;
            series1.LabelForeColor = System.Drawing.Color.White;
            series1.Name = "SpO2";
            series2.BorderWidth = 2;
            series2.ChartArea = "Trend";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.SeaGreen;
            series2.CustomProperties = "EmptyPointValue=Zero";
            series2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series2.IsVisibleInLegend = false;
            series2.LabelForeColor = System.Drawing.Color.White;
            series2.Name = "PR";
            series3.BorderWidth = 2;
            series3.ChartArea = "Trend";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Chartreuse;
            series3.CustomProperties = "EmptyPointValue=Zero";
            series3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series3.IsVisibleInLegend = false;
            series3.LabelForeColor = System.Drawing.Color.White;
            series3.Name = "EtCO2";
            series3.YValuesPerPoint = 2;
            series4.BorderWidth = 2;
            series4.ChartArea = "Trend";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.Sienna;
            series4.CustomProperties = "EmptyPointValue=Zero";
            series4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series4.IsVisibleInLegend = false;
            series4.LabelForeColor = System.Drawing.Color.White;
            series4.Name = "FiCO2";
            series5.BorderWidth = 2;
            series5.ChartArea = "Trend";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.LightSeaGreen;
            series5.CustomProperties = "EmptyPointValue=Zero";
            series5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series5.IsVisibleInLegend = false;
            series5.LabelForeColor = System.Drawing.Color.White;
            series5.Name = "Resp";
            this.historicalChart.Series.Add(series1);
            this.historicalChart.Series.Add(series2);
            this.historicalChart.Series.Add(series3);
            this.historicalChart.Series.Add(series4);
            this.historicalChart.Series.Add(series5);
            this.historicalChart.Size = new System.Drawing.Size(1311, 155);
            this.historicalChart.TabIndex = 44;
            this.historicalChart.Text = "chart1";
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
            this.refreshButton.Margin = new System.Windows.Forms.Padding(4, 8, 8, 8);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(87, 35);
            this.refreshButton.TabIndex = 4;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = false;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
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
            // clearAllButton
            // 
            this.clearAllButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.clearAllButton.BackColor = System.Drawing.SystemColors.Control;
            this.clearAllButton.FlatAppearance.BorderSize = 0;
            this.clearAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearAllButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearAllButton.ForeColor = System.Drawing.Color.Black;
            this.clearAllButton.Location = new System.Drawing.Point(1117, 8);
            this.clearAllButton.Margin = new System.Windows.Forms.Padding(8);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(87, 35);
            this.clearAllButton.TabIndex = 45;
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
            this.includeAllButton.Location = new System.Drawing.Point(1014, 8);
            this.includeAllButton.Margin = new System.Windows.Forms.Padding(8);
            this.includeAllButton.Name = "includeAllButton";
            this.includeAllButton.Size = new System.Drawing.Size(87, 35);
            this.includeAllButton.TabIndex = 46;
            this.includeAllButton.Text = "Include All";
            this.includeAllButton.UseVisualStyleBackColor = false;
            this.includeAllButton.Click += new System.EventHandler(this.includeAllButton_Click);
            // 
            // WiCapHistoricalVitalsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.mainLayout);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "WiCapHistoricalVitalsPanel";
            this.Size = new System.Drawing.Size(1311, 517);
            this.Load += new System.EventHandler(this.WiCapHistoricalVitalsPanel_Load);
            this.mainLayout.ResumeLayout(false);
            this.mainLayout.PerformLayout();
            this.columnHeaders.ResumeLayout(false);
            this.columnHeaders.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.historicalChart)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
