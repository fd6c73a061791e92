using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo.dialogs
{
    /// <summary>
    /// User Settings: the users of this VALMETRA (Users). Adds a user, changes a user's password or admin rights,
    /// deletes a user; at least one admin always stays. Deleting the logged-in user logs out (the main window's button).
    /// </summary>
    internal class UserDialog : Form
    {
        private const int USER_LEVEL = 1;

        private ToolStripButton userToolStripButton;

        private Label titleLabel;
        private ListBox usersListBox;
        private Label usernameLabel;
        private Label passwordLabel;
        private Label confirmLabel;
        private TextBox usernameTextBox;
        private TextBox passwordTextBox;
        private TextBox confirmTextBox;
        private CheckBox adminCheckBox;
        private Label statusLabel;
        private Button saveButton;
        private Button deleteButton;
        private Button exitButton;

        internal UserDialog(ToolStripButton userToolStripButtonIn)
        {
            InitializeComponent();
            userToolStripButton = userToolStripButtonIn;
            FillUserList();
        }

        private void FillUserList()
        {
            usersListBox.Items.Clear();
            foreach (Users.User user in Users.settings.userList)
            {
                usersListBox.Items.Add(user.username);
            }
        }

        private Users.User FindUser(string username)
        {
            return Users.settings.userList.Find(u => u.username.Equals(username, StringComparison.OrdinalIgnoreCase));
        }

        private bool IsLastAdmin(Users.User user)
        {
            return user.level >= Users.ADMIN_LEVEL && !Users.settings.userList.Exists(u => u != user && u.level >= Users.ADMIN_LEVEL);
        }

        private void usersListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Users.User user = FindUser((string)usersListBox.SelectedItem ?? "");
            if (user != null)
            {
                usernameTextBox.Text = user.username;
                adminCheckBox.Checked = user.level >= Users.ADMIN_LEVEL;
                passwordTextBox.Clear();
                confirmTextBox.Clear();
                statusLabel.Text = "Leave the password empty to keep it.";
            }
        }

        /// <summary>
        /// Adds the user named, or changes the password (when one is typed) and the rights of the user of that name.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            string username = usernameTextBox.Text.Trim();
            int level = adminCheckBox.Checked ? Users.ADMIN_LEVEL : USER_LEVEL;
            Users.User user = FindUser(username);

            if (username.Length == 0)
            {
                statusLabel.Text = "Enter a user name.";
            }
            else if (passwordTextBox.Text != confirmTextBox.Text)
            {
                statusLabel.Text = "The passwords do not match.";
            }
            else if (user == null && passwordTextBox.Text.Length == 0)
            {
                statusLabel.Text = "Enter a password for the new user.";
            }
            else if (user != null && level < Users.ADMIN_LEVEL && IsLastAdmin(user))
            {
                statusLabel.Text = "At least one user must keep admin rights.";
            }
            else
            {
                string entry;
                if (user == null)
                {
                    Users.settings.userList.Add(new Users.User(username, passwordTextBox.Text, level));
                    entry = "Added user " + username + ".";
                }
                else
                {
                    if (passwordTextBox.Text.Length > 0)
                    {
                        user.passwordBytes = Encryption.PassphraseToByteArray(passwordTextBox.Text, 32);
                    }
                    user.level = level;
                    entry = "Changed user " + user.username + ".";
                }

                statusLabel.Text = Users.INSTANCE.WriteSettings() ? "Saved." : "The users could not be saved.";
                Log.WriteUserLogEntry(Users.INSTANCE.currentUser?.username ?? "", entry);
                passwordTextBox.Clear();
                confirmTextBox.Clear();
                FillUserList();
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            Users.User user = FindUser((string)usersListBox.SelectedItem ?? "");
            if (user == null)
            {
                statusLabel.Text = "Select a user to delete.";
                return;
            }
            if (IsLastAdmin(user))
            {
                statusLabel.Text = "At least one user must keep admin rights.";
                return;
            }

            string loggedInName = Users.INSTANCE.currentUser?.username ?? "";
            Users.settings.userList.Remove(user);
            statusLabel.Text = Users.INSTANCE.WriteSettings() ? "Deleted " + user.username + "." : "The users could not be saved.";
            Log.WriteUserLogEntry(loggedInName, "Deleted user " + user.username + ".");

            if (user == Users.INSTANCE.currentUser)
            {
                Users.INSTANCE.LogOut();
                userToolStripButton.Image = AlvaZo.Properties.Resources.login_dark_32;
                userToolStripButton.Text = "Not Logged In";
                Log.WriteUserLogEntry(loggedInName, "Logged out.");
            }

            usernameTextBox.Clear();
            FillUserList();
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
            usersListBox = new ListBox();
            usernameLabel = new Label();
            passwordLabel = new Label();
            confirmLabel = new Label();
            usernameTextBox = new TextBox();
            passwordTextBox = new TextBox();
            confirmTextBox = new TextBox();
            adminCheckBox = new CheckBox();
            statusLabel = new Label();
            saveButton = new Button();
            deleteButton = new Button();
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
            titleLabel.Size = new Size(560, 35);
            titleLabel.Text = "VALMETRA - User Settings";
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
            usersListBox.Size = new Size(180, 190);
            usersListBox.TabIndex = 0;
            usersListBox.SelectedIndexChanged += new EventHandler(usersListBox_SelectedIndexChanged);
            //
            // usernameLabel, passwordLabel, confirmLabel
            //
            usernameLabel.Location = new Point(210, 50);
            usernameLabel.Name = "usernameLabel";
            usernameLabel.Size = new Size(140, 22);
            usernameLabel.Text = "User Name:";
            usernameLabel.TextAlign = ContentAlignment.MiddleLeft;
            passwordLabel.Location = new Point(210, 85);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new Size(140, 22);
            passwordLabel.Text = "Password:";
            passwordLabel.TextAlign = ContentAlignment.MiddleLeft;
            confirmLabel.Location = new Point(210, 120);
            confirmLabel.Name = "confirmLabel";
            confirmLabel.Size = new Size(140, 22);
            confirmLabel.Text = "Confirm Password:";
            confirmLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // usernameTextBox, passwordTextBox, confirmTextBox
            //
            usernameTextBox.BackColor = Color.Black;
            usernameTextBox.ForeColor = Color.White;
            usernameTextBox.Location = new Point(355, 50);
            usernameTextBox.Name = "usernameTextBox";
            usernameTextBox.Size = new Size(190, 22);
            usernameTextBox.TabIndex = 1;
            passwordTextBox.BackColor = Color.Black;
            passwordTextBox.ForeColor = Color.White;
            passwordTextBox.Location = new Point(355, 85);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.Size = new Size(190, 22);
            passwordTextBox.TabIndex = 2;
            confirmTextBox.BackColor = Color.Black;
            confirmTextBox.ForeColor = Color.White;
            confirmTextBox.Location = new Point(355, 120);
            confirmTextBox.Name = "confirmTextBox";
            confirmTextBox.PasswordChar = '*';
            confirmTextBox.Size = new Size(190, 22);
            confirmTextBox.TabIndex = 3;
            //
            // adminCheckBox
            //
            adminCheckBox.Location = new Point(210, 155);
            adminCheckBox.Name = "adminCheckBox";
            adminCheckBox.Size = new Size(335, 22);
            adminCheckBox.TabIndex = 4;
            adminCheckBox.Text = "Admin rights (protected functions)";
            //
            // statusLabel
            //
            statusLabel.ForeColor = Color.Orange;
            statusLabel.Location = new Point(210, 185);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(335, 55);
            statusLabel.Text = "Select a user to change it, or type a new name to add one.";
            //
            // saveButton
            //
            saveButton.BackColor = Color.DodgerBlue;
            saveButton.FlatAppearance.BorderSize = 0;
            saveButton.FlatStyle = FlatStyle.Flat;
            saveButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            saveButton.Location = new Point(458, 255);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(87, 35);
            saveButton.TabIndex = 5;
            saveButton.Text = "Save";
            saveButton.UseVisualStyleBackColor = false;
            saveButton.Click += new EventHandler(saveButton_Click);
            //
            // deleteButton
            //
            deleteButton.BackColor = Color.FromArgb(75, 75, 75);
            deleteButton.FlatAppearance.BorderSize = 0;
            deleteButton.FlatStyle = FlatStyle.Flat;
            deleteButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            deleteButton.Location = new Point(15, 255);
            deleteButton.Name = "deleteButton";
            deleteButton.Size = new Size(87, 35);
            deleteButton.TabIndex = 6;
            deleteButton.Text = "Delete";
            deleteButton.UseVisualStyleBackColor = false;
            deleteButton.Click += new EventHandler(deleteButton_Click);
            //
            // exitButton
            //
            exitButton.BackColor = Color.Firebrick;
            exitButton.DialogResult = DialogResult.Cancel;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatStyle = FlatStyle.Flat;
            exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            exitButton.Location = new Point(359, 255);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.TabIndex = 7;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            //
            // UserDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(560, 305);
            ControlBox = false;
            Controls.Add(titleLabel);
            Controls.Add(usersListBox);
            Controls.Add(usernameLabel);
            Controls.Add(passwordLabel);
            Controls.Add(confirmLabel);
            Controls.Add(usernameTextBox);
            Controls.Add(passwordTextBox);
            Controls.Add(confirmTextBox);
            Controls.Add(adminCheckBox);
            Controls.Add(statusLabel);
            Controls.Add(saveButton);
            Controls.Add(deleteButton);
            Controls.Add(exitButton);
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - User Settings";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
