using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrideTia.Protobufs;

namespace AlvaZo.dialogs
{
    /// <summary>
    /// Agent Console of an organization's admin: the users of the organization at the Manager (the user passwords its
    /// Agents authenticate with, each with a role), asked for with TCPClientProcessAdmin; adds and deletes users there.
    /// </summary>
    internal class AgentConsoleDialog : Form
    {
        private const int REPLY_TIMEOUT_TICKS = 100;

        private IContainer components = null;
        private Label titleLabel;
        private ListBox usersListBox;
        private Label userPasswordLabel;
        private TextBox userPasswordTextBox;
        private ComboBox roleComboBox;
        private Button addUserButton;
        private Button deleteUserButton;
        private Label statusLabel;
        private Button exitButton;
        private Timer replyTimer;

        private VALMETRAAdminGetUserList userList = new VALMETRAAdminGetUserList();
        private int replyTimeout;
        private string doneStatus = "";

        internal AgentConsoleDialog()
        {
            InitializeComponent();
            roleComboBox.Items.AddRange(new object[] { VALMETRAUserItem.Types.Role.User, VALMETRAUserItem.Types.Role.Admin });
            roleComboBox.SelectedIndex = 0;
            GetUserList();
        }

        private void GetUserList()
        {
            TCPClientProcessAdmin.userListReply = null;
            TCPClientProcessAdmin.CreateAndSendGetUserListMessage();
            WaitForReply("Getting the users from the Manager...");
        }

        private void ManageUser(VALMETRAAdminManageUser.Types.Command command, string password, VALMETRAUserItem.Types.Role role)
        {
            TCPClientProcessAdmin.manageUserReply = null;
            TCPClientProcessAdmin.CreateAndSendManageUserMessage(command, password, role);
            WaitForReply("Waiting for the Manager...");
        }

        private void WaitForReply(string status)
        {
            statusLabel.Text = status;
            addUserButton.Enabled = false;
            deleteUserButton.Enabled = false;
            replyTimeout = 0;
            replyTimer.Enabled = true;
        }

        private void StopWaiting(string status)
        {
            replyTimer.Enabled = false;
            addUserButton.Enabled = true;
            deleteUserButton.Enabled = true;
            statusLabel.Text = status;
        }

        private void FillUsers()
        {
            usersListBox.Items.Clear();
            foreach (VALMETRAUserItem user in userList.UserItem)
            {
                usersListBox.Items.Add(user.Role + ": " + user.Password);
            }
        }

        private void replyTimer_Tick(object sender, EventArgs e)
        {
            VALMETRAAdminManageUser manageUserReply = TCPClientProcessAdmin.manageUserReply;
            VALMETRAAdminGetUserList userListReply = TCPClientProcessAdmin.userListReply;
            if (manageUserReply != null)
            {
                TCPClientProcessAdmin.manageUserReply = null;
                string done = manageUserReply.Command == VALMETRAAdminManageUser.Types.Command.DeleteUser ? "Deleted the user " : "Added the user ";
                doneStatus = manageUserReply.Success ? done + manageUserReply.UserItem.Password + "." : "The Manager did not change the users.";
                GetUserList();
            }
            else if (userListReply != null)
            {
                TCPClientProcessAdmin.userListReply = null;
                if (userListReply.Success)
                {
                    userList = userListReply;
                    FillUsers();
                }
                StopWaiting(userListReply.Success ? doneStatus : "The Manager did not send the users: only an admin of the organization gets them.");
                doneStatus = "";
            }
            else if (++replyTimeout > REPLY_TIMEOUT_TICKS)
            {
                StopWaiting("The Manager did not answer.");
            }
        }

        private void addUserButton_Click(object sender, EventArgs e)
        {
            string password = userPasswordTextBox.Text;
            if (password.Length == 0)
            {
                statusLabel.Text = "Enter the user's password.";
                return;
            }
            foreach (VALMETRAUserItem user in userList.UserItem)
            {
                if (user.Password == password)
                {
                    statusLabel.Text = "The organization already has a user with this password.";
                    return;
                }
            }
            ManageUser(VALMETRAAdminManageUser.Types.Command.AddUser, password, (VALMETRAUserItem.Types.Role)roleComboBox.SelectedItem);
            userPasswordTextBox.Clear();
        }

        private void deleteUserButton_Click(object sender, EventArgs e)
        {
            if (usersListBox.SelectedIndex < 0)
            {
                statusLabel.Text = "Select a user to delete.";
                return;
            }
            VALMETRAUserItem user = userList.UserItem[usersListBox.SelectedIndex];
            var confirm = new AlertTwoOptionDialog("Warning", "Delete the user " + user.Password + "? Agents using this password can no longer connect.",
                "Agent Console", AlertManager.WARNING);
            if (confirm.ShowDialog() == DialogResult.Yes)
            {
                ManageUser(VALMETRAAdminManageUser.Types.Command.DeleteUser, user.Password, user.Role);
            }
            confirm.Dispose();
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
            usersListBox = new ListBox();
            userPasswordLabel = new Label();
            userPasswordTextBox = new TextBox();
            roleComboBox = new ComboBox();
            addUserButton = CreateButton("addUserButton", "Add User", 350, 145, 145, Color.DodgerBlue);
            deleteUserButton = CreateButton("deleteUserButton", "Delete User", 505, 145, 145, Color.FromArgb(75, 75, 75));
            statusLabel = new Label();
            exitButton = CreateButton("exitButton", "Exit", 563, 320, 87, Color.Firebrick);
            replyTimer = new Timer(components);
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(665, 35);
            titleLabel.Text = "VALMETRA - Agent Console";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // usersListBox
            //
            usersListBox.BackColor = Color.Black;
            usersListBox.BorderStyle = BorderStyle.None;
            usersListBox.ForeColor = Color.White;
            usersListBox.IntegralHeight = false;
            usersListBox.Location = new Point(15, 50);
            usersListBox.Name = "usersListBox";
            usersListBox.Size = new Size(320, 250);
            //
            // userPasswordLabel
            //
            userPasswordLabel.Location = new Point(350, 50);
            userPasswordLabel.Name = "userPasswordLabel";
            userPasswordLabel.Size = new Size(140, 22);
            userPasswordLabel.Text = "User Password:";
            userPasswordLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // userPasswordTextBox
            //
            userPasswordTextBox.BackColor = Color.Black;
            userPasswordTextBox.ForeColor = Color.White;
            userPasswordTextBox.Location = new Point(350, 75);
            userPasswordTextBox.Name = "userPasswordTextBox";
            userPasswordTextBox.Size = new Size(300, 22);
            //
            // roleComboBox
            //
            roleComboBox.BackColor = Color.Black;
            roleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            roleComboBox.ForeColor = Color.White;
            roleComboBox.Location = new Point(350, 110);
            roleComboBox.Name = "roleComboBox";
            roleComboBox.Size = new Size(140, 22);
            //
            // statusLabel
            //
            statusLabel.ForeColor = Color.Orange;
            statusLabel.Location = new Point(350, 195);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(300, 105);
            statusLabel.TextAlign = ContentAlignment.TopLeft;
            //
            // replyTimer
            //
            replyTimer.Interval = 100;
            replyTimer.Tick += new EventHandler(replyTimer_Tick);
            addUserButton.Click += new EventHandler(addUserButton_Click);
            deleteUserButton.Click += new EventHandler(deleteUserButton_Click);
            exitButton.DialogResult = DialogResult.Cancel;
            //
            // AgentConsoleDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(665, 370);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, usersListBox, userPasswordLabel, userPasswordTextBox, roleComboBox,
                addUserButton, deleteUserButton, statusLabel, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AgentConsoleDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Agent Console";
            ResumeLayout(false);
        }
    }
}
