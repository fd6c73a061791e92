using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Manual temperature entry for a WVSM, in °F or °C as the global settings say, sent to the device with the
    /// ADD_TEMP command in the WVSM's unit ((°F - 85) x 10, 255 being "none": 85.0-110.4 °F); the device then carries
    /// it in its packets (byte 470) and the panel shows it.
    /// </summary>
    internal class WvsmTemperatureDialog : Form
    {
        internal WvsmDevice currentWvsmDevice;

        private Label titleLabel;
        private Label temperatureLabel;
        private NumericUpDown temperatureNumeric;
        private Button saveButton;
        private Button exitButton;

        internal WvsmTemperatureDialog()
        {
            InitializeComponent();
        }

        private void WvsmTemperatureDialog_Load(object sender, EventArgs e)
        {
            titleLabel.Text = "VALMETRA - Temperature " + currentWvsmDevice.GetDeviceName() + currentWvsmDevice.friendlyIdString;
            // The range and the value shown in the unit of the global settings; with no temperature 98.6 °F (136).
            temperatureLabel.Text = "Temperature (" + (GlobalSettings.settings.metricMode ? "°C" : "°F") + "):";
            temperatureNumeric.Minimum = (decimal)Helper.ConvertWvsmTempToActualTemp(0);
            temperatureNumeric.Maximum = (decimal)Helper.ConvertWvsmTempToActualTemp(254);
            temperatureNumeric.Value = (decimal)Helper.ConvertWvsmTempToActualTemp(currentWvsmDevice.temperature != 255 ? currentWvsmDevice.temperature : 136);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            byte[] commandData;
            float fahrenheit = (float)temperatureNumeric.Value;
            if (GlobalSettings.settings.metricMode)
            {
                fahrenheit = Helper.ConvertTemperature(fahrenheit, true);
            }
            currentWvsmDevice.CreateTemperatureCommand(out commandData, (byte)Math.Max(0, Math.Min(254, Math.Round((fahrenheit - 85f) * 10f))));
            currentWvsmDevice.SendCommand(WvsmDevice.ADD_TEMP, commandData);
            DialogResult = DialogResult.OK;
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

        private void InitializeComponent()
        {
            titleLabel = new Label();
            temperatureLabel = new Label();
            temperatureNumeric = new NumericUpDown();
            saveButton = new Button();
            exitButton = new Button();
            ((System.ComponentModel.ISupportInitialize)temperatureNumeric).BeginInit();
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(430, 35);
            titleLabel.Text = "VALMETRA - Temperature";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // temperatureLabel
            //
            temperatureLabel.Location = new Point(15, 55);
            temperatureLabel.Name = "temperatureLabel";
            temperatureLabel.Size = new Size(290, 22);
            temperatureLabel.Text = "Temperature:";
            temperatureLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // temperatureNumeric
            //
            temperatureNumeric.BackColor = Color.Black;
            temperatureNumeric.ForeColor = Color.White;
            temperatureNumeric.Location = new Point(315, 55);
            temperatureNumeric.DecimalPlaces = 1;
            temperatureNumeric.Increment = 0.1M;
            temperatureNumeric.Name = "temperatureNumeric";
            temperatureNumeric.Size = new Size(100, 22);
            temperatureNumeric.TabIndex = 0;
            //
            // saveButton
            //
            saveButton.BackColor = Color.DodgerBlue;
            saveButton.FlatAppearance.BorderSize = 0;
            saveButton.FlatStyle = FlatStyle.Flat;
            saveButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            saveButton.Location = new Point(328, 100);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(87, 35);
            saveButton.TabIndex = 1;
            saveButton.Text = "Save";
            saveButton.UseVisualStyleBackColor = false;
            saveButton.Click += new EventHandler(saveButton_Click);
            //
            // exitButton
            //
            exitButton.BackColor = Color.Firebrick;
            exitButton.DialogResult = DialogResult.Cancel;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatStyle = FlatStyle.Flat;
            exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            exitButton.Location = new Point(229, 100);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.TabIndex = 2;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            //
            // WvsmTemperatureDialog
            //
            AcceptButton = saveButton;
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(430, 150);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, temperatureLabel, temperatureNumeric, saveButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WvsmTemperatureDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Temperature";
            Load += new EventHandler(WvsmTemperatureDialog_Load);
            ((System.ComponentModel.ISupportInitialize)temperatureNumeric).EndInit();
            ResumeLayout(false);
        }
    }
}
