using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace AlvaZo.dialogs.deviceconfig
{
    /// <summary>
    /// WiCap Settings (WiCapSettings): the encryption and HMAC passwords this program shares with its WiCaps, and
    /// the COM port of a WiCap connected by cable, which WiCapIO opens once one is saved. Saved keys are used at once.
    /// </summary>
    internal class WiCapLocalSettingsDialog : Form
    {
        private Label titleLabel;
        private Label encryptionLabel;
        private TextBox encryptionTextBox;
        private Label hmacLabel;
        private TextBox hmacTextBox;
        private CheckBox showKeysCheckBox;
        private Label comPortLabel;
        private ComboBox comPortComboBox;
        private Label portStatusLabel;
        private Button saveButton;
        private Button exitButton;
        private Timer statusTimer;

        internal WiCapLocalSettingsDialog()
        {
            InitializeComponent();
            encryptionTextBox.Text = WiCapSettings.GetKeyString(0);
            hmacTextBox.Text = WiCapSettings.GetKeyString(2);
            comPortComboBox.Items.AddRange(SerialPort.GetPortNames());
            comPortComboBox.Text = WiCapSettings.INSTANCE.comPort;
            portStatusLabel.Text = WiCapIO.INSTANCE.portStatus;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            WiCapSettings.Settings settings = new WiCapSettings.Settings();
            settings.encryptionPassword = encryptionTextBox.Text;
            settings.hmacPassword = hmacTextBox.Text;
            settings.comPort = comPortComboBox.Text.Trim();

            if (!WiCapSettings.WriteSettings(settings))
            {
                AlertManager.INSTANCE.AddAlert("Error", "The WiCap settings could not be saved.", "WiCap Settings", AlertManager.ERROR);
                return;
            }
            WiCapSettings.INSTANCE.LoadKeyBytes();

            // WiCapIO keeps the port named open; one it has open under another name is closed first.
            WiCapIO.INSTANCE.closePort = WiCapIO.INSTANCE.canOpenComPort && WiCapSettings.INSTANCE.comPort != settings.comPort;
            WiCapSettings.INSTANCE.comPort = settings.comPort;
            WiCapIO.INSTANCE.canOpenComPort = settings.comPort != "";
            Close();
        }

        private void statusTimer_Tick(object sender, EventArgs e)
        {
            portStatusLabel.Text = WiCapIO.INSTANCE.portStatus;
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

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            statusTimer.Dispose();
            base.OnFormClosed(e);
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

        private static Button CreateButton(string name, string text, Color color, int x, int tabIndex)
        {
            Button button = new Button();
            button.BackColor = color;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, 240);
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
            showKeysCheckBox = new CheckBox();
            comPortLabel = CreateLabel("comPortLabel", "COM port (cable):", 160);
            comPortComboBox = new ComboBox();
            portStatusLabel = CreateLabel("portStatusLabel", "", 195);
            saveButton = CreateButton("saveButton", "Save", Color.DodgerBlue, 348, 4);
            exitButton = CreateButton("exitButton", "Exit", Color.Firebrick, 249, 5);
            statusTimer = new Timer();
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
            titleLabel.Text = "VALMETRA - WiCap Settings";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // showKeysCheckBox
            //
            showKeysCheckBox.Location = new Point(15, 125);
            showKeysCheckBox.Name = "showKeysCheckBox";
            showKeysCheckBox.Size = new Size(420, 22);
            showKeysCheckBox.TabIndex = 2;
            showKeysCheckBox.Text = "Show the keys";
            showKeysCheckBox.CheckedChanged += new EventHandler(showKeysCheckBox_CheckedChanged);
            //
            // comPortComboBox
            //
            comPortComboBox.BackColor = Color.Black;
            comPortComboBox.ForeColor = Color.White;
            comPortComboBox.Location = new Point(180, 160);
            comPortComboBox.Name = "comPortComboBox";
            comPortComboBox.Size = new Size(255, 22);
            comPortComboBox.TabIndex = 3;
            //
            // portStatusLabel
            //
            portStatusLabel.Size = new Size(420, 22);
            //
            // statusTimer
            //
            statusTimer.Enabled = true;
            statusTimer.Interval = 1000;
            statusTimer.Tick += new EventHandler(statusTimer_Tick);

            saveButton.Click += new EventHandler(saveButton_Click);
            exitButton.Click += new EventHandler(exitButton_Click);
            //
            // WiCapLocalSettingsDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(450, 290);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, encryptionLabel, encryptionTextBox, hmacLabel, hmacTextBox,
                showKeysCheckBox, comPortLabel, comPortComboBox, portStatusLabel, saveButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WiCapLocalSettingsDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - WiCap Settings";
            ResumeLayout(false);
        }
    }
}
