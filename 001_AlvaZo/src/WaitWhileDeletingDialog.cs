using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Shown after an image (isImage) or a note was asked to be deleted at the Manager, until the Manager answers
    /// (TCPClientProcessImage / TCPClientProcessNote); then shows the answer and lets the user close it.
    /// </summary>
    internal class WaitWhileDeletingDialog : Form
    {
        // How long the Manager's answer is waited for, in timer ticks of 250 ms
        private const int ANSWER_TIMEOUT_TICKS = 40;

        private readonly bool isImage;
        private int ticks = 0;

        private Label titleLabel;
        private Label messageLabel;
        private Button okButton;
        private Timer waitTimer;
        private IContainer components = null;

        internal WaitWhileDeletingDialog(bool isImage)
        {
            this.isImage = isImage;
            InitializeComponent();
            messageLabel.Text = isImage ? "Deleting the image, please wait..." : "Deleting the note, please wait...";
        }

        private void waitTimer_Tick(object sender, EventArgs e)
        {
            if (isImage && TCPClientProcessImage.deleteImageComplete)
            {
                TCPClientProcessImage.deleteImageComplete = false;
                ShowAnswer(TCPClientProcessImage.deleteImageMessage);
            }
            else if (!isImage && TCPClientProcessNote.deleteNoteStatus != 0)
            {
                ShowAnswer(TCPClientProcessNote.deleteNoteStatus == 1 ? "Note deletion successful." : "The note could not be deleted.");
            }
            else if (++ticks >= ANSWER_TIMEOUT_TICKS)
            {
                ShowAnswer("The Manager did not answer.");
            }
        }

        private void ShowAnswer(string message)
        {
            waitTimer.Enabled = false;
            messageLabel.Text = message;
            okButton.Enabled = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen borderPen = new Pen(Color.FromArgb(75, 75, 75)))
            {
                e.Graphics.DrawRectangle(borderPen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            titleLabel = new Label();
            messageLabel = new Label();
            okButton = new Button();
            waitTimer = new Timer(components);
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
            titleLabel.Text = "VALMETRA - Deleting";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // messageLabel
            //
            messageLabel.Location = new Point(15, 50);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new Size(420, 40);
            //
            // okButton
            //
            okButton.BackColor = Color.DodgerBlue;
            okButton.DialogResult = DialogResult.OK;
            okButton.Enabled = false;
            okButton.FlatAppearance.BorderSize = 0;
            okButton.FlatStyle = FlatStyle.Flat;
            okButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            okButton.Location = new Point(348, 100);
            okButton.Name = "okButton";
            okButton.Size = new Size(87, 35);
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = false;
            //
            // waitTimer
            //
            waitTimer.Enabled = true;
            waitTimer.Interval = 250;
            waitTimer.Tick += new EventHandler(waitTimer_Tick);
            //
            // WaitWhileDeletingDialog
            //
            AcceptButton = okButton;
            BackColor = Color.FromArgb(50, 50, 50);
            ClientSize = new Size(450, 150);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, messageLabel, okButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WaitWhileDeletingDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Deleting";
            ResumeLayout(false);
        }
    }
}
