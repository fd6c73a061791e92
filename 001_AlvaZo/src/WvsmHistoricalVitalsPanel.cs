/*
 * Shows a device's historical vital-sign readings both as a scrolling table of trend-row controls
 * and as a ten-series line chart. A refresh asks the device to read historical points from the
 * data file at the chosen interval, then UpdateHPointTable rebuilds the rows and calls
 * UpdateHistoricalChart to refill every series. The checkboxes decide which series are drawn and
 * which values set the Y-axis range, and CheckMinMax folds in only checked, valid readings. A 250
 * ms timer moves a highlight strip on the X axis to the row index held in the static selectedRow.
 * Resizing empties the table, and a second timer puts the same rows back once resizing has paused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;

namespace AlvaZo
{
    partial class WvsmHistoricalVitalsPanel : LiveDataPanelControl
    {
        /// <summary>
        /// Device whose historicalPoints are displayed and whose co2Units and miniCapSupported
        /// settings this panel reads and writes.
        /// </summary>
        private WvsmDevice currentWvsmDevice;
        private string dataFilePath;
        /// <summary>
        /// Row controls built by UpdateHPointTable and kept here so resizeTimer_Tick can re-add the
        /// same instances without rebuilding them from the data.
        /// </summary>
        private List<WvsmHistoricalTrendRow> rows;

        /// <summary>
        /// Seconds between trend points passed to ReadHistoricalDataPoints; the default of 300
        /// matches index 2 ("5 Minutes"), which Load selects.
        /// </summary>
        private uint readingInterval = 300;
        /// <summary>
        /// Static, so it is shared by every instance and can be set from outside this class;
        /// stripLineTimer_Tick uses it as the strip line offset, and -1 means no row is selected.
        /// </summary>
        static internal int selectedRow = -1;

        /// <summary>
        /// Last selectedRow applied to the strip line, so the tick only repositions the strip when
        /// the selection changes.
        /// </summary>
        internal int prevRow = -1;
        /// <summary>
        /// Number of resizeTimer ticks since the most recent Resize event; reset to 0 on each
        /// resize.
        /// </summary>
        private byte resizeCounter = 0;

        /// <summary>
        /// Creates the panel for the given device and data file path
        /// </summary>
        internal WvsmHistoricalVitalsPanel(WvsmDevice device, string dataPathIn)
        {
            // Must run first, since it creates every control and timer that the rest of the class
            // touches.
            InitializeComponent();
            Dock = DockStyle.Fill;
            currentWvsmDevice = device;
            dataFilePath = dataPathIn;
        }

        private void WvsmHistoricalVitalsPanel_Load(object sender, EventArgs e)
        {
            // Without MiniCap support the CO2 unit picker is hidden and the EtCO2, FiCO2 and Resp
            // columns are dropped, shrinking the header grid from 10 columns to 7. Their boxes are
            // unchecked first, so those series stay disabled and never count toward the Y-axis
            // range.
            if (currentWvsmDevice.miniCapSupported)
            {
                // Unit code 0 corresponds to "mmHg", the first co2Box item and its designer
                // default text.
                currentWvsmDevice.co2Units = 0;
            }
            else
            {
                co2Box.Visible = false;
                co2UnitsTitle.Visible = false;

                columnHeaders.ColumnCount = 7;

                etco2Box.Checked = false;
                columnHeaders.Controls.Remove(etco2Box);
                columnHeaders.Controls.Remove(etco2Unit);
                columnHeaders.Controls.Remove(etco2Color);

                fico2Box.Checked = false;
                columnHeaders.Controls.Remove(fico2Box);
                columnHeaders.Controls.Remove(fico2Unit);
                columnHeaders.Controls.Remove(fico2Color);

                respBox.Checked = false;
                columnHeaders.Controls.Remove(respBox);
                columnHeaders.Controls.Remove(respUnit);
                columnHeaders.Controls.Remove(respColor);
            }

            // Changing SelectedIndex from its unset value raises
            // trendFrequency_SelectedIndexChanged, which sets readingInterval to 300 and performs
            // the first refresh, so the panel loads its data here.
            trendFrequency.SelectedIndex = 2;
            stripLineTimer.Enabled = true;
        }

        private void WvsmHistoricalVitalsPanel_Resize(object sender, EventArgs e)
        {
            // Rows are taken out of the table while resizing continues; they stay alive in rows
            // and are re-added later by resizeTimer_Tick. Resetting the counter makes every
            // further resize restart the wait.
            trendRowTable.Controls.Clear();
            resizeTimer.Enabled = true;
            resizeCounter = 0;
        }

        private void resizeTimer_Tick(object sender, EventArgs e)
        {
            // With the 125 ms interval, the ticks at counts 0 to 3 only increment the counter, so
            // rows return on the fifth tick, about 625 ms after the last resize. AutoScroll is
            // turned off while adding and then restored.
            if (resizeCounter >= 4)
            {
                trendRowTable.AutoScroll = false;
                trendRowTable.Controls.AddRange(rows.ToArray());
                trendRowTable.AutoScroll = true;
                resizeTimer.Enabled = false;
            }
            resizeCounter++;
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            // Re-reads the points from the file at the current interval. The chart is then
            // returned to its collapsed 155 px height, undoing any expansion made with the
            // splitter double-click.
            currentWvsmDevice.ReadHistoricalDataPoints(dataFilePath, readingInterval);

            historicalChart.Height = 155;

            UpdateHPointTable();
        }

        private void includeAllButton_Click(object sender, EventArgs e)
        {
            CheckAllBoxes(true);
        }

        private void clearAllButton_Click(object sender, EventArgs e)
        {
            CheckAllBoxes(false);
        }

        /// <summary>
        /// The list index is used directly as the unit code: 0 is mmHg, 1 is Percent and 2 is kPa,
        /// which matches the labels UpdateHPointTable writes. An index of -1 leaves the code
        /// unchanged. The data is then re-read and redrawn.
        /// </summary>
        private void co2Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (co2Box.SelectedIndex)
            {
                case 0:
                    currentWvsmDevice.co2Units = 0;
                    break;
                case 1:
                    currentWvsmDevice.co2Units = 1;
                    break;
                case 2:
                    currentWvsmDevice.co2Units = 2;
                    break;
            }
            refreshButton_Click(sender, e);
        }

        /// <summary>
        /// Each entry maps to its label in seconds, for example index 3 ("10 Minutes") gives 600.
        /// The refresh then re-reads the data at that spacing.
        /// </summary>
        private void trendFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (trendFrequency.SelectedIndex)
            {
                case 0:
                    readingInterval = 30;
                    break;
                case 1:
                    readingInterval = 60;
                    break;
                case 2:
                    readingInterval = 300;
                    break;
                case 3:
                    readingInterval = 600;
                    break;
                case 4:
                    readingInterval = 900;
                    break;
                case 5:
                    readingInterval = 1800;
                    break;
            }
            refreshButton_Click(sender, e);
        }

        /// <summary>
        /// Shared by all nine checkboxes; only the chart is redrawn, and the table rows are left as
        /// they are.
        /// </summary>
        private void boxCheckedChanged(object sender, EventArgs e)
        {
            UpdateHistoricalChart();
        }

        /// <summary>
        /// Updates the table of H-Point values with the most recent values
        /// </summary>
        private void UpdateHPointTable()
        {
            // The temperature header follows the global metric setting rather than any per-device
            // value.
            chUnit.Text = GlobalSettings.settings.metricMode ? "°C" : "°F";

            // Any unit code other than 1 or 2 falls back to the mmHg labels.
            switch (currentWvsmDevice.co2Units)
            {
                case 0:
                default:
                    etco2Unit.Text = "mmHg";
                    fico2Unit.Text = "mmHg";
                    break;
                case 1:
                    etco2Unit.Text = "%";
                    fico2Unit.Text = "%";
                    break;
                case 2:
                    etco2Unit.Text = "kPa";
                    fico2Unit.Text = "kPa";
                    break;
            }

            // The table is rebuilt from scratch with one row per point plus one extra row for the
            // 15 px spacer added after the loop.
            trendRowTable.AutoScroll = false;
            trendRowTable.Controls.Clear();
            trendRowTable.RowStyles.Clear();
            trendRowTable.RowCount = currentWvsmDevice.historicalPoints.Count + 1;

            if (rows == null)
            {
                rows = new List<WvsmHistoricalTrendRow>();
            }
            // Controls.Clear removes controls without disposing them, so the previous row controls
            // are disposed here before the list is emptied.
            foreach (WvsmHistoricalTrendRow oldRow in rows)
            {
                oldRow.Dispose();
            }
            rows.Clear();

            // Walks historicalPoints from the last entry to the first. The number given to each
            // row is Count - i, so with 3 points the entries at i = 2, 1, 0 get 1, 2, 3.
            for (int i = currentWvsmDevice.historicalPoints.Count - 1, j = 0; i >= 0; i--, j++)
            {
                trendRowTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                WvsmHistoricalDataPoint hPoint = currentWvsmDevice.historicalPoints[i];
                WvsmHistoricalTrendRow updatedRow = new WvsmHistoricalTrendRow(hPoint,
                    currentWvsmDevice.miniCapSupported,
                    currentWvsmDevice.historicalPoints.Count - i);
                rows.Add(updatedRow);
            }
            // A single AddRange puts the rows into successive cells of the one-column table, in
            // the order they were created.
            trendRowTable.Controls.AddRange(rows.ToArray());
            trendRowTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 15));
            trendRowTable.AutoScroll = true;
            UpdateHistoricalChart();
        }

        /// <summary>
        /// Updates the charting to graph currentWvsmDevice.HistoricalData
        /// </summary>
        private void UpdateHistoricalChart()
        {
            // Any exception raised while the chart is rebuilt is caught and discarded by the empty
            // catch at the end.
            try
            {
                historicalChart.Update();

                // Every series is emptied so its points line up one-to-one with the current
                // historicalPoints list.
                historicalChart.Series["SpO2"].Points.Clear();
                historicalChart.Series["HR/PR"].Points.Clear();
                historicalChart.Series["BP Sys"].Points.Clear();
                historicalChart.Series["BP Dia"].Points.Clear();
                historicalChart.Series["Manual Resp"].Points.Clear();
                historicalChart.Series["Temp"].Points.Clear();
                historicalChart.Series["GCS"].Points.Clear();
                historicalChart.Series["EtCO2"].Points.Clear();
                historicalChart.Series["FiCO2"].Points.Clear();
                historicalChart.Series["Resp"].Points.Clear();

                WvsmHistoricalDataPoint hPoint;
                float maximumValue = Single.MinValue;
                float minimumValue = Single.MaxValue;

                // Uses the same last-to-first order as the table, so the nth point on every series
                // belongs to the nth table row.
                for (int i = currentWvsmDevice.historicalPoints.Count - 1; i >= 0; i--)
                {
                    hPoint = currentWvsmDevice.historicalPoints[i];
                    // Folds this point's checked, valid values into the running range before its
                    // values are plotted.
                    CheckMinMax(ref maximumValue, ref minimumValue, hPoint, currentWvsmDevice.miniCapSupported);
                    historicalChart.Series["SpO2"].Points.AddY(hPoint.spo2);
                    historicalChart.Series["HR/PR"].Points.AddY(hPoint.pr);
                    historicalChart.Series["BP Sys"].Points.AddY(hPoint.bpSys);
                    historicalChart.Series["BP Dia"].Points.AddY(hPoint.bpDia);
                    historicalChart.Series["Manual Resp"].Points.AddY(hPoint.manualResp);
                    historicalChart.Series["Temp"].Points.AddY(hPoint.temp);
                    // GCS is plotted as the sum of its three components, matching the sum
                    // CheckMinMax uses.
                    historicalChart.Series["GCS"].Points.AddY(hPoint.gcsE + hPoint.gcsV + hPoint.gcsM);
                    historicalChart.Series["EtCO2"].Points.AddY(hPoint.etco2);
                    historicalChart.Series["FiCO2"].Points.AddY(hPoint.fico2);
                    historicalChart.Series["Resp"].Points.AddY(hPoint.resp);

                    // A point is marked empty when its valid flag converts to false, meaning zero.
                    // With the series' EmptyPointValue=Zero property set in the designer, such
                    // points are drawn as zero rather than at their stored value.
                    historicalChart.Series["SpO2"].Points[historicalChart.Series["SpO2"].Points.Count - 1].IsEmpty
                        = !Convert.ToBoolean(hPoint.spo2Valid);
                    historicalChart.Series["HR/PR"].Points[historicalChart.Series["HR/PR"].Points.Count - 1].IsEmpty
                        = !Convert.ToBoolean(hPoint.prValid);
                    historicalChart.Series["BP Sys"].Points[historicalChart.Series["BP Sys"].Points.Count - 1].IsEmpty
                        = !Convert.ToBoolean(hPoint.bpValid);
                    historicalChart.Series["BP Dia"].Points[historicalChart.Series["BP Dia"].Points.Count - 1].IsEmpty
                        = !Convert.ToBoolean(hPoint.bpValid);
                    historicalChart.Series["Manual Resp"].Points[historicalChart.Series["Manual Resp"].Points.Count - 1].IsEmpty
                        = !Convert.ToBoolean(hPoint.manualRespValid);
                    historicalChart.Series["Temp"].Points[historicalChart.Series["Temp"].Points.Count - 1].IsEmpty
                        = !Convert.ToBoolean(hPoint.tempValid);
                    historicalChart.Series["GCS"].Points[historicalChart.Series["GCS"].Points.Count - 1].IsEmpty
                        = !Convert.ToBoolean(hPoint.gcsValid);
                    historicalChart.Series["EtCO2"].Points[historicalChart.Series["EtCO2"].Points.Count - 1].IsEmpty
                        = !Convert.ToBoolean(hPoint.etco2Valid);
                    historicalChart.Series["FiCO2"].Points[historicalChart.Series["FiCO2"].Points.Count - 1].IsEmpty
                        = !Convert.ToBoolean(hPoint.fico2Valid);
                    historicalChart.Series["Resp"].Points[historicalChart.Series["Resp"].Points.Count - 1].IsEmpty
                        = !Convert.ToBoolean(hPoint.respValid);
                }

                // If both sentinels are untouched, no checked series had a valid value, or there
                // were no points at all, so every series is hidden.
                if (maximumValue == Single.MinValue && minimumValue == Single.MaxValue)
                {
                    historicalChart.Series["SpO2"].Enabled = false;
                    historicalChart.Series["HR/PR"].Enabled = false;
                    historicalChart.Series["BP Sys"].Enabled = false;
                    historicalChart.Series["BP Dia"].Enabled = false;
                    historicalChart.Series["Manual Resp"].Enabled = false;
                    historicalChart.Series["Temp"].Enabled = false;
                    historicalChart.Series["GCS"].Enabled = false;
                    historicalChart.Series["EtCO2"].Enabled = false;
                    historicalChart.Series["FiCO2"].Enabled = false;
                    historicalChart.Series["Resp"].Enabled = false;
                }
                else
                {
                    // Otherwise each series follows its checkbox, and both BP lines follow the
                    // single NIBP box.
                    historicalChart.Series["SpO2"].Enabled = spo2Box.Checked;
                    historicalChart.Series["HR/PR"].Enabled = prBox.Checked;
                    historicalChart.Series["BP Sys"].Enabled = bpBox.Checked;
                    historicalChart.Series["BP Dia"].Enabled = bpBox.Checked;
                    historicalChart.Series["Manual Resp"].Enabled = manualRespBox.Checked;
                    historicalChart.Series["Temp"].Enabled = tempBox.Checked;
                    historicalChart.Series["GCS"].Enabled = gcsBox.Checked;
                    historicalChart.Series["EtCO2"].Enabled = etco2Box.Checked;
                    historicalChart.Series["FiCO2"].Enabled = fico2Box.Checked;
                    historicalChart.Series["Resp"].Enabled = respBox.Checked;
                }

                // Adds 5 units of margin on each side; for example, valid values from 36.5 to 98
                // give an axis of 31.5 to 103. If no value was found, the axis falls back to 0 to
                // 256.
                historicalChart.ChartAreas["Trend"].AxisY.Maximum = maximumValue == Single.MinValue ? 256 : maximumValue + 5;
                historicalChart.ChartAreas["Trend"].AxisY.Minimum = minimumValue == Single.MaxValue ? 0 : minimumValue - 5;
            }
            catch
            {
                //Do nothing
            }
        }

        /// <summary>
        /// Checks all checkboxes to a single state
        /// </summary>
        /// <param name="status">true or false</param>
        private void CheckAllBoxes(bool status)
        {
            // Each assignment that actually changes a box raises boxCheckedChanged, so the chart
            // may be redrawn once per changed box.
            spo2Box.Checked = status;
            prBox.Checked = status;
            bpBox.Checked = status;
            manualRespBox.Checked = status;
            tempBox.Checked = status;
            gcsBox.Checked = status;
            // The CO2 boxes are only touched when MiniCap is supported, so boxes unchecked and
            // removed in Load stay unchecked.
            if (currentWvsmDevice.miniCapSupported)
            {
                etco2Box.Checked = status;
                fico2Box.Checked = status;
                respBox.Checked = status;
            }
        }

        /// <summary>
        /// Checks parameters in the H-Point against current maximum and minimum values
        /// and returns the highest and lowest values.
        /// </summary>
        /// <param name="currentMax">The current maximum value to check against</param>
        /// <param name="currentMin">The current minimum value to check against</param>
        /// <param name="checkMiniCap">Boolean indicating if the function should check MiniCap values</param>
        private void CheckMinMax(ref float currentMax, ref float currentMin, WvsmHistoricalDataPoint hPoint, bool checkMiniCap)
        {
            // A value widens the range only when its box is checked and its valid flag equals
            // exactly 1. Systolic and diastolic BP are both governed by bpBox.
            if (spo2Box.Checked && hPoint.spo2Valid == 1)
            {
                if (hPoint.spo2 > currentMax)
                {
                    currentMax = hPoint.spo2;
                }
                if (hPoint.spo2 < currentMin)
                {
                    currentMin = hPoint.spo2;
                }
            }
            if (prBox.Checked && hPoint.prValid == 1)
            {
                if (hPoint.pr > currentMax)
                {
                    currentMax = hPoint.pr;
                }
                if (hPoint.pr < currentMin)
                {
                    currentMin = hPoint.pr;
                }
            }
            if (bpBox.Checked && hPoint.bpValid == 1)
            {
                if (hPoint.bpSys > currentMax)
                {
                    currentMax = hPoint.bpSys;
                }
                if (hPoint.bpSys < currentMin)
                {
                    currentMin = hPoint.bpSys;
                }
            }
            if (bpBox.Checked && hPoint.bpValid == 1)
            {
                if (hPoint.bpDia > currentMax)
                {
                    currentMax = hPoint.bpDia;
                }
                if (hPoint.bpDia < currentMin)
                {
                    currentMin = hPoint.bpDia;
                }
            }
            if (manualRespBox.Checked && hPoint.manualRespValid == 1)
            {
                if (hPoint.manualResp > currentMax)
                {
                    currentMax = hPoint.manualResp;
                }
                if (hPoint.manualResp < currentMin)
                {
                    currentMin = hPoint.manualResp;
                }
            }
            if (tempBox.Checked && hPoint.tempValid == 1)
            {
                if (hPoint.temp > currentMax)
                {
                    currentMax = hPoint.temp;
                }
                if (hPoint.temp < currentMin)
                {
                    currentMin = hPoint.temp;
                }
            }
            if (gcsBox.Checked && hPoint.gcsValid == 1)
            {
                if (hPoint.gcsE + hPoint.gcsV + hPoint.gcsM > currentMax)
                {
                    currentMax = hPoint.gcsE + hPoint.gcsV + hPoint.gcsM;
                }
                if (hPoint.gcsE + hPoint.gcsV + hPoint.gcsM < currentMin)
                {
                    currentMin = hPoint.gcsE + hPoint.gcsV + hPoint.gcsM;
                }
            }
            // The EtCO2, FiCO2 and Resp values are only considered when MiniCap data is expected.
            if (checkMiniCap)
            {
                if (etco2Box.Checked && hPoint.etco2Valid == 1)
                {
                    if (hPoint.etco2 > currentMax)
                    {
                        currentMax = hPoint.etco2;
                    }
                    if (hPoint.etco2 < currentMin)
                    {
                        currentMin = hPoint.etco2;
                    }
                }
                if (fico2Box.Checked && hPoint.fico2Valid == 1)
                {
                    if (hPoint.fico2 > currentMax)
                    {
                        currentMax = hPoint.fico2;
                    }
                    if (hPoint.fico2 < currentMin)
                    {
                        currentMin = hPoint.fico2;
                    }
                }
                if (respBox.Checked && hPoint.respValid == 1)
                {
                    if (hPoint.resp > currentMax)
                    {
                        currentMax = hPoint.resp;
                    }
                    if (hPoint.resp < currentMin)
                    {
                        currentMin = hPoint.resp;
                    }
                }
            }
        }

        private void splitter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Switches the bottom-docked chart between its collapsed 155 px and the full parent
            // height minus 5 px, which is the splitter's thickness, so the trend table above
            // shrinks to nothing.
            historicalChart.Height = historicalChart.Height == 155
                ? historicalChart.Parent.Height - 5
                : 155;
        }

        private void stripLineTimer_Tick(object sender, EventArgs e)
        {
            // The single highlight strip is created on the first tick and reused afterwards. Its
            // offset of -1 places it before the axis minimum of 0 until a row is chosen.
            if (historicalChart.ChartAreas["Trend"].AxisX.StripLines.Count == 0)
            {
                StripLine stripLine = new StripLine();
                stripLine.StripWidth = 1;
                stripLine.IntervalOffset = -1;
                stripLine.BackColor = UIHelper.ValmetraGreen;
                historicalChart.ChartAreas["Trend"].AxisX.StripLines.Add(stripLine);
            }

            // Repositions the strip when the selection changes, and on every tick while no row is
            // selected.
            if (prevRow != selectedRow || selectedRow == -1)
            {
                prevRow = selectedRow;

                float width;

                // The strip grows wider as the X axis covers more points so it stays visible; for
                // example, an axis maximum of 45 falls in the 40 to 60 band and gives a width of
                // 0.45.
                if (historicalChart.ChartAreas["Trend"].AxisX.Maximum < 20)
                {
                    width = 0.1f;
                }
                else if (historicalChart.ChartAreas["Trend"].AxisX.Maximum >= 20
                    && historicalChart.ChartAreas["Trend"].AxisX.Maximum < 30)
                {
                    width = 0.2f;
                }
                else if (historicalChart.ChartAreas["Trend"].AxisX.Maximum >= 30
                    && historicalChart.ChartAreas["Trend"].AxisX.Maximum < 40)
                {
                    width = 0.3f;
                }
                else if (historicalChart.ChartAreas["Trend"].AxisX.Maximum >= 40
                    && historicalChart.ChartAreas["Trend"].AxisX.Maximum < 60)
                {
                    width = 0.45f;
                }
                else if (historicalChart.ChartAreas["Trend"].AxisX.Maximum >= 60
                    && historicalChart.ChartAreas["Trend"].AxisX.Maximum < 80)
                {
                    width = 0.55f;
                }
                else
                {
                    width = 0.75f;
                }

                // The strip starts at the selected row index; with -1 it sits below the axis
                // minimum of 0.
                historicalChart.ChartAreas["Trend"].AxisX.StripLines[0].IntervalOffset = selectedRow;
                historicalChart.ChartAreas["Trend"].AxisX.StripLines[0].StripWidth = width;
            }
        }
    }
}
