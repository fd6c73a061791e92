using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo.globals
{
    /// <summary>
    /// Global Settings (GlobalSettings): window, broadcasts, device list, units, device time-outs and auto logout.
    /// MainForm shows it non-modal.
    /// </summary>
    internal class GlobalSettingsDialog : Form
    {
        private Label titleLabel;
        private CheckBox autoOpenFullscreenCheckBox;
        private CheckBox enableBroadcastsCheckBox;
        private CheckBox autoListSortCheckBox;
        private CheckBox metricModeCheckBox;
        private Label deviceTimeoutLabel;
        private NumericUpDown deviceTimeoutNumeric;
        private CheckBox shouldAutoRemoveCheckBox;
        private NumericUpDown autoDeviceRemoveNumeric;
        private Label autoLogoutLabel;
        private NumericUpDown autoLogoutNumeric;
        private Button saveButton;
        private Button exitButton;

        internal GlobalSettingsDialog()
        {
            InitializeComponent();

            GlobalSettings.Settings settings = GlobalSettings.settings;
            autoOpenFullscreenCheckBox.Checked = settings.autoOpenFullscreen;
            enableBroadcastsCheckBox.Checked = settings.enableBroadcastsOnStart;
            autoListSortCheckBox.Checked = settings.autoListSort;
            metricModeCheckBox.Checked = settings.metricMode;
            deviceTimeoutNumeric.Value = settings.deviceTimeoutTime;
            shouldAutoRemoveCheckBox.Checked = settings.shouldAutoRemove;
            autoDeviceRemoveNumeric.Value = settings.autoDeviceRemove;
            autoLogoutNumeric.Value = settings.autoLogoutTime;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            GlobalSettings.Settings settings = GlobalSettings.settings;
            settings.autoOpenFullscreen = autoOpenFullscreenCheckBox.Checked;
            settings.enableBroadcastsOnStart = enableBroadcastsCheckBox.Checked;
            settings.autoListSort = autoListSortCheckBox.Checked;
            settings.metricMode = metricModeCheckBox.Checked;
            settings.deviceTimeoutTime = (int)deviceTimeoutNumeric.Value;
            settings.shouldAutoRemove = shouldAutoRemoveCheckBox.Checked;
            settings.autoDeviceRemove = (int)autoDeviceRemoveNumeric.Value;
            settings.autoLogoutTime = (int)autoLogoutNumeric.Value;

            if (!GlobalSettings.WriteSettings())
            {
                AlertManager.INSTANCE.AddAlert("Error", "The global settings could not be saved.", "Global Settings", AlertManager.ERROR);
            }
            Close();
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

        private static NumericUpDown CreateSecondsNumeric(string name, int y, int minimum, int maximum, int tabIndex)
        {
            NumericUpDown numeric = new NumericUpDown();
            numeric.BackColor = Color.Black;
            numeric.ForeColor = Color.White;
            numeric.Location = new Point(360, y);
            numeric.Maximum = maximum;
            numeric.Minimum = minimum;
            numeric.Name = name;
            numeric.Size = new Size(90, 22);
            numeric.TabIndex = tabIndex;
            return numeric;
        }

        private static CheckBox CreateCheckBox(string name, string text, int y, int width, int tabIndex)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Location = new Point(15, y);
            checkBox.Name = name;
            checkBox.Size = new Size(width, 22);
            checkBox.TabIndex = tabIndex;
            checkBox.Text = text;
            return checkBox;
        }

        private void InitializeComponent()
        {
            titleLabel = new Label();
            autoOpenFullscreenCheckBox = CreateCheckBox("autoOpenFullscreenCheckBox", "Open VALMETRA fullscreen", 50, 420, 0);
            enableBroadcastsCheckBox = CreateCheckBox("enableBroadcastsCheckBox", "Receive Manager broadcasts on start", 80, 420, 1);
            autoListSortCheckBox = CreateCheckBox("autoListSortCheckBox", "Sort the device lists by colour automatically", 110, 420, 2);
            metricModeCheckBox = CreateCheckBox("metricModeCheckBox", "Metric units (temperature in °C)", 140, 420, 3);
            deviceTimeoutLabel = new Label();
            deviceTimeoutNumeric = CreateSecondsNumeric("deviceTimeoutNumeric", 175, 5, 3600, 4);
            shouldAutoRemoveCheckBox = CreateCheckBox("shouldAutoRemoveCheckBox", "Manager: remove timed-out devices after (s):", 210, 340, 5);
            autoDeviceRemoveNumeric = CreateSecondsNumeric("autoDeviceRemoveNumeric", 210, 60, 604800, 6);
            autoLogoutLabel = new Label();
            autoLogoutNumeric = CreateSecondsNumeric("autoLogoutNumeric", 245, 30, 86400, 7);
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
            titleLabel.Size = new Size(470, 35);
            titleLabel.Text = "VALMETRA - Global Settings";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // deviceTimeoutLabel
            //
            deviceTimeoutLabel.Location = new Point(15, 175);
            deviceTimeoutLabel.Name = "deviceTimeoutLabel";
            deviceTimeoutLabel.Size = new Size(340, 22);
            deviceTimeoutLabel.Text = "Device times out without data after (s):";
            deviceTimeoutLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // autoLogoutLabel
            //
            autoLogoutLabel.Location = new Point(15, 245);
            autoLogoutLabel.Name = "autoLogoutLabel";
            autoLogoutLabel.Size = new Size(340, 22);
            autoLogoutLabel.Text = "Log out automatically after (s):";
            autoLogoutLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // saveButton
            //
            saveButton.BackColor = Color.DodgerBlue;
            saveButton.FlatAppearance.BorderSize = 0;
            saveButton.FlatStyle = FlatStyle.Flat;
            saveButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            saveButton.Location = new Point(363, 290);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(87, 35);
            saveButton.TabIndex = 8;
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
            exitButton.Location = new Point(264, 290);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.TabIndex = 9;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            exitButton.Click += new EventHandler(exitButton_Click);
            //
            // GlobalSettingsDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(470, 340);
            ControlBox = false;
            Controls.Add(titleLabel);
            Controls.Add(autoOpenFullscreenCheckBox);
            Controls.Add(enableBroadcastsCheckBox);
            Controls.Add(autoListSortCheckBox);
            Controls.Add(metricModeCheckBox);
            Controls.Add(deviceTimeoutLabel);
            Controls.Add(deviceTimeoutNumeric);
            Controls.Add(shouldAutoRemoveCheckBox);
            Controls.Add(autoDeviceRemoveNumeric);
            Controls.Add(autoLogoutLabel);
            Controls.Add(autoLogoutNumeric);
            Controls.Add(saveButton);
            Controls.Add(exitButton);
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GlobalSettingsDialog";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Global Settings";
            ResumeLayout(false);
        }
    }
}
