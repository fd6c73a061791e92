using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Uploads a WiCap file downloaded by WiCap Management to the Manager: the file device's data and additional files
    /// are sent (syncWithServer), its patient ID (by default the file's ID) and names are set once the Manager holds
    /// its .nfo file, and the device is marked syncComplete, after which WiCap Management removes the file.
    /// An empty patient ID is refused.
    /// </summary>
    internal class WiCapServerSyncDialog : Form
    {
        // Steps of the upload
        private const int STEP_IDLE = 0;
        private const int STEP_PATIENT_ID = 1;
        private const int STEP_PATIENT_INFO = 2;
        private const int STEP_DATA = 3;

        private readonly WiCapFileDevice fileDevice;
        private int step = STEP_IDLE;
        private bool requestSent = false;

        private Label titleLabel;
        private Label fileLabel;
        private TextBox patientIdTextBox;
        private TextBox firstNameTextBox;
        private TextBox middleNameTextBox;
        private TextBox lastNameTextBox;
        private Label statusLabel;
        private Button uploadButton;
        private Button exitButton;
        private Timer syncTimer;
        private IContainer components = null;

        internal WiCapServerSyncDialog(WiCapFileDevice fileDeviceIn, string fileId)
        {
            fileDevice = fileDeviceIn;
            InitializeComponent();
            fileLabel.Text = "WiCap file: " + fileId;
            patientIdTextBox.Text = fileId.Trim('\0', ' ');
        }

        private void uploadButton_Click(object sender, EventArgs e)
        {
            if (patientIdTextBox.Text.Trim().Length == 0)
            {
                AlertManager.INSTANCE.AddAlert("Error", "Please enter a patient ID.", "WiCap upload patient ID empty", AlertManager.ERROR);
                return;
            }

            SetInputState(false);
            fileDevice.syncWithServer = true;
            step = STEP_PATIENT_ID;
            requestSent = false;
            TCPClient.INSTANCE.SignalTcpClientThread();
        }

        private void syncTimer_Tick(object sender, EventArgs e)
        {
            TCPClientConnection connection = fileDevice.tcpClientConnection;

            switch (step)
            {
                case STEP_PATIENT_ID:
                    statusLabel.Text = "Uploading data and setting the patient ID...";
                    if (connection.patientGetIdStatus == TCPClientConnection.G_ID_STATUS_GET_PATIENT_ID_SUCCESS && !requestSent)
                    {
                        // The Manager already holds a patient ID for this file
                        NextStep(STEP_PATIENT_INFO);
                    }
                    else if (!requestSent && connection.patientSetIdStatus == TCPClientConnection.S_ID_STATUS_IDLE)
                    {
                        connection.setPatientId.patientId = patientIdTextBox.Text.Trim();
                        connection.patientSetIdStatus = TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID;
                        requestSent = true;
                    }
                    else if (requestSent && connection.patientSetIdStatus == TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID_SUCCESS)
                    {
                        fileDevice.patientIdIsSet = true;
                        NextStep(STEP_PATIENT_INFO);
                    }
                    else if (requestSent && connection.patientSetIdStatus == TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID_ERROR)
                    {
                        Stop("The Manager did not set the patient ID.");
                    }
                    break;

                case STEP_PATIENT_INFO:
                    statusLabel.Text = "Uploading data and setting the patient info...";
                    if (firstNameTextBox.Text.Trim().Length + middleNameTextBox.Text.Trim().Length + lastNameTextBox.Text.Trim().Length == 0)
                    {
                        NextStep(STEP_DATA);
                    }
                    else if (!requestSent && connection.patientGetIdStatus == TCPClientConnection.G_ID_STATUS_GET_PATIENT_ID_SUCCESS &&
                        connection.patientSetInfoStatus == TCPClientConnection.S_INFO_STATUS_IDLE)
                    {
                        connection.setPatientInfo.firstName = firstNameTextBox.Text.Trim();
                        connection.setPatientInfo.middleName = middleNameTextBox.Text.Trim();
                        connection.setPatientInfo.lastName = lastNameTextBox.Text.Trim();
                        connection.patientSetInfoStatus = TCPClientConnection.S_INFO_STATUS_SET_PATIENT_INFO;
                        requestSent = true;
                    }
                    else if (requestSent && connection.patientSetInfoStatus == TCPClientConnection.S_INFO_STATUS_SET_PATIENT_INFO_SUCCESS)
                    {
                        fileDevice.patientInfoIsSet = true;
                        NextStep(STEP_DATA);
                    }
                    else if (requestSent && connection.patientSetInfoStatus == TCPClientConnection.S_INFO_STATUS_SET_PATIENT_INFO_ERROR)
                    {
                        Stop("The Manager did not set the patient info.");
                    }
                    break;

                case STEP_DATA:
                    statusLabel.Text = "Uploading data (" + fileDevice.statusString + ")...";
                    if (fileDevice.dataUploadComplete && fileDevice.additionalFileUploadComplete)
                    {
                        fileDevice.syncComplete = true;
                        step = STEP_IDLE;
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    break;
            }
        }

        private void NextStep(int stepIn)
        {
            step = stepIn;
            requestSent = false;
            TCPClient.INSTANCE.SignalTcpClientThread();
        }

        private void Stop(string message)
        {
            step = STEP_IDLE;
            fileDevice.syncWithServer = false;
            statusLabel.Text = message;
            SetInputState(true);
        }

        private void SetInputState(bool enabled)
        {
            patientIdTextBox.Enabled = firstNameTextBox.Enabled = middleNameTextBox.Enabled = lastNameTextBox.Enabled = enabled;
            uploadButton.Enabled = enabled;
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            // An upload left unfinished stops; the file stays in WiCap Management's list
            if (!fileDevice.syncComplete)
            {
                fileDevice.syncWithServer = false;
            }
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            textBox.Size = new Size(295, 23);
            textBox.TabIndex = tabIndex;
            return textBox;
        }

        private void InitializeComponent()
        {
            components = new Container();
            titleLabel = new Label();
            fileLabel = new Label();
            patientIdTextBox = CreateTextBox("patientIdTextBox", 80, 0);
            firstNameTextBox = CreateTextBox("firstNameTextBox", 110, 1);
            middleNameTextBox = CreateTextBox("middleNameTextBox", 140, 2);
            lastNameTextBox = CreateTextBox("lastNameTextBox", 170, 3);
            statusLabel = new Label();
            uploadButton = new Button();
            exitButton = new Button();
            syncTimer = new Timer(components);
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
            titleLabel.Text = "VALMETRA - Upload WiCap File";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // fileLabel
            //
            fileLabel.Location = new Point(15, 48);
            fileLabel.Name = "fileLabel";
            fileLabel.Size = new Size(420, 22);
            //
            // statusLabel
            //
            statusLabel.Location = new Point(15, 205);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(420, 40);
            //
            // uploadButton
            //
            uploadButton.BackColor = Color.DodgerBlue;
            uploadButton.FlatAppearance.BorderSize = 0;
            uploadButton.FlatStyle = FlatStyle.Flat;
            uploadButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            uploadButton.Location = new Point(348, 255);
            uploadButton.Name = "uploadButton";
            uploadButton.Size = new Size(87, 35);
            uploadButton.TabIndex = 4;
            uploadButton.Text = "Upload";
            uploadButton.UseVisualStyleBackColor = false;
            uploadButton.Click += new EventHandler(uploadButton_Click);
            //
            // exitButton
            //
            exitButton.BackColor = Color.Firebrick;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatStyle = FlatStyle.Flat;
            exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            exitButton.Location = new Point(249, 255);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.TabIndex = 5;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            exitButton.Click += new EventHandler(exitButton_Click);
            //
            // syncTimer
            //
            syncTimer.Enabled = true;
            syncTimer.Interval = 250;
            syncTimer.Tick += new EventHandler(syncTimer_Tick);
            //
            // WiCapServerSyncDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            ClientSize = new Size(450, 305);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, fileLabel,
                CreateLabel("Patient ID:", 80), patientIdTextBox, CreateLabel("First Name:", 110), firstNameTextBox,
                CreateLabel("Middle Name:", 140), middleNameTextBox, CreateLabel("Last Name:", 170), lastNameTextBox,
                statusLabel, uploadButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WiCapServerSyncDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Upload WiCap File";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
