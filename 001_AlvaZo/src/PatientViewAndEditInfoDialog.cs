using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// View and Edit Patient Information (Historical Data View): shows the name and gender that the Manager keeps for a
    /// patient (TCPClientProcessPatient GET_HISTORICAL_PATIENT_INFO), sends the ones edited (SET_HISTORICAL_PATIENT_INFO)
    /// and closes with OK, handing them back in setPatientInfo, once the Manager answers that it saved them.
    /// An archived patient is only shown.
    /// </summary>
    internal class PatientViewAndEditInfoDialog : Form
    {
        // Ticks of the reply timer (250 ms) that the Manager's answers are waited for
        private const int REPLY_TIMEOUT = 40;

        // The genders of the combo box in its order, as PatFile keeps them ('U' = unknown)
        private static readonly char[] GENDERS = { 'U', 'M', 'F' };

        internal SetPatientInfo setPatientInfo = new SetPatientInfo();

        private string patientId;
        private bool archived;

        private Label titleLabel;
        private TextBox firstNameTextBox;
        private TextBox middleNameTextBox;
        private TextBox lastNameTextBox;
        private ComboBox genderComboBox;
        private Label statusLabel;
        private Button saveButton;
        private Button cancelButton;
        private Timer replyTimer;

        internal PatientViewAndEditInfoDialog(string patientIdIn, bool archivedIn)
        {
            InitializeComponent();
            patientId = patientIdIn;
            archived = archivedIn;
            titleLabel.Text = "VALMETRA - Patient " + patientId;
            statusLabel.Text = "Getting the patient information...";

            TCPClientGlobals.INSTANCE.gettingHistoricalPatientInfo = true;
            TCPClientGlobals.INSTANCE.patientInfoReceived = false;
            TCPClientGlobals.INSTANCE.patientInfoReceivedTimeout = 0;
            TCPClientProcessPatient.CreateAndSendGetPatientHistoricalInfo(patientId, archived);
            replyTimer.Enabled = true;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            setPatientInfo.firstName = firstNameTextBox.Text.Trim();
            setPatientInfo.middleName = middleNameTextBox.Text.Trim();
            setPatientInfo.lastName = lastNameTextBox.Text.Trim();
            setPatientInfo.gender = GENDERS[genderComboBox.SelectedIndex];
            setPatientInfo.genderModified = true;

            saveButton.Enabled = false;
            statusLabel.Text = "Saving the patient information...";
            TCPClientGlobals.INSTANCE.settingHistoricalPatientInfo = true;
            TCPClientGlobals.INSTANCE.patientId = patientId;
            TCPClientGlobals.INSTANCE.patientInfoSentStatus = 0;
            TCPClientGlobals.INSTANCE.patientInfoSentTimeout = 0;
            TCPClientProcessPatient.CreateAndSendSetPatientHistoricalInfoMessage(patientId, archived, setPatientInfo);
            replyTimer.Enabled = true;
        }

        private void replyTimer_Tick(object sender, EventArgs e)
        {
            TCPClientGlobals globals = TCPClientGlobals.INSTANCE;
            if (globals.gettingHistoricalPatientInfo)
            {
                if (globals.patientInfoReceived || ++globals.patientInfoReceivedTimeout > REPLY_TIMEOUT)
                {
                    replyTimer.Enabled = false;
                    globals.gettingHistoricalPatientInfo = false;
                    ShowPatientInfo(globals.patientInfoReceived ? globals.getPatientInfo : null);
                }
            }
            // The Manager answers 1 when it saved the information; a failure (0) is not told from no answer
            else if (globals.patientInfoSentStatus != 0 || ++globals.patientInfoSentTimeout > REPLY_TIMEOUT)
            {
                replyTimer.Enabled = false;
                globals.settingHistoricalPatientInfo = false;
                saveButton.Enabled = true;
                if (globals.patientInfoSentStatus == 1)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    statusLabel.Text = "The Manager could not save the patient information.";
                }
            }
        }

        private void ShowPatientInfo(GetPatientInfo info)
        {
            if (info == null)
            {
                statusLabel.Text = "The patient information could not be got from the Manager.";
                return;
            }

            firstNameTextBox.Text = info.firstName ?? "";
            middleNameTextBox.Text = info.middleName ?? "";
            lastNameTextBox.Text = info.lastName ?? "";
            genderComboBox.SelectedIndex = Math.Max(0, Array.IndexOf(GENDERS, info.gender));
            statusLabel.Text = archived ? "The patient is archived: its information is only shown." : "";
            saveButton.Enabled = !archived;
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

        private static TextBox CreateTextBox(string name, int y, int tabIndex)
        {
            TextBox textBox = new TextBox();
            textBox.BackColor = Color.Black;
            textBox.ForeColor = Color.White;
            textBox.Location = new Point(170, y);
            textBox.Name = name;
            textBox.Size = new Size(315, 22);
            textBox.TabIndex = tabIndex;
            return textBox;
        }

        private static Button CreateButton(string name, string text, Color color, int x, int tabIndex)
        {
            Button button = new Button();
            button.BackColor = color;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, 220);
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
            firstNameTextBox = CreateTextBox("firstNameTextBox", 50, 0);
            middleNameTextBox = CreateTextBox("middleNameTextBox", 80, 1);
            lastNameTextBox = CreateTextBox("lastNameTextBox", 110, 2);
            genderComboBox = new ComboBox();
            statusLabel = CreateLabel("statusLabel", "", 180, 470);
            saveButton = CreateButton("saveButton", "Save", Color.DodgerBlue, 398, 4);
            cancelButton = CreateButton("cancelButton", "Cancel", Color.Firebrick, 299, 5);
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
            // genderComboBox
            //
            genderComboBox.BackColor = Color.Black;
            genderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            genderComboBox.ForeColor = Color.White;
            genderComboBox.Items.AddRange(new object[] { "Unknown", "Male", "Female" });
            genderComboBox.Location = new Point(170, 140);
            genderComboBox.Name = "genderComboBox";
            genderComboBox.SelectedIndex = 0;
            genderComboBox.Size = new Size(150, 22);
            genderComboBox.TabIndex = 3;
            //
            // replyTimer
            //
            replyTimer.Interval = 250;
            replyTimer.Tick += new EventHandler(replyTimer_Tick);

            saveButton.Enabled = false;
            saveButton.Click += new EventHandler(saveButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            //
            // PatientViewAndEditInfoDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = cancelButton;
            ClientSize = new Size(500, 270);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, CreateLabel("firstNameLabel", "First Name:", 50, 150), firstNameTextBox,
                CreateLabel("middleNameLabel", "Middle Name:", 80, 150), middleNameTextBox, CreateLabel("lastNameLabel", "Last Name:", 110, 150),
                lastNameTextBox, CreateLabel("genderLabel", "Gender:", 140, 150), genderComboBox, statusLabel, saveButton, cancelButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PatientViewAndEditInfoDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "VALMETRA - View and Edit Patient Information";
            ResumeLayout(false);
        }
    }
}
