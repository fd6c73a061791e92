using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Manual respiration entry for a WVSM (breaths per minute), sent to the device with the ADD_RESP command; the
    /// device then carries it in its packets (byte 471) and the panel shows it. 255 is "none", so 0-254.
    /// </summary>
    internal class WvsmRespirationDialog : Form
    {
        internal WvsmDevice currentWvsmDevice;

        private Label titleLabel;
        private Label respirationLabel;
        private NumericUpDown respirationNumeric;
        private Button saveButton;
        private Button exitButton;

        internal WvsmRespirationDialog()
        {
            InitializeComponent();
        }

        private void WvsmRespirationDialog_Load(object sender, EventArgs e)
        {
            titleLabel.Text = "VALMETRA - Respiration " + currentWvsmDevice.GetDeviceName() + currentWvsmDevice.friendlyIdString;
            if (currentWvsmDevice.manualResp != 255)
            {
                respirationNumeric.Value = currentWvsmDevice.manualResp;
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            byte[] commandData;
            currentWvsmDevice.CreateRespirationCommand(out commandData, (byte)respirationNumeric.Value);
            currentWvsmDevice.SendCommand(WvsmDevice.ADD_RESP, commandData);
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
            respirationLabel = new Label();
            respirationNumeric = new NumericUpDown();
            saveButton = new Button();
            exitButton = new Button();
            ((System.ComponentModel.ISupportInitialize)respirationNumeric).BeginInit();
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
            titleLabel.Text = "VALMETRA - Respiration";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // respirationLabel
            //
            respirationLabel.Location = new Point(15, 55);
            respirationLabel.Name = "respirationLabel";
            respirationLabel.Size = new Size(290, 22);
            respirationLabel.Text = "Respiration (breaths/min):";
            respirationLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // respirationNumeric
            //
            respirationNumeric.BackColor = Color.Black;
            respirationNumeric.ForeColor = Color.White;
            respirationNumeric.Location = new Point(315, 55);
            respirationNumeric.Maximum = 254;
            respirationNumeric.Minimum = 0;
            respirationNumeric.Name = "respirationNumeric";
            respirationNumeric.Size = new Size(100, 22);
            respirationNumeric.TabIndex = 0;
            respirationNumeric.Value = 16;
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
            // WvsmRespirationDialog
            //
            AcceptButton = saveButton;
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(430, 150);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, respirationLabel, respirationNumeric, saveButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WvsmRespirationDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Respiration";
            Load += new EventHandler(WvsmRespirationDialog_Load);
            ((System.ComponentModel.ISupportInitialize)respirationNumeric).EndInit();
            ResumeLayout(false);
        }
    }
}
