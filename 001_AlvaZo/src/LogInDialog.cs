using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// The log-in prompt of Users.LogIn: user name and password; a wrong pair is refused and asked again.
    /// </summary>
    internal class LogInDialog : Form
    {
        private Label titleLabel;
        private Label usernameLabel;
        private Label passwordLabel;
        private Label errorLabel;
        private TextBox usernameTextBox;
        private TextBox passwordTextBox;
        private Button logInButton;
        private Button cancelButton;

        internal LogInDialog()
        {
            InitializeComponent();
        }

        private void logInButton_Click(object sender, EventArgs e)
        {
            if (Users.INSTANCE.LogInUser(usernameTextBox.Text, passwordTextBox.Text))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                Log.WriteUserLogEntry(usernameTextBox.Text, "Failed log in.");
                errorLabel.Text = "Invalid user name or password.";
                passwordTextBox.Clear();
                passwordTextBox.Focus();
            }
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
            usernameLabel = new Label();
            passwordLabel = new Label();
            errorLabel = new Label();
            usernameTextBox = new TextBox();
            passwordTextBox = new TextBox();
            logInButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(360, 35);
            titleLabel.Text = "VALMETRA - Log In";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // usernameLabel
            //
            usernameLabel.Location = new Point(15, 55);
            usernameLabel.Name = "usernameLabel";
            usernameLabel.Size = new Size(100, 22);
            usernameLabel.Text = "User Name:";
            usernameLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // usernameTextBox
            //
            usernameTextBox.BackColor = Color.Black;
            usernameTextBox.ForeColor = Color.White;
            usernameTextBox.Location = new Point(120, 55);
            usernameTextBox.Name = "usernameTextBox";
            usernameTextBox.Size = new Size(225, 22);
            usernameTextBox.TabIndex = 0;
            //
            // passwordLabel
            //
            passwordLabel.Location = new Point(15, 90);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new Size(100, 22);
            passwordLabel.Text = "Password:";
            passwordLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // passwordTextBox
            //
            passwordTextBox.BackColor = Color.Black;
            passwordTextBox.ForeColor = Color.White;
            passwordTextBox.Location = new Point(120, 90);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.Size = new Size(225, 22);
            passwordTextBox.TabIndex = 1;
            //
            // errorLabel
            //
            errorLabel.ForeColor = Color.Red;
            errorLabel.Location = new Point(15, 122);
            errorLabel.Name = "errorLabel";
            errorLabel.Size = new Size(330, 20);
            //
            // logInButton
            //
            logInButton.BackColor = Color.DodgerBlue;
            logInButton.FlatAppearance.BorderSize = 0;
            logInButton.FlatStyle = FlatStyle.Flat;
            logInButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            logInButton.Location = new Point(258, 150);
            logInButton.Name = "logInButton";
            logInButton.Size = new Size(87, 35);
            logInButton.TabIndex = 2;
            logInButton.Text = "Log In";
            logInButton.UseVisualStyleBackColor = false;
            logInButton.Click += new EventHandler(logInButton_Click);
            //
            // cancelButton
            //
            cancelButton.BackColor = Color.Firebrick;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.FlatAppearance.BorderSize = 0;
            cancelButton.FlatStyle = FlatStyle.Flat;
            cancelButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cancelButton.Location = new Point(159, 150);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(87, 35);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = false;
            //
            // LogInDialog
            //
            AcceptButton = logInButton;
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = cancelButton;
            ClientSize = new Size(360, 200);
            ControlBox = false;
            Controls.Add(titleLabel);
            Controls.Add(usernameLabel);
            Controls.Add(usernameTextBox);
            Controls.Add(passwordLabel);
            Controls.Add(passwordTextBox);
            Controls.Add(errorLabel);
            Controls.Add(logInButton);
            Controls.Add(cancelButton);
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LogInDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Log In";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
