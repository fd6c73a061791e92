using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Manager Connection Settings: how this Agent uses a Manager (TCPClientSettings) and, when it is a Manager
    /// itself, its port and the passwords of its default organization (TCPServerSettings).
    /// </summary>
    internal class CombinedServerSettingsDialog : Form
    {
        // Set when the Manager passwords of this Agent change; DeviceContainer then removes every device (their
        // links were set up with the old keys) and clears it.
        internal static bool passwordChanged = false;

        private Label titleLabel;
        private Label agentLabel;
        private CheckBox useTcpServerCheckBox;
        private Label serverAddressLabel;
        private TextBox serverAddressTextBox;
        private Label serverPortLabel;
        private NumericUpDown serverPortNumeric;
        private Label encryptionLabel;
        private TextBox encryptionTextBox;
        private Label hmacLabel;
        private TextBox hmacTextBox;
        private Label userPasswordLabel;
        private TextBox userPasswordTextBox;
        private CheckBox autoUploadCheckBox;
        private Label managerLabel;
        private CheckBox actAsServerCheckBox;
        private Label managerPortLabel;
        private NumericUpDown managerPortNumeric;
        private Label managerEncryptionLabel;
        private TextBox managerEncryptionTextBox;
        private Label managerHmacLabel;
        private TextBox managerHmacTextBox;
        private Label statusLabel;
        private Button saveButton;
        private Button exitButton;

        internal CombinedServerSettingsDialog()
        {
            InitializeComponent();

            TCPClientSettings.Settings client = TCPClientSettings.settings;
            useTcpServerCheckBox.Checked = client.useTcpServer;
            serverAddressTextBox.Text = client.serverIPAddress;
            serverPortNumeric.Value = client.serverPort;
            encryptionTextBox.Text = client.tcpEncryptionPassword;
            hmacTextBox.Text = client.hmacPassword;
            autoUploadCheckBox.Checked = client.autoUploadData;

            TCPServerSettings.Settings server = TCPServerSettings.settings;
            actAsServerCheckBox.Checked = client.actAsServer;
            managerPortNumeric.Value = server.port;
            managerEncryptionTextBox.Text = server.tcpEncryptionPassword;
            managerHmacTextBox.Text = server.hmacPassword;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            IPAddress address;
            if (!IPAddress.TryParse(serverAddressTextBox.Text.Trim(), out address))
            {
                statusLabel.Text = "Enter the Manager's IP address (e.g. 127.0.0.1).";
                return;
            }

            TCPClientSettings.Settings client = TCPClientSettings.settings;
            bool keysChanged = client.tcpEncryptionPassword != encryptionTextBox.Text || client.hmacPassword != hmacTextBox.Text ||
                userPasswordTextBox.Text.Length > 0;
            bool connectionChanged = keysChanged || client.useTcpServer != useTcpServerCheckBox.Checked ||
                client.serverIPAddress != address.ToString() || client.serverPort != (int)serverPortNumeric.Value;

            client.useTcpServer = useTcpServerCheckBox.Checked;
            client.serverIPAddress = address.ToString();
            client.serverPort = (int)serverPortNumeric.Value;
            client.tcpEncryptionPassword = encryptionTextBox.Text;
            client.hmacPassword = hmacTextBox.Text;
            if (userPasswordTextBox.Text.Length > 0)
            {
                client.tcpAuthenticationKey = Encryption.PassphraseToByteArray(userPasswordTextBox.Text, 8);
                client.tcpAuthenticationPassword = userPasswordTextBox.Text;
            }
            client.autoUploadData = autoUploadCheckBox.Checked;
            client.actAsServer = actAsServerCheckBox.Checked;
            bool saved = TCPClientSettings.WriteSettings();

            if (client.actAsServer)
            {
                saved &= SaveManagerSettings();
            }

            if (keysChanged)
            {
                passwordChanged = true;
            }
            if (connectionChanged && TCPClient.INSTANCE.connectedToServer)
            {
                // The client reconnects with the new settings.
                TCPClient.INSTANCE.StopClient();
            }

            if (!saved)
            {
                AlertManager.INSTANCE.AddAlert("Error", "The Manager connection settings could not be saved.", "Manager Connection Settings", AlertManager.ERROR);
            }
            Close();
        }

        private bool SaveManagerSettings()
        {
            Program.CreateServerDirectories();
            // File Settings shows the Manager's file settings from now on, before a restart starts the Manager.
            ServerFileIOSettings serverFileIOSettings = ServerFileIOSettings.INSTANCE;

            TCPServerSettings.Settings server = TCPServerSettings.settings;
            bool portChanged = server.port != (int)managerPortNumeric.Value;
            bool keysChanged = server.tcpEncryptionPassword != managerEncryptionTextBox.Text || server.hmacPassword != managerHmacTextBox.Text;

            server.port = (int)managerPortNumeric.Value;
            server.tcpEncryptionPassword = managerEncryptionTextBox.Text;
            server.hmacPassword = managerHmacTextBox.Text;
            bool saved = TCPServerSettings.INSTANCE.WriteSettings();

            // The Manager's passwords are those of its default organization (id "").
            if (keysChanged)
            {
                saved &= TCPServerOrganization.INSTANCE.EditEncryptionPasswords("", server.tcpEncryptionPassword, server.hmacPassword);
            }
            if (portChanged)
            {
                // The listener starts again on the new port.
                TCPServer.INSTANCE.StopServer();
            }
            return saved;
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

        private static Label CreateLabel(string name, string text, int x, int y, int width)
        {
            Label label = new Label();
            label.Location = new Point(x, y);
            label.Name = name;
            label.Size = new Size(width, 22);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        private static TextBox CreateTextBox(string name, int y, bool password, int tabIndex)
        {
            TextBox textBox = new TextBox();
            textBox.BackColor = Color.Black;
            textBox.ForeColor = Color.White;
            textBox.Location = new Point(250, y);
            textBox.Name = name;
            if (password)
            {
                textBox.PasswordChar = '*';
            }
            textBox.Size = new Size(215, 22);
            textBox.TabIndex = tabIndex;
            return textBox;
        }

        private static NumericUpDown CreatePortNumeric(string name, int y, int tabIndex)
        {
            NumericUpDown numeric = new NumericUpDown();
            numeric.BackColor = Color.Black;
            numeric.ForeColor = Color.White;
            numeric.Location = new Point(250, y);
            numeric.Maximum = 65535;
            numeric.Minimum = 1;
            numeric.Name = name;
            numeric.Size = new Size(90, 22);
            numeric.TabIndex = tabIndex;
            return numeric;
        }

        private static CheckBox CreateCheckBox(string name, string text, int y, int tabIndex)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Location = new Point(15, y);
            checkBox.Name = name;
            checkBox.Size = new Size(450, 22);
            checkBox.TabIndex = tabIndex;
            checkBox.Text = text;
            return checkBox;
        }

        private void InitializeComponent()
        {
            titleLabel = new Label();
            agentLabel = CreateLabel("agentLabel", "Agent", 15, 45, 450);
            useTcpServerCheckBox = CreateCheckBox("useTcpServerCheckBox", "Use a Manager", 70, 0);
            serverAddressLabel = CreateLabel("serverAddressLabel", "Manager IP Address:", 15, 100, 230);
            serverAddressTextBox = CreateTextBox("serverAddressTextBox", 100, false, 1);
            serverPortLabel = CreateLabel("serverPortLabel", "Manager Port:", 15, 130, 230);
            serverPortNumeric = CreatePortNumeric("serverPortNumeric", 130, 2);
            encryptionLabel = CreateLabel("encryptionLabel", "Encryption Password:", 15, 160, 230);
            encryptionTextBox = CreateTextBox("encryptionTextBox", 160, true, 3);
            hmacLabel = CreateLabel("hmacLabel", "HMAC Password:", 15, 190, 230);
            hmacTextBox = CreateTextBox("hmacTextBox", 190, true, 4);
            userPasswordLabel = CreateLabel("userPasswordLabel", "User Password (empty: keep):", 15, 220, 230);
            userPasswordTextBox = CreateTextBox("userPasswordTextBox", 220, true, 5);
            autoUploadCheckBox = CreateCheckBox("autoUploadCheckBox", "Upload device data to the Manager", 250, 6);
            managerLabel = CreateLabel("managerLabel", "Manager", 15, 290, 450);
            actAsServerCheckBox = CreateCheckBox("actAsServerCheckBox", "Enable Manager capabilities", 315, 7);
            managerPortLabel = CreateLabel("managerPortLabel", "Port:", 15, 345, 230);
            managerPortNumeric = CreatePortNumeric("managerPortNumeric", 345, 8);
            managerEncryptionLabel = CreateLabel("managerEncryptionLabel", "Encryption Password:", 15, 375, 230);
            managerEncryptionTextBox = CreateTextBox("managerEncryptionTextBox", 375, true, 9);
            managerHmacLabel = CreateLabel("managerHmacLabel", "HMAC Password:", 15, 405, 230);
            managerHmacTextBox = CreateTextBox("managerHmacTextBox", 405, true, 10);
            statusLabel = CreateLabel("statusLabel", "", 15, 440, 450);
            saveButton = new Button();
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
            titleLabel.Size = new Size(480, 35);
            titleLabel.Text = "VALMETRA - Manager Connection Settings";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            agentLabel.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            agentLabel.ForeColor = Color.FromArgb(72, 127, 113);
            managerLabel.Font = agentLabel.Font;
            managerLabel.ForeColor = agentLabel.ForeColor;
            statusLabel.ForeColor = Color.Orange;
            //
            // saveButton
            //
            saveButton.BackColor = Color.DodgerBlue;
            saveButton.FlatAppearance.BorderSize = 0;
            saveButton.FlatStyle = FlatStyle.Flat;
            saveButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            saveButton.Location = new Point(378, 470);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(87, 35);
            saveButton.TabIndex = 11;
            saveButton.Text = "Save";
            saveButton.UseVisualStyleBackColor = false;
            saveButton.Click += new EventHandler(saveButton_Click);
            //
            // exitButton
            //
            exitButton.BackColor = Color.Firebrick;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatStyle = FlatStyle.Flat;
            exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            exitButton.Location = new Point(279, 470);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.TabIndex = 12;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            exitButton.Click += new EventHandler(exitButton_Click);
            //
            // CombinedServerSettingsDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(480, 520);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, agentLabel, useTcpServerCheckBox, serverAddressLabel, serverAddressTextBox,
                serverPortLabel, serverPortNumeric, encryptionLabel, encryptionTextBox, hmacLabel, hmacTextBox, userPasswordLabel,
                userPasswordTextBox, autoUploadCheckBox, managerLabel, actAsServerCheckBox, managerPortLabel, managerPortNumeric,
                managerEncryptionLabel, managerEncryptionTextBox, managerHmacLabel, managerHmacTextBox, statusLabel, saveButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CombinedServerSettingsDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Manager Connection Settings";
            ResumeLayout(false);
        }
    }
}
