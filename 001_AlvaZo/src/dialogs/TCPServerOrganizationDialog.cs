using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo.dialogs
{
    /// <summary>
    /// Organization Settings of this Manager (TCPServerOrganization): adds and deletes organizations, sets their
    /// encryption and HMAC passwords, and adds and deletes their users (the user passwords Agents authenticate
    /// with, each with a role).
    /// </summary>
    internal class TCPServerOrganizationDialog : Form
    {
        private Label titleLabel;
        private ListBox organizationsListBox;
        private Label idLabel;
        private TextBox idTextBox;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label encryptionLabel;
        private TextBox encryptionTextBox;
        private Label hmacLabel;
        private TextBox hmacTextBox;
        private Button addOrganizationButton;
        private Button savePasswordsButton;
        private Button deleteOrganizationButton;
        private ListBox usersListBox;
        private Label userPasswordLabel;
        private TextBox userPasswordTextBox;
        private ComboBox roleComboBox;
        private Button addUserButton;
        private Button deleteUserButton;
        private Label statusLabel;
        private Button exitButton;

        internal TCPServerOrganizationDialog()
        {
            InitializeComponent();
            roleComboBox.Items.AddRange(new object[] { TCPServerOrganization.Role.User, TCPServerOrganization.Role.Admin });
            roleComboBox.SelectedIndex = 0;
            if (!TCPClientSettings.settings.actAsServer)
            {
                statusLabel.Text = "Manager capabilities are not enabled: these organizations are used once they are.";
            }
            FillOrganizations();
        }

        private TCPServerOrganization.Organization SelectedOrganization
        {
            get { return organizationsListBox.SelectedIndex < 0 ? null : TCPServerOrganization.INSTANCE.GetOrganizations()[organizationsListBox.SelectedIndex]; }
        }

        private void FillOrganizations()
        {
            organizationsListBox.Items.Clear();
            foreach (TCPServerOrganization.Organization organization in TCPServerOrganization.INSTANCE.GetOrganizations())
            {
                organizationsListBox.Items.Add(organization.name);
            }
            usersListBox.Items.Clear();
        }

        private void FillUsers()
        {
            usersListBox.Items.Clear();
            TCPServerOrganization.Organization organization = SelectedOrganization;
            if (organization != null)
            {
                foreach (TCPServerOrganization.OrganizationUser user in organization.usersList)
                {
                    usersListBox.Items.Add(user.role + ": " + user.authenticationPassword);
                }
            }
        }

        private void organizationsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            TCPServerOrganization.Organization organization = SelectedOrganization;
            if (organization != null)
            {
                idTextBox.Text = organization.id;
                nameTextBox.Text = organization.name;
                encryptionTextBox.Text = organization.tcpEncryptionPassword;
                hmacTextBox.Text = organization.hmacPassword;
            }
            FillUsers();
        }

        private void addOrganizationButton_Click(object sender, EventArgs e)
        {
            string name = nameTextBox.Text.Trim();
            if (name.Length == 0 || encryptionTextBox.Text.Length == 0 || hmacTextBox.Text.Length == 0)
            {
                statusLabel.Text = "Enter a name, an encryption password and an HMAC password.";
                return;
            }
            statusLabel.Text = TCPServerOrganization.INSTANCE.AddOrganization(name, encryptionTextBox.Text, hmacTextBox.Text)
                ? "Added " + name + "." : "The organization could not be saved.";
            FillOrganizations();
            organizationsListBox.SelectedIndex = organizationsListBox.Items.Count - 1;
        }

        private void savePasswordsButton_Click(object sender, EventArgs e)
        {
            TCPServerOrganization.Organization organization = SelectedOrganization;
            if (organization == null || encryptionTextBox.Text.Length == 0 || hmacTextBox.Text.Length == 0)
            {
                statusLabel.Text = "Select an organization and enter its passwords.";
                return;
            }
            statusLabel.Text = TCPServerOrganization.INSTANCE.EditEncryptionPasswords(organization.id, encryptionTextBox.Text, hmacTextBox.Text)
                ? "Saved the passwords of " + organization.name + "." : "The passwords could not be saved.";
        }

        private void deleteOrganizationButton_Click(object sender, EventArgs e)
        {
            TCPServerOrganization.Organization organization = SelectedOrganization;
            if (organization == null || organization.id.Length == 0)
            {
                statusLabel.Text = "Select an organization other than the default one.";
                return;
            }
            var confirm = new AlertTwoOptionDialog("Warning", "Delete the organization " + organization.name + "? Its Agents can no longer connect.",
                "Organization Settings", AlertManager.WARNING);
            if (confirm.ShowDialog() == DialogResult.Yes)
            {
                statusLabel.Text = TCPServerOrganization.INSTANCE.DeleteOrganization(organization.id)
                    ? "Deleted " + organization.name + "." : "The organization could not be deleted.";
                FillOrganizations();
            }
            confirm.Dispose();
        }

        private void addUserButton_Click(object sender, EventArgs e)
        {
            TCPServerOrganization.Organization organization = SelectedOrganization;
            string password = userPasswordTextBox.Text;
            if (organization == null || password.Length == 0)
            {
                statusLabel.Text = "Select an organization and enter the user's password.";
                return;
            }
            if (organization.usersList.Exists(u => u.authenticationPassword == password))
            {
                statusLabel.Text = "This organization already has a user with this password.";
                return;
            }
            statusLabel.Text = TCPServerOrganization.INSTANCE.AddUser(organization.id, password, (TCPServerOrganization.Role)roleComboBox.SelectedItem)
                ? "Added the user." : "The user could not be saved.";
            userPasswordTextBox.Clear();
            FillUsers();
        }

        private void deleteUserButton_Click(object sender, EventArgs e)
        {
            TCPServerOrganization.Organization organization = SelectedOrganization;
            if (organization == null || usersListBox.SelectedIndex < 0)
            {
                statusLabel.Text = "Select a user to delete.";
                return;
            }
            string password = organization.usersList[usersListBox.SelectedIndex].authenticationPassword;
            statusLabel.Text = TCPServerOrganization.INSTANCE.DeleteUser(organization.id, password) ? "Deleted the user." : "The user could not be deleted.";
            FillUsers();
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

        private static Label CreateLabel(string name, string text, int x, int y, int width)
        {
            Label label = new Label();
            label.Location = new Point(x, y);
            label.Name = name;
            label.Size = new Size(width, 22);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        private static TextBox CreateTextBox(string name, int x, int y, int width)
        {
            TextBox textBox = new TextBox();
            textBox.BackColor = Color.Black;
            textBox.ForeColor = Color.White;
            textBox.Location = new Point(x, y);
            textBox.Name = name;
            textBox.Size = new Size(width, 22);
            return textBox;
        }

        private static ListBox CreateListBox(string name, int x, int y, int width, int height)
        {
            ListBox listBox = new ListBox();
            listBox.BackColor = Color.Black;
            listBox.BorderStyle = BorderStyle.None;
            listBox.ForeColor = Color.White;
            listBox.IntegralHeight = false;
            listBox.Location = new Point(x, y);
            listBox.Name = name;
            listBox.Size = new Size(width, height);
            return listBox;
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
            titleLabel = new Label();
            organizationsListBox = CreateListBox("organizationsListBox", 15, 50, 200, 215);
            idLabel = CreateLabel("idLabel", "ID:", 230, 50, 110);
            idTextBox = CreateTextBox("idTextBox", 345, 50, 305);
            nameLabel = CreateLabel("nameLabel", "Name:", 230, 80, 110);
            nameTextBox = CreateTextBox("nameTextBox", 345, 80, 305);
            encryptionLabel = CreateLabel("encryptionLabel", "Encryption:", 230, 110, 110);
            encryptionTextBox = CreateTextBox("encryptionTextBox", 345, 110, 305);
            hmacLabel = CreateLabel("hmacLabel", "HMAC:", 230, 140, 110);
            hmacTextBox = CreateTextBox("hmacTextBox", 345, 140, 305);
            addOrganizationButton = CreateButton("addOrganizationButton", "Add", 230, 175, 130, Color.DodgerBlue);
            savePasswordsButton = CreateButton("savePasswordsButton", "Save Passwords", 370, 175, 150, Color.DodgerBlue);
            deleteOrganizationButton = CreateButton("deleteOrganizationButton", "Delete", 530, 175, 120, Color.FromArgb(75, 75, 75));
            usersListBox = CreateListBox("usersListBox", 15, 295, 320, 130);
            userPasswordLabel = CreateLabel("userPasswordLabel", "User Password:", 350, 295, 140);
            userPasswordTextBox = CreateTextBox("userPasswordTextBox", 350, 320, 300);
            roleComboBox = new ComboBox();
            addUserButton = CreateButton("addUserButton", "Add User", 350, 390, 145, Color.DodgerBlue);
            deleteUserButton = CreateButton("deleteUserButton", "Delete User", 505, 390, 145, Color.FromArgb(75, 75, 75));
            statusLabel = CreateLabel("statusLabel", "", 15, 440, 635);
            exitButton = CreateButton("exitButton", "Exit", 563, 475, 87, Color.Firebrick);
            Label usersLabel = CreateLabel("usersLabel", "Users of the selected organization", 15, 270, 400);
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
            titleLabel.Text = "VALMETRA - Organization Settings";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // roleComboBox
            //
            roleComboBox.BackColor = Color.Black;
            roleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            roleComboBox.ForeColor = Color.White;
            roleComboBox.Location = new Point(350, 355);
            roleComboBox.Name = "roleComboBox";
            roleComboBox.Size = new Size(140, 22);
            idTextBox.ReadOnly = true;
            statusLabel.ForeColor = Color.Orange;
            usersLabel.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            usersLabel.ForeColor = Color.FromArgb(72, 127, 113);
            organizationsListBox.SelectedIndexChanged += new EventHandler(organizationsListBox_SelectedIndexChanged);
            addOrganizationButton.Click += new EventHandler(addOrganizationButton_Click);
            savePasswordsButton.Click += new EventHandler(savePasswordsButton_Click);
            deleteOrganizationButton.Click += new EventHandler(deleteOrganizationButton_Click);
            addUserButton.Click += new EventHandler(addUserButton_Click);
            deleteUserButton.Click += new EventHandler(deleteUserButton_Click);
            exitButton.DialogResult = DialogResult.Cancel;
            //
            // TCPServerOrganizationDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(665, 525);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, organizationsListBox, idLabel, idTextBox, nameLabel, nameTextBox, encryptionLabel,
                encryptionTextBox, hmacLabel, hmacTextBox, addOrganizationButton, savePasswordsButton, deleteOrganizationButton, usersLabel,
                usersListBox, userPasswordLabel, userPasswordTextBox, roleComboBox, addUserButton, deleteUserButton, statusLabel, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TCPServerOrganizationDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Organization Settings";
            ResumeLayout(false);
        }
    }
}
