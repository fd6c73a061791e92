/*
 * Shows a scrollable, time-stamped view of stored ECG, pleth and optional CO2 waveforms for one
 * device. Load picks how many chart bands exist, primes scale labels and scroll range, then starts
 * a timer. The timer steps the scroll position through the bands before the first draw. After
 * that, scroll, zoom, baseline, CO2 scale and unit controls change settings on the shared
 * WvsmDevice and call UpdateWaveforms, which fetches and redraws the 10-second window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    class WvsmHistoricalWavesPanel : LiveDataPanelControl
    {
        private WvsmDevice currentWvsmDevice;
        private PatientListResponse currentPatientListResponse;

        private string dataFilePath;
        /// <summary>
        /// Counts timer ticks during the load sequence; compared against jumperMax, which is the
        /// highest band index to scroll to (2 with CO2, 1 without).
        /// </summary>
        private int jumperCount;
        private int jumperMax;
        /// <summary>
        /// Stays false until the load sequence finishes, so scroll-bar value changes made while
        /// priming the range do not trigger a redraw.
        /// </summary>
        private bool hasLoaded;

        private Button refreshButton;
        private Label co2ScaleTitle;
        private Label ecgScaleTitle;
        private Label co2ScaleLabel;
        private Button co2Scale;
        private Label ecgScaleLabel;
        private Button zoomInButton;
        private Button zoomOutButton;
        private Button baselineButton;
        private Panel loadPanel;
        private HScrollBar waveformScrollBar;
        private Label leftWaveformLabel;
        private Label rightWaveformLabel;
        private ToolTip mainToolTip;
        private Timer loadTimer;
        private TableLayoutPanel ecgLayout;
        private System.Windows.Forms.DataVisualization.Charting.Chart ecgChart;
        private TableLayoutPanel plethLayout;
        private System.Windows.Forms.DataVisualization.Charting.Chart plethChart;
        private Label plethLabel;
        private TableLayoutPanel co2Layout;
        private System.Windows.Forms.DataVisualization.Charting.Chart co2Chart;
        private Label co2Label;
        private Label ecgExtendedLabel;
        private Label ecgPacemakerLabel;
        private Label ecgSaturatedLabel;
        private Panel mainPanel;
        private Label co2UnitsTitle;
        private ComboBox co2Box;
        private Panel co2Panel;
        private IContainer components = null;

        internal WvsmHistoricalWavesPanel(WvsmDevice device, string dataPathIn, PatientListResponse currentPatientListResponseIn)
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            // Sizes each chart layout to mainPanel's width so the bands span the panel.
            ecgLayout.Width = mainPanel.Width;
            co2Layout.Width = mainPanel.Width;
            plethLayout.Width = mainPanel.Width;

            currentWvsmDevice = device;
            dataFilePath = dataPathIn;
            currentPatientListResponse = currentPatientListResponseIn;
        }

        private void WvsmHistoricalWavesPanel_Load(object sender, EventArgs e)
        {
            DoubleBuffer.DoubleBuffered(ecgChart, true);
            DoubleBuffer.DoubleBuffered(plethChart, true);

            // Without CO2 support the CO2 band is taken out of mainPanel and its controls hidden,
            // leaving one fewer scroll stop for the load timer.
            if (currentWvsmDevice.miniCapSupported)
            {
                jumperMax = 2;
                // Setting SelectedIndex raises co2Box_SelectedIndexChanged when the index changes,
                // so that handler runs here too.
                co2Box.SelectedIndex = (int)currentWvsmDevice.co2Units;
                DoubleBuffer.DoubleBuffered(co2Chart, true);
            }
            else
            {
                jumperMax = 1;
                co2Panel.Visible = false;
                mainPanel.Controls.Remove(co2Layout);
            }

            UIHelper.UpdateWaveformScrollBarValues(currentWvsmDevice.dsn, waveformScrollBar, true);

            ecgScaleLabel.Text = UIHelper.UpdateEcgScaleLabel(currentWvsmDevice.ecgWaveScale);
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWvsmDevice.co2WaveScale, currentWvsmDevice.co2Units, false);
            UIHelper.UpdateEcgZoomButtons(currentWvsmDevice.ecgWaveScale, zoomOutButton, zoomInButton, true);

            jumperCount = 0;
            loadTimer.Enabled = true;
        }

        /// <summary>
        /// Runs every 250 ms. With jumperMax 2, ticks with jumperCount 0, 1 and 2 scroll to y = 0,
        /// 230 and 460, and the fourth tick finishes loading (about one second). With jumperMax 1,
        /// the third tick finishes it.
        /// </summary>
        private void loadTimer_Tick(object sender, EventArgs e)
        {
            if (jumperCount <= jumperMax)
            {
                switch (jumperCount)
                {
                    case 0:
                        mainPanel.AutoScrollPosition = new Point(0, 0);
                        break;
                    case 1:
                        mainPanel.AutoScrollPosition = new Point(0, 230);
                        break;
                    case 2:
                        mainPanel.AutoScrollPosition = new Point(0, 460);
                        break;
                }
                jumperCount++;
            }
            else
            {
                loadTimer.Enabled = false;
                loadPanel.Visible = false;
                // Draws before hasLoaded is set; later scroll changes redraw through the
                // ValueChanged handler.
                UpdateWaveforms();
                refreshButton.Enabled = true;
                hasLoaded = true;
                mainPanel.AutoScrollPosition = new Point(0, 0);
            }
        }

        /// <summary>
        /// Scroll moves redraw only after loading has finished.
        /// </summary>
        private void waveformScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (hasLoaded)
            {
                UpdateWaveforms();
            }
        }

        /// <summary>
        /// Recomputes the scroll range. Any change in Value that this causes reaches
        /// waveformScrollBar_ValueChanged, which redraws once hasLoaded is true.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateWaveformScrollBarValues(currentWvsmDevice.dsn, waveformScrollBar, true);
        }

        private void zoomInButton_Click(object sender, EventArgs e)
        {
            // ecgWaveScale is kept within 1..7. Zoom in lowers it and zoom out raises it, and
            // either is a no-op at its limit.
            if (currentWvsmDevice.ecgWaveScale > 1)
            {
                currentWvsmDevice.ecgWaveScale--;
                ecgScaleLabel.Text = UIHelper.UpdateEcgScaleLabel(currentWvsmDevice.ecgWaveScale);
                UpdateWaveforms();
            }
        }

        private void zoomOutButton_Click(object sender, EventArgs e)
        {
            if (currentWvsmDevice.ecgWaveScale < 7)
            {
                currentWvsmDevice.ecgWaveScale++;
                ecgScaleLabel.Text = UIHelper.UpdateEcgScaleLabel(currentWvsmDevice.ecgWaveScale);
                UpdateWaveforms();
            }
        }

        private void baselineButton_Click(object sender, EventArgs e)
        {
            currentWvsmDevice.ecgBaseline = UIHelper.EcgBaselineClicked(currentWvsmDevice.ecgBaseline);
            UpdateWaveforms();
        }

        private void co2Scale_Click(object sender, EventArgs e)
        {
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWvsmDevice.co2WaveScale, currentWvsmDevice.co2Units, true);
            UpdateWaveforms();
        }

        private void co2Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0..2 map directly onto co2Units. Any other index, such as -1, leaves the
            // units unchanged.
            switch (co2Box.SelectedIndex)
            {
                case 0: //mmHg
                    currentWvsmDevice.co2Units = 0;
                    break;
                case 1: //Percent
                    currentWvsmDevice.co2Units = 1;
                    break;
                case 2: //kPa
                    currentWvsmDevice.co2Units = 2;
                    break;
            }
            // Refreshes the scroll range before the scale label is rebuilt for the new units. The
            // false flag is also what Load passes, whereas the scale button passes true.
            refreshButton_Click(sender, e);
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWvsmDevice.co2WaveScale, currentWvsmDevice.co2Units, false);
        }

        private void UpdateWaveforms()
        {
            // Fills the device's draw buffers for the current scroll value; the drawing calls
            // below read those buffers.
            currentWvsmDevice.GetHistoricalWaveforms(waveformScrollBar.Value, true, true);
            WvsmUIHelper.UpdateEcgStatusLabels(currentWvsmDevice, false, ecgSaturatedLabel, ecgExtendedLabel,
                ecgPacemakerLabel, currentWvsmDevice.hrSource, currentWvsmDevice.extendedMode, currentWvsmDevice.pacemakerMode);

            // The right edge is histFileTime plus Value seconds past the Unix start. For example,
            // histFileTime 1000 and Value 60 give epoch+1060 s on the right label and epoch+1050 s
            // on the left, both shown in local time.
            DateTime waveformTime = Helper.GetUnixStartTime().AddSeconds(TCPClientGlobals.INSTANCE.histFileTime + waveformScrollBar.Value);
            leftWaveformLabel.Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", waveformTime.AddSeconds(-10).ToLocalTime());
            rightWaveformLabel.Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", waveformTime.ToLocalTime());

            UIHelper.DrawHistoricalEcg(currentWvsmDevice.ecgDrawBuffer, ecgChart, currentWvsmDevice.ecgBaseline);
            // co2Chart is passed even when its layout was removed in Load.
            UIHelper.DrawHistoricalPlethAndCo2(plethChart, co2Chart, currentWvsmDevice.plethDrawBuffer,
                currentWvsmDevice.co2DrawBuffer, 410, 50);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; the load timer's 250 ms interval sets the pace of the load
        /// sequence. Each chart gets a main series and a "Helper" series holding the single point
        /// (1, 50).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.StripLine stripLine1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 50D);
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 50D);
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.StripLine stripLine2 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
			System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 50D);
			this.waveformScrollBar = new System.Windows.Forms.HScrollBar();
			this.leftWaveformLabel = new System.Windows.Forms.Label();
			this.rightWaveformLabel = new System.Windows.Forms.Label();
			this.refreshButton = new System.Windows.Forms.Button();
			this.co2ScaleTitle = new System.Windows.Forms.Label();
			this.ecgScaleTitle = new System.Windows.Forms.Label();
			this.co2ScaleLabel = new System.Windows.Forms.Label();
			this.co2Scale = new System.Windows.Forms.Button();
			this.ecgScaleLabel = new System.Windows.Forms.Label();
			this.zoomInButton = new System.Windows.Forms.Button();
			this.zoomOutButton = new System.Windows.Forms.Button();
			this.baselineButton = new System.Windows.Forms.Button();
			this.loadPanel = new System.Windows.Forms.Panel();
			this.loadTimer = new System.Windows.Forms.Timer(this.components);
			this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.ecgLayout = new System.Windows.Forms.TableLayoutPanel();
			this.ecgChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.plethLayout = new System.Windows.Forms.TableLayoutPanel();
			this.plethChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.plethLabel = new System.Windows.Forms.Label();
			this.co2Layout = new System.Windows.Forms.TableLayoutPanel();
			this.co2Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.co2Label = new System.Windows.Forms.Label();
			this.ecgExtendedLabel = new System.Windows.Forms.Label();
			this.ecgPacemakerLabel = new System.Windows.Forms.Label();
			this.ecgSaturatedLabel = new System.Windows.Forms.Label();
			this.mainPanel = new System.Windows.Forms.Panel();
			this.co2UnitsTitle = new System.Windows.Forms.Label();
			this.co2Box = new System.Windows.Forms.ComboBox();
			this.co2Panel = new System.Windows.Forms.Panel();
			System.Windows.Forms.PictureBox pictureBox1;
			System.Windows.Forms.Label label2;
			System.Windows.Forms.TableLayoutPanel timeLayout;
			System.Windows.Forms.Label label3;
			System.Windows.Forms.Label ecgTitle;
			System.Windows.Forms.Label plethSweep;
			System.Windows.Forms.Label label1;
			pictureBox1 = new System.Windows.Forms.PictureBox();
			label2 = new System.Windows.Forms.Label();
			timeLayout = new System.Windows.Forms.TableLayoutPanel();
			label3 = new System.Windows.Forms.Label();
			ecgTitle = new System.Windows.Forms.Label();
			plethSweep = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			timeLayout.SuspendLayout();
			this.loadPanel.SuspendLayout();
			this.ecgLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ecgChart)).BeginInit();
			this.plethLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plethChart)).BeginInit();
			this.co2Layout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.co2Chart)).BeginInit();
			this.mainPanel.SuspendLayout();
			this.co2Panel.SuspendLayout();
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
			// timeLayout
			// 
			timeLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			timeLayout.ColumnCount = 3;
			timeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			timeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
			timeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			timeLayout.Controls.Add(this.waveformScrollBar, 1, 0);
			timeLayout.Controls.Add(this.leftWaveformLabel, 0, 0);
			timeLayout.Controls.Add(this.rightWaveformLabel, 2, 0);
			timeLayout.Location = new System.Drawing.Point(0, 500);
			timeLayout.Margin = new System.Windows.Forms.Padding(0);
			timeLayout.Name = "timeLayout";
			timeLayout.RowCount = 1;
			timeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			timeLayout.Size = new System.Drawing.Size(1311, 15);
			timeLayout.TabIndex = 144;
			// 
			// waveformScrollBar
			// 
			this.waveformScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.waveformScrollBar.Location = new System.Drawing.Point(405, 0);
			this.waveformScrollBar.MinimumSize = new System.Drawing.Size(300, 0);
			this.waveformScrollBar.Name = "waveformScrollBar";
			this.waveformScrollBar.Size = new System.Drawing.Size(500, 15);
			this.waveformScrollBar.TabIndex = 70;
			this.waveformScrollBar.ValueChanged += new System.EventHandler(this.waveformScrollBar_ValueChanged);
			// 
			// leftWaveformLabel
			// 
			this.leftWaveformLabel.Dock = System.Windows.Forms.DockStyle.Right;
			this.leftWaveformLabel.Font = new System.Drawing.Font("Verdana", 6F);
			this.leftWaveformLabel.ForeColor = System.Drawing.Color.White;
			this.leftWaveformLabel.Location = new System.Drawing.Point(263, 0);
			this.leftWaveformLabel.Margin = new System.Windows.Forms.Padding(0);
			this.leftWaveformLabel.Name = "leftWaveformLabel";
			this.leftWaveformLabel.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.leftWaveformLabel.Size = new System.Drawing.Size(142, 15);
			this.leftWaveformLabel.TabIndex = 72;
			this.leftWaveformLabel.Text = "-00:00:00";
			this.leftWaveformLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// rightWaveformLabel
			// 
			this.rightWaveformLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this.rightWaveformLabel.Font = new System.Drawing.Font("Verdana", 6F);
			this.rightWaveformLabel.ForeColor = System.Drawing.Color.White;
			this.rightWaveformLabel.Location = new System.Drawing.Point(905, 0);
			this.rightWaveformLabel.Margin = new System.Windows.Forms.Padding(0);
			this.rightWaveformLabel.Name = "rightWaveformLabel";
			this.rightWaveformLabel.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.rightWaveformLabel.Size = new System.Drawing.Size(142, 15);
			this.rightWaveformLabel.TabIndex = 71;
			this.rightWaveformLabel.Text = "-00:00:00";
			this.rightWaveformLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Dock = System.Windows.Forms.DockStyle.Fill;
			label3.Font = new System.Drawing.Font("Verdana", 6.25F);
			label3.ForeColor = System.Drawing.Color.White;
			label3.Location = new System.Drawing.Point(817, 5);
			label3.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(401, 25);
			label3.TabIndex = 95;
			label3.Text = "10 Sec.";
			label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// ecgTitle
			// 
			ecgTitle.AutoSize = true;
			ecgTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			ecgTitle.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			ecgTitle.ForeColor = System.Drawing.Color.White;
			ecgTitle.Location = new System.Drawing.Point(0, 5);
			ecgTitle.Margin = new System.Windows.Forms.Padding(0);
			ecgTitle.Name = "ecgTitle";
			ecgTitle.Size = new System.Drawing.Size(817, 25);
			ecgTitle.TabIndex = 109;
			ecgTitle.Text = "ECG";
			ecgTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plethSweep
			// 
			plethSweep.AutoSize = true;
			plethSweep.Dock = System.Windows.Forms.DockStyle.Fill;
			plethSweep.Font = new System.Drawing.Font("Verdana", 6.25F);
			plethSweep.ForeColor = System.Drawing.Color.White;
			plethSweep.Location = new System.Drawing.Point(817, 5);
			plethSweep.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
			plethSweep.Name = "plethSweep";
			plethSweep.Size = new System.Drawing.Size(401, 25);
			plethSweep.TabIndex = 95;
			plethSweep.Text = "10 Sec.";
			plethSweep.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Dock = System.Windows.Forms.DockStyle.Fill;
			label1.Font = new System.Drawing.Font("Verdana", 6.25F);
			label1.ForeColor = System.Drawing.Color.White;
			label1.Location = new System.Drawing.Point(60, 5);
			label1.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(1124, 25);
			label1.TabIndex = 108;
			label1.Text = "10 Sec.";
			label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// refreshButton
			// 
			this.refreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.refreshButton.BackColor = System.Drawing.Color.SeaGreen;
			this.refreshButton.Enabled = false;
			this.refreshButton.FlatAppearance.BorderSize = 0;
			this.refreshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.refreshButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.refreshButton.ForeColor = System.Drawing.Color.White;
			this.refreshButton.Location = new System.Drawing.Point(1216, 7);
			this.refreshButton.Margin = new System.Windows.Forms.Padding(4, 8, 8, 8);
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Size = new System.Drawing.Size(87, 35);
			this.refreshButton.TabIndex = 76;
			this.refreshButton.Text = "Refresh";
			this.refreshButton.UseVisualStyleBackColor = false;
			this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
			// 
			// co2ScaleTitle
			// 
			this.co2ScaleTitle.AutoSize = true;
			this.co2ScaleTitle.Location = new System.Drawing.Point(3, 7);
			this.co2ScaleTitle.Name = "co2ScaleTitle";
			this.co2ScaleTitle.Size = new System.Drawing.Size(72, 13);
			this.co2ScaleTitle.TabIndex = 138;
			this.co2ScaleTitle.Text = "CO2 Scale:";
			// 
			// ecgScaleTitle
			// 
			this.ecgScaleTitle.AutoSize = true;
			this.ecgScaleTitle.Location = new System.Drawing.Point(6, 6);
			this.ecgScaleTitle.Name = "ecgScaleTitle";
			this.ecgScaleTitle.Size = new System.Drawing.Size(72, 13);
			this.ecgScaleTitle.TabIndex = 131;
			this.ecgScaleTitle.Text = "ECG Scale:";
			// 
			// co2ScaleLabel
			// 
			this.co2ScaleLabel.AutoSize = true;
			this.co2ScaleLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
			this.co2ScaleLabel.ForeColor = System.Drawing.Color.White;
			this.co2ScaleLabel.Location = new System.Drawing.Point(82, 8);
			this.co2ScaleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.co2ScaleLabel.Name = "co2ScaleLabel";
			this.co2ScaleLabel.Size = new System.Drawing.Size(54, 12);
			this.co2ScaleLabel.TabIndex = 137;
			this.co2ScaleLabel.Text = "50 mmHg";
			this.co2ScaleLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// co2Scale
			// 
			this.co2Scale.BackColor = System.Drawing.Color.SeaGreen;
			this.co2Scale.BackgroundImage = global::AlvaZo.Properties.Resources.co2_scale_32;
			this.co2Scale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.co2Scale.FlatAppearance.BorderSize = 0;
			this.co2Scale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.co2Scale.Font = new System.Drawing.Font("Verdana", 7.25F);
			this.co2Scale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.co2Scale.Location = new System.Drawing.Point(112, 23);
			this.co2Scale.Margin = new System.Windows.Forms.Padding(0);
			this.co2Scale.Name = "co2Scale";
			this.co2Scale.Size = new System.Drawing.Size(24, 24);
			this.co2Scale.TabIndex = 136;
			this.co2Scale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.co2Scale.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.mainToolTip.SetToolTip(this.co2Scale, "Change CO2 Scale");
			this.co2Scale.UseVisualStyleBackColor = false;
			this.co2Scale.Click += new System.EventHandler(this.co2Scale_Click);
			// 
			// ecgScaleLabel
			// 
			this.ecgScaleLabel.AutoSize = true;
			this.ecgScaleLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
			this.ecgScaleLabel.ForeColor = System.Drawing.Color.White;
			this.ecgScaleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ecgScaleLabel.Location = new System.Drawing.Point(89, 7);
			this.ecgScaleLabel.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			this.ecgScaleLabel.Name = "ecgScaleLabel";
			this.ecgScaleLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ecgScaleLabel.Size = new System.Drawing.Size(58, 12);
			this.ecgScaleLabel.TabIndex = 135;
			this.ecgScaleLabel.Text = ".1mV/Tick";
			this.ecgScaleLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// zoomInButton
			// 
			this.zoomInButton.BackColor = System.Drawing.Color.DodgerBlue;
			this.zoomInButton.BackgroundImage = global::AlvaZo.Properties.Resources.zoom_in_32;
			this.zoomInButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.zoomInButton.FlatAppearance.BorderSize = 0;
			this.zoomInButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.zoomInButton.Font = new System.Drawing.Font("Verdana", 7.25F);
			this.zoomInButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.zoomInButton.Location = new System.Drawing.Point(9, 22);
			this.zoomInButton.Margin = new System.Windows.Forms.Padding(0);
			this.zoomInButton.Name = "zoomInButton";
			this.zoomInButton.Size = new System.Drawing.Size(24, 24);
			this.zoomInButton.TabIndex = 132;
			this.zoomInButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.zoomInButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.mainToolTip.SetToolTip(this.zoomInButton, "Zoom In ECG");
			this.zoomInButton.UseVisualStyleBackColor = false;
			this.zoomInButton.Click += new System.EventHandler(this.zoomInButton_Click);
			// 
			// zoomOutButton
			// 
			this.zoomOutButton.BackColor = System.Drawing.Color.DodgerBlue;
			this.zoomOutButton.BackgroundImage = global::AlvaZo.Properties.Resources.zoom_out_32;
			this.zoomOutButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.zoomOutButton.FlatAppearance.BorderSize = 0;
			this.zoomOutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.zoomOutButton.Font = new System.Drawing.Font("Verdana", 7.25F);
			this.zoomOutButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.zoomOutButton.Location = new System.Drawing.Point(48, 22);
			this.zoomOutButton.Margin = new System.Windows.Forms.Padding(0);
			this.zoomOutButton.Name = "zoomOutButton";
			this.zoomOutButton.Size = new System.Drawing.Size(24, 24);
			this.zoomOutButton.TabIndex = 133;
			this.zoomOutButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.zoomOutButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.mainToolTip.SetToolTip(this.zoomOutButton, "Zoom Out ECG");
			this.zoomOutButton.UseVisualStyleBackColor = false;
			this.zoomOutButton.Click += new System.EventHandler(this.zoomOutButton_Click);
			// 
			// baselineButton
			// 
			this.baselineButton.BackColor = System.Drawing.Color.SeaGreen;
			this.baselineButton.BackgroundImage = global::AlvaZo.Properties.Resources.baseline_shift_32;
			this.baselineButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.baselineButton.FlatAppearance.BorderSize = 0;
			this.baselineButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.baselineButton.Font = new System.Drawing.Font("Verdana", 7.25F);
			this.baselineButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.baselineButton.Location = new System.Drawing.Point(86, 22);
			this.baselineButton.Margin = new System.Windows.Forms.Padding(0);
			this.baselineButton.Name = "baselineButton";
			this.baselineButton.Size = new System.Drawing.Size(24, 24);
			this.baselineButton.TabIndex = 134;
			this.baselineButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.baselineButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.mainToolTip.SetToolTip(this.baselineButton, "Change ECG Baseline");
			this.baselineButton.UseVisualStyleBackColor = false;
			this.baselineButton.Click += new System.EventHandler(this.baselineButton_Click);
			// 
			// loadPanel
			// 
			this.loadPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.loadPanel.Controls.Add(pictureBox1);
			this.loadPanel.Controls.Add(label2);
			this.loadPanel.Location = new System.Drawing.Point(9, 60);
			this.loadPanel.Name = "loadPanel";
			this.loadPanel.Size = new System.Drawing.Size(124, 37);
			this.loadPanel.TabIndex = 143;
			// 
			// loadTimer
			// 
			this.loadTimer.Interval = 250;
			this.loadTimer.Tick += new System.EventHandler(this.loadTimer_Tick);
			// 
			// ecgLayout
			// 
			this.ecgLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ecgLayout.AutoSize = true;
			this.ecgLayout.BackColor = System.Drawing.Color.Black;
			this.ecgLayout.ColumnCount = 2;
			this.ecgLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
			this.ecgLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.ecgLayout.Controls.Add(ecgTitle, 0, 1);
			this.ecgLayout.Controls.Add(label3, 1, 1);
			this.ecgLayout.Controls.Add(this.ecgChart, 0, 2);
			this.ecgLayout.Location = new System.Drawing.Point(0, 0);
			this.ecgLayout.Margin = new System.Windows.Forms.Padding(0);
			this.ecgLayout.Name = "ecgLayout";
			this.ecgLayout.RowCount = 4;
			this.ecgLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.ecgLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.ecgLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.ecgLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.ecgLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.ecgLayout.Size = new System.Drawing.Size(1226, 235);
			this.ecgLayout.TabIndex = 105;
			// 
			// ecgChart
			// 
			this.ecgChart.BackColor = System.Drawing.Color.Black;
			chartArea1.AxisX.Interval = 410D;
			chartArea1.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea1.AxisX.IsLabelAutoFit = false;
			chartArea1.AxisX.LabelStyle.Enabled = false;
			chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
			chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			chartArea1.AxisX.MajorGrid.Interval = 82D;
			chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			chartArea1.AxisX.MajorGrid.LineWidth = 2;
			chartArea1.AxisX.MajorTickMark.Interval = 82D;
			chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
			chartArea1.AxisX.MajorTickMark.LineWidth = 2;
			chartArea1.AxisX.MajorTickMark.Size = 2F;
			chartArea1.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
			chartArea1.AxisX.Maximum = 820D;
			chartArea1.AxisX.Minimum = 0D;
			chartArea1.AxisX.MinorGrid.Enabled = true;
			chartArea1.AxisX.MinorGrid.Interval = 20.5D;
			chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			chartArea1.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F);
			chartArea1.AxisY.Interval = 2D;
			chartArea1.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea1.AxisY.IsLabelAutoFit = false;
			chartArea1.AxisY.IsStartedFromZero = false;
			chartArea1.AxisY.LabelStyle.Enabled = false;
			chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
			chartArea1.AxisY.MajorGrid.Interval = 25D;
			chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			chartArea1.AxisY.MajorTickMark.Interval = 25D;
			chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
			chartArea1.AxisY.MajorTickMark.LineWidth = 2;
			chartArea1.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
			chartArea1.AxisY.Maximum = 100D;
			chartArea1.AxisY.Minimum = 0D;
			chartArea1.AxisY.MinorGrid.Enabled = true;
			chartArea1.AxisY.MinorGrid.Interval = 12.5D;
			chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			stripLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
			stripLine1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
			stripLine1.IntervalOffset = 25D;
			stripLine1.StripWidth = 0.5D;
			chartArea1.AxisY.StripLines.Add(stripLine1);
			chartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Near;
			chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
			chartArea1.BorderColor = System.Drawing.Color.White;
			chartArea1.Name = "ECG";
			this.ecgChart.ChartAreas.Add(chartArea1);
			this.ecgLayout.SetColumnSpan(this.ecgChart, 2);
			this.ecgChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ecgChart.Location = new System.Drawing.Point(0, 30);
			this.ecgChart.Margin = new System.Windows.Forms.Padding(0);
			this.ecgChart.Name = "ecgChart";
			this.ecgChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
			series1.BorderWidth = 2;
			series1.ChartArea = "ECG";
			series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series1.Color = System.Drawing.Color.Lime;
			series1.CustomProperties = "LineTension=0.2";
			series1.Font = new System.Drawing.Font("Verdana", 8.25F);
			series1.IsVisibleInLegend = false;
			series1.LabelForeColor = System.Drawing.Color.White;
			series1.Name = "ECG";
			series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
			series2.ChartArea = "ECG";
			series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			series2.Name = "Helper";
			series2.Points.Add(dataPoint1);
			this.ecgChart.Series.Add(series1);
			this.ecgChart.Series.Add(series2);
			this.ecgChart.Size = new System.Drawing.Size(1226, 200);
			this.ecgChart.TabIndex = 110;
			this.ecgChart.Text = "chart1";
			// 
			// plethLayout
			// 
			this.plethLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.plethLayout.AutoSize = true;
			this.plethLayout.BackColor = System.Drawing.Color.Black;
			this.plethLayout.ColumnCount = 2;
			this.plethLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
			this.plethLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.plethLayout.Controls.Add(this.plethChart, 0, 2);
			this.plethLayout.Controls.Add(plethSweep, 1, 1);
			this.plethLayout.Controls.Add(this.plethLabel, 0, 1);
			this.plethLayout.Location = new System.Drawing.Point(0, 240);
			this.plethLayout.Margin = new System.Windows.Forms.Padding(0);
			this.plethLayout.Name = "plethLayout";
			this.plethLayout.RowCount = 4;
			this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.plethLayout.Size = new System.Drawing.Size(1226, 241);
			this.plethLayout.TabIndex = 103;
			// 
			// plethChart
			// 
			this.plethChart.BackColor = System.Drawing.Color.Black;
			chartArea2.AxisX.Interval = 82D;
			chartArea2.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea2.AxisX.IsLabelAutoFit = false;
			chartArea2.AxisX.LabelStyle.Enabled = false;
			chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			chartArea2.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
			chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			chartArea2.AxisX.MajorGrid.Interval = 82D;
			chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			chartArea2.AxisX.MajorGrid.LineWidth = 2;
			chartArea2.AxisX.MajorTickMark.Interval = 82D;
			chartArea2.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
			chartArea2.AxisX.MajorTickMark.LineWidth = 2;
			chartArea2.AxisX.MajorTickMark.Size = 2F;
			chartArea2.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
			chartArea2.AxisX.Maximum = 820D;
			chartArea2.AxisX.Minimum = 0D;
			chartArea2.AxisX.MinorGrid.Enabled = true;
			chartArea2.AxisX.MinorGrid.Interval = 20.5D;
			chartArea2.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			chartArea2.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F);
			chartArea2.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea2.AxisY.IsLabelAutoFit = false;
			chartArea2.AxisY.IsStartedFromZero = false;
			chartArea2.AxisY.LabelStyle.Enabled = false;
			chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			chartArea2.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
			chartArea2.AxisY.MajorGrid.Enabled = false;
			chartArea2.AxisY.MajorGrid.Interval = 6D;
			chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			chartArea2.AxisY.MajorTickMark.Enabled = false;
			chartArea2.AxisY.MajorTickMark.Interval = 2D;
			chartArea2.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
			chartArea2.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
			chartArea2.AxisY.Maximum = 100D;
			chartArea2.AxisY.Minimum = 0D;
			chartArea2.AxisY.MinorGrid.Interval = 1D;
			chartArea2.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			chartArea2.AxisY.TitleAlignment = System.Drawing.StringAlignment.Near;
			chartArea2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
			chartArea2.BorderColor = System.Drawing.Color.White;
			chartArea2.Name = "Pleth";
			this.plethChart.ChartAreas.Add(chartArea2);
			this.plethLayout.SetColumnSpan(this.plethChart, 2);
			this.plethChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.plethChart.Location = new System.Drawing.Point(3, 33);
			this.plethChart.Name = "plethChart";
			this.plethChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
			series3.BorderWidth = 2;
			series3.ChartArea = "Pleth";
			series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series3.Color = System.Drawing.Color.DodgerBlue;
			series3.CustomProperties = "LineTension=0.2";
			series3.Font = new System.Drawing.Font("Verdana", 8.25F);
			series3.IsVisibleInLegend = false;
			series3.LabelForeColor = System.Drawing.Color.White;
			series3.Name = "Pleth";
			series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
			series4.ChartArea = "Pleth";
			series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			series4.Name = "Helper";
			series4.Points.Add(dataPoint2);
			this.plethChart.Series.Add(series3);
			this.plethChart.Series.Add(series4);
			this.plethChart.Size = new System.Drawing.Size(1220, 200);
			this.plethChart.TabIndex = 109;
			this.plethChart.Text = "chart1";
			// 
			// plethLabel
			// 
			this.plethLabel.AutoSize = true;
			this.plethLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.plethLabel.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.plethLabel.ForeColor = System.Drawing.Color.White;
			this.plethLabel.Location = new System.Drawing.Point(0, 5);
			this.plethLabel.Margin = new System.Windows.Forms.Padding(0);
			this.plethLabel.Name = "plethLabel";
			this.plethLabel.Size = new System.Drawing.Size(817, 25);
			this.plethLabel.TabIndex = 79;
			this.plethLabel.Text = "Pleth";
			this.plethLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// co2Layout
			// 
			this.co2Layout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.co2Layout.AutoSize = true;
			this.co2Layout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.co2Layout.BackColor = System.Drawing.Color.Black;
			this.co2Layout.ColumnCount = 2;
			this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.co2Layout.Controls.Add(this.co2Chart, 0, 2);
			this.co2Layout.Controls.Add(label1, 1, 1);
			this.co2Layout.Controls.Add(this.co2Label, 0, 1);
			this.co2Layout.Location = new System.Drawing.Point(0, 485);
			this.co2Layout.Margin = new System.Windows.Forms.Padding(0);
			this.co2Layout.Name = "co2Layout";
			this.co2Layout.RowCount = 3;
			this.co2Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.co2Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.co2Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.co2Layout.Size = new System.Drawing.Size(1192, 236);
			this.co2Layout.TabIndex = 104;
			// 
			// co2Chart
			// 
			this.co2Chart.BackColor = System.Drawing.Color.Black;
			chartArea3.AxisX.Interval = 20D;
			chartArea3.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea3.AxisX.IsLabelAutoFit = false;
			chartArea3.AxisX.LabelStyle.Enabled = false;
			chartArea3.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			chartArea3.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
			chartArea3.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			chartArea3.AxisX.MajorGrid.Interval = 10D;
			chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			chartArea3.AxisX.MajorGrid.LineWidth = 2;
			chartArea3.AxisX.MajorTickMark.Interval = 10D;
			chartArea3.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
			chartArea3.AxisX.MajorTickMark.LineWidth = 2;
			chartArea3.AxisX.MajorTickMark.Size = 2F;
			chartArea3.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
			chartArea3.AxisX.Maximum = 100D;
			chartArea3.AxisX.Minimum = 0D;
			chartArea3.AxisX.MinorGrid.Enabled = true;
			chartArea3.AxisX.MinorGrid.Interval = 2.5D;
			chartArea3.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			stripLine2.BackColor = System.Drawing.Color.Gray;
			stripLine2.Interval = 150D;
			stripLine2.StripWidth = 0.5D;
			chartArea3.AxisX.StripLines.Add(stripLine2);
			chartArea3.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F);
			chartArea3.AxisY.Interval = 25D;
			chartArea3.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
			chartArea3.AxisY.IsLabelAutoFit = false;
			chartArea3.AxisY.IsStartedFromZero = false;
			chartArea3.AxisY.LabelStyle.Enabled = false;
			chartArea3.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			chartArea3.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
			chartArea3.AxisY.MajorGrid.Interval = 25D;
			chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			chartArea3.AxisY.MajorTickMark.Interval = 25D;
			chartArea3.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
			chartArea3.AxisY.MajorTickMark.LineWidth = 2;
			chartArea3.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
			chartArea3.AxisY.Maximum = 100D;
			chartArea3.AxisY.Minimum = 0D;
			chartArea3.AxisY.MinorGrid.Enabled = true;
			chartArea3.AxisY.MinorGrid.Interval = 12.5D;
			chartArea3.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			chartArea3.AxisY.TitleAlignment = System.Drawing.StringAlignment.Near;
			chartArea3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
			chartArea3.BorderColor = System.Drawing.Color.White;
			chartArea3.Name = "CO2";
			this.co2Chart.ChartAreas.Add(chartArea3);
			this.co2Layout.SetColumnSpan(this.co2Chart, 2);
			this.co2Chart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.co2Chart.Location = new System.Drawing.Point(3, 33);
			this.co2Chart.Name = "co2Chart";
			this.co2Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
			series5.BorderWidth = 2;
			series5.ChartArea = "CO2";
			series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series5.Color = System.Drawing.Color.Lime;
			series5.CustomProperties = "LineTension=0.2";
			series5.Font = new System.Drawing.Font("Verdana", 8.25F);
			series5.IsVisibleInLegend = false;
			series5.LabelForeColor = System.Drawing.Color.White;
			series5.Name = "CO2";
			series5.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
			series6.ChartArea = "CO2";
			series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			series6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			series6.Name = "Helper";
			series6.Points.Add(dataPoint3);
			this.co2Chart.Series.Add(series5);
			this.co2Chart.Series.Add(series6);
			this.co2Chart.Size = new System.Drawing.Size(1186, 200);
			this.co2Chart.TabIndex = 109;
			this.co2Chart.Text = "chart1";
			// 
			// co2Label
			// 
			this.co2Label.AutoSize = true;
			this.co2Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.co2Label.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.co2Label.ForeColor = System.Drawing.Color.White;
			this.co2Label.Location = new System.Drawing.Point(0, 5);
			this.co2Label.Margin = new System.Windows.Forms.Padding(0);
			this.co2Label.Name = "co2Label";
			this.co2Label.Size = new System.Drawing.Size(60, 25);
			this.co2Label.TabIndex = 79;
			this.co2Label.Text = "CO2";
			this.co2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ecgExtendedLabel
			// 
			this.ecgExtendedLabel.AutoSize = true;
			this.ecgExtendedLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.ecgExtendedLabel.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
			this.ecgExtendedLabel.ForeColor = System.Drawing.Color.White;
			this.ecgExtendedLabel.Location = new System.Drawing.Point(222, 205);
			this.ecgExtendedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ecgExtendedLabel.Name = "ecgExtendedLabel";
			this.ecgExtendedLabel.Size = new System.Drawing.Size(57, 12);
			this.ecgExtendedLabel.TabIndex = 148;
			this.ecgExtendedLabel.Text = "EXTENDED";
			this.ecgExtendedLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// ecgPacemakerLabel
			// 
			this.ecgPacemakerLabel.AutoSize = true;
			this.ecgPacemakerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.ecgPacemakerLabel.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
			this.ecgPacemakerLabel.ForeColor = System.Drawing.Color.White;
			this.ecgPacemakerLabel.Location = new System.Drawing.Point(45, 205);
			this.ecgPacemakerLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ecgPacemakerLabel.Name = "ecgPacemakerLabel";
			this.ecgPacemakerLabel.Size = new System.Drawing.Size(68, 12);
			this.ecgPacemakerLabel.TabIndex = 147;
			this.ecgPacemakerLabel.Text = "PACEMAKER";
			this.ecgPacemakerLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// ecgSaturatedLabel
			// 
			this.ecgSaturatedLabel.AutoSize = true;
			this.ecgSaturatedLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.ecgSaturatedLabel.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
			this.ecgSaturatedLabel.ForeColor = System.Drawing.Color.White;
			this.ecgSaturatedLabel.Location = new System.Drawing.Point(135, 205);
			this.ecgSaturatedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ecgSaturatedLabel.Name = "ecgSaturatedLabel";
			this.ecgSaturatedLabel.Size = new System.Drawing.Size(66, 12);
			this.ecgSaturatedLabel.TabIndex = 146;
			this.ecgSaturatedLabel.Text = "SATURATED";
			this.ecgSaturatedLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// mainPanel
			// 
			this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mainPanel.AutoScroll = true;
			this.mainPanel.Controls.Add(this.ecgSaturatedLabel);
			this.mainPanel.Controls.Add(this.ecgPacemakerLabel);
			this.mainPanel.Controls.Add(this.ecgExtendedLabel);
			this.mainPanel.Controls.Add(this.co2Layout);
			this.mainPanel.Controls.Add(this.plethLayout);
			this.mainPanel.Controls.Add(this.ecgLayout);
			this.mainPanel.Location = new System.Drawing.Point(0, 50);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(1311, 445);
			this.mainPanel.TabIndex = 145;
			// 
			// co2UnitsTitle
			// 
			this.co2UnitsTitle.AutoSize = true;
			this.co2UnitsTitle.Location = new System.Drawing.Point(158, 20);
			this.co2UnitsTitle.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
			this.co2UnitsTitle.Name = "co2UnitsTitle";
			this.co2UnitsTitle.Size = new System.Drawing.Size(69, 13);
			this.co2UnitsTitle.TabIndex = 146;
			this.co2UnitsTitle.Text = "CO2 Units:";
			// 
			// co2Box
			// 
			this.co2Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.co2Box.DisplayMember = "1";
			this.co2Box.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.co2Box.ForeColor = System.Drawing.Color.White;
			this.co2Box.FormattingEnabled = true;
			this.co2Box.Items.AddRange(new object[] {
            "mmHg",
            "Percent",
            "kPa"});
			this.co2Box.Location = new System.Drawing.Point(233, 16);
			this.co2Box.MaxDropDownItems = 6;
			this.co2Box.Name = "co2Box";
			this.co2Box.Size = new System.Drawing.Size(75, 21);
			this.co2Box.TabIndex = 147;
			this.co2Box.Text = "mmHg";
			this.co2Box.SelectedIndexChanged += new System.EventHandler(this.co2Box_SelectedIndexChanged);
			// 
			// co2Panel
			// 
			this.co2Panel.Controls.Add(this.co2ScaleTitle);
			this.co2Panel.Controls.Add(this.co2Box);
			this.co2Panel.Controls.Add(this.co2Scale);
			this.co2Panel.Controls.Add(this.co2UnitsTitle);
			this.co2Panel.Controls.Add(this.co2ScaleLabel);
			this.co2Panel.Location = new System.Drawing.Point(163, 0);
			this.co2Panel.Name = "co2Panel";
			this.co2Panel.Size = new System.Drawing.Size(323, 47);
			this.co2Panel.TabIndex = 148;
			// 
			// WvsmHistoricalWavesPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.Controls.Add(this.co2Panel);
			this.Controls.Add(timeLayout);
			this.Controls.Add(this.loadPanel);
			this.Controls.Add(this.ecgScaleTitle);
			this.Controls.Add(this.ecgScaleLabel);
			this.Controls.Add(this.zoomInButton);
			this.Controls.Add(this.zoomOutButton);
			this.Controls.Add(this.baselineButton);
			this.Controls.Add(this.refreshButton);
			this.Controls.Add(this.mainPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "WvsmHistoricalWavesPanel";
			this.Size = new System.Drawing.Size(1311, 517);
			this.Load += new System.EventHandler(this.WvsmHistoricalWavesPanel_Load);
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			timeLayout.ResumeLayout(false);
			this.loadPanel.ResumeLayout(false);
			this.loadPanel.PerformLayout();
			this.ecgLayout.ResumeLayout(false);
			this.ecgLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ecgChart)).EndInit();
			this.plethLayout.ResumeLayout(false);
			this.plethLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.plethChart)).EndInit();
			this.co2Layout.ResumeLayout(false);
			this.co2Layout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.co2Chart)).EndInit();
			this.mainPanel.ResumeLayout(false);
			this.mainPanel.PerformLayout();
			this.co2Panel.ResumeLayout(false);
			this.co2Panel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
    }
}
