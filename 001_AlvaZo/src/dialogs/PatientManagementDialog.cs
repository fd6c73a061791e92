using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AlvaZo.dialogs
{
    /// <summary>
    /// Patients: the patients of the organization at the Manager (its patient list), and adds a patient there by its ID,
    /// with the name and gender given (TCPClientProcessPatient's add patient and patient info messages).
    /// </summary>
    internal class PatientManagementDialog : Form
    {
        private const int REPLY_TIMEOUT_TICKS = 50;
        private const int ADD_STATUS_WAITING = -1;

        private IContainer components = null;
        private Label titleLabel;
        private ListView patientsListView;
        private TextBox patientIdTextBox;
        private TextBox firstNameTextBox;
        private TextBox middleNameTextBox;
        private TextBox lastNameTextBox;
        private ComboBox genderComboBox;
        private Button addButton;
        private Label statusLabel;
        private Button exitButton;
        private Timer patientTimer;
        private Timer addTimer;

        // The patient being added and the instance ID its messages carry (the add reply holds 8 bytes for it)
        private string addedPatientId;
        private string addedInstanceId;

        internal PatientManagementDialog()
        {
            InitializeComponent();
            genderComboBox.Items.AddRange(new object[] { "Unknown", "Male", "Female" });
            genderComboBox.SelectedIndex = 0;
            GetPatientList();
        }

        private void GetPatientList()
        {
            PatientListResponse response;
            while (TCPClientGlobals.INSTANCE.patientListResponseQueue.TryDequeue(out response))
            {
            }
            TCPClientGlobals.INSTANCE.patientListReceived = false;
            TCPClientGlobals.INSTANCE.patientListReceivedTimeout = 0;
            TCPClientProcessPatient.CreateAndSendGetPatientListMessage(new PatientListFilter());
            patientTimer.Enabled = true;
        }

        private void patientTimer_Tick(object sender, EventArgs e)
        {
            if (TCPClientGlobals.INSTANCE.patientListReceived)
            {
                patientTimer.Enabled = false;
                patientsListView.BeginUpdate();
                patientsListView.Items.Clear();
                PatientListResponse response;
                while (TCPClientGlobals.INSTANCE.patientListResponseQueue.TryDequeue(out response))
                {
                    string name = string.Join(" ", new[] { response.firstName, response.middleName, response.lastName }.Where(n => n.Length > 0));
                    patientsListView.Items.Add(new ListViewItem(new[] { response.patientID, name }));
                }
                patientsListView.EndUpdate();
            }
            else if (++TCPClientGlobals.INSTANCE.patientListReceivedTimeout > REPLY_TIMEOUT_TICKS)
            {
                patientTimer.Enabled = false;
                statusLabel.Text = "The Manager did not send the patient list.";
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            addedPatientId = patientIdTextBox.Text.Trim();
            if (addedPatientId.Length == 0)
            {
                statusLabel.Text = "Enter the patient's ID.";
                return;
            }

            addedInstanceId = Helper.RandomString(8);
            TCPClientGlobals.INSTANCE.addPatientStatus = ADD_STATUS_WAITING;
            TCPClientGlobals.INSTANCE.addPatientTimeout = 0;
            TCPClientProcessPatient.CreateAndSendAddPatientIdMessage(addedPatientId, addedInstanceId);
            addButton.Enabled = false;
            statusLabel.Text = "Adding patient " + addedPatientId + "...";
            addTimer.Enabled = true;
        }

        private void addTimer_Tick(object sender, EventArgs e)
        {
            if (TCPClientGlobals.INSTANCE.addPatientStatus == ADD_STATUS_WAITING)
            {
                if (++TCPClientGlobals.INSTANCE.addPatientTimeout > REPLY_TIMEOUT_TICKS)
                {
                    addTimer.Enabled = false;
                    addButton.Enabled = true;
                    statusLabel.Text = "The Manager did not answer.";
                }
                return;
            }

            addTimer.Enabled = false;
            addButton.Enabled = true;
            if (TCPClientGlobals.INSTANCE.patientAdded)
            {
                // The Manager made the patient's file: its name and gender go into it
                TCPClientProcessPatient.CreateAndSendAddPatientInfoMessage(addedPatientId, firstNameTextBox.Text.Trim(), middleNameTextBox.Text.Trim(),
                    lastNameTextBox.Text.Trim(), ((string)genderComboBox.SelectedItem)[0], addedInstanceId, false);
                statusLabel.Text = "Added patient " + addedPatientId + ".";
                foreach (TextBox textBox in new[] { patientIdTextBox, firstNameTextBox, middleNameTextBox, lastNameTextBox })
                {
                    textBox.Clear();
                }
                GetPatientList();
            }
            else if (TCPClientGlobals.INSTANCE.addPatientStatus == 2)
            {
                statusLabel.Text = "Patient " + addedPatientId + " is archived at the Manager.";
            }
            else
            {
                statusLabel.Text = "Patient " + addedPatientId + " already exists at the Manager.";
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static Label CreateLabel(string name, string text, int x, int y, int width)
        {
            Label label = new Label();
            label.Location = new Point(x, y);
            label.Name = name;
            label.Size = new Size(width, 22);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        private static TextBox CreateTextBox(string name, int x, int y)
        {
            TextBox textBox = new TextBox();
            textBox.BackColor = Color.Black;
            textBox.ForeColor = Color.White;
            textBox.Location = new Point(x, y);
            textBox.Name = name;
            textBox.Size = new Size(190, 22);
            return textBox;
        }

        private static Button CreateButton(string name, string text, int x, int y, int width, Color backColor)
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
            return button;
        }

        private void InitializeComponent()
        {
            components = new Container();
            titleLabel = new Label();
            patientsListView = new ListView();
            patientIdTextBox = CreateTextBox("patientIdTextBox", 555, 50);
            firstNameTextBox = CreateTextBox("firstNameTextBox", 555, 80);
            middleNameTextBox = CreateTextBox("middleNameTextBox", 555, 110);
            lastNameTextBox = CreateTextBox("lastNameTextBox", 555, 140);
            genderComboBox = new ComboBox();
            addButton = CreateButton("addButton", "Add Patient", 555, 210, 190, Color.DodgerBlue);
            statusLabel = CreateLabel("statusLabel", "", 430, 255, 315);
            exitButton = CreateButton("exitButton", "Exit", 658, 355, 87, Color.Firebrick);
            patientTimer = new Timer(components);
            addTimer = new Timer(components);
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(760, 35);
            titleLabel.Text = "VALMETRA - Patients";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // patientsListView
            //
            patientsListView.BackColor = Color.Black;
            patientsListView.BorderStyle = BorderStyle.None;
            patientsListView.Columns.Add("Patient ID", 150);
            patientsListView.Columns.Add("Name", 240);
            patientsListView.ForeColor = Color.White;
            patientsListView.FullRowSelect = true;
            patientsListView.Location = new Point(15, 50);
            patientsListView.Name = "patientsListView";
            patientsListView.Size = new Size(400, 340);
            patientsListView.View = View.Details;
            //
            // genderComboBox
            //
            genderComboBox.BackColor = Color.Black;
            genderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            genderComboBox.ForeColor = Color.White;
            genderComboBox.Location = new Point(555, 170);
            genderComboBox.Name = "genderComboBox";
            genderComboBox.Size = new Size(190, 22);
            statusLabel.ForeColor = Color.Orange;
            statusLabel.Size = new Size(315, 90);
            statusLabel.TextAlign = ContentAlignment.TopLeft;
            //
            // timers
            //
            patientTimer.Interval = 200;
            patientTimer.Tick += new EventHandler(patientTimer_Tick);
            addTimer.Interval = 200;
            addTimer.Tick += new EventHandler(addTimer_Tick);
            addButton.Click += new EventHandler(addButton_Click);
            exitButton.DialogResult = DialogResult.Cancel;
            //
            // PatientManagementDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(760, 405);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, patientsListView,
                CreateLabel("patientIdLabel", "Patient ID:", 430, 50, 120), patientIdTextBox,
                CreateLabel("firstNameLabel", "First Name:", 430, 80, 120), firstNameTextBox,
                CreateLabel("middleNameLabel", "Middle Name:", 430, 110, 120), middleNameTextBox,
                CreateLabel("lastNameLabel", "Last Name:", 430, 140, 120), lastNameTextBox,
                CreateLabel("genderLabel", "Gender:", 430, 170, 120), genderComboBox, addButton, statusLabel, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PatientManagementDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Patients";
            ResumeLayout(false);
        }
    }
}
