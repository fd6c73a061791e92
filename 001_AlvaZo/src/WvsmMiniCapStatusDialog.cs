/*
 * Shows a borderless dialog listing the status and error messages of a miniCap CO2 module, read
 * from flag bits in the bytes held by a WvsmDevice. The list is rebuilt from those bytes when the
 * form loads and again on each Refresh click. Exit and Escape close the form. Any change to the
 * device's bytes shows only after the next rebuild, since nothing else updates the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    internal class WvsmMiniCapStatusDialog : Form
    {
        /// <summary>
        /// Source of the co2Data1, co2Data2, co2Status and co2StreamType values read on every
        /// rebuild; it must be non-null by the time the form loads, because UpdateMessages reads it
        /// without a check.
        /// </summary>
        internal WvsmDevice currentWvsmDevice;

        private Button exitButton;
        private Button refreshButton;
        protected internal ListBox statusListBox;
        private IContainer components = null;

        /// <summary>
        /// The device is stored after InitializeComponent, which only builds controls and wires
        /// events; Load fires later, when the form is shown, so the field is set before the first
        /// UpdateMessages call.
        /// </summary>
        internal WvsmMiniCapStatusDialog(WvsmDevice wvsmDeviceIn)
        {
            InitializeComponent();
            currentWvsmDevice = wvsmDeviceIn;
        }

        private void WvsmMiniCapStatusDialog_Load(object sender, EventArgs e)
        {
            // Update the diagnostic messages.
            UpdateMessages();
        }

        /// <summary>
        /// Wired only to the title label's MouseDown, and passes the event and this window's handle
        /// to UIHelper. The form has no system border or control box.
        /// </summary>
        private void dialogTitleHandler(object sender, MouseEventArgs e)
        {
            UIHelper.DialogTitleMouseDown(e, this.Handle);
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            // Update the diagnostic messages.
            UpdateMessages();
        }

        /// <summary>
        /// The Exit button is also the form's CancelButton, so pressing Escape runs this handler
        /// too.
        /// </summary>
        private void exitButton_Click(object sender, EventArgs e)
        {
            // Close the form.
            this.Close();
        }

        /// <summary>
        /// Clearing first also removes the sample entry the designer preloads. If no flag is set,
        /// the list stays empty. Messages appear in the order the checks run.
        /// </summary>
        private void UpdateMessages()
        {
            // Clear and update all the error and warning messages.
            statusListBox.Items.Clear();

            // Go through the various statuses and update the messages.
            byte errorStatus = Helper.GetBitValue(currentWvsmDevice.co2Data1, 7);
            if (errorStatus == 1)
            {
                statusListBox.Items.Add("Software Error/Gas Sensor Error. Restart Sensor.");
            }

            byte criticalErrorStatus = Helper.GetBitValue(currentWvsmDevice.co2Data1, 6);
            if (criticalErrorStatus == 1)
            {
                statusListBox.Items.Add("Hardware Error/Gas Sensor Error. Replace Sensor.");
            }

            byte motorSpeedStatus = Helper.GetBitValue(currentWvsmDevice.co2Data1, 5);
            if (motorSpeedStatus == 1)
            {
                statusListBox.Items.Add("Motor Speed Out Of Bounds.");
            }

            byte calibrationLostStatus = Helper.GetBitValue(currentWvsmDevice.co2Data1, 4);
            if (calibrationLostStatus == 1)
            {
                statusListBox.Items.Add("Factory Calibration Lost/Missing/Gas Sensor Error.");
            }

            byte lightIntensityStatus = Helper.GetBitValue(currentWvsmDevice.co2Data1, 3);
            if (lightIntensityStatus == 1)
            {
                // For indices 3 and 2, a co2StreamType of 0 selects the adapter wording, and any
                // other value selects the sampling-line wording. For example, index 3 set with a
                // type of 2 adds "Sampling Line Clogged."
                if (currentWvsmDevice.co2StreamType == 0)
                {
                    statusListBox.Items.Add("Replace Adapter/Check Adapter (IR Signal Low).");
                }
                else
                {
                    statusListBox.Items.Add("Sampling Line Clogged.");
                }
            }

            byte lightIntensityStatus2 = Helper.GetBitValue(currentWvsmDevice.co2Data1, 2);
            if (lightIntensityStatus2 == 1)
            {
                if (currentWvsmDevice.co2StreamType == 0)
                {
                    statusListBox.Items.Add("No Adapter/Check Adapter (IR Signal High).");
                }
                else
                {
                    statusListBox.Items.Add("No Sampling Line.");
                }
            }

            byte co2Status = Helper.GetBitValue(currentWvsmDevice.co2Data1, 1);
            if (co2Status == 1)
            {
                statusListBox.Items.Add("CO2 Outside Specified Accuracy Range.");
            }

            byte temperatureStatus = Helper.GetBitValue(currentWvsmDevice.co2Data1, 0);
            if (temperatureStatus == 1)
            {
                statusListBox.Items.Add("Temperature Out Of Range/Unspecified Accuracy.");
            }

            byte barometricPressureStatus = Helper.GetBitValue(currentWvsmDevice.co2Data2, 7);
            if (barometricPressureStatus == 1)
            {
                statusListBox.Items.Add("Ambient Pressure Out Of Range/Unspecified Accuracy.");
            }

            byte zeroingRequiredStatus = Helper.GetBitValue(currentWvsmDevice.co2Data2, 6);
            if (zeroingRequiredStatus == 1)
            {
                statusListBox.Items.Add("Inaccurate Zero Reference. Zeroing Required.");
            }

            // Indices 5, 4, 1 and 0 of co2Data2 are not checked, so those bits never add a
            // message.
            byte zeroingInProgressStatus = Helper.GetBitValue(currentWvsmDevice.co2Data2, 3);
            if (zeroingInProgressStatus == 1)
            {
                statusListBox.Items.Add("Zeroing And Validation In Progress.");
            }

            byte digitalFiltersStatus = Helper.GetBitValue(currentWvsmDevice.co2Data2, 2);
            if (digitalFiltersStatus == 1)
            {
                statusListBox.Items.Add("The Attached CO2 Module Is Not Supported.");
            }

            // This last check reads the separate co2Status byte at index 1, not co2Data1 or
            // co2Data2.
            byte breathStatus = Helper.GetBitValue(currentWvsmDevice.co2Status, 1);
            if (breathStatus == 1)
            {
                statusListBox.Items.Add("No Breaths Detected.");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four 1-pixel gray labels along the edges of the 425x285 client area draw the frame
        /// that FormBorderStyle.None leaves out. Their anchors keep them on those edges if the form
        /// changes size.
        /// </summary>
        private void InitializeComponent()
        {
            Label titleLabel;
            Label rightBorderLabel;
            Label bottomBorderLabel;
            Label leftBorderLabel;
            Label topBorderLabel;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WvsmMiniCapStatusDialog));
            this.exitButton = new Button();
            this.statusListBox = new ListBox();
            this.refreshButton = new Button();
            titleLabel = new Label();
            rightBorderLabel = new Label();
            bottomBorderLabel = new Label();
            leftBorderLabel = new Label();
            topBorderLabel = new Label();
            this.SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Margin = new Padding(0);
            titleLabel.Name = "label16";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(425, 35);
            titleLabel.TabIndex = 101;
            titleLabel.Text = "VALMETRA - miniCap Status";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(this.dialogTitleHandler);
            //
            // rightBorderLabel
            //
            rightBorderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            rightBorderLabel.BackColor = Color.FromArgb(75, 75, 75);
            rightBorderLabel.ForeColor = Color.FromArgb(75, 75, 75);
            rightBorderLabel.Location = new Point(424, 0);
            rightBorderLabel.Margin = new Padding(0);
            rightBorderLabel.Name = "label17";
            rightBorderLabel.Size = new Size(1, 285);
            rightBorderLabel.TabIndex = 116;
            rightBorderLabel.Text = "label17";
            //
            // bottomBorderLabel
            //
            bottomBorderLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            bottomBorderLabel.BackColor = Color.FromArgb(75, 75, 75);
            bottomBorderLabel.ForeColor = Color.FromArgb(75, 75, 75);
            bottomBorderLabel.Location = new Point(0, 284);
            bottomBorderLabel.Margin = new Padding(0);
            bottomBorderLabel.Name = "label18";
            bottomBorderLabel.Size = new Size(425, 1);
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
            leftBorderLabel.Size = new Size(1, 285);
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
            topBorderLabel.Size = new Size(425, 1);
            topBorderLabel.TabIndex = 120;
            topBorderLabel.Text = "label2";
            //
            // exitButton
            //
            this.exitButton.BackColor = Color.Firebrick;
            this.exitButton.DialogResult = DialogResult.Cancel;
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatStyle = FlatStyle.Flat;
            this.exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.exitButton.ForeColor = Color.White;
            this.exitButton.Location = new Point(120, 239);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new Size(87, 35);
            this.exitButton.TabIndex = 12;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new EventHandler(this.exitButton_Click);
            //
            // statusListBox
            //
            this.statusListBox.BackColor = Color.Black;
            this.statusListBox.BorderStyle = BorderStyle.None;
            this.statusListBox.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.statusListBox.ForeColor = Color.White;
            this.statusListBox.FormattingEnabled = true;
            this.statusListBox.ItemHeight = 16;
            this.statusListBox.Items.AddRange(new object[] {
            "Ambient Pressure Out Of Range/Unspecified Accuracy."});
            this.statusListBox.Location = new Point(12, 47);
            this.statusListBox.Name = "statusListBox";
            this.statusListBox.Size = new Size(399, 176);
            this.statusListBox.TabIndex = 13;
            //
            // refreshButton
            //
            this.refreshButton.BackColor = Color.DodgerBlue;
            this.refreshButton.FlatAppearance.BorderSize = 0;
            this.refreshButton.FlatStyle = FlatStyle.Flat;
            this.refreshButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.refreshButton.ForeColor = Color.White;
            this.refreshButton.Location = new Point(12, 239);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new Size(87, 35);
            this.refreshButton.TabIndex = 14;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = false;
            this.refreshButton.Click += new EventHandler(this.refreshButton_Click);
            //
            // WvsmMiniCapStatusDialog
            //
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(50, 50, 50);
            this.CancelButton = this.exitButton;
            this.ClientSize = new Size(425, 285);
            this.ControlBox = false;
            this.Controls.Add(topBorderLabel);
            this.Controls.Add(leftBorderLabel);
            this.Controls.Add(bottomBorderLabel);
            this.Controls.Add(rightBorderLabel);
            this.Controls.Add(titleLabel);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.statusListBox);
            this.Controls.Add(this.exitButton);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WvsmMiniCapStatusDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VALMETRA - miniCap Status";
            this.Load += new EventHandler(this.WvsmMiniCapStatusDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
