using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// miniCap settings of a WVSM: the CO2 units (SET_CO2_UNITS, optionally saved as the device's startup default) and
    /// the gas compensation (SET_GAS_COMPENSATION: balance gas, O2 and anesthetic agent concentrations). Each Set
    /// button sends its command and closes the dialog; the device's acknowledgement enables the panel's button again.
    /// </summary>
    internal class WvsmMiniCapSettingsDialog : Form
    {
        internal WvsmDevice currentWvsmDevice;

        private Label titleLabel;
        private Label co2UnitsLabel;
        private ComboBox co2UnitsComboBox;
        private CheckBox saveAsDefaultCheckBox;
        private Button setUnitsButton;
        private Label balanceGasLabel;
        private ComboBox balanceGasComboBox;
        private Label o2Label;
        private NumericUpDown o2Numeric;
        private Label anestheticLabel;
        private NumericUpDown anestheticNumeric;
        private Button setGasButton;
        private Button exitButton;

        internal WvsmMiniCapSettingsDialog(WvsmDevice wvsmDeviceIn)
        {
            InitializeComponent();
            currentWvsmDevice = wvsmDeviceIn;

            // Units as the device reports them (WvsmDevice.Co2Units order), and its O2 compensation.
            titleLabel.Text = "VALMETRA - miniCap Settings " + currentWvsmDevice.GetDeviceName() + currentWvsmDevice.friendlyIdString;
            co2UnitsComboBox.SelectedIndex = currentWvsmDevice.co2Units <= (byte)WvsmDevice.Co2Units.KPa ? currentWvsmDevice.co2Units : 0;
            balanceGasComboBox.SelectedIndex = 0;
            o2Numeric.Value = Math.Min(currentWvsmDevice.o2Compensation, (byte)100);
        }

        private void setUnitsButton_Click(object sender, EventArgs e)
        {
            byte[] commandData;
            currentWvsmDevice.CreateMiniCapCo2UnitsCommand(out commandData, (byte)co2UnitsComboBox.SelectedIndex,
                                                           (byte)(saveAsDefaultCheckBox.Checked ? 1 : 0));
            currentWvsmDevice.SendCommand(WvsmDevice.SET_CO2_UNITS, commandData);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void setGasButton_Click(object sender, EventArgs e)
        {
            byte[] commandData;
            currentWvsmDevice.CreateMiniCapGasCompCommand(out commandData, (byte)balanceGasComboBox.SelectedIndex,
                                                          (byte)o2Numeric.Value, (byte)anestheticNumeric.Value);
            currentWvsmDevice.SendCommand(WvsmDevice.SET_GAS_COMPENSATION, commandData);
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

        private static Label CreateLabel(string name, string text, int y)
        {
            Label label = new Label();
            label.Location = new Point(15, y);
            label.Name = name;
            label.Size = new Size(310, 22);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        private static ComboBox CreateComboBox(string name, int y, int tabIndex, params object[] items)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.BackColor = Color.Black;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.ForeColor = Color.White;
            comboBox.Items.AddRange(items);
            comboBox.Location = new Point(345, y);
            comboBox.Name = name;
            comboBox.Size = new Size(120, 22);
            comboBox.TabIndex = tabIndex;
            return comboBox;
        }

        private static NumericUpDown CreatePercentNumeric(string name, int y, int maximum, int tabIndex)
        {
            NumericUpDown numeric = new NumericUpDown();
            numeric.BackColor = Color.Black;
            numeric.ForeColor = Color.White;
            numeric.Location = new Point(345, y);
            numeric.Maximum = maximum;
            numeric.Name = name;
            numeric.Size = new Size(120, 22);
            numeric.TabIndex = tabIndex;
            return numeric;
        }

        private static Button CreateButton(string name, string text, int x, int y, Color backColor)
        {
            Button button = new Button();
            button.BackColor = backColor;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(120, 35);
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            return button;
        }

        private void InitializeComponent()
        {
            titleLabel = new Label();
            co2UnitsLabel = CreateLabel("co2UnitsLabel", "CO2 Units:", 50);
            co2UnitsComboBox = CreateComboBox("co2UnitsComboBox", 50, 0, "mmHg", "%", "kPa");
            saveAsDefaultCheckBox = new CheckBox();
            setUnitsButton = CreateButton("setUnitsButton", "Set Units", 345, 110, Color.DodgerBlue);
            balanceGasLabel = CreateLabel("balanceGasLabel", "Balance Gas:", 170);
            balanceGasComboBox = CreateComboBox("balanceGasComboBox", 170, 3, "Room Air", "N2O", "Helium");
            o2Label = CreateLabel("o2Label", "O2 Compensation (%):", 205);
            o2Numeric = CreatePercentNumeric("o2Numeric", 205, 100, 4);
            anestheticLabel = CreateLabel("anestheticLabel", "Anesthetic Agent (%):", 240);
            anestheticNumeric = CreatePercentNumeric("anestheticNumeric", 240, 20, 5);
            setGasButton = CreateButton("setGasButton", "Set Gas", 345, 280, Color.DodgerBlue);
            exitButton = CreateButton("exitButton", "Exit", 345, 335, Color.Firebrick);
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
            titleLabel.Text = "VALMETRA - miniCap Settings";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // saveAsDefaultCheckBox
            //
            saveAsDefaultCheckBox.Location = new Point(15, 80);
            saveAsDefaultCheckBox.Name = "saveAsDefaultCheckBox";
            saveAsDefaultCheckBox.Size = new Size(450, 22);
            saveAsDefaultCheckBox.TabIndex = 1;
            saveAsDefaultCheckBox.Text = "Save as Startup Default";
            setUnitsButton.TabIndex = 2;
            setUnitsButton.Click += new EventHandler(setUnitsButton_Click);
            setGasButton.TabIndex = 6;
            setGasButton.Click += new EventHandler(setGasButton_Click);
            exitButton.DialogResult = DialogResult.Cancel;
            exitButton.TabIndex = 7;
            //
            // WvsmMiniCapSettingsDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(480, 385);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, co2UnitsLabel, co2UnitsComboBox, saveAsDefaultCheckBox, setUnitsButton,
                balanceGasLabel, balanceGasComboBox, o2Label, o2Numeric, anestheticLabel, anestheticNumeric, setGasButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WvsmMiniCapSettingsDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - miniCap Settings";
            ResumeLayout(false);
        }
    }
}
