using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo.dialogs.deviceconfig
{
    /// <summary>
    /// Manual Entry Alarms: the yellow and red limits of the vitals entered by hand on a WVSM (temperature, GCS,
    /// respiration) that WvsmUIHelper colours them by. Kept in WvsmSettings; saved limits are used at once.
    /// Temperatures are shown in the unit of the global settings and kept in the WVSM's unit, (°F - 85) x 10.
    /// </summary>
    internal class WvsmLocalSettingsDialog : Form
    {
        private const int WVSM_TEMP_MAX = 254;      // 255 is "no temperature"

        private bool stopUpDownUpdates;
        private float tempLowRed, tempLowYellow, tempHighYellow, tempHighRed;
        private int gcsLowRed, gcsLowYellow;
        private int respLowRed, respLowYellow, respHighYellow, respHighRed;

        private Label titleLabel;
        private Label lowRedLabel, lowYellowLabel, highYellowLabel, highRedLabel;
        private Label tempLabel, gcsLabel, respLabel;
        private NumericUpDown tempLowRedUpDown, tempLowYellowUpDown, tempHighYellowUpDown, tempHighRedUpDown;
        private NumericUpDown gcsLowRedUpDown, gcsLowYellowUpDown;
        private NumericUpDown respLowRedUpDown, respLowYellowUpDown, respHighYellowUpDown, respHighRedUpDown;
        private Button saveButton;
        private Button exitButton;

        internal WvsmLocalSettingsDialog()
        {
            InitializeComponent();
            UIHelper.UpdateTempUnitLabel(tempLabel);
            tempLabel.Text = "Temperature (" + tempLabel.Text + ")";

            decimal tempMinimum = (decimal)Helper.ConvertWvsmTempToActualTemp(0);
            decimal tempMaximum = (decimal)Helper.ConvertWvsmTempToActualTemp(WVSM_TEMP_MAX);
            foreach (NumericUpDown upDown in new[] { tempLowRedUpDown, tempLowYellowUpDown, tempHighYellowUpDown, tempHighRedUpDown })
            {
                upDown.DecimalPlaces = 1;
                upDown.Increment = 0.1M;
                upDown.Minimum = tempMinimum;
                upDown.Maximum = tempMaximum;
            }

            WvsmSettings settings = WvsmSettings.INSTANCE;
            stopUpDownUpdates = true;
            SetValue(tempLowRedUpDown, (decimal)Helper.ConvertWvsmTempToActualTemp(settings.tempLowRed));
            SetValue(tempLowYellowUpDown, (decimal)Helper.ConvertWvsmTempToActualTemp(settings.tempLowYellow));
            SetValue(tempHighYellowUpDown, (decimal)Helper.ConvertWvsmTempToActualTemp(settings.tempHighYellow));
            SetValue(tempHighRedUpDown, (decimal)Helper.ConvertWvsmTempToActualTemp(settings.tempHighRed));
            SetValue(gcsLowRedUpDown, settings.gcsLowRed);
            SetValue(gcsLowYellowUpDown, settings.gcsLowYellow);
            SetValue(respLowRedUpDown, settings.respLowRed);
            SetValue(respLowYellowUpDown, settings.respLowYellow);
            SetValue(respHighYellowUpDown, settings.respHighYellow);
            SetValue(respHighRedUpDown, settings.respHighRed);
            stopUpDownUpdates = false;

            // Each limit stays between its neighbours.
            tempLowRedUpDown_ValueChanged(null, null);
            tempLowYellowUpDown_ValueChanged(null, null);
            tempHighYellowUpDown_ValueChanged(null, null);
            tempHighRedUpDown_ValueChanged(null, null);
            gcsLowRedUpDown_ValueChanged(null, null);
            gcsLowYellowUpDown_ValueChanged(null, null);
            respLowRedUpDown_ValueChanged(null, null);
            respLowYellowUpDown_ValueChanged(null, null);
            respHighYellowUpDown_ValueChanged(null, null);
            respHighRedUpDown_ValueChanged(null, null);
        }

        private static void SetValue(NumericUpDown upDown, decimal value)
        {
            upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, value));
        }

        #region Limits
        private void tempLowRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueLowest(stopUpDownUpdates, ref tempLowRed, ref tempLowRedUpDown, ref tempLowYellowUpDown);
        }

        private void tempLowYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValue(stopUpDownUpdates, ref tempLowYellow, ref tempLowYellowUpDown, ref tempLowRedUpDown, ref tempHighYellowUpDown);
        }

        private void tempHighYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValue(stopUpDownUpdates, ref tempHighYellow, ref tempHighYellowUpDown, ref tempLowYellowUpDown, ref tempHighRedUpDown);
        }

        private void tempHighRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueHighest(stopUpDownUpdates, ref tempHighRed, ref tempHighRedUpDown, ref tempHighYellowUpDown);
        }

        private void gcsLowRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueLowest(stopUpDownUpdates, ref gcsLowRed, ref gcsLowRedUpDown, ref gcsLowYellowUpDown);
        }

        private void gcsLowYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueHighest(stopUpDownUpdates, ref gcsLowYellow, ref gcsLowYellowUpDown, ref gcsLowRedUpDown);
        }

        private void respLowRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueLowest(stopUpDownUpdates, ref respLowRed, ref respLowRedUpDown, ref respLowYellowUpDown);
        }

        private void respLowYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValue(stopUpDownUpdates, ref respLowYellow, ref respLowYellowUpDown, ref respLowRedUpDown, ref respHighYellowUpDown);
        }

        private void respHighYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValue(stopUpDownUpdates, ref respHighYellow, ref respHighYellowUpDown, ref respLowYellowUpDown, ref respHighRedUpDown);
        }

        private void respHighRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueHighest(stopUpDownUpdates, ref respHighRed, ref respHighRedUpDown, ref respHighYellowUpDown);
        }
        #endregion

        // A temperature shown in the global settings' unit, in the WVSM's unit.
        private static byte ToWvsmTemp(float value)
        {
            if (GlobalSettings.settings.metricMode)
            {
                value = Helper.ConvertTemperature(value, true);
            }
            return (byte)Math.Max(0, Math.Min(WVSM_TEMP_MAX, WvsmUIHelper.ConvertActualTempToWvsmTemp(value)));
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            WvsmSettings.Settings settings = WvsmSettings.ReadSettings() ?? new WvsmSettings.Settings();
            settings.tempLowRed = ToWvsmTemp(tempLowRed);
            settings.tempLowYellow = ToWvsmTemp(tempLowYellow);
            settings.tempHighYellow = ToWvsmTemp(tempHighYellow);
            settings.tempHighRed = ToWvsmTemp(tempHighRed);
            settings.gcsLowRed = gcsLowRed;
            settings.gcsLowYellow = gcsLowYellow;
            settings.respLowRed = (byte)respLowRed;
            settings.respLowYellow = (byte)respLowYellow;
            settings.respHighYellow = (byte)respHighYellow;
            settings.respHighRed = (byte)respHighRed;

            if (!WvsmSettings.WriteSettings(settings))
            {
                AlertManager.INSTANCE.AddAlert("Error", "The manual entry alarms could not be saved.", "WVSM Settings", AlertManager.ERROR);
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

        private static NumericUpDown CreateUpDown(string name, int column, int y, int minimum, int maximum, int tabIndex, EventHandler valueChanged)
        {
            NumericUpDown upDown = new NumericUpDown();
            upDown.BackColor = Color.Black;
            upDown.ForeColor = Color.White;
            upDown.Location = new Point(200 + column * 105, y);
            upDown.Maximum = maximum;
            upDown.Minimum = minimum;
            upDown.Name = name;
            upDown.Size = new Size(90, 22);
            upDown.TabIndex = tabIndex;
            upDown.ValueChanged += valueChanged;
            return upDown;
        }

        private static Button CreateButton(string name, string text, Color color, int x, int tabIndex)
        {
            Button button = new Button();
            button.BackColor = color;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, 190);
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
            lowRedLabel = CreateLabel("lowRedLabel", "Low Red", 200, 50, 100);
            lowYellowLabel = CreateLabel("lowYellowLabel", "Low Yellow", 305, 50, 100);
            highYellowLabel = CreateLabel("highYellowLabel", "High Yellow", 410, 50, 100);
            highRedLabel = CreateLabel("highRedLabel", "High Red", 515, 50, 100);
            tempLabel = CreateLabel("tempLabel", "", 15, 80, 180);
            gcsLabel = CreateLabel("gcsLabel", "GCS", 15, 115, 180);
            respLabel = CreateLabel("respLabel", "Respiration (br/min)", 15, 150, 180);
            tempLowRedUpDown = CreateUpDown("tempLowRedUpDown", 0, 80, 0, 0, 0, tempLowRedUpDown_ValueChanged);
            tempLowYellowUpDown = CreateUpDown("tempLowYellowUpDown", 1, 80, 0, 0, 1, tempLowYellowUpDown_ValueChanged);
            tempHighYellowUpDown = CreateUpDown("tempHighYellowUpDown", 2, 80, 0, 0, 2, tempHighYellowUpDown_ValueChanged);
            tempHighRedUpDown = CreateUpDown("tempHighRedUpDown", 3, 80, 0, 0, 3, tempHighRedUpDown_ValueChanged);
            gcsLowRedUpDown = CreateUpDown("gcsLowRedUpDown", 0, 115, 3, 15, 4, gcsLowRedUpDown_ValueChanged);
            gcsLowYellowUpDown = CreateUpDown("gcsLowYellowUpDown", 1, 115, 3, 15, 5, gcsLowYellowUpDown_ValueChanged);
            respLowRedUpDown = CreateUpDown("respLowRedUpDown", 0, 150, 0, 254, 6, respLowRedUpDown_ValueChanged);
            respLowYellowUpDown = CreateUpDown("respLowYellowUpDown", 1, 150, 0, 254, 7, respLowYellowUpDown_ValueChanged);
            respHighYellowUpDown = CreateUpDown("respHighYellowUpDown", 2, 150, 0, 254, 8, respHighYellowUpDown_ValueChanged);
            respHighRedUpDown = CreateUpDown("respHighRedUpDown", 3, 150, 0, 254, 9, respHighRedUpDown_ValueChanged);
            saveButton = CreateButton("saveButton", "Save", Color.DodgerBlue, 518, 10);
            exitButton = CreateButton("exitButton", "Exit", Color.Firebrick, 419, 11);
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(620, 35);
            titleLabel.Text = "VALMETRA - WVSM Manual Entry Alarms";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);

            saveButton.Click += new EventHandler(saveButton_Click);
            exitButton.Click += new EventHandler(exitButton_Click);
            //
            // WvsmLocalSettingsDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(620, 240);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, lowRedLabel, lowYellowLabel, highYellowLabel, highRedLabel,
                tempLabel, gcsLabel, respLabel, tempLowRedUpDown, tempLowYellowUpDown, tempHighYellowUpDown, tempHighRedUpDown,
                gcsLowRedUpDown, gcsLowYellowUpDown, respLowRedUpDown, respLowYellowUpDown, respHighYellowUpDown,
                respHighRedUpDown, saveButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WvsmLocalSettingsDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - WVSM Manual Entry Alarms";
            ResumeLayout(false);
        }
    }
}
