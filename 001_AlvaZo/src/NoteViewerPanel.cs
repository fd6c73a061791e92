using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Description:
    ///     The Historical Data View's panel for a note file of a patient (file type 254): downloads the note from
    ///     the Manager into the temp folder (kept encrypted there, as TCPClientProcessPatient saves it), shows its
    ///     date, title and body, and deletes it from the Manager (HistoricalDataPanel follows the delete through
    ///     TCPClientProcessNote.deleteNoteStatus), as ImageViewerPanel does for images.
    /// </summary>
    internal class NoteViewerPanel : UserControl
    {
        private const byte NOTE_DELETE = 0x03;

        private string noteFileName;
        private string noteFilePath;
        private PatientListResponse currentPatient;
        private bool isArchived;
        private DeviceFaultViewItem dfvi;

        internal NoteViewerPanel(string noteFileNameIn, PatientListResponse currentPatientIn, bool isArchivedIn)
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;

            this.noteFileName = noteFileNameIn;
            this.noteFilePath = Program.COMMON_CLIENT_TEMP_PATH + this.noteFileName;
            this.currentPatient = currentPatientIn;
            this.isArchived = isArchivedIn;
        }

        private void NoteViewerPanel_Load(object sender, EventArgs e)
        {
            this.dfvi = new DeviceFaultViewItem(FileFetchStep.NORMAL, false, false);
            this.faultTableLayout.Controls.Add(dfvi);

            GetFileData();
        }

        private void notePanelTimer_Tick(object sender, EventArgs e)
        {
            if (TCPClientGlobals.INSTANCE.fileContentsReceived)
            {
                UpdatePanel();
            }
        }

        private void GetFileData()
        {
            if (File.Exists(noteFilePath))
            {
                UpdatePanel();
            }
            else
            {
                this.notePanelTimer.Enabled = true;
                this.loadLabel.Visible = true;

                TCPClientGlobals.INSTANCE.fileContentsReceived = false;
                TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;

                this.dfvi.UpdateFaultItemLabeling((int)FileFetchStep.FILE_REQUESTED, false);
                this.dfvi.StopBlinking();

                TCPClientProcessPatient.CreateAndSendPatientGetFileContentsMessage(this.noteFileName);
            }
        }

        private void UpdatePanel()
        {
            this.dfvi.UpdateFaultItemLabeling((int)FileFetchStep.FILE_RECEIVED, false);
            this.dfvi.StopBlinking();

            this.loadLabel.Visible = false;
            this.notePanelTimer.Enabled = false;

            byte[] noteData = null;
            try
            {
                noteData = Encryption.Decrypt(File.ReadAllBytes(noteFilePath));
            }
            catch
            {
            }

            if (noteData != null)
            {
                NoteItem note = new NoteItem(noteData);
                this.dateLabel.Text = note.dateString;
                this.titleLabel.Text = note.title;
                this.bodyTextBox.Text = note.body;

                this.deleteNoteButton.Enabled = !this.isArchived;
                this.deleteNoteButton.BackgroundImage = this.isArchived ? Properties.Resources.trash_dark_32 : Properties.Resources.trash_32;
            }
            else
            {
                this.dfvi.UpdateFaultItemLabeling((int)FileFetchStep.FILE_MISSING, true);
                this.dfvi.StartBlinking();
            }

            HistoricalDataPanel.shouldCloseDialog = true;

            this.redownloadButton.Enabled = true;
            this.redownloadButton.BackgroundImage = Properties.Resources.file_download_32;
        }

        private void deleteNoteButton_Click(object sender, EventArgs e)
        {
            int userLoggedIn = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if (userLoggedIn == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;

                AlertTwoOptionDialog dlg = new AlertTwoOptionDialog("Warning", "Are you sure that you want to delete this note?",
                    "Note delete warning", AlertManager.WARNING);
                if (dlg.ShowDialog() == DialogResult.Yes)
                {
                    // NOTE_DELETE, the lengths of the note's file name and of the patient ID, then both (TCPServerProcessNote)
                    byte[] fileName = Encoding.UTF8.GetBytes(this.noteFileName);
                    byte[] patientId = Encoding.UTF8.GetBytes(this.currentPatient.patientID);
                    byte[] data = new byte[3 + fileName.Length + patientId.Length];
                    data[0] = NOTE_DELETE;
                    data[1] = (byte)fileName.Length;
                    data[2] = (byte)patientId.Length;
                    Array.Copy(fileName, 0, data, 3, fileName.Length);
                    Array.Copy(patientId, 0, data, 3 + fileName.Length, patientId.Length);
                    TCPClientProcessing.CreateAndSendMessage((int)TCPMessageFlag.GENERIC_NOTE_MESSAGE_RESPONSE, data);

                    WaitWhileDeletingDialog wDlg = new WaitWhileDeletingDialog(false);
                    wDlg.ShowDialog();
                    wDlg.Dispose();
                }
                dlg.Dispose();
            }
            else if (userLoggedIn == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void redownloadButton_Click(object sender, EventArgs e)
        {
            if (FileIO.SafeDelete(this.noteFilePath))
            {
                GetFileData();
                redownloadButton.Enabled = false;
                redownloadButton.BackgroundImage = Properties.Resources.file_download_dark_32;
            }
            else
            {
                this.dfvi.UpdateFaultItemLabeling((int)FileFetchStep.PROGRAM_ERROR, true);
                this.dfvi.StartBlinking();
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            this.mainTableLayout = new TableLayoutPanel();
            this.topControlTableLayout = new TableLayoutPanel();
            this.deleteNoteButton = new Button();
            this.panel1 = new Panel();
            this.redownloadButton = new Button();
            this.loadLabel = new Label();
            this.notePanel = new Panel();
            this.dateLabel = new Label();
            this.titleLabel = new Label();
            this.bodyTextBox = new TextBox();
            this.faultTableLayout = new TableLayoutPanel();
            this.notePanelTimer = new Timer(this.components);
            this.mainTableLayout.SuspendLayout();
            this.topControlTableLayout.SuspendLayout();
            this.notePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.BackColor = Color.FromArgb(35, 35, 35);
            this.mainTableLayout.ColumnCount = 1;
            this.mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayout.Controls.Add(this.topControlTableLayout, 0, 0);
            this.mainTableLayout.Controls.Add(this.notePanel, 0, 1);
            this.mainTableLayout.Controls.Add(this.faultTableLayout, 0, 2);
            this.mainTableLayout.Dock = DockStyle.Fill;
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 3;
            this.mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            // 
            // topControlTableLayout
            // 
            this.topControlTableLayout.BackColor = Color.FromArgb(150, 150, 150);
            this.topControlTableLayout.ColumnCount = 5;
            this.topControlTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 143F));
            this.topControlTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 143F));
            this.topControlTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 157F));
            this.topControlTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.topControlTableLayout.Controls.Add(this.deleteNoteButton, 0, 0);
            this.topControlTableLayout.Controls.Add(this.panel1, 1, 0);
            this.topControlTableLayout.Controls.Add(this.redownloadButton, 2, 0);
            this.topControlTableLayout.Controls.Add(this.loadLabel, 3, 0);
            this.topControlTableLayout.Dock = DockStyle.Fill;
            this.topControlTableLayout.Name = "topControlTableLayout";
            this.topControlTableLayout.RowCount = 1;
            this.topControlTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // deleteNoteButton
            // 
            this.deleteNoteButton.BackgroundImage = Properties.Resources.trash_dark_32;
            this.deleteNoteButton.BackgroundImageLayout = ImageLayout.None;
            this.deleteNoteButton.Dock = DockStyle.Fill;
            this.deleteNoteButton.Enabled = false;
            this.deleteNoteButton.FlatAppearance.BorderSize = 0;
            this.deleteNoteButton.FlatStyle = FlatStyle.Flat;
            this.deleteNoteButton.Font = new Font("Verdana", 6.25F);
            this.deleteNoteButton.ForeColor = Color.FromArgb(238, 238, 238);
            this.deleteNoteButton.Name = "deleteNoteButton";
            this.deleteNoteButton.Text = "Delete Note";
            this.deleteNoteButton.UseVisualStyleBackColor = true;
            this.deleteNoteButton.Click += new EventHandler(this.deleteNoteButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(200, 200, 200);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // redownloadButton
            // 
            this.redownloadButton.BackgroundImage = Properties.Resources.file_download_dark_32;
            this.redownloadButton.BackgroundImageLayout = ImageLayout.None;
            this.redownloadButton.Dock = DockStyle.Fill;
            this.redownloadButton.Enabled = false;
            this.redownloadButton.FlatAppearance.BorderSize = 0;
            this.redownloadButton.FlatStyle = FlatStyle.Flat;
            this.redownloadButton.Font = new Font("Verdana", 6.25F);
            this.redownloadButton.ForeColor = Color.FromArgb(238, 238, 238);
            this.redownloadButton.Name = "redownloadButton";
            this.redownloadButton.Padding = new Padding(20, 0, 0, 0);
            this.redownloadButton.Text = "Redownload\r\nfrom Manager";
            this.redownloadButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.redownloadButton.UseVisualStyleBackColor = true;
            this.redownloadButton.Click += new EventHandler(this.redownloadButton_Click);
            // 
            // loadLabel
            // 
            this.loadLabel.Dock = DockStyle.Fill;
            this.loadLabel.Font = new Font("Verdana", 6.25F);
            this.loadLabel.ForeColor = Color.FromArgb(238, 238, 238);
            this.loadLabel.Image = Properties.Resources.load;
            this.loadLabel.ImageAlign = ContentAlignment.MiddleLeft;
            this.loadLabel.Name = "loadLabel";
            this.loadLabel.Text = "Loading...";
            this.loadLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.loadLabel.Visible = false;
            // 
            // notePanel
            // 
            this.notePanel.BackColor = Color.Black;
            this.notePanel.Controls.Add(this.bodyTextBox);
            this.notePanel.Controls.Add(this.titleLabel);
            this.notePanel.Controls.Add(this.dateLabel);
            this.notePanel.Dock = DockStyle.Fill;
            this.notePanel.ForeColor = Color.White;
            this.notePanel.Margin = new Padding(12);
            this.notePanel.Name = "notePanel";
            // 
            // dateLabel
            // 
            this.dateLabel.BackColor = Color.FromArgb(75, 75, 75);
            this.dateLabel.Dock = DockStyle.Top;
            this.dateLabel.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Padding = new Padding(5, 0, 0, 0);
            this.dateLabel.Size = new Size(1462, 23);
            this.dateLabel.Text = "---";
            this.dateLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoEllipsis = true;
            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Font = new Font("Verdana", 15.75F, FontStyle.Bold);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new Padding(5, 0, 0, 0);
            this.titleLabel.Size = new Size(1462, 40);
            this.titleLabel.Text = "---";
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bodyTextBox
            // 
            this.bodyTextBox.BackColor = Color.Black;
            this.bodyTextBox.BorderStyle = BorderStyle.None;
            this.bodyTextBox.Dock = DockStyle.Fill;
            this.bodyTextBox.Font = new Font("Verdana", 12F);
            this.bodyTextBox.ForeColor = Color.White;
            this.bodyTextBox.Multiline = true;
            this.bodyTextBox.Name = "bodyTextBox";
            this.bodyTextBox.ReadOnly = true;
            this.bodyTextBox.ScrollBars = ScrollBars.Vertical;
            // 
            // faultTableLayout
            // 
            this.faultTableLayout.BackColor = Color.FromArgb(75, 75, 75);
            this.faultTableLayout.ColumnCount = 2;
            this.faultTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            this.faultTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.faultTableLayout.Dock = DockStyle.Fill;
            this.faultTableLayout.Margin = new Padding(3, 0, 3, 0);
            this.faultTableLayout.Name = "faultTableLayout";
            this.faultTableLayout.RowCount = 1;
            this.faultTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // notePanelTimer
            // 
            this.notePanelTimer.Interval = 1000;
            this.notePanelTimer.Tick += new EventHandler(this.notePanelTimer_Tick);
            // 
            // NoteViewerPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.mainTableLayout);
            this.Name = "NoteViewerPanel";
            this.Size = new Size(1486, 986);
            this.Load += new EventHandler(this.NoteViewerPanel_Load);
            this.mainTableLayout.ResumeLayout(false);
            this.topControlTableLayout.ResumeLayout(false);
            this.notePanel.ResumeLayout(false);
            this.notePanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel mainTableLayout;
        private TableLayoutPanel topControlTableLayout;
        private TableLayoutPanel faultTableLayout;
        private Button deleteNoteButton;
        private Button redownloadButton;
        private Panel panel1;
        private Label loadLabel;
        private Panel notePanel;
        private Label dateLabel;
        private Label titleLabel;
        private TextBox bodyTextBox;
        private Timer notePanelTimer;
        private IContainer components = null;
    }
}
