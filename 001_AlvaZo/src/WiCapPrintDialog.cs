using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Prints a WiCap record (the WiCap counterpart of WvsmPrintDialog): the options WiCapPrinterClass prints (vitals
    /// table at a chosen interval, 10 seconds of Pleth and CO2 waveforms ending at a chosen time, a note) with a
    /// preview, then prints to a printer chosen in the print dialog.
    /// </summary>
    internal class WiCapPrintDialog : Form
    {
        internal WiCapDevice currentWiCapDevice;
        internal bool live;
        internal string patientIdString;
        internal string lastNameString;
        internal string firstNameString;
        internal string middleNameString;
        internal string dataFilePath;
        internal long time;
        internal long timeOffset;

        private uint readingInterval = 300; // default reading interval, 5 minutes
        private WiCapPrinterClass.WiCapPrintSettings printSettings;
        private DevicePrintHelper.PrintData printData;
        private WiCapPrinterClass wpc;

        private Label titleLabel;
        private Label patientLabel;
        private CheckBox vitalsCheckBox;
        private ComboBox trendFrequency;
        private CheckBox waveformsCheckBox;
        private CheckBox plethCheckBox;
        private CheckBox co2CheckBox;
        private Label waveEndTitle;
        private TrackBar waveEndTrackBar;
        private Label waveEndValue;
        private CheckBox noteCheckBox;
        private TextBox printNoteTextBox;
        private Button previewButton;
        private Button printButton;
        private Button exitButton;
        private PrintPreviewControl printPreviewControl;

        internal WiCapPrintDialog(bool liveIn, string filePath, string patId, string first, string middle, string last, long timeIn)
        {
            InitializeComponent();

            live = liveIn;
            dataFilePath = filePath;
            currentWiCapDevice = WiCapDevice.CreateFromFile(dataFilePath);

            patientIdString = patId;
            firstNameString = first;
            middleNameString = middle;
            lastNameString = last;

            time = timeIn;
        }

        private void WiCapPrintDialog_Load(object sender, EventArgs e)
        {
            UIHelper.AdjustLargeDialogHeightForSmallerScreen(this);

            patientLabel.Text = "Patient ID: " + (!String.IsNullOrEmpty(patientIdString) ? patientIdString : "Not Set") + "\nName: "
                + (!String.IsNullOrEmpty(firstNameString) ? firstNameString : "Not Set") + ", "
                + (!String.IsNullOrEmpty(middleNameString) ? middleNameString : "Not Set") + ", "
                + (!String.IsNullOrEmpty(lastNameString) ? lastNameString : "Not Set");

            // A file without a whole WiCap record has nothing to print.
            if (currentWiCapDevice == null)
            {
                patientLabel.Text += "\n\nNo WiCap records in " + dataFilePath;
                previewButton.Enabled = false;
                printButton.Enabled = false;
                return;
            }
            patientLabel.Text += "\nDevice: " + currentWiCapDevice.GetDeviceName() + currentWiCapDevice.friendlyIdString;

            if (currentWiCapDevice.dsn > 10)
            {
                waveEndTrackBar.Maximum = (int)currentWiCapDevice.dsn; // only want to scroll to the most recent data on file
            }
            waveEndTrackBar.Value = waveEndTrackBar.Maximum;
            waveEndTrackBar.ValueChanged += new EventHandler(waveEndTrackBar_ValueChanged); // only with a record to time
            waveEndTrackBar_ValueChanged(this, EventArgs.Empty);
            trendFrequency.SelectedIndex = 2;

            printSettings = new WiCapPrinterClass.WiCapPrintSettings();
            printData = new DevicePrintHelper.PrintData();

            SetPrintSettings();
            SetPrintData();
            printSettings.pageCount = UpdatePageCount();

            wpc = new WiCapPrinterClass(printSettings, printData, currentWiCapDevice);
            printPreviewControl.Rows = printSettings.pageCount;
            printPreviewControl.Document = wpc;
        }

        private void dialogTitleHandler(object sender, MouseEventArgs e)
        {
            UIHelper.DialogTitleMouseDown(e, Handle);
        }

        private void waveEndTrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (live)
            {
                timeOffset = time - (currentWiCapDevice.dsn - waveEndTrackBar.Value);
            }
            else
            {
                timeOffset = time + waveEndTrackBar.Value;
            }

            waveEndValue.Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", Helper.GetUnixStartTime().AddSeconds(timeOffset));
        }

        private void trendFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            readingInterval = new uint[] { 30, 60, 300, 600, 900, 1800 }[trendFrequency.SelectedIndex];
        }

        private void previewButton_Click(object sender, EventArgs e)
        {
            // The record may have grown since: read it again.
            Reload();
            printPreviewControl.Rows = printSettings.pageCount;
            printPreviewControl.Document = wpc;
            printPreviewControl.InvalidatePreview();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();
            wpc.DocumentName = currentWiCapDevice.GetDeviceName().Replace(' ', '_') + currentWiCapDevice.friendlyIdString
                + String.Format("_{0:yyyy_MM_dd_HH_mm_ss}", Helper.GetUnixStartTime().AddSeconds(Helper.GetUnixTime()));
            printDialog.Document = wpc;
            printDialog.AllowSomePages = true;
            // set the default printer
            PrinterSettings ps = new PrinterSettings();
            foreach (string sPrinter in PrinterSettings.InstalledPrinters)
            {
                ps.PrinterName = sPrinter;
                if (ps.IsDefaultPrinter)
                {
                    printDialog.PrinterSettings.PrinterName = sPrinter;
                    break;
                }
            }

            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                Reload();
                wpc.PrinterSettings = printDialog.PrinterSettings;
                wpc.PrintController = new StandardPrintController(); // Mono's preview leaves its own controller on the document
                wpc.Print();
            }
            printDialog.Dispose();
        }

        private void Reload()
        {
            currentWiCapDevice = WiCapDevice.CreateFromFile(dataFilePath);
            SetPrintSettings();
            SetPrintData();
            printSettings.pageCount = UpdatePageCount();
            wpc.Refresh(currentWiCapDevice);
        }

        private void SetPrintData()
        {
            currentWiCapDevice.ReadHistoricalDataPoints(dataFilePath, readingInterval);
            currentWiCapDevice.GetHistoricalWaveforms(waveEndTrackBar.Value, true, false);

            printData.live = live;
            printData.waveformOffset = waveEndTrackBar.Value;
        }

        private void SetPrintSettings()
        {
            printSettings.patientIdString = !String.IsNullOrEmpty(patientIdString) ? patientIdString : "Not Set";
            printSettings.firstNameString = !String.IsNullOrEmpty(firstNameString) ? firstNameString : "Not Set";
            printSettings.middleNameString = !String.IsNullOrEmpty(middleNameString) ? middleNameString : "Not Set";
            printSettings.lastNameString = !String.IsNullOrEmpty(lastNameString) ? lastNameString : "Not Set";

            printSettings.includeVitals = vitalsCheckBox.Checked;
            printSettings.includeWaveforms = waveformsCheckBox.Checked;
            printSettings.includePleth = plethCheckBox.Checked;
            printSettings.includeCo2 = co2CheckBox.Checked;
            printSettings.waveformLength = 10; // always print 10 second waveforms
            printSettings.wavesCount = printSettings.includeWaveforms ? (plethCheckBox.Checked ? 1 : 0) + (co2CheckBox.Checked ? 1 : 0) : 0;
            printSettings.includeNotes = noteCheckBox.Checked;
            printSettings.noteString = noteCheckBox.Checked ? printNoteTextBox.Text : "";

            // Trend times are the record's start plus each point's DSN (seconds since 1970 UTC).
            printSettings.startTime = live ? Helper.GetUnixTime() - currentWiCapDevice.dsn : TCPClientGlobals.INSTANCE.histFileTime;
            printSettings.waveEndTime = timeOffset;
        }

        /// <summary>
        /// WiCapPrinterClass prints the vitals table alone on its pages (43 rows on the first, 47 after), then the
        /// waveforms on one page, then the note on one page.
        /// </summary>
        private int UpdatePageCount()
        {
            int totalPages = 0;

            if (printSettings.includeVitals)
            {
                totalPages++;
                for (int points = currentWiCapDevice.historicalPoints.Count - 43; points > 0; points -= 47)
                {
                    totalPages++;
                }
            }
            if (printSettings.wavesCount > 0)
            {
                totalPages++;
            }
            if (printSettings.includeNotes)
            {
                totalPages++;
            }

            return Math.Max(totalPages, 1); // first page always contains device/patient info and title
        }

        private static CheckBox CreateCheckBox(string name, string text, int x, int y, int width, bool isChecked)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Checked = isChecked;
            checkBox.Location = new Point(x, y);
            checkBox.Name = name;
            checkBox.Size = new Size(width, 22);
            checkBox.Text = text;
            return checkBox;
        }

        private static Button CreateButton(string name, string text, int x, int y, Color backColor)
        {
            Button button = new Button();
            button.BackColor = backColor;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(87, 35);
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            return button;
        }

        private void InitializeComponent()
        {
            titleLabel = new Label();
            patientLabel = new Label();
            vitalsCheckBox = CreateCheckBox("vitalsCheckBox", "Vitals, every:", 15, 150, 140, true);
            trendFrequency = new ComboBox();
            waveformsCheckBox = CreateCheckBox("waveformsCheckBox", "Waveforms (10 seconds)", 15, 190, 285, true);
            plethCheckBox = CreateCheckBox("plethCheckBox", "Pleth", 35, 215, 265, true);
            co2CheckBox = CreateCheckBox("co2CheckBox", "CO2", 35, 240, 265, true);
            waveEndTitle = new Label();
            waveEndTrackBar = new TrackBar();
            waveEndValue = new Label();
            noteCheckBox = CreateCheckBox("noteCheckBox", "Note", 15, 380, 285, false);
            printNoteTextBox = new TextBox();
            previewButton = CreateButton("previewButton", "Preview", 15, 585, Color.DodgerBlue);
            printButton = CreateButton("printButton", "Print", 114, 585, Color.DodgerBlue);
            exitButton = CreateButton("exitButton", "Exit", 213, 585, Color.Firebrick);
            printPreviewControl = new PrintPreviewControl();
            ((System.ComponentModel.ISupportInitialize)waveEndTrackBar).BeginInit();
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(1000, 35);
            titleLabel.Text = "VALMETRA - WiCap Print";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // patientLabel
            //
            patientLabel.Location = new Point(15, 50);
            patientLabel.Name = "patientLabel";
            patientLabel.Size = new Size(300, 90);
            //
            // trendFrequency
            //
            trendFrequency.BackColor = Color.Black;
            trendFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
            trendFrequency.ForeColor = Color.White;
            trendFrequency.Items.AddRange(new object[] { "30 seconds", "1 minute", "5 minutes", "10 minutes", "15 minutes", "30 minutes" });
            trendFrequency.Location = new Point(160, 150);
            trendFrequency.Name = "trendFrequency";
            trendFrequency.Size = new Size(140, 22);
            trendFrequency.SelectedIndexChanged += new EventHandler(trendFrequency_SelectedIndexChanged);
            //
            // waveEndTitle
            //
            waveEndTitle.Location = new Point(15, 275);
            waveEndTitle.Name = "waveEndTitle";
            waveEndTitle.Size = new Size(285, 22);
            waveEndTitle.Text = "Waveforms end at:";
            //
            // waveEndTrackBar
            //
            waveEndTrackBar.Location = new Point(15, 297);
            waveEndTrackBar.Maximum = 10;
            waveEndTrackBar.Minimum = 10;
            waveEndTrackBar.Name = "waveEndTrackBar";
            waveEndTrackBar.Size = new Size(285, 45);
            waveEndTrackBar.TickStyle = TickStyle.None;
            //
            // waveEndValue
            //
            waveEndValue.Location = new Point(15, 345);
            waveEndValue.Name = "waveEndValue";
            waveEndValue.Size = new Size(285, 22);
            //
            // printNoteTextBox
            //
            printNoteTextBox.BackColor = Color.Black;
            printNoteTextBox.ForeColor = Color.White;
            printNoteTextBox.Location = new Point(15, 405);
            printNoteTextBox.Multiline = true;
            printNoteTextBox.Name = "printNoteTextBox";
            printNoteTextBox.Size = new Size(285, 165);
            previewButton.Click += new EventHandler(previewButton_Click);
            printButton.Click += new EventHandler(printButton_Click);
            exitButton.DialogResult = DialogResult.Cancel;
            //
            // printPreviewControl
            //
            printPreviewControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            printPreviewControl.BackColor = Color.FromArgb(75, 75, 75);
            printPreviewControl.Location = new Point(315, 50);
            printPreviewControl.Name = "printPreviewControl";
            printPreviewControl.Size = new Size(670, 570);
            //
            // WiCapPrintDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(1000, 635);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, patientLabel, vitalsCheckBox, trendFrequency, waveformsCheckBox, plethCheckBox,
                co2CheckBox, waveEndTitle, waveEndTrackBar, waveEndValue, noteCheckBox, printNoteTextBox, previewButton, printButton,
                exitButton, printPreviewControl });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WiCapPrintDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - WiCap Print";
            Load += new EventHandler(WiCapPrintDialog_Load);
            ((System.ComponentModel.ISupportInitialize)waveEndTrackBar).EndInit();
            ResumeLayout(false);
        }
    }
}
