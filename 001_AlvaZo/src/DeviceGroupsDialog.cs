using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// The groups a device belongs to: a check for each user and patient ID group of GroupSettings (the built-in
    /// groups are kept by the devices themselves); Save puts the device in the checked groups and takes it out of the
    /// others, so that the live views filtered to a group show it or not. Groups are made in Group Management.
    /// </summary>
    internal class DeviceGroupsDialog : Form
    {
        private Device currentDevice;
        private List<GroupObject> groups = new List<GroupObject>();

        private Label titleLabel;
        private CheckedListBox groupsListBox;
        private Label statusLabel;
        private Button saveButton;
        private Button exitButton;

        internal DeviceGroupsDialog(Device deviceIn)
        {
            InitializeComponent();
            currentDevice = deviceIn;
            titleLabel.Text = "VALMETRA - Groups of " + currentDevice.GetDeviceName() + currentDevice.friendlyIdString;

            foreach (GroupObject group in GroupSettings.INSTANCE.currentGroupList)
            {
                if (group.source != GroupObject.DEFAULT_GROUP)
                {
                    groups.Add(group);
                    groupsListBox.Items.Add(group.name, group.DoesGroupContainDevice(currentDevice.hardwareIdBytes));
                }
            }
            if (groups.Count == 0)
            {
                statusLabel.Text = "There are no groups yet: create them in Group Management.";
                saveButton.Enabled = false;
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < groups.Count; i++)
            {
                if (groupsListBox.GetItemChecked(i))
                {
                    groups[i].AddDeviceToGroup(currentDevice.hardwareIdBytes);
                }
                else
                {
                    groups[i].RemoveDeviceFromGroup(currentDevice.hardwareIdBytes);
                }
            }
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

        private static Button CreateButton(string name, string text, int x, int y, Color backColor)
        {
            Button button = new Button();
            button.BackColor = backColor;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(87, 35);
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            return button;
        }

        private void InitializeComponent()
        {
            titleLabel = new Label();
            groupsListBox = new CheckedListBox();
            statusLabel = new Label();
            saveButton = CreateButton("saveButton", "Save", 298, 305, Color.DodgerBlue);
            exitButton = CreateButton("exitButton", "Exit", 199, 305, Color.Firebrick);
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
            titleLabel.Text = "VALMETRA - Device Groups";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // groupsListBox
            //
            groupsListBox.BackColor = Color.Black;
            groupsListBox.BorderStyle = BorderStyle.None;
            groupsListBox.CheckOnClick = true;
            groupsListBox.ForeColor = Color.White;
            groupsListBox.IntegralHeight = false;
            groupsListBox.Location = new Point(15, 50);
            groupsListBox.Name = "groupsListBox";
            groupsListBox.Size = new Size(370, 200);
            groupsListBox.TabIndex = 0;
            //
            // statusLabel
            //
            statusLabel.ForeColor = Color.Orange;
            statusLabel.Location = new Point(15, 255);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(370, 40);
            saveButton.TabIndex = 1;
            saveButton.Click += new EventHandler(saveButton_Click);
            exitButton.DialogResult = DialogResult.Cancel;
            exitButton.TabIndex = 2;
            //
            // DeviceGroupsDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(400, 355);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, groupsListBox, statusLabel, saveButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DeviceGroupsDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Device Groups";
            ResumeLayout(false);
        }
    }
}
