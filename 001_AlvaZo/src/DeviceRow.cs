/*
 * Shows one monitored device as a fixed 444x80 WinForms row of labels holding a title, four value
 * columns, patient fields, a battery image and an upload status. The constructor picks column
 * captions from the DeviceListViewItem's type. Load and Update then copy that item's texts, colors
 * and flags into the labels. A click on the row or on any child except the LPM label only stores
 * this row's guid and a flag on LiveDataPanel, and that panel acts on them. Rows sort through
 * CompareTo on the title label's text and color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /*
     * A command panel for the live data window. 
     */
    class DeviceRow : UserControl, IComparable
    {
        /// <summary>
        /// Set only by ChangeBackColorToSelected and ChangeBackColorToBlack. A click on the row
        /// does not change it directly.
        /// </summary>
        internal Boolean selected = false; // did the user click on it - remember it's state

        /// <summary>
        /// Copied once in the constructor. Update does not refresh it, so the row keeps its first
        /// guid, and triggerClick reports that guid to LiveDataPanel.
        /// </summary>
        internal string guid;

        /// <summary>
        /// Replaced on every Update. Load reads whatever item is held when the control first loads.
        /// </summary>
        internal DeviceListViewItem listViewItem;

        /// <summary>
        /// InitializeComponent must run first, because the branches below edit labels it creates. A
        /// type outside 0, 1, 3, 4 and 5 keeps the default captions: WVSM2, SpO2 %, PR bpm, NIBP
        /// mmHg, SpO2 bpm.
        /// </summary>
        internal DeviceRow(DeviceListViewItem listViewItemIn)
        {
            // setup the UI: position the panels, titles, colors, etc
            InitializeComponent();

            listViewItem = listViewItemIn;

            guid = listViewItem.guid;

            // Type 0 hides the whole fourth column. The first three columns keep their default
            // captions.
            if (listViewItem.type == 0)
            {
                deviceTypeLabel.Text = "WVSM";
                s4TopLabel.Visible = false;
                s4ValueLabel.Visible = false;
                s4BottomLabel.Visible = false;
            }
            else if(listViewItem.type == 1)
            {
                // Type 1 relabels only the third column. The fourth column stays visible with the
                // default SpO2 caption.
                deviceTypeLabel.Text = "WiCap";
                s3TopLabel.Text = "EtCO2";
                s3BottomLabel.Text = "mmHg";
            }
            else if (listViewItem.type == 5)
            {
                // Types 5 and 3 share the same captions. The HR/PR caption is set again in Load
                // and Update, so a later change to switchToHR still shows.
                deviceTypeLabel.Text = "WVSM2";
                s1TopLabel.Text = "CSSI";
                s1BottomLabel.Text = "";
                s2TopLabel.Text = listViewItem.switchToHR ? "HR" : "PR";
                s2BottomLabel.Text = "bpm";
                s3TopLabel.Text = "NIBP";
                s3BottomLabel.Text = "mmHg";
                s4TopLabel.Text = "SpO2";
                s4BottomLabel.Text = "%";
            }
            else if (listViewItem.type == 3)
            {
                deviceTypeLabel.Text = "ACCS";
                s1TopLabel.Text = "CSSI";
                s1BottomLabel.Text = "";
                s2TopLabel.Text = listViewItem.switchToHR ? "HR" : "PR";
                s2BottomLabel.Text = "bpm";
                s3TopLabel.Text = "NIBP";
                s3BottomLabel.Text = "mmHg";
                s4TopLabel.Text = "SpO2";
                s4BottomLabel.Text = "%";
            }
            else if (listViewItem.type == 4)
            {
                deviceTypeLabel.Text = "HMAPS";
                // The label goes from 45 wide at x=95 to 50 wide at x=90, so its right edge stays
                // at 140 and all the growth goes left.
                s1TopLabel.Width = 50;
                s1TopLabel.Location = new Point(s1TopLabel.Location.X - 5, s1TopLabel.Location.Y);
                s1TopLabel.Text = "State";
                s1BottomLabel.Text = "";
                s2TopLabel.Text = "PR";
                s2BottomLabel.Text = "bpm";
                s3TopLabel.Text = "Resp";
                s3BottomLabel.Text = "bpm";
                // The label goes from 45 wide at x=319 to 40 wide at x=318, so its right edge
                // moves from 364 to 358.
                s4TopLabel.Width = 40;
                s4TopLabel.Location = new Point(s4TopLabel.Location.X - 1, s4TopLabel.Location.Y);
                s4TopLabel.Text = "SpO2";
                s4BottomLabel.Text = "%";
            }
        }

        /// <summary>
        /// Repeats the body of Update without replacing listViewItem. A change to one of these
        /// methods must be copied into the other.
        /// </summary>
        private void DeviceRow_Load(object sender, EventArgs e)
        {

            // update the ui with the new data for this device

            // the title - center area on the panel
            deviceIdLabel.Text = listViewItem.text1;
            // The title color, both side bars and the sort order in CompareTo all come from
            // color1.
            deviceIdLabel.ForeColor = listViewItem.color1;

            colorBarLeft.BackColor = listViewItem.color1;
            colorBarRight.BackColor = listViewItem.color1;

            // species 1 - left area on the panel
            s1ValueLabel.Text = listViewItem.text2;
            s1ValueLabel.ForeColor = listViewItem.color2;

            // species 2 - up middle
            s2ValueLabel.Text = listViewItem.text3;
            s2ValueLabel.ForeColor = listViewItem.color3;

            // species 3 - down middle
            s3ValueLabel.Text = listViewItem.text4;
            s3ValueLabel.ForeColor = listViewItem.color4;

            // species 4 - right area on the panel
            s4ValueLabel.Text = listViewItem.text5;
            s4ValueLabel.ForeColor = listViewItem.color5;

            // These labels are 73 pixels wide with AutoEllipsis, so long names are cut short with
            // an ellipsis.
            patientIdLabel.Text = listViewItem.patId;
            patientFirstLabel.Text = listViewItem.patFirst;
            patientLastLabel.Text = listViewItem.patLast;

            // Only types 0, 3 and 5 refresh the HR/PR caption, and type 4 keeps PR. The LPM label
            // is toggled only for type 0, so other types keep it hidden.
            if (listViewItem.type == 0)
            {
                s2TopLabel.Text = listViewItem.switchToHR ? "HR" : "PR";
                lowPowerModeLabel.Visible = listViewItem.isLpm;
            }
            else if (listViewItem.type == 5 || listViewItem.type == 3)
            {
                s2TopLabel.Text = listViewItem.switchToHR ? "HR" : "PR";
            }

            // Replaces the battery_100 image placed by InitializeComponent.
            batteryPictureBox.Image = listViewItem.image;

            // UIHelper writes the upload status into uploadLabel from isLocal and uploading.
            UIHelper.UpdateDeviceRowManagerStatus(listViewItem.isLocal, listViewItem.uploading, uploadLabel);
        }

        /*
         * Update the panel - state changed (at least one specie)
         * we don't really need an update per argument since the panel has them all,
         * in case we'll have more that 5 specie we'll have to change this...
         */
        internal void Update(DeviceListViewItem listViewItemIn)
        {
            // The reference is swapped before any label is written, so every field shown comes
            // from the new item.
            listViewItem = listViewItemIn;

            // update the ui with the new data for this device

            // the title - center area on the panel
            deviceIdLabel.Text = listViewItem.text1;
            deviceIdLabel.ForeColor = listViewItem.color1;

            colorBarLeft.BackColor = listViewItem.color1;
            colorBarRight.BackColor = listViewItem.color1;

            // species 1 - left area on the panel
            s1ValueLabel.Text = listViewItem.text2;
            s1ValueLabel.ForeColor = listViewItem.color2;

            // species 2 - up middle
            s2ValueLabel.Text = listViewItem.text3;
            s2ValueLabel.ForeColor = listViewItem.color3;

            // species 3 - down middle
            s3ValueLabel.Text = listViewItem.text4;
            s3ValueLabel.ForeColor = listViewItem.color4;

            // species 4 - right area on the panel
            s4ValueLabel.Text = listViewItem.text5;
            s4ValueLabel.ForeColor = listViewItem.color5;

            patientIdLabel.Text = listViewItem.patId;
            patientFirstLabel.Text = listViewItem.patFirst;
            patientLastLabel.Text = listViewItem.patLast;

            if (listViewItem.type == 0)
            {
                s2TopLabel.Text = listViewItem.switchToHR ? "HR" : "PR";
                lowPowerModeLabel.Visible = listViewItem.isLpm;
            }
            else if (listViewItem.type == 5 || listViewItem.type == 3)
            {
                s2TopLabel.Text = listViewItem.switchToHR ? "HR" : "PR";
            }

            batteryPictureBox.Image = listViewItem.image;

            UIHelper.UpdateDeviceRowManagerStatus(listViewItem.isLocal, listViewItem.uploading, uploadLabel);
        }

        /*
         * command panel selected, happens after a click
         */ 
        internal void ChangeBackColorToSelected()
        {
            // The flag and the back color change together, so selected matches the shown color
            // whenever only these two methods set it.
            selected = true;
            this.BackColor = System.Drawing.Color.FromArgb(55,76,71);
        }

        /*
         * command panel not selected, happens when another panel is selected
         */ 
        internal void ChangeBackColorToBlack()
        {
            this.selected = false;
            this.BackColor = System.Drawing.Color.Black;
        }

        /*
         * forward a click event on the panel to the LiveDataPanel
         * once received it will handle the selected command panel
         */
        private void triggerClick(object sender, EventArgs e)
        {
            // The guid is stored before the flag is raised, so code that sees the flag finds this
            // row's guid. Nothing is highlighted here; that depends on LiveDataPanel.
            LiveDataPanel.guidToTrigger = this.guid;
            LiveDataPanel.triggerClickMethod = true;
        }

        /*
         * compare to other rows according to the device id label text and color
         */
        public int CompareTo(Object obj)
        {
            // A non-DeviceRow argument throws InvalidCastException. A null argument casts to null
            // and returns -1, which sorts this row ahead of it.
            DeviceRow objToCompare = (DeviceRow)obj;

            if (this == null && objToCompare == null) {
                return 0;
            }
            else if (this == null) {
                return 1;
            }
            else if (objToCompare == null) {
                return -1;
            }
            else if (this == objToCompare) {  
                return 0;
            }

            // The text and ForeColor compared here are the ones Load and Update copy from text1
            // and color1.
            return UIHelper.UpdateObjectSortOrdering(deviceIdLabel.Text, deviceIdLabel.ForeColor, objToCompare.deviceIdLabel.Text, objToCompare.deviceIdLabel.ForeColor);
        }

        /*
         * Clean up any resources being used.
         */
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Control.Dispose also disposes the child labels and the picture box added in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        /*
         * layout of the row: color bars, titles, values, units, patient info, battery and status
         */
        private void InitializeComponent()
        {
            this.colorBarLeft = new Label();
            this.colorBarRight = new Label();
            this.deviceIdLabel = new Label();
            this.s1ValueLabel = new Label();
            this.s2ValueLabel = new Label();
            this.s3ValueLabel = new Label();
            this.s4ValueLabel = new Label();
            this.s1BottomLabel = new Label();
            this.s1TopLabel = new Label();
            this.s2TopLabel = new Label();
            this.s2BottomLabel = new Label();
            this.s3TopLabel = new Label();
            this.s3BottomLabel = new Label();
            this.s4TopLabel = new Label();
            this.s4BottomLabel = new Label();
            this.patientIdLabel = new Label();
            this.patientLastLabel = new Label();
            this.patientFirstLabel = new Label();
            this.uploadLabel = new Label();
            this.bottomLine = new Label();
            this.deviceTypeLabel = new Label();
            this.batteryPictureBox = new PictureBox();
            this.lowPowerModeLabel = new Label();
            ((ISupportInitialize)(this.batteryPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // colorBarLeft
            // 
            this.colorBarLeft.BackColor = Color.Lime;
            this.colorBarLeft.ForeColor = Color.Black;
            this.colorBarLeft.Location = new Point(0, 0);
            this.colorBarLeft.Name = "colorBarLeft";
            this.colorBarLeft.Size = new Size(5, 80);
            this.colorBarLeft.TabIndex = 1;
            this.colorBarLeft.Click += new EventHandler(this.triggerClick);
            // 
            // colorBarRight
            // 
            this.colorBarRight.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.colorBarRight.BackColor = Color.Lime;
            this.colorBarRight.ForeColor = Color.Black;
            this.colorBarRight.Location = new Point(439, 0);
            this.colorBarRight.Name = "colorBarRight";
            this.colorBarRight.Size = new Size(5, 80);
            this.colorBarRight.TabIndex = 2;
            this.colorBarRight.Click += new EventHandler(this.triggerClick);
            // 
            // deviceIdLabel
            // 
            this.deviceIdLabel.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.deviceIdLabel.ForeColor = Color.Lime;
            this.deviceIdLabel.Location = new Point(12, 3);
            this.deviceIdLabel.Margin = new Padding(0);
            this.deviceIdLabel.Name = "deviceIdLabel";
            this.deviceIdLabel.Size = new Size(44, 20);
            this.deviceIdLabel.TabIndex = 3;
            this.deviceIdLabel.Text = "DM";
            this.deviceIdLabel.Click += new EventHandler(this.triggerClick);
            // 
            // s1ValueLabel
            // 
            this.s1ValueLabel.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.s1ValueLabel.ForeColor = Color.Lime;
            this.s1ValueLabel.Location = new Point(88, 30);
            this.s1ValueLabel.Margin = new Padding(3);
            this.s1ValueLabel.Name = "s1ValueLabel";
            this.s1ValueLabel.Size = new Size(58, 20);
            this.s1ValueLabel.TabIndex = 4;
            this.s1ValueLabel.Text = "254.5";
            this.s1ValueLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.s1ValueLabel.Click += new EventHandler(this.triggerClick);
            // 
            // s2ValueLabel
            // 
            this.s2ValueLabel.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.s2ValueLabel.ForeColor = Color.Lime;
            this.s2ValueLabel.Location = new Point(153, 30);
            this.s2ValueLabel.Margin = new Padding(3);
            this.s2ValueLabel.Name = "s2ValueLabel";
            this.s2ValueLabel.Size = new Size(58, 20);
            this.s2ValueLabel.TabIndex = 5;
            this.s2ValueLabel.Text = "254.5";
            this.s2ValueLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.s2ValueLabel.Click += new EventHandler(this.triggerClick);
            // 
            // s3ValueLabel
            // 
            this.s3ValueLabel.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.s3ValueLabel.ForeColor = Color.Lime;
            this.s3ValueLabel.Location = new Point(217, 30);
            this.s3ValueLabel.Margin = new Padding(3);
            this.s3ValueLabel.Name = "s3ValueLabel";
            this.s3ValueLabel.Size = new Size(85, 20);
            this.s3ValueLabel.TabIndex = 6;
            this.s3ValueLabel.Text = "254/254";
            this.s3ValueLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.s3ValueLabel.Click += new EventHandler(this.triggerClick);
            // 
            // s4ValueLabel
            // 
            this.s4ValueLabel.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.s4ValueLabel.ForeColor = Color.Lime;
            this.s4ValueLabel.Location = new Point(312, 30);
            this.s4ValueLabel.Margin = new Padding(3);
            this.s4ValueLabel.Name = "s4ValueLabel";
            this.s4ValueLabel.Size = new Size(58, 20);
            this.s4ValueLabel.TabIndex = 7;
            this.s4ValueLabel.Text = "254.5";
            this.s4ValueLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.s4ValueLabel.Click += new EventHandler(this.triggerClick);
            // 
            // s1BottomLabel
            // 
            this.s1BottomLabel.Font = new Font("Verdana", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.s1BottomLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.s1BottomLabel.Location = new Point(95, 62);
            this.s1BottomLabel.Margin = new Padding(3);
            this.s1BottomLabel.Name = "s1BottomLabel";
            this.s1BottomLabel.Size = new Size(44, 13);
            this.s1BottomLabel.TabIndex = 8;
            this.s1BottomLabel.Text = "%";
            this.s1BottomLabel.TextAlign = ContentAlignment.BottomCenter;
            this.s1BottomLabel.Click += new EventHandler(this.triggerClick);
            // 
            // s1TopLabel
            // 
            this.s1TopLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.s1TopLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.s1TopLabel.Location = new Point(95, 6);
            this.s1TopLabel.Margin = new Padding(3);
            this.s1TopLabel.Name = "s1TopLabel";
            this.s1TopLabel.Size = new Size(45, 13);
            this.s1TopLabel.TabIndex = 9;
            this.s1TopLabel.Text = "SpO2";
            this.s1TopLabel.TextAlign = ContentAlignment.TopCenter;
            this.s1TopLabel.Click += new EventHandler(this.triggerClick);
            // 
            // s2TopLabel
            // 
            this.s2TopLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.s2TopLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.s2TopLabel.Location = new Point(160, 6);
            this.s2TopLabel.Margin = new Padding(3);
            this.s2TopLabel.Name = "s2TopLabel";
            this.s2TopLabel.Size = new Size(45, 13);
            this.s2TopLabel.TabIndex = 10;
            this.s2TopLabel.Text = "PR";
            this.s2TopLabel.TextAlign = ContentAlignment.TopCenter;
            this.s2TopLabel.Click += new EventHandler(this.triggerClick);
            // 
            // s2BottomLabel
            // 
            this.s2BottomLabel.Font = new Font("Verdana", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.s2BottomLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.s2BottomLabel.Location = new Point(160, 62);
            this.s2BottomLabel.Margin = new Padding(3);
            this.s2BottomLabel.Name = "s2BottomLabel";
            this.s2BottomLabel.Size = new Size(44, 13);
            this.s2BottomLabel.TabIndex = 11;
            this.s2BottomLabel.Text = "bpm";
            this.s2BottomLabel.TextAlign = ContentAlignment.BottomCenter;
            this.s2BottomLabel.Click += new EventHandler(this.triggerClick);
            // 
            // s3TopLabel
            // 
            this.s3TopLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.s3TopLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.s3TopLabel.Location = new Point(237, 6);
            this.s3TopLabel.Margin = new Padding(3);
            this.s3TopLabel.Name = "s3TopLabel";
            this.s3TopLabel.Size = new Size(45, 13);
            this.s3TopLabel.TabIndex = 12;
            this.s3TopLabel.Text = "NIBP";
            this.s3TopLabel.TextAlign = ContentAlignment.TopCenter;
            this.s3TopLabel.Click += new EventHandler(this.triggerClick);
            // 
            // s3BottomLabel
            // 
            this.s3BottomLabel.Font = new Font("Verdana", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.s3BottomLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.s3BottomLabel.Location = new Point(237, 62);
            this.s3BottomLabel.Margin = new Padding(3);
            this.s3BottomLabel.Name = "s3BottomLabel";
            this.s3BottomLabel.Size = new Size(44, 13);
            this.s3BottomLabel.TabIndex = 13;
            this.s3BottomLabel.Text = "mmHg";
            this.s3BottomLabel.TextAlign = ContentAlignment.BottomCenter;
            this.s3BottomLabel.Click += new EventHandler(this.triggerClick);
            // 
            // s4TopLabel
            // 
            this.s4TopLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.s4TopLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.s4TopLabel.Location = new Point(319, 6);
            this.s4TopLabel.Margin = new Padding(3);
            this.s4TopLabel.Name = "s4TopLabel";
            this.s4TopLabel.Size = new Size(45, 13);
            this.s4TopLabel.TabIndex = 14;
            this.s4TopLabel.Text = "SpO2";
            this.s4TopLabel.TextAlign = ContentAlignment.TopCenter;
            this.s4TopLabel.Click += new EventHandler(this.triggerClick);
            // 
            // s4BottomLabel
            // 
            this.s4BottomLabel.Font = new Font("Verdana", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.s4BottomLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.s4BottomLabel.Location = new Point(320, 62);
            this.s4BottomLabel.Margin = new Padding(3);
            this.s4BottomLabel.Name = "s4BottomLabel";
            this.s4BottomLabel.Size = new Size(44, 13);
            this.s4BottomLabel.TabIndex = 15;
            this.s4BottomLabel.Text = "bpm";
            this.s4BottomLabel.TextAlign = ContentAlignment.BottomCenter;
            this.s4BottomLabel.Click += new EventHandler(this.triggerClick);
            // 
            // patientIdLabel
            // 
            this.patientIdLabel.AutoEllipsis = true;
            this.patientIdLabel.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.patientIdLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.patientIdLabel.Location = new Point(12, 22);
            this.patientIdLabel.Name = "patientIdLabel";
            this.patientIdLabel.Size = new Size(73, 18);
            this.patientIdLabel.TabIndex = 16;
            this.patientIdLabel.Text = "Patient ID";
            this.patientIdLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.patientIdLabel.Click += new EventHandler(this.triggerClick);
            // 
            // patientLastLabel
            // 
            this.patientLastLabel.AutoEllipsis = true;
            this.patientLastLabel.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.patientLastLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.patientLastLabel.Location = new Point(12, 58);
            this.patientLastLabel.Name = "patientLastLabel";
            this.patientLastLabel.Size = new Size(73, 18);
            this.patientLastLabel.TabIndex = 17;
            this.patientLastLabel.Text = "Last Name";
            this.patientLastLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.patientLastLabel.Click += new EventHandler(this.triggerClick);
            // 
            // patientFirstLabel
            // 
            this.patientFirstLabel.AutoEllipsis = true;
            this.patientFirstLabel.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.patientFirstLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.patientFirstLabel.Location = new Point(12, 40);
            this.patientFirstLabel.Name = "patientFirstLabel";
            this.patientFirstLabel.Size = new Size(73, 18);
            this.patientFirstLabel.TabIndex = 18;
            this.patientFirstLabel.Text = "First Name";
            this.patientFirstLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.patientFirstLabel.Click += new EventHandler(this.triggerClick);
            // 
            // uploadLabel
            // 
            this.uploadLabel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.uploadLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.uploadLabel.Location = new Point(370, 43);
            this.uploadLabel.Margin = new Padding(0);
            this.uploadLabel.Name = "uploadLabel";
            this.uploadLabel.Size = new Size(64, 31);
            this.uploadLabel.TabIndex = 20;
            this.uploadLabel.Text = "Not Uploading";
            this.uploadLabel.TextAlign = ContentAlignment.BottomRight;
            this.uploadLabel.Click += new EventHandler(this.triggerClick);
            // 
            // bottomLine
            // 
            this.bottomLine.BackColor = Color.FromArgb(75, 75, 75);
            this.bottomLine.ForeColor = Color.FromArgb(75, 75, 75);
            this.bottomLine.Location = new Point(0, 79);
            this.bottomLine.Margin = new Padding(0);
            this.bottomLine.Name = "bottomLine";
            this.bottomLine.Size = new Size(447, 1);
            this.bottomLine.TabIndex = 22;
            this.bottomLine.Text = "label2";
            this.bottomLine.Click += new EventHandler(this.triggerClick);
            // 
            // deviceTypeLabel
            // 
            this.deviceTypeLabel.BackColor = Color.Transparent;
            this.deviceTypeLabel.Font = new Font("Microsoft Sans Serif", 6.5F);
            this.deviceTypeLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.deviceTypeLabel.Location = new Point(53, 7);
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            this.deviceTypeLabel.Size = new Size(45, 15);
            this.deviceTypeLabel.TabIndex = 23;
            this.deviceTypeLabel.Text = "WVSM2";
            this.deviceTypeLabel.Click += new EventHandler(this.triggerClick);
            // 
            // batteryPictureBox
            // 
            this.batteryPictureBox.Image = Properties.Resources.battery_100;
            this.batteryPictureBox.Location = new Point(399, 7);
            this.batteryPictureBox.Name = "batteryPictureBox";
            this.batteryPictureBox.Size = new Size(34, 15);
            this.batteryPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.batteryPictureBox.TabIndex = 21;
            this.batteryPictureBox.TabStop = false;
            this.batteryPictureBox.Click += new EventHandler(this.triggerClick);
            // 
            // lowPowerModeLabel
            // 
            this.lowPowerModeLabel.AutoSize = true;
            this.lowPowerModeLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.lowPowerModeLabel.ForeColor = Color.White;
            this.lowPowerModeLabel.Location = new Point(399, 30);
            this.lowPowerModeLabel.Name = "lowPowerModeLabel";
            this.lowPowerModeLabel.Size = new Size(32, 13);
            this.lowPowerModeLabel.TabIndex = 24;
            this.lowPowerModeLabel.Text = "LPM";
            this.lowPowerModeLabel.Visible = false;
            // 
            // DeviceRow
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.Controls.Add(this.lowPowerModeLabel);
            this.Controls.Add(this.deviceTypeLabel);
            this.Controls.Add(this.s1TopLabel);
            this.Controls.Add(this.s2TopLabel);
            this.Controls.Add(this.s1ValueLabel);
            this.Controls.Add(this.s1BottomLabel);
            this.Controls.Add(this.s3BottomLabel);
            this.Controls.Add(this.s2ValueLabel);
            this.Controls.Add(this.s2BottomLabel);
            this.Controls.Add(this.s3TopLabel);
            this.Controls.Add(this.s4BottomLabel);
            this.Controls.Add(this.s3ValueLabel);
            this.Controls.Add(this.s4ValueLabel);
            this.Controls.Add(this.s4TopLabel);
            this.Controls.Add(this.bottomLine);
            this.Controls.Add(this.batteryPictureBox);
            this.Controls.Add(this.uploadLabel);
            this.Controls.Add(this.patientFirstLabel);
            this.Controls.Add(this.patientLastLabel);
            this.Controls.Add(this.patientIdLabel);
            this.Controls.Add(this.deviceIdLabel);
            this.Controls.Add(this.colorBarRight);
            this.Controls.Add(this.colorBarLeft);
            this.DoubleBuffered = true;
            this.Margin = new Padding(2, 0, 0, 0);
            this.Name = "DeviceRow";
            this.Padding = new Padding(0, 3, 0, 0);
            this.Size = new Size(444, 80);
            this.Load += new EventHandler(this.DeviceRow_Load);
            this.Click += new EventHandler(this.triggerClick);
            ((ISupportInitialize)(this.batteryPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// These fields are public so other classes can reach the labels. They are all null until
        /// InitializeComponent runs.
        /// </summary>
        public Label colorBarLeft;
        public Label colorBarRight;
        public Label deviceIdLabel;
        public Label s1ValueLabel;
        public Label s2ValueLabel;
        public Label s3ValueLabel;
        public Label s4ValueLabel;
        public Label s1BottomLabel;
        public Label s1TopLabel;
        public Label s2TopLabel;
        public Label s2BottomLabel;
        public Label s3TopLabel;
        public Label s3BottomLabel;
        public Label s4TopLabel;
        public Label s4BottomLabel;
        public Label patientIdLabel;
        public Label patientLastLabel;
        public Label patientFirstLabel;
        public Label uploadLabel;
        public PictureBox batteryPictureBox;
        public Label lowPowerModeLabel;
        /// <summary>
        /// Not public: after InitializeComponent, deviceTypeLabel is set only in the constructor
        /// and bottomLine only there.
        /// </summary>
        private Label bottomLine;
        private Label deviceTypeLabel;

        private IContainer components = null;
    }
}
