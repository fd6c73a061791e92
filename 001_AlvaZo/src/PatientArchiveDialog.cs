using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Archive Patient / Unarchive Patient (Historical Data View): asks the Manager to move an active patient and its
    /// files to the archive, or an archived one back (TCPClientProcessPatient ARCHIVE_PATIENT), and closes with OK once
    /// the Manager answers that it did.
    /// </summary>
    internal class PatientArchiveDialog : Form
    {
        // Ticks of the reply timer (250 ms) that the Manager's answer is waited for
        private const int REPLY_TIMEOUT = 40;

        private string patientId;
        private bool archived;

        private Label titleLabel;
        private Label questionLabel;
        private Label statusLabel;
        private Button archiveButton;
        private Button cancelButton;
        private Timer replyTimer;

        internal PatientArchiveDialog(string patientIdIn, bool archivedIn)
        {
            InitializeComponent();
            patientId = patientIdIn;
            archived = archivedIn;
            string action = archived ? "Unarchive" : "Archive";
            titleLabel.Text = Text = "VALMETRA - " + action + " Patient";
            archiveButton.Text = action;
            questionLabel.Text = archived ? "Move patient " + patientId + " and its files back to the active patients?"
                : "Move patient " + patientId + " and its files to the archive?";
        }

        private void archiveButton_Click(object sender, EventArgs e)
        {
            archiveButton.Enabled = false;
            statusLabel.Text = "Waiting for the Manager...";
            TCPClientGlobals.INSTANCE.patientId = patientId;
            TCPClientGlobals.INSTANCE.patientArchiveStatus = 0;
            TCPClientGlobals.INSTANCE.patientArchiveTimeout = 0;
            TCPClientProcessPatient.CreateAndSendPatientArchiveMessage(patientId, archived);
            replyTimer.Enabled = true;
        }

        // The Manager answers 1 when it moved the patient; a failure (0) is not told from no answer
        private void replyTimer_Tick(object sender, EventArgs e)
        {
            int status = TCPClientGlobals.INSTANCE.patientArchiveStatus;
            if (status == 0 && ++TCPClientGlobals.INSTANCE.patientArchiveTimeout <= REPLY_TIMEOUT)
            {
                return;
            }

            replyTimer.Enabled = false;
            archiveButton.Enabled = true;
            if (status == 1)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                statusLabel.Text = "The Manager could not " + archiveButton.Text.ToLower() + " the patient.";
            }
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

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            replyTimer.Dispose();
            base.OnFormClosed(e);
        }

        private static Label CreateLabel(string name, int y, int height)
        {
            Label label = new Label();
            label.Location = new Point(15, y);
            label.Name = name;
            label.Size = new Size(470, height);
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        private static Button CreateButton(string name, string text, Color color, int x, int tabIndex)
        {
            Button button = new Button();
            button.BackColor = color;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, 150);
            button.Name = name;
            button.Size = new Size(97, 35);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            return button;
        }

        private void InitializeComponent()
        {
            titleLabel = new Label();
            questionLabel = CreateLabel("questionLabel", 50, 44);
            statusLabel = CreateLabel("statusLabel", 110, 22);
            archiveButton = CreateButton("archiveButton", "", Color.DodgerBlue, 388, 0);
            cancelButton = CreateButton("cancelButton", "Cancel", Color.Firebrick, 279, 1);
            replyTimer = new Timer();
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(500, 35);
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // replyTimer
            //
            replyTimer.Interval = 250;
            replyTimer.Tick += new EventHandler(replyTimer_Tick);

            archiveButton.Click += new EventHandler(archiveButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            //
            // PatientArchiveDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = cancelButton;
            ClientSize = new Size(500, 200);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, questionLabel, statusLabel, archiveButton, cancelButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PatientArchiveDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
