using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo.dialogs.deviceconfig
{
    /// <summary>
    /// Security Settings of a device type: the key this program shares with its devices and whether it warns about
    /// devices with another key. WVSM (Device.DEVICE_TYPE_WVSM): the AES key of WvsmSettings; WiSync
    /// (Device.DEVICE_TYPE_WISYNC): the AES and HMAC keys of WiSyncSettings. Saved keys are used at once.
    /// </summary>
    internal class DeviceSecurityKeysDialog : Form
    {
        private readonly byte deviceType;

        private Label titleLabel;
        private Label encryptionLabel;
        private TextBox encryptionTextBox;
        private Label hmacLabel;
        private TextBox hmacTextBox;
        private CheckBox showKeysCheckBox;
        private CheckBox showAlertsCheckBox;
        private Button saveButton;
        private Button exitButton;

        internal DeviceSecurityKeysDialog(byte deviceType)
        {
            this.deviceType = deviceType;
            InitializeComponent();

            if (deviceType == Device.DEVICE_TYPE_WISYNC)
            {
                WiSyncSettings.Settings settings = ReadWiSyncSettings();
                titleLabel.Text = Text = "VALMETRA - WiSync Security Settings";
                encryptionTextBox.Text = settings.encryptionPassword;
                hmacTextBox.Text = settings.hmacPassword;
                showAlertsCheckBox.Text = "Warn about WiSyncs with other keys";
                showAlertsCheckBox.Checked = settings.showWiSyncSecAlerts;
            }
            else
            {
                WvsmSettings.Settings settings = ReadWvsmSettings();
                titleLabel.Text = Text = "VALMETRA - WVSM Security Settings";
                encryptionTextBox.Text = settings.encryptionPassword;
                hmacLabel.Visible = hmacTextBox.Visible = false;
                showAlertsCheckBox.Text = "Warn about WVSMs with other keys";
                showAlertsCheckBox.Checked = settings.showWvsmSecAlerts;
            }
        }

        private static WvsmSettings.Settings ReadWvsmSettings()
        {
            // As saved; the defaults before WvsmSettings has first saved them.
            return WvsmSettings.ReadSettings() ?? new WvsmSettings.Settings();
        }

        private static WiSyncSettings.Settings ReadWiSyncSettings()
        {
            return WiSyncSettings.ReadSettings() ?? new WiSyncSettings.Settings();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            bool saved;
            if (deviceType == Device.DEVICE_TYPE_WISYNC)
            {
                WiSyncSettings.Settings settings = ReadWiSyncSettings();
                settings.encryptionPassword = encryptionTextBox.Text;
                settings.hmacPassword = hmacTextBox.Text;
                settings.showWiSyncSecAlerts = showAlertsCheckBox.Checked;
                saved = WiSyncSettings.WriteSettings(settings);
            }
            else
            {
                WvsmSettings.Settings settings = ReadWvsmSettings();
                settings.encryptionPassword = encryptionTextBox.Text;
                settings.showWvsmSecAlerts = showAlertsCheckBox.Checked;
                saved = WvsmSettings.WriteSettings(settings);
            }

            if (!saved)
            {
                AlertManager.INSTANCE.AddAlert("Error", "The security settings could not be saved.", "Security Settings", AlertManager.ERROR);
            }
            Close();
        }

        private void showKeysCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            encryptionTextBox.UseSystemPasswordChar = hmacTextBox.UseSystemPasswordChar = !showKeysCheckBox.Checked;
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

        private static Label CreateLabel(string name, string text, int y)
        {
            Label label = new Label();
            label.Location = new Point(15, y);
            label.Name = name;
            label.Size = new Size(160, 22);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        private static TextBox CreateKeyTextBox(string name, int y, int tabIndex)
        {
            TextBox textBox = new TextBox();
            textBox.BackColor = Color.Black;
            textBox.ForeColor = Color.White;
            textBox.Location = new Point(180, y);
            textBox.Name = name;
            textBox.Size = new Size(255, 22);
            textBox.TabIndex = tabIndex;
            textBox.UseSystemPasswordChar = true;
            return textBox;
        }

        private static CheckBox CreateCheckBox(string name, string text, int y, int tabIndex)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Location = new Point(15, y);
            checkBox.Name = name;
            checkBox.Size = new Size(420, 22);
            checkBox.TabIndex = tabIndex;
            checkBox.Text = text;
            return checkBox;
        }

        private static Button CreateButton(string name, string text, Color color, int x, int tabIndex)
        {
            Button button = new Button();
            button.BackColor = color;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, 210);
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
            encryptionLabel = CreateLabel("encryptionLabel", "Encryption key:", 55);
            encryptionTextBox = CreateKeyTextBox("encryptionTextBox", 55, 0);
            hmacLabel = CreateLabel("hmacLabel", "HMAC key:", 90);
            hmacTextBox = CreateKeyTextBox("hmacTextBox", 90, 1);
            showKeysCheckBox = CreateCheckBox("showKeysCheckBox", "Show the keys", 125, 2);
            showAlertsCheckBox = CreateCheckBox("showAlertsCheckBox", "", 160, 3);
            saveButton = CreateButton("saveButton", "Save", Color.DodgerBlue, 348, 4);
            exitButton = CreateButton("exitButton", "Exit", Color.Firebrick, 249, 5);
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(450, 35);
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);

            showKeysCheckBox.CheckedChanged += new EventHandler(showKeysCheckBox_CheckedChanged);
            saveButton.Click += new EventHandler(saveButton_Click);
            exitButton.Click += new EventHandler(exitButton_Click);
            //
            // DeviceSecurityKeysDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(450, 260);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, encryptionLabel, encryptionTextBox, hmacLabel, hmacTextBox,
                showKeysCheckBox, showAlertsCheckBox, saveButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DeviceSecurityKeysDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}
