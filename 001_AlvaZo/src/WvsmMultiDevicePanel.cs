/*
 * Shows one WvsmDevice live: its vitals, trend charts, and ECG, pleth and CO2 waveforms with a
 * scrollable history. Load fills every display once and only then enables the two timers.
 * wvsmPanelTimer refreshes labels and buttons on every tick, and every tenth tick it refreshes the
 * trends and the waveform scroll bar. wavesTimer copies samples from the device's circular buffers
 * into draw buffers and redraws whichever charts are visible. The flag waveformScrollBarTouched
 * and the counter waveformScrollBarCounter, shared by both timers and the scroll handlers, freeze
 * live copying while history is shown and resume it after a countdown.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AlvaZo {
  internal partial class WvsmMultiDevicePanel : LiveDataPanelControl {
    /// <summary>
    /// Device this panel reads and writes; the timers and button handlers change its waveform
    /// positions, scales and baseline directly.
    /// </summary>
    private WvsmDevice currentWvsmDevice;
    /// <summary>
    /// Panel height and width, captured at the end of Load.
    /// </summary>
    private float initH;
    private float initW;
    private float prevScale;
    /// <summary>
    /// Passed by ref to WvsmUIHelper.UpdateTrends, which can change it on each trend refresh.
    /// </summary>
    private int trendSamples;

    /// <summary>
    /// Set to 2 when the trend scroll bar moves and passed by ref to
    /// UIHelper.UpdateLiveTrendsScrollBar.
    /// </summary>
    private int trendScrollBarCounter;
    /// <summary>
    /// Countdown in ten-tick cycles after a user scroll. waveformScrollBar_Scroll sets it to 2 and
    /// zeroes waveTimer, so it reaches 1 after 10 panel ticks and 0 after 20. At 0
    /// waveformScrollBarTouched is cleared and live drawing resumes.
    /// </summary>
    private int waveformScrollBarCounter;
    /// <summary>
    /// Set by the baseline button and passed by ref to UIHelper.DrawEcg on the next ECG draw.
    /// </summary>
    private bool baselineTouched;
    /// <summary>
    /// Each helper's pointsToDraw gates its chart redraw in wavesTimer_Tick, where 0 skips drawing;
    /// a history load forces it to 1.
    /// </summary>
    private WaveformHelper ecgHelper;
    private WaveformHelper plethHelper;
    private WaveformHelper co2Helper;

    private TableLayoutPanel mainTableLayout;
    private TableLayoutPanel topControlTableLayout;
    private Panel panel6;
    private Panel panel5;
    private Button doneButton;
    private Button viewNotesButton;
    private Button viewImagesButton;
    private Button enableUploadButton;
    private Button editButton;
    private Button findButton;
    private Button groupsButton;
    private Button alarmButton;
    private Button configureButton;
    private Button printButton;
    private Panel panel3;
    private Panel panel4;
    private ToolTip toolTipMain;
    private Timer wvsmPanelTimer;
    private Button miniCapSettingsButton;
    protected internal Label lpmLabel;
    private TableLayoutPanel trendsBaseTableLayout;
    private HScrollBar trendScrollBar;
    private TableLayoutPanel trendTabsTableLayout;
    protected internal Label trendsWvsmTab;
    protected internal Label trendsMiniCapTab;
    private Label label2;
    protected internal TableLayoutPanel trendsSplitTableLayout;
    protected internal Label leftTrendLabel;
    protected internal Label rightTrendLabel;
    private TableLayoutPanel gcsRespTempTableLayout;
    private Button respirationButton;
    protected internal Label respirationTitleLabel;
    protected internal Label respirationUnitLabel;
    protected internal Label respirationLabel;
    private Label gcsTitleLabel;
    private Button gcsButton;
    protected internal Label gcsPartsLabel;
    protected internal Label gcsLabel;
    private Button temperatureButton;
    protected internal Label temperatureTitleLabel;
    protected internal Label temperatureLabel;
    protected internal Label temperatureUnitLabel;
    private TableLayoutPanel wavesBaseTableLayout;
    private TableLayoutPanel wavesTabsTableLayout;
    protected internal Label wavesMiniCapTab;
    private Label label4;
    protected internal Label wavesWvsmTab;
    private HScrollBar waveformScrollBar;
    private Label leftWaveformLabel;
    private Label rightWaveformLabel;
    protected internal TableLayoutPanel wavesSplitTableLayout;
    private TableLayoutPanel capWavesTableLayout;
    protected internal Label co2ScaleLabel;
    protected internal Label miniCapStatusLabel;
    private Chart co2Chart;
    private Button co2ScaleButton;
    private Button miniCapZeroButton;
    private Button miniCapStartStopCo2Button;
    private Button minicapStatusButton;
    private TableLayoutPanel wvsmWavesTableLayout;
    private Chart plethChart;
    private TableLayoutPanel tableLayoutPanel1;
    protected internal Label ecgScaleLabel;
    private Button zoomOutButton;
    private Button zoomInButton;
    private Button baselineButton;
    private Timer wavesTimer;
    private Panel ecgPanel;
    protected internal Label ecgSaturatedLabel;
    protected internal Label ecgPacemakerLabel;
    protected internal Label ecgExtendedLabel;
    private Chart ecgChart;
    private Panel miniCapTrends;
    private TableLayoutPanel respTable;
    private Chart respChart;
    protected internal Label respLabel;
    private PictureBox respArrow;
    private TableLayoutPanel fico2Table;
    private Chart fico2Chart;
    private Label fico2Unit;
    protected internal Label fico2Label;
    private PictureBox fico2Arrow;
    private TableLayoutPanel etco2Table;
    private Chart etco2Chart;
    protected internal Label etco2Label;
    private PictureBox etco2Arrow;
    private Label etco2Unit;
    private Panel wvsmTrends;
    private TableLayoutPanel bpTable;
    private Button bpButton;
    private Chart bpChart;
    private TableLayoutPanel bpSubTableLayout;
    protected internal Label bpMapLabel;
    protected internal Label bpSysLabel;
    protected internal Label bpDiaLabel;
    private PictureBox bpArrow;
    private TableLayoutPanel spo2Table;
    private Chart spo2Chart;
    protected internal Label spo2Label;
    private PictureBox spo2Arrow;
    private TableLayoutPanel prTable;
    private Chart prChart;
    protected internal Label prLabel;
    private PictureBox prArrow;
    private Label prTitle;
    private Panel rightPanel;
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

    /// <summary>
    /// Counts panel ticks toward a trend refresh at 10. Load starts it at 8, so the first refresh
    /// comes two ticks later. ReloadTrends sets it to 9 so the next tick refreshes, and a trend
    /// scroll resets it to 0.
    /// </summary>
    private int trendTimer = 0;
    /// <summary>
    /// While true, wavesTimer_Tick stops copying live samples, so the historical draw buffers stay
    /// on screen.
    /// </summary>
    private bool waveformScrollBarTouched = false;
    /// <summary>
    /// One-shot latch that limits the forced history reload for a timed-out device to a single
    /// tick.
    /// </summary>
    private bool updateWaves = true;
    /// <summary>
    /// Selects which waveform set is copied and drawn: ECG and pleth when true, CO2 when false.
    /// </summary>
    private bool isWvsmWaves = true;
    /// <summary>
    /// Counts panel ticks toward the waveform scroll-bar refresh at 10.
    /// </summary>
    private int waveTimer = 0;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Sizes the trend, waves and vitals tables to their container widths after the designer layout
    /// exists. It then creates one waveform helper per trace and binds the panel to the device.
    /// </summary>
    internal WvsmMultiDevicePanel(WvsmDevice wvsmDevice, int width, int height) {
      InitializeComponent();

      spo2Table.Width = wvsmTrends.Width;
      prTable.Width = wvsmTrends.Width;
      bpTable.Width = wvsmTrends.Width;
      etco2Table.Width = miniCapTrends.Width;
      fico2Table.Width = miniCapTrends.Width;
      respTable.Width = miniCapTrends.Width;
      wavesBaseTableLayout.Width = rightPanel.Width;
      gcsRespTempTableLayout.Width = rightPanel.Width;

      // ECG and pleth use the same arguments (410, 82) that wavesTimer_Tick passes to
      // HandleWaveformHelperUpdates, and CO2 uses 50 and 10 in both places, so each pair must stay
      // in step.
      ecgHelper = new WaveformHelper(410u, 82.0f, 410f);
      plethHelper = new WaveformHelper(410u, 82.0f, 410f);
      co2Helper = new WaveformHelper(50u, 10f, 50f);

      Dock = DockStyle.Fill;
      currentWvsmDevice = wvsmDevice;
      // The base class's guid is taken from the device, which ties this panel to that device.
      this.guid = currentWvsmDevice.guid;
    }

    /// <summary>
    /// Runs the same refresh sequence the timers use, so the panel shows current data on its first
    /// paint, before any tick.
    /// </summary>
    private void WvsmPanel_Load(object sender, EventArgs e) {
      DoubleBuffer.DoubleBuffered(spo2Chart, true);
      DoubleBuffer.DoubleBuffered(prChart, true);
      DoubleBuffer.DoubleBuffered(bpChart, true);
      DoubleBuffer.DoubleBuffered(etco2Chart, true);
      DoubleBuffer.DoubleBuffered(fico2Chart, true);
      DoubleBuffer.DoubleBuffered(respChart, true);
      DoubleBuffer.DoubleBuffered(ecgChart, true);
      DoubleBuffer.DoubleBuffered(plethChart, true);
      DoubleBuffer.DoubleBuffered(co2Chart, true);
      // Trend arrows start empty; UpdateTrends below assigns them from the device's trend data.
      spo2Arrow.Image = null;
      prArrow.Image = null;
      bpArrow.Image = null;
      etco2Arrow.Image = null;
      fico2Arrow.Image = null;
      respArrow.Image = null;
      WvsmUIHelper.UpdateUIForMiniCap(currentWvsmDevice.miniCapSupported, trendsWvsmTab, wavesWvsmTab, trendsMiniCapTab, wavesMiniCapTab, miniCapSettingsButton, topControlTableLayout);
      WvsmUIHelper.UpdateButtons(currentWvsmDevice, configureButton, alarmButton, findButton, miniCapSettingsButton, bpButton, gcsButton, respirationButton, temperatureButton, editButton, serverInfoLabel, doneButton, enableUploadButton, serverStatusLabel, viewNotesButton, viewImagesButton, miniCapZeroButton, miniCapStartStopCo2Button, minicapStatusButton);
      UIHelper.UpdateLivePatientInfo(currentWvsmDevice, patientIdLabel, patientNameLabel);
      lpmLabel.Visible = currentWvsmDevice.lowPowerModeEnabled == 1;

      // Both split layouts start with the WVSM side visible, matching the tab click handlers' (0,
      // 1) argument pair.
      UIHelper.UpdateTableLayoutTabs(trendsSplitTableLayout, 0, 1);
      UIHelper.UpdateTableLayoutTabs(wavesSplitTableLayout, 0, 1);
      WvsmUIHelper.DisplayWvsmVitals(currentWvsmDevice, spo2Label, prTitle, prLabel, bpSysLabel, bpDiaLabel, bpMapLabel, respirationLabel, temperatureLabel, temperatureUnitLabel, gcsLabel, gcsPartsLabel, etco2Label, fico2Label, respLabel, etco2Unit, fico2Unit);
      WvsmUIHelper.UpdateTrends(currentWvsmDevice, ref this.trendSamples, spo2Arrow, prArrow, bpArrow, etco2Arrow, fico2Arrow, respArrow, leftTrendLabel, rightTrendLabel, trendScrollBar.Value, false);
      WvsmUIHelper.UpdateCharts(currentWvsmDevice, spo2Chart, prChart, bpChart, etco2Chart, fico2Chart, respChart);
      UIHelper.UpdateWaveformScrollBarValues(currentWvsmDevice.dsn, waveformScrollBar, leftWaveformLabel, rightWaveformLabel, waveformScrollBarCounter, ref waveformScrollBarTouched, 1);
      WvsmUIHelper.UpdateEcgStatusLabels(currentWvsmDevice, waveformScrollBarTouched, ecgSaturatedLabel, ecgExtendedLabel, ecgPacemakerLabel, currentWvsmDevice.hrSource, currentWvsmDevice.extendedMode, currentWvsmDevice.pacemakerMode);

      ecgScaleLabel.Text = UIHelper.UpdateEcgScaleLabel(currentWvsmDevice.ecgWaveScale);
      // co2WaveScale is passed by ref; here the flag is false, whereas co2ScaleButton_Click passes
      // true.
      co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWvsmDevice.co2WaveScale, currentWvsmDevice.co2Units, false);
      miniCapStatusLabel.Text = WvsmUIHelper.UpdateMiniCapStatusLabel(currentWvsmDevice);
      UIHelper.UpdateEcgZoomButtons(currentWvsmDevice.ecgWaveScale, zoomOutButton, zoomInButton, true);

      initH = this.Height;
      initW = this.Width;

      //To kick-off the trend display immediately once closing reflow panel
      trendTimer = 8;

      // The timers are enabled last so their handlers never run before the helpers, labels and
      // scroll bars above are set.
      wvsmPanelTimer.Enabled = true;
      wavesTimer.Enabled = true;
    }

    /// <summary>
    /// Slow refresh of status, buttons and vitals, with trend and waveform scroll-bar work
    /// throttled to every tenth tick.
    /// </summary>
    private void wvsmPanelTimer_Tick(object sender, EventArgs e) {
      // Once stopGraphThreads is set the timer disables itself, and nothing shown here re-enables
      // it.
      if (stopGraphThreads) {
        wvsmPanelTimer.Enabled = false;
        return;
      }
      // A control that cannot take focus (for example one that is hidden or disabled) skips the
      // refresh; nothing above this line changes anything.
      if (!this.CanFocus) return;

      UIHelper.UpdateDeviceIdAndColor(currentWvsmDevice, deviceIdLabel);
      batteryPictureBox.BackgroundImage = UIHelper.UpdateBatteryImage(currentWvsmDevice.battery, 20, 40, 60, 80);
      WvsmUIHelper.UpdateButtons(currentWvsmDevice, configureButton, alarmButton, findButton, miniCapSettingsButton, bpButton, gcsButton, respirationButton, temperatureButton, editButton, serverInfoLabel, doneButton, enableUploadButton, serverStatusLabel, viewNotesButton, viewImagesButton, miniCapZeroButton, miniCapStartStopCo2Button, minicapStatusButton);
      UIHelper.UpdateLivePatientInfo(currentWvsmDevice, patientIdLabel, patientNameLabel);

      lpmLabel.Visible = currentWvsmDevice.lowPowerModeEnabled == 1;
      // Copies the device's color into the base class's state on every tick.
      state = currentWvsmDevice.color;

      WvsmUIHelper.DisplayWvsmVitals(currentWvsmDevice, spo2Label, prTitle, prLabel, bpSysLabel, bpDiaLabel, bpMapLabel, respirationLabel, temperatureLabel, temperatureUnitLabel, gcsLabel, gcsPartsLabel, etco2Label, fico2Label, respLabel, etco2Unit, fico2Unit);
      trendTimer++;
      if (trendTimer >= 10) {
        trendTimer = 0;
        // The trend scroll bar is updated before UpdateTrends reads trendScrollBar.Value, so the
        // trends use the latest position.
        UIHelper.UpdateLiveTrendsScrollBar((int)currentWvsmDevice.dsn, trendScrollBar, ref trendScrollBarCounter, false);
        WvsmUIHelper.UpdateTrends(currentWvsmDevice, ref this.trendSamples, spo2Arrow, prArrow, bpArrow, etco2Arrow, fico2Arrow, respArrow, leftTrendLabel, rightTrendLabel, trendScrollBar.Value, false);
        WvsmUIHelper.UpdateCharts(currentWvsmDevice, spo2Chart, prChart, bpChart, etco2Chart, fico2Chart, respChart);
      }

      //Force a live data update if you're going from timed out to active devices in the case that you're paused at a scroll history position
      if (currentWvsmDevice.timedOut && updateWaves) {
        updateWaves = false; // only want this to execute once
        waveformScrollBarTouched = true;
        // Runs the history reload directly with the touched flag forced true, so the frozen view
        // is rebuilt even without a user scroll.
        waveformScrollBar_ValueChanged(new object(), new EventArgs());
      }

      ecgScaleLabel.Text = UIHelper.UpdateEcgScaleLabel(currentWvsmDevice.ecgWaveScale);
      co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWvsmDevice.co2WaveScale, currentWvsmDevice.co2Units, false);
      WvsmUIHelper.UpdateEcgStatusLabels(currentWvsmDevice, waveformScrollBarTouched, ecgSaturatedLabel, ecgExtendedLabel, ecgPacemakerLabel, currentWvsmDevice.hrSource, currentWvsmDevice.extendedMode, currentWvsmDevice.pacemakerMode);
      miniCapStatusLabel.Text = WvsmUIHelper.UpdateMiniCapStatusLabel(currentWvsmDevice);
      UIHelper.UpdateEcgZoomButtons(currentWvsmDevice.ecgWaveScale, zoomOutButton, zoomInButton, true);


      // The countdown only runs for a device that has not timed out. A timed-out device keeps its
      // touched flag and its history view.
      waveTimer++;
      if (waveTimer >= 10) {
        waveTimer = 0;
        if (!currentWvsmDevice.timedOut) {
          if (waveformScrollBarCounter > 0) {
            waveformScrollBarCounter--;
            if (waveformScrollBarCounter == 0) {
              waveformScrollBarTouched = false;
            }
          }
          // Counter and touched flag are passed together; the flag goes by ref, so the helper may
          // change it.
          UIHelper.UpdateWaveformScrollBarValues(currentWvsmDevice.dsn, waveformScrollBar, leftWaveformLabel, rightWaveformLabel, waveformScrollBarCounter, ref waveformScrollBarTouched, 1);
        }
      }
    }

    /// <summary>
    /// Loads history only when the touched flag is set, so Value changes made by the timer's
    /// scroll-bar refresh alone do not trigger a reload. Setting each read index to its write index
    /// empties the circular buffers, and zeroing X restarts each trace at the left. Forcing
    /// pointsToDraw to 1 makes the next wavesTimer tick redraw.
    /// </summary>
    private void waveformScrollBar_ValueChanged(object sender, EventArgs e) {
      if (waveformScrollBarTouched) {
        currentWvsmDevice.ecgCurrentX = 0f;
        currentWvsmDevice.plethCurrentX = 0f;
        currentWvsmDevice.co2CurrentX = 0f;
        currentWvsmDevice.ecgR = currentWvsmDevice.ecgW;
        currentWvsmDevice.plethR = currentWvsmDevice.plethW;
        currentWvsmDevice.co2R = currentWvsmDevice.co2W;
        ecgHelper.pointsToDraw = 1;
        plethHelper.pointsToDraw = 1;
        co2Helper.pointsToDraw = 1;
        currentWvsmDevice.GetHistoricalWaveforms(waveformScrollBar.Value, false, true);
        // The left and right labels are 5 units apart. For example, with dsn 1000 and Value 940
        // the left label gets 65 and the right gets 60.
        leftWaveformLabel.Text = UIHelper.UpdateWaveformLabel((int)(currentWvsmDevice.dsn - waveformScrollBar.Value) + 5, false);
        rightWaveformLabel.Text = UIHelper.UpdateWaveformLabel((int)(currentWvsmDevice.dsn - waveformScrollBar.Value), false);
      }
    }

    /// <summary>
    /// A user drag restarts the ten-tick cycle and the two-cycle countdown and freezes live copying
    /// until the countdown ends.
    /// </summary>
    private void waveformScrollBar_Scroll(object sender, ScrollEventArgs e) {
      waveTimer = 0;
      waveformScrollBarCounter = 2;
      waveformScrollBarTouched = true;
    }

    /// <summary>
    /// Fast waveform loop that copies new samples into draw buffers and redraws the visible charts.
    /// </summary>
    private void wavesTimer_Tick(object sender, EventArgs e) {
      try {
        // stopGraphThreads disables this timer for good, whereas pauseGraphThreads only skips the
        // current tick.
        if (stopGraphThreads) {
          wavesTimer.Enabled = false;
          return;
        }

        if (pauseGraphThreads) {
          return;
        }

        // Live copying happens only when not frozen. For each trace, HandleWaveformHelperUpdates
        // adjusts the helper from the current and last X. UpdateWaveformPointsForDraw then moves
        // up to pointsToDraw samples from the circular buffer to the draw buffer, advancing the
        // read index, X and Y by ref.
        if (!waveformScrollBarTouched) {
          if (isWvsmWaves) {
            UIHelper.HandleWaveformHelperUpdates(ref ecgHelper, currentWvsmDevice.ecgCurrentX, ref currentWvsmDevice.ecgLastX, 410u, 82);
            UIHelper.UpdateWaveformPointsForDraw(currentWvsmDevice.deviceType, currentWvsmDevice.ecgCircleBuffer, currentWvsmDevice.ecgDrawBuffer, ref currentWvsmDevice.ecgCurrentY, ref currentWvsmDevice.ecgLastY, ref currentWvsmDevice.ecgCurrentX, ref currentWvsmDevice.ecgR, currentWvsmDevice.ecgW, currentWvsmDevice.ecgWaveScale, 0, (int)ecgHelper.pointsToDraw, currentWvsmDevice.ecgBaseline, currentWvsmDevice.ecgGainControl);

            UIHelper.HandleWaveformHelperUpdates(ref plethHelper, currentWvsmDevice.plethCurrentX, ref currentWvsmDevice.plethLastX, 410u, 82);
            UIHelper.UpdateWaveformPointsForDraw(0, currentWvsmDevice.plethCircleBuffer, currentWvsmDevice.plethDrawBuffer, ref currentWvsmDevice.plethCurrentY, ref currentWvsmDevice.plethLastY, ref currentWvsmDevice.plethCurrentX, ref currentWvsmDevice.plethR, currentWvsmDevice.plethW, currentWvsmDevice.co2WaveScale, 2, (int)plethHelper.pointsToDraw, 0, 0);
          } else {
            UIHelper.HandleWaveformHelperUpdates(ref co2Helper, currentWvsmDevice.co2CurrentX, ref currentWvsmDevice.co2LastX, 50u, 10);
            UIHelper.UpdateWaveformPointsForDraw(0, currentWvsmDevice.co2CircleBuffer, currentWvsmDevice.co2DrawBuffer, ref currentWvsmDevice.co2CurrentY, ref currentWvsmDevice.co2LastY, ref currentWvsmDevice.co2CurrentX, ref currentWvsmDevice.co2R, currentWvsmDevice.co2W, currentWvsmDevice.co2WaveScale, 1, (int)co2Helper.pointsToDraw, 0, 0);
          }
        }

        // Drawing also runs while frozen, so the draw buffers filled by GetHistoricalWaveforms get
        // rendered.
        if (isWvsmWaves && ecgHelper.pointsToDraw != 0) {
          UIHelper.DrawEcg(currentWvsmDevice.ecgDrawBuffer, currentWvsmDevice.ecgCurrentX, ecgChart, currentWvsmDevice.ecgBaseline, ref baselineTouched);
        }
        if (isWvsmWaves && plethHelper.pointsToDraw != 0) {
          UIHelper.DrawPleth(plethChart, currentWvsmDevice.plethDrawBuffer, currentWvsmDevice.plethCurrentX, 1.5f);
        }
        if (!isWvsmWaves && co2Helper.pointsToDraw != 0) {
          UIHelper.DrawCo2(co2Chart, currentWvsmDevice.co2DrawBuffer, currentWvsmDevice.co2CurrentX, 0.25f);
        }
      } catch { }
    }

    /// <summary>
    /// Flags the device to read its trends from disk and sets trendTimer to 9, so the very next
    /// panel tick performs the refresh.
    /// </summary>
    private void ReloadTrends(object sender, MouseEventArgs e) {
      currentWvsmDevice.needsTrendsReadFromDisk = true;
      trendTimer = 9;
    }

    private void trendScrollBar_ValueChanged(object sender, EventArgs e) {
      //Need to reset trendTimer back to 0 so that after letting go, the next iteration will do a database read
      trendTimer = 0;
      // Also redraws the trends and charts immediately at the new position, without waiting for
      // the tenth tick.
      trendScrollBarCounter = 2;
      WvsmUIHelper.UpdateTrends(currentWvsmDevice, ref this.trendSamples, spo2Arrow, prArrow, bpArrow, etco2Arrow, fico2Arrow, respArrow, leftTrendLabel, rightTrendLabel, trendScrollBar.Value, false);
      WvsmUIHelper.UpdateCharts(currentWvsmDevice, spo2Chart, prChart, bpChart, etco2Chart, fico2Chart, respChart);
    }

    private void wvsmPrintButton_Click(object sender, EventArgs e) {
      // Passes the waveform scroll position so printing uses the window currently shown.
      WvsmUIHelper.LivePrintButtonClicked(currentWvsmDevice, waveformScrollBar.Value);
    }

    private void wvsmConfigureButton_Click(object sender, EventArgs e) {
      WvsmUIHelper.ConfigureButtonClicked(currentWvsmDevice, configureButton);
    }

    private void wvsmAlarmButton_Click(object sender, EventArgs e) {
      UIHelper.AlarmButtonClicked(currentWvsmDevice, alarmButton);
    }

    private void wvsmFindButton_Click(object sender, EventArgs e) {
      WvsmUIHelper.FindButtonClicked(currentWvsmDevice, findButton);
    }

    private void wvsmBpButton_Click(object sender, EventArgs e) {
      WvsmUIHelper.BpButtonClicked(currentWvsmDevice, bpButton);
    }

    private void wvsmGcsButton_Click(object sender, EventArgs e) {
      WvsmUIHelper.GcsButtonClicked(currentWvsmDevice, gcsButton);
    }

    private void wvsmRespirationButton_Click(object sender, EventArgs e) {
      WvsmUIHelper.RespirationButtonClicked(currentWvsmDevice, respirationButton);
    }

    private void wvsmTemperatureButton_Click(object sender, EventArgs e) {
      WvsmUIHelper.TemperatureButtonClicked(currentWvsmDevice, temperatureButton);
    }

    /// <summary>
    /// Increments the ECG scale but never above 7; together with the zoom-in handler this keeps it
    /// within 1 to 7.
    /// </summary>
    private void ecgZoomOutButton_Click(object sender, EventArgs e) {
      if (currentWvsmDevice.ecgWaveScale < 7) {
        currentWvsmDevice.ecgWaveScale++;
        ecgScaleLabel.Text = UIHelper.UpdateEcgScaleLabel(currentWvsmDevice.ecgWaveScale);
      }
      // A timed-out device gets no live samples, so the history is reloaded to redraw at the new
      // scale.
      if (currentWvsmDevice.timedOut) {
        waveformScrollBarTouched = true;
        waveformScrollBar_ValueChanged(new object(), new EventArgs());
      }
    }

    /// <summary>
    /// Decrements the ECG scale but never below 1.
    /// </summary>
    private void ecgZoomInButton_Click(object sender, EventArgs e) {
      if (currentWvsmDevice.ecgWaveScale > 1) {
        currentWvsmDevice.ecgWaveScale--;
        ecgScaleLabel.Text = UIHelper.UpdateEcgScaleLabel(currentWvsmDevice.ecgWaveScale);
      }
      if (currentWvsmDevice.timedOut) {
        waveformScrollBarTouched = true;
        waveformScrollBar_ValueChanged(new object(), new EventArgs());
      }
    }

    /// <summary>
    /// UIHelper.EcgBaselineClicked computes the new baseline from the current one; the flag then
    /// tells DrawEcg that it changed.
    /// </summary>
    private void ecgBaselineButton_Click(object sender, EventArgs e) {
      currentWvsmDevice.ecgBaseline = UIHelper.EcgBaselineClicked(currentWvsmDevice.ecgBaseline);
      baselineTouched = true;
      if (currentWvsmDevice.timedOut) {
        waveformScrollBarTouched = true;
        waveformScrollBar_ValueChanged(new object(), new EventArgs());
      }
    }

    /// <summary>
    /// The (0, 1) and (1, 0) pairs passed to UpdateTableLayoutTabs pick which half of the split
    /// layout is shown.
    /// </summary>
    private void trendWvsmTab_Click(object sender, EventArgs e) {
      UIHelper.UpdateTabLabels(trendsWvsmTab, true);
      UIHelper.UpdateTabLabels(trendsMiniCapTab, false);
      UIHelper.UpdateTableLayoutTabs(trendsSplitTableLayout, 0, 1);
    }

    private void trendsMiniCapTab_Click(object sender, EventArgs e) {
      UIHelper.UpdateTabLabels(trendsWvsmTab, false);
      UIHelper.UpdateTabLabels(trendsMiniCapTab, true);
      UIHelper.UpdateTableLayoutTabs(trendsSplitTableLayout, 1, 0);
    }

    /// <summary>
    /// Resets the CO2 trace position so that CO2 restarts at the left the next time its tab is
    /// chosen.
    /// </summary>
    private void wavesWvsmTab_Click(object sender, EventArgs e) {
      UIHelper.UpdateTabLabels(wavesWvsmTab, true);
      UIHelper.UpdateTabLabels(wavesMiniCapTab, false);
      isWvsmWaves = true;
      currentWvsmDevice.co2CurrentX = 0;
      UIHelper.UpdateTableLayoutTabs(wavesSplitTableLayout, 0, 1);
    }

    /// <summary>
    /// Switches drawing to CO2 and resets the ECG and pleth positions so those traces restart at
    /// the left when shown again.
    /// </summary>
    private void wavesMiniCapTab_Click(object sender, EventArgs e) {
      UIHelper.UpdateTabLabels(wavesWvsmTab, false);
      UIHelper.UpdateTabLabels(wavesMiniCapTab, true);
      isWvsmWaves = false;
      currentWvsmDevice.plethCurrentX = 0;
      currentWvsmDevice.ecgCurrentX = 0;
      UIHelper.UpdateTableLayoutTabs(wavesSplitTableLayout, 1, 0);
    }

    private void co2ScaleButton_Click(object sender, EventArgs e) {
      // The true flag here differs from the false passed by Load and the timer; the scale is
      // passed by ref, so the helper may change it.
      co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWvsmDevice.co2WaveScale, currentWvsmDevice.co2Units, true);
      if (currentWvsmDevice.timedOut) {
        waveformScrollBarTouched = true;
        waveformScrollBar_ValueChanged(new object(), new EventArgs());
      }
    }

    private void miniCapSettingsButton_Click(object sender, EventArgs e) {
      WvsmUIHelper.MiniCapSettingsButtonClicked(currentWvsmDevice, miniCapSettingsButton);
    }

    private void minicapStatusButton_Click(object sender, EventArgs e) {
      WvsmUIHelper.MiniCapStatusButtonClicked(currentWvsmDevice);
    }

    private void miniCapZeroButton_Click(object sender, EventArgs e) {
      WvsmUIHelper.MiniCapZeroButtonClicked(currentWvsmDevice, miniCapZeroButton);
    }

    private void miniCapStartStopCo2Button_Click(object sender, EventArgs e) {
      WvsmUIHelper.MiniCapStartStopCo2ButtonClicked(currentWvsmDevice, miniCapStartStopCo2Button);
    }

    private void editButton_Click(object sender, EventArgs e) {
      UIHelper.EditButtonClicked(currentWvsmDevice, editButton);
    }

    private void enableUploadButton_Click(object sender, EventArgs e) {
      // Flips the upload flag on the device's TCP connection; the buttons refresh on the next
      // panel tick.
      currentWvsmDevice.tcpClientConnection.uploadDataEnabled = !(currentWvsmDevice.tcpClientConnection.uploadDataEnabled);
    }

    private void doneButton_Click(object sender, EventArgs e) {
      UIHelper.DoneButtonClicked(currentWvsmDevice, doneButton);
    }

    private void viewImagesButton_Click(object sender, EventArgs e) {
      UIHelper.ViewImagesButtonClicked(currentWvsmDevice);
    }

    private void addNoteButton_Click(object sender, EventArgs e) {
      UIHelper.NotesButtonClicked(currentWvsmDevice);
    }

    private void groupsButton_Click(object sender, EventArgs e) {
      UIHelper.GroupsButtonClicked(currentWvsmDevice);
    }

    /// <summary>
    /// Disposes the designer component container before the base class disposes the control.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
