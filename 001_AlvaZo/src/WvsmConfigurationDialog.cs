/*
 * Shows a borderless Windows Forms dialog that loads one device's settings and low power mode
 * values into controls, lets the user edit them on two tabs, and sends the result back as device
 * commands. Load copies device fields into controls, clamping out-of-range values, and picks which
 * tabs are visible from the packets received and the packet version. Save may first require an
 * admin login, then sends the config command, the LPM command or both, depending on the active tab
 * and the save-both checkbox. The slider handler and DetermineSliderValues keep the three LPM byte
 * fields in step with a three-position preset, and SendLpmCommand reads those fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AlvaZo.Properties;
using System.Drawing;
using System.Text;

namespace AlvaZo
{
    class WvsmConfigurationDialog : Form
    {
        /// <summary>
        /// Source of every initial value and target of every command. It is set in the constructor,
        /// before Load reads it.
        /// </summary>
        internal WvsmDevice currentWvsmDevice;

        /// <summary>
        /// true if we are editing LPM settings
        /// false if we are in config
        /// </summary>
        bool isLpm = false;

        /// <summary>
        /// 1 if low power mode is enabled
        /// </summary>
        byte lowPowerModeEnabled = 0;

        /// <summary>
        /// the Wi-Fi on time in minutes
        /// </summary>
        byte lowPowerModeOnTime = 0;

        /// <summary>
        /// the Wi-Fi off time in minutes
        /// </summary>
        byte lowPowerModeOffTime = 0;

        /// <summary>
        /// the display on time in minutes
        /// </summary>
        byte lowPowerModeOledOnTime = 0;

        /// <summary>
        /// Startup communications mode as read at load. The radio button handlers compare against
        /// it, so they warn only when the selection moves away from the starting mode.
        /// </summary>
        int initialWiFiState = 0;

        //0 = cable
        //1 = wifi
        //2 = BLE

        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private Label label2;
        private Label readingIntervalLabel;
        private Button defaultsButton;
        private Button saveButton;
        private Button exitButton;
        private Label label5;
        private Label label6;
        private Label label4;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Panel panel1;
        private Label nibpSettingsTitleLabel;
        private Panel panel2;
        private Label ecgSettingsTitleLabel;
        private Panel panel3;
        private Panel configPanel;
        private TableLayoutPanel configTabsLayout;
        private Panel lpmPanel;
        private Label label12;
        private Panel panel4;
        private Label label3;
        protected internal TextBox deviceIdTextBox;
        protected internal CheckBox hrFromEcgCheckBox;
        protected internal CheckBox ecgHighGainCheckBox;
        protected internal CheckBox ecgExtendedModeCheckBox;
        protected internal CheckBox ecgPacemakerCheckBox;
        protected internal CheckBox autoBpCheckBox;
        protected internal NumericUpDown readingIntervalNumericUpDown;
        protected internal CheckBox turboModeCheckBox;
        protected internal CheckBox autoShutdownCheckBox;
        protected internal ListBox ecgScaleListBox;
        protected internal TableLayoutPanel configSplitTableLayout;
        protected internal Label lpmTab;
        protected internal Label configTab;
        protected internal Label displayOnTimeLabel;
        protected internal Label wifiOffTimeLabel;
        protected internal Label wifiOnTimeLabel;
        protected internal TrackBar lowPowerModeSlider;
        protected internal Label lowPowerModeLabel;
        protected internal CheckBox lowPowerModeCheckBox;
        protected internal CheckBox saveBothCheckBox;
        protected internal CheckBox saveDefaultsCheckBox;
        protected internal Button factoryResetButton;
        private Label startupTitle;
        protected internal RadioButton bleButton;
        protected internal RadioButton cableButton;
        protected internal RadioButton wifiButton;

        #region Init functions

        /// <summary>
        /// Constructor for dialog
        /// </summary>
        /// <param name="wvsmIn"> the device to configure</param>
        internal WvsmConfigurationDialog(WvsmDevice wvsmIn)
        {
            // Controls must exist before Load fills them. The device is stored here, but Load,
            // which reads it, only runs once the form is shown.
            InitializeComponent();
            currentWvsmDevice = wvsmIn;
        }

        /// <summary>
        /// Initializes dialog when loaded
        /// </summary>
        private void WvsmConfigurationDialog_Load(object sender, EventArgs e)
        {
            //config settings
            deviceIdTextBox.Text = Encoding.Default.GetString(currentWvsmDevice.friendlyId, 0, 2);

            // Wi-Fi wins if both flags are 1. Any other combination, such as both flags 0, falls
            // through to cable.
            if (currentWvsmDevice.wifiOnDefault == 1)
            {
                wifiButton.Checked = true;
                initialWiFiState = 1;
            }
            else if (currentWvsmDevice.bleDefault == 1)
            {
                bleButton.Checked = true;
                initialWiFiState = 2;
            }
            else
            {
                cableButton.Checked = true;
                initialWiFiState = 0;
            }

            // The handlers are attached only after the initial Checked values are set, so loading
            // the device's mode does not raise the "Save as Startup Defaults" warning.
            wifiButton.CheckedChanged += wifiButton_CheckedChanged;
            cableButton.CheckedChanged += cableButton_CheckedChanged;
            bleButton.CheckedChanged += bleButton_CheckedChanged;

            autoShutdownCheckBox.Checked = currentWvsmDevice.autoShutdown == 1;

            // The designer hides these controls. They appear only for packet version 174 or newer,
            // and BLE also needs 176.
            if (currentWvsmDevice.packetVersion >= 174)
            {
                startupTitle.Visible = true;
                wifiButton.Visible = true;
                cableButton.Visible = true;
                autoShutdownCheckBox.Visible = true;
            }
            bleButton.Visible = currentWvsmDevice.packetVersion >= 176;

            // An ecgScale past the six list entries selects the last entry. For example, 9 selects
            // index 5, "20 mm/mV".
            if (currentWvsmDevice.ecgScale < ecgScaleListBox.Items.Count)
            {
                ecgScaleListBox.SelectedIndex = currentWvsmDevice.ecgScale;
            }
            else
            {
                ecgScaleListBox.SelectedIndex = ecgScaleListBox.Items.Count - 1;
            }

            ecgHighGainCheckBox.Checked = currentWvsmDevice.ecgGainControl == 1;

            // Only bit 0 of hrSource is read, so a value of 3 still checks the box.
            hrFromEcgCheckBox.Checked = (currentWvsmDevice.hrSource & 1) == 1;
            ecgExtendedModeCheckBox.Checked = currentWvsmDevice.extendedMode == 1;
            // The box is checked when pacemakerMode is 0. SendConfigCommand writes 0 for a checked
            // box, so the value survives a load and save unchanged.
            ecgPacemakerCheckBox.Checked = currentWvsmDevice.pacemakerMode == 0;
            
            //nibp settings
            if (currentWvsmDevice.bpInterval < readingIntervalNumericUpDown.Minimum)
            {
                // Setting NumericUpDown.Value outside Minimum..Maximum throws, so bpInterval is
                // clamped to 5..254. For example, 2 shows as 5 and 255 shows as 254.
                readingIntervalNumericUpDown.Value = readingIntervalNumericUpDown.Minimum;
            }
            else if (currentWvsmDevice.bpInterval > readingIntervalNumericUpDown.Maximum)
            {
                readingIntervalNumericUpDown.Value = readingIntervalNumericUpDown.Maximum;
            }
            else
            {
                readingIntervalNumericUpDown.Value = currentWvsmDevice.bpInterval;
            }

            autoBpCheckBox.Checked = currentWvsmDevice.autoBp == 1;
            // Only bpMode 4 checks turbo. Any other mode is sent back as 3 when saved.
            turboModeCheckBox.Checked = currentWvsmDevice.bpMode == 4;

            isLpm = false;

            lowPowerModeEnabled = currentWvsmDevice.lowPowerModeEnabled;
            lowPowerModeOnTime = currentWvsmDevice.lowPowerModeOnTime;
            lowPowerModeOffTime = currentWvsmDevice.lowPowerModeOffTime;
            lowPowerModeOledOnTime = currentWvsmDevice.lowPowerModeOledOnTime;

            lowPowerModeCheckBox.Checked = lowPowerModeEnabled == 1;
            // DetermineSliderValues writes the labels itself, because setting the slider to its
            // current value raises no ValueChanged.
            DetermineSliderValues();

            //if both packets received then show config
            if (currentWvsmDevice.settingsReceived == true &&
                currentWvsmDevice.lowPowerReceived == true)
            {
                // With both packets received, the config tab is made active and both tabs stay
                // visible.
                configTab_Click(new object(), new EventArgs());
            }
            //if only settings packet then no LPM, so show config
            else if (currentWvsmDevice.settingsReceived == true &&
                (currentWvsmDevice.lowPowerReceived == false ||
                currentWvsmDevice.packetVersion == 0))
            {
                // Without LPM data only the config tab is offered.
                configTab_Click(new object(), new EventArgs());
                lpmTab.Visible = false;
            }
            //if only LPM packet then show LPM
            else if (currentWvsmDevice.settingsReceived == false &&
                (currentWvsmDevice.lowPowerReceived == true &&
                currentWvsmDevice.packetVersion > 170))
            {
                // Only the LPM packet above version 170 opens the LPM tab. If neither packet
                // arrived, no branch runs, and isLpm stays false from above.
                lpmTab_Click(new object(), new EventArgs());
                configTab.Visible = false;
            }

            // Version 0 hides the LPM tab whatever branch ran before.
            if (currentWvsmDevice.packetVersion == 0)
            {
                lpmTab.Visible = false;
            }

            //show the "save both" checkbox only when all data present
            saveBothCheckBox.Visible = (currentWvsmDevice.settingsReceived == true) && 
                configTab.Visible == true && 
                (currentWvsmDevice.lowPowerReceived == true)
                && lpmTab.Visible == true;

            // Reset stays disabled until the device has reported factory defaults.
            factoryResetButton.Enabled = currentWvsmDevice.factoryDefaultsReceived;
        }

        #endregion Init functions

        #region Event Handler functions

        /// <summary>
        /// Saves changes to device when Save button is clicked
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // If login is required and fails, nothing is sent and the dialog stays open.
            if (DisplayLogInForSave())
            {
                if (saveBothCheckBox.Checked)
                {
                    // The config command goes before the LPM command. This checkbox is visible
                    // only when both tabs are, and it starts unchecked.
                    SendConfigCommand();
                    SendLpmCommand();
                }
                else
                {
                    if (isLpm)
                    {
                        SendLpmCommand();
                    }
                    else
                    {
                        SendConfigCommand();
                    }
                }

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Exits the config dialog when the Exit button is clicked
        /// </summary>
        private void exitButton_Click(object sender, EventArgs e)
        {
            // The designer also makes this button the form's CancelButton, so Escape takes the
            // same path.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Resets settings on the dialog to the default values
        /// </summary>
        private void defaultsButton_Click(object sender, EventArgs e)
        {
            if (isLpm == true)
            {
                // Position 1 raises ValueChanged, which sets the times to 1/5/1. The enable
                // checkbox is left as it is.
                lowPowerModeSlider.Value = 1;
            }
            else
            {
                // The communications mode and auto-shutdown are reset only for packet version 174
                // or newer, matching when they are visible.
                deviceIdTextBox.Text = "WV";

                if (currentWvsmDevice.packetVersion >= 174)
                {
                    // Checking Wi-Fi here can raise the startup-mode warning if the device started
                    // in another mode and "Save as Startup Defaults" is unchecked.
                    wifiButton.Checked = true;
                    autoShutdownCheckBox.Checked = true;
                }

                ecgScaleListBox.SelectedIndex = 0;
                ecgHighGainCheckBox.Checked = false;
                hrFromEcgCheckBox.Checked = false;
                ecgExtendedModeCheckBox.Checked = false;
                // Unchecked pacemaker is sent as pacemakerMode 1.
                ecgPacemakerCheckBox.Checked = false;

                // 15 lies inside the control's 5..254 range, so no clamping is needed.
                readingIntervalNumericUpDown.Value = 15;
                autoBpCheckBox.Checked = true;
                turboModeCheckBox.Checked = false;
            }
        }
        /// <summary>
        /// resets all values to default device settings
        /// </summary>
        private void factoryResetButton_Click(object sender, EventArgs e)
        {
            //show alert saying "are you sure you wish to reset all
            //settings on the WVSM to factory settings?"
            AlertTwoOptionDialog alert = new AlertTwoOptionDialog("Warning",
                "Are you sure you wish to reset this WVSM to factory settings? " +
                "This will reset ALL settings on this WVSM.",
                "Wvsm factory reset warning", AlertManager.WARNING);

            //if "yes" do reset
            if (alert.ShowDialog() == DialogResult.Yes)
            {
                // The flag is cleared before command 20 is sent. A later Load therefore disables
                // reset until the device reports defaults again.
                currentWvsmDevice.factoryDefaultsReceived = false;
                // The dialog then closes with OK. Neither settings nor LPM values are sent after a
                // reset.
                currentWvsmDevice.SendCommand(20, null);

                //then close the dialog
                //do not send any settings or LPM commands
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Show the config settings when the config tab is clicked
        /// </summary>
        private void configTab_Click(object sender, EventArgs e)
        {
            // isLpm records the active tab. Save reads it to choose which command to send, and
            // Defaults reads it to choose which controls to reset.
            UIHelper.UpdateTabLabels(configTab, true);
            UIHelper.UpdateTabLabels(lpmTab, false);
            UIHelper.UpdateTableLayoutTabs(configSplitTableLayout, 0, 1);
            isLpm = false;
        }

        /// <summary>
        /// Show the LPM settings when the LPM tab is clicked
        /// </summary>
        private void lpmTab_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(lpmTab, true);
            UIHelper.UpdateTabLabels(configTab, false);
            UIHelper.UpdateTableLayoutTabs(configSplitTableLayout, 1, 0);
            // The LPM tab is active from here on, so Save sends only LPM unless "save both" is
            // checked.
            isLpm = true;
        }

        /// <summary>
        /// Updates the text under the slider
        /// </summary>
        private void lowPowerModeSlider_ValueChanged(object sender, EventArgs e)
        {
            // The three positions map to on/off/display minutes. Position 0 is Minimal at 2/2/2, 1
            // is Default at 1/5/1, and 2 is Maximum at 1/8/1. The designer limits the slider to
            // 0..2, so the else branch covers only 2.
            if (lowPowerModeSlider.Value == 0)
            {
                lowPowerModeOnTime = 2;
                lowPowerModeOffTime = 2;
                lowPowerModeOledOnTime = 2;
                lowPowerModeLabel.Text = "Minimal";
            }
            else if (lowPowerModeSlider.Value == 1)
            {
                lowPowerModeOnTime = 1;
                lowPowerModeOffTime = 5;
                lowPowerModeOledOnTime = 1;
                lowPowerModeLabel.Text = "Default";
            }
            else
            {
                lowPowerModeOnTime = 1;
                lowPowerModeOffTime = 8;
                lowPowerModeOledOnTime = 1;
                lowPowerModeLabel.Text = "Maximum";
            }

            // The labels show the minutes that SendLpmCommand will send.
            wifiOnTimeLabel.Text = string.Format("{0}", lowPowerModeOnTime);
            wifiOffTimeLabel.Text = string.Format("{0}", lowPowerModeOffTime);
            displayOnTimeLabel.Text = string.Format("{0}", lowPowerModeOledOnTime);
        }

        void wifiButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the radio being checked and the one being unchecked.
            // Testing Checked == true shows one warning per change. The warning only informs, and
            // the new selection is kept.
            if (initialWiFiState != 1 && wifiButton.Checked == true &&
                saveDefaultsCheckBox.Checked == false)
            {
                AlertOneOptionDialog dialog = new AlertOneOptionDialog("Warning",
                    "It is recommended to check \"Save as Startup Defaults\" " +
                    "when changing the startup communications mode. Failing to do so will " +
                    "result in the Wi-Fi change not taking effect.",
                    "Wi-Fi Default Warning", AlertManager.WARNING);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Same rule as the Wi-Fi handler, for a move to cable mode (state 0).
        /// </summary>
        void cableButton_CheckedChanged(object sender, EventArgs e)
        {
            if (initialWiFiState != 0 && cableButton.Checked == true &&
                saveDefaultsCheckBox.Checked == false)
            {
                AlertOneOptionDialog dialog = new AlertOneOptionDialog("Warning",
                    "It is recommended to check \"Save as Startup Defaults\" " +
                    "when changing the startup communications mode. Failing to do so will " +
                    "result in the Wi-Fi change not taking effect.",
                    "Wi-Fi Default Warning", AlertManager.WARNING);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Same rule, for a move to BLE mode (state 2).
        /// </summary>
        void bleButton_CheckedChanged(object sender, EventArgs e)
        {
            if (initialWiFiState != 2 && bleButton.Checked == true &&
                saveDefaultsCheckBox.Checked == false)
            {
                AlertOneOptionDialog dialog = new AlertOneOptionDialog("Warning",
                    "It is recommended to check \"Save as Startup Defaults\" " +
                    "when changing the startup communications mode. Failing to do so will " +
                    "result in the Wi-Fi change not taking effect.",
                    "Wi-Fi Default Warning", AlertManager.WARNING);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        #endregion Event Handler functions

        #region Helper Functions

        /// <summary>
        /// Finds the current settngs of LPM and displays them
        /// </summary>
        private void DetermineSliderValues()
        {
            // Re-reads the device values so the preset match below uses the device's data.
            lowPowerModeEnabled = currentWvsmDevice.lowPowerModeEnabled;
            lowPowerModeOnTime = currentWvsmDevice.lowPowerModeOnTime;
            lowPowerModeOffTime = currentWvsmDevice.lowPowerModeOffTime;
            lowPowerModeOledOnTime = currentWvsmDevice.lowPowerModeOledOnTime;

            // Only exact preset triples select a slider position.
            if (lowPowerModeOnTime == 2
                && lowPowerModeOffTime == 2
                && lowPowerModeOledOnTime == 2)
            {
                lowPowerModeSlider.Value = 0;
                lowPowerModeLabel.Text = "Minimal";
            }
            else if (lowPowerModeOnTime == 1
                && lowPowerModeOffTime == 5
                && lowPowerModeOledOnTime == 1)
            {
                lowPowerModeSlider.Value = 1;
                lowPowerModeLabel.Text = "Default";

            }
            else if (lowPowerModeOnTime == 1
                && lowPowerModeOffTime == 8
                && lowPowerModeOledOnTime == 1)
            {
                lowPowerModeSlider.Value = 2;
                lowPowerModeLabel.Text = "Maximum";
            }
            else
            {
                // An unmatched triple, such as 3/3/3, is replaced by Default 1/5/1 in both the
                // labels and the fields. Saving LPM then sends 1/5/1 rather than the device's
                // values.
                lowPowerModeSlider.Value = 1;
                lowPowerModeLabel.Text = "Default";

                lowPowerModeOnTime = 1;
                lowPowerModeOffTime = 5;
                lowPowerModeOledOnTime = 1;

                wifiOnTimeLabel.Text = lowPowerModeOnTime.ToString();
                wifiOffTimeLabel.Text = lowPowerModeOffTime.ToString();
                displayOnTimeLabel.Text = lowPowerModeOledOnTime.ToString();
                return;

            }

            wifiOnTimeLabel.Text = lowPowerModeOnTime.ToString();
            wifiOffTimeLabel.Text = lowPowerModeOffTime.ToString();
            displayOnTimeLabel.Text = lowPowerModeOledOnTime.ToString();

        }

        private void dialogTitleHandler(object sender, MouseEventArgs e)
        {
            // FormBorderStyle is None, so the title label takes the place of a system caption. Its
            // mouse-down is passed to UIHelper along with the window handle.
            UIHelper.DialogTitleMouseDown(e, this.Handle);
        }

        /// <summary>
        /// Displays a login dialog if saving is required
        /// </summary>
        /// <returns> true if login passes or is not required</returns>
        private bool DisplayLogInForSave()
        {
            //log in to save defaults
            bool successful = false;
            // An admin login is needed only when the values are to become startup defaults.
            if (saveDefaultsCheckBox.Checked == true)
            {
                int result = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

                if (result == Users.LOGIN_SUCCESS)
                {
                    // A successful login also refreshes the auto-logout timestamp.
                    GlobalSettings.autoLogoutCounter = DateTime.Now;
                    successful = true;
                }
            }
            else //don't need to log in if not saving
            {
                successful = true;
            }

            return successful;
        }

        /// <summary>
        /// Builds the configuration command and sends it to the WVSM
        /// </summary>
        private void SendConfigCommand()
        {
            // Validation runs only at exactly two characters. MaxLength caps the text at 2, so
            // empty or one-character IDs skip the check. The alert stops only the config command:
            // Save still closes with OK, and in save-both mode the LPM command is still sent.
            if (deviceIdTextBox.Text.Length == 2)
            {
                if (!deviceIdTextBox.Text.All(char.IsLetterOrDigit))
                {
                    AlertManager.INSTANCE.AddAlert("Error",
                        "Device ID must be 2 alpha-numeric characters",
                        "WVSM config settings error",
                        AlertManager.ERROR);
                    return;
                }
            }

            // IsLetterOrDigit accepts non-ASCII letters, which UTF-8 encodes as several bytes. For
            // example, "éé" becomes 4 bytes.
            byte[] id = Encoding.UTF8.GetBytes(deviceIdTextBox.Text);

            byte nibpAutoMode =
                (byte)(autoBpCheckBox.Checked ? 1 : 0);

            // The control's 5..254 range guarantees the value fits in a byte.
            byte nibpInterval = (byte)readingIntervalNumericUpDown.Value;
            byte ecgScale = (byte)ecgScaleListBox.SelectedIndex;

            byte ecgHighGain =
                (byte)(ecgHighGainCheckBox.Checked ? 1 : 0);

            byte hrSrc = (byte)(hrFromEcgCheckBox.Checked ? 1 : 0);

            byte ecgExtendedMode =
                (byte)(ecgExtendedModeCheckBox.Checked ? 1 : 0);

            // Inverted, matching Load: checked sends 0, unchecked sends 1.
            byte ecgPacemakerMode =
                (byte)(ecgPacemakerCheckBox.Checked ? 0 : 1);

            byte nibpMode =
                (byte)(turboModeCheckBox.Checked ? 4 : 3);

            // Only Wi-Fi sets this to 1. BLE is signalled by bleMode, with this field 0, and cable
            // sends 0 for both fields.
            byte startupCommMode =
                (byte)(wifiButton.Checked ? 1 : 0);

            byte bleMode =
                (byte)(bleButton.Checked ? 1 : 0);

            byte autoShutdownBehavior =
                (byte)(autoShutdownCheckBox.Checked ? 1 : 0);

            byte saveAsDefaults =
                (byte)(saveDefaultsCheckBox.Checked ? 1 : 0);

            byte[] settingsCommand;
            // If the command cannot be built, nothing is sent and no message is shown here.
            if (!currentWvsmDevice.CreateConfigurationCommand(out settingsCommand, id, nibpAutoMode, nibpInterval, ecgScale,
                hrSrc, ecgHighGain, ecgExtendedMode, ecgPacemakerMode, nibpMode, startupCommMode, bleMode, autoShutdownBehavior, saveAsDefaults))
                return;

            // Sent with command code 7. The LPM command uses 200 and factory reset uses 20.
            currentWvsmDevice.SendCommand(7, settingsCommand);
        }

        /// <summary>
        /// Builds the LPM command and sends it to the WVSM
        /// </summary>
        private void SendLpmCommand()
        {
            byte[] lpmCommand;
            // The times come from the byte fields set by the slider or DetermineSliderValues, not
            // from the device. The enabled flag comes from the checkbox, not from
            // lowPowerModeEnabled.
            if (!currentWvsmDevice.CreateLPMCommand(out lpmCommand, lowPowerModeCheckBox.Checked, saveDefaultsCheckBox.Checked,
                lowPowerModeOnTime, lowPowerModeOffTime, lowPowerModeOledOnTime))
                return;
            
            currentWvsmDevice.SendCommand(200, lpmCommand);
        }
        #endregion Helper Functions

        #region Designer

        /// <summary>
        /// Releases designer components along with the form's own controls.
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
        /// Builds the layout. The split table's second column starts at width 0, which keeps
        /// lpmPanel collapsed until the tab handlers change the widths. The slider runs 0..2 in
        /// steps of 1, the reading interval runs 5..254, the ECG scale list holds six entries
        /// matching the ecgScale indexes, and Exit is the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            Label bottomBorderLabel;
            Label titleLabel;
            Label rightBorderLabel;
            Label leftBorderLabel;
            Label topBorderLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WvsmConfigurationDialog));
            this.label1 = new Label();
            this.deviceIdTextBox = new TextBox();
            this.saveDefaultsCheckBox = new CheckBox();
            this.hrFromEcgCheckBox = new CheckBox();
            this.ecgHighGainCheckBox = new CheckBox();
            this.ecgExtendedModeCheckBox = new CheckBox();
            this.ecgPacemakerCheckBox = new CheckBox();
            this.ecgScaleListBox = new ListBox();
            this.label2 = new Label();
            this.autoBpCheckBox = new CheckBox();
            this.readingIntervalNumericUpDown = new NumericUpDown();
            this.turboModeCheckBox = new CheckBox();
            this.readingIntervalLabel = new Label();
            this.defaultsButton = new Button();
            this.saveButton = new Button();
            this.exitButton = new Button();
            this.panel2 = new Panel();
            this.ecgSettingsTitleLabel = new Label();
            this.panel1 = new Panel();
            this.nibpSettingsTitleLabel = new Label();
            this.panel3 = new Panel();
            this.label12 = new Label();
            this.lowPowerModeCheckBox = new CheckBox();
            this.displayOnTimeLabel = new Label();
            this.lowPowerModeSlider = new TrackBar();
            this.wifiOffTimeLabel = new Label();
            this.lowPowerModeLabel = new Label();
            this.wifiOnTimeLabel = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label5 = new Label();
            this.label8 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label4 = new Label();
            this.configPanel = new Panel();
            this.factoryResetButton = new Button();
            this.panel4 = new Panel();
            this.bleButton = new RadioButton();
            this.cableButton = new RadioButton();
            this.wifiButton = new RadioButton();
            this.startupTitle = new Label();
            this.autoShutdownCheckBox = new CheckBox();
            this.label3 = new Label();
            this.configSplitTableLayout = new TableLayoutPanel();
            this.lpmPanel = new Panel();
            this.configTabsLayout = new TableLayoutPanel();
            this.lpmTab = new Label();
            this.configTab = new Label();
            this.saveBothCheckBox = new CheckBox();
            bottomBorderLabel = new Label();
            titleLabel = new Label();
            rightBorderLabel = new Label();
            leftBorderLabel = new Label();
            topBorderLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.readingIntervalNumericUpDown)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowPowerModeSlider)).BeginInit();
            this.configPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.configSplitTableLayout.SuspendLayout();
            this.lpmPanel.SuspendLayout();
            this.configTabsLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomBorderLabel
            // 
            bottomBorderLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            bottomBorderLabel.BackColor = Color.FromArgb(75, 75, 75);
            bottomBorderLabel.ForeColor = Color.FromArgb(75, 75, 75);
            bottomBorderLabel.Location = new Point(0, 569);
            bottomBorderLabel.Margin = new Padding(0);
            bottomBorderLabel.Name = "label18";
            bottomBorderLabel.Size = new Size(570, 1);
            bottomBorderLabel.TabIndex = 118;
            bottomBorderLabel.Text = "label2";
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
            titleLabel.Size = new Size(570, 35);
            titleLabel.TabIndex = 121;
            titleLabel.Text = "VALMETRA - WVSM Configuration";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(this.dialogTitleHandler);
            // 
            // rightBorderLabel
            // 
            rightBorderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            rightBorderLabel.BackColor = Color.FromArgb(75, 75, 75);
            rightBorderLabel.ForeColor = Color.FromArgb(75, 75, 75);
            rightBorderLabel.Location = new Point(569, 0);
            rightBorderLabel.Margin = new Padding(0);
            rightBorderLabel.Name = "label17";
            rightBorderLabel.Size = new Size(1, 570);
            rightBorderLabel.TabIndex = 122;
            rightBorderLabel.Text = "label17";
            // 
            // leftBorderLabel
            // 
            leftBorderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            leftBorderLabel.BackColor = Color.FromArgb(75, 75, 75);
            leftBorderLabel.ForeColor = Color.FromArgb(75, 75, 75);
            leftBorderLabel.Location = new Point(0, 0);
            leftBorderLabel.Margin = new Padding(0);
            leftBorderLabel.Name = "label19";
            leftBorderLabel.Size = new Size(1, 570);
            leftBorderLabel.TabIndex = 123;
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
            topBorderLabel.Size = new Size(570, 1);
            topBorderLabel.TabIndex = 124;
            topBorderLabel.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(64, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device ID";
            // 
            // deviceIdTextBox
            // 
            this.deviceIdTextBox.BackColor = Color.FromArgb(50, 50, 50);
            this.deviceIdTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.deviceIdTextBox.ForeColor = Color.White;
            this.deviceIdTextBox.Location = new Point(81, 41);
            this.deviceIdTextBox.MaxLength = 2;
            this.deviceIdTextBox.Name = "deviceIdTextBox";
            this.deviceIdTextBox.Size = new Size(30, 21);
            this.deviceIdTextBox.TabIndex = 1;
            this.deviceIdTextBox.TextAlign = HorizontalAlignment.Center;
            // 
            // saveDefaultsCheckBox
            // 
            this.saveDefaultsCheckBox.AutoSize = true;
            this.saveDefaultsCheckBox.Location = new Point(355, 516);
            this.saveDefaultsCheckBox.Name = "saveDefaultsCheckBox";
            this.saveDefaultsCheckBox.Size = new Size(169, 17);
            this.saveDefaultsCheckBox.TabIndex = 2;
            this.saveDefaultsCheckBox.Text = "Save as Startup Defaults";
            this.saveDefaultsCheckBox.UseVisualStyleBackColor = true;
            // 
            // hrFromEcgCheckBox
            // 
            this.hrFromEcgCheckBox.AutoSize = true;
            this.hrFromEcgCheckBox.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.hrFromEcgCheckBox.Location = new Point(138, 86);
            this.hrFromEcgCheckBox.Name = "hrFromEcgCheckBox";
            this.hrFromEcgCheckBox.Size = new Size(102, 17);
            this.hrFromEcgCheckBox.TabIndex = 52;
            this.hrFromEcgCheckBox.Text = "HR from ECG";
            this.hrFromEcgCheckBox.UseVisualStyleBackColor = true;
            // 
            // ecgHighGainCheckBox
            // 
            this.ecgHighGainCheckBox.AutoSize = true;
            this.ecgHighGainCheckBox.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ecgHighGainCheckBox.Location = new Point(138, 46);
            this.ecgHighGainCheckBox.Name = "ecgHighGainCheckBox";
            this.ecgHighGainCheckBox.Size = new Size(110, 17);
            this.ecgHighGainCheckBox.TabIndex = 53;
            this.ecgHighGainCheckBox.Text = "ECG High Gain";
            this.ecgHighGainCheckBox.UseVisualStyleBackColor = true;
            // 
            // ecgExtendedModeCheckBox
            // 
            this.ecgExtendedModeCheckBox.AutoSize = true;
            this.ecgExtendedModeCheckBox.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ecgExtendedModeCheckBox.Location = new Point(289, 46);
            this.ecgExtendedModeCheckBox.Name = "ecgExtendedModeCheckBox";
            this.ecgExtendedModeCheckBox.Size = new Size(142, 17);
            this.ecgExtendedModeCheckBox.TabIndex = 54;
            this.ecgExtendedModeCheckBox.Text = "ECG Extended Mode";
            this.ecgExtendedModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // ecgPacemakerCheckBox
            // 
            this.ecgPacemakerCheckBox.AutoSize = true;
            this.ecgPacemakerCheckBox.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ecgPacemakerCheckBox.Location = new Point(289, 86);
            this.ecgPacemakerCheckBox.Name = "ecgPacemakerCheckBox";
            this.ecgPacemakerCheckBox.Size = new Size(183, 17);
            this.ecgPacemakerCheckBox.TabIndex = 55;
            this.ecgPacemakerCheckBox.Text = "Pacemaker Enhanced Mode";
            this.ecgPacemakerCheckBox.UseVisualStyleBackColor = true;
            // 
            // ecgScaleListBox
            // 
            this.ecgScaleListBox.BackColor = Color.FromArgb(50, 50, 50);
            this.ecgScaleListBox.BorderStyle = BorderStyle.FixedSingle;
            this.ecgScaleListBox.ForeColor = Color.White;
            this.ecgScaleListBox.FormattingEnabled = true;
            this.ecgScaleListBox.Items.AddRange(new object[] {
            "Auto Scale",
            "1 mm/mV",
            "2 mm/mV",
            "5 mm/mV",
            "10 mm/mV",
            "20 mm/mV"});
            this.ecgScaleListBox.Location = new Point(17, 46);
            this.ecgScaleListBox.Name = "ecgScaleListBox";
            this.ecgScaleListBox.Size = new Size(103, 80);
            this.ecgScaleListBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "ECG Scale";
            // 
            // autoBpCheckBox
            // 
            this.autoBpCheckBox.AutoSize = true;
            this.autoBpCheckBox.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.autoBpCheckBox.Location = new Point(15, 71);
            this.autoBpCheckBox.Name = "autoBpCheckBox";
            this.autoBpCheckBox.Size = new Size(71, 17);
            this.autoBpCheckBox.TabIndex = 47;
            this.autoBpCheckBox.Text = "Auto BP";
            this.autoBpCheckBox.UseVisualStyleBackColor = true;
            // 
            // readingIntervalNumericUpDown
            // 
            this.readingIntervalNumericUpDown.BackColor = Color.FromArgb(50, 50, 50);
            this.readingIntervalNumericUpDown.BorderStyle = BorderStyle.FixedSingle;
            this.readingIntervalNumericUpDown.ForeColor = Color.White;
            this.readingIntervalNumericUpDown.Location = new Point(189, 32);
            this.readingIntervalNumericUpDown.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            this.readingIntervalNumericUpDown.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.readingIntervalNumericUpDown.Name = "readingIntervalNumericUpDown";
            this.readingIntervalNumericUpDown.Size = new Size(59, 21);
            this.readingIntervalNumericUpDown.TabIndex = 1;
            this.readingIntervalNumericUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // turboModeCheckBox
            // 
            this.turboModeCheckBox.AutoSize = true;
            this.turboModeCheckBox.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.turboModeCheckBox.Location = new Point(143, 71);
            this.turboModeCheckBox.Name = "turboModeCheckBox";
            this.turboModeCheckBox.Size = new Size(124, 17);
            this.turboModeCheckBox.TabIndex = 48;
            this.turboModeCheckBox.Text = "NIBP Turbo Mode";
            this.turboModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // readingIntervalLabel
            // 
            this.readingIntervalLabel.AutoSize = true;
            this.readingIntervalLabel.Location = new Point(13, 34);
            this.readingIntervalLabel.Name = "readingIntervalLabel";
            this.readingIntervalLabel.Size = new Size(163, 13);
            this.readingIntervalLabel.TabIndex = 0;
            this.readingIntervalLabel.Text = "Reading interval in minutes";
            // 
            // defaultsButton
            // 
            this.defaultsButton.BackColor = Color.SeaGreen;
            this.defaultsButton.FlatAppearance.BorderSize = 0;
            this.defaultsButton.FlatStyle = FlatStyle.Flat;
            this.defaultsButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.defaultsButton.ForeColor = Color.White;
            this.defaultsButton.Location = new Point(138, 519);
            this.defaultsButton.Name = "defaultsButton";
            this.defaultsButton.Size = new Size(87, 35);
            this.defaultsButton.TabIndex = 9;
            this.defaultsButton.Text = "Defaults";
            this.defaultsButton.UseVisualStyleBackColor = false;
            this.defaultsButton.Click += new EventHandler(this.defaultsButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.BackColor = Color.DodgerBlue;
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatStyle = FlatStyle.Flat;
            this.saveButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.saveButton.ForeColor = Color.White;
            this.saveButton.Location = new Point(30, 519);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(87, 35);
            this.saveButton.TabIndex = 8;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // exitButton
            // 
            this.exitButton.BackColor = Color.Firebrick;
            this.exitButton.DialogResult = DialogResult.Cancel;
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatStyle = FlatStyle.Flat;
            this.exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.exitButton.ForeColor = Color.White;
            this.exitButton.Location = new Point(244, 519);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new Size(87, 35);
            this.exitButton.TabIndex = 7;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new EventHandler(this.exitButton_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = Color.FromArgb(25, 25, 25);
            this.panel2.Controls.Add(this.ecgSettingsTitleLabel);
            this.panel2.Controls.Add(this.hrFromEcgCheckBox);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.ecgHighGainCheckBox);
            this.panel2.Controls.Add(this.ecgScaleListBox);
            this.panel2.Controls.Add(this.ecgExtendedModeCheckBox);
            this.panel2.Controls.Add(this.ecgPacemakerCheckBox);
            this.panel2.Location = new Point(14, 107);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(511, 142);
            this.panel2.TabIndex = 11;
            // 
            // ecgSettingsTitleLabel
            // 
            this.ecgSettingsTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ecgSettingsTitleLabel.BackColor = Color.FromArgb(75, 75, 75);
            this.ecgSettingsTitleLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ecgSettingsTitleLabel.Location = new Point(0, 0);
            this.ecgSettingsTitleLabel.Margin = new Padding(0);
            this.ecgSettingsTitleLabel.Name = "ecgSettingsTitleLabel";
            this.ecgSettingsTitleLabel.Padding = new Padding(5, 0, 0, 0);
            this.ecgSettingsTitleLabel.Size = new Size(511, 20);
            this.ecgSettingsTitleLabel.TabIndex = 56;
            this.ecgSettingsTitleLabel.Text = "ECG SETTINGS";
            this.ecgSettingsTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.FromArgb(25, 25, 25);
            this.panel1.Controls.Add(this.nibpSettingsTitleLabel);
            this.panel1.Controls.Add(this.autoBpCheckBox);
            this.panel1.Controls.Add(this.readingIntervalLabel);
            this.panel1.Controls.Add(this.readingIntervalNumericUpDown);
            this.panel1.Controls.Add(this.turboModeCheckBox);
            this.panel1.Location = new Point(14, 264);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(510, 100);
            this.panel1.TabIndex = 10;
            // 
            // nibpSettingsTitleLabel
            // 
            this.nibpSettingsTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.nibpSettingsTitleLabel.BackColor = Color.FromArgb(75, 75, 75);
            this.nibpSettingsTitleLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.nibpSettingsTitleLabel.Location = new Point(0, 0);
            this.nibpSettingsTitleLabel.Margin = new Padding(0);
            this.nibpSettingsTitleLabel.Name = "nibpSettingsTitleLabel";
            this.nibpSettingsTitleLabel.Padding = new Padding(5, 0, 0, 0);
            this.nibpSettingsTitleLabel.Size = new Size(511, 20);
            this.nibpSettingsTitleLabel.TabIndex = 49;
            this.nibpSettingsTitleLabel.Text = "NIBP SETTINGS";
            this.nibpSettingsTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel3.BackColor = Color.FromArgb(25, 25, 25);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.lowPowerModeCheckBox);
            this.panel3.Controls.Add(this.displayOnTimeLabel);
            this.panel3.Controls.Add(this.lowPowerModeSlider);
            this.panel3.Controls.Add(this.wifiOffTimeLabel);
            this.panel3.Controls.Add(this.lowPowerModeLabel);
            this.panel3.Controls.Add(this.wifiOnTimeLabel);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new Point(15, 11);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0, 398);
            this.panel3.TabIndex = 167;
            // 
            // label12
            // 
            this.label12.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label12.BackColor = Color.FromArgb(75, 75, 75);
            this.label12.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(0, 0);
            this.label12.Margin = new Padding(0);
            this.label12.Name = "label12";
            this.label12.Padding = new Padding(5, 0, 0, 0);
            this.label12.Size = new Size(1, 20);
            this.label12.TabIndex = 167;
            this.label12.Text = "LOW POWER MODE SETTINGS";
            this.label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lowPowerModeCheckBox
            // 
            this.lowPowerModeCheckBox.AutoSize = true;
            this.lowPowerModeCheckBox.Location = new Point(172, 27);
            this.lowPowerModeCheckBox.Name = "lowPowerModeCheckBox";
            this.lowPowerModeCheckBox.Size = new Size(163, 17);
            this.lowPowerModeCheckBox.TabIndex = 131;
            this.lowPowerModeCheckBox.Text = "Enable Low Power Mode";
            this.lowPowerModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // displayOnTimeLabel
            // 
            this.displayOnTimeLabel.AutoSize = true;
            this.displayOnTimeLabel.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.displayOnTimeLabel.Location = new Point(271, 218);
            this.displayOnTimeLabel.Name = "displayOnTimeLabel";
            this.displayOnTimeLabel.Size = new Size(32, 18);
            this.displayOnTimeLabel.TabIndex = 166;
            this.displayOnTimeLabel.Text = "---";
            // 
            // lowPowerModeSlider
            // 
            this.lowPowerModeSlider.LargeChange = 1;
            this.lowPowerModeSlider.Location = new Point(70, 82);
            this.lowPowerModeSlider.Maximum = 2;
            this.lowPowerModeSlider.Name = "lowPowerModeSlider";
            this.lowPowerModeSlider.Size = new Size(365, 45);
            this.lowPowerModeSlider.TabIndex = 154;
            this.lowPowerModeSlider.ValueChanged += new EventHandler(this.lowPowerModeSlider_ValueChanged);
            // 
            // wifiOffTimeLabel
            // 
            this.wifiOffTimeLabel.AutoSize = true;
            this.wifiOffTimeLabel.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.wifiOffTimeLabel.Location = new Point(271, 172);
            this.wifiOffTimeLabel.Name = "wifiOffTimeLabel";
            this.wifiOffTimeLabel.Size = new Size(32, 18);
            this.wifiOffTimeLabel.TabIndex = 165;
            this.wifiOffTimeLabel.Text = "---";
            // 
            // lowPowerModeLabel
            // 
            this.lowPowerModeLabel.AutoSize = true;
            this.lowPowerModeLabel.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lowPowerModeLabel.Location = new Point(294, 60);
            this.lowPowerModeLabel.Name = "lowPowerModeLabel";
            this.lowPowerModeLabel.Size = new Size(73, 18);
            this.lowPowerModeLabel.TabIndex = 155;
            this.lowPowerModeLabel.Text = "Minimal";
            // 
            // wifiOnTimeLabel
            // 
            this.wifiOnTimeLabel.AutoSize = true;
            this.wifiOnTimeLabel.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.wifiOnTimeLabel.Location = new Point(271, 128);
            this.wifiOnTimeLabel.Name = "wifiOnTimeLabel";
            this.wifiOnTimeLabel.Size = new Size(32, 18);
            this.wifiOnTimeLabel.TabIndex = 164;
            this.wifiOnTimeLabel.Text = "---";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(101, 64);
            this.label10.Name = "label10";
            this.label10.Size = new Size(146, 13);
            this.label10.TabIndex = 156;
            this.label10.Text = "Power Saving Selection:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(133, 130);
            this.label9.Name = "label9";
            this.label9.Size = new Size(92, 13);
            this.label9.TabIndex = 157;
            this.label9.Text = "Wi-Fi On Time:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(309, 220);
            this.label5.Name = "label5";
            this.label5.Size = new Size(50, 13);
            this.label5.TabIndex = 162;
            this.label5.Text = "Minutes";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(309, 130);
            this.label8.Name = "label8";
            this.label8.Size = new Size(50, 13);
            this.label8.TabIndex = 158;
            this.label8.Text = "Minutes";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(133, 220);
            this.label6.Name = "label6";
            this.label6.Size = new Size(106, 13);
            this.label6.TabIndex = 161;
            this.label6.Text = "Display On Time:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(133, 174);
            this.label7.Name = "label7";
            this.label7.Size = new Size(93, 13);
            this.label7.TabIndex = 159;
            this.label7.Text = "Wi-Fi Off Time:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(309, 174);
            this.label4.Name = "label4";
            this.label4.Size = new Size(50, 13);
            this.label4.TabIndex = 160;
            this.label4.Text = "Minutes";
            // 
            // configPanel
            // 
            this.configPanel.BackColor = Color.FromArgb(50, 50, 50);
            this.configPanel.Controls.Add(this.factoryResetButton);
            this.configPanel.Controls.Add(this.panel4);
            this.configPanel.Controls.Add(this.panel2);
            this.configPanel.Controls.Add(this.panel1);
            this.configPanel.Dock = DockStyle.Fill;
            this.configPanel.Location = new Point(3, 23);
            this.configPanel.Name = "configPanel";
            this.configPanel.Size = new Size(539, 424);
            this.configPanel.TabIndex = 11;
            // 
            // factoryResetButton
            // 
            this.factoryResetButton.BackColor = Color.OrangeRed;
            this.factoryResetButton.FlatAppearance.BorderSize = 0;
            this.factoryResetButton.FlatStyle = FlatStyle.Flat;
            this.factoryResetButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.factoryResetButton.ForeColor = Color.White;
            this.factoryResetButton.Location = new Point(173, 376);
            this.factoryResetButton.Name = "factoryResetButton";
            this.factoryResetButton.Size = new Size(201, 35);
            this.factoryResetButton.TabIndex = 13;
            this.factoryResetButton.Text = "Factory Reset WVSM";
            this.factoryResetButton.UseVisualStyleBackColor = false;
            this.factoryResetButton.Click += new EventHandler(this.factoryResetButton_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel4.BackColor = Color.FromArgb(25, 25, 25);
            this.panel4.Controls.Add(this.bleButton);
            this.panel4.Controls.Add(this.cableButton);
            this.panel4.Controls.Add(this.wifiButton);
            this.panel4.Controls.Add(this.startupTitle);
            this.panel4.Controls.Add(this.autoShutdownCheckBox);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.deviceIdTextBox);
            this.panel4.Location = new Point(14, 11);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(510, 84);
            this.panel4.TabIndex = 12;
            // 
            // bleButton
            // 
            this.bleButton.AutoSize = true;
            this.bleButton.Location = new Point(448, 31);
            this.bleButton.Name = "bleButton";
            this.bleButton.Size = new Size(46, 17);
            this.bleButton.TabIndex = 63;
            this.bleButton.TabStop = true;
            this.bleButton.Text = "BLE";
            this.bleButton.UseVisualStyleBackColor = true;
            this.bleButton.Visible = false;
            // 
            // cableButton
            // 
            this.cableButton.AutoSize = true;
            this.cableButton.Location = new Point(384, 31);
            this.cableButton.Name = "cableButton";
            this.cableButton.Size = new Size(58, 17);
            this.cableButton.TabIndex = 62;
            this.cableButton.TabStop = true;
            this.cableButton.Text = "Cable";
            this.cableButton.UseVisualStyleBackColor = true;
            this.cableButton.Visible = false;
            // 
            // wifiButton
            // 
            this.wifiButton.AutoSize = true;
            this.wifiButton.Location = new Point(321, 31);
            this.wifiButton.Name = "wifiButton";
            this.wifiButton.Size = new Size(53, 17);
            this.wifiButton.TabIndex = 61;
            this.wifiButton.TabStop = true;
            this.wifiButton.Text = "Wi-Fi";
            this.wifiButton.UseVisualStyleBackColor = true;
            this.wifiButton.Visible = false;
            // 
            // startupTitle
            // 
            this.startupTitle.AutoSize = true;
            this.startupTitle.Location = new Point(128, 33);
            this.startupTitle.Name = "startupTitle";
            this.startupTitle.Size = new Size(182, 13);
            this.startupTitle.TabIndex = 60;
            this.startupTitle.Text = "Startup Communications Mode";
            this.startupTitle.Visible = false;
            // 
            // autoShutdownCheckBox
            // 
            this.autoShutdownCheckBox.AutoSize = true;
            this.autoShutdownCheckBox.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.autoShutdownCheckBox.Location = new Point(130, 55);
            this.autoShutdownCheckBox.Name = "autoShutdownCheckBox";
            this.autoShutdownCheckBox.Size = new Size(162, 17);
            this.autoShutdownCheckBox.TabIndex = 59;
            this.autoShutdownCheckBox.Text = "Auto-Shutdown Enabled";
            this.autoShutdownCheckBox.UseVisualStyleBackColor = true;
            this.autoShutdownCheckBox.Visible = false;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label3.BackColor = Color.FromArgb(75, 75, 75);
            this.label3.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(0, 0);
            this.label3.Margin = new Padding(0);
            this.label3.Name = "label3";
            this.label3.Padding = new Padding(5, 0, 0, 0);
            this.label3.Size = new Size(510, 20);
            this.label3.TabIndex = 57;
            this.label3.Text = "DEVICE SETTINGS";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // configSplitTableLayout
            // 
            this.configSplitTableLayout.BackColor = Color.FromArgb(75, 75, 75);
            this.configSplitTableLayout.ColumnCount = 2;
            this.configSplitTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.configSplitTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            this.configSplitTableLayout.Controls.Add(this.lpmPanel, 1, 1);
            this.configSplitTableLayout.Controls.Add(this.configTabsLayout, 0, 0);
            this.configSplitTableLayout.Controls.Add(this.configPanel, 0, 1);
            this.configSplitTableLayout.Location = new Point(10, 51);
            this.configSplitTableLayout.Name = "configSplitTableLayout";
            this.configSplitTableLayout.RowCount = 2;
            this.configSplitTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.configSplitTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.configSplitTableLayout.Size = new Size(545, 450);
            this.configSplitTableLayout.TabIndex = 12;
            // 
            // lpmPanel
            // 
            this.lpmPanel.BackColor = Color.FromArgb(50, 50, 50);
            this.lpmPanel.Controls.Add(this.panel3);
            this.lpmPanel.Dock = DockStyle.Fill;
            this.lpmPanel.Location = new Point(548, 23);
            this.lpmPanel.Name = "lpmPanel";
            this.lpmPanel.Size = new Size(1, 424);
            this.lpmPanel.TabIndex = 14;
            // 
            // configTabsLayout
            // 
            this.configTabsLayout.BackColor = Color.FromArgb(75, 75, 75);
            this.configTabsLayout.ColumnCount = 3;
            this.configSplitTableLayout.SetColumnSpan(this.configTabsLayout, 2);
            this.configTabsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.configTabsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.configTabsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.configTabsLayout.Controls.Add(this.lpmTab, 0, 0);
            this.configTabsLayout.Controls.Add(this.configTab, 0, 0);
            this.configTabsLayout.Dock = DockStyle.Fill;
            this.configTabsLayout.Location = new Point(0, 0);
            this.configTabsLayout.Margin = new Padding(0);
            this.configTabsLayout.Name = "configTabsLayout";
            this.configTabsLayout.RowCount = 1;
            this.configTabsLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.configTabsLayout.Size = new Size(545, 20);
            this.configTabsLayout.TabIndex = 13;
            // 
            // lpmTab
            // 
            this.lpmTab.BackColor = Color.FromArgb(35, 35, 35);
            this.lpmTab.Dock = DockStyle.Fill;
            this.lpmTab.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lpmTab.ForeColor = Color.FromArgb(105, 126, 121);
            this.lpmTab.Location = new Point(203, 2);
            this.lpmTab.Margin = new Padding(3, 2, 3, 2);
            this.lpmTab.Name = "lpmTab";
            this.lpmTab.Size = new Size(194, 16);
            this.lpmTab.TabIndex = 58;
            this.lpmTab.Text = "LOW POWER MODE";
            this.lpmTab.TextAlign = ContentAlignment.MiddleCenter;
            this.lpmTab.Click += new EventHandler(this.lpmTab_Click);
            // 
            // configTab
            // 
            this.configTab.BackColor = Color.FromArgb(72, 127, 113);
            this.configTab.Dock = DockStyle.Fill;
            this.configTab.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.configTab.Location = new Point(3, 2);
            this.configTab.Margin = new Padding(3, 2, 3, 2);
            this.configTab.Name = "configTab";
            this.configTab.Size = new Size(194, 16);
            this.configTab.TabIndex = 57;
            this.configTab.Text = "DEVICE CONFIGURATION";
            this.configTab.TextAlign = ContentAlignment.MiddleCenter;
            this.configTab.Click += new EventHandler(this.configTab_Click);
            // 
            // saveBothCheckBox
            // 
            this.saveBothCheckBox.AutoSize = true;
            this.saveBothCheckBox.Location = new Point(355, 539);
            this.saveBothCheckBox.Name = "saveBothCheckBox";
            this.saveBothCheckBox.Size = new Size(114, 17);
            this.saveBothCheckBox.TabIndex = 13;
            this.saveBothCheckBox.Text = "Save both Tabs";
            this.saveBothCheckBox.UseVisualStyleBackColor = true;
            // 
            // WvsmConfigurationDialog
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(50, 50, 50);
            this.CancelButton = this.exitButton;
            this.ClientSize = new Size(570, 570);
            this.ControlBox = false;
            this.Controls.Add(topBorderLabel);
            this.Controls.Add(leftBorderLabel);
            this.Controls.Add(rightBorderLabel);
            this.Controls.Add(titleLabel);
            this.Controls.Add(bottomBorderLabel);
            this.Controls.Add(this.saveBothCheckBox);
            this.Controls.Add(this.configSplitTableLayout);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.defaultsButton);
            this.Controls.Add(this.saveDefaultsCheckBox);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WvsmConfigurationDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VALMETRA - WVSM Configuration";
            this.Load += new EventHandler(this.WvsmConfigurationDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.readingIntervalNumericUpDown)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowPowerModeSlider)).EndInit();
            this.configPanel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.configSplitTableLayout.ResumeLayout(false);
            this.lpmPanel.ResumeLayout(false);
            this.configTabsLayout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
