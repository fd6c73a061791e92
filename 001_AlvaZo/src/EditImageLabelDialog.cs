using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Edit Label of a patient's image at the Manager: sends the new label (TCPClientProcessImage); the Manager's
    /// answer updates TCPClientProcessImage.imageLabel, which ImageViewerPanel shows. An archived patient's image
    /// label is only shown: the Manager changes the labels of active patients.
    /// </summary>
    internal class EditImageLabelDialog : Form
    {
        internal PatientListResponse currentPatient;
        internal string imageFileName;

        private Label titleLabel;
        private TextBox labelTextBox;
        private Button saveButton;
        private Button exitButton;

        internal EditImageLabelDialog(string label, bool archived)
        {
            InitializeComponent();
            labelTextBox.Text = label;
            labelTextBox.ReadOnly = archived;
            saveButton.Enabled = !archived;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            TCPClientProcessImage.CreateAndSendImageLabelChangeMessage(labelTextBox.Text.Trim(), currentPatient.patientID, imageFileName);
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
            labelTextBox = new TextBox();
            saveButton = new Button();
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
            titleLabel.Size = new Size(450, 35);
            titleLabel.Text = "VALMETRA - Edit Image Label";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // labelTextBox
            //
            labelTextBox.Location = new Point(15, 50);
            labelTextBox.Multiline = true;
            labelTextBox.Name = "labelTextBox";
            labelTextBox.Size = new Size(420, 80);
            labelTextBox.TabIndex = 0;
            //
            // saveButton
            //
            saveButton.BackColor = Color.DodgerBlue;
            saveButton.FlatAppearance.BorderSize = 0;
            saveButton.FlatStyle = FlatStyle.Flat;
            saveButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            saveButton.Location = new Point(348, 145);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(87, 35);
            saveButton.TabIndex = 1;
            saveButton.Text = "Save";
            saveButton.UseVisualStyleBackColor = false;
            saveButton.Click += new EventHandler(saveButton_Click);
            //
            // exitButton
            //
            exitButton.BackColor = Color.Firebrick;
            exitButton.DialogResult = DialogResult.Cancel;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatStyle = FlatStyle.Flat;
            exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            exitButton.Location = new Point(249, 145);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.TabIndex = 2;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            //
            // EditImageLabelDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(450, 195);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, labelTextBox, saveButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditImageLabelDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Edit Image Label";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
