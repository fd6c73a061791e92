using System;

namespace AlvaZo
{
    partial class WiCapLiveDataPanel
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
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label13;
            System.Windows.Forms.Label label15;
            System.Windows.Forms.Label label16;
            System.Windows.Forms.Label label22;
            System.Windows.Forms.Label etco2Title;
            System.Windows.Forms.Label etco2Unit;
            System.Windows.Forms.Label fico2Title;
            System.Windows.Forms.Label plethSweep;
            System.Windows.Forms.Label plethLabel;
            System.Windows.Forms.Panel panel5;
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.Label co2Sweep;
            System.Windows.Forms.Label co2Label;
            System.Windows.Forms.Panel co2Panel;
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine2 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine3 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine4 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine5 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiCapLiveDataPanel));
            this.plethChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            plethSweep = new System.Windows.Forms.Label();
            co2Sweep = new System.Windows.Forms.Label();
            plethLabel = new System.Windows.Forms.Label();
            this.co2Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.etco2Table = new System.Windows.Forms.TableLayoutPanel();
            this.etco2Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            etco2Title = new System.Windows.Forms.Label();
            this.etco2Label = new System.Windows.Forms.Label();
            fico2Title = new System.Windows.Forms.Label();
            this.fico2Label = new System.Windows.Forms.Label();
            etco2Unit = new System.Windows.Forms.Label();
            this.etco2Arrow = new System.Windows.Forms.PictureBox();
            this.plethLayout = new System.Windows.Forms.TableLayoutPanel();
            this.co2Layout = new System.Windows.Forms.TableLayoutPanel();
            co2Label = new System.Windows.Forms.Label();
            this.co2ScaleLabel = new System.Windows.Forms.Label();
            this.wicapPanelTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.groupsButton = new System.Windows.Forms.Button();
            this.viewSnapshotsbutton = new System.Windows.Forms.Button();
            this.doneButton = new System.Windows.Forms.Button();
            this.viewNotesButton = new System.Windows.Forms.Button();
            this.viewImagesButton = new System.Windows.Forms.Button();
            this.enableUploadButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.findButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.resetPasswordsButton = new System.Windows.Forms.Button();
            this.screenCalibrateButton = new System.Windows.Forms.Button();
            this.co2ScaleButton = new System.Windows.Forms.Button();
            this.prTitle = new System.Windows.Forms.Label();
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
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.trendsTable = new System.Windows.Forms.TableLayoutPanel();
            this.rightTrendLabel = new System.Windows.Forms.Label();
            this.trendScrollBar = new System.Windows.Forms.HScrollBar();
            this.leftTrendLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.trendsPanel = new System.Windows.Forms.Panel();
            this.respTable = new System.Windows.Forms.TableLayoutPanel();
            this.respChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.respLabel = new System.Windows.Forms.Label();
            this.respArrow = new System.Windows.Forms.PictureBox();
            this.prTable = new System.Windows.Forms.TableLayoutPanel();
            this.prChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.prLabel = new System.Windows.Forms.Label();
            this.prArrow = new System.Windows.Forms.PictureBox();
            this.spo2Table = new System.Windows.Forms.TableLayoutPanel();
            this.spo2Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.spo2Label = new System.Windows.Forms.Label();
            this.spo2Arrow = new System.Windows.Forms.PictureBox();
            this.wavesTable = new System.Windows.Forms.TableLayoutPanel();
            this.rightWaveformLabel = new System.Windows.Forms.Label();
            this.waveformScrollBar = new System.Windows.Forms.HScrollBar();
            this.leftWaveformLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.wavesPanel = new System.Windows.Forms.Panel();
            this.wavesTimer = new System.Windows.Forms.Timer(this.components);
            this.jumperTimer = new System.Windows.Forms.Timer(this.components);
            label3 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            panel5 = new System.Windows.Forms.Panel();
            co2Panel = new System.Windows.Forms.Panel();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plethChart)).BeginInit();
            co2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.co2Chart)).BeginInit();
            this.etco2Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.etco2Chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etco2Arrow)).BeginInit();
            this.plethLayout.SuspendLayout();
            this.co2Layout.SuspendLayout();
            this.mainTableLayout.SuspendLayout();
            this.infoBackPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batteryPictureBox)).BeginInit();
            this.topControlTableLayout.SuspendLayout();
            this.trendsTable.SuspendLayout();
            this.trendsPanel.SuspendLayout();
            this.respTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.respChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.respArrow)).BeginInit();
            this.prTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prArrow)).BeginInit();
            this.spo2Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spo2Chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spo2Arrow)).BeginInit();
            this.wavesTable.SuspendLayout();
            this.wavesPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            this.spo2Table.SetColumnSpan(label3, 2);
            label3.Dock = System.Windows.Forms.DockStyle.Fill;
            label3.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold);
            label3.ForeColor = System.Drawing.Color.White;
            label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label3.Location = new System.Drawing.Point(505, 0);
            label3.Margin = new System.Windows.Forms.Padding(0);
            label3.Name = "spo2Title";
            label3.Size = new System.Drawing.Size(131, 61);
            label3.TabIndex = 17;
            label3.Text = "SpO2";
            label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTipMain.SetToolTip(label3, "Oxygen Saturation Level");
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label13.Location = new System.Drawing.Point(571, 183);
            label13.Margin = new System.Windows.Forms.Padding(0);
            label13.Name = "spo2Unit";
            label13.Size = new System.Drawing.Size(21, 16);
            label13.TabIndex = 19;
            label13.Text = "%";
            label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label15.Location = new System.Drawing.Point(571, 183);
            label15.Margin = new System.Windows.Forms.Padding(0);
            label15.Name = "prUnit";
            label15.Size = new System.Drawing.Size(37, 16);
            label15.TabIndex = 36;
            label15.Text = "bpm";
            label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label16
            // 
            label16.AutoSize = true;
            this.respTable.SetColumnSpan(label16, 2);
            label16.Dock = System.Windows.Forms.DockStyle.Fill;
            label16.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold);
            label16.ForeColor = System.Drawing.Color.White;
            label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label16.Location = new System.Drawing.Point(505, 0);
            label16.Margin = new System.Windows.Forms.Padding(0);
            label16.Name = "respTitle";
            label16.Size = new System.Drawing.Size(131, 61);
            label16.TabIndex = 17;
            label16.Text = "Resp";
            label16.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTipMain.SetToolTip(label16, "Respiration Rate");
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label22.Location = new System.Drawing.Point(571, 183);
            label22.Margin = new System.Windows.Forms.Padding(0);
            label22.Name = "respUnit";
            label22.Size = new System.Drawing.Size(37, 16);
            label22.TabIndex = 19;
            label22.Text = "bpm";
            label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel5
            // 
            this.plethLayout.SetColumnSpan(panel5, 2);
            panel5.Controls.Add(this.plethChart);
            panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            panel5.Location = new System.Drawing.Point(0, 47);
            panel5.Margin = new System.Windows.Forms.Padding(0);
            panel5.Name = "plethPanel";
            panel5.Size = new System.Drawing.Size(693, 361);
            panel5.TabIndex = 109;
            // 
            // plethChart
            // 
            this.plethChart.BackColor = System.Drawing.Color.Black;
            chartArea1.AxisX.Interval = 75D;
            chartArea1.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea1.AxisX.MajorGrid.Interval = 75D;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea1.AxisX.MajorGrid.LineWidth = 2;
            chartArea1.AxisX.MajorTickMark.Interval = 75D;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorTickMark.LineWidth = 2;
            chartArea1.AxisX.MajorTickMark.Size = 2F;
            chartArea1.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea1.AxisX.Maximum = 375D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.MinorGrid.Enabled = true;
            chartArea1.AxisX.MinorGrid.Interval = 18.75D;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.Interval = 6D;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea1.AxisY.MajorTickMark.Enabled = false;
            chartArea1.AxisY.MajorTickMark.Interval = 2D;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea1.AxisY.Maximum = 100D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.MinorGrid.Interval = 1D;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Near;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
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
            this.plethChart.Series.Add(series1);
            this.plethChart.Size = new System.Drawing.Size(693, 361);
            this.plethChart.TabIndex = 108;
            this.plethChart.Text = "chart1";
            // 
            // plethSweep
            // 
            plethSweep.AutoSize = true;
            plethSweep.Dock = System.Windows.Forms.DockStyle.Fill;
            plethSweep.Font = new System.Drawing.Font("Verdana", 6.25F);
            plethSweep.ForeColor = System.Drawing.Color.White;
            plethSweep.Location = new System.Drawing.Point(462, 32);
            plethSweep.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            plethSweep.Name = "plethSweep";
            plethSweep.Size = new System.Drawing.Size(223, 15);
            plethSweep.TabIndex = 95;
            plethSweep.Text = "5 Sec.";
            plethSweep.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // co2Sweep
            // 
            co2Sweep.AutoSize = true;
            co2Sweep.Dock = System.Windows.Forms.DockStyle.Fill;
            co2Sweep.Font = new System.Drawing.Font("Verdana", 6.25F);
            co2Sweep.ForeColor = System.Drawing.Color.White;
            co2Sweep.Location = new System.Drawing.Point(440, 31);
            co2Sweep.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            co2Sweep.Name = "co2Sweep";
            co2Sweep.Size = new System.Drawing.Size(245, 17);
            co2Sweep.TabIndex = 95;
            co2Sweep.Text = "5 Sec.";
            co2Sweep.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // plethLabel
            // 
            plethLabel.AutoSize = true;
            plethLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            plethLabel.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plethLabel.ForeColor = System.Drawing.Color.White;
            plethLabel.Location = new System.Drawing.Point(0, 0);
            plethLabel.Margin = new System.Windows.Forms.Padding(0);
            plethLabel.Name = "plethLabel";
            plethLabel.Size = new System.Drawing.Size(462, 32);
            plethLabel.TabIndex = 79;
            plethLabel.Text = "Pleth";
            plethLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // co2Panel
            // 
            this.co2Layout.SetColumnSpan(co2Panel, 10);
            co2Panel.Controls.Add(this.co2Chart);
            co2Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            co2Panel.Location = new System.Drawing.Point(0, 48);
            co2Panel.Margin = new System.Windows.Forms.Padding(0);
            co2Panel.Name = "co2Panel";
            co2Panel.Size = new System.Drawing.Size(693, 360);
            co2Panel.TabIndex = 108;
            // 
            // co2Chart
            // 
            this.co2Chart.BackColor = System.Drawing.Color.Black;
            chartArea2.AxisX.Interval = 100D;
            chartArea2.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisX.IsLabelAutoFit = false;
            chartArea2.AxisX.LabelStyle.Enabled = false;
            chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea2.AxisX.MajorGrid.Interval = 100D;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea2.AxisX.MajorGrid.LineWidth = 2;
            chartArea2.AxisX.MajorTickMark.Interval = 100D;
            chartArea2.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.MajorTickMark.LineWidth = 2;
            chartArea2.AxisX.MajorTickMark.Size = 2F;
            chartArea2.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea2.AxisX.Maximum = 500D;
            chartArea2.AxisX.Minimum = 0D;
            chartArea2.AxisX.MinorGrid.Enabled = true;
            chartArea2.AxisX.MinorGrid.Interval = 25D;
            chartArea2.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            stripLine1.BackColor = System.Drawing.Color.Gray;
            stripLine1.Interval = 150D;
            stripLine1.StripWidth = 0.5D;
            chartArea2.AxisX.StripLines.Add(stripLine1);
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY.Interval = 25D;
            chartArea2.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisY.IsLabelAutoFit = false;
            chartArea2.AxisY.IsStartedFromZero = false;
            chartArea2.AxisY.LabelStyle.Enabled = false;
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisY.MajorGrid.Interval = 25D;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea2.AxisY.MajorTickMark.Interval = 25D;
            chartArea2.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea2.AxisY.MajorTickMark.LineWidth = 2;
            chartArea2.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea2.AxisY.Maximum = 100D;
            chartArea2.AxisY.Minimum = 0D;
            chartArea2.AxisY.MinorGrid.Enabled = true;
            chartArea2.AxisY.MinorGrid.Interval = 12.5D;
            chartArea2.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea2.AxisY.TitleAlignment = System.Drawing.StringAlignment.Near;
            chartArea2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            chartArea2.BorderColor = System.Drawing.Color.White;
            chartArea2.Name = "CO2";
            this.co2Chart.ChartAreas.Add(chartArea2);
            this.co2Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2Chart.Location = new System.Drawing.Point(0, 0);
            this.co2Chart.Name = "co2Chart";
            this.co2Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            series2.BorderWidth = 2;
            series2.ChartArea = "CO2";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Color = System.Drawing.Color.Lime;
            series2.CustomProperties = "LineTension=0.2";
            series2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series2.IsVisibleInLegend = false;
            series2.LabelForeColor = System.Drawing.Color.White;
            series2.Name = "CO2";
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.co2Chart.Series.Add(series2);
            this.co2Chart.Size = new System.Drawing.Size(693, 360);
            this.co2Chart.TabIndex = 107;
            this.co2Chart.Text = "chart1";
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
            this.etco2Table.Controls.Add(etco2Title, 1, 0);
            this.etco2Table.Controls.Add(etco2Unit, 2, 3);
            this.etco2Table.Controls.Add(this.etco2Label, 1, 1);
            this.etco2Table.Controls.Add(this.fico2Label, 2, 2);
            this.etco2Table.Controls.Add(this.etco2Arrow, 1, 3);
            this.etco2Table.Controls.Add(fico2Title, 1, 2);
            this.etco2Table.Location = new System.Drawing.Point(0, 500);
            this.etco2Table.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Table.Name = "etco2Table";
            this.etco2Table.RowCount = 4;
            this.etco2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.etco2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.etco2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.etco2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.etco2Table.Size = new System.Drawing.Size(634, 245);
            this.etco2Table.TabIndex = 125;
            // 
            // etco2Chart
            // 
            this.etco2Chart.BackColor = System.Drawing.Color.Black;
            chartArea3.AxisX.Interval = 20D;
            chartArea3.AxisX.IsLabelAutoFit = false;
            chartArea3.AxisX.IsReversed = true;
            chartArea3.AxisX.LabelStyle.Enabled = false;
            chartArea3.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea3.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea3.AxisX.LogarithmBase = 2D;
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea3.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea3.AxisX.MajorTickMark.Size = 2F;
            chartArea3.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea3.AxisX.Maximum = 80D;
            chartArea3.AxisX.Minimum = 0D;
            chartArea3.AxisX.MinorGrid.Enabled = true;
            chartArea3.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            stripLine2.BackColor = System.Drawing.Color.Lime;
            stripLine2.Interval = 80D;
            stripLine2.StripWidth = 0.5D;
            chartArea3.AxisX.StripLines.Add(stripLine2);
            chartArea3.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea3.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea3.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.25F);
            chartArea3.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea3.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea3.AxisY.LogarithmBase = 2D;
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea3.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea3.AxisY.MajorTickMark.Size = 2F;
            chartArea3.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea3.AxisY.MinorGrid.Enabled = true;
            chartArea3.AxisY.MinorGrid.Interval = double.NaN;
            chartArea3.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea3.AxisY.ScaleView.Zoomable = false;
            chartArea3.AxisY.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            chartArea3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea3.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea3.Name = "Trend";
            this.etco2Chart.ChartAreas.Add(chartArea3);
            this.etco2Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Chart.Location = new System.Drawing.Point(0, 0);
            this.etco2Chart.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Chart.Name = "etco2Chart";
            this.etco2Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            this.etco2Table.SetRowSpan(this.etco2Chart, 4);
            series3.BorderWidth = 2;
            series3.ChartArea = "Trend";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Color = System.Drawing.Color.White;
            series3.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series3.IsVisibleInLegend = false;
            series3.LabelForeColor = System.Drawing.Color.White;
            series3.Name = "Trend";
            this.etco2Chart.Series.Add(series3);
            this.etco2Chart.Size = new System.Drawing.Size(503, 245);
            this.etco2Chart.TabIndex = 80;
            this.etco2Chart.Text = "chart1";
            this.etco2Chart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ReloadTrends);
            // 
            // etco2Title
            // 
            etco2Title.AutoSize = true;
            this.etco2Table.SetColumnSpan(etco2Title, 2);
            etco2Title.Dock = System.Windows.Forms.DockStyle.Fill;
            etco2Title.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            etco2Title.ForeColor = System.Drawing.Color.White;
            etco2Title.Location = new System.Drawing.Point(503, 0);
            etco2Title.Margin = new System.Windows.Forms.Padding(0);
            etco2Title.Name = "etco2Title";
            etco2Title.Size = new System.Drawing.Size(131, 40);
            etco2Title.TabIndex = 17;
            etco2Title.Text = "EtCO2";
            etco2Title.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // etco2Label
            // 
            this.etco2Label.AutoSize = true;
            this.etco2Label.BackColor = System.Drawing.Color.Transparent;
            this.etco2Table.SetColumnSpan(this.etco2Label, 2);
            this.etco2Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Label.Font = new System.Drawing.Font("Verdana", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.etco2Label.ForeColor = System.Drawing.Color.Yellow;
            this.etco2Label.Location = new System.Drawing.Point(503, 40);
            this.etco2Label.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Label.Name = "etco2Label";
            this.etco2Label.Size = new System.Drawing.Size(131, 81);
            this.etco2Label.TabIndex = 21;
            this.etco2Label.Text = "---";
            this.etco2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fico2Title
            // 
            fico2Title.AutoSize = true;
            fico2Title.Dock = System.Windows.Forms.DockStyle.Fill;
            fico2Title.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fico2Title.ForeColor = System.Drawing.Color.White;
            fico2Title.Location = new System.Drawing.Point(503, 121);
            fico2Title.Margin = new System.Windows.Forms.Padding(0);
            fico2Title.Name = "fico2Title";
            fico2Title.Size = new System.Drawing.Size(66, 81);
            fico2Title.TabIndex = 79;
            fico2Title.Text = "FiCO2";
            fico2Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fico2Label
            // 
            this.fico2Label.AutoSize = true;
            this.fico2Label.BackColor = System.Drawing.Color.Transparent;
            this.fico2Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fico2Label.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fico2Label.ForeColor = System.Drawing.Color.Yellow;
            this.fico2Label.Location = new System.Drawing.Point(569, 121);
            this.fico2Label.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Label.Name = "fico2Label";
            this.fico2Label.Size = new System.Drawing.Size(65, 81);
            this.fico2Label.TabIndex = 22;
            this.fico2Label.Text = "---";
            this.fico2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // etco2Unit
            // 
            etco2Unit.AutoSize = true;
            etco2Unit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            etco2Unit.Location = new System.Drawing.Point(569, 202);
            etco2Unit.Margin = new System.Windows.Forms.Padding(0);
            etco2Unit.Name = "etco2Unit";
            etco2Unit.Size = new System.Drawing.Size(51, 16);
            etco2Unit.TabIndex = 19;
            etco2Unit.Text = "mmHg";
            etco2Unit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // etco2Arrow
            // 
            this.etco2Arrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("etco2Arrow.BackgroundImage")));
            this.etco2Arrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.etco2Arrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Arrow.ErrorImage = null;
            this.etco2Arrow.Image = ((System.Drawing.Image)(resources.GetObject("etco2Arrow.Image")));
            this.etco2Arrow.InitialImage = null;
            this.etco2Arrow.Location = new System.Drawing.Point(503, 202);
            this.etco2Arrow.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Arrow.Name = "etco2Arrow";
            this.etco2Arrow.Size = new System.Drawing.Size(66, 43);
            this.etco2Arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.etco2Arrow.TabIndex = 16;
            this.etco2Arrow.TabStop = false;
            // 
            // plethLayout
            // 
            this.plethLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plethLayout.BackColor = System.Drawing.Color.Black;
            this.plethLayout.ColumnCount = 2;
            this.plethLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.plethLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.plethLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.plethLayout.Controls.Add(plethSweep, 1, 1);
            this.plethLayout.Controls.Add(plethLabel, 0, 0);
            this.plethLayout.Controls.Add(panel5, 0, 2);
            this.plethLayout.Location = new System.Drawing.Point(0, 0);
            this.plethLayout.Margin = new System.Windows.Forms.Padding(0);
            this.plethLayout.Name = "plethLayout";
            this.plethLayout.RowCount = 3;
            this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.plethLayout.Size = new System.Drawing.Size(693, 408);
            this.plethLayout.TabIndex = 101;
            // 
            // co2Layout
            // 
            this.co2Layout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.co2Layout.Controls.Add(co2Sweep, 8, 1);
            this.co2Layout.Controls.Add(co2Label, 0, 0);
            this.co2Layout.Controls.Add(co2Panel, 0, 2);
            this.co2Layout.Controls.Add(this.co2ScaleButton, 1, 0);
            this.co2Layout.Location = new System.Drawing.Point(0, 414);
            this.co2Layout.Margin = new System.Windows.Forms.Padding(0);
            this.co2Layout.Name = "co2Layout";
            this.co2Layout.RowCount = 3;
            this.co2Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.co2Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.co2Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.co2Layout.Size = new System.Drawing.Size(693, 408);
            this.co2Layout.TabIndex = 102;
            // 
            // co2Label
            // 
            co2Label.AutoSize = true;
            co2Label.Dock = System.Windows.Forms.DockStyle.Fill;
            co2Label.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            co2Label.ForeColor = System.Drawing.Color.White;
            co2Label.Location = new System.Drawing.Point(0, 0);
            co2Label.Margin = new System.Windows.Forms.Padding(0);
            co2Label.Name = "co2Label";
            co2Label.Size = new System.Drawing.Size(252, 31);
            co2Label.TabIndex = 79;
            co2Label.Text = "CO2";
            co2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // co2ScaleLabel
            // 
            this.co2ScaleLabel.AutoSize = true;
            this.co2ScaleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2ScaleLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.co2ScaleLabel.ForeColor = System.Drawing.Color.White;
            this.co2ScaleLabel.Location = new System.Drawing.Point(0, 31);
            this.co2ScaleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.co2ScaleLabel.Name = "co2ScaleLabel";
            this.co2ScaleLabel.Size = new System.Drawing.Size(244, 17);
            this.co2ScaleLabel.TabIndex = 104;
            this.co2ScaleLabel.Text = "50 mmHg";
            this.co2ScaleLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // wicapPanelTimer
            // 
            this.wicapPanelTimer.Interval = 1000;
            this.wicapPanelTimer.Tick += new System.EventHandler(this.wicapPanelTimer_Tick);
            // 
            // groupsButton
            // 
            this.groupsButton.BackgroundImage = global::AlvaZo.Properties.Resources.groups_32;
            this.groupsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupsButton.FlatAppearance.BorderSize = 0;
            this.groupsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupsButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.groupsButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.groupsButton.Location = new System.Drawing.Point(338, 3);
            this.groupsButton.Name = "groupsButton";
            this.groupsButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.groupsButton.Size = new System.Drawing.Size(55, 29);
            this.groupsButton.TabIndex = 14;
            this.groupsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.groupsButton, "Modify Device Groups");
            this.groupsButton.UseVisualStyleBackColor = true;
            this.groupsButton.Click += new System.EventHandler(this.wicapGroupsButton_Click);
            // 
            // viewSnapshotsbutton
            // 
            this.viewSnapshotsbutton.BackgroundImage = global::AlvaZo.Properties.Resources.snap_image_32;
            this.viewSnapshotsbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.viewSnapshotsbutton.FlatAppearance.BorderSize = 0;
            this.viewSnapshotsbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewSnapshotsbutton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.viewSnapshotsbutton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.viewSnapshotsbutton.Location = new System.Drawing.Point(135, 3);
            this.viewSnapshotsbutton.Name = "viewSnapshotsbutton";
            this.viewSnapshotsbutton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.viewSnapshotsbutton.Size = new System.Drawing.Size(55, 29);
            this.viewSnapshotsbutton.TabIndex = 13;
            this.viewSnapshotsbutton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.viewSnapshotsbutton, "View Snapshots");
            this.viewSnapshotsbutton.UseVisualStyleBackColor = true;
            this.viewSnapshotsbutton.Click += new System.EventHandler(this.viewSnapshotsbutton_Click);
            // 
            // doneButton
            // 
            this.doneButton.BackgroundImage = global::AlvaZo.Properties.Resources.trash_32;
            this.doneButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.doneButton.FlatAppearance.BorderSize = 0;
            this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.doneButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.doneButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.doneButton.Location = new System.Drawing.Point(653, 3);
            this.doneButton.Name = "doneButton";
            this.doneButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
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
            this.viewNotesButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.viewNotesButton.Location = new System.Drawing.Point(582, 3);
            this.viewNotesButton.Name = "viewNotesButton";
            this.viewNotesButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.viewNotesButton.Size = new System.Drawing.Size(55, 29);
            this.viewNotesButton.TabIndex = 8;
            this.viewNotesButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.viewNotesButton, "View Notes");
            this.viewNotesButton.UseVisualStyleBackColor = true;
            this.viewNotesButton.Click += new System.EventHandler(this.viewNotesButton_Click);
            // 
            // viewImagesButton
            // 
            this.viewImagesButton.BackgroundImage = global::AlvaZo.Properties.Resources.view_images_32;
            this.viewImagesButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.viewImagesButton.FlatAppearance.BorderSize = 0;
            this.viewImagesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewImagesButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.viewImagesButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.viewImagesButton.Location = new System.Drawing.Point(521, 3);
            this.viewImagesButton.Name = "viewImagesButton";
            this.viewImagesButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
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
            this.enableUploadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.enableUploadButton.Location = new System.Drawing.Point(460, 3);
            this.enableUploadButton.Name = "enableUploadButton";
            this.enableUploadButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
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
            this.editButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.editButton.Location = new System.Drawing.Point(399, 3);
            this.editButton.Name = "editButton";
            this.editButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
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
            this.findButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.findButton.Location = new System.Drawing.Point(74, 3);
            this.findButton.Name = "findButton";
            this.findButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.findButton.Size = new System.Drawing.Size(55, 29);
            this.findButton.TabIndex = 4;
            this.findButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.findButton, "Find WiCap");
            this.findButton.UseVisualStyleBackColor = true;
            this.findButton.Click += new System.EventHandler(this.wicapFindButton_Click);
            // 
            // printButton
            // 
            this.printButton.BackgroundImage = global::AlvaZo.Properties.Resources.print_32;
            this.printButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.printButton.FlatAppearance.BorderSize = 0;
            this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.printButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.printButton.Location = new System.Drawing.Point(3, 3);
            this.printButton.Name = "printButton";
            this.printButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.printButton.Size = new System.Drawing.Size(55, 29);
            this.printButton.TabIndex = 0;
            this.printButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTipMain.SetToolTip(this.printButton, "Print/Export PDF");
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.wicapPrintButton_Click);
            // 
            // resetPasswordsButton
            // 
            this.resetPasswordsButton.BackgroundImage = global::AlvaZo.Properties.Resources.reset_passwords_32;
            this.resetPasswordsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.resetPasswordsButton.FlatAppearance.BorderSize = 0;
            this.resetPasswordsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resetPasswordsButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.resetPasswordsButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.resetPasswordsButton.Location = new System.Drawing.Point(267, 3);
            this.resetPasswordsButton.Name = "resetPasswordsButton";
            this.resetPasswordsButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.resetPasswordsButton.Size = new System.Drawing.Size(55, 29);
            this.resetPasswordsButton.TabIndex = 103;
            this.toolTipMain.SetToolTip(this.resetPasswordsButton, "Reset Admin passwords on WiCap");
            this.resetPasswordsButton.UseVisualStyleBackColor = true;
            this.resetPasswordsButton.Click += new System.EventHandler(this.wicapResetPasswordsButton_Click);
            // 
            // screenCalibrateButton
            // 
            this.screenCalibrateButton.BackgroundImage = global::AlvaZo.Properties.Resources.wicap_calibration_32;
            this.screenCalibrateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.screenCalibrateButton.FlatAppearance.BorderSize = 0;
            this.screenCalibrateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.screenCalibrateButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.screenCalibrateButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.screenCalibrateButton.Location = new System.Drawing.Point(206, 3);
            this.screenCalibrateButton.Name = "screenCalibrateButton";
            this.screenCalibrateButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.screenCalibrateButton.Size = new System.Drawing.Size(55, 29);
            this.screenCalibrateButton.TabIndex = 102;
            this.toolTipMain.SetToolTip(this.screenCalibrateButton, "Calibrate screen on WiCap");
            this.screenCalibrateButton.UseVisualStyleBackColor = true;
            this.screenCalibrateButton.Click += new System.EventHandler(this.wicapScreenCalibrateButton_Click);
            // 
            // co2ScaleButton
            // 
            this.co2ScaleButton.BackColor = System.Drawing.Color.SeaGreen;
            this.co2ScaleButton.BackgroundImage = global::AlvaZo.Properties.Resources.co2_scale_32;
            this.co2ScaleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.co2ScaleButton.FlatAppearance.BorderSize = 0;
            this.co2ScaleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.co2ScaleButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.co2ScaleButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.co2ScaleButton.Location = new System.Drawing.Point(252, 0);
            this.co2ScaleButton.Margin = new System.Windows.Forms.Padding(0);
            this.co2ScaleButton.Name = "co2ScaleButton";
            this.co2ScaleButton.Size = new System.Drawing.Size(32, 31);
            this.co2ScaleButton.TabIndex = 82;
            this.co2ScaleButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTipMain.SetToolTip(this.co2ScaleButton, "Change CO2 Scale");
            this.co2ScaleButton.UseVisualStyleBackColor = false;
            this.co2ScaleButton.Click += new System.EventHandler(this.co2ScaleButton_Click);
            // 
            // prTitle
            // 
            this.prTitle.AutoSize = true;
            this.prTable.SetColumnSpan(this.prTitle, 2);
            this.prTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prTitle.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prTitle.ForeColor = System.Drawing.Color.White;
            this.prTitle.Location = new System.Drawing.Point(505, 0);
            this.prTitle.Margin = new System.Windows.Forms.Padding(0);
            this.prTitle.Name = "prTitle";
            this.prTitle.Size = new System.Drawing.Size(131, 61);
            this.prTitle.TabIndex = 34;
            this.prTitle.Text = "PR";
            this.prTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTipMain.SetToolTip(this.prTitle, "Heart Rate/Pulse Rate");
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.mainTableLayout.ColumnCount = 2;
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayout.Controls.Add(this.infoBackPanel, 0, 1);
            this.mainTableLayout.Controls.Add(this.topControlTableLayout, 0, 0);
            this.mainTableLayout.Controls.Add(this.trendsTable, 0, 2);
            this.mainTableLayout.Controls.Add(this.wavesTable, 1, 2);
            this.mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayout.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 3;
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayout.Size = new System.Drawing.Size(1433, 1025);
            this.mainTableLayout.TabIndex = 1;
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
            this.infoBackPanel.TabIndex = 96;
            // 
            // infoPanel
            // 
            this.infoPanel.BackColor = System.Drawing.Color.Black;
            this.infoBackPanel.SetColumnSpan(this.infoPanel, 3);
            this.infoPanel.Controls.Add(this.deviceTypeLabel);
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
            this.infoPanel.TabIndex = 109;
            // 
            // deviceTypeLabel
            // 
            this.deviceTypeLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceTypeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.deviceTypeLabel.Location = new System.Drawing.Point(140, 50);
            this.deviceTypeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            this.deviceTypeLabel.Size = new System.Drawing.Size(90, 19);
            this.deviceTypeLabel.TabIndex = 98;
            this.deviceTypeLabel.Text = "WiCap";
            this.deviceTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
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
            this.batteryPictureBox.Location = new System.Drawing.Point(165, 18);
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
            this.patientNameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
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
            this.patientIdLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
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
            this.patientIdTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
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
            this.patientNameTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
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
            this.serverStatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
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
            this.lastReceivedLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.lastReceivedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastReceivedLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastReceivedLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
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
            this.infoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.infoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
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
            this.serverInfoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.serverInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serverInfoLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serverInfoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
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
            this.topControlTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.topControlTableLayout.ColumnCount = 16;
            this.mainTableLayout.SetColumnSpan(this.topControlTableLayout, 2);
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topControlTableLayout.Controls.Add(this.panel8, 7, 0);
            this.topControlTableLayout.Controls.Add(this.groupsButton, 8, 0);
            this.topControlTableLayout.Controls.Add(this.viewSnapshotsbutton, 3, 0);
            this.topControlTableLayout.Controls.Add(this.panel2, 4, 0);
            this.topControlTableLayout.Controls.Add(this.panel1, 1, 0);
            this.topControlTableLayout.Controls.Add(this.doneButton, 14, 0);
            this.topControlTableLayout.Controls.Add(this.viewNotesButton, 12, 0);
            this.topControlTableLayout.Controls.Add(this.viewImagesButton, 11, 0);
            this.topControlTableLayout.Controls.Add(this.enableUploadButton, 10, 0);
            this.topControlTableLayout.Controls.Add(this.resetPasswordsButton, 6, 0);
            this.topControlTableLayout.Controls.Add(this.editButton, 9, 0);
            this.topControlTableLayout.Controls.Add(this.screenCalibrateButton, 5, 0);
            this.topControlTableLayout.Controls.Add(this.findButton, 2, 0);
            this.topControlTableLayout.Controls.Add(this.printButton, 0, 0);
            this.topControlTableLayout.Controls.Add(this.panel3, 13, 0);
            this.topControlTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topControlTableLayout.Location = new System.Drawing.Point(3, 3);
            this.topControlTableLayout.Name = "topControlTableLayout";
            this.topControlTableLayout.RowCount = 1;
            this.topControlTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topControlTableLayout.Size = new System.Drawing.Size(1427, 35);
            this.topControlTableLayout.TabIndex = 83;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(328, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(4, 29);
            this.panel8.TabIndex = 104;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(196, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 29);
            this.panel2.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(64, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(4, 29);
            this.panel1.TabIndex = 11;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(643, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(4, 29);
            this.panel3.TabIndex = 10;
            // 
            // trendsTable
            // 
            this.trendsTable.ColumnCount = 3;
            this.trendsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.trendsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.trendsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.trendsTable.Controls.Add(this.rightTrendLabel, 2, 2);
            this.trendsTable.Controls.Add(this.trendScrollBar, 1, 2);
            this.trendsTable.Controls.Add(this.leftTrendLabel, 0, 2);
            this.trendsTable.Controls.Add(this.label1, 0, 0);
            this.trendsTable.Controls.Add(this.trendsPanel, 0, 1);
            this.trendsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendsTable.Location = new System.Drawing.Point(4, 161);
            this.trendsTable.Margin = new System.Windows.Forms.Padding(4);
            this.trendsTable.Name = "trendsTable";
            this.trendsTable.RowCount = 3;
            this.trendsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.trendsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.trendsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.trendsTable.Size = new System.Drawing.Size(708, 860);
            this.trendsTable.TabIndex = 81;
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
            this.rightTrendLabel.TabIndex = 85;
            this.rightTrendLabel.Text = "-0:00";
            this.rightTrendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // trendScrollBar
            // 
            this.trendScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendScrollBar.Location = new System.Drawing.Point(177, 845);
            this.trendScrollBar.Name = "trendScrollBar";
            this.trendScrollBar.Size = new System.Drawing.Size(354, 15);
            this.trendScrollBar.TabIndex = 84;
            this.trendScrollBar.ValueChanged += new System.EventHandler(this.trendScrollBar_ValueChanged);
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
            this.leftTrendLabel.TabIndex = 83;
            this.leftTrendLabel.Text = "-0:40";
            this.leftTrendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.trendsTable.SetColumnSpan(this.label1, 3);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(708, 15);
            this.label1.TabIndex = 81;
            this.label1.Text = "TRENDS / VALUES";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trendsPanel
            // 
            this.trendsPanel.AutoScroll = true;
            this.trendsTable.SetColumnSpan(this.trendsPanel, 3);
            this.trendsPanel.Controls.Add(this.etco2Table);
            this.trendsPanel.Controls.Add(this.respTable);
            this.trendsPanel.Controls.Add(this.prTable);
            this.trendsPanel.Controls.Add(this.spo2Table);
            this.trendsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendsPanel.Location = new System.Drawing.Point(0, 15);
            this.trendsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.trendsPanel.Name = "trendsPanel";
            this.trendsPanel.Size = new System.Drawing.Size(708, 830);
            this.trendsPanel.TabIndex = 82;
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
            this.respTable.Controls.Add(label16, 1, 0);
            this.respTable.Controls.Add(label22, 2, 2);
            this.respTable.Location = new System.Drawing.Point(0, 750);
            this.respTable.Margin = new System.Windows.Forms.Padding(0);
            this.respTable.Name = "respTable";
            this.respTable.RowCount = 3;
            this.respTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.respTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.respTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.respTable.Size = new System.Drawing.Size(636, 245);
            this.respTable.TabIndex = 120;
            // 
            // respChart
            // 
            this.respChart.BackColor = System.Drawing.Color.Black;
            chartArea4.AxisX.Interval = 20D;
            chartArea4.AxisX.IsLabelAutoFit = false;
            chartArea4.AxisX.IsReversed = true;
            chartArea4.AxisX.LabelStyle.Enabled = false;
            chartArea4.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea4.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea4.AxisX.LogarithmBase = 2D;
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea4.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea4.AxisX.MajorTickMark.Size = 2F;
            chartArea4.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea4.AxisX.Maximum = 80D;
            chartArea4.AxisX.Minimum = 0D;
            chartArea4.AxisX.MinorGrid.Enabled = true;
            chartArea4.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            stripLine3.BackColor = System.Drawing.Color.Lime;
            stripLine3.Interval = 80D;
            stripLine3.StripWidth = 0.5D;
            chartArea4.AxisX.StripLines.Add(stripLine3);
            chartArea4.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea4.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea4.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.25F);
            chartArea4.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea4.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea4.AxisY.LogarithmBase = 2D;
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea4.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea4.AxisY.MajorTickMark.Size = 2F;
            chartArea4.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea4.AxisY.MinorGrid.Enabled = true;
            chartArea4.AxisY.MinorGrid.Interval = double.NaN;
            chartArea4.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea4.AxisY.ScaleView.Zoomable = false;
            chartArea4.AxisY.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            chartArea4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea4.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea4.Name = "Trend";
            this.respChart.ChartAreas.Add(chartArea4);
            this.respChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respChart.Location = new System.Drawing.Point(0, 0);
            this.respChart.Margin = new System.Windows.Forms.Padding(0);
            this.respChart.Name = "respChart";
            this.respChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            this.respTable.SetRowSpan(this.respChart, 3);
            series4.BorderWidth = 2;
            series4.ChartArea = "Trend";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series4.Color = System.Drawing.Color.White;
            series4.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series4.IsVisibleInLegend = false;
            series4.LabelForeColor = System.Drawing.Color.White;
            series4.Name = "Trend";
            this.respChart.Series.Add(series4);
            this.respChart.Size = new System.Drawing.Size(505, 245);
            this.respChart.TabIndex = 39;
            this.respChart.Text = "chart1";
            this.respChart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ReloadTrends);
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
            this.respLabel.Location = new System.Drawing.Point(505, 61);
            this.respLabel.Margin = new System.Windows.Forms.Padding(0);
            this.respLabel.Name = "respLabel";
            this.respLabel.Size = new System.Drawing.Size(131, 122);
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
            this.respArrow.Location = new System.Drawing.Point(505, 183);
            this.respArrow.Margin = new System.Windows.Forms.Padding(0);
            this.respArrow.Name = "respArrow";
            this.respArrow.Size = new System.Drawing.Size(66, 62);
            this.respArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.respArrow.TabIndex = 16;
            this.respArrow.TabStop = false;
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
            this.prTable.Controls.Add(label15, 2, 2);
            this.prTable.Cursor = System.Windows.Forms.Cursors.Default;
            this.prTable.Location = new System.Drawing.Point(0, 250);
            this.prTable.Margin = new System.Windows.Forms.Padding(0);
            this.prTable.Name = "prTable";
            this.prTable.RowCount = 3;
            this.prTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.prTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.prTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.prTable.Size = new System.Drawing.Size(636, 245);
            this.prTable.TabIndex = 119;
            // 
            // prChart
            // 
            this.prChart.BackColor = System.Drawing.Color.Black;
            chartArea5.AxisX.Interval = 20D;
            chartArea5.AxisX.IsLabelAutoFit = false;
            chartArea5.AxisX.IsReversed = true;
            chartArea5.AxisX.LabelStyle.Enabled = false;
            chartArea5.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea5.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea5.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea5.AxisX.LogarithmBase = 2D;
            chartArea5.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea5.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea5.AxisX.MajorTickMark.Size = 2F;
            chartArea5.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea5.AxisX.Maximum = 80D;
            chartArea5.AxisX.Minimum = 0D;
            chartArea5.AxisX.MinorGrid.Enabled = true;
            chartArea5.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            stripLine4.BackColor = System.Drawing.Color.Lime;
            stripLine4.Interval = 80D;
            stripLine4.StripWidth = 0.5D;
            chartArea5.AxisX.StripLines.Add(stripLine4);
            chartArea5.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea5.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea5.AxisY.IsStartedFromZero = false;
            chartArea5.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea5.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.25F);
            chartArea5.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea5.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea5.AxisY.LogarithmBase = 2D;
            chartArea5.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea5.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea5.AxisY.MajorTickMark.Size = 2F;
            chartArea5.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea5.AxisY.MinorGrid.Enabled = true;
            chartArea5.AxisY.MinorGrid.Interval = double.NaN;
            chartArea5.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea5.AxisY.ScaleView.Zoomable = false;
            chartArea5.AxisY.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea5.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            chartArea5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea5.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea5.Name = "Trend";
            this.prChart.ChartAreas.Add(chartArea5);
            this.prChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prChart.Location = new System.Drawing.Point(0, 0);
            this.prChart.Margin = new System.Windows.Forms.Padding(0);
            this.prChart.Name = "prChart";
            this.prChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            this.prTable.SetRowSpan(this.prChart, 3);
            series5.BorderWidth = 2;
            series5.ChartArea = "Trend";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series5.Color = System.Drawing.Color.White;
            series5.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series5.IsVisibleInLegend = false;
            series5.LabelForeColor = System.Drawing.Color.White;
            series5.Name = "Trend";
            this.prChart.Series.Add(series5);
            this.prChart.Size = new System.Drawing.Size(505, 245);
            this.prChart.TabIndex = 38;
            this.prChart.Text = "chart1";
            this.prChart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ReloadTrends);
            // 
            // prLabel
            // 
            this.prLabel.AutoSize = true;
            this.prLabel.BackColor = System.Drawing.Color.Transparent;
            this.prTable.SetColumnSpan(this.prLabel, 2);
            this.prLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prLabel.Font = new System.Drawing.Font("Verdana", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prLabel.ForeColor = System.Drawing.Color.Yellow;
            this.prLabel.Location = new System.Drawing.Point(505, 61);
            this.prLabel.Margin = new System.Windows.Forms.Padding(0);
            this.prLabel.Name = "prLabel";
            this.prLabel.Size = new System.Drawing.Size(131, 122);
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
            this.prArrow.Location = new System.Drawing.Point(505, 183);
            this.prArrow.Margin = new System.Windows.Forms.Padding(0);
            this.prArrow.Name = "prArrow";
            this.prArrow.Size = new System.Drawing.Size(66, 62);
            this.prArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.prArrow.TabIndex = 31;
            this.prArrow.TabStop = false;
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
            this.spo2Table.Controls.Add(label3, 1, 0);
            this.spo2Table.Controls.Add(this.spo2Arrow, 1, 2);
            this.spo2Table.Controls.Add(label13, 2, 2);
            this.spo2Table.Location = new System.Drawing.Point(0, 0);
            this.spo2Table.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Table.Name = "spo2Table";
            this.spo2Table.RowCount = 3;
            this.spo2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.spo2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.spo2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.spo2Table.Size = new System.Drawing.Size(636, 245);
            this.spo2Table.TabIndex = 118;
            // 
            // spo2Chart
            // 
            this.spo2Chart.BackColor = System.Drawing.Color.Black;
            chartArea6.AxisX.Interval = 20D;
            chartArea6.AxisX.IsLabelAutoFit = false;
            chartArea6.AxisX.IsReversed = true;
            chartArea6.AxisX.LabelStyle.Enabled = false;
            chartArea6.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea6.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea6.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea6.AxisX.LogarithmBase = 2D;
            chartArea6.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea6.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea6.AxisX.MajorTickMark.Size = 2F;
            chartArea6.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea6.AxisX.Maximum = 80D;
            chartArea6.AxisX.Minimum = 0D;
            chartArea6.AxisX.MinorGrid.Enabled = true;
            chartArea6.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            stripLine5.BackColor = System.Drawing.Color.Lime;
            stripLine5.Interval = 80D;
            stripLine5.StripWidth = 0.5D;
            chartArea6.AxisX.StripLines.Add(stripLine5);
            chartArea6.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea6.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea6.AxisY.IsStartedFromZero = false;
            chartArea6.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea6.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.25F);
            chartArea6.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea6.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea6.AxisY.LogarithmBase = 2D;
            chartArea6.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea6.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea6.AxisY.MajorTickMark.Size = 2F;
            chartArea6.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea6.AxisY.MinorGrid.Enabled = true;
            chartArea6.AxisY.MinorGrid.Interval = double.NaN;
            chartArea6.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea6.AxisY.ScaleBreakStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            chartArea6.AxisY.ScaleBreakStyle.StartFromZero = System.Windows.Forms.DataVisualization.Charting.StartFromZero.Yes;
            chartArea6.AxisY.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea6.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            chartArea6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea6.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea6.Name = "Trend";
            this.spo2Chart.ChartAreas.Add(chartArea6);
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
            this.spo2Chart.Series.Add(series6);
            this.spo2Chart.Size = new System.Drawing.Size(505, 245);
            this.spo2Chart.TabIndex = 39;
            this.spo2Chart.Text = "chart1";
            this.spo2Chart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ReloadTrends);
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
            this.spo2Label.Location = new System.Drawing.Point(505, 61);
            this.spo2Label.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Label.Name = "spo2Label";
            this.spo2Label.Size = new System.Drawing.Size(131, 122);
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
            this.spo2Arrow.Location = new System.Drawing.Point(505, 183);
            this.spo2Arrow.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Arrow.Name = "spo2Arrow";
            this.spo2Arrow.Size = new System.Drawing.Size(66, 62);
            this.spo2Arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.spo2Arrow.TabIndex = 16;
            this.spo2Arrow.TabStop = false;
            // 
            // wavesTable
            // 
            this.wavesTable.ColumnCount = 3;
            this.wavesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.wavesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.wavesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.wavesTable.Controls.Add(this.rightWaveformLabel, 2, 2);
            this.wavesTable.Controls.Add(this.waveformScrollBar, 1, 2);
            this.wavesTable.Controls.Add(this.leftWaveformLabel, 0, 2);
            this.wavesTable.Controls.Add(this.label4, 0, 0);
            this.wavesTable.Controls.Add(this.wavesPanel, 0, 1);
            this.wavesTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wavesTable.Location = new System.Drawing.Point(720, 161);
            this.wavesTable.Margin = new System.Windows.Forms.Padding(4);
            this.wavesTable.Name = "wavesTable";
            this.wavesTable.RowCount = 3;
            this.wavesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.wavesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.wavesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.wavesTable.Size = new System.Drawing.Size(709, 860);
            this.wavesTable.TabIndex = 85;
            // 
            // rightWaveformLabel
            // 
            this.rightWaveformLabel.AutoSize = true;
            this.rightWaveformLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.rightWaveformLabel.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightWaveformLabel.ForeColor = System.Drawing.Color.White;
            this.rightWaveformLabel.Location = new System.Drawing.Point(531, 845);
            this.rightWaveformLabel.Margin = new System.Windows.Forms.Padding(0);
            this.rightWaveformLabel.Name = "rightWaveformLabel";
            this.rightWaveformLabel.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.rightWaveformLabel.Size = new System.Drawing.Size(53, 15);
            this.rightWaveformLabel.TabIndex = 81;
            this.rightWaveformLabel.Text = "-00:00:00";
            this.rightWaveformLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // waveformScrollBar
            // 
            this.waveformScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waveformScrollBar.Location = new System.Drawing.Point(177, 845);
            this.waveformScrollBar.Name = "waveformScrollBar";
            this.waveformScrollBar.Size = new System.Drawing.Size(354, 15);
            this.waveformScrollBar.TabIndex = 80;
            this.waveformScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.waveformScrollBar_Scroll);
            this.waveformScrollBar.ValueChanged += new System.EventHandler(this.waveformScrollBar_ValueChanged);
            // 
            // leftWaveformLabel
            // 
            this.leftWaveformLabel.AutoSize = true;
            this.leftWaveformLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.leftWaveformLabel.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftWaveformLabel.ForeColor = System.Drawing.Color.White;
            this.leftWaveformLabel.Location = new System.Drawing.Point(124, 845);
            this.leftWaveformLabel.Margin = new System.Windows.Forms.Padding(0);
            this.leftWaveformLabel.Name = "leftWaveformLabel";
            this.leftWaveformLabel.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.leftWaveformLabel.Size = new System.Drawing.Size(53, 15);
            this.leftWaveformLabel.TabIndex = 79;
            this.leftWaveformLabel.Text = "-00:00:00";
            this.leftWaveformLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.wavesTable.SetColumnSpan(this.label4, 3);
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label4.Size = new System.Drawing.Size(709, 15);
            this.label4.TabIndex = 77;
            this.label4.Text = "WAVEFORMS";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wavesPanel
            // 
            this.wavesPanel.AutoScroll = true;
            this.wavesTable.SetColumnSpan(this.wavesPanel, 3);
            this.wavesPanel.Controls.Add(this.co2Layout);
            this.wavesPanel.Controls.Add(this.plethLayout);
            this.wavesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wavesPanel.Location = new System.Drawing.Point(0, 15);
            this.wavesPanel.Margin = new System.Windows.Forms.Padding(0);
            this.wavesPanel.Name = "wavesPanel";
            this.wavesPanel.Size = new System.Drawing.Size(709, 830);
            this.wavesPanel.TabIndex = 78;
            // 
            // wavesTimer
            // 
            this.wavesTimer.Interval = 5;
            this.wavesTimer.Tick += new System.EventHandler(this.wavesTimer_Tick);
            // 
            // jumperTimer
            // 
            this.jumperTimer.Interval = 250;
            this.jumperTimer.Tick += new System.EventHandler(this.jumperTimer_Tick);
            // 
            // WiCapLiveDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.mainTableLayout);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "WiCapLiveDataPanel";
            this.Size = new System.Drawing.Size(1433, 1025);
            this.Load += new System.EventHandler(this.WiCapPanel_Load);
            panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.plethChart)).EndInit();
            co2Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.co2Chart)).EndInit();
            this.etco2Table.ResumeLayout(false);
            this.etco2Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.etco2Chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etco2Arrow)).EndInit();
            this.plethLayout.ResumeLayout(false);
            this.plethLayout.PerformLayout();
            this.co2Layout.ResumeLayout(false);
            this.co2Layout.PerformLayout();
            this.mainTableLayout.ResumeLayout(false);
            this.infoBackPanel.ResumeLayout(false);
            this.infoBackPanel.PerformLayout();
            this.infoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.batteryPictureBox)).EndInit();
            this.topControlTableLayout.ResumeLayout(false);
            this.trendsTable.ResumeLayout(false);
            this.trendsTable.PerformLayout();
            this.trendsPanel.ResumeLayout(false);
            this.respTable.ResumeLayout(false);
            this.respTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.respChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.respArrow)).EndInit();
            this.prTable.ResumeLayout(false);
            this.prTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prArrow)).EndInit();
            this.spo2Table.ResumeLayout(false);
            this.spo2Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spo2Chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spo2Arrow)).EndInit();
            this.wavesTable.ResumeLayout(false);
            this.wavesTable.PerformLayout();
            this.wavesPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer wicapPanelTimer;
        private System.Windows.Forms.TableLayoutPanel mainTableLayout;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.TableLayoutPanel topControlTableLayout;
        protected internal System.Windows.Forms.Button viewSnapshotsbutton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        protected internal System.Windows.Forms.Button doneButton;
        protected internal System.Windows.Forms.Button viewNotesButton;
        protected internal System.Windows.Forms.Button viewImagesButton;
        protected internal System.Windows.Forms.Button enableUploadButton;
        protected internal System.Windows.Forms.Button editButton;
        protected internal System.Windows.Forms.Button findButton;
        protected internal System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Panel panel3;
        protected internal System.Windows.Forms.Button groupsButton;
        private System.Windows.Forms.TableLayoutPanel trendsTable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel trendsPanel;
        private System.Windows.Forms.Panel panel8;
        protected internal System.Windows.Forms.Button resetPasswordsButton;
        protected internal System.Windows.Forms.Button screenCalibrateButton;
        private System.Windows.Forms.TableLayoutPanel spo2Table;
        private System.Windows.Forms.DataVisualization.Charting.Chart spo2Chart;
        protected internal System.Windows.Forms.Label spo2Label;
        private System.Windows.Forms.PictureBox spo2Arrow;
        private System.Windows.Forms.TableLayoutPanel prTable;
        private System.Windows.Forms.DataVisualization.Charting.Chart prChart;
        private System.Windows.Forms.PictureBox prArrow;
        protected internal System.Windows.Forms.Label prTitle;
        private System.Windows.Forms.TableLayoutPanel respTable;
        private System.Windows.Forms.DataVisualization.Charting.Chart respChart;
        protected internal System.Windows.Forms.Label respLabel;
        private System.Windows.Forms.PictureBox respArrow;
        private System.Windows.Forms.DataVisualization.Charting.Chart etco2Chart;
        protected internal System.Windows.Forms.Label etco2Label;
        protected internal System.Windows.Forms.Label fico2Label;
        private System.Windows.Forms.PictureBox etco2Arrow;
        protected internal System.Windows.Forms.Label leftTrendLabel;
        private System.Windows.Forms.HScrollBar trendScrollBar;
        protected internal System.Windows.Forms.Label rightTrendLabel;
        private System.Windows.Forms.TableLayoutPanel wavesTable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel wavesPanel;
        private System.Windows.Forms.DataVisualization.Charting.Chart plethChart;
        protected internal System.Windows.Forms.Label co2ScaleLabel;
        private System.Windows.Forms.DataVisualization.Charting.Chart co2Chart;
        private System.Windows.Forms.Button co2ScaleButton;
        private System.Windows.Forms.Label leftWaveformLabel;
        private System.Windows.Forms.HScrollBar waveformScrollBar;
        private System.Windows.Forms.Label rightWaveformLabel;
        private System.Windows.Forms.TableLayoutPanel plethLayout;
        private System.Windows.Forms.TableLayoutPanel co2Layout;
        private System.Windows.Forms.TableLayoutPanel etco2Table;
        private System.Windows.Forms.Timer wavesTimer;
        private System.Windows.Forms.Timer jumperTimer;
        protected internal System.Windows.Forms.Label prLabel;
        private System.Windows.Forms.TableLayoutPanel infoBackPanel;
        private System.Windows.Forms.Label lastReceivedLabel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Label serverInfoLabel;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Label deviceTypeLabel;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.PictureBox batteryPictureBox;
        private System.Windows.Forms.Label patientNameLabel;
        private System.Windows.Forms.Label patientIdLabel;
        private System.Windows.Forms.Label patientIdTitleLabel;
        private System.Windows.Forms.Label patientNameTitleLabel;
        protected internal System.Windows.Forms.Label serverStatusLabel;
        private System.Windows.Forms.Label deviceIdLabel;
    }
}
