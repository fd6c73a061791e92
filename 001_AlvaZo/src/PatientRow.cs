using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /*
     * A patient of the Historical Data View's patient list: its ID and name.
     * A click on it is handed to the HistoricalDataPanel, whose timer then lists the patient's files.
     */
    class PatientRow : UserControl
    {
        internal PatientListResponse patient;

        internal PatientRow(PatientListResponse patientIn)
        {
            InitializeComponent();

            patient = patientIn;
            UIHelper.UpdatePatientInfo(patient.patientID, patient.firstName, patient.middleName, patient.lastName, patientIdLabel, patientNameLabel);
        }

        /*
         * forward a click on the row to the HistoricalDataPanel
         */
        private void triggerClick(object sender, EventArgs e)
        {
            HistoricalDataPanel.currentPatientListResponse = patient;
            HistoricalDataPanel.patientClicked = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.patientIdTitleLabel = new Label();
            this.patientIdLabel = new Label();
            this.patientNameTitleLabel = new Label();
            this.patientNameLabel = new Label();
            this.bottomLine = new Label();
            this.SuspendLayout();
            // 
            // patientIdTitleLabel
            // 
            this.patientIdTitleLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.patientIdTitleLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.patientIdTitleLabel.Location = new Point(10, 6);
            this.patientIdTitleLabel.Name = "patientIdTitleLabel";
            this.patientIdTitleLabel.Size = new Size(85, 18);
            this.patientIdTitleLabel.Text = "Patient ID:";
            this.patientIdTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.patientIdTitleLabel.Click += new EventHandler(this.triggerClick);
            // 
            // patientIdLabel
            // 
            this.patientIdLabel.AutoEllipsis = true;
            this.patientIdLabel.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
            this.patientIdLabel.ForeColor = Color.Lime;
            this.patientIdLabel.Location = new Point(95, 5);
            this.patientIdLabel.Name = "patientIdLabel";
            this.patientIdLabel.Size = new Size(340, 20);
            this.patientIdLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.patientIdLabel.Click += new EventHandler(this.triggerClick);
            // 
            // patientNameTitleLabel
            // 
            this.patientNameTitleLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.patientNameTitleLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.patientNameTitleLabel.Location = new Point(10, 28);
            this.patientNameTitleLabel.Name = "patientNameTitleLabel";
            this.patientNameTitleLabel.Size = new Size(85, 18);
            this.patientNameTitleLabel.Text = "Name:";
            this.patientNameTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.patientNameTitleLabel.Click += new EventHandler(this.triggerClick);
            // 
            // patientNameLabel
            // 
            this.patientNameLabel.AutoEllipsis = true;
            this.patientNameLabel.Font = new Font("Verdana", 8.25F);
            this.patientNameLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.patientNameLabel.Location = new Point(95, 28);
            this.patientNameLabel.Name = "patientNameLabel";
            this.patientNameLabel.Size = new Size(340, 18);
            this.patientNameLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.patientNameLabel.Click += new EventHandler(this.triggerClick);
            // 
            // bottomLine
            // 
            this.bottomLine.BackColor = Color.FromArgb(75, 75, 75);
            this.bottomLine.Location = new Point(0, 51);
            this.bottomLine.Margin = new Padding(0);
            this.bottomLine.Name = "bottomLine";
            this.bottomLine.Size = new Size(444, 1);
            // 
            // PatientRow
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.Controls.Add(this.patientIdTitleLabel);
            this.Controls.Add(this.patientIdLabel);
            this.Controls.Add(this.patientNameTitleLabel);
            this.Controls.Add(this.patientNameLabel);
            this.Controls.Add(this.bottomLine);
            this.Margin = new Padding(2, 0, 0, 0);
            this.Name = "PatientRow";
            this.Size = new Size(444, 52);
            this.Click += new EventHandler(this.triggerClick);
            this.ResumeLayout(false);
        }

        internal Label patientIdLabel;
        internal Label patientNameLabel;
        private Label patientIdTitleLabel;
        private Label patientNameTitleLabel;
        private Label bottomLine;

        private IContainer components = null;
    }
}
