using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo.dialogs.deviceconfig
{
    /// <summary>
    /// Set Device Key: gives a WVSM connected by USB whose data does not open with this program's WVSM key
    /// (WvsmFTDI.GetNextDeviceWithInvalidSecurityKey) the keys of WvsmSettings, and shows whether its data then opens.
    /// </summary>
    internal class WvsmDeviceSecuritySettingsDialog : Form
    {
        private string serialNumber;

        private Label titleLabel;
        private Label deviceLabel;
        private Label statusLabel;
        private Button setKeyButton;
        private Button exitButton;
        private Timer refreshTimer;

        internal WvsmDeviceSecuritySettingsDialog(MainForm mainForm)
        {
            InitializeComponent();
            Owner = mainForm;
            WvsmFTDI.INSTANCE.setSecurityKeyStatus = WvsmFTDI.SET_SECURITY_KEY_IDLE;
            UpdateStatus();
        }

        private void UpdateStatus()
        {
            uint status = WvsmFTDI.INSTANCE.setSecurityKeyStatus;
            if (status != WvsmFTDI.SET_SECURITY_KEY_SETTING_KEY)
            {
                serialNumber = WvsmFTDI.INSTANCE.GetNextDeviceWithInvalidSecurityKey();
            }
            deviceLabel.Text = serialNumber == null ? "No WVSM with another key is connected by USB."
                : "WVSM with another key on USB: " + serialNumber;
            setKeyButton.Enabled = serialNumber != null && status != WvsmFTDI.SET_SECURITY_KEY_SETTING_KEY;

            switch (status)
            {
                case WvsmFTDI.SET_SECURITY_KEY_SETTING_KEY:
                    statusLabel.Text = "Setting the key...";
                    break;
                case WvsmFTDI.SET_SECURITY_KEY_OK:
                    statusLabel.Text = "The key was set: the WVSM's data opens.";
                    break;
                case WvsmFTDI.SET_SECURITY_KEY_ERROR:
                    statusLabel.Text = "The key could not be set.";
                    break;
                default:
                    statusLabel.Text = "";
                    break;
            }
        }

        private void setKeyButton_Click(object sender, EventArgs e)
        {
            if (serialNumber != null)
            {
                WvsmFTDI.INSTANCE.CreateAndSendSetKeyCommand(serialNumber);
                UpdateStatus();
            }
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            UpdateStatus();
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

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            refreshTimer.Dispose();
            base.OnFormClosed(e);
        }

        private static Button CreateButton(string name, string text, Color color, int x, int tabIndex)
        {
            Button button = new Button();
            button.BackColor = color;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, 135);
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
            deviceLabel = new Label();
            statusLabel = new Label();
            setKeyButton = CreateButton("setKeyButton", "Set Key", Color.DodgerBlue, 398, 0);
            exitButton = CreateButton("exitButton", "Exit", Color.Firebrick, 299, 1);
            refreshTimer = new Timer();
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(500, 35);
            titleLabel.Text = "VALMETRA - Set WVSM Device Key";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // deviceLabel
            //
            deviceLabel.Location = new Point(15, 55);
            deviceLabel.Name = "deviceLabel";
            deviceLabel.Size = new Size(470, 22);
            deviceLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // statusLabel
            //
            statusLabel.Location = new Point(15, 90);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(470, 22);
            statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // refreshTimer
            //
            refreshTimer.Enabled = true;
            refreshTimer.Interval = 1000;
            refreshTimer.Tick += new EventHandler(refreshTimer_Tick);

            setKeyButton.Click += new EventHandler(setKeyButton_Click);
            exitButton.Click += new EventHandler(exitButton_Click);
            //
            // WvsmDeviceSecuritySettingsDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(500, 185);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, deviceLabel, statusLabel, setKeyButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WvsmDeviceSecuritySettingsDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "VALMETRA - Set WVSM Device Key";
            ResumeLayout(false);
        }
    }
}
