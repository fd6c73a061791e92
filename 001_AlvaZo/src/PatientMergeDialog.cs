using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Merge Patients (Historical Data View): lists the Manager's other patients (active or archived, as the view is),
    /// asks the Manager to merge the patient into the one chosen (TCPClientProcessPatient MERGE_PATIENTS: its files go to
    /// the chosen patient and its ID is removed) and closes with OK once the Manager answers that it did.
    /// </summary>
    internal class PatientMergeDialog : Form
    {
        // Ticks of the reply timer (250 ms) that the Manager's answers are waited for
        private const int REPLY_TIMEOUT = 40;

        private string patientId;
        private bool merging = false;

        private Label titleLabel;
        private Label mergeLabel;
        private ComboBox patientComboBox;
        private Label statusLabel;
        private Button mergeButton;
        private Button cancelButton;
        private Timer replyTimer;

        internal PatientMergeDialog(string patientIdIn, bool archived)
        {
            InitializeComponent();
            patientId = patientIdIn;
            mergeLabel.Text = "Merge patient " + patientId + " into:";
            statusLabel.Text = "Getting the patient list...";

            PatientListFilter filter = new PatientListFilter();
            filter.archived = Convert.ToByte(archived);
            PatientListResponse response;
            while (TCPClientGlobals.INSTANCE.patientListResponseQueue.TryDequeue(out response)) { }
            TCPClientGlobals.INSTANCE.patientListReceived = false;
            TCPClientGlobals.INSTANCE.patientListReceivedTimeout = 0;
            TCPClientProcessPatient.CreateAndSendGetPatientListMessage(filter);
            replyTimer.Enabled = true;
        }

        private void mergeButton_Click(object sender, EventArgs e)
        {
            mergeButton.Enabled = false;
            merging = true;
            statusLabel.Text = "Merging the patients...";
            TCPClientGlobals.INSTANCE.patientId = patientId;
            TCPClientGlobals.INSTANCE.mergePatientIdStatus = 0;
            TCPClientGlobals.INSTANCE.mergePatientIdTimeout = 0;
            TCPClientProcessPatient.CreateAndSendMergePatientsMessage(patientId, ((PatientListResponse)patientComboBox.SelectedItem).patientID);
            replyTimer.Enabled = true;
        }

        private void replyTimer_Tick(object sender, EventArgs e)
        {
            if (!merging)
            {
                ListReplyTick();
                return;
            }

            // The Manager answers 1 when the patients were merged, 2 when one of them is not there, else it failed
            int status = TCPClientGlobals.INSTANCE.mergePatientIdStatus;
            if (status == 0 && ++TCPClientGlobals.INSTANCE.mergePatientIdTimeout <= REPLY_TIMEOUT)
            {
                return;
            }

            replyTimer.Enabled = false;
            merging = false;
            mergeButton.Enabled = true;
            if (status == 1)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                statusLabel.Text = status == 2 ? "The Manager no longer has one of the patients." : "The Manager could not merge the patients.";
            }
        }

        // The list fills the combo box with every patient but this one, shown by ID and name
        private void ListReplyTick()
        {
            if (!TCPClientGlobals.INSTANCE.patientListReceived)
            {
                if (++TCPClientGlobals.INSTANCE.patientListReceivedTimeout > REPLY_TIMEOUT)
                {
                    replyTimer.Enabled = false;
                    statusLabel.Text = "The patient list could not be got from the Manager.";
                }
                return;
            }

            replyTimer.Enabled = false;
            PatientListResponse response;
            while (TCPClientGlobals.INSTANCE.patientListResponseQueue.TryDequeue(out response))
            {
                if (response.patientID != patientId)
                {
                    patientComboBox.Items.Add(response);
                }
            }
            statusLabel.Text = patientComboBox.Items.Count == 0 ? "There is no other patient to merge with." : "";
        }

        private void patientComboBox_Format(object sender, ListControlConvertEventArgs e)
        {
            PatientListResponse patient = (PatientListResponse)e.ListItem;
            e.Value = patient.patientID + " - " + patient.firstName + " " + patient.middleName + " " + patient.lastName;
        }

        private void patientComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            mergeButton.Enabled = !merging && patientComboBox.SelectedIndex >= 0;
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

        private static Label CreateLabel(string name, string text, int y)
        {
            Label label = new Label();
            label.Location = new Point(15, y);
            label.Name = name;
            label.Size = new Size(470, 22);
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
            mergeLabel = CreateLabel("mergeLabel", "", 50);
            patientComboBox = new ComboBox();
            statusLabel = CreateLabel("statusLabel", "", 115);
            mergeButton = CreateButton("mergeButton", "Merge", Color.DodgerBlue, 398, 1);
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
            titleLabel.Text = "VALMETRA - Merge Patients";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // patientComboBox
            //
            patientComboBox.BackColor = Color.Black;
            patientComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            patientComboBox.ForeColor = Color.White;
            patientComboBox.FormattingEnabled = true;
            patientComboBox.Location = new Point(15, 80);
            patientComboBox.Name = "patientComboBox";
            patientComboBox.Size = new Size(470, 22);
            patientComboBox.TabIndex = 0;
            patientComboBox.Format += new ListControlConvertEventHandler(patientComboBox_Format);
            patientComboBox.SelectedIndexChanged += new EventHandler(patientComboBox_SelectedIndexChanged);
            //
            // replyTimer
            //
            replyTimer.Interval = 250;
            replyTimer.Tick += new EventHandler(replyTimer_Tick);

            mergeButton.Enabled = false;
            mergeButton.Click += new EventHandler(mergeButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            //
            // PatientMergeDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = cancelButton;
            ClientSize = new Size(500, 205);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, mergeLabel, patientComboBox,
                statusLabel, mergeButton, cancelButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PatientMergeDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "VALMETRA - Merge Patients";
            ResumeLayout(false);
        }
    }
}
