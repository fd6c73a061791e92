using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Manual GCS entry for a WVSM: eye (1-4), verbal (1-5) and motor (1-6) responses, sent to the device with the
    /// ADD_GCS command; the device then carries them in its packets (bytes 466-468) and the panel shows them.
    /// </summary>
    internal class WvsmGcsDialog : Form
    {
        internal WvsmDevice currentWvsmDevice;

        // The responses being entered (WvsmUIHelper.GcsPlusButtonPressed/GcsMinusButtonPressed step them).
        private byte gcsE = 4;
        private byte gcsV = 5;
        private byte gcsM = 6;

        private Label titleLabel;
        private Label eyeValueLabel;
        private Label verbalValueLabel;
        private Label motorValueLabel;
        private Label totalLabel;
        private Button saveButton;
        private Button exitButton;

        internal WvsmGcsDialog()
        {
            InitializeComponent();
        }

        private void WvsmGcsDialog_Load(object sender, EventArgs e)
        {
            // Start from the GCS the device shows, if it holds one.
            if ((currentWvsmDevice.gcsE >= 1) && (currentWvsmDevice.gcsE <= 4) &&
                (currentWvsmDevice.gcsV >= 1) && (currentWvsmDevice.gcsV <= 5) &&
                (currentWvsmDevice.gcsM >= 1) && (currentWvsmDevice.gcsM <= 6))
            {
                gcsE = currentWvsmDevice.gcsE;
                gcsV = currentWvsmDevice.gcsV;
                gcsM = currentWvsmDevice.gcsM;
            }
            titleLabel.Text = "VALMETRA - GCS " + currentWvsmDevice.GetDeviceName() + currentWvsmDevice.friendlyIdString;
            eyeValueLabel.Text = gcsE.ToString();
            verbalValueLabel.Text = gcsV.ToString();
            motorValueLabel.Text = gcsM.ToString();
            WvsmUIHelper.UpdateGcsTotalLabel(totalLabel, gcsE, gcsV, gcsM);
        }

        private void eyePlusButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.GcsPlusButtonPressed(eyeValueLabel, totalLabel, ref gcsE, 4, gcsV, gcsM);
        }

        private void eyeMinusButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.GcsMinusButtonPressed(eyeValueLabel, totalLabel, ref gcsE, gcsV, gcsM);
        }

        private void verbalPlusButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.GcsPlusButtonPressed(verbalValueLabel, totalLabel, ref gcsV, 5, gcsE, gcsM);
        }

        private void verbalMinusButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.GcsMinusButtonPressed(verbalValueLabel, totalLabel, ref gcsV, gcsE, gcsM);
        }

        private void motorPlusButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.GcsPlusButtonPressed(motorValueLabel, totalLabel, ref gcsM, 6, gcsE, gcsV);
        }

        private void motorMinusButton_Click(object sender, EventArgs e)
        {
            WvsmUIHelper.GcsMinusButtonPressed(motorValueLabel, totalLabel, ref gcsM, gcsE, gcsV);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            byte[] commandData;
            currentWvsmDevice.CreateGcsCommand(out commandData, gcsE, gcsV, gcsM);
            currentWvsmDevice.SendCommand(WvsmDevice.ADD_GCS, commandData);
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

        private static Button CreateButton(string name, string text, int x, int y, int width, Color backColor, EventHandler click)
        {
            Button button = new Button();
            button.BackColor = backColor;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(width, 35);
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            if (click != null)
            {
                button.Click += click;
            }
            return button;
        }

        private static Label CreateLabel(string name, string text, int x, int y, int width)
        {
            Label label = new Label();
            label.Location = new Point(x, y);
            label.Name = name;
            label.Size = new Size(width, 35);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        // One row: the response's name, its value between a minus and a plus button.
        private Label AddResponseRow(string name, string text, int y, EventHandler minusClick, EventHandler plusClick)
        {
            Label valueLabel = CreateLabel(name + "ValueLabel", "", 255, y, 50);
            valueLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            valueLabel.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(CreateLabel(name + "Label", text, 15, y, 185));
            Controls.Add(CreateButton(name + "MinusButton", "-", 205, y, 45, Color.FromArgb(75, 75, 75), minusClick));
            Controls.Add(valueLabel);
            Controls.Add(CreateButton(name + "PlusButton", "+", 310, y, 45, Color.FromArgb(75, 75, 75), plusClick));
            return valueLabel;
        }

        private void InitializeComponent()
        {
            titleLabel = new Label();
            saveButton = CreateButton("saveButton", "Save", 268, 230, 87, Color.DodgerBlue, new EventHandler(saveButton_Click));
            exitButton = CreateButton("exitButton", "Exit", 169, 230, 87, Color.Firebrick, null);
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(370, 35);
            titleLabel.Text = "VALMETRA - GCS";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            Controls.Add(titleLabel);
            eyeValueLabel = AddResponseRow("eye", "Eye (1-4):", 50, new EventHandler(eyeMinusButton_Click), new EventHandler(eyePlusButton_Click));
            verbalValueLabel = AddResponseRow("verbal", "Verbal (1-5):", 95, new EventHandler(verbalMinusButton_Click), new EventHandler(verbalPlusButton_Click));
            motorValueLabel = AddResponseRow("motor", "Motor (1-6):", 140, new EventHandler(motorMinusButton_Click), new EventHandler(motorPlusButton_Click));
            Controls.Add(CreateLabel("totalTitleLabel", "GCS Total:", 15, 185, 185));
            totalLabel = CreateLabel("totalLabel", "", 255, 185, 50);
            totalLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            totalLabel.ForeColor = Color.Lime;
            totalLabel.TextAlign = ContentAlignment.MiddleCenter;
            exitButton.DialogResult = DialogResult.Cancel;
            //
            // WvsmGcsDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(370, 280);
            ControlBox = false;
            Controls.AddRange(new Control[] { totalLabel, saveButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WvsmGcsDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - GCS";
            Load += new EventHandler(WvsmGcsDialog_Load);
            ResumeLayout(false);
        }
    }
}
