/*
 * Shows one WiCap device's live vitals, trend charts and scrolling pleth and CO2 waveforms in a
 * WinForms panel. The constructor stores the device and builds one WaveformHelper per waveform,
 * and Load does a first full refresh and starts three timers. The one-second wicapPanelTimer
 * refreshes labels on every tick, and trends and the waveform scroll bar on every tenth tick. The
 * 5 ms wavesTimer copies live points from the device buffers into the charts until the user
 * scrolls back in time. waveformScrollBarTouched decides between live drawing and the historical
 * reload done in waveformScrollBar_ValueChanged, and the timeout path, the scale button and the
 * scroll events all use that flag.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AlvaZo
{
    partial class WiCapLiveDataPanel : LiveDataPanelControl
    {
        /// <summary>
        /// Every timer tick and button handler reads this device, and several calls write its
        /// buffer indices back through ref arguments.
        /// </summary>
        private WiCapDevice currentWiCapDevice;

        float initH;
        float initW;
        float prevScale;

        /// <summary>
        /// Passed by ref to UpdateTrends, so its value carries over from one refresh to the next.
        /// </summary>
        int trendSamples = 0;

        /// <summary>
        /// Counts one-second ticks, and the trends refresh when it reaches 10. Load presets it to 7
        /// so the first refresh comes three ticks later, and ReloadTrends presets it to 9 so the
        /// refresh comes on the next tick.
        /// </summary>
        int trendTimer = 0;

        /// <summary>
        /// Set to 2 when the trend scroll bar moves and passed by ref to UpdateLiveTrendsScrollBar
        /// on each trend refresh.
        /// </summary>
        int trendScrollBarCounter = 0;

        /// <summary>
        /// Set to 2 by a user scroll and decremented on each waveform refresh while the device has
        /// not timed out. At 0 it clears waveformScrollBarTouched, so live drawing resumes about
        /// two refresh cycles (roughly 20 s) after the last drag.
        /// </summary>
        int waveformScrollBarCounter = 0;
        /// <summary>
        /// True while the charts show historical data. wavesTimer then stops pulling live points,
        /// and only then does waveformScrollBar_ValueChanged reload from history.
        /// </summary>
        bool waveformScrollBarTouched = false;

        /// <summary>
        /// Makes the timeout handling in wicapPanelTimer_Tick run once. Nothing in this class sets
        /// it back to true.
        /// </summary>
        bool updateWaves = true;

        int waveTimer = 0;

        /// <summary>
        /// The sizes 375/75 and 500/100 match the pleth and CO2 chart X-axis maximum and major
        /// interval set in the designer.
        /// </summary>
        WaveformHelper plethHelper;
        WaveformHelper co2Helper;

        /// <summary>
        /// Drives the two-step scroll in jumperTimer_Tick. Load sets it to 0.
        /// </summary>
        int jumperCount;

        internal WiCapLiveDataPanel(WiCapDevice wicapDevice, int width, int height)
        {
            InitializeComponent();

            // The trend tables and waveform layouts are anchored rather than docked, so they are
            // given the scroll panel's width here. Their Top|Left|Right anchors then keep that
            // width in step on resize.
            spo2Table.Width = trendsPanel.Width;
            prTable.Width = trendsPanel.Width;
            etco2Table.Width = trendsPanel.Width;
            respTable.Width = trendsPanel.Width;

            plethLayout.Width = wavesPanel.Width;
            co2Layout.Width = wavesPanel.Width;

            plethHelper = new WaveformHelper(375, 75, 375);
            co2Helper = new WaveformHelper(500, 100, 500);

            this.Dock = DockStyle.Fill;

            currentWiCapDevice = wicapDevice;
            // Copies the device guid into the inherited field.
            this.guid = currentWiCapDevice.guid;
        }

        private void WiCapPanel_Load(object sender, EventArgs e)
        {
            DoubleBuffer.DoubleBuffered(spo2Chart, true);
            DoubleBuffer.DoubleBuffered(prChart, true);
            DoubleBuffer.DoubleBuffered(etco2Chart, true);
            DoubleBuffer.DoubleBuffered(respChart, true);

            DoubleBuffer.DoubleBuffered(plethChart, true);
            DoubleBuffer.DoubleBuffered(co2Chart, true);
            
            //Hide these arrows initially until we get enough data points
            spo2Arrow.Image = null;
            prArrow.Image = null;
            etco2Arrow.Image = null;
            respArrow.Image = null;

            WiCapUIHelper.UpdateButtons(currentWiCapDevice, findButton, screenCalibrateButton, resetPasswordsButton, viewSnapshotsbutton, editButton, doneButton, enableUploadButton, viewNotesButton, viewImagesButton, serverInfoLabel, serverStatusLabel);
            UIHelper.UpdateLivePatientInfo(currentWiCapDevice, patientIdLabel, patientNameLabel);
            WiCapUIHelper.DisplayWiCapVitals(currentWiCapDevice, spo2Label, prLabel, etco2Label, respLabel, fico2Label);
            WiCapUIHelper.UpdateTrends(currentWiCapDevice, ref trendSamples, spo2Arrow, prArrow, etco2Arrow, respArrow, leftTrendLabel, rightTrendLabel, trendScrollBar.Value, false);
            WiCapUIHelper.UpdateCharts(currentWiCapDevice, spo2Chart, prChart, etco2Chart, respChart);
            UIHelper.UpdateWaveformScrollBarValues(currentWiCapDevice.dsn, waveformScrollBar, leftWaveformLabel, rightWaveformLabel, waveformScrollBarCounter, ref waveformScrollBarTouched, 1);

            // Passing false here and in the timer only reads the current scale. The scale button
            // makes the same call with true.
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWiCapDevice.co2WaveScale, 0, false);

            initH = this.Height;
            initW = this.Width;

            // The trends were already drawn above, so the next timed trend refresh happens three
            // ticks later instead of ten.
            trendTimer = 7;
            wicapPanelTimer.Enabled = true;
            wavesTimer.Enabled = true;

            jumperCount = 0;
            // Ticks every 250 ms and stops itself after its second tick.
            jumperTimer.Enabled = true;
        }

        private void jumperTimer_Tick(object sender, EventArgs e)
        {
            // First tick (count 0): scroll to 500 and increment the count. Second tick (count 1):
            // scroll back to the top and disable the timer.
            if (jumperCount > 0)
            {
                //jump to the top, to fix visual error of waveform not going all the way to the left initially
                trendsPanel.AutoScrollPosition = new Point(0, 0);
                jumperTimer.Enabled = false;
                return;
            }
            switch (jumperCount)
            {
                case 0:   //move it to the bottom first (have to do it with extra high value)
                    trendsPanel.AutoScrollPosition = new Point(0, 500);
                    break;
            }
            jumperCount++;
        }
        /// <summary>
        /// Updates WiCap-specific info (vitals) on the panel, along with shared functionality in LiveDataPanelControl
        /// </summary>
        private void wicapPanelTimer_Tick(object sender, EventArgs e)
        {
            // Set in the base class. Once set, this timer turns itself off for good.
            if (stopGraphThreads)
            {
                wicapPanelTimer.Enabled = false;
                return;
            }

            if (!CanFocus)//for some reason, the timer is still running after a dispose, but not after the WIFI device does a dispose..
            {
                return;
            }

            //setting these values based off what is in the currentWiCapDevice (gets set when a packet is processed)
            //either displaying "--" or the value depending on the packet type            
            UIHelper.UpdateDeviceIdAndColor(currentWiCapDevice, deviceIdLabel);
            batteryPictureBox.BackgroundImage = UIHelper.UpdateBatteryImage(currentWiCapDevice.battery, 707, 741, 780, 812);

            WiCapUIHelper.UpdateButtons(currentWiCapDevice, findButton, screenCalibrateButton, resetPasswordsButton, viewSnapshotsbutton, editButton, doneButton, enableUploadButton, viewNotesButton, viewImagesButton, serverInfoLabel, serverStatusLabel);
            UIHelper.UpdateLivePatientInfo(currentWiCapDevice, patientIdLabel, patientNameLabel);

            //set overall color of panel:
            state = currentWiCapDevice.color; //handles all states automatically including no data, cleared, communication error, sensor off... anything we have
            WiCapUIHelper.DisplayWiCapVitals(currentWiCapDevice, spo2Label, prLabel, etco2Label, respLabel, fico2Label);


            // At the designer's 1000 ms interval, this refreshes the trends every 10 s. The scroll
            // bar is updated first because UpdateTrends reads trendScrollBar.Value.
            trendTimer++;
            if (trendTimer >= 10)
            {
                trendTimer = 0;
                UIHelper.UpdateLiveTrendsScrollBar((int)currentWiCapDevice.dsn, trendScrollBar, ref trendScrollBarCounter, false);
                WiCapUIHelper.UpdateTrends(currentWiCapDevice, ref trendSamples, spo2Arrow, prArrow, etco2Arrow, respArrow, leftTrendLabel, rightTrendLabel, trendScrollBar.Value, false);
                WiCapUIHelper.UpdateCharts(currentWiCapDevice, spo2Chart, prChart, etco2Chart, respChart);
            }

            // On the first tick after a timeout, the panel switches to the historical view and
            // reloads the waveforms at the current scroll position, so the charts stay filled.
            if ( currentWiCapDevice.timedOut && updateWaves == true)
            {
                updateWaves = false;
                waveformScrollBarTouched = true;
                waveformScrollBar_ValueChanged(new object(), new EventArgs());
            }
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWiCapDevice.co2WaveScale, 0, false);

            waveTimer++;
            // Also every tenth tick. Skipped after a timeout so the frozen historical view is not
            // moved.
            if (waveTimer >= 10)
            {
                waveTimer = 0;
                if (!currentWiCapDevice.timedOut)
                {
                    if (waveformScrollBarCounter > 0)
                    {
                        waveformScrollBarCounter--;
                        if (waveformScrollBarCounter == 0)
                        {
                            waveformScrollBarTouched = false;
                        }
                    }
                    UIHelper.UpdateWaveformScrollBarValues(currentWiCapDevice.dsn, waveformScrollBar, leftWaveformLabel, rightWaveformLabel, waveformScrollBarCounter, ref waveformScrollBarTouched, 1);
                }
            }
        }

        private void waveformScrollBar_ValueChanged(object sender, EventArgs e)
        {
          
            // Value changes made while the flag is false cause no reload. A user drag sets the
            // flag first, because WinForms raises Scroll before it applies the new Value.
            if (waveformScrollBarTouched==true)
            {
                // Zeroing the X positions and moving each read index to its write index drops any
                // pending live points. Setting pointsToDraw to 1 makes the next wavesTimer tick
                // redraw from the draw buffers.
                currentWiCapDevice.plethCurrentX = 0;
                currentWiCapDevice.co2CurrentX = 0;

                currentWiCapDevice.plethR = currentWiCapDevice.plethW;
                currentWiCapDevice.co2R = currentWiCapDevice.co2W;

                plethHelper.pointsToDraw = 1;
                co2Helper.pointsToDraw = 1;

                currentWiCapDevice.GetHistoricalWaveforms(waveformScrollBar.Value, false, true);
           
                long x = (long)currentWiCapDevice.dsn - (long)waveformScrollBar.Value; //this is left side of waveform.  waveformScrollBar.Value is distance from right edge

                // Example: dsn 1000 and Value 30 give x = 970, so the left label is built from 975
                // and the right label from 970.
                leftWaveformLabel.Text = UIHelper.UpdateWaveformLabel((int)x+5, false);
               
                rightWaveformLabel.Text = UIHelper.UpdateWaveformLabel((int)currentWiCapDevice.dsn - waveformScrollBar.Value, false);
            }
          
        }


        private void waveformScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Restarting waveTimer delays the next scroll bar refresh by a full ten ticks, so the
            // position the user chose is not overwritten at once.
            waveTimer = 0;
            waveformScrollBarCounter = 2;
            waveformScrollBarTouched = true;           
        }

        private void wavesTimer_Tick(object sender, EventArgs e)
        {
            try { 
            if (stopGraphThreads)
            {
                wavesTimer.Enabled = false;
                return;
            }

            // Pausing skips drawing but keeps the timer running. Stopping disables it.
            if (pauseGraphThreads)
            {
                return;
            }

            // Live points are pulled only in live mode. The draw calls below run in both modes, so
            // historical data loaded by waveformScrollBar_ValueChanged is also drawn.
            if (waveformScrollBarTouched == false)
            {
                // The numbers 375/75 and 500/100 are the same as in the helper constructors. Keep
                // all three places in step with the chart axes.
                UIHelper.HandleWaveformHelperUpdates(ref plethHelper, currentWiCapDevice.plethCurrentX, ref currentWiCapDevice.plethLastX, 375, 75);
                UIHelper.UpdateWaveformPointsForDraw(0, currentWiCapDevice.plethCircleBuffer, currentWiCapDevice.plethDrawBuffer, ref currentWiCapDevice.plethCurrentY, ref currentWiCapDevice.plethLastY, ref currentWiCapDevice.plethCurrentX, ref currentWiCapDevice.plethR, currentWiCapDevice.plethW, currentWiCapDevice.co2WaveScale, 2, (int)plethHelper.pointsToDraw, 0, 0);

                UIHelper.HandleWaveformHelperUpdates(ref co2Helper, currentWiCapDevice.co2CurrentX, ref currentWiCapDevice.co2LastX, 500, 100);
                UIHelper.UpdateWaveformPointsForDraw(0, currentWiCapDevice.co2CircleBuffer, currentWiCapDevice.co2DrawBuffer, ref currentWiCapDevice.co2CurrentY, ref currentWiCapDevice.co2LastY, ref currentWiCapDevice.co2CurrentX, ref currentWiCapDevice.co2R, currentWiCapDevice.co2W, currentWiCapDevice.co2WaveScale, 1, (int)co2Helper.pointsToDraw, 0, 0);
            }
                if (plethHelper.pointsToDraw > 0)
                {
                    UIHelper.DrawPleth(plethChart, currentWiCapDevice.plethDrawBuffer, currentWiCapDevice.plethCurrentX, 1.5f);
                }
                if (co2Helper.pointsToDraw != 0)
                {
                    UIHelper.DrawCo2(co2Chart, currentWiCapDevice.co2DrawBuffer, currentWiCapDevice.co2CurrentX, .25f);
                }
            }
            catch
            {
            }
           
           
        }

        /// <summary>
        /// Wired to a double-click on any of the four trend charts. It marks the trends for
        /// rereading from disk, and the next one-second tick (trendTimer reaching 10) refreshes
        /// them.
        /// </summary>
        private void ReloadTrends(object sender, MouseEventArgs e)
        {
            currentWiCapDevice.needsTrendsReadFromDisk = true;
            trendTimer = 9;
        }
        private void trendScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Redraws right away, and resetting trendTimer makes the next timed refresh wait a
            // full ten ticks.
            trendTimer = 0;
            trendScrollBarCounter = 2;
            WiCapUIHelper.UpdateTrends(currentWiCapDevice, ref trendSamples, spo2Arrow, prArrow, etco2Arrow, respArrow, leftTrendLabel, rightTrendLabel, trendScrollBar.Value, false);
            WiCapUIHelper.UpdateCharts(currentWiCapDevice, spo2Chart, prChart, etco2Chart, respChart);
        }

        


        #region buttons

        private void wicapPrintButton_Click(object sender, EventArgs e)
        {
            // Passes the current waveform scroll offset along with the device.
            WiCapUIHelper.LivePrintButtonClicked(currentWiCapDevice, waveformScrollBar.Value);
        }

        private void wicapFindButton_Click(object sender, EventArgs e)
        {
            WiCapUIHelper.FindButtonClicked(currentWiCapDevice, findButton);
        }

        private void viewSnapshotsbutton_Click(object sender, EventArgs e)
        {
            WiCapUIHelper.ViewSnapshotsButtonClicked(currentWiCapDevice);
        }

        private void co2ScaleButton_Click(object sender, EventArgs e)
        {   
                  
            // Passing true here, unlike the read-only calls elsewhere, changes co2WaveScale.
            co2ScaleLabel.Text = UIHelper.UpdateCO2ScaleLabel(ref currentWiCapDevice.co2WaveScale, 0, true);
            // After a timeout no live drawing happens, so the history is reloaded to show the
            // waveform at the new scale.
            if (currentWiCapDevice.timedOut == true)
            {
                waveformScrollBarTouched = true;
                waveformScrollBar_ValueChanged(new object(), new EventArgs());
            }
            
        }

        private void wicapScreenCalibrateButton_Click(object sender, EventArgs e)
        {
            // A logged-in user only has the auto-logout timestamp refreshed. Otherwise an
            // admin-level LogIn is required, and the action runs only on LOGIN_SUCCESS.
            if (Users.INSTANCE.loggedIn == true)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                WiCapUIHelper.ScreenCalibrateButtonClicked(currentWiCapDevice, screenCalibrateButton);
            }
            else if (Users.INSTANCE.LogIn(Users.ADMIN_LEVEL) == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                WiCapUIHelper.ScreenCalibrateButtonClicked(currentWiCapDevice, screenCalibrateButton);
            }
        }

        private void wicapResetPasswordsButton_Click(object sender, EventArgs e)
        {
            // Uses the same login gate as screen calibration.
            if (Users.INSTANCE.loggedIn == true)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                WiCapUIHelper.PasswordResetButtonClicked(currentWiCapDevice, resetPasswordsButton);
            }
            else if (Users.INSTANCE.LogIn(Users.ADMIN_LEVEL) == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                WiCapUIHelper.PasswordResetButtonClicked(currentWiCapDevice, resetPasswordsButton);
            }
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            UIHelper.EditButtonClicked(currentWiCapDevice, editButton);
        }

        private void enableUploadButton_Click(object sender, EventArgs e)
        {
            // Flips the connection's upload flag directly, with no login check.
            currentWiCapDevice.tcpClientConnection.uploadDataEnabled = !currentWiCapDevice.tcpClientConnection.uploadDataEnabled;
        }

        private void doneButton_Click(object sender, EventArgs e)
        {
            UIHelper.DoneButtonClicked(currentWiCapDevice, doneButton);
        }

        private void viewImagesButton_Click(object sender, EventArgs e)
        {
            UIHelper.ViewImagesButtonClicked(currentWiCapDevice);
        }

        private void viewNotesButton_Click(object sender, EventArgs e)
        {
            UIHelper.NotesButtonClicked(currentWiCapDevice);
        }

        private void wicapGroupsButton_Click(object sender, EventArgs e)
        {
            UIHelper.GroupsButtonClicked(currentWiCapDevice);
        }
        #endregion       
    }
}
