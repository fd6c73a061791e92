using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Notes of a live device: lists the notes the Manager holds for its patient (the patient's file list, then each
    /// note's contents, one after the other) and adds a note through the device's note-upload state machine.
    /// </summary>
    internal class NotesViewerDialog : Form
    {
        internal Device currentDevice;

        private bool listRequested = false;
        private readonly Queue<string> notesToGet = new Queue<string>();
        private string noteRequested = null;
        private bool noteSent = false;

        private Label titleLabel;
        private TextBox notesTextBox;
        private Label noteTitleLabel;
        private TextBox noteTitleTextBox;
        private TextBox noteBodyTextBox;
        private Button addNoteButton;
        private Button exitButton;
        private Timer notesTimer;
        private IContainer components = null;

        internal NotesViewerDialog()
        {
            InitializeComponent();
        }

        private void NotesViewerDialog_Load(object sender, EventArgs e)
        {
            GetNoteList();
        }

        private void GetNoteList()
        {
            notesTextBox.Text = "";
            if (currentDevice.patientId == null)
            {
                notesTextBox.Text = "The notes are listed once the device has a patient ID.";
                return;
            }

            FileListResponse ignored;
            while (TCPClientGlobals.INSTANCE.fileListResponseQueue.TryDequeue(out ignored)) { }
            TCPClientGlobals.INSTANCE.fileListReceived = false;
            TCPClientProcessPatient.CreateAndSendPatientGetFileListMessage(Encoding.UTF8.GetString(currentDevice.patientId));
            listRequested = true;
        }

        private void notesTimer_Tick(object sender, EventArgs e)
        {
            if (listRequested && TCPClientGlobals.INSTANCE.fileListReceived)
            {
                listRequested = false;
                FileListResponse file;
                while (TCPClientGlobals.INSTANCE.fileListResponseQueue.TryDequeue(out file))
                {
                    if (file.fileType == FileListResponse.NOTE_FILE)
                    {
                        notesToGet.Enqueue(file.fileName);
                    }
                }
            }

            // The notes' contents come one at a time into the temp folder
            if (noteRequested != null && TCPClientGlobals.INSTANCE.fileContentsReceived)
            {
                ShowNote(noteRequested);
                noteRequested = null;
            }
            if (noteRequested == null && notesToGet.Count > 0)
            {
                noteRequested = notesToGet.Dequeue();
                FileIO.SafeDelete(Program.COMMON_CLIENT_TEMP_PATH + noteRequested);
                TCPClientGlobals.INSTANCE.fileContentsReceived = false;
                TCPClientProcessPatient.CreateAndSendPatientGetFileContentsMessage(noteRequested);
            }

            if (noteSent)
            {
                uint status = currentDevice.tcpClientConnection.uploadNoteStatus;
                if (status == TCPClientConnection.S_NOTE_STATUS_SEND_NOTE_DATA_SUCCESS)
                {
                    noteSent = false;
                    noteTitleTextBox.Text = noteBodyTextBox.Text = "";
                    addNoteButton.Enabled = true;
                    GetNoteList();
                }
                else if (status == TCPClientConnection.S_NOTE_STATUS_SEND_NOTE_DATA_ERROR)
                {
                    noteSent = false;
                    addNoteButton.Enabled = true;
                    AlertManager.INSTANCE.AddAlert("Error", "The note could not be stored by the Manager.", "Add note failure", AlertManager.ERROR);
                }
            }
        }

        private void ShowNote(string fileName)
        {
            try
            {
                byte[] noteData = Encryption.Decrypt(System.IO.File.ReadAllBytes(Program.COMMON_CLIENT_TEMP_PATH + fileName));
                NoteItem note = new NoteItem(noteData);
                notesTextBox.AppendText(note.dateString + "  " + note.title + Environment.NewLine + note.body + Environment.NewLine + Environment.NewLine);
            }
            catch
            {
                Log.WriteErrorLogEntry("Failed to read note " + fileName);
            }
        }

        private void addNoteButton_Click(object sender, EventArgs e)
        {
            NoteItem note = new NoteItem(DateTime.Now.ToString(), noteTitleTextBox.Text.Trim(), noteBodyTextBox.Text.Trim());
            NoteItem.CheckTitle(note);
            if (!NoteItem.CheckValidNote(note))
            {
                return;
            }

            byte[] date = Encoding.UTF8.GetBytes(note.dateString);
            byte[] title = Encoding.UTF8.GetBytes(note.title);
            byte[] body = Encoding.UTF8.GetBytes(note.body);

            TCPClientConnection connection = currentDevice.tcpClientConnection;
            connection.uploadNoteDateLength = (uint)date.Length;
            connection.uploadNoteTitleLength = (uint)title.Length;
            connection.uploadNoteBodyLength = (uint)body.Length;
            connection.uploadNoteData = Helper.ConcatenateByteArrays(Helper.ConcatenateByteArrays(date, title), body);
            connection.uploadNoteLength = connection.uploadNoteData.Length;
            connection.uploadNoteId = NoteItem.GetNoteId(null);
            connection.uploadNoteStatus = TCPClientConnection.S_NOTE_STATUS_SEND_NOTE_DATA;
            TCPClient.INSTANCE.SignalTcpClientThread();

            noteSent = true;
            addNoteButton.Enabled = false;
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

        private void InitializeComponent()
        {
            titleLabel = new Label();
            notesTextBox = new TextBox();
            noteTitleLabel = new Label();
            noteTitleTextBox = new TextBox();
            noteBodyTextBox = new TextBox();
            addNoteButton = new Button();
            exitButton = new Button();
            components = new Container();
            notesTimer = new Timer(components);
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(600, 35);
            titleLabel.Text = "VALMETRA - Notes";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // notesTextBox
            //
            notesTextBox.BackColor = Color.Black;
            notesTextBox.ForeColor = Color.White;
            notesTextBox.Location = new Point(15, 50);
            notesTextBox.Multiline = true;
            notesTextBox.Name = "notesTextBox";
            notesTextBox.ReadOnly = true;
            notesTextBox.ScrollBars = ScrollBars.Vertical;
            notesTextBox.Size = new Size(570, 250);
            notesTextBox.TabStop = false;
            //
            // noteTitleLabel
            //
            noteTitleLabel.Location = new Point(15, 318);
            noteTitleLabel.Name = "noteTitleLabel";
            noteTitleLabel.Size = new Size(60, 22);
            noteTitleLabel.Text = "Title:";
            //
            // noteTitleTextBox
            //
            noteTitleTextBox.Location = new Point(80, 315);
            noteTitleTextBox.MaxLength = 70;
            noteTitleTextBox.Name = "noteTitleTextBox";
            noteTitleTextBox.Size = new Size(505, 23);
            noteTitleTextBox.TabIndex = 0;
            //
            // noteBodyTextBox
            //
            noteBodyTextBox.Location = new Point(15, 348);
            noteBodyTextBox.MaxLength = 750;
            noteBodyTextBox.Multiline = true;
            noteBodyTextBox.Name = "noteBodyTextBox";
            noteBodyTextBox.ScrollBars = ScrollBars.Vertical;
            noteBodyTextBox.Size = new Size(570, 100);
            noteBodyTextBox.TabIndex = 1;
            //
            // addNoteButton
            //
            addNoteButton.BackColor = Color.DodgerBlue;
            addNoteButton.FlatAppearance.BorderSize = 0;
            addNoteButton.FlatStyle = FlatStyle.Flat;
            addNoteButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            addNoteButton.Location = new Point(478, 463);
            addNoteButton.Name = "addNoteButton";
            addNoteButton.Size = new Size(107, 35);
            addNoteButton.TabIndex = 2;
            addNoteButton.Text = "Add Note";
            addNoteButton.UseVisualStyleBackColor = false;
            addNoteButton.Click += new EventHandler(addNoteButton_Click);
            //
            // exitButton
            //
            exitButton.BackColor = Color.Firebrick;
            exitButton.DialogResult = DialogResult.Cancel;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatStyle = FlatStyle.Flat;
            exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            exitButton.Location = new Point(379, 463);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.TabIndex = 3;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            //
            // notesTimer
            //
            notesTimer.Enabled = true;
            notesTimer.Interval = 250;
            notesTimer.Tick += new EventHandler(notesTimer_Tick);
            //
            // NotesViewerDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(600, 513);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, notesTextBox, noteTitleLabel, noteTitleTextBox, noteBodyTextBox, addNoteButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NotesViewerDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Notes";
            Load += new EventHandler(NotesViewerDialog_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
