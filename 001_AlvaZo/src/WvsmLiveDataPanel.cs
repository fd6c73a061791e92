/*
 * A WinForms panel that shows one WvsmDevice's live vitals, trend charts and waveforms, and reads
 * every value from fields that the device object holds. The constructor and the Load handler set
 * up the charts and the first display, and Load then starts two timers. wvsmPanelTimer refreshes
 * the labels and buttons on every tick. On every tenth tick it also refreshes the trend charts and
 * the waveform scroll range. wavesTimer copies new samples into draw buffers and draws either ECG
 * and pleth or CO2, depending on which waves tab is selected. When the waveform bar is scrolled,
 * or the device times out, waveformScrollBarTouched stops the live sample copying and
 * waveformScrollBar_ValueChanged loads historical waveforms into the same buffers, which
 * wavesTimer then draws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AlvaZo
{
    internal partial class WvsmLiveDataPanel : LiveDataPanelControl
    {
        /// <summary>
        /// The device whose data this panel shows; set once in the constructor and read or written
        /// by every handler below.
        /// </summary>
        private WvsmDevice currentWvsmDevice;
        /// <summary>
        /// Height and width of the panel, recorded in Load after the first display.
        /// </summary>
        private float initH;
        private float initW;
        private float prevScale;
        /// <summary>
        /// Passed by ref to WvsmUIHelper.UpdateTrends on every trend refresh, so its value carries
        /// over from one refresh to the next.
        /// </summary>
        private int trendSamples;
        /// <summary>
        /// Passed by ref to UpdateLiveTrendsScrollBar. trendScrollBar_ValueChanged sets it to 2
        /// whenever the user moves the trend bar.
        /// </summary>
        private int trendScrollBarCounter;
        /// <summary>
        /// Countdown that keeps live waveform drawing paused after a scroll. It is set to 2 on
        /// Scroll and lowered once every ten panel ticks. When it reaches 0,
        /// waveformScrollBarTouched is cleared.
        /// </summary>
        private int waveformScrollBarCounter;
        /// <summary>
        /// Set when the baseline button is clicked, and passed by ref to DrawEcg, which can read
        /// and reset it.
        /// </summary>
        private bool baselineTouched;

        protected internal System.Windows.Forms.Timer wvsmPanelTimer;
        protected internal TableLayoutPanel mainTableLayout;
        protected internal Label label2;
        protected internal TableLayoutPanel gcsRespTempTableLayout;
        protected internal Label gcsTitleLabel;
        protected internal Label gcsPartsLabel;
        protected internal Label gcsLabel;
        protected internal Label temperatureLabel;
        protected internal Label temperatureTitleLabel;
        protected internal Label temperatureUnitLabel;
        protected internal Button gcsButton;
        protected internal Button temperatureButton;
        protected internal TableLayoutPanel wvsmWavesTableLayout;
        protected internal Label ecgPacemakerLabel;
        protected internal Label ecgExtendedLabel;
        protected internal Label ecgSaturatedLabel;
        protected internal Label rightWaveformLabel;
        protected internal HScrollBar waveformScrollBar;
        protected internal Label leftWaveformLabel;
        protected internal Label label4;
        protected internal ToolTip toolTipMain;
        protected internal TableLayoutPanel topControlTableLayout;
        protected internal Button doneButton;
        protected internal Button viewNotesButton;
        protected internal Button viewImagesButton;
        protected internal Button enableUploadButton;
        protected internal Button editButton;
        protected internal Button findButton;
        protected internal Button groupsButton;
        protected internal Button alarmButton;
        protected internal Button configureButton;
        protected internal Button printButton;
        protected internal Panel panel6;
        protected internal Panel panel5;
        protected internal Panel panel4;
        protected internal Panel panel3;
        protected internal Label lpmLabel;
        protected internal Label trendsMiniCapTab;
        protected internal Label trendsWvsmTab;
        protected internal TableLayoutPanel wavesTabsTableLayout;
        protected internal Label wavesMiniCapTab;
        protected internal Label wavesWvsmTab;
        protected internal TableLayoutPanel trendsBaseTableLayout;
        protected internal TableLayoutPanel trendTabsTableLayout;
        protected internal TableLayoutPanel wavesBaseTableLayout;
        protected internal TableLayoutPanel capWavesTableLayout;
        protected internal Button co2ScaleButton;
        protected internal TableLayoutPanel wavesSplitTableLayout;
        protected internal Button minicapStatusButton;
        protected internal TableLayoutPanel trendsSplitTableLayout;
        protected internal Button miniCapSettingsButton;
        protected internal Label miniCapStatusLabel;
        protected internal Button bpButton;
        protected internal Chart bpChart;
        protected internal TableLayoutPanel bpSubTableLayout;
        protected internal Label bpMapLabel;
        protected internal Label bpSysLabel;
        protected internal Label bpDiaLabel;
        protected internal PictureBox bpArrow;
        protected internal Chart prChart;
        protected internal Label prLabel;
        protected internal PictureBox prArrow;
        protected internal Label prTitle;
        protected internal Chart spo2Chart;
        protected internal Label spo2Label;
        protected internal PictureBox spo2Arrow;
        protected internal Chart fico2Chart;
        protected internal Label fico2Label;
        protected internal PictureBox fico2Arrow;
        protected internal Chart etco2Chart;
        protected internal Label etco2Label;
        protected internal PictureBox etco2Arrow;
        protected internal Chart respChart;
        protected internal Label respLabel;
        protected internal PictureBox respArrow;
        protected internal Button respirationButton;
        protected internal Label respirationTitleLabel;
        protected internal Label respirationUnitLabel;
        protected internal Label respirationLabel;
        protected internal Label co2ScaleLabel;
        protected internal Button miniCapZeroButton;
        protected internal Button miniCapStartStopCo2Button;
        protected internal Chart plethChart;
        protected internal TableLayoutPanel tableLayoutPanel1;
        protected internal Label ecgScaleLabel;
        protected internal Button baselineButton;
        protected internal Button zoomOutButton;
        protected internal Button zoomInButton;
        protected internal Panel panel1;
        protected internal Chart ecgChart;
        protected internal System.Windows.Forms.Timer wavesTimer;
        protected internal Label etco2Unit;
        protected internal Label fico2Unit;
        protected internal HScrollBar trendScrollBar;
        protected internal Panel wvsmTrends;
        protected internal Panel miniCapTrends;
        protected internal Label leftTrendLabel;
        protected internal Label rightTrendLabel;
        protected internal TableLayoutPanel spo2Table;
        protected internal TableLayoutPanel prTable;
        protected internal TableLayoutPanel bpTable;
        protected internal TableLayoutPanel respTable;
        protected internal TableLayoutPanel etco2Table;
        protected internal TableLayoutPanel fico2Table;
        protected internal Panel rightPanel;
        protected internal Panel respPanel;
        protected internal Panel gcsPanel;
        protected internal Panel tempPanel;
        protected internal Label bpSysTitle;
        protected internal Label bpDiaTitle;
        protected internal Label bpMapTitle;
        protected internal Label bpTitle;
        protected internal Label bpUnit;
        protected internal Label spo2Title;
        protected internal Label spo2Unit;
        protected internal Label prUnit;
        protected internal Label respTitle;
        protected internal Label respUnit;
        protected internal Label fico2Title;
        protected internal Label etco2Title;
        protected internal TableLayoutPanel co2Layout;
        protected internal Label co2Sweep;
        protected internal Label co2Title;
        protected internal Panel co2Panel;
        protected internal TableLayoutPanel plethLayout;
        protected internal Label plethSweep;
        protected internal Label plethTitle;
        protected internal Panel plethPanel;
        protected internal Label label1;
        protected internal Label ecgTitle;
        /// <summary>
        /// Container for components; it is disposed in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel infoBackPanel;
        private Panel infoPanel;
        private Label deviceTypeLabel;
        private Panel panel10;
        private PictureBox batteryPictureBox;
        private Label patientNameLabel;
        private Label patientIdLabel;
        private Label patientIdTitleLabel;
        private Label patientNameTitleLabel;
        protected internal Label serverStatusLabel;
        private Label deviceIdLabel;
        private Label lastReceivedLabel;
        private Label infoLabel;
        private Label serverInfoLabel;
        private Chart co2Chart;

        /// <summary>
        /// Builds the controls, then sizes each trend table to the panel that holds it. It also
        /// creates one WaveformHelper per waveform, ECG, pleth and CO2, with the same constants
        /// that wavesTimer_Tick passes for that waveform.
        /// </summary>
        internal WvsmLiveDataPanel(WvsmDevice wvsmDevice, int width, int height)
        {
            this.InitializeComponent();
            // The three WVSM trend tables take the width of wvsmTrends. The three MiniCap tables
            // below take the width of miniCapTrends.
            this.spo2Table.Width = wvsmTrends.Width;
            this.prTable.Width = wvsmTrends.Width;
            this.bpTable.Width = wvsmTrends.Width;
            this.etco2Table.Width = miniCapTrends.Width;
            this.fico2Table.Width = miniCapTrends.Width;
            this.respTable.Width = miniCapTrends.Width;
            this.wavesBaseTableLayout.Width = rightPanel.Width;
            this.gcsRespTempTableLayout.Width = rightPanel.Width;
            // ECG and pleth share the constants 410 and 82, and CO2 uses 50 and 10. The same pairs
            // are passed again to HandleWaveformHelperUpdates, so a change here must be made in
            // wavesTimer_Tick as well.
            ecgHelper = new WaveformHelper(410, 82, 410);
            plethHelper = new WaveformHelper(410, 82, 410);
            co2Helper = new WaveformHelper(50, 10, 50);
            this.Dock = DockStyle.Fill;
            this.currentWvsmDevice = wvsmDevice;
            // The device guid is copied into the base panel's guid.
            this.guid = currentWvsmDevice.guid;
        }

        /// <summary>
        /// Counts panel ticks between trend refreshes. A refresh runs when the count reaches 10,
        /// and other handlers preset it to bring the next refresh forward or push it back.
        /// </summary>
        private int trendTimer = 0;
        /// <summary>
        /// While true, wavesTimer stops copying live samples and only draws what is already in the
        /// draw buffers, such as historical data loaded by waveformScrollBar_ValueChanged.
        /// </summary>
        private bool waveformScrollBarTouched = false;
        /// <summary>
        /// Makes the timed-out switch to historical waveforms in wvsmPanelTimer_Tick run only once;
        /// it is never set back to true.
        /// </summary>
        private bool updateWaves = true;
        /// <summary>
        /// Selects which waves are copied and drawn: ECG and pleth when true, CO2 when false. The
        /// two waves tab click handlers set it.
        /// </summary>
        private bool isWvsmWaves = true;
        /// <summary>
        /// Counts panel ticks between waveform scroll-range updates, in the same way trendTimer
        /// does for trends. Scrolling resets it to 0.
        /// </summary>
        private int waveTimer = 0;

        /// <summary>
        /// Fills every control once before the timers start, so the panel shows data at once
        /// instead of after the first tick.
        /// </summary>
        private void WvsmPanel_Load(object sender, EventArgs e)
        {
            // Double buffering is enabled on all nine charts so that the frequent redraws from
            // both timers do not flicker.
            DoubleBuffer.DoubleBuffered(spo2Chart, true);
            DoubleBuffer.DoubleBuffered(prChart, true);
            DoubleBuffer.DoubleBuffered(bpChart, true);
            DoubleBuffer.DoubleBuffered(etco2Chart, true);
            DoubleBuffer.DoubleBuffered(fico2Chart, true);
            DoubleBuffer.DoubleBuffered(respChart, true);
            DoubleBuffer.DoubleBuffered(ecgChart, true);
            DoubleBuffer.DoubleBuffered(plethChart, true);
            DoubleBuffer.DoubleBuffered(co2Chart, true);

            // The trend arrows start without an image until UpdateTrends sets them.
            spo2Arrow.Image = null;
            prArrow.Image = null;
            bpArrow.Image = null;
            etco2Arrow.Image = null;
            fico2Arrow.Image = null;
            respArrow.Image = null;

            WvsmUIHelper.UpdateUIForMiniCap(currentWvsmDevice.miniCapSupported, trendsWvsmTab, wavesWvsmTab, trendsMiniCapTab, wavesMiniCapTab, miniCapSettingsButton, topControlTableLayout);
            WvsmUIHelper.UpdateButtons(currentWvsmDevice, configureButton, alarmButton, findButton, miniCapSettingsButton, bpButton, gcsButton, respirationButton, temperatureButton, editButton, serverInfoLabel, doneButton, enableUploadButton, serverStatusLabel, viewNotesButton, viewImagesButton, miniCapZeroButton, miniCapStartStopCo2Button, minicapStatusButton);
            UIHelper.UpdateLivePatientInfo(currentWvsmDevice, patientIdLabel, patientNameLabel);
            lpmLabel.Visible = currentWvsmDevice.lowPowerModeEnabled == 1 ? true : false;
            WvsmUIHelper.DisplayWvsmVitals(currentWvsmDevice, spo2Label, prTitle, prLabel, bpSysLabel, bpDiaLabel, bpMapLabel, respirationLabel, temperatureLabel, temperatureUnitLabel, gcsLabel, gcsPartsLabel, etco2Label, fico2Label, respLabel, etco2Unit, fico2Unit);
            WvsmUIHelper.UpdateTrends(currentWvsmDevice, ref trendSamples, spo2Arrow, prArrow, bpArrow, etco2Arrow, fico2Arrow, respArrow, leftTrendLabel, rightTrendLabel, trendScrollBar.Value, false);
            WvsmUIHelper.UpdateCharts(currentWvsmDevice, spo2Chart, prChart, bpChart, etco2Chart, fico2Chart, respChart);
            // The waveform bar's range is set before the ECG status labels, because
            // UpdateEcgStatusLabels reads waveformScrollBarTouched and this call can change it by
            // ref.
            UIHelper.UpdateWaveformScrollBarValues(currentWvsmDevice.dsn, waveformScrollBar, leftWaveformLabel, rightWaveformLabel, waveformScrollBarCounter, ref waveformScrollBarTouched, 1);
            WvsmUIHelper.UpdateEcgStatusLabels(currentWvsmDevice, waveformScrollBarTouched, ecgSaturatedLabel, ecgExtendedLabel, ecgPacemakerLabel, currentWvsmDevice.hrSource, currentWvsmDevice.extendedMode, currentWvsmDevice.pacemakerMode);
            ecgScaleLabel.Text = UIHelper.UpdateEcgScaleLabel(currentWvsmDevice.ecgWaveScale);
            // Passing false matches the timer refresh. Only the CO2 scale button passes true.
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWvsmDevice.co2WaveScale, currentWvsmDevice.co2Units, false);
            miniCapStatusLabel.Text = WvsmUIHelper.UpdateMiniCapStatusLabel(currentWvsmDevice);
            UIHelper.UpdateEcgZoomButtons(currentWvsmDevice.ecgWaveScale, zoomOutButton, zoomInButton, true);

            // Recorded after the first display has been filled.
            initH = this.Height;
            initW = this.Width;

            // The WVSM tabs are selected for both trends and waves. This also sets isWvsmWaves to
            // true and resets co2CurrentX before wavesTimer starts.
            trendWvsmTab_Click(sender, e);
            wavesWvsmTab_Click(sender, e);

            // wvsmPanelTimer_Tick raises the count before testing it. From 8, the count reaches 9
            // on the first tick and 10 on the second, so the first full trend refresh happens two
            // ticks after Load.
            trendTimer = 8;        // set it high to read the trends for Analysis ASAP and then revert back to lower polling later

            // Both timers are enabled last, so no tick runs before the fields above are set.
            wvsmPanelTimer.Enabled = true;
            wavesTimer.Enabled = true;
        }

        /// <summary>
        /// Per-tick refresh of labels, buttons and state. It also schedules the slower trend
        /// refresh and waveform scroll-range update, each on a ten-tick count.
        /// </summary>
        private void wvsmPanelTimer_Tick(object sender, EventArgs e)
        {
            // Once stopGraphThreads is set, the timer turns itself off for good; nothing in this
            // panel enables it again.
            if (stopGraphThreads)
            {
                wvsmPanelTimer.Enabled = false;
                return;
            }
            if (!this.CanFocus)     // don't update the controls and screen if the analysis window has the focus.
            {
                return;
            }

            UIHelper.UpdateDeviceIdAndColor(currentWvsmDevice, deviceIdLabel);
            // The four numbers are the battery levels passed to UpdateBatteryImage to choose its
            // image.
            batteryPictureBox.BackgroundImage = UIHelper.UpdateBatteryImage(currentWvsmDevice.battery, 20, 40, 60, 80);
            WvsmUIHelper.UpdateButtons(currentWvsmDevice, configureButton, alarmButton, findButton, miniCapSettingsButton, bpButton, gcsButton, respirationButton, temperatureButton, editButton, serverInfoLabel, doneButton, enableUploadButton, serverStatusLabel, viewNotesButton, viewImagesButton, miniCapZeroButton, miniCapStartStopCo2Button, minicapStatusButton);
            UIHelper.UpdateLivePatientInfo(currentWvsmDevice, patientIdLabel, patientNameLabel);
            lpmLabel.Visible = currentWvsmDevice.lowPowerModeEnabled == 1 ? true : false;
            // The device's current color is copied into the base panel's state on every tick.
            state = currentWvsmDevice.color;
            WvsmUIHelper.DisplayWvsmVitals(currentWvsmDevice, spo2Label, prTitle, prLabel, bpSysLabel, bpDiaLabel, bpMapLabel, respirationLabel, temperatureLabel, temperatureUnitLabel, gcsLabel, gcsPartsLabel, etco2Label, fico2Label, respLabel, etco2Unit, fico2Unit);

            // With the count at 0 after a refresh, nine more ticks pass without trend work and the
            // tenth refreshes, so trends update once every ten ticks.
            trendTimer++;
            if (trendTimer >= 10)
            {
                trendTimer = 0;
                // The trend scroll range is updated before UpdateTrends reads
                // trendScrollBar.Value, so the trends drawn match the updated bar.
                UIHelper.UpdateLiveTrendsScrollBar((int)currentWvsmDevice.dsn, trendScrollBar, ref trendScrollBarCounter, false);
                WvsmUIHelper.UpdateTrends(currentWvsmDevice, ref trendSamples, spo2Arrow, prArrow, bpArrow, etco2Arrow, fico2Arrow, respArrow, leftTrendLabel, rightTrendLabel, trendScrollBar.Value, false);
                WvsmUIHelper.UpdateCharts(currentWvsmDevice, spo2Chart, prChart, bpChart, etco2Chart, fico2Chart, respChart);
            }

            // When the device times out, live samples stop arriving. Setting the touched flag and
            // calling the ValueChanged handler directly loads historical waveforms at the current
            // bar position. updateWaves makes this happen once per panel.
            if (currentWvsmDevice.timedOut && updateWaves)
            {
                updateWaves = false;
                waveformScrollBarTouched = true;
                // A new object is passed as sender because the handler only reads the touched flag
                // and the bar.
                waveformScrollBar_ValueChanged(new object(), new EventArgs());
            }

            ecgScaleLabel.Text = UIHelper.UpdateEcgScaleLabel(currentWvsmDevice.ecgWaveScale);
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWvsmDevice.co2WaveScale, currentWvsmDevice.co2Units, false);
            WvsmUIHelper.UpdateEcgStatusLabels(currentWvsmDevice, waveformScrollBarTouched, ecgSaturatedLabel, ecgExtendedLabel, ecgPacemakerLabel, currentWvsmDevice.hrSource, currentWvsmDevice.extendedMode, currentWvsmDevice.pacemakerMode);
            miniCapStatusLabel.Text = WvsmUIHelper.UpdateMiniCapStatusLabel(currentWvsmDevice);
            UIHelper.UpdateEcgZoomButtons(currentWvsmDevice.ecgWaveScale, zoomOutButton, zoomInButton, true);
            // The waveform countdown only advances here. Scroll sets waveformScrollBarCounter to 2
            // and this count to 0, so the counter drops to 1 after ten ticks and to 0 after
            // twenty. At that point live drawing resumes.
            waveTimer++;
            if (waveTimer >= 10)
            {
                waveTimer = 0;
                // While the device is timed out, the countdown stops and the bar's range is not
                // updated, so the touched flag set above stays set.
                if (!currentWvsmDevice.timedOut)
                {
                    if (waveformScrollBarCounter > 0)
                    {
                        waveformScrollBarCounter--;
                        if (waveformScrollBarCounter == 0)
                        {
                            waveformScrollBarTouched = false;
                        }
                    }
                    UIHelper.UpdateWaveformScrollBarValues(currentWvsmDevice.dsn, waveformScrollBar, leftWaveformLabel, rightWaveformLabel, waveformScrollBarCounter, ref waveformScrollBarTouched, 1);
                }
            }
        }

        /// <summary>
        /// Loads the waveforms for the bar's current position into the device buffers. It runs only
        /// when the touched flag is set, so changes the bar makes on its own do nothing here.
        /// </summary>
        private void waveformScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (waveformScrollBarTouched)
            {
                // Every waveform's X position goes back to 0, and each read index (ecgR, plethR,
                // co2R) is set equal to its write index, so the redraw starts from the left edge.
                currentWvsmDevice.ecgCurrentX = 0;
                currentWvsmDevice.plethCurrentX = 0;
                currentWvsmDevice.co2CurrentX = 0;
                currentWvsmDevice.ecgR = currentWvsmDevice.ecgW;
                currentWvsmDevice.plethR = currentWvsmDevice.plethW;
                currentWvsmDevice.co2R = currentWvsmDevice.co2W;
                // pointsToDraw is set to 1 so that wavesTimer_Tick, which skips copying while the
                // flag is set, still draws each chart.
                ecgHelper.pointsToDraw = 1;
                plethHelper.pointsToDraw = 1;
                co2Helper.pointsToDraw = 1;
                currentWvsmDevice.GetHistoricalWaveforms((int)waveformScrollBar.Value, false, true);
                // The labels show the time span the bar selects, measured back from dsn. For
                // example, with dsn 1000 and bar value 300, the left label gets 705 and the right
                // label gets 700.
                leftWaveformLabel.Text = UIHelper.UpdateWaveformLabel((int)(currentWvsmDevice.dsn - waveformScrollBar.Value) + 5, false);
                rightWaveformLabel.Text = UIHelper.UpdateWaveformLabel((int)currentWvsmDevice.dsn - (int)waveformScrollBar.Value, false);
            }
        }

        /// <summary>
        /// Only a user drag raises Scroll. It pauses live drawing and restarts the countdown, so
        /// drawing resumes about twenty panel ticks after the last drag.
        /// </summary>
        private void waveformScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            waveTimer = 0;
            waveformScrollBarCounter = 2;
            waveformScrollBarTouched = true;
        }

        /// <summary>
        /// One helper per waveform, created in the constructor. wavesTimer_Tick passes each by ref
        /// to HandleWaveformHelperUpdates and reads its pointsToDraw.
        /// </summary>
        private WaveformHelper ecgHelper;
        private WaveformHelper plethHelper;
        private WaveformHelper co2Helper;

        /// <summary>
        /// Moves new samples from each device circle buffer into its draw buffer, then draws the
        /// charts for the selected waves tab.
        /// </summary>
        private void wavesTimer_Tick(object sender, EventArgs e)
        {
            // Any exception thrown during a tick is caught and discarded, so the timer goes on
            // ticking and tries again next time.
            try
            {
                if (stopGraphThreads)
                {
                    wavesTimer.Enabled = false;
                    return;
                }

                // While pauseGraphThreads is set, ticks are skipped without turning off the timer,
                // so drawing resumes once the flag clears.
                if (pauseGraphThreads)
                {
                    return;
                }

                // Live samples are copied only when the waveform bar is not in use. Otherwise the
                // draw buffers keep the historical data loaded by waveformScrollBar_ValueChanged.
                if (!waveformScrollBarTouched)
                {
                    if (isWvsmWaves)
                    {
                        // For each waveform, HandleWaveformHelperUpdates runs first because it
                        // sets pointsToDraw, which UpdateWaveformPointsForDraw uses as its count.
                        // Both calls change the device's X, Y and read index through ref
                        // arguments.
                        UIHelper.HandleWaveformHelperUpdates(ref ecgHelper, currentWvsmDevice.ecgCurrentX, ref currentWvsmDevice.ecgLastX, 410, 82);
                        UIHelper.UpdateWaveformPointsForDraw(currentWvsmDevice.deviceType, currentWvsmDevice.ecgCircleBuffer, currentWvsmDevice.ecgDrawBuffer, ref currentWvsmDevice.ecgCurrentY, ref currentWvsmDevice.ecgLastY, ref currentWvsmDevice.ecgCurrentX, ref currentWvsmDevice.ecgR, currentWvsmDevice.ecgW, currentWvsmDevice.ecgWaveScale, 0, (int)ecgHelper.pointsToDraw, currentWvsmDevice.ecgBaseline, currentWvsmDevice.ecgGainControl);
                        UIHelper.HandleWaveformHelperUpdates(ref plethHelper, currentWvsmDevice.plethCurrentX, ref currentWvsmDevice.plethLastX, 410, 82);
                        // Pleth passes device type 0 and zeros for baseline and gain, where ECG
                        // passes the device's own values.
                        UIHelper.UpdateWaveformPointsForDraw(0, currentWvsmDevice.plethCircleBuffer, currentWvsmDevice.plethDrawBuffer, ref currentWvsmDevice.plethCurrentY, ref currentWvsmDevice.plethLastY, ref currentWvsmDevice.plethCurrentX, ref currentWvsmDevice.plethR, currentWvsmDevice.plethW, currentWvsmDevice.co2WaveScale, 2, (int)plethHelper.pointsToDraw, 0, 0);
                    }
                    else
                    {
                        // CO2 uses the 50 and 10 constants that match co2Helper's construction.
                        UIHelper.HandleWaveformHelperUpdates(ref co2Helper, currentWvsmDevice.co2CurrentX, ref currentWvsmDevice.co2LastX, 50, 10);
                        UIHelper.UpdateWaveformPointsForDraw(0, currentWvsmDevice.co2CircleBuffer, currentWvsmDevice.co2DrawBuffer, ref currentWvsmDevice.co2CurrentY, ref currentWvsmDevice.co2LastY, ref currentWvsmDevice.co2CurrentX, ref currentWvsmDevice.co2R, currentWvsmDevice.co2W, currentWvsmDevice.co2WaveScale, 1, (int)co2Helper.pointsToDraw, 0, 0);
                    }
                }

                // Drawing happens even while the bar is in use, so historical data appears. A
                // helper whose pointsToDraw is 0 leaves its chart unchanged.
                if (isWvsmWaves)
                {
                    if (ecgHelper.pointsToDraw != 0)
                    {
                        UIHelper.DrawEcg(currentWvsmDevice.ecgDrawBuffer, currentWvsmDevice.ecgCurrentX, ecgChart, currentWvsmDevice.ecgBaseline, ref baselineTouched);
                    }

                    if (plethHelper.pointsToDraw != 0)
                    {
                        UIHelper.DrawPleth(plethChart, currentWvsmDevice.plethDrawBuffer, currentWvsmDevice.plethCurrentX, 1.5f);
                    }
                }
                else
                {
                    if (co2Helper.pointsToDraw != 0)
                    {
                        UIHelper.DrawCo2(co2Chart, currentWvsmDevice.co2DrawBuffer, currentWvsmDevice.co2CurrentX, 0.25f);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks the device to reread its trends from disk. Setting trendTimer to 9 makes the next
        /// panel tick reach 10 and refresh the trend charts.
        /// </summary>
        private void ReloadTrends(object sender, MouseEventArgs e)
        {
            currentWvsmDevice.needsTrendsReadFromDisk = true;
            trendTimer = 9;
        }

        /// <summary>
        /// Redraws the trends for the new bar position at once. Setting trendTimer to 0 delays the
        /// next periodic refresh by a full ten ticks.
        /// </summary>
        private void trendScrollBar_ValueChanged(object sender, EventArgs e)
        {
            trendTimer = 0;
            trendScrollBarCounter = 2;
            WvsmUIHelper.UpdateTrends(currentWvsmDevice, ref trendSamples, spo2Arrow, prArrow, bpArrow, etco2Arrow, fico2Arrow, respArrow, leftTrendLabel, rightTrendLabel, trendScrollBar.Value, false);
            WvsmUIHelper.UpdateCharts(currentWvsmDevice, spo2Chart, prChart, bpChart, etco2Chart, fico2Chart, respChart);
        }

        private void wvsmPrintButton_Click(object sender, EventArgs e)
        {
            // The waveform bar's value is passed so printing uses the selected position.
            WvsmUIHelper.LivePrintButtonClicked(currentWvsmDevice, waveformScrollBar.Value);
        }

        private void wvsmConfigureButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.ConfigureButtonClicked(currentWvsmDevice, configureButton);
        }

        private void wvsmAlarmButton_Click(object sender, EventArgs e)
        {
            UIHelper.AlarmButtonClicked(currentWvsmDevice, alarmButton);
        }

        private void wvsmFindButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.FindButtonClicked(currentWvsmDevice, findButton);
        }

        private void wvsmBpButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.BpButtonClicked(currentWvsmDevice, bpButton);
        }

        private void wvsmGcsButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.GcsButtonClicked(currentWvsmDevice, gcsButton);
        }

        private void wvsmRespirationButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.RespirationButtonClicked(currentWvsmDevice, respirationButton);
        }

        private void wvsmTemperatureButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.TemperatureButtonClicked(currentWvsmDevice, temperatureButton);
        }

        /// <summary>
        /// Raises ecgWaveScale by one, up to a maximum of 7. UpdateEcgZoomButtons on the next panel
        /// tick updates the zoom buttons to match.
        /// </summary>
        private void ecgZoomOutButton_Click(object sender, EventArgs e)
        {
            if (currentWvsmDevice.ecgWaveScale < 7)
            {
                currentWvsmDevice.ecgWaveScale++;
                ecgScaleLabel.Text = UIHelper.UpdateEcgScaleLabel(currentWvsmDevice.ecgWaveScale);
            }
            // A timed-out device sends no new samples, so the historical waveforms are reloaded to
            // redraw them at the new scale.
            if (currentWvsmDevice.timedOut)
            {
                waveformScrollBarTouched = true;
                waveformScrollBar_ValueChanged(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Lowers ecgWaveScale by one, down to a minimum of 1. As with zoom out, a timed-out device
        /// has its waveforms reloaded.
        /// </summary>
        private void ecgZoomInButton_Click(object sender, EventArgs e)
        {
            if (currentWvsmDevice.ecgWaveScale > 1)
            {
                currentWvsmDevice.ecgWaveScale--;
                ecgScaleLabel.Text = UIHelper.UpdateEcgScaleLabel(currentWvsmDevice.ecgWaveScale);
            }
            if (currentWvsmDevice.timedOut)
            {
                waveformScrollBarTouched = true;
                waveformScrollBar_ValueChanged(new object(), new EventArgs());
            }
        }

        private void ecgBaselineButton_Click(object sender, EventArgs e)
        {
            // EcgBaselineClicked returns the new baseline from the current one. baselineTouched
            // tells DrawEcg that the baseline was changed by a click.
            currentWvsmDevice.ecgBaseline = UIHelper.EcgBaselineClicked(currentWvsmDevice.ecgBaseline);
            baselineTouched = true;
            if (currentWvsmDevice.timedOut)
            {
                waveformScrollBarTouched = true;
                waveformScrollBar_ValueChanged(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Shows the WVSM trends. Judging by the arguments, UpdateTableLayoutTabs swaps which
        /// column of the split layout is shown.
        /// </summary>
        private void trendWvsmTab_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(trendsWvsmTab, true);
            UIHelper.UpdateTabLabels(trendsMiniCapTab, false);
            UIHelper.UpdateTableLayoutTabs(trendsSplitTableLayout, 0, 1);
        }

        private void trendsMiniCapTab_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(trendsWvsmTab, false);           
            UIHelper.UpdateTabLabels(trendsMiniCapTab, true);
            UIHelper.UpdateTableLayoutTabs(trendsSplitTableLayout, 1, 0);
        }

        /// <summary>
        /// Selects ECG and pleth waves. co2CurrentX is reset so that CO2 drawing starts at the left
        /// edge the next time its tab is selected.
        /// </summary>
        private void wavesWvsmTab_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(wavesWvsmTab, true);          
            UIHelper.UpdateTabLabels(wavesMiniCapTab, false);
            isWvsmWaves = true;
            currentWvsmDevice.co2CurrentX = 0;
            UIHelper.UpdateTableLayoutTabs(wavesSplitTableLayout, 0, 1);
            wvsmWavesTableLayout.Refresh();
        }

        /// <summary>
        /// Selects CO2 waves. Pleth and ECG X positions are reset so those waves start at the left
        /// edge when their tab is selected again.
        /// </summary>
        private void wavesMiniCapTab_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(wavesWvsmTab, false);
            UIHelper.UpdateTabLabels(wavesMiniCapTab, true);
            isWvsmWaves = false;
            currentWvsmDevice.plethCurrentX = 0;
            currentWvsmDevice.ecgCurrentX = 0;
            UIHelper.UpdateTableLayoutTabs(wavesSplitTableLayout, 1, 0);
            capWavesTableLayout.Refresh();
        }

        /// <summary>
        /// Passing true is the only difference from the timer calls. The helper can change
        /// co2WaveScale through the ref argument. On a timed-out device the waveforms are reloaded
        /// to redraw them at the new scale.
        /// </summary>
        private void co2ScaleButton_Click(object sender, EventArgs e)
        {
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWvsmDevice.co2WaveScale, currentWvsmDevice.co2Units, true);
            if (currentWvsmDevice.timedOut)
            {
                waveformScrollBarTouched = true;
                waveformScrollBar_ValueChanged(new object(), new EventArgs());
            }
        }

        private void miniCapSettingsButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.MiniCapSettingsButtonClicked(currentWvsmDevice, miniCapSettingsButton);
        }

        private void minicapStatusButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.MiniCapStatusButtonClicked(currentWvsmDevice);
        }

        private void miniCapZeroButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.MiniCapZeroButtonClicked(currentWvsmDevice, miniCapZeroButton);
        }

        private void miniCapStartStopCo2Button_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.MiniCapStartStopCo2ButtonClicked(currentWvsmDevice, miniCapStartStopCo2Button);
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            UIHelper.EditButtonClicked(currentWvsmDevice, editButton);
        }

        private void enableUploadButton_Click(object sender, EventArgs e)
        {
            // Flips the upload flag on the device's TCP connection. The next panel tick's
            // UpdateButtons call updates the buttons to match.
            currentWvsmDevice.tcpClientConnection.uploadDataEnabled = !currentWvsmDevice.tcpClientConnection.uploadDataEnabled;
        }

        private void doneButton_Click(object sender, EventArgs e)
        {
            UIHelper.DoneButtonClicked(currentWvsmDevice,doneButton);
        }

        private void viewImagesButton_Click(object sender, EventArgs e)
        {
            UIHelper.ViewImagesButtonClicked(currentWvsmDevice);
        }

        private void addNoteButton_Click(object sender, EventArgs e)
        {
            UIHelper.NotesButtonClicked(currentWvsmDevice);
        }

        private void groupsButton_Click(object sender, EventArgs e)
        {
            UIHelper.GroupsButtonClicked(currentWvsmDevice);
        }

        /// <summary>
        /// Disposes components, if present, before the base control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
