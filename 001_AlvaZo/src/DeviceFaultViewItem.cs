using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Description:
    ///     One item of a panel's fault strip: a line saying what a device command or a file fetched from the
    ///     Manager is doing, red (and blinking while it is started) when it failed. The item takes the strip's
    ///     color unless it is given one.
    ///
    /// Class Fields:
    ///     commandFault - the command (Device.AddCommandFault) or the file step (the codes below) shown.
    /// Class Methods:
    ///     UpdateFaultItemLabeling(fault, isError) - shows another step, red when it is an error.
    ///     StartBlinking()/StopBlinking() - make the line blink, or stop it blinking.
    /// </summary>
    internal class DeviceFaultViewItem : UserControl
    {
        // File steps of the historical panels (FileFetchStep names those of ImageViewerPanel)
        private const int DATA_ERROR = 0;
        private const int FILE_REQUESTED = 1;
        private const int SNAPSHOTS_REQUESTED = 2;
        private const int CONTINUES_REQUESTED = 3;
        private const int FILE_RECEIVED = 8;
        private const int FILE_MISSING = 9;
        private const int DELETE_ERROR = 10;
        private const int TIME_REQUESTED = 11;

        internal int commandFault;

        // A device command that the device did not acknowledge
        internal DeviceFaultViewItem(int faultType, Device device)
        {
            InitializeComponent();
            commandFault = faultType;
            faultLabel.Text = device.friendlyIdString + ": command " + faultType + " not acknowledged";
            faultLabel.ForeColor = Color.Red;
        }

        internal DeviceFaultViewItem(FileFetchStep fault, bool isError, bool blink)
        {
            InitializeComponent();
            UpdateFaultItemLabeling((int)fault, isError);
            blinkTimer.Enabled = blink;
        }

        internal DeviceFaultViewItem(int fault, bool isError, bool blink, Color backColor) : this((FileFetchStep)fault, isError, blink)
        {
            BackColor = backColor;
        }

        internal void UpdateFaultItemLabeling(int fault, bool isError)
        {
            commandFault = fault;

            switch (fault)
            {
                case DATA_ERROR: faultLabel.Text = "Error getting the data from the Manager"; break;
                case FILE_REQUESTED: faultLabel.Text = "Downloading file from the Manager..."; break;
                case SNAPSHOTS_REQUESTED: faultLabel.Text = "Downloading snapshots from the Manager..."; break;
                case CONTINUES_REQUESTED: faultLabel.Text = "Downloading continuous data from the Manager..."; break;
                case FILE_RECEIVED: faultLabel.Text = "File received"; break;
                case FILE_MISSING: faultLabel.Text = "File missing or unreadable"; break;
                case DELETE_ERROR: faultLabel.Text = "Local copy could not be deleted"; break;
                case TIME_REQUESTED: faultLabel.Text = "Getting file time from the Manager..."; break;
                default: faultLabel.Text = ""; break;
            }
            faultLabel.ForeColor = isError ? Color.Red : Color.White;
        }

        internal void StartBlinking()
        {
            blinkTimer.Enabled = true;
        }

        internal void StopBlinking()
        {
            blinkTimer.Enabled = false;
            faultLabel.Visible = true;
        }

        private void blinkTimer_Tick(object sender, EventArgs e)
        {
            faultLabel.Visible = !faultLabel.Visible;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.faultLabel = new Label();
            this.blinkTimer = new Timer(this.components);
            this.SuspendLayout();
            // 
            // faultLabel
            // 
            this.faultLabel.AutoEllipsis = true;
            this.faultLabel.Dock = DockStyle.Fill;
            this.faultLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.faultLabel.Margin = new Padding(0);
            this.faultLabel.Name = "faultLabel";
            this.faultLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // blinkTimer
            // 
            this.blinkTimer.Interval = 500;
            this.blinkTimer.Tick += new EventHandler(this.blinkTimer_Tick);
            // 
            // DeviceFaultViewItem
            // 
            this.Controls.Add(this.faultLabel);
            this.Dock = DockStyle.Fill;
            this.Margin = new Padding(3, 0, 3, 0);
            this.Name = "DeviceFaultViewItem";
            this.Size = new Size(420, 29);
            this.ResumeLayout(false);
        }

        private Label faultLabel;
        private Timer blinkTimer;
        private IContainer components = null;
    }
}
