using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Set Patient Info of a live device that has a patient ID: shows the names and gender the Manager holds
    /// (getPatientInfo) and hands the edited ones to the device's set-info state machine, which sends them.
    /// </summary>
    internal class PatientSetInfoDialog : Form
    {
        // Gender as the Manager keeps it; the combo box lists them in this order.
        private const string GENDERS = "UMF";

        internal Device currentDevice;

        private Label titleLabel;
        private Label patientIdLabel;
        private TextBox firstNameTextBox;
        private TextBox middleNameTextBox;
        private TextBox lastNameTextBox;
        private ComboBox genderComboBox;
        private Button okButton;
        private Button exitButton;

        internal PatientSetInfoDialog()
        {
            InitializeComponent();
        }

        private void PatientSetInfoDialog_Load(object sender, EventArgs e)
        {
            GetPatientInfo info = currentDevice.tcpClientConnection.getPatientInfo;
            patientIdLabel.Text = "Patient ID: " + Encoding.UTF8.GetString(currentDevice.patientId);
            firstNameTextBox.Text = info.firstName;
            middleNameTextBox.Text = info.middleName;
            lastNameTextBox.Text = info.lastName;
            genderComboBox.SelectedIndex = Math.Max(0, GENDERS.IndexOf(info.gender));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            GetPatientInfo current = currentDevice.tcpClientConnection.getPatientInfo;
            SetPatientInfo info = currentDevice.tcpClientConnection.setPatientInfo;

            info.firstName = firstNameTextBox.Text.Trim();
            info.firstNameModified = info.firstName != (current.firstName ?? "");
            info.middleName = middleNameTextBox.Text.Trim();
            info.middleNameModified = info.middleName != (current.middleName ?? "");
            info.lastName = lastNameTextBox.Text.Trim();
            info.lastNameModified = info.lastName != (current.lastName ?? "");
            info.gender = GENDERS[genderComboBox.SelectedIndex];
            info.genderModified = info.gender != current.gender;

            currentDevice.tcpClientConnection.patientSetInfoStatus = TCPClientConnection.S_INFO_STATUS_SET_PATIENT_INFO;
            TCPClient.INSTANCE.SignalTcpClientThread();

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

        private static Label CreateLabel(string text, int y)
        {
            Label label = new Label();
            label.Location = new Point(15, y + 3);
            label.Size = new Size(120, 22);
            label.Text = text;
            return label;
        }

        private static TextBox CreateTextBox(string name, int y, int tabIndex)
        {
            TextBox textBox = new TextBox();
            textBox.Location = new Point(140, y);
            textBox.Name = name;
            textBox.Size = new Size(245, 23);
            textBox.TabIndex = tabIndex;
            return textBox;
        }

        private void InitializeComponent()
        {
            titleLabel = new Label();
            patientIdLabel = new Label();
            firstNameTextBox = CreateTextBox("firstNameTextBox", 80, 0);
            middleNameTextBox = CreateTextBox("middleNameTextBox", 110, 1);
            lastNameTextBox = CreateTextBox("lastNameTextBox", 140, 2);
            genderComboBox = new ComboBox();
            okButton = new Button();
            exitButton = new Button();
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(400, 35);
            titleLabel.Text = "VALMETRA - Set Patient Info";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // patientIdLabel
            //
            patientIdLabel.Location = new Point(15, 48);
            patientIdLabel.Name = "patientIdLabel";
            patientIdLabel.Size = new Size(370, 22);
            //
            // genderComboBox
            //
            genderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            genderComboBox.Items.AddRange(new object[] { "Unknown", "Male", "Female" });
            genderComboBox.Location = new Point(140, 170);
            genderComboBox.Name = "genderComboBox";
            genderComboBox.Size = new Size(120, 23);
            genderComboBox.TabIndex = 3;
            //
            // okButton
            //
            okButton.BackColor = Color.DodgerBlue;
            okButton.FlatAppearance.BorderSize = 0;
            okButton.FlatStyle = FlatStyle.Flat;
            okButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            okButton.Location = new Point(298, 215);
            okButton.Name = "okButton";
            okButton.Size = new Size(87, 35);
            okButton.TabIndex = 4;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = false;
            okButton.Click += new EventHandler(okButton_Click);
            //
            // exitButton
            //
            exitButton.BackColor = Color.Firebrick;
            exitButton.DialogResult = DialogResult.Cancel;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatStyle = FlatStyle.Flat;
            exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            exitButton.Location = new Point(199, 215);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.TabIndex = 5;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            //
            // PatientSetInfoDialog
            //
            AcceptButton = okButton;
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(400, 265);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, patientIdLabel,
                CreateLabel("First Name:", 80), firstNameTextBox, CreateLabel("Middle Name:", 110), middleNameTextBox,
                CreateLabel("Last Name:", 140), lastNameTextBox, CreateLabel("Gender:", 170), genderComboBox, okButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PatientSetInfoDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Set Patient Info";
            Load += new EventHandler(PatientSetInfoDialog_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
