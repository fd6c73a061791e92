using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Set Patient ID of a live device: hands the ID to the device's set-ID state machine (TCPClient sends it to the
    /// Manager; UIHelper.UpdateEditButton shows how it went). With changingId the device's ID at the Manager is
    /// changed to it (S_ID_STATUS_CHANGE_PATIENT_ID). An empty ID is refused.
    /// </summary>
    internal class PatientSetIdDialog : Form
    {
        internal Device currentDevice;

        private readonly bool changingId;

        private Label titleLabel;
        private Label patientIdLabel;
        private TextBox patientIdTextBox;
        private Button okButton;
        private Button exitButton;

        internal PatientSetIdDialog(bool changingId)
        {
            this.changingId = changingId;
            InitializeComponent();
            titleLabel.Text = Text = changingId ? "VALMETRA - Change Patient ID" : "VALMETRA - Set Patient ID";
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string patientId = patientIdTextBox.Text.Trim();
            if (patientId.Length == 0)
            {
                AlertManager.INSTANCE.AddAlert("Error", "Please enter a patient ID.", "Set patient ID empty", AlertManager.ERROR);
                return;
            }

            currentDevice.tcpClientConnection.setPatientId.patientId = patientId;
            currentDevice.tcpClientConnection.patientSetIdStatus = changingId ?
                TCPClientConnection.S_ID_STATUS_CHANGE_PATIENT_ID : TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID;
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

        private void InitializeComponent()
        {
            titleLabel = new Label();
            patientIdLabel = new Label();
            patientIdTextBox = new TextBox();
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
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // patientIdLabel
            //
            patientIdLabel.Location = new Point(15, 55);
            patientIdLabel.Name = "patientIdLabel";
            patientIdLabel.Size = new Size(100, 22);
            patientIdLabel.Text = "Patient ID:";
            //
            // patientIdTextBox
            //
            patientIdTextBox.Location = new Point(120, 52);
            patientIdTextBox.Name = "patientIdTextBox";
            patientIdTextBox.Size = new Size(265, 23);
            patientIdTextBox.TabIndex = 0;
            //
            // okButton
            //
            okButton.BackColor = Color.DodgerBlue;
            okButton.FlatAppearance.BorderSize = 0;
            okButton.FlatStyle = FlatStyle.Flat;
            okButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            okButton.Location = new Point(298, 95);
            okButton.Name = "okButton";
            okButton.Size = new Size(87, 35);
            okButton.TabIndex = 1;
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
            exitButton.Location = new Point(199, 95);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.TabIndex = 2;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            //
            // PatientSetIdDialog
            //
            AcceptButton = okButton;
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(400, 145);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, patientIdLabel, patientIdTextBox, okButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PatientSetIdDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
