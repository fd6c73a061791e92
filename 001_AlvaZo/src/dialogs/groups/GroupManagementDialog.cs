using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo.dialogs.groups
{
    /// <summary>
    /// Group Management: creates, renames and deletes the device groups that the live views can be filtered to
    /// (GroupSettings.currentGroupList). The built-in groups stay; devices join a group from their panel's groups button.
    /// </summary>
    internal class GroupManagementDialog : Form
    {
        private Label titleLabel;
        private ListBox groupsListBox;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Button createButton;
        private Button renameButton;
        private Button deleteButton;
        private Label statusLabel;
        private Button exitButton;

        internal GroupManagementDialog()
        {
            InitializeComponent();
            FillGroups();
        }

        private List<GroupObject> Groups
        {
            get { return GroupSettings.INSTANCE.currentGroupList; }
        }

        private void FillGroups()
        {
            groupsListBox.Items.Clear();
            foreach (GroupObject group in Groups)
            {
                groupsListBox.Items.Add(group.name + (group.source == GroupObject.DEFAULT_GROUP ? " (built in)" : ""));
            }
        }

        // The live views reload their group boxes.
        private static void GroupsChanged()
        {
            GroupSettings.INSTANCE.updateLiveComboBox = true;
            GroupSettings.INSTANCE.updateMultiComboBox = true;
        }

        /// <summary>
        /// A user or patient group selected in the list, else null (with the reason shown).
        /// </summary>
        private GroupObject SelectedChangeableGroup()
        {
            int index = groupsListBox.SelectedIndex;
            if (index < 0 || Groups[index].source == GroupObject.DEFAULT_GROUP)
            {
                statusLabel.Text = "Select a group that is not built in.";
                return null;
            }
            return Groups[index];
        }

        private bool IsNewName(string name)
        {
            if (name.Length == 0)
            {
                statusLabel.Text = "Enter a group name.";
                return false;
            }
            if (GroupObject.GetGroupByName(name) != null)
            {
                statusLabel.Text = "A group named " + name + " exists.";
                return false;
            }
            return true;
        }

        private void groupsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (groupsListBox.SelectedIndex >= 0)
            {
                nameTextBox.Text = Groups[groupsListBox.SelectedIndex].name;
            }
        }

        private void createButton_Click(object sender, EventArgs e)
        {
            string name = nameTextBox.Text.Trim();
            if (IsNewName(name))
            {
                Groups.Add(new GroupObject(name, GroupObject.USER_GROUP));
                GroupsChanged();
                statusLabel.Text = "Created " + name + ".";
                FillGroups();
            }
        }

        private void renameButton_Click(object sender, EventArgs e)
        {
            GroupObject group = SelectedChangeableGroup();
            string name = nameTextBox.Text.Trim();
            if (group != null && IsNewName(name))
            {
                if (GroupSettings.INSTANCE.currentGroupString == group.name)
                {
                    GroupSettings.INSTANCE.currentGroupString = name;
                }
                group.name = name;
                GroupsChanged();
                statusLabel.Text = "Renamed the group to " + name + ".";
                FillGroups();
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            GroupObject group = SelectedChangeableGroup();
            if (group == null)
            {
                return;
            }

            // Keep the live views on the group they show; a view of the deleted group goes back to All Devices.
            int index = Groups.IndexOf(group);
            GroupSettings settings = GroupSettings.INSTANCE;
            if (settings.currentGroupIndex == index)
            {
                settings.currentGroupIndex = 0;
                settings.currentGroupString = GroupObject.ALL_DEVICES_GROUP;
            }
            else if (settings.currentGroupIndex > index)
            {
                settings.currentGroupIndex--;
            }
            Groups.Remove(group);
            GroupsChanged();
            statusLabel.Text = "Deleted " + group.name + ".";
            nameTextBox.Clear();
            FillGroups();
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
            groupsListBox = new ListBox();
            nameLabel = new Label();
            nameTextBox = new TextBox();
            createButton = CreateButton("createButton", "Create", 245, 110, Color.DodgerBlue);
            renameButton = CreateButton("renameButton", "Rename", 338, 110, Color.DodgerBlue);
            deleteButton = CreateButton("deleteButton", "Delete", 431, 110, Color.FromArgb(75, 75, 75));
            statusLabel = new Label();
            exitButton = CreateButton("exitButton", "Exit", 431, 255, Color.Firebrick);
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(535, 35);
            titleLabel.Text = "VALMETRA - Group Management";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // groupsListBox
            //
            groupsListBox.BackColor = Color.Black;
            groupsListBox.BorderStyle = BorderStyle.None;
            groupsListBox.ForeColor = Color.White;
            groupsListBox.IntegralHeight = false;
            groupsListBox.Location = new Point(15, 50);
            groupsListBox.Name = "groupsListBox";
            groupsListBox.Size = new Size(215, 240);
            groupsListBox.SelectedIndexChanged += new EventHandler(groupsListBox_SelectedIndexChanged);
            //
            // nameLabel
            //
            nameLabel.Location = new Point(245, 50);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new Size(273, 22);
            nameLabel.Text = "Group Name:";
            nameLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // nameTextBox
            //
            nameTextBox.BackColor = Color.Black;
            nameTextBox.ForeColor = Color.White;
            nameTextBox.Location = new Point(245, 75);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Size = new Size(273, 22);
            //
            // statusLabel
            //
            statusLabel.ForeColor = Color.Orange;
            statusLabel.Location = new Point(245, 160);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(273, 80);
            statusLabel.Text = "Devices join a group with the groups button of their panel.";
            createButton.Click += new EventHandler(createButton_Click);
            renameButton.Click += new EventHandler(renameButton_Click);
            deleteButton.Click += new EventHandler(deleteButton_Click);
            exitButton.DialogResult = DialogResult.Cancel;
            //
            // GroupManagementDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(535, 305);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, groupsListBox, nameLabel, nameTextBox, createButton, renameButton, deleteButton,
                statusLabel, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GroupManagementDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Group Management";
            ResumeLayout(false);
        }
    }
}
