using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AlvaZo.console
{
    /// <summary>
    /// File Console: the files this program keeps in one of its folders (the Agent's, the Manager's and the
    /// backups' folders of FileIO), with their size and time, refreshed every few seconds.
    /// </summary>
    internal class FileConsole : Form
    {
        private Label titleLabel;
        private ComboBox folderComboBox;
        private ListView filesListView;
        private Label totalLabel;
        private Button refreshButton;
        private Button exitButton;
        private Timer refreshTimer;

        internal FileConsole()
        {
            InitializeComponent();
            folderComboBox.Items.AddRange(new object[] {
                Program.COMMON_CLIENT_DATA_PATH, Program.COMMON_CLIENT_TEMP_PATH, Program.COMMON_CLIENT_BIN_PATH,
                Path.Combine(Program.COMMON_CLIENT_APP_FOLDER, FileIO.LOG) + Path.DirectorySeparatorChar,
                Program.COMMON_CLIENT_FW_PATH, Program.COMMON_CLIENT_UPDATE_PATH,
                Program.COMMON_SERVER_DATA_PATH, Program.COMMON_SERVER_ARCHIVED_PATH, Program.COMMON_SERVER_BIN_PATH,
                Program.COMMON_SERVER_PLUGINS_PATH, Program.COMMON_BACKUP_FOLDER });
            folderComboBox.SelectedIndex = 0;
        }

        private void UpdateFiles()
        {
            string folder = (string)folderComboBox.SelectedItem;
            filesListView.BeginUpdate();
            filesListView.Items.Clear();
            if (!Directory.Exists(folder))
            {
                totalLabel.Text = "The folder does not exist.";
            }
            else
            {
                long totalBytes = 0;
                // Sub-folders (e.g. a Manager's per-patient folders) are listed with their path in the folder.
                string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
                Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                foreach (string file in files)
                {
                    long size = FileIO.GetFileSize(file);
                    totalBytes += size;
                    filesListView.Items.Add(new ListViewItem(new[] { file.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar), size.ToString(),
                        File.GetLastWriteTime(file).ToString("yyyy-MM-dd HH:mm:ss") }));
                }
                totalLabel.Text = string.Format("{0} files, {1} bytes", files.Length, totalBytes);
            }
            filesListView.EndUpdate();
        }

        private void folderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFiles();
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            UpdateFiles();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            UpdateFiles();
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

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            refreshTimer.Dispose();
            base.OnFormClosed(e);
        }

        private static Button CreateButton(string name, string text, Color color, int x, int tabIndex)
        {
            Button button = new Button();
            button.BackColor = color;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, 412);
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
            folderComboBox = new ComboBox();
            filesListView = new ListView();
            totalLabel = new Label();
            refreshButton = CreateButton("refreshButton", "Refresh", Color.DodgerBlue, 559, 1);
            exitButton = CreateButton("exitButton", "Exit", Color.Firebrick, 658, 2);
            refreshTimer = new Timer();
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(760, 35);
            titleLabel.Text = "VALMETRA - File Console";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // folderComboBox
            //
            folderComboBox.BackColor = Color.Black;
            folderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            folderComboBox.ForeColor = Color.White;
            folderComboBox.Location = new Point(15, 50);
            folderComboBox.Name = "folderComboBox";
            folderComboBox.Size = new Size(730, 22);
            folderComboBox.TabIndex = 0;
            folderComboBox.SelectedIndexChanged += new EventHandler(folderComboBox_SelectedIndexChanged);
            //
            // filesListView
            //
            filesListView.BackColor = Color.Black;
            filesListView.BorderStyle = BorderStyle.None;
            filesListView.Columns.Add("File", 440);
            filesListView.Columns.Add("Size (bytes)", 100);
            filesListView.Columns.Add("Last Written", 170);
            filesListView.ForeColor = Color.White;
            filesListView.FullRowSelect = true;
            filesListView.Location = new Point(15, 85);
            filesListView.Name = "filesListView";
            filesListView.Size = new Size(730, 310);
            filesListView.View = View.Details;
            //
            // totalLabel
            //
            totalLabel.Location = new Point(15, 418);
            totalLabel.Name = "totalLabel";
            totalLabel.Size = new Size(500, 22);
            totalLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // refreshTimer
            //
            refreshTimer.Enabled = true;
            refreshTimer.Interval = 5000;
            refreshTimer.Tick += new EventHandler(refreshTimer_Tick);

            refreshButton.Click += new EventHandler(refreshButton_Click);
            exitButton.Click += new EventHandler(exitButton_Click);
            //
            // FileConsole
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(760, 460);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, folderComboBox, filesListView, totalLabel, refreshButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FileConsole";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - File Console";
            ResumeLayout(false);
        }
    }
}
