using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AlvaZo.checks
{
    /// <summary>
    /// WiCap File Checker: checks each 256-byte record of a WiCap file (a .wcp downloaded from a WiCap, or a WiCap
    /// .dat kept by this program), where the record of DSN n is the n-th one: its CRC and its DSN
    /// (DatFileIO.ValidateWicapDsnAndCrc). A record never written (zeros) or marked inactive (0x45) is empty.
    /// </summary>
    internal class WiCapFileCheckerDialog : Form
    {
        private const int RECORD_SIZE = 256;
        private const byte INACTIVE_RECORD_BYTE = 0x45;

        private Label titleLabel;
        private TextBox fileTextBox;
        private Button browseButton;
        private Button checkButton;
        private Label summaryLabel;
        private ListView recordsListView;
        private Button exitButton;

        internal WiCapFileCheckerDialog()
        {
            InitializeComponent();
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "WiCap files (*.wcp, *.dat)|*.wcp;*.dat|All files (*.*)|*.*";
                dialog.InitialDirectory = Program.COMMON_CLIENT_DATA_PATH;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    fileTextBox.Text = dialog.FileName;
                    CheckFile();
                }
            }
        }

        private void checkButton_Click(object sender, EventArgs e)
        {
            CheckFile();
        }

        private void CheckFile()
        {
            recordsListView.Items.Clear();
            byte[] data;
            try
            {
                data = File.ReadAllBytes(fileTextBox.Text);
            }
            catch (Exception ex)
            {
                summaryLabel.Text = "The file could not be read: " + ex.Message;
                return;
            }

            int records = data.Length / RECORD_SIZE;
            int valid = 0, empty = 0, badCrc = 0, badDsn = 0;
            string ids = "";
            byte[] record = new byte[RECORD_SIZE];
            recordsListView.BeginUpdate();
            for (int i = 0; i < records; i++)
            {
                Array.Copy(data, i * RECORD_SIZE, record, 0, RECORD_SIZE);
                if (record.All(b => b == 0) || record.All(b => b == INACTIVE_RECORD_BYTE))
                {
                    empty++;
                    continue;
                }
                switch (DatFileIO.ValidateWicapDsnAndCrc(record, (uint)i))
                {
                    case 1:
                        valid++;
                        if (ids == "")
                        {
                            // patient ID (196-203) and unique device ID (233-248) of the recording
                            ids = "Patient " + Encoding.ASCII.GetString(record, 196, 8) + ", WiCap " + Encoding.ASCII.GetString(record, 233, 16);
                        }
                        break;
                    case -1:
                        badDsn++;
                        recordsListView.Items.Add(new ListViewItem(new[] { i.ToString(), "wrong DSN " + (uint)(record[16] << 24 | record[17] << 16 | record[18] << 8 | record[19]) }));
                        break;
                    default:
                        badCrc++;
                        recordsListView.Items.Add(new ListViewItem(new[] { i.ToString(), "bad CRC" }));
                        break;
                }
            }
            if (data.Length % RECORD_SIZE != 0)
            {
                recordsListView.Items.Add(new ListViewItem(new[] { records.ToString(), (data.Length % RECORD_SIZE) + " bytes left over" }));
            }
            recordsListView.EndUpdate();

            summaryLabel.Text = string.Format("{0} records: {1} valid, {2} empty, {3} bad CRC, {4} wrong DSN. {5}",
                records, valid, empty, badCrc, badDsn, ids);
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            Close();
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

        private static Button CreateButton(string name, string text, Color color, Point location, int tabIndex)
        {
            Button button = new Button();
            button.BackColor = color;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = location;
            button.Name = name;
            button.Size = new Size(87, 35);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            return button;
        }

        private void InitializeComponent()
        {
            titleLabel = new Label();
            fileTextBox = new TextBox();
            browseButton = CreateButton("browseButton", "Open...", Color.DodgerBlue, new Point(464, 48), 1);
            checkButton = CreateButton("checkButton", "Check", Color.DodgerBlue, new Point(563, 48), 2);
            summaryLabel = new Label();
            recordsListView = new ListView();
            exitButton = CreateButton("exitButton", "Exit", Color.Firebrick, new Point(563, 410), 3);
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(665, 35);
            titleLabel.Text = "VALMETRA - WiCap File Checker";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // fileTextBox
            //
            fileTextBox.BackColor = Color.Black;
            fileTextBox.ForeColor = Color.White;
            fileTextBox.Location = new Point(15, 55);
            fileTextBox.Name = "fileTextBox";
            fileTextBox.Size = new Size(437, 22);
            fileTextBox.TabIndex = 0;
            //
            // summaryLabel
            //
            summaryLabel.Location = new Point(15, 95);
            summaryLabel.Name = "summaryLabel";
            summaryLabel.Size = new Size(635, 40);
            //
            // recordsListView
            //
            recordsListView.BackColor = Color.Black;
            recordsListView.BorderStyle = BorderStyle.None;
            recordsListView.Columns.Add("Record (DSN)", 130);
            recordsListView.Columns.Add("Problem", 300);
            recordsListView.ForeColor = Color.White;
            recordsListView.FullRowSelect = true;
            recordsListView.Location = new Point(15, 140);
            recordsListView.Name = "recordsListView";
            recordsListView.Size = new Size(635, 255);
            recordsListView.View = View.Details;

            browseButton.Click += new EventHandler(browseButton_Click);
            checkButton.Click += new EventHandler(checkButton_Click);
            exitButton.Click += new EventHandler(exitButton_Click);
            //
            // WiCapFileCheckerDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(665, 460);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, fileTextBox, browseButton, checkButton, summaryLabel, recordsListView, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WiCapFileCheckerDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - WiCap File Checker";
            ResumeLayout(false);
        }
    }
}
