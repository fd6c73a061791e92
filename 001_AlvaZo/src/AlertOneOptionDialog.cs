using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Shows one alert (title in the alert's colour, message, OK). AlertTwoOptionDialog adds a second answer.
    /// </summary>
    internal class AlertOneOptionDialog : Form
    {
        protected Label titleLabel;
        protected Label bodyLabel;
        protected Button okButton;

        internal AlertOneOptionDialog(string title, string body, string tag, Color backColor)
        {
            InitializeComponent();

            Text = "VALMETRA - " + title;
            Tag = tag;
            titleLabel.Text = title;
            titleLabel.BackColor = backColor;
            bodyLabel.Text = body;

            // Grow the dialog to the height of the message.
            int bodyHeight = bodyLabel.GetPreferredSize(new Size(bodyLabel.Width, 0)).Height;
            bodyLabel.Height = Math.Max(bodyLabel.Height, bodyHeight);
            okButton.Top = bodyLabel.Bottom + 15;
            ClientSize = new Size(ClientSize.Width, okButton.Bottom + 15);
        }

        private void AlertDialog_Load(object sender, EventArgs e)
        {
            AlertManager.INSTANCE.alertShowing = true;
        }

        private void AlertDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            AlertManager.INSTANCE.alertShowing = false;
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
            bodyLabel = new Label();
            okButton = new Button();
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(450, 35);
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // bodyLabel
            //
            bodyLabel.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bodyLabel.Location = new Point(15, 50);
            bodyLabel.Name = "bodyLabel";
            bodyLabel.Size = new Size(420, 40);
            //
            // okButton
            //
            okButton.BackColor = Color.DodgerBlue;
            okButton.DialogResult = DialogResult.OK;
            okButton.FlatAppearance.BorderSize = 0;
            okButton.FlatStyle = FlatStyle.Flat;
            okButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            okButton.Location = new Point(348, 105);
            okButton.Name = "okButton";
            okButton.Size = new Size(87, 35);
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = false;
            //
            // AlertOneOptionDialog
            //
            AcceptButton = okButton;
            BackColor = Color.FromArgb(50, 50, 50);
            ClientSize = new Size(450, 155);
            ControlBox = false;
            Controls.Add(titleLabel);
            Controls.Add(bodyLabel);
            Controls.Add(okButton);
            Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AlertOneOptionDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += new EventHandler(AlertDialog_Load);
            FormClosed += new FormClosedEventHandler(AlertDialog_FormClosed);
            ResumeLayout(false);
        }
    }
}
