using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /*
     * A file of the patient shown in the Historical Data View: its type, date, size and title.
     * A click on it is handed to the HistoricalDataPanel, which opens the file; the row stays highlighted
     * while it is the selected one, and while the mouse is over it.
     */
    class FileRow : UserControl
    {
        internal bool selected = false;

        internal FileListResponse file;

        internal FileRow(FileListResponse fileIn)
        {
            InitializeComponent();

            file = fileIn;
            fileTypeLabel.Text = FileListResponse.ConvertFileType(file.fileType);
            timestampLabel.Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", file.timestamp);
            fileSizeLabel.Text = file.fileSizeInKB + " KB";
            titleLabel.Text = file.title;
        }

        internal void ChangeBackColorToSelected(object sender, EventArgs e)
        {
            BackColor = Color.FromArgb(55, 76, 71);
        }

        internal void ChangeBackColorToBlack(object sender, EventArgs e)
        {
            if (!selected)
            {
                BackColor = Color.Black;
            }
        }

        /*
         * forward a click on the row to the HistoricalDataPanel
         */
        private void triggerClick(object sender, EventArgs e)
        {
            HistoricalDataPanel.currentFileListResponse = file;
            HistoricalDataPanel.fileClicked = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fileTypeLabel = new Label();
            this.timestampLabel = new Label();
            this.fileSizeLabel = new Label();
            this.titleLabel = new Label();
            this.bottomLine = new Label();
            this.SuspendLayout();
            // 
            // fileTypeLabel
            // 
            this.fileTypeLabel.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
            this.fileTypeLabel.ForeColor = Color.Lime;
            this.fileTypeLabel.Location = new Point(10, 5);
            this.fileTypeLabel.Name = "fileTypeLabel";
            this.fileTypeLabel.Size = new Size(160, 20);
            this.fileTypeLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timestampLabel
            // 
            this.timestampLabel.Font = new Font("Verdana", 8.25F);
            this.timestampLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.timestampLabel.Location = new Point(175, 5);
            this.timestampLabel.Name = "timestampLabel";
            this.timestampLabel.Size = new Size(165, 20);
            this.timestampLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // fileSizeLabel
            // 
            this.fileSizeLabel.Font = new Font("Verdana", 8.25F, FontStyle.Italic);
            this.fileSizeLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.fileSizeLabel.Location = new Point(340, 5);
            this.fileSizeLabel.Name = "fileSizeLabel";
            this.fileSizeLabel.Size = new Size(95, 20);
            this.fileSizeLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoEllipsis = true;
            this.titleLabel.Font = new Font("Verdana", 8.25F);
            this.titleLabel.ForeColor = Color.FromArgb(200, 200, 200);
            this.titleLabel.Location = new Point(10, 27);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(425, 20);
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bottomLine
            // 
            this.bottomLine.BackColor = Color.FromArgb(75, 75, 75);
            this.bottomLine.Location = new Point(0, 51);
            this.bottomLine.Margin = new Padding(0);
            this.bottomLine.Name = "bottomLine";
            this.bottomLine.Size = new Size(444, 1);
            // 
            // FileRow
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.Controls.Add(this.fileTypeLabel);
            this.Controls.Add(this.timestampLabel);
            this.Controls.Add(this.fileSizeLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.bottomLine);
            this.Margin = new Padding(2, 0, 0, 0);
            this.Name = "FileRow";
            this.Size = new Size(444, 52);
            foreach (Control control in this.Controls)
            {
                control.Click += new EventHandler(this.triggerClick);
                control.MouseEnter += new EventHandler(this.ChangeBackColorToSelected);
                control.MouseLeave += new EventHandler(this.ChangeBackColorToBlack);
            }
            this.Click += new EventHandler(this.triggerClick);
            this.MouseEnter += new EventHandler(this.ChangeBackColorToSelected);
            this.MouseLeave += new EventHandler(this.ChangeBackColorToBlack);
            this.ResumeLayout(false);
        }

        private Label fileTypeLabel;
        private Label timestampLabel;
        private Label fileSizeLabel;
        private Label titleLabel;
        private Label bottomLine;

        private IContainer components = null;
    }
}
