using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AlvaZo.dialogs
{
    /// <summary>
    /// Tutorials and Guides: lists the files in the Agent's guides folder and opens the one chosen with the program
    /// the system has for it.
    /// </summary>
    internal class TutorialDialog : Form
    {
        private readonly string guidesPath = Program.COMMON_CLIENT_APP_FOLDER + "guides" + Path.DirectorySeparatorChar;

        private Label titleLabel;
        private ListBox guidesListBox;
        private Label statusLabel;
        private Button openButton;
        private Button exitButton;

        internal TutorialDialog()
        {
            InitializeComponent();

            if (Directory.Exists(guidesPath))
            {
                foreach (string file in Directory.GetFiles(guidesPath))
                {
                    guidesListBox.Items.Add(Path.GetFileName(file));
                }
            }
            statusLabel.Text = guidesListBox.Items.Count > 0 ? "Guides in " + guidesPath :
                "No tutorials or guides are installed. They are listed here when put in " + guidesPath;
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            if (guidesListBox.SelectedItem == null)
            {
                return;
            }
            try
            {
                Process.Start(guidesPath + guidesListBox.SelectedItem);
            }
            catch (Exception ex)
            {
                statusLabel.Text = "The guide could not be opened: " + ex.Message;
            }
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
            guidesListBox = new ListBox();
            statusLabel = new Label();
            openButton = new Button();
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
            titleLabel.Text = "VALMETRA - Tutorials and Guides";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // guidesListBox
            //
            guidesListBox.BackColor = Color.Black;
            guidesListBox.BorderStyle = BorderStyle.None;
            guidesListBox.ForeColor = Color.White;
            guidesListBox.IntegralHeight = false;
            guidesListBox.Location = new Point(15, 50);
            guidesListBox.Name = "guidesListBox";
            guidesListBox.Size = new Size(470, 200);
            guidesListBox.DoubleClick += new EventHandler(openButton_Click);
            //
            // statusLabel
            //
            statusLabel.Location = new Point(15, 260);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(470, 50);
            //
            // openButton
            //
            openButton.BackColor = Color.DodgerBlue;
            openButton.FlatAppearance.BorderSize = 0;
            openButton.FlatStyle = FlatStyle.Flat;
            openButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            openButton.Location = new Point(299, 320);
            openButton.Name = "openButton";
            openButton.Size = new Size(87, 35);
            openButton.Text = "Open";
            openButton.UseVisualStyleBackColor = false;
            openButton.Click += new EventHandler(openButton_Click);
            //
            // exitButton
            //
            exitButton.BackColor = Color.Firebrick;
            exitButton.DialogResult = DialogResult.Cancel;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatStyle = FlatStyle.Flat;
            exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            exitButton.Location = new Point(398, 320);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            //
            // TutorialDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(500, 370);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, guidesListBox, statusLabel, openButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TutorialDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Tutorials and Guides";
            ResumeLayout(false);
        }
    }
}
