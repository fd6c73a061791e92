/*
 * Shows one device's current vital values, four trend charts and two sweeping waveforms (pleth and
 * CO2), with a toolbar whose buttons hand the device to helper classes. Three WinForms timers
 * drive it once Load has run. The 1000 ms panel timer refreshes status, labels and, every tenth
 * tick, the trends and scroll bars. The waves timer feeds and draws the sweeps, and a 250 ms timer
 * nudges the trends panel's scroll position three times and then stops. The
 * waveformScrollBarTouched flag is shared by these handlers: while it is set, no live samples are
 * fed and history at the scroll bar position is shown instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AlvaZo
{
    /// <summary>
    /// Description:
    ///     This class is the WiCap panel that shows the live vitals, trends and waveforms
    ///     of a WiCap device.
    /// 
    /// Class Fields:
    ///     currentWiCapDevice - This is a reference to the WiCap object whose latest vital
    ///         readings are displayed on the panel.
    /// Class Methods:
    ///     DoubleBuffer.DoubleBuffered() - this method sets the chart to use double buffering when
    ///         graphing so that there is no flickering when graphing the waveforms
    /// 
    ///     WiCapPanel_Load() - This method is called when the object is successfully loaded.
    ///     wicapPanelTimer_Tick() - This method is a timer for the whole form to update the
    ///         vital sign values.
    ///     wavesTimer_Tick() - This method is the timer for generating and updating the waveforms.
    ///     waveformScrollBar_ValueChanged() - updates waveforms based on where the waveform scroll 
    ///         bar is positioned
    ///     waveformScrollBar_Scroll() - Handles when the user manually moves the waveform scroll bar
    ///     ReloadTrends() - sets a flag so the trends are requested to be reread from the file
    ///     trendScrollBar_ValueChanged() - updates trends when the user scrolls left/right
    ///     wicapPrintButton_Click() - calls the helper function that handles when the print button
    ///         is clicked
    ///     wicapFindButton_Click() - calls the helper function that handles when the find button
    ///         is clicked
    ///     viewSnapshotsbutton_Click() - calls the helper function that handles when the view
    ///         snapshots button is clicked
    ///     co2ScaleButton_Click() - Changes the co2 scale displayed
    ///     wicapScreenCalibrateButton_Click() - calls the helper function that handles when the 
    ///         screen calibration button is clicked
    ///     wicapResetPasswordsButton_Click() - calls the helper function that handles when the
    ///         password reset button is clicked
    ///     editButton_Click() - calls the helper function that handles when the Edit button is
    ///         clicked
    ///     enableUploadButton_Click() - toggles the flag that enables/disables data upload
    ///     doneButton_Click() - calls the helper function that handles when the Done button is
    ///         clicked
    ///     viewImagesButton_Click() - calls the helper function that handles when the View Images
    ///         button is clicked
    ///     viewNotesButton_Click() - calls the helper function that handles when the View Notes
    ///         button is clicked
    ///     wicapGroupsButton_Click() - calls the helper function that handles when the device
    ///         groups button is clicked
    ///     Dispose() - Handles the clean up when the WiCap panel is done being used.
    ///     InitializeComponent() - Called to initialize the GUI components  of the panel
    /// </summary>
    internal class WiCapMultiDevicePanel : LiveDataPanelControl
    {
        /// <summary>
        /// All updates read from this object, and the waveform code also moves its buffer cursors
        /// (plethCurrentX, plethR and the CO2 pair) in place.
        /// </summary>
        private WiCapDevice currentWiCapDevice;
        private float initH;
        private float initW;
        private float prevScale;
        /// <summary>
        /// Passed by ref to WiCapUIHelper.UpdateTrends, which may rewrite it on each call.
        /// </summary>
        private int trendSamples;
        /// <summary>
        /// Set to 2 when the trend bar moves and passed by ref to UpdateLiveTrendsScrollBar.
        /// </summary>
        private int trendScrollBarCounter;
        /// <summary>
        /// Set to 2 by a manual waveform scroll. The panel timer lowers it by one every tenth tick
        /// and clears waveformScrollBarTouched when it reaches 0. At 1000 ms per tick, the live
        /// sweep therefore returns about 20 s after the last drag.
        /// </summary>
        private int waveformScrollBarCounter;
        /// <summary>
        /// Built with 375 and 75, which match the pleth chart's X maximum and major grid interval
        /// set in InitializeComponent.
        /// </summary>
        private WaveformHelper plethHelper;
        /// <summary>
        /// Built with 500 and 100, which match the CO2 chart's X maximum and major grid interval.
        /// </summary>
        private WaveformHelper co2Helper;
        /// <summary>
        /// Steps 0, 1, 2 through jumperTimer_Tick. At 2 the timer stops.
        /// </summary>
        private int jumperCount;
        protected internal System.Windows.Forms.TableLayoutPanel mainTableLayout;
        protected internal System.Windows.Forms.TableLayoutPanel topControlTableLayout;
        protected internal System.Windows.Forms.Button groupsButton;
        protected internal System.Windows.Forms.Button viewSnapshotsbutton;
        protected internal System.Windows.Forms.Panel panel2;
        protected internal System.Windows.Forms.Panel panel1;
        protected internal System.Windows.Forms.Button doneButton;
        protected internal System.Windows.Forms.Button viewNotesButton;
        protected internal System.Windows.Forms.Button viewImagesButton;
        protected internal System.Windows.Forms.Button enableUploadButton;
        protected internal System.Windows.Forms.Button findButton;
        protected internal System.Windows.Forms.Button printButton;
        protected internal System.Windows.Forms.Panel panel3;
        protected internal System.Windows.Forms.ToolTip toolTipMain;
        protected internal System.Windows.Forms.Timer wicapPanelTimer;
        protected internal System.Windows.Forms.Button screenCalibrateButton;
        protected internal System.Windows.Forms.Button resetPasswordsButton;
        protected internal System.Windows.Forms.Panel panel8;
        protected internal System.Windows.Forms.TableLayoutPanel trendsTable;
        protected internal System.Windows.Forms.Label rightTrendLabel;
        protected internal System.Windows.Forms.HScrollBar trendScrollBar;
        protected internal System.Windows.Forms.Label leftTrendLabel;
        protected internal System.Windows.Forms.Label label1;
        protected internal System.Windows.Forms.Panel trendsPanel;
        protected internal System.Windows.Forms.TableLayoutPanel etco2Table;
        protected internal System.Windows.Forms.DataVisualization.Charting.Chart etco2Chart;
        protected internal System.Windows.Forms.Label etco2Label;
        protected internal System.Windows.Forms.Label fico2Label;
        protected internal System.Windows.Forms.PictureBox etco2Arrow;
        protected internal System.Windows.Forms.TableLayoutPanel respTable;
        protected internal System.Windows.Forms.DataVisualization.Charting.Chart respChart;
        protected internal System.Windows.Forms.Label respLabel;
        protected internal System.Windows.Forms.PictureBox respArrow;
        protected internal System.Windows.Forms.TableLayoutPanel prTable;
        protected internal System.Windows.Forms.DataVisualization.Charting.Chart prChart;
        protected internal System.Windows.Forms.Label prLabel;
        protected internal System.Windows.Forms.PictureBox prArrow;
        protected internal System.Windows.Forms.Label prTitle;
        protected internal System.Windows.Forms.TableLayoutPanel spo2Table;
        protected internal System.Windows.Forms.DataVisualization.Charting.Chart spo2Chart;
        protected internal System.Windows.Forms.Label spo2Label;
        protected internal System.Windows.Forms.PictureBox spo2Arrow;
        protected internal System.Windows.Forms.TableLayoutPanel wavesTable;
        protected internal System.Windows.Forms.Label rightWaveformLabel;
        protected internal System.Windows.Forms.HScrollBar waveformScrollBar;
        protected internal System.Windows.Forms.Label leftWaveformLabel;
        protected internal System.Windows.Forms.Label label4;
        protected internal System.Windows.Forms.Panel wavesPanel;
        protected internal System.Windows.Forms.TableLayoutPanel co2Layout;
        protected internal System.Windows.Forms.Label co2ScaleLabel;
        protected internal System.Windows.Forms.DataVisualization.Charting.Chart co2Chart;
        protected internal System.Windows.Forms.Button co2ScaleButton;
        protected internal System.Windows.Forms.TableLayoutPanel plethLayout;
        protected internal System.Windows.Forms.DataVisualization.Charting.Chart plethChart;
        protected internal System.Windows.Forms.Timer wavesTimer;
        protected internal System.Windows.Forms.Timer jumperTimer;
        protected internal System.Windows.Forms.Label co2Sweep;
        protected internal System.Windows.Forms.Label plethSweep;
        private System.ComponentModel.IContainer components;
        protected internal System.Windows.Forms.Panel co2Panel;
        protected internal System.Windows.Forms.Label co2Label;
        protected internal System.Windows.Forms.Panel plethPanel;
        protected internal System.Windows.Forms.Label plethLabel;
        protected internal System.Windows.Forms.Label etco2Title;
        protected internal System.Windows.Forms.Label etco2Unit;
        protected internal System.Windows.Forms.Label fico2Title;
        protected internal System.Windows.Forms.Label respTitle;
        protected internal System.Windows.Forms.Label respUnit;
        protected internal System.Windows.Forms.Label prUnit;
        protected internal System.Windows.Forms.Label spo2Title;
        protected internal System.Windows.Forms.Button editButton;
        protected internal System.Windows.Forms.Label spo2Unit;
        private System.Windows.Forms.TableLayoutPanel infoBackPanel;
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
        private System.Windows.Forms.Label lastReceivedLabel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Label serverInfoLabel;
        /// <summary>
        /// Counts panel-timer ticks, and trends refresh when it reaches 10. Load starts it at 8, so
        /// the first refresh comes on the second tick. ReloadTrends sets 9 to refresh on the next
        /// tick, and a trend-bar move sets 0 to put off the next refresh by ten ticks.
        /// </summary>
        private int trendTimer = 0;        
        /// <summary>
        /// When true, wavesTimer_Tick stops feeding live samples and waveformScrollBar_ValueChanged
        /// loads historical waveforms. While it is false, value changes on the bar do nothing here.
        /// </summary>
        private bool waveformScrollBarTouched = false;
        /// <summary>
        /// Guards the timed-out switch in wicapPanelTimer_Tick so that it runs once. Nothing in
        /// this class sets it back to true.
        /// </summary>
        private bool updateWaves = true;
        /// <summary>
        /// Counts panel ticks toward the 10-tick waveform scroll-bar update. A manual scroll
        /// restarts the count.
        /// </summary>
        private int waveTimer = 0;


        internal WiCapMultiDevicePanel(WiCapDevice wicapDevice, int width, int height)
        {
            // Must come first, because every control field is null until the designer code creates
            // it.
            InitializeComponent();
            //set the tables width so that they can dynamically resize.
            spo2Table.Width = trendsPanel.Width;
            prTable.Width = trendsPanel.Width;
            etco2Table.Width = trendsPanel.Width;
            respTable.Width = trendsPanel.Width;
            plethLayout.Width = wavesPanel.Width;
            co2Layout.Width = wavesPanel.Width;

            // Each sweep gets its own helper, sized to its chart's X range.
            plethHelper = new WaveformHelper(375, 75, 375);
            co2Helper = new WaveformHelper(500, 100, 500);

            Dock = DockStyle.Fill;
            currentWiCapDevice = wicapDevice;
            // guid is inherited. It is copied from the device so the base class can match this
            // panel to it.
            guid = currentWiCapDevice.guid;
        }

        /// <summary>
        /// Description:
        ///     Method that is called when the panel object is done being loaded.
        ///     Here we initialize values with the device values and set some settings.
        /// 
        /// Inputs:
        ///     sender - the id for the object that calls this method, in this case
        ///         WiCapPanel object displayed
        ///     e - event arguments, in this case it is not used
        /// 
        /// Outputs:
        /// 
        /// </summary>
        private void WiCapPanel_Load(object sender, EventArgs e)
        {
            //enble double buffering to prevent chart flicker
            DoubleBuffer.DoubleBuffered(spo2Chart, true);
            // Charts flicker without this, because the waves timer redraws the pleth and CO2
            // charts on every tick.
            DoubleBuffer.DoubleBuffered(prChart, true);
            DoubleBuffer.DoubleBuffered(etco2Chart, true);
            DoubleBuffer.DoubleBuffered(respChart, true);
            DoubleBuffer.DoubleBuffered(plethChart, true);
            DoubleBuffer.DoubleBuffered(co2Chart, true);

            // The designer loads arrow images from resources. Clearing them means no trend arrow
            // shows until UpdateTrends sets one.
            spo2Arrow.Image = null;
            prArrow.Image = null;
            etco2Arrow.Image = null;
            respArrow.Image = null;

            // Fills buttons, labels, vitals, trends and charts at once, rather than leaving
            // placeholders until the first 1000 ms tick.
            WiCapUIHelper.UpdateButtons(currentWiCapDevice, findButton, screenCalibrateButton,
                resetPasswordsButton, viewSnapshotsbutton, editButton, doneButton, enableUploadButton,
                viewNotesButton, viewImagesButton, serverInfoLabel, serverStatusLabel);

            UIHelper.UpdateLivePatientInfo(currentWiCapDevice, patientIdLabel, patientNameLabel);

            WiCapUIHelper.DisplayWiCapVitals(currentWiCapDevice, spo2Label, prLabel,
                    etco2Label, respLabel, fico2Label);
            WiCapUIHelper.UpdateTrends(currentWiCapDevice, ref trendSamples, spo2Arrow, prArrow, etco2Arrow,
                    respArrow, leftTrendLabel, rightTrendLabel, trendScrollBar.Value, false);
            WiCapUIHelper.UpdateCharts(currentWiCapDevice, spo2Chart, prChart, etco2Chart, respChart);

            UIHelper.UpdateWaveformScrollBarValues(currentWiCapDevice.dsn, waveformScrollBar,
                leftWaveformLabel, rightWaveformLabel, waveformScrollBarCounter, ref waveformScrollBarTouched, 1);

            // The scale is passed by ref, so the helper may change it. The scale button makes this
            // same call with true instead of false.
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWiCapDevice.co2WaveScale, 0, false);

            // Records the panel size as it stands at load.
            initH = Height;
            initW = Width;

            // With 8, the trend refresh runs on the second panel tick (8→9→10), not the tenth.
            trendTimer = 8;
            // Timers start last, so no tick can run before the controls hold device data.
            wicapPanelTimer.Enabled = true;
            wavesTimer.Enabled = true;
            jumperCount = 0;
            jumperTimer.Enabled = true;
        }

        private void jumperTimer_Tick(object sender, EventArgs e)
        {
            // Third tick (count 2): return to the top and stop, so the whole sequence runs once
            // per load, over about 750 ms.
            if (jumperCount > 1)
            {
                trendsPanel.AutoScrollPosition = new Point(0, 0);
                jumperTimer.Enabled = false;
                return;
            }

            switch (jumperCount)
            {
                case 0:
                    // First tick scrolls the trends panel down to y = 200 and the second to y =
                    // 400.
                    trendsPanel.AutoScrollPosition = new Point(0, 200);
                    break;

                case 1:
                    trendsPanel.AutoScrollPosition = new Point(0, 400);
                    break;
            }

            jumperCount++;
        }

        /// <summary>
        /// Description:
        ///     After the wicapPanelTimer interval has gone off, we update the
        ///     buttons and labels depending on the status of the WiCap device.
        /// 
        /// Input:
        ///     sender - id of thing that calls, in this case a timer
        ///     e - event arguments, not used
        /// </summary>
        private void wicapPanelTimer_Tick(object sender, EventArgs e)
        {
            // stopGraphThreads is inherited. Once it is set, this timer switches itself off for
            // good rather than just skipping a tick.
            if (stopGraphThreads)
            {
                wicapPanelTimer.Enabled = false;
                return;
            }

            // A hidden or disabled panel skips the refresh but keeps its timer running, so updates
            // resume when it can take focus again.
            if (!CanFocus)
                return;

            UIHelper.UpdateDeviceIdAndColor(currentWiCapDevice, deviceIdLabel);
            // The four numbers are the thresholds the helper uses to choose a battery image from
            // currentWiCapDevice.battery.
            batteryPictureBox.BackgroundImage =
               UIHelper.UpdateBatteryImage(currentWiCapDevice.battery, 707, 741, 780, 812);

            WiCapUIHelper.UpdateButtons(currentWiCapDevice, findButton, screenCalibrateButton,
                resetPasswordsButton, viewSnapshotsbutton, editButton, doneButton, enableUploadButton,
                viewNotesButton, viewImagesButton, serverInfoLabel, serverStatusLabel);
            
            UIHelper.UpdateLivePatientInfo(currentWiCapDevice, patientIdLabel, patientNameLabel);

            // state is inherited and takes the device's current color code on every tick.
            state = currentWiCapDevice.color;

            WiCapUIHelper.DisplayWiCapVitals(currentWiCapDevice, spo2Label, prLabel, etco2Label, respLabel, fico2Label);

            // At 1000 ms per tick, trends and charts refresh every 10 s. The scroll bar is updated
            // first, because UpdateTrends reads trendScrollBar.Value.
            trendTimer++;
            if (trendTimer >= 10)
            {
                trendTimer = 0;
                UIHelper.UpdateLiveTrendsScrollBar((int)currentWiCapDevice.dsn, trendScrollBar, ref trendScrollBarCounter, false);
                WiCapUIHelper.UpdateTrends(currentWiCapDevice, ref trendSamples, spo2Arrow, prArrow, etco2Arrow,
                        respArrow, leftTrendLabel, rightTrendLabel, trendScrollBar.Value, false);
                WiCapUIHelper.UpdateCharts(currentWiCapDevice, spo2Chart, prChart, etco2Chart, respChart);
            }

            // On the first tick after the device times out, live feeding stops. The handler is
            // then called directly, so the last stretch of history at the bar's current position
            // is drawn instead of a frozen sweep.
            if (currentWiCapDevice.timedOut && updateWaves)
            {
                updateWaves = false;
                waveformScrollBarTouched = true;
                waveformScrollBar_ValueChanged(new object(), new EventArgs());
            }

            // Rewritten every tick, so the label follows any change to co2WaveScale made
            // elsewhere.
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWiCapDevice.co2WaveScale, 0, false);

            waveTimer++;
            if (waveTimer >= 10)
            {
                waveTimer = 0;
                // A timed-out device keeps its waveform bar where it is, so the history drawn at
                // timeout stays on screen.
                if (!currentWiCapDevice.timedOut)
                {
                    // Example: a drag sets the counter to 2 and waveTimer to 0. Ten ticks later it
                    // drops to 1, and ten more ticks later it reaches 0 and the live sweep
                    // resumes.
                    if (waveformScrollBarCounter > 0)
                    {
                        waveformScrollBarCounter--;
                        if (waveformScrollBarCounter == 0)
                            waveformScrollBarTouched = false;
                    }
                    // The bar's position is moved here only from this timer. Because touched is
                    // passed by ref, the helper can read and change it.
                    UIHelper.UpdateWaveformScrollBarValues(currentWiCapDevice.dsn, waveformScrollBar,
                        leftWaveformLabel, rightWaveformLabel, waveformScrollBarCounter, ref waveformScrollBarTouched, 1);
                }
            }
        }

        private void waveformScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Programmatic moves of the bar also raise ValueChanged. Only a set flag loads
            // history, so such moves do nothing while the sweep is live.
            if (waveformScrollBarTouched)
            {
                // Both sweeps restart at the left edge of their charts.
                currentWiCapDevice.plethCurrentX = 0;
                currentWiCapDevice.co2CurrentX = 0;

                // Copying the W position into R makes the read and write positions match, so no
                // queued live samples are drawn over the history.
                currentWiCapDevice.plethR = currentWiCapDevice.plethW;
                currentWiCapDevice.co2R = currentWiCapDevice.co2W;

                // One point is enough to pass the pointsToDraw > 0 test in wavesTimer_Tick, which
                // then draws even though the live feed is paused.
                plethHelper.pointsToDraw = 1;
                co2Helper.pointsToDraw = 1;

                currentWiCapDevice.GetHistoricalWaveforms(waveformScrollBar.Value, false, true);

                // Both labels count back from dsn. For example, dsn 1000 with Value 200 gives left
                // 805 and right 800, a window 5 wide that matches the "5 Sec." sweep captions.
                leftWaveformLabel.Text = UIHelper.UpdateWaveformLabel(
                    (int)currentWiCapDevice.dsn - waveformScrollBar.Value + 5, false);
                rightWaveformLabel.Text = UIHelper.UpdateWaveformLabel(
                    (int)currentWiCapDevice.dsn - waveformScrollBar.Value, false);
            }
        }

        private void waveformScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // A WinForms scroll bar raises Scroll before it changes Value. Setting the flag here
            // lets the ValueChanged that follows load history, and restarting waveTimer gives the
            // full 10-tick spacing before the counter drops.
            waveTimer = 0;
            waveformScrollBarCounter = 2;
            waveformScrollBarTouched = true;
        }

        /// <summary>
        /// Description: 
        ///     Method that handles updates waveforms based on time. This timer is
        ///     enabled when the panel loads and disabled once the graph threads
        ///     are stopped.
        /// 
        /// Inputs:
        ///     sender - the id for the object that invokes this method, in this
        ///         case the timer object wavesTimer
        ///     e - the event that happens, in this case it is not used
        /// 
        /// Outputs:
        /// 
        /// </summary>
        private void wavesTimer_Tick(object sender, EventArgs e)
        {
            try
            {

                // Stopping switches this timer off for good. Pausing, below, only skips ticks.
                if (stopGraphThreads)
                {
                    wavesTimer.Enabled = false;

                    return;
                }
                if (pauseGraphThreads)
                    return;

                // The live feed runs only while the bar is untouched. Each helper update sets
                // pointsToDraw, which the next call uses to copy points from the device's circular
                // buffer into its draw buffer and advance the X and Y cursors.
                if (!waveformScrollBarTouched)
                {
                    UIHelper.HandleWaveformHelperUpdates(ref plethHelper, currentWiCapDevice.plethCurrentX,
                        ref currentWiCapDevice.plethLastX, 375, 75);
                    UIHelper.UpdateWaveformPointsForDraw(0, currentWiCapDevice.plethCircleBuffer,
                        currentWiCapDevice.plethDrawBuffer, ref currentWiCapDevice.plethCurrentY,
                        ref currentWiCapDevice.plethLastY, ref currentWiCapDevice.plethCurrentX,
                        ref currentWiCapDevice.plethR, currentWiCapDevice.plethW,
                        currentWiCapDevice.co2WaveScale, 2, (int)plethHelper.pointsToDraw, 0, 0);

                    UIHelper.HandleWaveformHelperUpdates(ref co2Helper, currentWiCapDevice.co2CurrentX,
                        ref currentWiCapDevice.co2LastX, 500, 100);
                    UIHelper.UpdateWaveformPointsForDraw(0, currentWiCapDevice.co2CircleBuffer,
                        currentWiCapDevice.co2DrawBuffer, ref currentWiCapDevice.co2CurrentY,
                        ref currentWiCapDevice.co2LastY, ref currentWiCapDevice.co2CurrentX,
                        ref currentWiCapDevice.co2R, currentWiCapDevice.co2W,
                        currentWiCapDevice.co2WaveScale, 1, (int)co2Helper.pointsToDraw, 0, 0);
                }
                // Drawing is separate from feeding. It still runs while the bar is touched, which
                // is how history loaded by the scroll handler reaches the charts.
                if (plethHelper.pointsToDraw > 0)
                {
                    //ple-thysmo-graphic
                    UIHelper.DrawPleth(plethChart, currentWiCapDevice.plethDrawBuffer,
                                        currentWiCapDevice.plethCurrentX, 1.5f);
                }

                if (co2Helper.pointsToDraw > 0)
                {
                    UIHelper.DrawCo2(co2Chart, currentWiCapDevice.co2DrawBuffer,
                                        currentWiCapDevice.co2CurrentX, 0.25f);
                }
            }
            catch
            {
                // Any exception drops only the current tick. The timer stays enabled, so the next
                // tick tries again.
                return;
            }
        }

        /// <summary>
        /// Description:
        ///     Handles invoking the read from file job for trends
        /// </summary>
        private void ReloadTrends(object sender, MouseEventArgs e)
        {
            // Raised by a double click on any of the four trend charts. It sets the device's flag
            // for a fresh read from disk.
            currentWiCapDevice.needsTrendsReadFromDisk = true;
            // 9 makes the next panel tick reach 10 and refresh the trends, instead of waiting up
            // to ten seconds.
            trendTimer = 9;
        }

        /// <summary>
        /// Description:
        ///     Method that handles when the trend scroll bar position changes.
        ///     Updates trend values and charts.
        /// 
        /// Inputs:
        ///     sender, e - not really used, mandatory to have value changed params
        /// </summary>
        private void trendScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Restarting the count holds off the periodic refresh for ten ticks, so it cannot
            // overwrite the view the user just chose.
            trendTimer = 0;
            trendScrollBarCounter = 2;
            // Runs on any change of Value, including moves made by UpdateLiveTrendsScrollBar
            // during the periodic refresh.
            WiCapUIHelper.UpdateTrends(currentWiCapDevice, ref trendSamples, spo2Arrow, prArrow, etco2Arrow,
                    respArrow, leftTrendLabel, rightTrendLabel, trendScrollBar.Value, false);
            WiCapUIHelper.UpdateCharts(currentWiCapDevice, spo2Chart, prChart, etco2Chart, respChart);
        }

        /// <summary>
        /// Description:
        ///     Function the handles when the print button is clicked
        /// </summary>
        /// <param name="sender">print button</param>
        /// <param name="e">not used, mandatory input for button press</param>
        private void wicapPrintButton_Click(object sender, EventArgs e)
        {
            // The waveform bar's value tells the helper which stretch of waveform is on screen.
            WiCapUIHelper.LivePrintButtonClicked(currentWiCapDevice, waveformScrollBar.Value);
        }

        /// <summary>
        /// Description:
        ///     Function the handles when the find button is clicked
        /// </summary>
        /// <param name="sender">find button</param>
        /// <param name="e">not used, mandatory input for button press</param>
        private void wicapFindButton_Click(object sender, EventArgs e)
        {
            WiCapUIHelper.FindButtonClicked(currentWiCapDevice, findButton);
        }

        /// <summary>
        /// Description:
        ///     Function the handles when the view snapshots button is clicked
        /// </summary>
        /// <param name="sender">view snapshots button</param>
        /// <param name="e">not used, mandatory input for button press</param>
        private void viewSnapshotsbutton_Click(object sender, EventArgs e)
        {
            WiCapUIHelper.ViewSnapshotsButtonClicked(currentWiCapDevice);
        }

        private void co2ScaleButton_Click(object sender, EventArgs e)
        {
            // Passing true here, unlike the per-tick call with false, is what makes the click act
            // on the scale.
            co2ScaleLabel.Text =
                UIHelper.UpdateCO2ScaleLabel(ref currentWiCapDevice.co2WaveScale, 0, true);

            // A timed-out device gets no live samples. The history is reloaded so the waveform is
            // redrawn at the new scale.
            if (currentWiCapDevice.timedOut)
            {
                waveformScrollBarTouched = true;
                waveformScrollBar_ValueChanged(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Description:
        ///     Function the handles when the screen calibration button is clicked.
        /// </summary>
        /// <param name="sender">screen calibration button</param>
        /// <param name="e">not used, mandatory input for button press</param>
        private void wicapScreenCalibrateButton_Click(object sender, EventArgs e)
        {
            // With a user already logged in, the current time is stamped into
            // GlobalSettings.autoLogoutCounter before the action runs. Otherwise an admin-level
            // login is requested, and the action runs only on LOGIN_SUCCESS.
            if (Users.INSTANCE.loggedIn)
            {
                GlobalSettings.autoLogoutCounter = System.DateTime.Now;
                WiCapUIHelper.ScreenCalibrateButtonClicked(currentWiCapDevice, screenCalibrateButton);
            }
            else
            {
                if (Users.INSTANCE.LogIn(Users.ADMIN_LEVEL) == Users.LOGIN_SUCCESS)
                {
                    GlobalSettings.autoLogoutCounter = System.DateTime.Now;
                    WiCapUIHelper.ScreenCalibrateButtonClicked(currentWiCapDevice, screenCalibrateButton);
                }
            }
        }

        /// <summary>
        /// Description:
        ///     Function the handles when the password reset button is clicked.
        /// </summary>
        /// <param name="sender">password reset button</param>
        /// <param name="e">not used, mandatory input for button press</param>
        private void wicapResetPasswordsButton_Click(object sender, EventArgs e)
        {
            // Same login rule as screen calibration: act at once if logged in, otherwise only
            // after a successful admin-level login, stamping autoLogoutCounter in both cases.
            if (Users.INSTANCE.loggedIn)
            {
                GlobalSettings.autoLogoutCounter = System.DateTime.Now;
                WiCapUIHelper.PasswordResetButtonClicked(currentWiCapDevice, resetPasswordsButton);
            }
            else
            {
                if (Users.INSTANCE.LogIn(Users.ADMIN_LEVEL) == Users.LOGIN_SUCCESS)
                {
                    GlobalSettings.autoLogoutCounter = System.DateTime.Now;
                    WiCapUIHelper.PasswordResetButtonClicked(currentWiCapDevice, resetPasswordsButton);
                }
            }
        }

        /// <summary>
        /// Description:
        ///     Function the handles when the edit button is clicked
        /// </summary>
        /// <param name="sender">edit button</param>
        /// <param name="e">not used, mandatory input for button press</param>
        private void editButton_Click(object sender, EventArgs e)
        {
            UIHelper.EditButtonClicked(currentWiCapDevice, editButton);
        }

        /// <summary>
        /// Description:
        ///     Function the handles when the enable/disable upload button is clicked
        /// </summary>
        /// <param name="sender">enable/disable upload button</param>
        /// <param name="e">not used, mandatory input for button press</param>
        private void enableUploadButton_Click(object sender, EventArgs e)
        {
            // Flips the flag on the device's connection. The button's look is refreshed by
            // UpdateButtons on the next panel tick, not here.
            currentWiCapDevice.tcpClientConnection.uploadDataEnabled =
                !currentWiCapDevice.tcpClientConnection.uploadDataEnabled;
        }

        /// <summary>
        /// Description:
        ///     Function the handles when the done button is clicked
        /// </summary>
        /// <param name="sender">done button</param>
        /// <param name="e">not used, mandatory input for button press</param>
        private void doneButton_Click(object sender, EventArgs e)
        {
            UIHelper.DoneButtonClicked(currentWiCapDevice, doneButton);
        }

        /// <summary>
        /// Description:
        ///     Function the handles when the view images button is clicked
        /// </summary>
        /// <param name="sender">view images button</param>
        /// <param name="e">not used, mandatory input for button press</param>
        private void viewImagesButton_Click(object sender, EventArgs e)
        {
            UIHelper.ViewImagesButtonClicked(currentWiCapDevice);
        }

        /// <summary>
        /// Description:
        ///     Function the handles when the notes button is clicked
        /// </summary>
        /// <param name="sender">notes button</param>
        /// <param name="e">not used, mandatory input for button press</param>
        private void viewNotesButton_Click(object sender, EventArgs e)
        {
            UIHelper.NotesButtonClicked(currentWiCapDevice);
        }

        /// <summary>
        /// Description:
        ///     Function the handles when the groups button is clicked
        /// </summary>
        /// <param name="sender">groups button</param>
        /// <param name="e">not used, mandatory input for button press</param>
        private void wicapGroupsButton_Click(object sender, EventArgs e)
        {
            UIHelper.GroupsButtonClicked(currentWiCapDevice);
        }

        /// <summary>
        /// Description:
        ///     Disposes of the WiCapPanel view.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip and all three timers, because each was created with
            // this container. Disposing it stops them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended and resumes it at the end. It fixes the
        /// waveform charts' X ranges to 0–375 for pleth and 0–500 for CO2, and sets the four trend
        /// charts to reversed 0–80 X axes. It wires every handler and sets the panel timer to 1000
        /// ms and the jumper timer to 250 ms, leaving the waves timer at its default interval.
        /// </summary>
        protected internal void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.Series series = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 50D);
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 50D);
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiCapMultiDevicePanel));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.co2Panel = new System.Windows.Forms.Panel();
            this.co2Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.co2Sweep = new System.Windows.Forms.Label();
            this.co2Label = new System.Windows.Forms.Label();
            this.plethPanel = new System.Windows.Forms.Panel();
            this.plethChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.plethSweep = new System.Windows.Forms.Label();
            this.plethLabel = new System.Windows.Forms.Label();
            this.etco2Title = new System.Windows.Forms.Label();
            this.etco2Unit = new System.Windows.Forms.Label();
            this.fico2Title = new System.Windows.Forms.Label();
            this.respTitle = new System.Windows.Forms.Label();
            this.respUnit = new System.Windows.Forms.Label();
            this.prUnit = new System.Windows.Forms.Label();
            this.spo2Title = new System.Windows.Forms.Label();
            this.spo2Unit = new System.Windows.Forms.Label();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.co2ScaleButton = new System.Windows.Forms.Button();
            this.prTitle = new System.Windows.Forms.Label();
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
            this.wicapPanelTimer = new System.Windows.Forms.Timer(this.components);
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
            this.wavesTable = new System.Windows.Forms.TableLayoutPanel();
            this.rightWaveformLabel = new System.Windows.Forms.Label();
            this.waveformScrollBar = new System.Windows.Forms.HScrollBar();
            this.leftWaveformLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.wavesPanel = new System.Windows.Forms.Panel();
            this.co2Layout = new System.Windows.Forms.TableLayoutPanel();
            this.co2ScaleLabel = new System.Windows.Forms.Label();
            this.plethLayout = new System.Windows.Forms.TableLayoutPanel();
            this.trendsTable = new System.Windows.Forms.TableLayoutPanel();
            this.rightTrendLabel = new System.Windows.Forms.Label();
            this.trendScrollBar = new System.Windows.Forms.HScrollBar();
            this.leftTrendLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.trendsPanel = new System.Windows.Forms.Panel();
            this.etco2Table = new System.Windows.Forms.TableLayoutPanel();
            this.etco2Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.etco2Label = new System.Windows.Forms.Label();
            this.fico2Label = new System.Windows.Forms.Label();
            this.etco2Arrow = new System.Windows.Forms.PictureBox();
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
            this.topControlTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.jumperTimer = new System.Windows.Forms.Timer(this.components);
            this.co2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.co2Chart)).BeginInit();

            this.plethPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plethChart)).BeginInit();

            this.mainTableLayout.SuspendLayout();
            this.infoBackPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batteryPictureBox)).BeginInit();

            this.wavesTable.SuspendLayout();
            this.wavesPanel.SuspendLayout();
            this.co2Layout.SuspendLayout();
            this.plethLayout.SuspendLayout();
            this.trendsTable.SuspendLayout();
            this.trendsPanel.SuspendLayout();
            this.etco2Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.etco2Chart)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.etco2Arrow)).BeginInit();

            this.respTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.respChart)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.respArrow)).BeginInit();

            this.prTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prChart)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.prArrow)).BeginInit();

            this.spo2Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spo2Chart)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.spo2Arrow)).BeginInit();

            this.topControlTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // co2Panel
            // 
            this.co2Layout.SetColumnSpan(this.co2Panel, 5);
            this.co2Panel.Controls.Add(this.co2Chart);
            this.co2Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2Panel.Location = new System.Drawing.Point(0, 20);
            this.co2Panel.Margin = new System.Windows.Forms.Padding(0);
            this.co2Panel.Name = "co2Panel";
            this.co2Panel.Size = new System.Drawing.Size(400, 147);
            this.co2Panel.TabIndex = 108;
            // 
            // co2Chart
            // 
            this.co2Chart.BackColor = System.Drawing.Color.Black;
            chartArea.AxisX.Interval = 100D;
            chartArea.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea.AxisX.IsLabelAutoFit = false;
            chartArea.AxisX.LabelStyle.Enabled = false;
            chartArea.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea.AxisX.MajorGrid.Interval = 100D;
            chartArea.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea.AxisX.MajorGrid.LineWidth = 2;
            chartArea.AxisX.MajorTickMark.Interval = 100D;
            chartArea.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea.AxisX.MajorTickMark.LineWidth = 2;
            chartArea.AxisX.MajorTickMark.Size = 2F;
            chartArea.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea.AxisX.Maximum = 500D;
            chartArea.AxisX.Minimum = 0D;
            chartArea.AxisX.MinorGrid.Enabled = true;
            chartArea.AxisX.MinorGrid.Interval = 25D;
            chartArea.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            stripLine.BackColor = System.Drawing.Color.Gray;
            stripLine.Interval = 150D;
            stripLine.StripWidth = 0.5D;
            chartArea.AxisX.StripLines.Add(stripLine);
            chartArea.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea.AxisY.Interval = 25D;
            chartArea.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea.AxisY.IsLabelAutoFit = false;
            chartArea.AxisY.IsStartedFromZero = false;
            chartArea.AxisY.LabelStyle.Enabled = false;
            chartArea.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea.AxisY.MajorGrid.Interval = 25D;
            chartArea.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea.AxisY.MajorTickMark.Interval = 25D;
            chartArea.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea.AxisY.MajorTickMark.LineWidth = 2;
            chartArea.AxisY.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea.AxisY.Maximum = 100D;
            chartArea.AxisY.Minimum = 0D;
            chartArea.AxisY.MinorGrid.Enabled = true;
            chartArea.AxisY.MinorGrid.Interval = 12.5D;
            chartArea.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea.AxisY.TitleAlignment = System.Drawing.StringAlignment.Near;
            chartArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            chartArea.BorderColor = System.Drawing.Color.White;
            chartArea.Name = "CO2";
            chartArea.Position.Auto = false;
            chartArea.Position.Height = 99F;
            chartArea.Position.Width = 99F;
            chartArea.Position.X = 0.5F;
            chartArea.Position.Y = 0.5F;
            this.co2Chart.ChartAreas.Add(chartArea);
            this.co2Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2Chart.Location = new System.Drawing.Point(0, 0);
            this.co2Chart.Name = "co2Chart";
            this.co2Chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            series.BorderWidth = 2;
            series.ChartArea = "CO2";
            series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series.Color = System.Drawing.Color.Lime;
            series.CustomProperties = "LineTension=0.2";
            series.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series.IsVisibleInLegend = false;
            series.LabelForeColor = System.Drawing.Color.White;
            series.Name = "CO2";
            series.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.ChartArea = "CO2";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            series2.Name = "Helper";
            series2.Points.Add(dataPoint);
            this.co2Chart.Series.Add(series);
            this.co2Chart.Series.Add(series2);
            this.co2Chart.Size = new System.Drawing.Size(400, 147);
            this.co2Chart.TabIndex = 107;
            this.co2Chart.Text = "chart1";
            // 
            // co2Sweep
            // 
            this.co2Sweep.AutoSize = true;
            this.co2Sweep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2Sweep.Font = new System.Drawing.Font("Verdana", 6F);
            this.co2Sweep.ForeColor = System.Drawing.Color.White;
            this.co2Sweep.Location = new System.Drawing.Point(141, 0);
            this.co2Sweep.Margin = new System.Windows.Forms.Padding(0);
            this.co2Sweep.Name = "co2Sweep";
            this.co2Sweep.Size = new System.Drawing.Size(259, 20);
            this.co2Sweep.TabIndex = 95;
            this.co2Sweep.Text = "5 Sec.";
            this.co2Sweep.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // co2Label
            // 
            this.co2Label.AutoSize = true;
            this.co2Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.co2Label.ForeColor = System.Drawing.Color.White;
            this.co2Label.Location = new System.Drawing.Point(0, 0);
            this.co2Label.Margin = new System.Windows.Forms.Padding(0);
            this.co2Label.Name = "co2Label";
            this.co2Label.Size = new System.Drawing.Size(36, 20);
            this.co2Label.TabIndex = 79;
            this.co2Label.Text = "CO2";
            this.co2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // plethPanel
            // 
            this.plethLayout.SetColumnSpan(this.plethPanel, 2);
            this.plethPanel.Controls.Add(this.plethChart);
            this.plethPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plethPanel.Location = new System.Drawing.Point(0, 20);
            this.plethPanel.Margin = new System.Windows.Forms.Padding(0);
            this.plethPanel.Name = "plethPanel";
            this.plethPanel.Size = new System.Drawing.Size(325, 147);
            this.plethPanel.TabIndex = 109;
            // 
            // plethChart
            // 
            this.plethChart.BackColor = System.Drawing.Color.Black;
            chartArea2.AxisX.Interval = 75D;
            chartArea2.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisX.IsLabelAutoFit = false;
            chartArea2.AxisX.LabelStyle.Enabled = false;
            chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea2.AxisX.MajorGrid.Interval = 75D;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            chartArea2.AxisX.MajorGrid.LineWidth = 2;
            chartArea2.AxisX.MajorTickMark.Interval = 75D;
            chartArea2.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea2.AxisX.MajorTickMark.LineWidth = 2;
            chartArea2.AxisX.MajorTickMark.Size = 2F;
            chartArea2.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.InsideArea;
            chartArea2.AxisX.Maximum = 375D;
            chartArea2.AxisX.Minimum = 0D;
            chartArea2.AxisX.MinorGrid.Enabled = true;
            chartArea2.AxisX.MinorGrid.Interval = 18.75D;
            chartArea2.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisY.IsLabelAutoFit = false;
            chartArea2.AxisY.IsStartedFromZero = false;
            chartArea2.AxisY.LabelStyle.Enabled = false;
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 99F;
            chartArea2.Position.Width = 99F;
            chartArea2.Position.X = 0.5F;
            chartArea2.Position.Y = 0.5F;
            this.plethChart.ChartAreas.Add(chartArea2);
            this.plethChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plethChart.Location = new System.Drawing.Point(0, 0);
            this.plethChart.Name = "plethChart";
            this.plethChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Grayscale;
            series3.BorderWidth = 2;
            series3.ChartArea = "Pleth";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Color = System.Drawing.Color.DodgerBlue;
            series3.CustomProperties = "LineTension=0.2";
            series3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.plethChart.Size = new System.Drawing.Size(325, 147);
            this.plethChart.TabIndex = 108;
            this.plethChart.Text = "chart1";
            // 
            // plethSweep
            // 
            this.plethSweep.AutoSize = true;
            this.plethSweep.Font = new System.Drawing.Font("Verdana", 6F);
            this.plethSweep.ForeColor = System.Drawing.Color.White;
            this.plethSweep.Location = new System.Drawing.Point(216, 0);
            this.plethSweep.Margin = new System.Windows.Forms.Padding(0);
            this.plethSweep.Name = "plethSweep";
            this.plethSweep.Size = new System.Drawing.Size(30, 10);
            this.plethSweep.TabIndex = 95;
            this.plethSweep.Text = "5 Sec.";
            this.plethSweep.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // plethLabel
            // 
            this.plethLabel.AutoSize = true;
            this.plethLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plethLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.plethLabel.ForeColor = System.Drawing.Color.White;
            this.plethLabel.Location = new System.Drawing.Point(0, 0);
            this.plethLabel.Margin = new System.Windows.Forms.Padding(0);
            this.plethLabel.Name = "plethLabel";
            this.plethLabel.Size = new System.Drawing.Size(216, 20);
            this.plethLabel.TabIndex = 79;
            this.plethLabel.Text = "Pleth";
            this.plethLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // etco2Title
            // 
            this.etco2Title.AutoSize = true;
            this.etco2Table.SetColumnSpan(this.etco2Title, 2);
            this.etco2Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Title.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.etco2Title.ForeColor = System.Drawing.Color.White;
            this.etco2Title.Location = new System.Drawing.Point(221, 0);
            this.etco2Title.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Title.Name = "etco2Title";
            this.etco2Title.Size = new System.Drawing.Size(88, 17);
            this.etco2Title.TabIndex = 17;
            this.etco2Title.Text = "EtCO2";
            this.etco2Title.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // etco2Unit
            // 
            this.etco2Unit.AutoSize = true;
            this.etco2Unit.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Italic);
            this.etco2Unit.Location = new System.Drawing.Point(265, 85);
            this.etco2Unit.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Unit.Name = "etco2Unit";
            this.etco2Unit.Size = new System.Drawing.Size(36, 12);
            this.etco2Unit.TabIndex = 19;
            this.etco2Unit.Text = "mmHg";
            this.etco2Unit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // fico2Title
            // 
            this.fico2Title.AutoSize = true;
            this.fico2Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fico2Title.Font = new System.Drawing.Font("Verdana", 7.5F, System.Drawing.FontStyle.Bold);
            this.fico2Title.ForeColor = System.Drawing.Color.White;
            this.fico2Title.Location = new System.Drawing.Point(221, 51);
            this.fico2Title.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Title.Name = "fico2Title";
            this.fico2Title.Size = new System.Drawing.Size(44, 34);
            this.fico2Title.TabIndex = 79;
            this.fico2Title.Text = "FiCO2";
            this.fico2Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // respTitle
            // 
            this.respTitle.AutoSize = true;
            this.respTable.SetColumnSpan(this.respTitle, 2);
            this.respTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respTitle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.respTitle.ForeColor = System.Drawing.Color.White;
            this.respTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.respTitle.Location = new System.Drawing.Point(221, 0);
            this.respTitle.Margin = new System.Windows.Forms.Padding(0);
            this.respTitle.Name = "respTitle";
            this.respTitle.Size = new System.Drawing.Size(88, 21);
            this.respTitle.TabIndex = 17;
            this.respTitle.Text = "Resp";
            this.respTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTipMain.SetToolTip(this.respTitle, "Respiration Rate");
            // 
            // respUnit
            // 
            this.respUnit.AutoSize = true;
            this.respUnit.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Italic);
            this.respUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.respUnit.Location = new System.Drawing.Point(265, 84);
            this.respUnit.Margin = new System.Windows.Forms.Padding(0);
            this.respUnit.Name = "respUnit";
            this.respUnit.Size = new System.Drawing.Size(26, 12);
            this.respUnit.TabIndex = 19;
            this.respUnit.Text = "bpm";
            this.respUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // prUnit
            // 
            this.prUnit.AutoSize = true;
            this.prUnit.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Italic);
            this.prUnit.Location = new System.Drawing.Point(265, 84);
            this.prUnit.Margin = new System.Windows.Forms.Padding(0);
            this.prUnit.Name = "prUnit";
            this.prUnit.Size = new System.Drawing.Size(26, 12);
            this.prUnit.TabIndex = 36;
            this.prUnit.Text = "bpm";
            this.prUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // spo2Title
            // 
            this.spo2Title.AutoSize = true;
            this.spo2Table.SetColumnSpan(this.spo2Title, 2);
            this.spo2Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spo2Title.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spo2Title.ForeColor = System.Drawing.Color.White;
            this.spo2Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.spo2Title.Location = new System.Drawing.Point(221, 0);
            this.spo2Title.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Title.Name = "spo2Title";
            this.spo2Title.Size = new System.Drawing.Size(88, 21);
            this.spo2Title.TabIndex = 17;
            this.spo2Title.Text = "SpO2";
            this.spo2Title.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTipMain.SetToolTip(this.spo2Title, "Oxygen Saturation Level");
            // 
            // spo2Unit
            // 
            this.spo2Unit.AutoSize = true;
            this.spo2Unit.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Italic);
            this.spo2Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.spo2Unit.Location = new System.Drawing.Point(265, 84);
            this.spo2Unit.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Unit.Name = "spo2Unit";
            this.spo2Unit.Size = new System.Drawing.Size(15, 12);
            this.spo2Unit.TabIndex = 19;
            this.spo2Unit.Text = "%";
            this.spo2Unit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.co2ScaleButton.Location = new System.Drawing.Point(56, 0);
            this.co2ScaleButton.Margin = new System.Windows.Forms.Padding(0);
            this.co2ScaleButton.Name = "co2ScaleButton";
            this.co2ScaleButton.Size = new System.Drawing.Size(20, 20);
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
            this.prTitle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prTitle.ForeColor = System.Drawing.Color.White;
            this.prTitle.Location = new System.Drawing.Point(221, 0);
            this.prTitle.Margin = new System.Windows.Forms.Padding(0);
            this.prTitle.Name = "prTitle";
            this.prTitle.Size = new System.Drawing.Size(88, 21);
            this.prTitle.TabIndex = 34;
            this.prTitle.Text = "PR";
            this.prTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTipMain.SetToolTip(this.prTitle, "Heart Rate/Pulse Rate");
            // 
            // groupsButton
            // 
            this.groupsButton.BackgroundImage = global::AlvaZo.Properties.Resources.groups_32;
            this.groupsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupsButton.FlatAppearance.BorderSize = 0;
            this.groupsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupsButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupsButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.groupsButton.Location = new System.Drawing.Point(379, 3);
            this.groupsButton.Name = "groupsButton";
            this.groupsButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.groupsButton.Size = new System.Drawing.Size(62, 25);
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
            this.viewSnapshotsbutton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewSnapshotsbutton.FlatAppearance.BorderSize = 0;
            this.viewSnapshotsbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewSnapshotsbutton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewSnapshotsbutton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.viewSnapshotsbutton.Location = new System.Drawing.Point(151, 3);
            this.viewSnapshotsbutton.Name = "viewSnapshotsbutton";
            this.viewSnapshotsbutton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.viewSnapshotsbutton.Size = new System.Drawing.Size(62, 25);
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
            this.doneButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doneButton.FlatAppearance.BorderSize = 0;
            this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.doneButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doneButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.doneButton.Location = new System.Drawing.Point(731, 3);
            this.doneButton.Name = "doneButton";
            this.doneButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.doneButton.Size = new System.Drawing.Size(62, 25);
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
            this.viewNotesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewNotesButton.FlatAppearance.BorderSize = 0;
            this.viewNotesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewNotesButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewNotesButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.viewNotesButton.Location = new System.Drawing.Point(651, 3);
            this.viewNotesButton.Name = "viewNotesButton";
            this.viewNotesButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.viewNotesButton.Size = new System.Drawing.Size(62, 25);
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
            this.viewImagesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewImagesButton.FlatAppearance.BorderSize = 0;
            this.viewImagesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewImagesButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewImagesButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.viewImagesButton.Location = new System.Drawing.Point(515, 3);
            this.viewImagesButton.Name = "viewImagesButton";
            this.viewImagesButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.viewImagesButton.Size = new System.Drawing.Size(62, 25);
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
            this.enableUploadButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.enableUploadButton.FlatAppearance.BorderSize = 0;
            this.enableUploadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.enableUploadButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enableUploadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.enableUploadButton.Location = new System.Drawing.Point(583, 3);
            this.enableUploadButton.Name = "enableUploadButton";
            this.enableUploadButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.enableUploadButton.Size = new System.Drawing.Size(62, 25);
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
            this.editButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editButton.FlatAppearance.BorderSize = 0;
            this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.editButton.Location = new System.Drawing.Point(447, 3);
            this.editButton.Name = "editButton";
            this.editButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.editButton.Size = new System.Drawing.Size(62, 25);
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
            this.findButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.findButton.FlatAppearance.BorderSize = 0;
            this.findButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.findButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.findButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.findButton.Location = new System.Drawing.Point(83, 3);
            this.findButton.Name = "findButton";
            this.findButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.findButton.Size = new System.Drawing.Size(62, 25);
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
            this.printButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printButton.FlatAppearance.BorderSize = 0;
            this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.printButton.Location = new System.Drawing.Point(3, 3);
            this.printButton.Name = "printButton";
            this.printButton.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.printButton.Size = new System.Drawing.Size(62, 25);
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
            this.resetPasswordsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resetPasswordsButton.FlatAppearance.BorderSize = 0;
            this.resetPasswordsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resetPasswordsButton.Font = new System.Drawing.Font("Verdana", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resetPasswordsButton.Location = new System.Drawing.Point(299, 3);
            this.resetPasswordsButton.Name = "resetPasswordsButton";
            this.resetPasswordsButton.Size = new System.Drawing.Size(62, 25);
            this.resetPasswordsButton.TabIndex = 104;
            this.toolTipMain.SetToolTip(this.resetPasswordsButton, "Reset Admin passwords on WiCap");
            this.resetPasswordsButton.UseVisualStyleBackColor = true;
            this.resetPasswordsButton.Click += new System.EventHandler(this.wicapResetPasswordsButton_Click);
            // 
            // screenCalibrateButton
            // 
            this.screenCalibrateButton.BackgroundImage = global::AlvaZo.Properties.Resources.wicap_calibration_32;
            this.screenCalibrateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.screenCalibrateButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.screenCalibrateButton.FlatAppearance.BorderSize = 0;
            this.screenCalibrateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.screenCalibrateButton.Font = new System.Drawing.Font("Verdana", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.screenCalibrateButton.Location = new System.Drawing.Point(231, 3);
            this.screenCalibrateButton.Name = "screenCalibrateButton";
            this.screenCalibrateButton.Size = new System.Drawing.Size(62, 25);
            this.screenCalibrateButton.TabIndex = 103;
            this.toolTipMain.SetToolTip(this.screenCalibrateButton, "Calibrate screen on WiCap");
            this.screenCalibrateButton.UseVisualStyleBackColor = true;
            this.screenCalibrateButton.Click += new System.EventHandler(this.wicapScreenCalibrateButton_Click);
            // 
            // wicapPanelTimer
            // 
            this.wicapPanelTimer.Interval = 1000;
            this.wicapPanelTimer.Tick += new System.EventHandler(this.wicapPanelTimer_Tick);
            // 
            // wavesTimer
            // 
            this.wavesTimer.Tick += new System.EventHandler(this.wavesTimer_Tick);
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.ColumnCount = 2;
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayout.Controls.Add(this.infoBackPanel, 0, 1);
            this.mainTableLayout.Controls.Add(this.wavesTable, 1, 2);
            this.mainTableLayout.Controls.Add(this.trendsTable, 0, 2);
            this.mainTableLayout.Controls.Add(this.topControlTableLayout, 0, 0);
            this.mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayout.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainTableLayout.ForeColor = System.Drawing.Color.White;
            this.mainTableLayout.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 3;
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayout.Size = new System.Drawing.Size(880, 485);
            this.mainTableLayout.TabIndex = 2;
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
            this.infoBackPanel.Location = new System.Drawing.Point(2, 37);
            this.infoBackPanel.Margin = new System.Windows.Forms.Padding(2);
            this.infoBackPanel.Name = "infoBackPanel";
            this.infoBackPanel.RowCount = 2;
            this.infoBackPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.infoBackPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.infoBackPanel.Size = new System.Drawing.Size(876, 65);
            this.infoBackPanel.TabIndex = 97;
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
            this.infoPanel.Location = new System.Drawing.Point(2, 14);
            this.infoPanel.Margin = new System.Windows.Forms.Padding(2);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(872, 49);
            this.infoPanel.TabIndex = 0;
            // 
            // deviceTypeLabel
            // 
            this.deviceTypeLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.deviceTypeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.deviceTypeLabel.Location = new System.Drawing.Point(88, 29);
            this.deviceTypeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            this.deviceTypeLabel.Size = new System.Drawing.Size(65, 12);
            this.deviceTypeLabel.TabIndex = 98;
            this.deviceTypeLabel.Text = "WiCap";
            this.deviceTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.panel10.Location = new System.Drawing.Point(159, 5);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(3, 38);
            this.panel10.TabIndex = 99;
            // 
            // batteryPictureBox
            // 
            this.batteryPictureBox.BackgroundImage = global::AlvaZo.Properties.Resources.battery_100;
            this.batteryPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.batteryPictureBox.Location = new System.Drawing.Point(99, 8);
            this.batteryPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.batteryPictureBox.Name = "batteryPictureBox";
            this.batteryPictureBox.Size = new System.Drawing.Size(40, 12);
            this.batteryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.batteryPictureBox.TabIndex = 77;
            this.batteryPictureBox.TabStop = false;
            // 
            // patientNameLabel
            // 
            this.patientNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.patientNameLabel.AutoEllipsis = true;
            this.patientNameLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.patientNameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.patientNameLabel.Location = new System.Drawing.Point(268, 31);
            this.patientNameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.patientNameLabel.Name = "patientNameLabel";
            this.patientNameLabel.Size = new System.Drawing.Size(567, 15);
            this.patientNameLabel.TabIndex = 86;
            this.patientNameLabel.Text = "---";
            this.patientNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // patientIdLabel
            // 
            this.patientIdLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.patientIdLabel.AutoEllipsis = true;
            this.patientIdLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.patientIdLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.patientIdLabel.Location = new System.Drawing.Point(268, 16);
            this.patientIdLabel.Margin = new System.Windows.Forms.Padding(0);
            this.patientIdLabel.Name = "patientIdLabel";
            this.patientIdLabel.Size = new System.Drawing.Size(567, 15);
            this.patientIdLabel.TabIndex = 82;
            this.patientIdLabel.Text = "---";
            this.patientIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // patientIdTitleLabel
            // 
            this.patientIdTitleLabel.Font = new System.Drawing.Font("Verdana", 6.25F, System.Drawing.FontStyle.Bold);
            this.patientIdTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.patientIdTitleLabel.Location = new System.Drawing.Point(168, 16);
            this.patientIdTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.patientIdTitleLabel.Name = "patientIdTitleLabel";
            this.patientIdTitleLabel.Size = new System.Drawing.Size(99, 12);
            this.patientIdTitleLabel.TabIndex = 88;
            this.patientIdTitleLabel.Text = "Patient ID:";
            this.patientIdTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // patientNameTitleLabel
            // 
            this.patientNameTitleLabel.Font = new System.Drawing.Font("Verdana", 6.25F, System.Drawing.FontStyle.Bold);
            this.patientNameTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.patientNameTitleLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.patientNameTitleLabel.Location = new System.Drawing.Point(168, 31);
            this.patientNameTitleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.patientNameTitleLabel.Name = "patientNameTitleLabel";
            this.patientNameTitleLabel.Size = new System.Drawing.Size(99, 12);
            this.patientNameTitleLabel.TabIndex = 89;
            this.patientNameTitleLabel.Text = "Name:";
            this.patientNameTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // serverStatusLabel
            // 
            this.serverStatusLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.serverStatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.serverStatusLabel.Location = new System.Drawing.Point(168, 2);
            this.serverStatusLabel.Margin = new System.Windows.Forms.Padding(0);
            this.serverStatusLabel.Name = "serverStatusLabel";
            this.serverStatusLabel.Size = new System.Drawing.Size(125, 12);
            this.serverStatusLabel.TabIndex = 83;
            this.serverStatusLabel.Text = "Upload Disabled";
            this.serverStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceIdLabel
            // 
            this.deviceIdLabel.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceIdLabel.ForeColor = System.Drawing.Color.Lime;
            this.deviceIdLabel.Location = new System.Drawing.Point(3, 0);
            this.deviceIdLabel.Margin = new System.Windows.Forms.Padding(0);
            this.deviceIdLabel.Name = "deviceIdLabel";
            this.deviceIdLabel.Size = new System.Drawing.Size(98, 47);
            this.deviceIdLabel.TabIndex = 78;
            this.deviceIdLabel.Text = "--";
            this.deviceIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lastReceivedLabel
            // 
            this.lastReceivedLabel.AutoSize = true;
            this.lastReceivedLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.lastReceivedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastReceivedLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.lastReceivedLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.lastReceivedLabel.Location = new System.Drawing.Point(657, 0);
            this.lastReceivedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lastReceivedLabel.Name = "lastReceivedLabel";
            this.lastReceivedLabel.Size = new System.Drawing.Size(219, 12);
            this.lastReceivedLabel.TabIndex = 108;
            this.lastReceivedLabel.Text = "Last Updated: --/--/---- --:--:--";
            this.lastReceivedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.infoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoLabel.Font = new System.Drawing.Font("Verdana", 6.25F, System.Drawing.FontStyle.Bold);
            this.infoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.infoLabel.Location = new System.Drawing.Point(0, 0);
            this.infoLabel.Margin = new System.Windows.Forms.Padding(0);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.infoLabel.Size = new System.Drawing.Size(219, 12);
            this.infoLabel.TabIndex = 86;
            this.infoLabel.Text = "DEVICE INFORMATION";
            this.infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // serverInfoLabel
            // 
            this.serverInfoLabel.AutoSize = true;
            this.serverInfoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.serverInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serverInfoLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.serverInfoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.serverInfoLabel.Location = new System.Drawing.Point(219, 0);
            this.serverInfoLabel.Margin = new System.Windows.Forms.Padding(0);
            this.serverInfoLabel.Name = "serverInfoLabel";
            this.serverInfoLabel.Size = new System.Drawing.Size(438, 12);
            this.serverInfoLabel.TabIndex = 80;
            this.serverInfoLabel.Text = "---";
            this.serverInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.wavesTable.Location = new System.Drawing.Point(442, 106);
            this.wavesTable.Margin = new System.Windows.Forms.Padding(2);
            this.wavesTable.Name = "wavesTable";
            this.wavesTable.RowCount = 3;
            this.wavesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.wavesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.wavesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.wavesTable.Size = new System.Drawing.Size(436, 377);
            this.wavesTable.TabIndex = 91;
            // 
            // rightWaveformLabel
            // 
            this.rightWaveformLabel.AutoSize = true;
            this.rightWaveformLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.rightWaveformLabel.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightWaveformLabel.ForeColor = System.Drawing.Color.White;
            this.rightWaveformLabel.Location = new System.Drawing.Point(327, 362);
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
            this.waveformScrollBar.Location = new System.Drawing.Point(109, 362);
            this.waveformScrollBar.Name = "waveformScrollBar";
            this.waveformScrollBar.Size = new System.Drawing.Size(218, 15);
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
            this.leftWaveformLabel.Location = new System.Drawing.Point(56, 362);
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
            this.label4.Font = new System.Drawing.Font("Verdana", 6.25F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label4.Size = new System.Drawing.Size(436, 12);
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
            this.wavesPanel.Location = new System.Drawing.Point(0, 12);
            this.wavesPanel.Margin = new System.Windows.Forms.Padding(0);
            this.wavesPanel.Name = "wavesPanel";
            this.wavesPanel.Size = new System.Drawing.Size(436, 350);
            this.wavesPanel.TabIndex = 78;
            // 
            // co2Layout
            // 
            this.co2Layout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.co2Layout.BackColor = System.Drawing.Color.Black;
            this.co2Layout.ColumnCount = 5;
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.co2Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.co2Layout.Controls.Add(this.co2Label, 0, 0);
            this.co2Layout.Controls.Add(this.co2Panel, 0, 1);
            this.co2Layout.Controls.Add(this.co2ScaleButton, 2, 0);
            this.co2Layout.Controls.Add(this.co2ScaleLabel, 3, 0);
            this.co2Layout.Controls.Add(this.co2Sweep, 4, 0);
            this.co2Layout.Location = new System.Drawing.Point(0, 172);
            this.co2Layout.Margin = new System.Windows.Forms.Padding(0);
            this.co2Layout.Name = "co2Layout";
            this.co2Layout.RowCount = 2;
            this.co2Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.co2Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.co2Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.co2Layout.Size = new System.Drawing.Size(325, 167);
            this.co2Layout.TabIndex = 102;
            // 
            // co2ScaleLabel
            // 
            this.co2ScaleLabel.AutoSize = true;
            this.co2ScaleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.co2ScaleLabel.Font = new System.Drawing.Font("Verdana", 6F);
            this.co2ScaleLabel.ForeColor = System.Drawing.Color.White;
            this.co2ScaleLabel.Location = new System.Drawing.Point(88, 0);
            this.co2ScaleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.co2ScaleLabel.Name = "co2ScaleLabel";
            this.co2ScaleLabel.Size = new System.Drawing.Size(45, 20);
            this.co2ScaleLabel.TabIndex = 104;
            this.co2ScaleLabel.Text = "50 mmHg";
            this.co2ScaleLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // plethLayout
            // 
            this.plethLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plethLayout.BackColor = System.Drawing.Color.Black;
            this.plethLayout.ColumnCount = 2;
            this.plethLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.plethLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.plethLayout.Controls.Add(this.plethSweep, 1, 0);
            this.plethLayout.Controls.Add(this.plethLabel, 0, 0);
            this.plethLayout.Controls.Add(this.plethPanel, 0, 1);
            this.plethLayout.Location = new System.Drawing.Point(0, 0);
            this.plethLayout.Margin = new System.Windows.Forms.Padding(0);
            this.plethLayout.Name = "plethLayout";
            this.plethLayout.RowCount = 2;
            this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.plethLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.plethLayout.Size = new System.Drawing.Size(325, 167);
            this.plethLayout.TabIndex = 101;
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
            this.trendsTable.Location = new System.Drawing.Point(2, 106);
            this.trendsTable.Margin = new System.Windows.Forms.Padding(2);
            this.trendsTable.Name = "trendsTable";
            this.trendsTable.RowCount = 3;
            this.trendsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.trendsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.trendsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.trendsTable.Size = new System.Drawing.Size(436, 377);
            this.trendsTable.TabIndex = 90;
            // 
            // rightTrendLabel
            // 
            this.rightTrendLabel.AutoSize = true;
            this.rightTrendLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.rightTrendLabel.Font = new System.Drawing.Font("Verdana", 6F);
            this.rightTrendLabel.ForeColor = System.Drawing.Color.White;
            this.rightTrendLabel.Location = new System.Drawing.Point(327, 362);
            this.rightTrendLabel.Margin = new System.Windows.Forms.Padding(0);
            this.rightTrendLabel.Name = "rightTrendLabel";
            this.rightTrendLabel.Size = new System.Drawing.Size(28, 15);
            this.rightTrendLabel.TabIndex = 85;
            this.rightTrendLabel.Text = "-0:00";
            this.rightTrendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // trendScrollBar
            // 
            this.trendScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendScrollBar.Location = new System.Drawing.Point(109, 362);
            this.trendScrollBar.Name = "trendScrollBar";
            this.trendScrollBar.Size = new System.Drawing.Size(218, 15);
            this.trendScrollBar.TabIndex = 84;
            this.trendScrollBar.ValueChanged += new System.EventHandler(this.trendScrollBar_ValueChanged);
            // 
            // leftTrendLabel
            // 
            this.leftTrendLabel.AutoSize = true;
            this.leftTrendLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.leftTrendLabel.Font = new System.Drawing.Font("Verdana", 6F);
            this.leftTrendLabel.ForeColor = System.Drawing.Color.White;
            this.leftTrendLabel.Location = new System.Drawing.Point(81, 362);
            this.leftTrendLabel.Margin = new System.Windows.Forms.Padding(0);
            this.leftTrendLabel.Name = "leftTrendLabel";
            this.leftTrendLabel.Size = new System.Drawing.Size(28, 15);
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
            this.label1.Font = new System.Drawing.Font("Verdana", 6.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(436, 12);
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
            this.trendsPanel.Location = new System.Drawing.Point(0, 12);
            this.trendsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.trendsPanel.Name = "trendsPanel";
            this.trendsPanel.Size = new System.Drawing.Size(436, 350);
            this.trendsPanel.TabIndex = 82;
            // 
            // etco2Table
            // 
            this.etco2Table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.etco2Table.BackColor = System.Drawing.Color.Black;
            this.etco2Table.ColumnCount = 3;
            this.etco2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.etco2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.etco2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.etco2Table.Controls.Add(this.etco2Chart, 0, 0);
            this.etco2Table.Controls.Add(this.etco2Title, 1, 0);
            this.etco2Table.Controls.Add(this.etco2Unit, 2, 3);
            this.etco2Table.Controls.Add(this.etco2Label, 1, 1);
            this.etco2Table.Controls.Add(this.fico2Label, 2, 2);
            this.etco2Table.Controls.Add(this.etco2Arrow, 1, 3);
            this.etco2Table.Controls.Add(this.fico2Title, 1, 2);
            this.etco2Table.Location = new System.Drawing.Point(0, 220);
            this.etco2Table.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Table.Name = "etco2Table";
            this.etco2Table.RowCount = 4;
            this.etco2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.etco2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.etco2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.etco2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.etco2Table.Size = new System.Drawing.Size(309, 105);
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
            series5.BorderWidth = 2;
            series5.ChartArea = "Trend";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series5.Color = System.Drawing.Color.White;
            series5.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series5.IsVisibleInLegend = false;
            series5.LabelForeColor = System.Drawing.Color.White;
            series5.Name = "Trend";
            this.etco2Chart.Series.Add(series5);
            this.etco2Chart.Size = new System.Drawing.Size(221, 105);
            this.etco2Chart.TabIndex = 80;
            this.etco2Chart.Text = "chart1";
            this.etco2Chart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ReloadTrends);
            // 
            // etco2Label
            // 
            this.etco2Label.AutoSize = true;
            this.etco2Label.BackColor = System.Drawing.Color.Transparent;
            this.etco2Table.SetColumnSpan(this.etco2Label, 2);
            this.etco2Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Label.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.etco2Label.ForeColor = System.Drawing.Color.Yellow;
            this.etco2Label.Location = new System.Drawing.Point(221, 17);
            this.etco2Label.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Label.Name = "etco2Label";
            this.etco2Label.Size = new System.Drawing.Size(88, 34);
            this.etco2Label.TabIndex = 21;
            this.etco2Label.Text = "---";
            this.etco2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fico2Label
            // 
            this.fico2Label.AutoSize = true;
            this.fico2Label.BackColor = System.Drawing.Color.Transparent;
            this.fico2Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fico2Label.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.fico2Label.ForeColor = System.Drawing.Color.Yellow;
            this.fico2Label.Location = new System.Drawing.Point(265, 51);
            this.fico2Label.Margin = new System.Windows.Forms.Padding(0);
            this.fico2Label.Name = "fico2Label";
            this.fico2Label.Size = new System.Drawing.Size(44, 34);
            this.fico2Label.TabIndex = 22;
            this.fico2Label.Text = "---";
            this.fico2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // etco2Arrow
            // 
            this.etco2Arrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("etco2Arrow.BackgroundImage")));
            this.etco2Arrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.etco2Arrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.etco2Arrow.ErrorImage = null;
            this.etco2Arrow.Image = ((System.Drawing.Image)(resources.GetObject("etco2Arrow.Image")));
            this.etco2Arrow.InitialImage = null;
            this.etco2Arrow.Location = new System.Drawing.Point(221, 85);
            this.etco2Arrow.Margin = new System.Windows.Forms.Padding(0);
            this.etco2Arrow.Name = "etco2Arrow";
            this.etco2Arrow.Size = new System.Drawing.Size(44, 20);
            this.etco2Arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.etco2Arrow.TabIndex = 16;
            this.etco2Arrow.TabStop = false;
            // 
            // respTable
            // 
            this.respTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.respTable.BackColor = System.Drawing.Color.Black;
            this.respTable.ColumnCount = 3;
            this.respTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.respTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.respTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.respTable.Controls.Add(this.respChart, 0, 0);
            this.respTable.Controls.Add(this.respLabel, 1, 1);
            this.respTable.Controls.Add(this.respArrow, 1, 2);
            this.respTable.Controls.Add(this.respTitle, 1, 0);
            this.respTable.Controls.Add(this.respUnit, 2, 2);
            this.respTable.Location = new System.Drawing.Point(0, 330);
            this.respTable.Margin = new System.Windows.Forms.Padding(0);
            this.respTable.Name = "respTable";
            this.respTable.RowCount = 3;
            this.respTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.respTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.respTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.respTable.Size = new System.Drawing.Size(309, 105);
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
            series6.BorderWidth = 2;
            series6.ChartArea = "Trend";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series6.Color = System.Drawing.Color.White;
            series6.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series6.IsVisibleInLegend = false;
            series6.LabelForeColor = System.Drawing.Color.White;
            series6.Name = "Trend";
            this.respChart.Series.Add(series6);
            this.respChart.Size = new System.Drawing.Size(221, 105);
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
            this.respLabel.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.respLabel.ForeColor = System.Drawing.Color.Yellow;
            this.respLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.respLabel.Location = new System.Drawing.Point(221, 21);
            this.respLabel.Margin = new System.Windows.Forms.Padding(0);
            this.respLabel.Name = "respLabel";
            this.respLabel.Size = new System.Drawing.Size(88, 63);
            this.respLabel.TabIndex = 21;
            this.respLabel.Text = "---";
            this.respLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // respArrow
            // 
            this.respArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("respArrow.BackgroundImage")));
            this.respArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.respArrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respArrow.ErrorImage = null;
            this.respArrow.Image = ((System.Drawing.Image)(resources.GetObject("respArrow.Image")));
            this.respArrow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.respArrow.InitialImage = null;
            this.respArrow.Location = new System.Drawing.Point(221, 84);
            this.respArrow.Margin = new System.Windows.Forms.Padding(0);
            this.respArrow.Name = "respArrow";
            this.respArrow.Size = new System.Drawing.Size(44, 21);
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
            this.prTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.prTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.prTable.Controls.Add(this.prChart, 0, 0);
            this.prTable.Controls.Add(this.prLabel, 1, 1);
            this.prTable.Controls.Add(this.prArrow, 1, 2);
            this.prTable.Controls.Add(this.prTitle, 1, 0);
            this.prTable.Controls.Add(this.prUnit, 2, 2);
            this.prTable.Cursor = System.Windows.Forms.Cursors.Default;
            this.prTable.Location = new System.Drawing.Point(0, 110);
            this.prTable.Margin = new System.Windows.Forms.Padding(0);
            this.prTable.Name = "prTable";
            this.prTable.RowCount = 3;
            this.prTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.prTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.prTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.prTable.Size = new System.Drawing.Size(309, 105);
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
            series7.BorderWidth = 2;
            series7.ChartArea = "Trend";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series7.Color = System.Drawing.Color.White;
            series7.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series7.IsVisibleInLegend = false;
            series7.LabelForeColor = System.Drawing.Color.White;
            series7.Name = "Trend";
            this.prChart.Series.Add(series7);
            this.prChart.Size = new System.Drawing.Size(221, 105);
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
            this.prLabel.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prLabel.ForeColor = System.Drawing.Color.Yellow;
            this.prLabel.Location = new System.Drawing.Point(221, 21);
            this.prLabel.Margin = new System.Windows.Forms.Padding(0);
            this.prLabel.Name = "prLabel";
            this.prLabel.Size = new System.Drawing.Size(88, 63);
            this.prLabel.TabIndex = 37;
            this.prLabel.Text = "---";
            this.prLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prArrow
            // 
            this.prArrow.BackgroundImage = global::AlvaZo.Properties.Resources.trend_arrow_right_32;
            this.prArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.prArrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prArrow.ErrorImage = null;
            this.prArrow.Image = ((System.Drawing.Image)(resources.GetObject("prArrow.Image")));
            this.prArrow.InitialImage = null;
            this.prArrow.Location = new System.Drawing.Point(221, 84);
            this.prArrow.Margin = new System.Windows.Forms.Padding(0);
            this.prArrow.Name = "prArrow";
            this.prArrow.Size = new System.Drawing.Size(44, 21);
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
            this.spo2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.spo2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.spo2Table.Controls.Add(this.spo2Chart, 0, 0);
            this.spo2Table.Controls.Add(this.spo2Label, 1, 1);
            this.spo2Table.Controls.Add(this.spo2Title, 1, 0);
            this.spo2Table.Controls.Add(this.spo2Arrow, 1, 2);
            this.spo2Table.Controls.Add(this.spo2Unit, 2, 2);
            this.spo2Table.Location = new System.Drawing.Point(0, 0);
            this.spo2Table.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Table.Name = "spo2Table";
            this.spo2Table.RowCount = 3;
            this.spo2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.spo2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.spo2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.spo2Table.Size = new System.Drawing.Size(309, 105);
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
            series8.BorderWidth = 2;
            series8.ChartArea = "Trend";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series8.Color = System.Drawing.Color.White;
            series8.EmptyPointStyle.LabelForeColor = System.Drawing.Color.White;
            series8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series8.IsVisibleInLegend = false;
            series8.LabelForeColor = System.Drawing.Color.White;
            series8.Name = "Trend";
            this.spo2Chart.Series.Add(series8);
            this.spo2Chart.Size = new System.Drawing.Size(221, 105);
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
            this.spo2Label.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spo2Label.ForeColor = System.Drawing.Color.Yellow;
            this.spo2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.spo2Label.Location = new System.Drawing.Point(221, 21);
            this.spo2Label.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Label.Name = "spo2Label";
            this.spo2Label.Size = new System.Drawing.Size(88, 63);
            this.spo2Label.TabIndex = 21;
            this.spo2Label.Text = "---";
            this.spo2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // spo2Arrow
            // 
            this.spo2Arrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spo2Arrow.BackgroundImage")));
            this.spo2Arrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.spo2Arrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spo2Arrow.ErrorImage = null;
            this.spo2Arrow.Image = ((System.Drawing.Image)(resources.GetObject("spo2Arrow.Image")));
            this.spo2Arrow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.spo2Arrow.InitialImage = null;
            this.spo2Arrow.Location = new System.Drawing.Point(221, 84);
            this.spo2Arrow.Margin = new System.Windows.Forms.Padding(0);
            this.spo2Arrow.Name = "spo2Arrow";
            this.spo2Arrow.Size = new System.Drawing.Size(44, 21);
            this.spo2Arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.spo2Arrow.TabIndex = 16;
            this.spo2Arrow.TabStop = false;
            // 
            // topControlTableLayout
            // 
            this.topControlTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.topControlTableLayout.ColumnCount = 17;
            this.mainTableLayout.SetColumnSpan(this.topControlTableLayout, 2);
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.topControlTableLayout.Controls.Add(this.panel8, 7, 0);
            this.topControlTableLayout.Controls.Add(this.groupsButton, 8, 0);
            this.topControlTableLayout.Controls.Add(this.viewSnapshotsbutton, 3, 0);
            this.topControlTableLayout.Controls.Add(this.panel2, 4, 0);
            this.topControlTableLayout.Controls.Add(this.panel1, 1, 0);
            this.topControlTableLayout.Controls.Add(this.doneButton, 14, 0);
            this.topControlTableLayout.Controls.Add(this.viewNotesButton, 12, 0);
            this.topControlTableLayout.Controls.Add(this.viewImagesButton, 10, 0);
            this.topControlTableLayout.Controls.Add(this.enableUploadButton, 11, 0);
            this.topControlTableLayout.Controls.Add(this.editButton, 9, 0);
            this.topControlTableLayout.Controls.Add(this.findButton, 2, 0);
            this.topControlTableLayout.Controls.Add(this.printButton, 0, 0);
            this.topControlTableLayout.Controls.Add(this.resetPasswordsButton, 6, 0);
            this.topControlTableLayout.Controls.Add(this.screenCalibrateButton, 5, 0);
            this.topControlTableLayout.Controls.Add(this.panel3, 13, 0);
            this.topControlTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topControlTableLayout.Location = new System.Drawing.Point(2, 2);
            this.topControlTableLayout.Margin = new System.Windows.Forms.Padding(2);
            this.topControlTableLayout.Name = "topControlTableLayout";
            this.topControlTableLayout.RowCount = 1;
            this.topControlTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topControlTableLayout.Size = new System.Drawing.Size(876, 31);
            this.topControlTableLayout.TabIndex = 83;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(367, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(6, 25);
            this.panel8.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(219, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(6, 25);
            this.panel2.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(71, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(6, 25);
            this.panel1.TabIndex = 11;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(719, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(6, 25);
            this.panel3.TabIndex = 10;
            // 
            // jumperTimer
            // 
            this.jumperTimer.Interval = 250;
            this.jumperTimer.Tick += new System.EventHandler(this.jumperTimer_Tick);
            // 
            // WiCapMultiDevicePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.mainTableLayout);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "WiCapMultiDevicePanel";
            this.Size = new System.Drawing.Size(880, 485);
            this.Load += new System.EventHandler(this.WiCapPanel_Load);
            this.co2Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.co2Chart)).EndInit();

            this.plethPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.plethChart)).EndInit();

            this.mainTableLayout.ResumeLayout(false);
            this.infoBackPanel.ResumeLayout(false);
            this.infoBackPanel.PerformLayout();
            this.infoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.batteryPictureBox)).EndInit();

            this.wavesTable.ResumeLayout(false);
            this.wavesTable.PerformLayout();
            this.wavesPanel.ResumeLayout(false);
            this.co2Layout.ResumeLayout(false);
            this.co2Layout.PerformLayout();
            this.plethLayout.ResumeLayout(false);
            this.plethLayout.PerformLayout();
            this.trendsTable.ResumeLayout(false);
            this.trendsTable.PerformLayout();
            this.trendsPanel.ResumeLayout(false);
            this.etco2Table.ResumeLayout(false);
            this.etco2Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.etco2Chart)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.etco2Arrow)).EndInit();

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

            this.topControlTableLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
