using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Images of a live device: lists the JPEG images the Manager holds with the device's .nfo file, shows the one
    /// picked in an ImageViewerPanel (view, rotate, label, delete) and adds a JPEG file through the device's
    /// image-upload state machine.
    /// </summary>
    internal class ImageViewerDialog : Form
    {
        internal Device currentDevice;

        private bool listRequested = false;
        private bool imageSent = false;
        private ImageViewerPanel imageViewerPanel = null;

        private Label titleLabel;
        private ListBox imageListBox;
        private Panel imagePanel;
        private Button addImageButton;
        private Button exitButton;
        private Timer imageTimer;
        private IContainer components = null;

        internal ImageViewerDialog()
        {
            InitializeComponent();
        }

        private void ImageViewerDialog_Load(object sender, EventArgs e)
        {
            GetImageList();
        }

        private void GetImageList()
        {
            imageListBox.Items.Clear();
            FileListResponse ignored;
            while (TCPClientGlobals.INSTANCE.fileListResponseQueue.TryDequeue(out ignored)) { }
            TCPClientGlobals.INSTANCE.fileListReceived = false;
            TCPClientProcessImage.CreateAndSendGetImageFileListRequestMessage(currentDevice);
            listRequested = true;
        }

        private void imageListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (imageListBox.SelectedItem == null)
            {
                return;
            }

            ClearImage();
            PatientListResponse patient = new PatientListResponse();
            patient.patientID = currentDevice.patientId == null ? "" : Encoding.UTF8.GetString(currentDevice.patientId);
            imageViewerPanel = new ImageViewerPanel((string)imageListBox.SelectedItem, patient, false);
            imagePanel.Controls.Add(imageViewerPanel);
        }

        private void ClearImage()
        {
            if (imageViewerPanel != null)
            {
                if (imageViewerPanel.mainPictureBox.Image != null)
                {
                    imageViewerPanel.mainPictureBox.Image.Dispose();
                }
                imagePanel.Controls.Remove(imageViewerPanel);
                imageViewerPanel.Dispose();
                imageViewerPanel = null;
            }
        }

        private void imageTimer_Tick(object sender, EventArgs e)
        {
            if (listRequested && TCPClientGlobals.INSTANCE.fileListReceived)
            {
                listRequested = false;
                FileListResponse file;
                while (TCPClientGlobals.INSTANCE.fileListResponseQueue.TryDequeue(out file))
                {
                    if (file.fileType == FileListResponse.JPG_FILE)
                    {
                        imageListBox.Items.Add(file.fileName);
                    }
                }
            }

            if (imageSent)
            {
                uint status = currentDevice.tcpClientConnection.uploadImageStatus;
                if (status == TCPClientConnection.S_IMAGE_STATUS_SEND_IMAGE_DATA_SUCCESS || status == TCPClientConnection.S_IMAGE_STATUS_SEND_IMAGE_DATA_ERROR)
                {
                    imageSent = false;
                    addImageButton.Enabled = true;
                    if (status == TCPClientConnection.S_IMAGE_STATUS_SEND_IMAGE_DATA_ERROR)
                    {
                        AlertManager.INSTANCE.AddAlert("Error", "The image could not be stored by the Manager.", "Add image failure", AlertManager.ERROR);
                    }
                    else
                    {
                        // The Manager keeps an image's label apart from its file list: create the new image's (empty)
                        // label entry, under the .nfo and image names the upload gave the file
                        TCPClientProcessImage.CreateAndSendImageLabelCreateMessage(currentDevice.uniqueInstanceId, Encoding.UTF8.GetString(currentDevice.tcpClientConnection.uploadImageId));
                    }
                    GetImageList();
                }
            }

            // The image the panel asked to delete: once the Manager has deleted it and its wait dialog is closed,
            // it leaves the list
            if (imageViewerPanel != null && TCPClientProcessImage.deleteImageStatus != 0 &&
                !Application.OpenForms.OfType<WaitWhileDeletingDialog>().Any())
            {
                if (TCPClientProcessImage.deleteImageStatus == 1 || TCPClientProcessImage.deleteImageStatus == 4)
                {
                    ClearImage();
                    FileIO.SafeDelete(TCPClientProcessImage.tempFilePathToDelete);
                    GetImageList();
                }
                TCPClientProcessImage.deleteImageStatus = 0;
            }
        }

        private void addImageButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "JPEG images (*.jpg)|*.jpg;*.jpeg";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                TCPClientConnection connection = currentDevice.tcpClientConnection;
                connection.uploadImageData = File.ReadAllBytes(openFileDialog.FileName);
                connection.uploadImageLength = connection.uploadImageData.Length;
                connection.uploadImageOffset = 0;
                connection.uploadImageId = Encoding.UTF8.GetBytes(Helper.RandomString(8));
                connection.uploadImageStatus = TCPClientConnection.S_IMAGE_STATUS_SEND_IMAGE_DATA;
                TCPClient.INSTANCE.SignalTcpClientThread();
            }

            imageSent = true;
            addImageButton.Enabled = false;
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
            if (disposing)
            {
                ClearImage();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            titleLabel = new Label();
            imageListBox = new ListBox();
            imagePanel = new Panel();
            addImageButton = new Button();
            exitButton = new Button();
            imageTimer = new Timer(components);
            SuspendLayout();
            //
            // titleLabel
            //
            titleLabel.BackColor = Color.FromArgb(72, 127, 113);
            titleLabel.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(0, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(7, 0, 0, 0);
            titleLabel.Size = new Size(1000, 35);
            titleLabel.Text = "VALMETRA - Images";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.MouseDown += new MouseEventHandler(dialogTitleHandler);
            //
            // imageListBox
            //
            imageListBox.BackColor = Color.Black;
            imageListBox.BorderStyle = BorderStyle.None;
            imageListBox.ForeColor = Color.White;
            imageListBox.Location = new Point(15, 50);
            imageListBox.Name = "imageListBox";
            imageListBox.Size = new Size(250, 580);
            imageListBox.TabIndex = 0;
            imageListBox.SelectedIndexChanged += new EventHandler(imageListBox_SelectedIndexChanged);
            //
            // imagePanel
            //
            imagePanel.Location = new Point(280, 50);
            imagePanel.Name = "imagePanel";
            imagePanel.Size = new Size(705, 635);
            //
            // addImageButton
            //
            addImageButton.BackColor = Color.DodgerBlue;
            addImageButton.FlatAppearance.BorderSize = 0;
            addImageButton.FlatStyle = FlatStyle.Flat;
            addImageButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            addImageButton.Location = new Point(15, 650);
            addImageButton.Name = "addImageButton";
            addImageButton.Size = new Size(117, 35);
            addImageButton.TabIndex = 1;
            addImageButton.Text = "Add Image";
            addImageButton.UseVisualStyleBackColor = false;
            addImageButton.Click += new EventHandler(addImageButton_Click);
            //
            // exitButton
            //
            exitButton.BackColor = Color.Firebrick;
            exitButton.DialogResult = DialogResult.Cancel;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatStyle = FlatStyle.Flat;
            exitButton.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            exitButton.Location = new Point(178, 650);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(87, 35);
            exitButton.TabIndex = 2;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = false;
            //
            // imageTimer
            //
            imageTimer.Enabled = true;
            imageTimer.Interval = 250;
            imageTimer.Tick += new EventHandler(imageTimer_Tick);
            //
            // ImageViewerDialog
            //
            BackColor = Color.FromArgb(50, 50, 50);
            CancelButton = exitButton;
            ClientSize = new Size(1000, 700);
            ControlBox = false;
            Controls.AddRange(new Control[] { titleLabel, imageListBox, imagePanel, addImageButton, exitButton });
            Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImageViewerDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VALMETRA - Images";
            Load += new EventHandler(ImageViewerDialog_Load);
            ResumeLayout(false);
        }
    }
}
