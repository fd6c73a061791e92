/*
 * Builds a report from one recorded device data file, shows it in a print preview, and sends it to
 * a printer the user picks. The constructor loads a WvsmDevice from the file. Load fills the
 * controls, creates printSettings and printData, and sizes the preview. It then enables mainTimer,
 * whose single tick creates the WvsmPrinterClass document (wpc) and shows it. After that, Update
 * Preview and Print both rebuild the report in the same way: reload the device from the file, copy
 * the control states into printSettings (SetPrintSettings), reread the trend points and waveforms
 * (SetPrintData), recount the pages, and refresh wpc. wpc is only assigned by that first tick, so
 * both buttons depend on the tick having run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace AlvaZo
{
    /// <summary>
    /// A borderless form, so dragging is done through the title label's MouseDown handler, and
    /// Escape closes it through exitButton as CancelButton.
    /// </summary>
    class WvsmPrintDialog : Form
    {
        internal WvsmDevice currentWvsmDevice;
        /// <summary>
        /// True when the file is the live record; this changes how timeOffset and
        /// printSettings.startTime are computed.
        /// </summary>
        internal bool live;
        internal string patientIdString;
        internal string lastNameString;
        internal string firstNameString;
        internal string middleNameString;
        internal string dataFilePath;
        /// <summary>
        /// Base time in Unix seconds from the caller; the track bar handler offsets it to give the
        /// waveform end time.
        /// </summary>
        internal long time;
        /// <summary>
        /// Last waveform end time computed by waveEndTrackBar_ValueChanged; SetPrintSettings copies
        /// it into waveEndTime.
        /// </summary>
        internal long timeOffset;
        internal int waveformOffset = 0;

        /// <summary>
        /// Seconds between trend points, passed to ReadHistoricalDataPoints; it only takes effect
        /// on the next SetPrintData.
        /// </summary>
        private uint readingInterval = 300; // default reading interval, 5 minutes
        private WvsmPrinterClass.WvsmPrintSettings printSettings;
        private DevicePrintHelper.PrintData printData;
        /// <summary>
        /// Result of GetFileInfo; it is only used to choose between the device name and "Not Set"
        /// in deviceIdLabel.
        /// </summary>
        private bool loadSuccess = false;
        private WvsmPrinterClass wpc;

        /// <summary>
        /// InitializeComponent must run first so the controls exist. co2Units is forced to 0
        /// whatever the file holds, so PopulateControls selects the first units entry.
        /// </summary>
        internal WvsmPrintDialog(bool liveIn, string filePath, string patId, string first, string middle, string last, long timeIn)
        {
            InitializeComponent();

            live = liveIn;
            dataFilePath = filePath;
            currentWvsmDevice = WvsmDevice.CreateFromFile(dataFilePath);
            currentWvsmDevice.co2Units = 0; // set default CO2 units to mmHg

            patientIdString = patId;
            firstNameString = first;
            middleNameString = middle;
            lastNameString = last;

            time = timeIn;
        }

        /// <summary>
        /// Setting combo indices in PopulateControls and the track bar Value fires their change
        /// handlers, which write back into currentWvsmDevice and timeOffset. printSettings must
        /// exist before SetPrintSettings and UpdatePageCount read it.
        /// </summary>
        private void WvsmPrintDialog_Load(object sender, EventArgs e)
        {
            UIHelper.AdjustLargeDialogHeightForSmallerScreen(this);

            co2CheckBox.Checked = currentWvsmDevice.miniCapSupported;
            co2Panel.Visible = currentWvsmDevice.miniCapSupported;

            loadSuccess = WvsmDevice.GetFileInfo(dataFilePath);

            PopulateControls();

            waveEndTrackBar.Value = waveEndTrackBar.Maximum;
            // Index 2 fires trendFrequency_SelectedIndexChanged, giving a 300 second interval.
            trendFrequency.SelectedIndex = 2;

            printSettings = new WvsmPrinterClass.WvsmPrintSettings();
            printData = new DevicePrintHelper.PrintData();

            SetPrintSettings();

            // One preview row per counted page stacks every page vertically.
            printPreviewControl.Rows = UpdatePageCount();
            printSettings.pageCount = printPreviewControl.Rows;

            SetPrintData();

            mainTimer.Enabled = true;
        }

        private void dialogTitleHandler(object sender, MouseEventArgs e)
        {
            UIHelper.DialogTitleMouseDown(e, Handle);
        }

        private void zoomInButton_Click(object sender, EventArgs e)
        {
            // Capped at 3.5; repeated clicks stop there.
            printPreviewControl.Zoom = printPreviewControl.Zoom + .1;
            if (printPreviewControl.Zoom > 3.5)
            {
                printPreviewControl.Zoom = 3.5;
            }
        }
        /// <summary>
        /// The PrintPreviewControl Zoom setter rejects values of zero or less with
        /// ArgumentException. Near 0.1, subtracting 0.1 can land there, so the zoom is clamped to
        /// 0.01 instead.
        /// </summary>
        private void zoomOutButton_Click(object sender, EventArgs e)
        {
            try
            {
                printPreviewControl.Zoom = printPreviewControl.Zoom - .1;
            }
            catch (ArgumentException)
            {
                printPreviewControl.Zoom = 0.01;
            }
        }

        private void scaleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0..6 maps to scale 1..7; PopulateControls applies the inverse, ecgWaveScale -
            // 1.
            currentWvsmDevice.ecgWaveScale = scaleComboBox.SelectedIndex + 1;
        }

        private void co2UnitsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The scale labels differ per unit, so the list is rebuilt and reset to its first
            // entry. That reset fires co2ScaleComboBox_SelectedIndexChanged.
            currentWvsmDevice.co2Units = (byte)co2UnitsBox.SelectedIndex;
            UpdateCo2ScaleOptions();
            co2ScaleComboBox.SelectedIndex = 0;
        }

        private void co2ScaleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0, 1, 2 maps to 50, 100, 150; PopulateControls inverts this, so 100 gives
            // index 1.
            currentWvsmDevice.co2WaveScale = (co2ScaleComboBox.SelectedIndex + 1) * 50;
        }

        private void baselineComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentWvsmDevice.ecgBaseline = baselineComboBox.SelectedIndex;
        }

        /// <summary>
        /// Runs on every Value change, including the programmatic one in Load, and keeps
        /// waveformOffset and the displayed end time in step with the bar.
        /// </summary>
        private void waveEndTrackBar_ValueChanged(object sender, EventArgs e)
        {
            waveformOffset = waveEndTrackBar.Value;

            timeOffset = 0;

            if (live)
            {
                // Live: the bar counts from the start of the record, so the time is shifted back
                // by dsn - value. For example, time=1000, dsn=600, value=500 gives 900.
                timeOffset = time - (currentWvsmDevice.dsn - waveEndTrackBar.Value);
            }
            else
            {
                // Recorded file: the value is added as seconds after time.
                timeOffset = time + waveEndTrackBar.Value;
            }


            // timeOffset is read as Unix seconds from the epoch for display.
            DateTime dateTime = Helper.GetUnixStartTime().AddSeconds(timeOffset);

            waveEndValue.Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dateTime);
        }

        private void includeAllButton_Click(object sender, EventArgs e)
        {
            SetCheckBoxes(true);
        }

        private void previewButton_Click(object sender, EventArgs e)
        {
            // Settings that were just edited survive the reload, because SetPrintSettings copies
            // the combo selections back into the new device.
            currentWvsmDevice = WvsmDevice.CreateFromFile(dataFilePath); // recreate device from file in case new values have been changed
            SetPrintSettings();
            // Must come before UpdatePageCount, which counts the historicalPoints that
            // SetPrintData loads.
            SetPrintData();

            printPreviewControl.Rows = UpdatePageCount();
            printSettings.pageCount = printPreviewControl.Rows;
            wpc.Refresh(currentWvsmDevice);
            printPreviewControl.Document = wpc;
            printPreviewControl.InvalidatePreview(); // Mono keeps the old preview when the same document is set again
        }

        private void clearAllButton_Click(object sender, EventArgs e)
        {
            SetCheckBoxes(false);
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            SetPrintSettings();

            PrintDialog printDialog = new PrintDialog();
            // The name is the device name with spaces turned into underscores, then
            // friendlyIdString, then the current time stamped as _yyyy_MM_dd_HH_mm_ss.
            string docName = currentWvsmDevice.GetDeviceName().Replace(' ', '_') + currentWvsmDevice.friendlyIdString
                + String.Format("_{0:yyyy_MM_dd_HH_mm_ss}", Helper.GetUnixStartTime().AddSeconds(Helper.GetUnixTime()));
            docName.Replace(' ', '_');
            wpc.DocumentName = docName;
            printDialog.Document = wpc;
            printDialog.AllowSelection = true;
            printDialog.AllowSomePages = true;
            // set the default printer
            System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
            string Printer = "";
            // Each installed printer name is set on a scratch PrinterSettings until one reports
            // IsDefaultPrinter. If none does, Printer stays empty and the dialog keeps its own
            // choice.
            foreach (string sPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                ps.PrinterName = sPrinter;
                if (ps.IsDefaultPrinter)
                {
                    Printer = sPrinter;
                    break;
                }
            }
            if (!Printer.Equals(""))
            {
                printDialog.PrinterSettings.PrinterName = Printer;
            }


            // On OK, the whole preview pipeline is repeated, so the printout matches the current
            // controls even when Update Preview was not pressed.
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                currentWvsmDevice = WvsmDevice.CreateFromFile(dataFilePath);

                SetPrintSettings();
                SetPrintData();

                printSettings.pageCount = UpdatePageCount();
                wpc.Refresh(currentWvsmDevice);

                // The printer, page range and selection chosen in the dialog are carried over to
                // the document.
                wpc.PrinterSettings = printDialog.PrinterSettings;
                wpc.PrintController = new StandardPrintController(); // Mono's preview leaves its own controller on the document
                wpc.Print();
            }
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void trendFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index outside 0..5 leaves readingInterval unchanged.
            switch (trendFrequency.SelectedIndex)
            {
                case 0: // 30 seconds
                    readingInterval = 30;
                    break;
                case 1: // 1 minute
                    readingInterval = 60;
                    break;
                case 2: // 5 minutes
                    readingInterval = 300;
                    break;
                case 3: // 10 minutes
                    readingInterval = 600;
                    break;
                case 4: // 15 minutes
                    readingInterval = 900;
                    break;
                case 5: // 30 minutes
                    readingInterval = 1800;
                    break;
            }
        }

        /// <summary>
        /// Runs only once, because the tick disables the timer; this is the single place where wpc
        /// is created.
        /// </summary>
        private void mainTimer_Tick(object sender, EventArgs e)
        {
            wpc = new WvsmPrinterClass(printSettings, printData, currentWvsmDevice);
            printPreviewControl.Document = wpc;

            mainTimer.Enabled = false;
        }

        private void UpdateCo2ScaleOptions()
        {
            // Each unit gets exactly three entries, so index 0..2 always maps to a stored
            // co2WaveScale of 50/100/150, whatever the label shows. Any other co2Units value
            // leaves the list empty.
            co2ScaleComboBox.Items.Clear();
            switch (currentWvsmDevice.co2Units)
            {
                case 0: // mmHg
                    co2ScaleComboBox.Items.Add("50 mmHg");
                    co2ScaleComboBox.Items.Add("100 mmHg");
                    co2ScaleComboBox.Items.Add("150 mmHg");
                    break;
                case 1: // Percent
                    co2ScaleComboBox.Items.Add("7 %");
                    co2ScaleComboBox.Items.Add("14 %");
                    co2ScaleComboBox.Items.Add("21 %");
                    break;
                case 2: // kPa
                    co2ScaleComboBox.Items.Add("7 kPa");
                    co2ScaleComboBox.Items.Add("14 kPa");
                    co2ScaleComboBox.Items.Add("21 kPa");
                    break;
            }
        }


        private void PopulateControls()
        {
            patientIdlabel.Text = !String.IsNullOrEmpty(patientIdString) ? patientIdString : "Not Set";
            // The name shows as first, middle, last separated by ", ", with "Not Set" in place of
            // each empty part.
            patientNameLabel.Text = !String.IsNullOrEmpty(firstNameString) ? firstNameString + ", " : "Not Set, ";
            patientNameLabel.Text += !String.IsNullOrEmpty(middleNameString) ? middleNameString + ", " : "Not Set, ";
            patientNameLabel.Text += !String.IsNullOrEmpty(lastNameString) ? lastNameString : "Not Set";
            deviceIdLabel.Text = loadSuccess ? currentWvsmDevice.GetDeviceName() + currentWvsmDevice.friendlyIdString : "Not Set";

            // These selections fire the change handlers above, which write the same values back to
            // the device.
            scaleComboBox.SelectedIndex = currentWvsmDevice.ecgWaveScale - 1;
            baselineComboBox.SelectedIndex = currentWvsmDevice.ecgBaseline;
            co2UnitsBox.SelectedIndex = currentWvsmDevice.co2Units;
            co2ScaleComboBox.SelectedIndex = (currentWvsmDevice.co2WaveScale / 50) - 1;

            // With dsn of 10 or less, the designer values (Minimum = Maximum = 9) are kept, so the
            // bar cannot move.
            if (currentWvsmDevice.dsn > 10)
            {
                waveEndTrackBar.Maximum = (int)currentWvsmDevice.dsn; // only want to scroll to the most recent data on file
            }
            //else we'll lock the scrollbar until data gets saved
        }

        private void SetPrintData()
        {
            // Trend points are sampled at readingInterval; the waveforms end at the track bar
            // position.
            currentWvsmDevice.ReadHistoricalDataPoints(dataFilePath, readingInterval);
            currentWvsmDevice.GetHistoricalWaveforms(waveEndTrackBar.Value, true, false);

            printData.live = live;
            printData.waveformOffset = waveEndTrackBar.Value;
        }

        /// <summary>
        /// Toggles every include box, including co2CheckBox even when co2Panel is hidden, then
        /// refreshes printSettings to match.
        /// </summary>
        private void SetCheckBoxes(bool selected)
        {
            patientInformationCheckBox.Checked = selected;
            patientIdCheckBox.Checked = selected;
            patientNameCheckBox.Checked = selected;
            dateTimePrintedCheckBox.Checked = selected;
            vitalsCheckBox.Checked = selected;
            waveformsCheckBox.Checked = selected;
            ecgCheckBox.Checked = selected;
            plethCheckBox.Checked = selected;
            co2CheckBox.Checked = selected;
            noteCheckBox.Checked = selected;

            SetPrintSettings();
        }

        /// <summary>
        /// Copies the form state into printSettings and currentWvsmDevice. printSettings must
        /// already exist.
        /// </summary>
        private void SetPrintSettings()
        {
            printSettings.patientIdString = !String.IsNullOrEmpty(patientIdString) ? patientIdString : "Not Set";
            printSettings.firstNameString = !String.IsNullOrEmpty(firstNameString) ? firstNameString : "Not Set";
            printSettings.middleNameString = !String.IsNullOrEmpty(middleNameString) ? middleNameString : "Not Set";
            printSettings.lastNameString = !String.IsNullOrEmpty(lastNameString) ? lastNameString : "Not Set";

            printSettings.includePatientInformation = patientInformationCheckBox.Checked;
            printSettings.includePatientId = patientIdCheckBox.Checked;
            printSettings.includePatientName = patientNameCheckBox.Checked;
            printSettings.includeDateTimePrinted = dateTimePrintedCheckBox.Checked;
            printSettings.includeVitals = vitalsCheckBox.Checked;
            printSettings.includeWaveforms = waveformsCheckBox.Checked;
            printSettings.includeEcg = ecgCheckBox.Checked;
            printSettings.includePleth = plethCheckBox.Checked;
            printSettings.includeCo2 = co2CheckBox.Checked;
            printSettings.waveformLength = 10; // always print 10 second waveforms
            // Must follow the include flags set above, because GetTotalWaveCount reads them from
            // printSettings; called earlier, it would count stale flags.
            printSettings.wavesCount = GetTotalWaveCount();
            printSettings.includeNotes = noteCheckBox.Checked;
            printSettings.noteString = noteCheckBox.Checked ? printNoteTextBox.Text : "";

            if (live)
            {
                printSettings.startTime = Helper.GetUnixTime() - currentWvsmDevice.dsn; // the live record began dsn seconds ago (Device.startTime is never set)
            }
            else
            {
                printSettings.startTime = TCPClientGlobals.INSTANCE.histFileTime;
            }
            // Uses whatever timeOffset the last track bar change produced.
            printSettings.waveEndTime = timeOffset;

            // Reapplies the display choices to the device, which matters after previewButton and
            // printButton recreate it from the file.
            currentWvsmDevice.ecgWaveScale = scaleComboBox.SelectedIndex + 1;
            currentWvsmDevice.ecgBaseline = baselineComboBox.SelectedIndex;
            currentWvsmDevice.co2WaveScale = (co2ScaleComboBox.SelectedIndex + 1) * 50;
            currentWvsmDevice.co2Units = (byte)co2UnitsBox.SelectedIndex;
        }

        /// <summary>
        /// Returns 0 to 3. It returns 0 when waveforms are off, even if individual channels are
        /// checked.
        /// </summary>
        private int GetTotalWaveCount()
        {
            int totalCount = 0;

            if (printSettings.includeWaveforms)
            {
                if (printSettings.includeEcg)
                {
                    totalCount++;
                }
                if (printSettings.includePleth)
                {
                    totalCount++;
                }
                if (printSettings.includeCo2)
                {
                    totalCount++;
                }
            }

            return totalCount;
        }

        /// <summary>
        /// Example with vitals on and 100 points: 100-43=57 &gt; 0 gives 2 pages; 57-47=10 &gt; 0
        /// gives 3 pages; 10-47 stops the loop. Waveforms add 1 and notes add 1, for 5 pages.
        /// Exactly 90 points gives 2 vitals pages, because 47-47 is not &gt; 0.
        /// </summary>
        private int UpdatePageCount()
        {
            int totalPages = 1; // first page always contains device/patient info and title

            int points = currentWvsmDevice.historicalPoints.Count;

            bool removePage = false;
            if (printSettings.includeVitals)
            {
                points -= 43; // 43 points on first page, 47 after
                if (points > 0)
                {
                    totalPages++;
                }
                while ((points - 47) > 0)
                {
                    totalPages++;
                    points -= 47;
                }
            }
            else
            {
                // With vitals off, one page is taken away at the end, but never the last one. For
                // example, waveforms and notes only: 1+1+1-1 = 2.
                removePage = true;
            }

            int waveforms = 0;
            if (printSettings.includeWaveforms)
            {
                if (printSettings.includeEcg)
                {
                    waveforms++;
                }
                if (printSettings.includePleth)
                {
                    waveforms++;
                }
                if (printSettings.includeCo2)
                {
                    waveforms++;
                }
                if (waveforms >= 1)
                { //waveforms all on the same page
                    totalPages++;
                }
            }

            if (printSettings.includeNotes)
            {
                totalPages++;
            }

            if (removePage && totalPages > 1)
            {// remove empty page
                totalPages--;
            }

            return totalPages;
        }

        /// <summary>
        /// components owns mainTimer and mainToolTip, which were created with it, so disposing it
        /// releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The combo boxes start with no selection until PopulateControls, and
        /// printPreviewControl starts at zoom 0.5 for the zoom buttons to step from.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Label titleLabel;
            Label rightBorderLabel;
            Label bottomBorderLabel;
            Label leftBorderLabel;
            Label topBorderLabel;
            Label trendFrequencyLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WvsmPrintDialog));
            this.previewButton = new Button();
            this.clearAllButton = new Button();
            this.includeAllButton = new Button();
            this.printButton = new Button();
            this.exitButton = new Button();
            this.deviceIdLabel = new Label();
            this.patientNameLabel = new Label();
            this.patientIdlabel = new Label();
            this.dateTimePrintedCheckBox = new CheckBox();
            this.patientNameCheckBox = new CheckBox();
            this.patientIdCheckBox = new CheckBox();
            this.patientInformationCheckBox = new CheckBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.printPreviewControl = new PrintPreviewControl();
            this.mainTimer = new Timer(this.components);
            this.noteCheckBox = new CheckBox();
            this.printNoteTextBox = new TextBox();
            this.deviceInfoTitleLabel = new Label();
            this.deviceInfoPanel = new Panel();
            this.patInfoPanel = new Panel();
            this.patInfoTitleLabel = new Label();
            this.notesPanel = new Panel();
            this.notesTitleLabel = new Label();
            this.zoomOutButton = new Button();
            this.zoomInButton = new Button();
            this.trendsPanel = new Panel();
            this.trendFrequency = new ComboBox();
            this.tabularTitleLabel = new Label();
            this.vitalsCheckBox = new CheckBox();
            this.waveformsPanel = new Panel();
            this.co2Panel = new Panel();
            this.co2CheckBox = new CheckBox();
            this.co2UnitsBox = new ComboBox();
            this.co2ScaleTitleLabel = new Label();
            this.co2UnitTitle = new Label();
            this.co2ScaleComboBox = new ComboBox();
            this.waveEndValue = new Label();
            this.waveEndTitle = new Label();
            this.waveEndTrackBar = new TrackBar();
            this.ecgCheckBox = new CheckBox();
            this.baselineComboBox = new ComboBox();
            this.baselineTitleLabel = new Label();
            this.scaleComboBox = new ComboBox();
            this.scaleTitleLabel = new Label();
            this.waveformsTitleLabel = new Label();
            this.waveformsCheckBox = new CheckBox();
            this.plethCheckBox = new CheckBox();
            this.mainToolTip = new ToolTip(this.components);
            titleLabel = new Label();
            rightBorderLabel = new Label();
            bottomBorderLabel = new Label();
            leftBorderLabel = new Label();
            topBorderLabel = new Label();
            trendFrequencyLabel = new Label();
            this.deviceInfoPanel.SuspendLayout();
            this.patInfoPanel.SuspendLayout();
            this.notesPanel.SuspendLayout();
            this.trendsPanel.SuspendLayout();
            this.waveformsPanel.SuspendLayout();
            this.co2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waveEndTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            titleLabel.Location = new Point(0, 0);
            titleLabel.Margin = new Padding(0);
            titleLabel.Name = "label16";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(1180, 35);
            titleLabel.TabIndex = 101;
            titleLabel.Text = "VALMETRA - WVSM Print/Export to PDF";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(this.dialogTitleHandler);
            // 
            // rightBorderLabel
            // 
            rightBorderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            rightBorderLabel.BackColor = Color.FromArgb(75, 75, 75);
            rightBorderLabel.ForeColor = Color.FromArgb(75, 75, 75);
            rightBorderLabel.Location = new Point(1179, 0);
            rightBorderLabel.Margin = new Padding(0);
            rightBorderLabel.Name = "label17";
            rightBorderLabel.Size = new Size(1, 700);
            rightBorderLabel.TabIndex = 116;
            rightBorderLabel.Text = "label17";
            // 
            // bottomBorderLabel
            // 
            bottomBorderLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            bottomBorderLabel.BackColor = Color.FromArgb(75, 75, 75);
            bottomBorderLabel.ForeColor = Color.FromArgb(75, 75, 75);
            bottomBorderLabel.Location = new Point(0, 699);
            bottomBorderLabel.Margin = new Padding(0);
            bottomBorderLabel.Name = "label18";
            bottomBorderLabel.Size = new Size(1180, 1);
            bottomBorderLabel.TabIndex = 118;
            bottomBorderLabel.Text = "label2";
            // 
            // leftBorderLabel
            // 
            leftBorderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            leftBorderLabel.BackColor = Color.FromArgb(75, 75, 75);
            leftBorderLabel.ForeColor = Color.FromArgb(75, 75, 75);
            leftBorderLabel.Location = new Point(0, 0);
            leftBorderLabel.Margin = new Padding(0);
            leftBorderLabel.Name = "label19";
            leftBorderLabel.Size = new Size(1, 700);
            leftBorderLabel.TabIndex = 119;
            leftBorderLabel.Text = "label2";
            // 
            // topBorderLabel
            // 
            topBorderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            topBorderLabel.BackColor = Color.FromArgb(75, 75, 75);
            topBorderLabel.ForeColor = Color.FromArgb(75, 75, 75);
            topBorderLabel.Location = new Point(0, 0);
            topBorderLabel.Margin = new Padding(0);
            topBorderLabel.Name = "label20";
            topBorderLabel.Size = new Size(1180, 1);
            topBorderLabel.TabIndex = 120;
            topBorderLabel.Text = "label2";
            // 
            // trendFrequencyLabel
            // 
            trendFrequencyLabel.AutoSize = true;
            trendFrequencyLabel.Location = new Point(209, 33);
            trendFrequencyLabel.Name = "trendFrequencyLabel";
            trendFrequencyLabel.Size = new Size(137, 13);
            trendFrequencyLabel.TabIndex = 9;
            trendFrequencyLabel.Text = "Trend Point frequency:";
            // 
            // previewButton
            // 
            this.previewButton.BackColor = SystemColors.Control;
            this.previewButton.FlatAppearance.BorderSize = 0;
            this.previewButton.FlatStyle = FlatStyle.Flat;
            this.previewButton.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.previewButton.ForeColor = Color.Black;
            this.previewButton.Location = new Point(116, 605);
            this.previewButton.Name = "previewButton";
            this.previewButton.Size = new Size(87, 38);
            this.previewButton.TabIndex = 40;
            this.previewButton.Text = "Update Preview";
            this.previewButton.UseVisualStyleBackColor = false;
            this.previewButton.Click += new EventHandler(this.previewButton_Click);
            // 
            // clearAllButton
            // 
            this.clearAllButton.BackColor = SystemColors.Control;
            this.clearAllButton.FlatAppearance.BorderSize = 0;
            this.clearAllButton.FlatStyle = FlatStyle.Flat;
            this.clearAllButton.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.clearAllButton.ForeColor = Color.Black;
            this.clearAllButton.Location = new Point(218, 605);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new Size(87, 38);
            this.clearAllButton.TabIndex = 39;
            this.clearAllButton.Text = "Clear All";
            this.clearAllButton.UseVisualStyleBackColor = false;
            this.clearAllButton.Click += new EventHandler(this.clearAllButton_Click);
            // 
            // includeAllButton
            // 
            this.includeAllButton.BackColor = SystemColors.Control;
            this.includeAllButton.FlatAppearance.BorderSize = 0;
            this.includeAllButton.FlatStyle = FlatStyle.Flat;
            this.includeAllButton.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.includeAllButton.ForeColor = Color.Black;
            this.includeAllButton.Location = new Point(13, 605);
            this.includeAllButton.Name = "includeAllButton";
            this.includeAllButton.Size = new Size(87, 38);
            this.includeAllButton.TabIndex = 38;
            this.includeAllButton.Text = "Include All";
            this.includeAllButton.UseVisualStyleBackColor = false;
            this.includeAllButton.Click += new EventHandler(this.includeAllButton_Click);
            // 
            // printButton
            // 
            this.printButton.BackColor = Color.DodgerBlue;
            this.printButton.FlatAppearance.BorderSize = 0;
            this.printButton.FlatStyle = FlatStyle.Flat;
            this.printButton.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.printButton.ForeColor = Color.White;
            this.printButton.Location = new Point(13, 653);
            this.printButton.Name = "printButton";
            this.printButton.Size = new Size(87, 38);
            this.printButton.TabIndex = 37;
            this.printButton.Text = "Print Report";
            this.mainToolTip.SetToolTip(this.printButton, "To create a PDF\r\nselect 'Microsoft Print to PDF' from \r\nthe printer options");
            this.printButton.UseVisualStyleBackColor = false;
            this.printButton.Click += new EventHandler(this.printButton_Click);
            // 
            // exitButton
            // 
            this.exitButton.BackColor = Color.Firebrick;
            this.exitButton.DialogResult = DialogResult.Cancel;
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatStyle = FlatStyle.Flat;
            this.exitButton.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.exitButton.ForeColor = Color.White;
            this.exitButton.Location = new Point(116, 653);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new Size(87, 38);
            this.exitButton.TabIndex = 36;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new EventHandler(this.exitButton_Click);
            // 
            // deviceIdLabel
            // 
            this.deviceIdLabel.AutoEllipsis = true;
            this.deviceIdLabel.ForeColor = Color.White;
            this.deviceIdLabel.Location = new Point(71, 30);
            this.deviceIdLabel.Name = "deviceIdLabel";
            this.deviceIdLabel.Size = new Size(412, 13);
            this.deviceIdLabel.TabIndex = 33;
            this.deviceIdLabel.Text = "---";
            // 
            // patientNameLabel
            // 
            this.patientNameLabel.AutoEllipsis = true;
            this.patientNameLabel.ForeColor = Color.White;
            this.patientNameLabel.Location = new Point(97, 81);
            this.patientNameLabel.Name = "patientNameLabel";
            this.patientNameLabel.Size = new Size(386, 13);
            this.patientNameLabel.TabIndex = 32;
            this.patientNameLabel.Text = "---";
            // 
            // patientIdlabel
            // 
            this.patientIdlabel.AutoEllipsis = true;
            this.patientIdlabel.ForeColor = Color.White;
            this.patientIdlabel.Location = new Point(69, 56);
            this.patientIdlabel.Name = "patientIdlabel";
            this.patientIdlabel.Size = new Size(414, 13);
            this.patientIdlabel.TabIndex = 31;
            this.patientIdlabel.Text = "---";
            // 
            // dateTimePrintedCheckBox
            // 
            this.dateTimePrintedCheckBox.AutoSize = true;
            this.dateTimePrintedCheckBox.Checked = true;
            this.dateTimePrintedCheckBox.CheckState = CheckState.Checked;
            this.dateTimePrintedCheckBox.Location = new Point(212, 52);
            this.dateTimePrintedCheckBox.Name = "dateTimePrintedCheckBox";
            this.dateTimePrintedCheckBox.Size = new Size(176, 17);
            this.dateTimePrintedCheckBox.TabIndex = 4;
            this.dateTimePrintedCheckBox.Text = "Include Date/Time Printed";
            this.dateTimePrintedCheckBox.UseVisualStyleBackColor = true;
            // 
            // patientNameCheckBox
            // 
            this.patientNameCheckBox.AutoSize = true;
            this.patientNameCheckBox.Checked = true;
            this.patientNameCheckBox.CheckState = CheckState.Checked;
            this.patientNameCheckBox.Location = new Point(212, 29);
            this.patientNameCheckBox.Name = "patientNameCheckBox";
            this.patientNameCheckBox.Size = new Size(148, 17);
            this.patientNameCheckBox.TabIndex = 2;
            this.patientNameCheckBox.Text = "Include Patient Name";
            this.patientNameCheckBox.UseVisualStyleBackColor = true;
            // 
            // patientIdCheckBox
            // 
            this.patientIdCheckBox.AutoSize = true;
            this.patientIdCheckBox.Checked = true;
            this.patientIdCheckBox.CheckState = CheckState.Checked;
            this.patientIdCheckBox.Location = new Point(16, 52);
            this.patientIdCheckBox.Name = "patientIdCheckBox";
            this.patientIdCheckBox.Size = new Size(129, 17);
            this.patientIdCheckBox.TabIndex = 1;
            this.patientIdCheckBox.Text = "Include Patient ID";
            this.patientIdCheckBox.UseVisualStyleBackColor = true;
            // 
            // patientInformationCheckBox
            // 
            this.patientInformationCheckBox.AutoSize = true;
            this.patientInformationCheckBox.Checked = true;
            this.patientInformationCheckBox.CheckState = CheckState.Checked;
            this.patientInformationCheckBox.Location = new Point(16, 29);
            this.patientInformationCheckBox.Name = "patientInformationCheckBox";
            this.patientInformationCheckBox.Size = new Size(182, 17);
            this.patientInformationCheckBox.TabIndex = 0;
            this.patientInformationCheckBox.Text = "Include Patient Information";
            this.patientInformationCheckBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(3, 30);
            this.label3.Name = "label3";
            this.label3.Size = new Size(69, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Device ID:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(3, 81);
            this.label2.Name = "label2";
            this.label2.Size = new Size(88, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Patient Name:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(3, 56);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Patient ID:";
            // 
            // printPreviewControl
            // 
            this.printPreviewControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.printPreviewControl.AutoZoom = false;
            this.printPreviewControl.BackColor = Color.FromArgb(25, 25, 25);
            this.printPreviewControl.Location = new Point(508, 42);
            this.printPreviewControl.Name = "printPreviewControl";
            this.printPreviewControl.Size = new Size(660, 474);
            this.printPreviewControl.TabIndex = 21;
            this.printPreviewControl.UseAntiAlias = true;
            this.printPreviewControl.Zoom = 0.5;
            // 
            // mainTimer
            // 
            this.mainTimer.Tick += new EventHandler(this.mainTimer_Tick);
            // 
            // noteCheckBox
            // 
            this.noteCheckBox.AutoSize = true;
            this.noteCheckBox.Checked = true;
            this.noteCheckBox.CheckState = CheckState.Checked;
            this.noteCheckBox.Location = new Point(15, 30);
            this.noteCheckBox.Name = "noteCheckBox";
            this.noteCheckBox.Size = new Size(104, 17);
            this.noteCheckBox.TabIndex = 9;
            this.noteCheckBox.Text = "Include Notes";
            this.noteCheckBox.UseVisualStyleBackColor = true;
            // 
            // printNoteTextBox
            // 
            this.printNoteTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.printNoteTextBox.BackColor = Color.FromArgb(50, 50, 50);
            this.printNoteTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.printNoteTextBox.ForeColor = Color.White;
            this.printNoteTextBox.Location = new Point(10, 53);
            this.printNoteTextBox.Multiline = true;
            this.printNoteTextBox.Name = "printNoteTextBox";
            this.printNoteTextBox.ScrollBars = ScrollBars.Vertical;
            this.printNoteTextBox.Size = new Size(635, 100);
            this.printNoteTextBox.TabIndex = 61;
            // 
            // deviceInfoTitleLabel
            // 
            this.deviceInfoTitleLabel.BackColor = Color.FromArgb(75, 75, 75);
            this.deviceInfoTitleLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.deviceInfoTitleLabel.ForeColor = Color.White;
            this.deviceInfoTitleLabel.Location = new Point(0, 0);
            this.deviceInfoTitleLabel.Margin = new Padding(0);
            this.deviceInfoTitleLabel.Name = "deviceInfoTitleLabel";
            this.deviceInfoTitleLabel.Padding = new Padding(5, 0, 0, 0);
            this.deviceInfoTitleLabel.Size = new Size(489, 22);
            this.deviceInfoTitleLabel.TabIndex = 15;
            this.deviceInfoTitleLabel.Text = "DEVICE INFORMATION";
            this.deviceInfoTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // deviceInfoPanel
            // 
            this.deviceInfoPanel.BackColor = Color.FromArgb(25, 25, 25);
            this.deviceInfoPanel.Controls.Add(this.label1);
            this.deviceInfoPanel.Controls.Add(this.deviceInfoTitleLabel);
            this.deviceInfoPanel.Controls.Add(this.label2);
            this.deviceInfoPanel.Controls.Add(this.label3);
            this.deviceInfoPanel.Controls.Add(this.deviceIdLabel);
            this.deviceInfoPanel.Controls.Add(this.patientIdlabel);
            this.deviceInfoPanel.Controls.Add(this.patientNameLabel);
            this.deviceInfoPanel.ForeColor = Color.White;
            this.deviceInfoPanel.Location = new Point(10, 42);
            this.deviceInfoPanel.Name = "deviceInfoPanel";
            this.deviceInfoPanel.Size = new Size(489, 103);
            this.deviceInfoPanel.TabIndex = 64;
            // 
            // patInfoPanel
            // 
            this.patInfoPanel.BackColor = Color.FromArgb(25, 25, 25);
            this.patInfoPanel.Controls.Add(this.dateTimePrintedCheckBox);
            this.patInfoPanel.Controls.Add(this.patInfoTitleLabel);
            this.patInfoPanel.Controls.Add(this.patientNameCheckBox);
            this.patInfoPanel.Controls.Add(this.patientInformationCheckBox);
            this.patInfoPanel.Controls.Add(this.patientIdCheckBox);
            this.patInfoPanel.ForeColor = Color.White;
            this.patInfoPanel.Location = new Point(10, 151);
            this.patInfoPanel.Name = "patInfoPanel";
            this.patInfoPanel.Size = new Size(489, 78);
            this.patInfoPanel.TabIndex = 71;
            // 
            // patInfoTitleLabel
            // 
            this.patInfoTitleLabel.BackColor = Color.FromArgb(75, 75, 75);
            this.patInfoTitleLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.patInfoTitleLabel.Location = new Point(0, 0);
            this.patInfoTitleLabel.Margin = new Padding(0);
            this.patInfoTitleLabel.Name = "patInfoTitleLabel";
            this.patInfoTitleLabel.Padding = new Padding(5, 0, 0, 0);
            this.patInfoTitleLabel.Size = new Size(489, 22);
            this.patInfoTitleLabel.TabIndex = 5;
            this.patInfoTitleLabel.Text = "PATIENT INFORMATION";
            this.patInfoTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // notesPanel
            // 
            this.notesPanel.BackColor = Color.FromArgb(25, 25, 25);
            this.notesPanel.Controls.Add(this.noteCheckBox);
            this.notesPanel.Controls.Add(this.printNoteTextBox);
            this.notesPanel.Controls.Add(this.notesTitleLabel);
            this.notesPanel.ForeColor = Color.White;
            this.notesPanel.Location = new Point(508, 524);
            this.notesPanel.Name = "notesPanel";
            this.notesPanel.Size = new Size(660, 167);
            this.notesPanel.TabIndex = 75;
            // 
            // notesTitleLabel
            // 
            this.notesTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.notesTitleLabel.BackColor = Color.FromArgb(75, 75, 75);
            this.notesTitleLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.notesTitleLabel.Location = new Point(0, 0);
            this.notesTitleLabel.Margin = new Padding(0);
            this.notesTitleLabel.Name = "notesTitleLabel";
            this.notesTitleLabel.Padding = new Padding(5, 0, 0, 0);
            this.notesTitleLabel.Size = new Size(660, 22);
            this.notesTitleLabel.TabIndex = 62;
            this.notesTitleLabel.Text = "NOTES";
            this.notesTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // zoomOutButton
            // 
            this.zoomOutButton.BackgroundImage = AlvaZo.Properties.Resources.zoom_out_32;
            this.zoomOutButton.BackgroundImageLayout = ImageLayout.Zoom;
            this.zoomOutButton.FlatAppearance.BorderSize = 0;
            this.zoomOutButton.FlatStyle = FlatStyle.Flat;
            this.zoomOutButton.Font = new Font("Verdana", 7.25F);
            this.zoomOutButton.ForeColor = Color.Black;
            this.zoomOutButton.Location = new Point(523, 123);
            this.zoomOutButton.Name = "zoomOutButton";
            this.zoomOutButton.Size = new Size(32, 32);
            this.zoomOutButton.TabIndex = 63;
            this.zoomOutButton.UseVisualStyleBackColor = true;
            this.zoomOutButton.Click += new EventHandler(this.zoomOutButton_Click);
            // 
            // zoomInButton
            // 
            this.zoomInButton.BackgroundImage = AlvaZo.Properties.Resources.zoom_in_32;
            this.zoomInButton.BackgroundImageLayout = ImageLayout.Zoom;
            this.zoomInButton.FlatAppearance.BorderSize = 0;
            this.zoomInButton.FlatStyle = FlatStyle.Flat;
            this.zoomInButton.Font = new Font("Verdana", 7.25F);
            this.zoomInButton.ForeColor = Color.Black;
            this.zoomInButton.Location = new Point(523, 68);
            this.zoomInButton.Name = "zoomInButton";
            this.zoomInButton.Size = new Size(32, 32);
            this.zoomInButton.TabIndex = 62;
            this.zoomInButton.UseVisualStyleBackColor = true;
            this.zoomInButton.Click += new EventHandler(this.zoomInButton_Click);
            // 
            // trendsPanel
            // 
            this.trendsPanel.BackColor = Color.FromArgb(25, 25, 25);
            this.trendsPanel.Controls.Add(this.trendFrequency);
            this.trendsPanel.Controls.Add(trendFrequencyLabel);
            this.trendsPanel.Controls.Add(this.tabularTitleLabel);
            this.trendsPanel.Controls.Add(this.vitalsCheckBox);
            this.trendsPanel.ForeColor = Color.White;
            this.trendsPanel.Location = new Point(10, 235);
            this.trendsPanel.Name = "trendsPanel";
            this.trendsPanel.Size = new Size(489, 64);
            this.trendsPanel.TabIndex = 132;
            // 
            // trendFrequency
            // 
            this.trendFrequency.BackColor = Color.FromArgb(50, 50, 50);
            this.trendFrequency.DisplayMember = "1";
            this.trendFrequency.FlatStyle = FlatStyle.Flat;
            this.trendFrequency.ForeColor = Color.White;
            this.trendFrequency.FormattingEnabled = true;
            this.trendFrequency.Items.AddRange(new object[] {
            "30 Seconds",
            "1 Minute",
            "5 Minutes",
            "10 Minutes",
            "15 Minutes",
            "30 Minutes"});
            this.trendFrequency.Location = new Point(352, 29);
            this.trendFrequency.MaxDropDownItems = 6;
            this.trendFrequency.Name = "trendFrequency";
            this.trendFrequency.Size = new Size(121, 21);
            this.trendFrequency.TabIndex = 8;
            this.trendFrequency.SelectedIndexChanged += new EventHandler(this.trendFrequency_SelectedIndexChanged);
            // 
            // tabularTitleLabel
            // 
            this.tabularTitleLabel.BackColor = Color.FromArgb(75, 75, 75);
            this.tabularTitleLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tabularTitleLabel.Location = new Point(0, 0);
            this.tabularTitleLabel.Name = "tabularTitleLabel";
            this.tabularTitleLabel.Padding = new Padding(5, 0, 0, 0);
            this.tabularTitleLabel.Size = new Size(489, 22);
            this.tabularTitleLabel.TabIndex = 7;
            this.tabularTitleLabel.Text = "VITALS";
            this.tabularTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // vitalsCheckBox
            // 
            this.vitalsCheckBox.AutoSize = true;
            this.vitalsCheckBox.Checked = true;
            this.vitalsCheckBox.CheckState = CheckState.Checked;
            this.vitalsCheckBox.Location = new Point(16, 32);
            this.vitalsCheckBox.Name = "vitalsCheckBox";
            this.vitalsCheckBox.Size = new Size(132, 17);
            this.vitalsCheckBox.TabIndex = 0;
            this.vitalsCheckBox.Text = "Include Vital Signs";
            this.vitalsCheckBox.UseVisualStyleBackColor = true;
            // 
            // waveformsPanel
            // 
            this.waveformsPanel.BackColor = Color.FromArgb(25, 25, 25);
            this.waveformsPanel.Controls.Add(this.co2Panel);
            this.waveformsPanel.Controls.Add(this.waveEndValue);
            this.waveformsPanel.Controls.Add(this.waveEndTitle);
            this.waveformsPanel.Controls.Add(this.waveEndTrackBar);
            this.waveformsPanel.Controls.Add(this.ecgCheckBox);
            this.waveformsPanel.Controls.Add(this.baselineComboBox);
            this.waveformsPanel.Controls.Add(this.baselineTitleLabel);
            this.waveformsPanel.Controls.Add(this.scaleComboBox);
            this.waveformsPanel.Controls.Add(this.scaleTitleLabel);
            this.waveformsPanel.Controls.Add(this.waveformsTitleLabel);
            this.waveformsPanel.Controls.Add(this.waveformsCheckBox);
            this.waveformsPanel.Controls.Add(this.plethCheckBox);
            this.waveformsPanel.ForeColor = Color.White;
            this.waveformsPanel.Location = new Point(10, 305);
            this.waveformsPanel.Name = "waveformsPanel";
            this.waveformsPanel.Size = new Size(489, 241);
            this.waveformsPanel.TabIndex = 133;
            // 
            // co2Panel
            // 
            this.co2Panel.Controls.Add(this.co2CheckBox);
            this.co2Panel.Controls.Add(this.co2UnitsBox);
            this.co2Panel.Controls.Add(this.co2ScaleTitleLabel);
            this.co2Panel.Controls.Add(this.co2UnitTitle);
            this.co2Panel.Controls.Add(this.co2ScaleComboBox);
            this.co2Panel.Location = new Point(190, 53);
            this.co2Panel.Name = "co2Panel";
            this.co2Panel.Size = new Size(191, 103);
            this.co2Panel.TabIndex = 33;
            // 
            // co2CheckBox
            // 
            this.co2CheckBox.Checked = true;
            this.co2CheckBox.CheckState = CheckState.Checked;
            this.co2CheckBox.Location = new Point(16, 9);
            this.co2CheckBox.Name = "co2CheckBox";
            this.co2CheckBox.Size = new Size(55, 17);
            this.co2CheckBox.TabIndex = 14;
            this.co2CheckBox.Text = "CO2";
            this.co2CheckBox.UseVisualStyleBackColor = true;
            // 
            // co2UnitsBox
            // 
            this.co2UnitsBox.BackColor = Color.FromArgb(50, 50, 50);
            this.co2UnitsBox.FlatStyle = FlatStyle.Flat;
            this.co2UnitsBox.ForeColor = Color.White;
            this.co2UnitsBox.FormattingEnabled = true;
            this.co2UnitsBox.Items.AddRange(new object[] {
            "mmHg",
            "Percent",
            "kPa"});
            this.co2UnitsBox.Location = new Point(88, 40);
            this.co2UnitsBox.Name = "co2UnitsBox";
            this.co2UnitsBox.Size = new Size(85, 21);
            this.co2UnitsBox.TabIndex = 32;
            this.co2UnitsBox.SelectedIndexChanged += new EventHandler(this.co2UnitsBox_SelectedIndexChanged);
            // 
            // co2ScaleTitleLabel
            // 
            this.co2ScaleTitleLabel.AutoSize = true;
            this.co2ScaleTitleLabel.Location = new Point(13, 78);
            this.co2ScaleTitleLabel.Name = "co2ScaleTitleLabel";
            this.co2ScaleTitleLabel.Size = new Size(72, 13);
            this.co2ScaleTitleLabel.TabIndex = 15;
            this.co2ScaleTitleLabel.Text = "CO2 Scale:";
            // 
            // co2UnitTitle
            // 
            this.co2UnitTitle.AutoSize = true;
            this.co2UnitTitle.Location = new Point(13, 43);
            this.co2UnitTitle.Name = "co2UnitTitle";
            this.co2UnitTitle.Size = new Size(69, 13);
            this.co2UnitTitle.TabIndex = 31;
            this.co2UnitTitle.Text = "CO2 Units:";
            // 
            // co2ScaleComboBox
            // 
            this.co2ScaleComboBox.BackColor = Color.FromArgb(50, 50, 50);
            this.co2ScaleComboBox.FlatStyle = FlatStyle.Flat;
            this.co2ScaleComboBox.ForeColor = Color.White;
            this.co2ScaleComboBox.FormattingEnabled = true;
            this.co2ScaleComboBox.Items.AddRange(new object[] {
            "50 mmHg",
            "100 mmHg",
            "150 mmHg"});
            this.co2ScaleComboBox.Location = new Point(88, 75);
            this.co2ScaleComboBox.Name = "co2ScaleComboBox";
            this.co2ScaleComboBox.Size = new Size(85, 21);
            this.co2ScaleComboBox.TabIndex = 16;
            this.co2ScaleComboBox.SelectedIndexChanged += new EventHandler(this.co2ScaleComboBox_SelectedIndexChanged);
            // 
            // waveEndValue
            // 
            this.waveEndValue.AutoSize = true;
            this.waveEndValue.Location = new Point(163, 206);
            this.waveEndValue.Name = "waveEndValue";
            this.waveEndValue.Size = new Size(95, 13);
            this.waveEndValue.TabIndex = 30;
            this.waveEndValue.Text = "--/--/--  --:--:--";
            // 
            // waveEndTitle
            // 
            this.waveEndTitle.AutoSize = true;
            this.waveEndTitle.Location = new Point(13, 206);
            this.waveEndTitle.Name = "waveEndTitle";
            this.waveEndTitle.Size = new Size(144, 13);
            this.waveEndTitle.TabIndex = 29;
            this.waveEndTitle.Text = "Waveform Ending Time:";
            // 
            // waveEndTrackBar
            // 
            this.waveEndTrackBar.Location = new Point(16, 158);
            this.waveEndTrackBar.Maximum = 9;
            this.waveEndTrackBar.Minimum = 9;
            this.waveEndTrackBar.Name = "waveEndTrackBar";
            this.waveEndTrackBar.Size = new Size(457, 45);
            this.waveEndTrackBar.TabIndex = 28;
            this.waveEndTrackBar.TickStyle = TickStyle.Both;
            this.waveEndTrackBar.Value = 9;
            this.waveEndTrackBar.ValueChanged += new EventHandler(this.waveEndTrackBar_ValueChanged);
            // 
            // ecgCheckBox
            // 
            this.ecgCheckBox.Checked = true;
            this.ecgCheckBox.CheckState = CheckState.Checked;
            this.ecgCheckBox.Location = new Point(16, 62);
            this.ecgCheckBox.Name = "ecgCheckBox";
            this.ecgCheckBox.Size = new Size(60, 17);
            this.ecgCheckBox.TabIndex = 17;
            this.ecgCheckBox.Text = "ECG";
            this.ecgCheckBox.UseVisualStyleBackColor = true;
            // 
            // baselineComboBox
            // 
            this.baselineComboBox.BackColor = Color.FromArgb(50, 50, 50);
            this.baselineComboBox.FlatStyle = FlatStyle.Flat;
            this.baselineComboBox.ForeColor = Color.White;
            this.baselineComboBox.FormattingEnabled = true;
            this.baselineComboBox.Items.AddRange(new object[] {
            "Low",
            "Mid",
            "High"});
            this.baselineComboBox.Location = new Point(88, 128);
            this.baselineComboBox.Name = "baselineComboBox";
            this.baselineComboBox.Size = new Size(52, 21);
            this.baselineComboBox.TabIndex = 13;
            this.baselineComboBox.SelectedIndexChanged += new EventHandler(this.baselineComboBox_SelectedIndexChanged);
            // 
            // baselineTitleLabel
            // 
            this.baselineTitleLabel.AutoSize = true;
            this.baselineTitleLabel.Location = new Point(16, 131);
            this.baselineTitleLabel.Name = "baselineTitleLabel";
            this.baselineTitleLabel.Size = new Size(60, 13);
            this.baselineTitleLabel.TabIndex = 12;
            this.baselineTitleLabel.Text = "Baseline:";
            // 
            // scaleComboBox
            // 
            this.scaleComboBox.BackColor = Color.FromArgb(50, 50, 50);
            this.scaleComboBox.FlatStyle = FlatStyle.Flat;
            this.scaleComboBox.ForeColor = Color.White;
            this.scaleComboBox.FormattingEnabled = true;
            this.scaleComboBox.Items.AddRange(new object[] {
            ".1mV",
            ".2mV",
            ".4mV",
            ".5mV",
            "1mV",
            "2mV",
            "3mV"});
            this.scaleComboBox.Location = new Point(88, 93);
            this.scaleComboBox.Name = "scaleComboBox";
            this.scaleComboBox.Size = new Size(85, 21);
            this.scaleComboBox.TabIndex = 11;
            this.scaleComboBox.SelectedIndexChanged += new EventHandler(this.scaleComboBox_SelectedIndexChanged);
            // 
            // scaleTitleLabel
            // 
            this.scaleTitleLabel.AutoSize = true;
            this.scaleTitleLabel.Location = new Point(13, 96);
            this.scaleTitleLabel.Name = "scaleTitleLabel";
            this.scaleTitleLabel.Size = new Size(72, 13);
            this.scaleTitleLabel.TabIndex = 10;
            this.scaleTitleLabel.Text = "ECG Scale:";
            // 
            // waveformsTitleLabel
            // 
            this.waveformsTitleLabel.BackColor = Color.FromArgb(75, 75, 75);
            this.waveformsTitleLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.waveformsTitleLabel.Location = new Point(0, 0);
            this.waveformsTitleLabel.Margin = new Padding(0);
            this.waveformsTitleLabel.Name = "waveformsTitleLabel";
            this.waveformsTitleLabel.Padding = new Padding(5, 0, 0, 0);
            this.waveformsTitleLabel.Size = new Size(489, 22);
            this.waveformsTitleLabel.TabIndex = 9;
            this.waveformsTitleLabel.Text = "WAVEFORMS";
            this.waveformsTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // waveformsCheckBox
            // 
            this.waveformsCheckBox.Checked = true;
            this.waveformsCheckBox.CheckState = CheckState.Checked;
            this.waveformsCheckBox.Location = new Point(16, 30);
            this.waveformsCheckBox.Name = "waveformsCheckBox";
            this.waveformsCheckBox.Size = new Size(165, 17);
            this.waveformsCheckBox.TabIndex = 3;
            this.waveformsCheckBox.Text = "Include Waveforms";
            this.waveformsCheckBox.UseVisualStyleBackColor = true;
            // 
            // plethCheckBox
            // 
            this.plethCheckBox.Checked = true;
            this.plethCheckBox.CheckState = CheckState.Checked;
            this.plethCheckBox.Location = new Point(106, 62);
            this.plethCheckBox.Name = "plethCheckBox";
            this.plethCheckBox.Size = new Size(60, 17);
            this.plethCheckBox.TabIndex = 5;
            this.plethCheckBox.Text = "Pleth";
            this.plethCheckBox.UseVisualStyleBackColor = true;
            // 
            // mainToolTip
            // 
            this.mainToolTip.AutoPopDelay = 5000;
            this.mainToolTip.BackColor = Color.FromArgb(100, 100, 100);
            this.mainToolTip.ForeColor = Color.White;
            this.mainToolTip.InitialDelay = 150;
            this.mainToolTip.ReshowDelay = 100;
            // 
            // WvsmPrintDialog
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.FromArgb(50, 50, 50);
            this.CancelButton = this.exitButton;
            this.ClientSize = new Size(1180, 700);
            this.ControlBox = false;
            this.Controls.Add(this.waveformsPanel);
            this.Controls.Add(this.trendsPanel);
            this.Controls.Add(topBorderLabel);
            this.Controls.Add(leftBorderLabel);
            this.Controls.Add(bottomBorderLabel);
            this.Controls.Add(rightBorderLabel);
            this.Controls.Add(titleLabel);
            this.Controls.Add(this.deviceInfoPanel);
            this.Controls.Add(this.notesPanel);
            this.Controls.Add(this.patInfoPanel);
            this.Controls.Add(this.zoomOutButton);
            this.Controls.Add(this.previewButton);
            this.Controls.Add(this.zoomInButton);
            this.Controls.Add(this.printPreviewControl);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.clearAllButton);
            this.Controls.Add(this.includeAllButton);
            this.DoubleBuffered = true;
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WvsmPrintDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VALMETRA - WVSM Print/Export to PDF";
            this.Load += new EventHandler(this.WvsmPrintDialog_Load);
            this.deviceInfoPanel.ResumeLayout(false);
            this.deviceInfoPanel.PerformLayout();
            this.patInfoPanel.ResumeLayout(false);
            this.patInfoPanel.PerformLayout();
            this.notesPanel.ResumeLayout(false);
            this.notesPanel.PerformLayout();
            this.trendsPanel.ResumeLayout(false);
            this.trendsPanel.PerformLayout();
            this.waveformsPanel.ResumeLayout(false);
            this.waveformsPanel.PerformLayout();
            this.co2Panel.ResumeLayout(false);
            this.co2Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waveEndTrackBar)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container passed to the timer and tooltip constructors; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button previewButton;
        private Button clearAllButton;
        private Button includeAllButton;
        private Button printButton;
        private Button exitButton;
        private Label deviceIdLabel;
        private Label patientNameLabel;
        private Label patientIdlabel;
        private CheckBox dateTimePrintedCheckBox;
        private CheckBox patientNameCheckBox;
        private CheckBox patientIdCheckBox;
        private CheckBox patientInformationCheckBox;
        private Label label3;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Rows is set to the page count on each rebuild.
        /// </summary>
        private PrintPreviewControl printPreviewControl;
        private Timer mainTimer;
        private CheckBox noteCheckBox;
        private TextBox printNoteTextBox;
        private Button zoomInButton;
        private Button zoomOutButton;
        private Label deviceInfoTitleLabel;
        private Panel deviceInfoPanel;
        private Panel patInfoPanel;
        private Label patInfoTitleLabel;
        private Panel notesPanel;
        private Label notesTitleLabel;
        private Panel trendsPanel;
        private ComboBox trendFrequency;
        private Label tabularTitleLabel;
        private CheckBox vitalsCheckBox;
        private Panel waveformsPanel;
        private Label waveEndValue;
        private Label waveEndTitle;
        /// <summary>
        /// Its Value is the waveform end position used by SetPrintData and
        /// printData.waveformOffset; its Maximum is raised to dsn in PopulateControls.
        /// </summary>
        private TrackBar waveEndTrackBar;
        private CheckBox ecgCheckBox;
        private ComboBox co2ScaleComboBox;
        private Label co2ScaleTitleLabel;
        private CheckBox co2CheckBox;
        private ComboBox baselineComboBox;
        private Label baselineTitleLabel;
        private ComboBox scaleComboBox;
        private Label scaleTitleLabel;
        private Label waveformsTitleLabel;
        private CheckBox waveformsCheckBox;
        private CheckBox plethCheckBox;
        private ToolTip mainToolTip;
        private ComboBox co2UnitsBox;
        private Label co2UnitTitle;
        private Panel co2Panel;
    }
}
