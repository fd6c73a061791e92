using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AlvaZo
{
    /// <summary>
    /// Description:
    ///     The waveforms tab of WiCapHistoricalDataPanel, the WiCap counterpart of WvsmHistoricalWavesPanel: ten
    ///     seconds of a WiCap data file's pleth and CO2 waveforms, chosen with a scroll bar, with the time of
    ///     their start and end and a CO2 scale button.
    /// </summary>
    internal class WiCapHistoricalWavesPanel : LiveDataPanelControl
    {
        private WiCapDevice currentWiCapDevice;
        private PatientListResponse currentPatientListResponse;

        private string dataFilePath;
        private int jumperCount;
        private bool hasLoaded;

        internal WiCapHistoricalWavesPanel(WiCapDevice device, string dataPathIn, PatientListResponse currentPatientListResponseIn)
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            plethLayout.Width = mainPanel.Width;
            co2Layout.Width = mainPanel.Width;

            currentWiCapDevice = device;
            dataFilePath = dataPathIn;
            currentPatientListResponse = currentPatientListResponseIn;
        }

        private void WiCapHistoricalWavesPanel_Load(object sender, EventArgs e)
        {
            DoubleBuffer.DoubleBuffered(plethChart, true);
            DoubleBuffer.DoubleBuffered(co2Chart, true);

            UIHelper.UpdateWaveformScrollBarValues(currentWiCapDevice.dsn, waveformScrollBar, true);
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWiCapDevice.co2WaveScale, 0, false);

            jumperCount = 0;
            loadTimer.Enabled = true;
        }

        private void loadTimer_Tick(object sender, EventArgs e)
        {
            // Scroll through both charts once so that they are laid out before they are drawn
            if (jumperCount <= 1)
            {
                mainPanel.AutoScrollPosition = new Point(0, jumperCount * 230);
                jumperCount++;
            }
            else
            {
                loadTimer.Enabled = false;
                loadPanel.Visible = false;
                UpdateWaveforms();
                refreshButton.Enabled = true;
                hasLoaded = true;
                mainPanel.AutoScrollPosition = new Point(0, 0);
            }
        }

        private void waveformScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (hasLoaded)
            {
                UpdateWaveforms();
            }
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateWaveformScrollBarValues(currentWiCapDevice.dsn, waveformScrollBar, true);
        }

        private void co2Scale_Click(object sender, EventArgs e)
        {
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWiCapDevice.co2WaveScale, 0, true);
            UpdateWaveforms();
        }

        private void UpdateWaveforms()
        {
            currentWiCapDevice.GetHistoricalWaveforms(waveformScrollBar.Value, true, true);

            DateTime waveformTime = Helper.GetUnixStartTime().AddSeconds(TCPClientGlobals.INSTANCE.histFileTime + waveformScrollBar.Value);
            leftWaveformLabel.Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", waveformTime.AddSeconds(-10).ToLocalTime());
            rightWaveformLabel.Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", waveformTime.ToLocalTime());

            UIHelper.DrawHistoricalPlethAndCo2(plethChart, co2Chart, currentWiCapDevice.plethDrawBuffer,
                currentWiCapDevice.co2DrawBuffer, WiCapDevice.PLETH_DRAW_BUFFER_SIZE, WiCapDevice.CO2_DRAW_BUFFER_SIZE);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        // A waveform chart of ten seconds (pointsPerSecond points a second) on the 0..100 Y axis of the drawing code
        private static Chart WaveformChart(string name, Color color, int pointsPerSecond)
        {
            Chart chart = new Chart();
            ((ISupportInitialize)(chart)).BeginInit();
            ChartArea chartArea = new ChartArea();
            chartArea.Name = name;
            chartArea.AxisX.Interval = pointsPerSecond;
            chartArea.AxisX.LabelStyle.Enabled = false;
            chartArea.AxisX.LineColor = Color.FromArgb(50, 50, 50);
            chartArea.AxisX.MajorGrid.Interval = pointsPerSecond;
            chartArea.AxisX.MajorGrid.LineColor = Color.FromArgb(75, 75, 75);
            chartArea.AxisX.MajorGrid.LineWidth = 2;
            chartArea.AxisX.Maximum = pointsPerSecond * 10;
            chartArea.AxisX.Minimum = 0D;
            chartArea.AxisX.MinorGrid.Enabled = true;
            chartArea.AxisX.MinorGrid.Interval = pointsPerSecond / 4.0;
            chartArea.AxisX.MinorGrid.LineColor = Color.FromArgb(50, 50, 50);
            chartArea.AxisY.IsStartedFromZero = false;
            chartArea.AxisY.LabelStyle.Enabled = false;
            chartArea.AxisY.MajorGrid.Interval = 25D;
            chartArea.AxisY.MajorGrid.LineColor = Color.FromArgb(75, 75, 75);
            chartArea.AxisY.Maximum = 100D;
            chartArea.AxisY.Minimum = 0D;
            chartArea.BackColor = Color.FromArgb(25, 25, 25);
            chartArea.BorderColor = Color.White;
            chart.ChartAreas.Add(chartArea);
            Series series = new Series();
            series.Name = name;
            series.BorderWidth = 2;
            series.ChartArea = name;
            series.ChartType = SeriesChartType.FastLine;
            series.Color = color;
            series.IsVisibleInLegend = false;
            chart.Series.Add(series);
            chart.BackColor = Color.Black;
            chart.Dock = DockStyle.Fill;
            chart.Margin = new Padding(0);
            chart.Name = name.ToLower() + "Chart";
            chart.Palette = ChartColorPalette.Grayscale;
            chart.Size = new Size(1220, 200);
            ((ISupportInitialize)(chart)).EndInit();
            return chart;
        }

        // A waveform's title, its chart and the sweep label, as in WvsmHistoricalWavesPanel
        private static TableLayoutPanel WaveformLayout(Label titleLabel, string title, Chart chart, int top)
        {
            TableLayoutPanel layout = new TableLayoutPanel();
            Label sweepLabel = new Label();
            titleLabel.AutoSize = true;
            titleLabel.Dock = DockStyle.Fill;
            titleLabel.Font = new Font("Verdana", 15.75F, FontStyle.Bold);
            titleLabel.Margin = new Padding(0);
            titleLabel.Text = title;
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            sweepLabel.AutoSize = true;
            sweepLabel.Dock = DockStyle.Fill;
            sweepLabel.Font = new Font("Verdana", 6.25F);
            sweepLabel.Margin = new Padding(0, 0, 8, 0);
            sweepLabel.Text = "10 Sec.";
            sweepLabel.TextAlign = ContentAlignment.BottomRight;
            layout.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            layout.AutoSize = true;
            layout.BackColor = Color.Black;
            layout.ColumnCount = 2;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            layout.Controls.Add(titleLabel, 0, 1);
            layout.Controls.Add(sweepLabel, 1, 1);
            layout.Controls.Add(chart, 0, 2);
            layout.SetColumnSpan(chart, 2);
            layout.Location = new Point(0, top);
            layout.Margin = new Padding(0);
            layout.RowCount = 4;
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            layout.Size = new Size(1226, 241);
            return layout;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.mainToolTip = new ToolTip(this.components);
            this.loadTimer = new Timer(this.components);
            this.refreshButton = new Button();
            this.co2ScaleTitle = new Label();
            this.co2ScaleLabel = new Label();
            this.co2Scale = new Button();
            this.loadPanel = new Panel();
            this.waveformScrollBar = new HScrollBar();
            this.leftWaveformLabel = new Label();
            this.rightWaveformLabel = new Label();
            this.plethLabel = new Label();
            this.co2Label = new Label();
            this.plethChart = WaveformChart("Pleth", Color.DodgerBlue, WiCapDevice.POINTS_PER_SECOND_PLETH);
            this.co2Chart = WaveformChart("CO2", Color.Lime, WiCapDevice.POINTS_PER_SECOND_CO2);
            this.plethLayout = WaveformLayout(this.plethLabel, "Pleth", this.plethChart, 0);
            this.co2Layout = WaveformLayout(this.co2Label, "CO2", this.co2Chart, 240);
            this.mainPanel = new Panel();
            TableLayoutPanel timeLayout = new TableLayoutPanel();
            PictureBox loadPictureBox = new PictureBox();
            Label loadLabel = new Label();
            this.SuspendLayout();
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.refreshButton.BackColor = Color.SeaGreen;
            this.refreshButton.Enabled = false;
            this.refreshButton.FlatAppearance.BorderSize = 0;
            this.refreshButton.FlatStyle = FlatStyle.Flat;
            this.refreshButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
            this.refreshButton.Location = new Point(1216, 7);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new Size(87, 35);
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = false;
            this.refreshButton.Click += new EventHandler(this.refreshButton_Click);
            // 
            // co2ScaleTitle
            // 
            this.co2ScaleTitle.AutoSize = true;
            this.co2ScaleTitle.Location = new Point(9, 7);
            this.co2ScaleTitle.Name = "co2ScaleTitle";
            this.co2ScaleTitle.Text = "CO2 Scale:";
            // 
            // co2ScaleLabel
            // 
            this.co2ScaleLabel.AutoSize = true;
            this.co2ScaleLabel.Font = new Font("Verdana", 6.25F);
            this.co2ScaleLabel.Location = new Point(88, 8);
            this.co2ScaleLabel.Name = "co2ScaleLabel";
            this.co2ScaleLabel.Text = "50 mmHg";
            // 
            // co2Scale
            // 
            this.co2Scale.BackColor = Color.SeaGreen;
            this.co2Scale.BackgroundImage = Properties.Resources.co2_scale_32;
            this.co2Scale.BackgroundImageLayout = ImageLayout.Zoom;
            this.co2Scale.FlatAppearance.BorderSize = 0;
            this.co2Scale.FlatStyle = FlatStyle.Flat;
            this.co2Scale.Location = new Point(118, 23);
            this.co2Scale.Name = "co2Scale";
            this.co2Scale.Size = new Size(24, 24);
            this.mainToolTip.SetToolTip(this.co2Scale, "Change CO2 Scale");
            this.co2Scale.UseVisualStyleBackColor = false;
            this.co2Scale.Click += new EventHandler(this.co2Scale_Click);
            // 
            // loadPanel
            // 
            loadPictureBox.BackgroundImage = Properties.Resources.load;
            loadPictureBox.BackgroundImageLayout = ImageLayout.Center;
            loadPictureBox.Location = new Point(8, 1);
            loadPictureBox.Size = new Size(32, 32);
            loadLabel.AutoSize = true;
            loadLabel.Location = new Point(48, 10);
            loadLabel.Text = "Loading...";
            this.loadPanel.BorderStyle = BorderStyle.FixedSingle;
            this.loadPanel.Controls.Add(loadPictureBox);
            this.loadPanel.Controls.Add(loadLabel);
            this.loadPanel.Location = new Point(9, 60);
            this.loadPanel.Name = "loadPanel";
            this.loadPanel.Size = new Size(124, 37);
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mainPanel.AutoScroll = true;
            this.mainPanel.Controls.Add(this.co2Layout);
            this.mainPanel.Controls.Add(this.plethLayout);
            this.mainPanel.Location = new Point(0, 50);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(1311, 445);
            // 
            // timeLayout: the times of the waveforms' start and end either side of the scroll bar
            // 
            this.waveformScrollBar.Dock = DockStyle.Fill;
            this.waveformScrollBar.MinimumSize = new Size(300, 0);
            this.waveformScrollBar.Name = "waveformScrollBar";
            this.waveformScrollBar.ValueChanged += new EventHandler(this.waveformScrollBar_ValueChanged);
            this.leftWaveformLabel.Dock = DockStyle.Right;
            this.leftWaveformLabel.Font = new Font("Verdana", 6F);
            this.leftWaveformLabel.Margin = new Padding(0);
            this.leftWaveformLabel.Name = "leftWaveformLabel";
            this.leftWaveformLabel.Padding = new Padding(0, 0, 6, 0);
            this.leftWaveformLabel.Size = new Size(142, 15);
            this.leftWaveformLabel.Text = "-00:00:00";
            this.leftWaveformLabel.TextAlign = ContentAlignment.MiddleRight;
            this.rightWaveformLabel.Dock = DockStyle.Left;
            this.rightWaveformLabel.Font = new Font("Verdana", 6F);
            this.rightWaveformLabel.Margin = new Padding(0);
            this.rightWaveformLabel.Name = "rightWaveformLabel";
            this.rightWaveformLabel.Padding = new Padding(6, 0, 0, 0);
            this.rightWaveformLabel.Size = new Size(142, 15);
            this.rightWaveformLabel.Text = "-00:00:00";
            this.rightWaveformLabel.TextAlign = ContentAlignment.MiddleLeft;
            timeLayout.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            timeLayout.ColumnCount = 3;
            timeLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            timeLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 500F));
            timeLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            timeLayout.Controls.Add(this.leftWaveformLabel, 0, 0);
            timeLayout.Controls.Add(this.waveformScrollBar, 1, 0);
            timeLayout.Controls.Add(this.rightWaveformLabel, 2, 0);
            timeLayout.Location = new Point(0, 500);
            timeLayout.Margin = new Padding(0);
            timeLayout.RowCount = 1;
            timeLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            timeLayout.Size = new Size(1311, 15);
            // 
            // loadTimer
            // 
            this.loadTimer.Interval = 250;
            this.loadTimer.Tick += new EventHandler(this.loadTimer_Tick);
            // 
            // WiCapHistoricalWavesPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(35, 35, 35);
            this.Controls.Add(timeLayout);
            this.Controls.Add(this.loadPanel);
            this.Controls.Add(this.co2ScaleTitle);
            this.Controls.Add(this.co2ScaleLabel);
            this.Controls.Add(this.co2Scale);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.mainPanel);
            this.Font = new Font("Verdana", 8.25F);
            this.ForeColor = Color.White;
            this.Name = "WiCapHistoricalWavesPanel";
            this.Size = new Size(1311, 517);
            this.Load += new EventHandler(this.WiCapHistoricalWavesPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button refreshButton;
        private Label co2ScaleTitle;
        private Label co2ScaleLabel;
        private Button co2Scale;
        private Panel loadPanel;
        private HScrollBar waveformScrollBar;
        private Label leftWaveformLabel;
        private Label rightWaveformLabel;
        private ToolTip mainToolTip;
        private Timer loadTimer;
        private TableLayoutPanel plethLayout;
        private Chart plethChart;
        private Label plethLabel;
        private TableLayoutPanel co2Layout;
        private Chart co2Chart;
        private Label co2Label;
        private Panel mainPanel;
        private IContainer components = null;
    }
}
