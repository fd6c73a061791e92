using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo.dialogs.groups
{
    /// <summary>
    /// Group Settings (GroupSettings.settings): whether devices rejoin their groups when they come back, whether a
    /// group is made for each patient ID, and whether there is an "All Remote Devices" group.
    /// </summary>
    internal class GroupSettingsDialog : Form
    {
        private Label titleLabel;
        private CheckBox autoRejoinCheckBox;
        private CheckBox patientIdGroupsCheckBox;
        private CheckBox remoteOnlyGroupCheckBox;
        private Button saveButton;
        private Button exitButton;

        internal GroupSettingsDialog()
        {
            InitializeComponent();
            autoRejoinCheckBox.Checked = GroupSettings.settings.allowDevicesToAutoRejoin;
            patientIdGroupsCheckBox.Checked = GroupSettings.settings.autoCreatePatientIdGroups;
            remoteOnlyGroupCheckBox.Checked = GroupSettings.settings.useRemoteOnlyGroup;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            GroupSettings.settings.allowDevicesToAutoRejoin = autoRejoinCheckBox.Checked;
            GroupSettings.settings.autoCreatePatientIdGroups = patientIdGroupsCheckBox.Checked;
            GroupSettings.settings.useRemoteOnlyGroup = remoteOnlyGroupCheckBox.Checked;
            if (!GroupSettings.INSTANCE.WriteSettings())
            {
                AlertManager.INSTANCE.AddAlert("Error", "The group settings could not be saved.", "Group Settings", AlertManager.ERROR);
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

        private static CheckBox CreateCheckBox(string name, string text, int y, int tabIndex)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Location = new Point(15, y);
            checkBox.Name = name;
            checkBox.Size = new Size(470, 22);
            checkBox.TabIndex = tabIndex;
            checkBox.Text = text;
            return checkBox;
        }

        private void InitializeComponent()
        {
            titleLabel = new Label();
            autoRejoinCheckBox = CreateCheckBox("autoRejoinCheckBox", "Devices rejoin their groups when they come back", 50, 0);
            patientIdGroupsCheckBox = CreateCheckBox("patientIdGroupsCheckBox", "Create a group for each patient ID", 80, 1);
            remoteOnlyGroupCheckBox = CreateCheckBox("remoteOnlyGroupCheckBox", "\"All Remote Devices\" group (from the next start)", 110, 2);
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
            titleLabel.Size = new Size(500, 35);
            titleLabel.Text = "VALMETRA - Group Settings";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // saveButton
            //
            saveButton.BackColor = Color.DodgerBlue;
            saveButton.FlatAppearance.BorderSize = 0;
            saveButton.FlatStyle = FlatStyle.Flat;
            saveButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            saveButton.Location = new Point(398, 150);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(87, 35);
            saveButton.TabIndex = 3;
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
            exitButton.Location = new Point(299, 150);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.TabIndex = 4;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            //
            // GroupSettingsDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(500, 200);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, autoRejoinCheckBox, patientIdGroupsCheckBox, remoteOnlyGroupCheckBox, saveButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GroupSettingsDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Group Settings";
            ResumeLayout(false);
        }
    }
}
