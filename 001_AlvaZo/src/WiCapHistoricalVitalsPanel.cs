/*
 * Shows a WiCap device's stored trend points in two views: a scrolling table of row controls and a
 * five-series line chart. A refresh, from the button or a change of trend frequency, asks the
 * device to read points from the data file at the chosen interval. It then rebuilds both views
 * from the device's historicalPoints list, starting from the list's last element. The five
 * checkboxes decide which series are shown and which values set the Y-axis range. Two timers run
 * alongside: one re-adds the rows after a resize, and the other polls the static selectedRow to
 * move a highlight strip on the chart's X axis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AlvaZo
{
    partial class WiCapHistoricalVitalsPanel : LiveDataPanelControl
    {
        /// <summary>
        /// Read by stripLineTimer_Tick as the X position of the highlight strip; -1 means no row is
        /// selected. Because it is static, one value is shared by every instance of this panel.
        /// </summary>
        internal static int selectedRow = -1;

        // Declare GUI Layout Components
        private TableLayoutPanel mainLayout;
        private Button refreshButton;
        private ComboBox trendFrequency;
        private Label trendFrequencyLabel;
        private Timer resizeTimer;
        private Panel mainPanel;
        private TableLayoutPanel trendRowTable;
        private Splitter splitter;
        private Chart historicalChart;
        /// <summary>
        /// Holds seconds that match the text of the trend frequency item, for example "5 Minutes"
        /// gives 300. The value is passed to ReadHistoricalDataPoints on each refresh. It starts at
        /// 300 to agree with the default index that Load selects.
        /// </summary>
        private uint readingInterval = 300;

        // variable to track datapath of Historical Trend File
        string dataFilePath;

        // current WiCap Device
        private WiCapDevice currentWiCapDevice;

        /// <summary>
        /// InitializeComponent must run before anything touches the designer controls. Docking to
        /// Fill makes the panel take up its whole host.
        /// </summary>
        internal WiCapHistoricalVitalsPanel(WiCapDevice device, string dataPathIn) : base()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            currentWiCapDevice = device;
            dataFilePath = dataPathIn;
        }



        // Table to represent the HPoints
        private TableLayoutPanel columnHeaders;
        private CheckBox etco2Box;
        private Panel respColor;
        private Panel fico2Color;
        private Panel etco2Color;
        private Label prUnit;
        private Label respUnit;
        private Label fico2Unit;
        private Label etco2Unit;
        private CheckBox prBox;
        private CheckBox spo2Box;
        private Label spo2Unit;
        private CheckBox fico2Box;
        private CheckBox respBox;
        private Panel emptyTimePanel;

        // Rows in the History Table
        private List<WiCapHistoricalTrendRow> rows;
        /// <summary>
        /// Counts resizeTimer ticks since the last resize. Both resizing and the tick handler use
        /// it to delay putting the rows back.
        /// </summary>
        private byte resizeCounter = 0; // counter to prevent panel resize before sizing

        /// <summary>
        /// Changing SelectedIndex from its initial -1 to 2 raises SelectedIndexChanged. That sets
        /// readingInterval to 300 and runs the first refresh, so the table and chart are filled
        /// here on load.
        /// </summary>
        private void WiCapHistoricalVitalsPanel_Load(object sender, EventArgs e)
        {
            trendFrequency.SelectedIndex = 2;                                   // set default reading interval to 5 minutes
            stripLineTimer.Enabled = true;                                      // enable timer to update the stripLine on the x axis
        }

        /// <summary>
        /// Empties the table right away and restarts the delay. Each new resize event sets the
        /// counter back to 0, so during a drag the rows stay out until resizing stops.
        /// </summary>
        private void WvsmHistoricalVitalsPanel_Resize(object sender, EventArgs e)
        {
            trendRowTable.Controls.Clear();                                     // clear the trend Row Table Controls
            resizeTimer.Enabled = true;                                         // enable the resizeTimer for Delay
            resizeCounter = 0;                                                  // reset the resizeCounter
        }

        /// <summary>
        /// The timer ticks every 125 ms, and the counter goes 1, 2, 3, 4 on the first four ticks.
        /// On the fifth tick, about 625 ms after the last resize, the rows are added back and the
        /// timer stops.
        /// </summary>
        private void resizeTimer_Tick(object sender, EventArgs e)
        {
            if (resizeCounter >= 4)                                             // if counter is at 4 wait finished
            {
                // AutoScroll is turned off while the rows are added and turned back on afterwards.
                // UpdateHPointTable does the same thing for the same reason.
                trendRowTable.AutoScroll = false;                               // turn off autoScroll
                trendRowTable.Controls.AddRange(rows.ToArray());                // add the controls to the Table
                trendRowTable.AutoScroll = true;                                // turn autoScroll back on
                resizeTimer.Enabled = false;                                    // disable timer
            }
            resizeCounter++;                                                    // increment the resizeCounter
        }

        /// <summary>
        /// Order matters: the device must reload historicalPoints before the table and chart are
        /// rebuilt from that list. The chart height goes back to 155, the collapsed size that the
        /// splitter double-click toggles from.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            currentWiCapDevice.ReadHistoricalDataPoints(dataFilePath, readingInterval);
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
        /// Maps the index of each combo item to its seconds. An index outside 0–5 keeps the old
        /// interval. Every change, including the default set on load, triggers a full refresh.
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
        /// One handler is shared by all five checkboxes. A change to any of them rebuilds the
        /// chart, so the series visibility and the Y-axis range follow the new selection.
        /// </summary>
        private void boxCheckedChanged(object sender, EventArgs e)
        {
            UpdateHistoricalChart();
        }

        /// <summary>
        /// Rebuilds the table with one row control per historical point. It walks the list
        /// backwards, so the last element becomes the first row. Each row gets a number counted
        /// from 1. For example, with 3 points, i = 2, 1, 0 give row numbers 1, 2, 3. When it
        /// finishes it calls UpdateHistoricalChart so the chart matches the table.
        /// </summary>
        private void UpdateHPointTable()
        {
            trendRowTable.AutoScroll = false;                                   // turn autoscroll off to prevent odd size problems
            trendRowTable.Controls.Clear();                                     // clear table controls
            trendRowTable.RowStyles.Clear();                                    // clear row styles
            // The extra row leaves room for the fixed 15-pixel padding row added after the data
            // rows.
            trendRowTable.RowCount = currentWiCapDevice.historicalPoints.Count + 1;
            if (rows == null)                                                   // if rows is empty create row list
            {
                rows = new List<WiCapHistoricalTrendRow>();
            }
            // Controls.Clear only removes the old rows from the table and does not dispose them.
            // They are disposed here before the list is emptied.
            foreach (WiCapHistoricalTrendRow oldRow in rows)
            {
                oldRow.Dispose();
            }

            rows.Clear();                                                       // clear all rows

            WiCapHistoricalDataPoint hPoint;
            WiCapHistoricalTrendRow r;

            for (int i = currentWiCapDevice.historicalPoints.Count -1, c = 0; i >= 0; i-- , c++)                 // iterate over history points create table row for each Data Point
            {
                trendRowTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));   // add autoSize row Style for the TableLayoutPanel              

                hPoint = currentWiCapDevice.historicalPoints[i];
                r = new WiCapHistoricalTrendRow(hPoint, currentWiCapDevice.historicalPoints.Count - i);

                rows.Add(r);
            }

            trendRowTable.Controls.AddRange(rows.ToArray());
            trendRowTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 15));   // add one last empty row to prevent the last values from extending out of sight
            trendRowTable.AutoScroll = true;                                                    // turn autoScroll back on
            UpdateHistoricalChart();
        }

        /// <summary>
        /// Redraws all five series from historicalPoints in the same reverse order as the table, so
        /// point position k on the X axis matches table row k+1. Each series is cleared first. Then
        /// every point gets a Y value plus an IsEmpty flag taken from its validity field. The Y
        /// axis is fitted to the values that CheckMinMax collects.
        /// </summary>
        private void UpdateHistoricalChart()
        {
            try
            {
                historicalChart.Update();
                historicalChart.Series[0].Points.Clear();
                historicalChart.Series[1].Points.Clear();
                historicalChart.Series[2].Points.Clear();
                historicalChart.Series[3].Points.Clear();
                historicalChart.Series[4].Points.Clear();

                WiCapHistoricalDataPoint hPoint;

                float currentMax = float.MinValue;
                float currentMin = float.MaxValue;
                for (int i = currentWiCapDevice.historicalPoints.Count - 1; i >= 0; i--)
                {
                    hPoint = currentWiCapDevice.historicalPoints[i];

                    CheckMinMax(ref currentMax, ref currentMin, hPoint);

                    historicalChart.Series[0].Points.AddY(hPoint.spo2);
                    historicalChart.Series[1].Points.AddY(hPoint.pr);
                    historicalChart.Series[2].Points.AddY(hPoint.etco2);
                    historicalChart.Series[3].Points.AddY(hPoint.fico2);
                    historicalChart.Series[4].Points.AddY(hPoint.resp);

                    historicalChart.Series[0].Points[historicalChart.Series[0].Points.Count - 1].IsEmpty = !Convert.ToBoolean(hPoint.spo2Valid);
                    historicalChart.Series[1].Points[historicalChart.Series[1].Points.Count - 1].IsEmpty = !Convert.ToBoolean(hPoint.prValid);
                    historicalChart.Series[2].Points[historicalChart.Series[2].Points.Count - 1].IsEmpty = !Convert.ToBoolean(hPoint.etco2Valid);
                    historicalChart.Series[3].Points[historicalChart.Series[3].Points.Count - 1].IsEmpty = !Convert.ToBoolean(hPoint.fico2Valid);
                    historicalChart.Series[4].Points[historicalChart.Series[4].Points.Count - 1].IsEmpty = !Convert.ToBoolean(hPoint.respValid);
                }

                // If both sentinels are unchanged, no checked series had a valid value. This
                // happens with an empty list, all boxes unchecked or all values invalid, and then
                // every series is hidden.
                if (currentMax == float.MinValue && currentMin == float.MaxValue)
                {
                    historicalChart.Series[0].Enabled = false;
                    historicalChart.Series[1].Enabled = false;
                    historicalChart.Series[2].Enabled = false;
                    historicalChart.Series[3].Enabled = false;
                    historicalChart.Series[4].Enabled = false;
                }
                else
                {
                    historicalChart.Series[0].Enabled = spo2Box.Checked;
                    historicalChart.Series[1].Enabled = prBox.Checked;
                    historicalChart.Series[2].Enabled = etco2Box.Checked;
                    historicalChart.Series[3].Enabled = fico2Box.Checked;
                    historicalChart.Series[4].Enabled = respBox.Checked;
                }

                // Pads the collected range by 5 on each side. For example, SpO2 values 95–98 and
                // PR values 60–72 give a Y axis from 55 to 103. When nothing was collected, the
                // axis falls back to 0–256.
                historicalChart.ChartAreas["Trend"].AxisY.Maximum = currentMax == float.MinValue ? 256: currentMax + 5;
                historicalChart.ChartAreas["Trend"].AxisY.Minimum = currentMin == float.MaxValue ? 0 : currentMin - 5;
            }
            catch { }
        }

        /// <summary>
        /// Each assignment that really changes a box raises CheckedChanged, so this can rebuild the
        /// chart up to five times. A box already in the requested state raises nothing.
        /// </summary>
        private void CheckAllBoxes(bool status)
        {
            spo2Box.Checked = status;
            prBox.Checked = status;
            etco2Box.Checked = status;
            fico2Box.Checked = status;
            respBox.Checked = status;
        }

        /// <summary>
        /// Widens the running max and min only with values whose box is checked and whose validity
        /// flag equals 1. As a result, unchecking a series also rescales the Y axis to fit the
        /// series that are still shown.
        /// </summary>
        private void CheckMinMax(ref float currentMax, ref float currentMin, WiCapHistoricalDataPoint hPoint)
        {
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

        /// <summary>
        /// The chart is docked below the 5-pixel splitter. At 155 pixels, one double-click grows
        /// the chart to fill its parent less the splitter, which squeezes the table. The next
        /// double-click restores 155.
        /// </summary>
        private void splitter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            historicalChart.Height = historicalChart.Height == 155? historicalChart.Parent.Height - 5: 155;
        }

        /// <summary>
        /// Lets the strip be skipped on ticks where the selection has not changed. With -1 the
        /// strip is reapplied on every tick.
        /// </summary>
        internal int prevRow = -1;  // Var to prevent new Strip line creation if the selectedRow has not changed
        private Button clearAllButton;
        private Button includeAllButton;
        private Timer stripLineTimer;

        /// <summary>
        /// Runs every 250 ms once Load has started the timer. On the first tick it creates the
        /// single strip line, which every later tick repositions.
        /// </summary>
        private void stripLineTimer_Tick(object sender, EventArgs e)
        {
            if (historicalChart.ChartAreas["Trend"].AxisX.StripLines.Count == 0)    // if the stripline list is empty it is the first run and it needs created
            {
                StripLine stripLine = new StripLine();
                stripLine.StripWidth = 1;
                // With IntervalOffset -1 and a width of at most 0.75, the strip lies left of the
                // X-axis minimum of 0 set in the designer, so it stays off the plotted range until
                // a row is selected.
                stripLine.IntervalOffset = -1;
                stripLine.BackColor = UIHelper.ValmetraGreen;
                historicalChart.ChartAreas["Trend"].AxisX.StripLines.Add(stripLine);
            }

            if (prevRow != selectedRow || selectedRow == -1)                        // if row has changed or no row is selected
            {
                prevRow = selectedRow;

                // The strip width grows with the X-axis maximum. For example, a maximum of 45
                // falls in the 40–60 band and gives a width of 0.45. Every branch below overwrites
                // this starting value of 0.1.
                float barSize = 0.1f;                                               // the size of each tile on the X Axis

                // if the x axis is less than 20 dps. bars are larger
                if (historicalChart.ChartAreas["Trend"].AxisX.Maximum < 20)
                {
                    barSize = 0.1f;
                }
                else if (historicalChart.ChartAreas["Trend"].AxisX.Maximum >= 20 && historicalChart.ChartAreas["Trend"].AxisX.Maximum < 30)
                {
                    barSize = 0.2f;
                }
                else if (historicalChart.ChartAreas["Trend"].AxisX.Maximum >= 30 && historicalChart.ChartAreas["Trend"].AxisX.Maximum < 40)
                {
                    barSize = 0.3f;
                }
                else if (historicalChart.ChartAreas["Trend"].AxisX.Maximum >= 40 && historicalChart.ChartAreas["Trend"].AxisX.Maximum < 60)
                {
                    barSize = 0.45f;
                }
                else if (historicalChart.ChartAreas["Trend"].AxisX.Maximum >= 60 && historicalChart.ChartAreas["Trend"].AxisX.Maximum < 80)
                {
                    barSize = 0.55f;
                }
                else
                {
                    barSize = 0.75f;
                }
                // Moves the strip to the X position equal to selectedRow.
                historicalChart.ChartAreas["Trend"].AxisX.StripLines[0].IntervalOffset = selectedRow; // set offset equal to the selected row id
                historicalChart.ChartAreas["Trend"].AxisX.StripLines[0].StripWidth = barSize;               // set the width to the barSize
            }
        }
    }
}
