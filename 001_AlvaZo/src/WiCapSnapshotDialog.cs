using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// The snapshots taken on a WiCap (WiCapDevice.snapshotData/snapshotNotes, from its GET_SNAPSHOT_DATA answer): for
    /// each, the time and vitals of the record at the snapshot's data sample number and the note typed on the WiCap.
    /// </summary>
    internal class WiCapSnapshotDialog : Form
    {
        internal WiCapDevice wicapDevice;

        private Label titleLabel;
        private ListView snapshotsListView;
        private Button exitButton;

        internal WiCapSnapshotDialog()
        {
            InitializeComponent();
        }

        private void WiCapSnapshotDialog_Load(object sender, EventArgs e)
        {
            titleLabel.Text = "VALMETRA - Snapshots " + wicapDevice.GetDeviceName() + wicapDevice.friendlyIdString;

            byte[] record = new byte[256];
            for (int i = 0; i < Math.Min((int)wicapDevice.snapshotCount, WiCapDevice.NUM_SNAPSHOTS); i++)
            {
                uint snapshotDsn = wicapDevice.snapshotData[i];
                byte[] note = new byte[WiCapDevice.SNAPSHOT_NOTE_SIZE];
                Buffer.BlockCopy(wicapDevice.snapshotNotes, i * WiCapDevice.SNAPSHOT_NOTE_SIZE, note, 0, note.Length);

                // The record of the snapshot in the device's data file: its time (bytes 2-7) and vitals.
                ListViewItem item = new ListViewItem((i + 1).ToString());
                Array.Clear(record, 0, record.Length);
                if (wicapDevice.ReadVitalsData(record, snapshotDsn * 256L, 256) && WiCapIO.INSTANCE.ValidateData(record))
                {
                    item.SubItems.Add(string.Format("{0:yyyy-MM-dd HH:mm:ss}", new DateTime(record[7] + 2000, record[5], record[6], record[2], record[3], record[4])));
                    item.SubItems.Add(VitalText(record[12]));
                    item.SubItems.Add(VitalText(record[13]));
                    item.SubItems.Add(VitalText(record[8]));
                    item.SubItems.Add(VitalText(record[10]));
                    item.SubItems.Add(VitalText(record[9]));
                }
                else
                {
                    item.SubItems.AddRange(new string[] { "DSN " + snapshotDsn, "---", "---", "---", "---", "---" });
                }
                item.SubItems.Add(Encoding.ASCII.GetString(note).TrimEnd('\0', ' '));
                snapshotsListView.Items.Add(item);
            }
        }

        private static string VitalText(byte value)
        {
            return value == 255 ? "---" : value.ToString();
        }

        private void dialogTitleHandler(object sender, MouseEventArgs e)
        {
            UIHelper.DialogTitleMouseDown(e, Handle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen borderPen = new Pen(Color.FromArgb(75, 75, 75)))
            {
                e.Graphics.DrawRectangle(borderPen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        private void InitializeComponent()
        {
            titleLabel = new Label();
            snapshotsListView = new ListView();
            exitButton = new Button();
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(760, 35);
            titleLabel.Text = "VALMETRA - Snapshots";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // snapshotsListView
            //
            snapshotsListView.BackColor = Color.Black;
            snapshotsListView.BorderStyle = BorderStyle.None;
            snapshotsListView.Columns.Add("#", 35);
            snapshotsListView.Columns.Add("Time", 170);
            snapshotsListView.Columns.Add("SpO2 %", 70);
            snapshotsListView.Columns.Add("PR", 55);
            snapshotsListView.Columns.Add("EtCO2", 65);
            snapshotsListView.Columns.Add("FiCO2", 65);
            snapshotsListView.Columns.Add("Resp", 55);
            snapshotsListView.Columns.Add("Note", 210);
            snapshotsListView.ForeColor = Color.White;
            snapshotsListView.FullRowSelect = true;
            snapshotsListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            snapshotsListView.Location = new Point(15, 50);
            snapshotsListView.Name = "snapshotsListView";
            snapshotsListView.Size = new Size(730, 260);
            snapshotsListView.TabIndex = 0;
            snapshotsListView.View = View.Details;
            //
            // exitButton
            //
            exitButton.BackColor = Color.Firebrick;
            exitButton.DialogResult = DialogResult.Cancel;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatStyle = FlatStyle.Flat;
            exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            exitButton.Location = new Point(658, 325);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.TabIndex = 1;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            //
            // WiCapSnapshotDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(760, 375);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, snapshotsListView, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WiCapSnapshotDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Snapshots";
            Load += new EventHandler(WiCapSnapshotDialog_Load);
            ResumeLayout(false);
        }
    }
}
