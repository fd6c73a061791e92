using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Get User Log (File Settings, Manager tab): asks for a destination folder and downloads the user log
    /// (log/userLog.txt, Log.WriteUserLogEntry: who logged in and out and what they changed) into it.
    /// </summary>
    internal class DownloadDstDialog : Form
    {
        private Label titleLabel;
        private TextBox destinationTextBox;
        private Button browseButton;
        private Label statusLabel;
        private Button downloadButton;
        private Button exitButton;

        internal DownloadDstDialog()
        {
            InitializeComponent();
            destinationTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderSelector = new FolderBrowserDialog();

            folderSelector.RootFolder = Environment.SpecialFolder.MyComputer;

            DialogResult result = folderSelector.ShowDialog();

            if (result == DialogResult.OK)
            {
                destinationTextBox.Text = folderSelector.SelectedPath;
            }
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
            string userLogPath = Path.Combine(Program.COMMON_CLIENT_APP_FOLDER, FileIO.LOG, Log.USER_LOG_FILE);
            string destination = destinationTextBox.Text.Trim();
            if (!Directory.Exists(destination))
            {
                statusLabel.Text = "Choose a folder that exists.";
            }
            else if (!File.Exists(userLogPath))
            {
                statusLabel.Text = "There is no user log yet.";
            }
            else if (FileIO.SafeCopy(userLogPath, Path.Combine(destination, Log.USER_LOG_FILE), true))
            {
                AlertManager.INSTANCE.AddAlert("User Log", "The user log was saved to " + Path.Combine(destination, Log.USER_LOG_FILE) + ".",
                    "File Settings user log", AlertManager.NORMAL);
                Close();
            }
            else
            {
                statusLabel.Text = "The user log could not be saved in that folder.";
            }
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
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

        private static Button CreateButton(string name, string text, Color color, int x, int y, int tabIndex)
        {
            Button button = new Button();
            button.BackColor = color;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, y);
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
            Label destinationLabel = new Label();
            destinationTextBox = new TextBox();
            browseButton = CreateButton("browseButton", "Browse", SystemColors.Control, 398, 75, 1);
            statusLabel = new Label();
            downloadButton = CreateButton("downloadButton", "Download", Color.DodgerBlue, 388, 150, 2);
            exitButton = CreateButton("exitButton", "Exit", Color.Firebrick, 289, 150, 3);
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(500, 35);
            titleLabel.Text = "VALMETRA - Get User Log";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // destinationLabel
            //
            destinationLabel.Location = new Point(15, 50);
            destinationLabel.Size = new Size(470, 22);
            destinationLabel.Text = "Download the user log to the folder:";
            destinationLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // destinationTextBox
            //
            destinationTextBox.BackColor = Color.Black;
            destinationTextBox.ForeColor = Color.White;
            destinationTextBox.Location = new Point(15, 81);
            destinationTextBox.Name = "destinationTextBox";
            destinationTextBox.Size = new Size(370, 22);
            destinationTextBox.TabIndex = 0;
            //
            // statusLabel
            //
            statusLabel.Location = new Point(15, 115);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(470, 22);
            statusLabel.TextAlign = ContentAlignment.MiddleLeft;

            browseButton.ForeColor = Color.Black;
            browseButton.Click += new EventHandler(browseButton_Click);
            downloadButton.Size = new Size(97, 35);
            downloadButton.Click += new EventHandler(downloadButton_Click);
            exitButton.Click += new EventHandler(exitButton_Click);
            //
            // DownloadDstDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(500, 200);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, destinationLabel, destinationTextBox, browseButton, statusLabel, downloadButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DownloadDstDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "VALMETRA - Get User Log";
            ResumeLayout(false);
        }
    }
}
