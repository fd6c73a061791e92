using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Google.Protobuf;
using PrideTia.Framing;
using PrideTia.Protobufs;

namespace AlvaZo.dialogs.deviceconfig
{
    /// <summary>
    /// Set Wi-Fi Settings: reads and writes the Wi-Fi profile of a WVSM connected by USB (packet library, version 173
    /// on) with the common WifiProfile resource, as WvsmFTDI sends the device's keys: a CRC32-wrapped frame of a Header
    /// and the profile. WvsmFTDI hands the profile read to the WVSM's device (WvsmIO.SetWifiProfile) and signals each answer.
    /// </summary>
    internal class WvsmWiFiToolDialog : Form
    {
        private const int ANSWER_TIMEOUT = 3000;

        private WifiProfile wifiProfile = null;
        private string serialNumber;
        private bool writing;

        private Label titleLabel;
        private Label deviceLabel;
        private ComboBox deviceComboBox;
        private Label ssidLabel;
        private TextBox ssidTextBox;
        private Label securityLabel;
        private ComboBox securityComboBox;
        private Label keyLabel;
        private TextBox keyTextBox;
        private CheckBox dhcpCheckBox;
        private Label ipLabel;
        private TextBox ipTextBox;
        private Label maskLabel;
        private TextBox maskTextBox;
        private Label gatewayLabel;
        private TextBox gatewayTextBox;
        private Label destinationLabel;
        private TextBox destinationTextBox;
        private Label statusLabel;
        private Button getButton;
        private Button setButton;
        private Button exitButton;
        private BackgroundWorker answerBackgroundWorker;

        internal WvsmWiFiToolDialog()
        {
            InitializeComponent();
            securityComboBox.Items.AddRange(new object[] { WifiProfile.Types.SecurityType.None, WifiProfile.Types.SecurityType.Wpa,
                WifiProfile.Types.SecurityType.Wpa2, WifiProfile.Types.SecurityType.Wep });
            securityComboBox.SelectedIndex = 2;

            lock (WvsmFTDI.INSTANCE.WvsmFtdiListLock)
            {
                foreach (WvsmFTDI.WvsmFtdiEntry entry in WvsmFTDI.INSTANCE.WvsmFtdiList)
                {
                    if (entry.packetVersion >= 173 && entry.packetVersion != 255)
                    {
                        deviceComboBox.Items.Add(entry.ftdiDeviceInfoNode.SerialNumber);
                    }
                }
            }
            if (deviceComboBox.Items.Count > 0)
            {
                deviceComboBox.SelectedIndex = 0;
            }
            else
            {
                statusLabel.Text = "No WVSM with Wi-Fi settings is connected by USB.";
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            bool idle = !answerBackgroundWorker.IsBusy;
            getButton.Enabled = idle && deviceComboBox.SelectedItem != null;
            setButton.Enabled = getButton.Enabled && wifiProfile != null;
        }

        private void getButton_Click(object sender, EventArgs e)
        {
            SendProfileCommand(false, new WifiProfile());
        }

        private void setButton_Click(object sender, EventArgs e)
        {
            WifiProfile profile = wifiProfile.Clone();
            profile.Ssid = ssidTextBox.Text;
            profile.SecurityType = (WifiProfile.Types.SecurityType)securityComboBox.SelectedItem;
            profile.SecurityKey = keyTextBox.Text;
            profile.IpAssign = dhcpCheckBox.Checked ? WifiProfile.Types.IPAssign.Dhcp : WifiProfile.Types.IPAssign.Static;
            try
            {
                profile.DeviceIp = IpStringToInt(ipTextBox.Text);
                profile.Mask = IpStringToInt(maskTextBox.Text);
                profile.Gateway = IpStringToInt(gatewayTextBox.Text);
                profile.DstIp = IpStringToInt(destinationTextBox.Text);
            }
            catch (FormatException)
            {
                statusLabel.Text = "Enter the addresses as a.b.c.d.";
                return;
            }
            SendProfileCommand(true, profile);
        }

        // Read (empty profile) or write request for the selected WVSM; the answer is awaited in the background.
        private void SendProfileCommand(bool write, WifiProfile profile)
        {
            serialNumber = (string)deviceComboBox.SelectedItem;
            uint hardwareId = 0;
            bool found = false;
            lock (WvsmFTDI.INSTANCE.WvsmFtdiListLock)
            {
                foreach (WvsmFTDI.WvsmFtdiEntry entry in WvsmFTDI.INSTANCE.WvsmFtdiList)
                {
                    if (entry.ftdiDeviceInfoNode.SerialNumber == serialNumber)
                    {
                        hardwareId = entry.hardwareId;
                        found = true;
                    }
                }
            }
            if (!found)
            {
                statusLabel.Text = "The WVSM is no longer connected.";
                return;
            }

            byte[] frameBytes;
            try
            {
                Header header = new Header();
                header.Common = true;
                header.Type = write ? Header.Types.Type.WriteRequest : Header.Types.Type.ReadRequest;
                header.Resource = DeviceCommand.COMMAND_WIFI_PROFILE;

                byte[] payloadBytes = DeviceIO.AssemblePayload(header.ToByteArray(), profile.ToByteArray());
                Crc32Wrapper wrapper = new Crc32Wrapper();
                byte[] wrappedBytes = wrapper.Wrap(payloadBytes);
                FrameHeader frameHeader = new FrameHeaderBuilder().WithContentLength(wrappedBytes.Length).WithWrapperTypeValue((int)wrapper.WrapperType)
                    .WithDeviceTypeValue((int)PrideTia.Framing.DeviceType.Generic).WithHardwareId(new HardwareId(hardwareId))
                    .WithFrameDirection(FrameDirection.ToDevice).Build();
                frameBytes = new Frame(frameHeader, wrappedBytes).ToByteArray();
            }
            catch (WrapperException)
            {
                statusLabel.Text = "The command could not be made.";
                return;
            }

            writing = write;
            // An answer left over from an earlier request is not this one's.
            (write ? WvsmFTDI.INSTANCE.setWifiProfileEventWaitHandle : WvsmFTDI.INSTANCE.getWifiProfileEventWaitHandle).Reset();
            WvsmFTDI.INSTANCE.SendSerialData(serialNumber, frameBytes);
            statusLabel.Text = write ? "Writing the Wi-Fi settings..." : "Reading the Wi-Fi settings...";
            answerBackgroundWorker.RunWorkerAsync(write);
            UpdateButtons();
        }

        private void AnswerBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool write = (bool)e.Argument;
            e.Result = (write ? WvsmFTDI.INSTANCE.setWifiProfileEventWaitHandle : WvsmFTDI.INSTANCE.getWifiProfileEventWaitHandle).WaitOne(ANSWER_TIMEOUT);
        }

        private void AnswerBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            if (!(bool)e.Result)
            {
                statusLabel.Text = "The WVSM did not answer.";
            }
            else if (writing)
            {
                statusLabel.Text = "The Wi-Fi settings were written.";
            }
            else
            {
                WifiProfile profile = FindDeviceProfile(serialNumber);
                if (profile == null)
                {
                    statusLabel.Text = "The WVSM's data has not been received yet.";
                }
                else
                {
                    wifiProfile = profile;
                    PopulateWifiFields(profile);
                    statusLabel.Text = "The Wi-Fi settings were read.";
                }
            }
            UpdateButtons();
        }

        // WvsmIO.SetWifiProfile keeps the profile read on the WVSM device of that USB serial number.
        private static WifiProfile FindDeviceProfile(string ftdiSerialNumber)
        {
            lock (DeviceContainer.INSTANCE.deviceListLock)
            {
                foreach (Device device in DeviceContainer.INSTANCE.deviceList)
                {
                    if (device is WvsmDevice && device.deviceInputSource.ftdiSerialNumber == ftdiSerialNumber)
                    {
                        return device.wifiProfile;
                    }
                }
            }
            return null;
        }

        private void PopulateWifiFields(WifiProfile profile)
        {
            ssidTextBox.Text = profile.Ssid;
            securityComboBox.SelectedItem = profile.SecurityType;
            keyTextBox.Text = profile.SecurityKey;
            dhcpCheckBox.Checked = profile.IpAssign == WifiProfile.Types.IPAssign.Dhcp;
            ipTextBox.Text = IpIntToString(profile.DeviceIp);
            maskTextBox.Text = IpIntToString(profile.Mask);
            gatewayTextBox.Text = IpIntToString(profile.Gateway);
            destinationTextBox.Text = IpIntToString(profile.DstIp);
        }

        // The profile holds an address as one number, its first byte highest.
        private static string IpIntToString(int ip)
        {
            return string.Format("{0}.{1}.{2}.{3}", (ip >> 24) & 0xFF, (ip >> 16) & 0xFF, (ip >> 8) & 0xFF, ip & 0xFF);
        }

        private static int IpStringToInt(string text)
        {
            IPAddress address;
            if (!IPAddress.TryParse(text, out address) || address.GetAddressBytes().Length != 4)
            {
                throw new FormatException();
            }
            byte[] parts = address.GetAddressBytes();
            return (parts[0] << 24) | (parts[1] << 16) | (parts[2] << 8) | parts[3];
        }

        private void deviceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            wifiProfile = null;
            UpdateButtons();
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

        private static TextBox CreateTextBox(string name, int y, int tabIndex)
        {
            TextBox textBox = new TextBox();
            textBox.BackColor = Color.Black;
            textBox.ForeColor = Color.White;
            textBox.Location = new Point(180, y);
            textBox.Name = name;
            textBox.Size = new Size(255, 22);
            textBox.TabIndex = tabIndex;
            return textBox;
        }

        private static ComboBox CreateComboBox(string name, int y, int tabIndex)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.BackColor = Color.Black;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.ForeColor = Color.White;
            comboBox.Location = new Point(180, y);
            comboBox.Name = name;
            comboBox.Size = new Size(255, 22);
            comboBox.TabIndex = tabIndex;
            return comboBox;
        }

        private static Button CreateButton(string name, string text, Color color, int x, int tabIndex)
        {
            Button button = new Button();
            button.BackColor = color;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, 385);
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
            deviceLabel = CreateLabel("deviceLabel", "WVSM (USB):", 50);
            deviceComboBox = CreateComboBox("deviceComboBox", 50, 0);
            ssidLabel = CreateLabel("ssidLabel", "SSID:", 95);
            ssidTextBox = CreateTextBox("ssidTextBox", 95, 1);
            securityLabel = CreateLabel("securityLabel", "Security:", 130);
            securityComboBox = CreateComboBox("securityComboBox", 130, 2);
            keyLabel = CreateLabel("keyLabel", "Network key:", 165);
            keyTextBox = CreateTextBox("keyTextBox", 165, 3);
            dhcpCheckBox = new CheckBox();
            ipLabel = CreateLabel("ipLabel", "WVSM address:", 235);
            ipTextBox = CreateTextBox("ipTextBox", 235, 5);
            maskLabel = CreateLabel("maskLabel", "Subnet mask:", 270);
            maskTextBox = CreateTextBox("maskTextBox", 270, 6);
            gatewayLabel = CreateLabel("gatewayLabel", "Gateway:", 305);
            gatewayTextBox = CreateTextBox("gatewayTextBox", 305, 7);
            destinationLabel = CreateLabel("destinationLabel", "Send data to:", 340);
            destinationTextBox = CreateTextBox("destinationTextBox", 340, 8);
            statusLabel = new Label();
            getButton = CreateButton("getButton", "Get", Color.DodgerBlue, 249, 9);
            setButton = CreateButton("setButton", "Set", Color.DodgerBlue, 348, 10);
            exitButton = CreateButton("exitButton", "Exit", Color.Firebrick, 150, 11);
            answerBackgroundWorker = new BackgroundWorker();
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
            titleLabel.Text = "VALMETRA - WVSM Wi-Fi Settings";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // dhcpCheckBox
            //
            dhcpCheckBox.Location = new Point(15, 200);
            dhcpCheckBox.Name = "dhcpCheckBox";
            dhcpCheckBox.Size = new Size(420, 22);
            dhcpCheckBox.TabIndex = 4;
            dhcpCheckBox.Text = "Address from DHCP";
            //
            // statusLabel
            //
            statusLabel.Location = new Point(15, 440);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(420, 22);
            statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // answerBackgroundWorker
            //
            answerBackgroundWorker.DoWork += new DoWorkEventHandler(AnswerBackgroundWorker_DoWork);
            answerBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(AnswerBackgroundWorker_RunWorkerCompleted);

            deviceComboBox.SelectedIndexChanged += new EventHandler(deviceComboBox_SelectedIndexChanged);
            getButton.Click += new EventHandler(getButton_Click);
            setButton.Click += new EventHandler(setButton_Click);
            exitButton.Click += new EventHandler(exitButton_Click);
            //
            // WvsmWiFiToolDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(450, 475);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, deviceLabel, deviceComboBox, ssidLabel, ssidTextBox, securityLabel,
                securityComboBox, keyLabel, keyTextBox, dhcpCheckBox, ipLabel, ipTextBox, maskLabel, maskTextBox, gatewayLabel,
                gatewayTextBox, destinationLabel, destinationTextBox, statusLabel, getButton, setButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WvsmWiFiToolDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - WVSM Wi-Fi Settings";
            ResumeLayout(false);
        }
    }
}
