using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Change Patient ID (Historical Data View): asks the Manager to give a patient a new ID (TCPClientProcessPatient
    /// CHANGE_PATIENT_ID) and closes with OK, handing back newPatientId, once the Manager answers that it did.
    /// </summary>
    internal class PatientChangeIdDialog : Form
    {
        // Ticks of the reply timer (250 ms) that the Manager's answer is waited for
        private const int REPLY_TIMEOUT = 40;

        internal string newPatientId;

        private string patientId;
        private string requestedPatientId;

        private Label titleLabel;
        private Label patientIdLabel;
        private TextBox newPatientIdTextBox;
        private Label statusLabel;
        private Button changeButton;
        private Button cancelButton;
        private Timer replyTimer;

        internal PatientChangeIdDialog(string patientIdIn)
        {
            InitializeComponent();
            patientId = patientIdIn;
            patientIdLabel.Text = "Patient ID: " + patientId;
        }

        private void changeButton_Click(object sender, EventArgs e)
        {
            requestedPatientId = newPatientIdTextBox.Text.Trim();
            if (requestedPatientId.Length == 0)
            {
                statusLabel.Text = "Enter the new patient ID.";
                return;
            }

            changeButton.Enabled = false;
            statusLabel.Text = "Changing the patient ID...";
            TCPClientGlobals.INSTANCE.patientId = patientId;
            TCPClientGlobals.INSTANCE.changePatientIdStatus = 0;
            TCPClientGlobals.INSTANCE.changePatientIdTimeout = 0;
            TCPClientProcessPatient.CreateAndSendChangePatientIdMessage(patientId, requestedPatientId);
            replyTimer.Enabled = true;
        }

        // The Manager answers 1 when the ID was changed, 2 when a patient already has the new ID, else it failed
        private void replyTimer_Tick(object sender, EventArgs e)
        {
            int status = TCPClientGlobals.INSTANCE.changePatientIdStatus;
            if (status == 0 && ++TCPClientGlobals.INSTANCE.changePatientIdTimeout <= REPLY_TIMEOUT)
            {
                return;
            }

            replyTimer.Enabled = false;
            changeButton.Enabled = true;
            if (status == 1)
            {
                newPatientId = requestedPatientId;
                DialogResult = DialogResult.OK;
            }
            else if (status == 2)
            {
                statusLabel.Text = "A patient with the ID " + requestedPatientId + " already exists.";
            }
            else
            {
                statusLabel.Text = "The Manager could not change the patient ID.";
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

        private static Label CreateLabel(string name, string text, int y, int width)
        {
            Label label = new Label();
            label.Location = new Point(15, y);
            label.Name = name;
            label.Size = new Size(width, 22);
            label.Text = text;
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
            button.Location = new Point(x, 155);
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
            patientIdLabel = CreateLabel("patientIdLabel", "", 50, 470);
            newPatientIdTextBox = new TextBox();
            statusLabel = CreateLabel("statusLabel", "", 115, 470);
            changeButton = CreateButton("changeButton", "Change", Color.DodgerBlue, 398, 1);
            cancelButton = CreateButton("cancelButton", "Cancel", Color.Firebrick, 299, 2);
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
            titleLabel.Text = "VALMETRA - Change Patient ID";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // newPatientIdTextBox
            //
            newPatientIdTextBox.BackColor = Color.Black;
            newPatientIdTextBox.ForeColor = Color.White;
            newPatientIdTextBox.Location = new Point(170, 80);
            newPatientIdTextBox.Name = "newPatientIdTextBox";
            newPatientIdTextBox.Size = new Size(315, 22);
            newPatientIdTextBox.TabIndex = 0;
            //
            // replyTimer
            //
            replyTimer.Interval = 250;
            replyTimer.Tick += new EventHandler(replyTimer_Tick);

            changeButton.Click += new EventHandler(changeButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            //
            // PatientChangeIdDialog
            //
            AcceptButton = changeButton;
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = cancelButton;
            ClientSize = new Size(500, 205);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, patientIdLabel, CreateLabel("newPatientIdLabel", "New Patient ID:", 80, 150),
                newPatientIdTextBox, statusLabel, changeButton, cancelButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PatientChangeIdDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "VALMETRA - Change Patient ID";
            ResumeLayout(false);
        }
    }
}
