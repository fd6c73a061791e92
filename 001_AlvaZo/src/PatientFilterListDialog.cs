using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Filter Patient List (Historical Data View): fills the PatientListFilter that the patient list is then asked of
    /// the Manager with. An empty field and the gender "Any" match every patient; Cancel keeps the list as it is.
    /// </summary>
    internal class PatientFilterListDialog : Form
    {
        // The genders of the combo box in its order, as PatFile keeps them ('U' = none)
        private static readonly char[] GENDERS = { 'U', 'M', 'F' };

        private PatientListFilter filter;

        private Label titleLabel;
        private TextBox patientIdTextBox;
        private TextBox firstNameTextBox;
        private TextBox middleNameTextBox;
        private TextBox lastNameTextBox;
        private ComboBox genderComboBox;
        private CheckBox archivedCheckBox;
        private Button getListButton;
        private Button cancelButton;

        internal PatientFilterListDialog(PatientListFilter filterIn)
        {
            InitializeComponent();
            filter = filterIn;
        }

        private void getListButton_Click(object sender, EventArgs e)
        {
            filter.patientID = patientIdTextBox.Text.Trim();
            filter.firstName = firstNameTextBox.Text.Trim();
            filter.middleName = middleNameTextBox.Text.Trim();
            filter.lastName = lastNameTextBox.Text.Trim();
            filter.gender = GENDERS[genderComboBox.SelectedIndex];
            filter.archived = Convert.ToByte(archivedCheckBox.Checked);
            DialogResult = DialogResult.OK;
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
            label.Location = new Point(15, y);
            label.Size = new Size(150, 22);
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
            button.Location = new Point(x, 255);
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
            patientIdTextBox = CreateTextBox("patientIdTextBox", 50, 0);
            firstNameTextBox = CreateTextBox("firstNameTextBox", 80, 1);
            middleNameTextBox = CreateTextBox("middleNameTextBox", 110, 2);
            lastNameTextBox = CreateTextBox("lastNameTextBox", 140, 3);
            genderComboBox = new ComboBox();
            archivedCheckBox = new CheckBox();
            getListButton = CreateButton("getListButton", "Get List", Color.DodgerBlue, 398, 6);
            cancelButton = CreateButton("cancelButton", "Cancel", Color.Firebrick, 299, 7);
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(500, 35);
            titleLabel.Text = "VALMETRA - Filter Patient List";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // genderComboBox
            //
            genderComboBox.BackColor = Color.Black;
            genderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            genderComboBox.ForeColor = Color.White;
            genderComboBox.Items.AddRange(new object[] { "Any", "Male", "Female" });
            genderComboBox.Location = new Point(170, 170);
            genderComboBox.Name = "genderComboBox";
            genderComboBox.SelectedIndex = 0;
            genderComboBox.Size = new Size(150, 22);
            genderComboBox.TabIndex = 4;
            //
            // archivedCheckBox
            //
            archivedCheckBox.Location = new Point(15, 205);
            archivedCheckBox.Name = "archivedCheckBox";
            archivedCheckBox.Size = new Size(470, 22);
            archivedCheckBox.TabIndex = 5;
            archivedCheckBox.Text = "Archived patients";

            getListButton.Click += new EventHandler(getListButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            //
            // PatientFilterListDialog
            //
            AcceptButton = getListButton;
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = cancelButton;
            ClientSize = new Size(500, 305);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, CreateLabel("Patient ID:", 50), patientIdTextBox,
                CreateLabel("First Name:", 80), firstNameTextBox, CreateLabel("Middle Name:", 110), middleNameTextBox,
                CreateLabel("Last Name:", 140), lastNameTextBox, CreateLabel("Gender:", 170), genderComboBox,
                archivedCheckBox, getListButton, cancelButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PatientFilterListDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "VALMETRA - Filter Patient List";
            ResumeLayout(false);
        }
    }
}
