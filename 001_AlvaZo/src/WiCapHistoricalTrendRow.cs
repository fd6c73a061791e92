using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Description:
    ///     One line of the WiCap historical trend table (WiCapHistoricalVitalsPanel): the time of a trend point and
    ///     its SpO2, PR, EtCO2, FiCO2 and respiration, in the columns of the table's headers; "---" where the
    ///     value is not valid. A click selects the line and marks its point on the trend chart
    ///     (WiCapHistoricalVitalsPanel.selectedRow).
    /// </summary>
    internal class WiCapHistoricalTrendRow : UserControl
    {
        private int index;
        private TableLayoutPanel rowLayout;

        internal WiCapHistoricalTrendRow(WiCapHistoricalDataPoint hPoint, int indexIn)
        {
            index = indexIn;

            InitializeComponent(new string[]
            {
                string.Format("{0:HH:mm:ss}", Helper.GetUnixStartTime().AddSeconds(TCPClientGlobals.INSTANCE.histFileTime + hPoint.dsn).ToLocalTime()),
                Value(hPoint, hPoint.spo2Valid, hPoint.spo2),
                Value(hPoint, hPoint.prValid, hPoint.pr),
                Value(hPoint, hPoint.etco2Valid, hPoint.etco2),
                Value(hPoint, hPoint.fico2Valid, hPoint.fico2),
                Value(hPoint, hPoint.respValid, hPoint.resp)
            });
        }

        private static string Value(WiCapHistoricalDataPoint hPoint, uint valid, uint value)
        {
            return !hPoint.isInvalid && valid == 1 ? value.ToString() : "---";
        }

        private void row_Click(object sender, EventArgs e)
        {
            WiCapHistoricalVitalsPanel.selectedRow = index;
            foreach (Control row in Parent.Controls)
            {
                row.BackColor = Color.Black;
            }
            BackColor = UIHelper.ValmetraGreen;
        }

        private void InitializeComponent(string[] values)
        {
            this.rowLayout = new TableLayoutPanel();
            this.rowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // rowLayout: the time column, then one column per value as in the table's headers
            // 
            this.rowLayout.ColumnCount = values.Length;
            for (int i = 0; i < values.Length; i++)
            {
                this.rowLayout.ColumnStyles.Add(i == 0 ? new ColumnStyle(SizeType.Absolute, 80F) : new ColumnStyle(SizeType.Percent, 20F));
                Label valueLabel = new Label();
                valueLabel.Dock = DockStyle.Fill;
                valueLabel.Margin = new Padding(0);
                valueLabel.Text = values[i];
                valueLabel.TextAlign = ContentAlignment.MiddleCenter;
                valueLabel.Click += new EventHandler(this.row_Click);
                this.rowLayout.Controls.Add(valueLabel, i, 0);
            }
            this.rowLayout.Dock = DockStyle.Fill;
            this.rowLayout.Margin = new Padding(0);
            this.rowLayout.Name = "rowLayout";
            this.rowLayout.RowCount = 1;
            this.rowLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.rowLayout.Click += new EventHandler(this.row_Click);
            // 
            // WiCapHistoricalTrendRow
            // 
            this.BackColor = Color.Black;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.rowLayout);
            this.Font = new Font("Verdana", 8.25F);
            this.ForeColor = Color.White;
            this.Margin = new Padding(0, 0, 0, 1);
            this.Name = "WiCapHistoricalTrendRow";
            this.Size = new Size(1311, 20);
            this.rowLayout.ResumeLayout(false);
            this.ResumeLayout(true);
        }
    }
}
