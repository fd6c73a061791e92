using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Set File Time (historical WiCap file): sets the start time that the Manager keeps in a file's .nfo
    /// (TCPClientProcessPatient.CreateAndSendNfoGetSetTimeMessage) and closes with OK once the time the Manager then
    /// gives back for the file is the one set. It starts from the time the historical panel got last (histFileTime).
    /// </summary>
    internal class SetNfoTimeDialog : Form
    {
        // Ticks of the reply timer (250 ms) that the Manager's answer is waited for
        private const int REPLY_TIMEOUT = 40;

        private string nfoFileName;
        private bool archived;
        private long timeToSet;

        private Label titleLabel;
        private DateTimePicker startTimePicker;
        private Label statusLabel;
        private Button saveButton;
        private Button cancelButton;
        private Timer replyTimer;

        internal SetNfoTimeDialog(string nfoFileNameIn, bool archivedIn)
        {
            InitializeComponent();
            nfoFileName = nfoFileNameIn;
            archived = archivedIn;
            if (TCPClientGlobals.INSTANCE.histFileTime != 0)
            {
                startTimePicker.Value = Helper.GetUnixStartTime().AddSeconds(TCPClientGlobals.INSTANCE.histFileTime).ToLocalTime();
            }
        }

        // The Manager's answer to setting the time is not read by the Agent: the time is asked for again and compared
        private void saveButton_Click(object sender, EventArgs e)
        {
            timeToSet = Helper.GetUnixTimeForTime(startTimePicker.Value);
            saveButton.Enabled = false;
            statusLabel.Text = "Setting the start time...";
            TCPClientGlobals.INSTANCE.histFileTimeReceived = false;
            TCPClientGlobals.INSTANCE.histTimeReceivedTimeout = 0;
            TCPClientProcessPatient.CreateAndSendNfoGetSetTimeMessage(nfoFileName, timeToSet, archived, true);
            TCPClientProcessPatient.CreateAndSendNfoGetSetTimeMessage(nfoFileName, 0, archived, false);
            replyTimer.Enabled = true;
        }

        private void replyTimer_Tick(object sender, EventArgs e)
        {
            bool received = TCPClientGlobals.INSTANCE.histFileTimeReceived;
            if (!received && ++TCPClientGlobals.INSTANCE.histTimeReceivedTimeout <= REPLY_TIMEOUT)
            {
                return;
            }

            replyTimer.Enabled = false;
            saveButton.Enabled = true;
            if (received && TCPClientGlobals.INSTANCE.histFileTime == timeToSet)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                statusLabel.Text = "The Manager could not set the start time.";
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

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            replyTimer.Dispose();
            base.OnFormClosed(e);
        }

        private static Label CreateLabel(string name, string text, int y, int width)
        {
            Label label = new Label();
            label.Location = new Point(15, y);
            label.Name = name;
            label.Size = new Size(width, 22);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        private static Button CreateButton(string name, string text, Color color, int x, int tabIndex)
        {
            Button button = new Button();
            button.BackColor = color;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button.Location = new Point(x, 125);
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
            startTimePicker = new DateTimePicker();
            statusLabel = CreateLabel("statusLabel", "", 85, 470);
            saveButton = CreateButton("saveButton", "Save", Color.DodgerBlue, 398, 1);
            cancelButton = CreateButton("cancelButton", "Cancel", Color.Firebrick, 299, 2);
            replyTimer = new Timer();
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(500, 35);
            titleLabel.Text = "VALMETRA - Set File Start Time";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // startTimePicker
            //
            startTimePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            startTimePicker.Format = DateTimePickerFormat.Custom;
            startTimePicker.Location = new Point(170, 50);
            startTimePicker.Name = "startTimePicker";
            startTimePicker.ShowUpDown = true;
            startTimePicker.Size = new Size(200, 22);
            startTimePicker.TabIndex = 0;
            //
            // replyTimer
            //
            replyTimer.Interval = 250;
            replyTimer.Tick += new EventHandler(replyTimer_Tick);

            saveButton.Click += new EventHandler(saveButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            //
            // SetNfoTimeDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = cancelButton;
            ClientSize = new Size(500, 175);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, CreateLabel("startTimeLabel", "Start Time:", 50, 150), startTimePicker,
                statusLabel, saveButton, cancelButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetNfoTimeDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "VALMETRA - Set File Start Time";
            ResumeLayout(false);
        }
    }
}
