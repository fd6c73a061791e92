/*
 * Shows one image file with its editable label, and fetches the file from the server when no local
 * copy exists. GetFileData either shows the cached file at once or sends a file request, after
 * which imagePanelTimer polls the shared TCPClientGlobals flag until UpdatePanel can load the
 * file. UpdatePanel then asks for the label, and imagePanelLabelTimer copies it from the static
 * TCPClientProcessImage fields once they are flagged as updated. imagePanelTimer2 rescales the
 * label font and switches the toolbar between text and icon-only modes. The fault item must exist
 * before any fetch runs, so Load creates it first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    internal partial class ImageViewerPanel : UserControl
    {
        #region Private properties

        /// <summary>
        /// Sent to the server in file, label and delete requests.
        /// </summary>
        private string imageFileName;
        /// <summary>
        /// Built by plain string concatenation with the temp path, with no separator added.
        /// </summary>
        private string imageFilePath;
        private PatientListResponse currentPatient;
        /// <summary>
        /// When true, the label edit button is never enabled.
        /// </summary>
        private bool isArchived;
        /// <summary>
        /// Panel size captured at Load and used as the base for font scaling; both stay zero until
        /// Load runs.
        /// </summary>
        private float initH, initW;
        /// <summary>
        /// Fault strip item that reports fetch progress. It is created in Load, so GetFileData,
        /// UpdatePanel and the redownload handler must not run before Load.
        /// </summary>
        private DeviceFaultViewItem dfvi;

        #endregion

        #region Constructors
        internal ImageViewerPanel(string imageFileNameIn, PatientListResponse currentPatient, bool isArchived)
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;

            // Resets the shared static label so the text box doesn't show the label of a
            // previously viewed image.
            TCPClientProcessImage.imageLabel = "---";
            this.imageLabelTextBox.Text = TCPClientProcessImage.imageLabel;

            this.imageFileName = imageFileNameIn;
            this.imageFilePath = Program.COMMON_CLIENT_TEMP_PATH + this.imageFileName;
            this.currentPatient = currentPatient;
            this.isArchived = isArchived;
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// The fault item is added before GetFileData because both GetFileData and UpdatePanel
        /// write to it.
        /// </summary>
        private void ImageViewerPanel_Load(object sender, EventArgs e)
        {
            this.dfvi = new DeviceFaultViewItem(FileFetchStep.NORMAL, false, false);
            this.faultTableLayout.Controls.Add(dfvi);

            GetFileData();

            // Init height/width for resizing font size
            this.initH = this.Height;
            this.initW = this.Width;
        }

        private void ImageViewerPanel_VisibleChanged(object sender, EventArgs e)
        {
            // Image.FromFile keeps the file open until the image is disposed, so the image is
            // released when the panel is hidden.
            if (!this.Visible && this.mainPictureBox.Image != null)
            {
                this.mainPictureBox.Image.Dispose();
                this.mainPictureBox.Image = null;
            }
        }

        private void imagePanelTimer_Tick(object sender, EventArgs e)
        {
            // The flag is set outside this class; GetFileData clears it before each request.
            if (TCPClientGlobals.INSTANCE.fileContentsReceived)
            {
                UpdatePanel();
            }
        }

        private void imagePanelTimer2_Tick(object sender, EventArgs e)
        {
            UpdateLabelFontSize();
        }

        /// <summary>
        /// A local file is shown directly; otherwise the received flag and timeout counter are
        /// reset before the request is sent, so a leftover true value cannot end polling early.
        /// </summary>
        private void GetFileData()
        {
            if (System.IO.File.Exists(imageFilePath))
            {
                UpdatePanel();
            }
            else
            {
                this.imagePanelTimer.Enabled = true;
                this.loadLabel.Visible = true;

                TCPClientGlobals.INSTANCE.fileContentsReceived = false;
                TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;

                this.dfvi.UpdateFaultItemLabeling((int)FileFetchStep.FILE_REQUESTED, false);
                this.dfvi.StopBlinking();

                TCPClientProcessPatient.CreateAndSendPatientGetFileContentsMessage(this.imageFileName);
            }
        }

        /// <summary>
        /// Needs an admin-level login. A successful login also resets the auto-logout time. Login
        /// results other than success or no-permission do nothing.
        /// </summary>
        private void deleteImageButton_Click(object sender, EventArgs e)
        {
            int userLoggedIn = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

            if (userLoggedIn == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;

                AlertTwoOptionDialog dlg = new AlertTwoOptionDialog("Warning",
                                                                    "Are you sure that you want to delete this image?",
                                                                    "Image delete warning",
                                                                    AlertManager.WARNING
                                                                    );
                if (dlg.ShowDialog() == DialogResult.Yes)
                {
                    // The delete request is sent first, then a modal wait dialog blocks the panel
                    // until it closes.
                    TCPClientProcessImage.CreateAndSendImageDeleteMessage(this.imageFileName, this.currentPatient);

                    WaitWhileDeletingDialog wDlg = new WaitWhileDeletingDialog(true);
                    wDlg.ShowDialog();
                    wDlg.Dispose();
                }
            }
            else if (userLoggedIn == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        /// <summary>
        /// After the dialog closes, the label timer is turned back on so a changed label shows up
        /// once the shared update flag is set.
        /// </summary>
        private void editImageLabelButton_Click(object sender, EventArgs e)
        {
            EditImageLabelDialog dlg = new EditImageLabelDialog(TCPClientProcessImage.imageLabel, false);
            dlg.currentPatient = this.currentPatient;
            dlg.imageFileName = this.imageFileName;
            dlg.ShowDialog();
            dlg.Dispose();

            this.imagePanelLabelTimer.Enabled = true;
        }

        private void imagePanelLabelTimer_Tick(object sender, EventArgs e)
        {
            if (TCPClientProcessImage.imageLabelNeedsUpdate)
            {
                // The flag is cleared before the text is copied, and the timer stops itself, so
                // each update is applied once.
                TCPClientProcessImage.imageLabelNeedsUpdate = false;
                this.imageLabelTextBox.Text = TCPClientProcessImage.imageLabel;
                if (!this.isArchived)
                {
                    editImageLabelButton.Enabled = true;
                    editImageLabelButton.BackgroundImage = Properties.Resources.edit_32;
                }
                this.imagePanelLabelTimer.Enabled = false;
            }
        }

        /// <summary>
        /// RotateFlip changes the bitmap in place. Assigning the same image again makes the picture
        /// box redraw it. Each click turns it 90 degrees clockwise.
        /// </summary>
        private void rotateImageButton_Click(object sender, EventArgs e)
        {
            Image img = this.mainPictureBox.Image;
            if (img == null)
                return;
            this.mainPictureBox.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
            this.mainPictureBox.Image = img;
        }

        /// <summary>
        /// The text box is read-only, so focus is moved to the edit button instead of leaving a
        /// caret in it.
        /// </summary>
        private void imageLabelTextBox_Enter(object sender, EventArgs e)
        {
            this.editImageLabelButton.Focus();
        }

        private void redownloadButton_Click(object sender, EventArgs e)
        {
            // The image must be disposed first to release the file, or the delete below could
            // fail.
            if (this.mainPictureBox.Image != null)
            {
                this.mainPictureBox.Image.Dispose();
                this.mainPictureBox.Image = null;
            }

            if (FileIO.SafeDelete(this.imageFilePath))
            {
                GetFileData();
                redownloadButton.Enabled = false;
                redownloadButton.BackgroundImage = Properties.Resources.file_download_dark_32;
            }
            else
            {
                // If the delete fails, the old file is kept and a blinking program error is shown.
                this.dfvi.UpdateFaultItemLabeling((int)FileFetchStep.PROGRAM_ERROR, true);
                this.dfvi.StartBlinking();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Polling stops and the step is marked as received before the file is checked. A missing
        /// file and one that cannot be read as an image both report FILE_MISSING. The label is
        /// requested only after the image loads. Dialog closing and the redownload button are
        /// enabled in every case.
        /// </summary>
        private void UpdatePanel()
        {
            this.dfvi.UpdateFaultItemLabeling((int)FileFetchStep.FILE_RECEIVED, false);
            this.dfvi.StopBlinking();

            this.loadLabel.Visible = false;
            this.imagePanelTimer.Enabled = false;

            if (System.IO.File.Exists(imageFilePath))
            {
                try
                {
                    Image img = Image.FromFile(imageFilePath);

                    this.rotateImageButton.Enabled = true;
                    this.rotateImageButton.BackgroundImage = Properties.Resources.rotate_icon_32;
                    this.deleteImageButton.Enabled = true;
                    this.deleteImageButton.BackgroundImage = Properties.Resources.trash_32;

                    this.mainPictureBox.Image = img;

                    TCPClientProcessImage.CreateAndSendImageLabelRequestMessage(this.imageFileName, this.currentPatient, this.isArchived);
                }
                catch
                {
                    this.dfvi.UpdateFaultItemLabeling((int)FileFetchStep.FILE_MISSING, true);
                    this.dfvi.StartBlinking();
                }
            }
            else
            {
                this.dfvi.UpdateFaultItemLabeling((int)FileFetchStep.FILE_MISSING, true);
                this.dfvi.StartBlinking();
            }

            // Enable dialog closing
            HistoricalDataPanel.shouldCloseDialog = true;

            // Enable redownload button
            this.redownloadButton.Enabled = true;
            this.redownloadButton.BackgroundImage = Properties.Resources.file_download_32;
        }

        private void UpdateLabelFontSize()
        {
            // Skips zero-area sizes and any call before Load has set the base size.
            if (this.Height * this.Width == 0 || this.initH == 0 || this.initW == 0)
                return;

            // Scales by area. For example, a base of 1486 x 986 (1,465,196 px) resized to 1000 x
            // 700 (700,000 px) gives about 0.478, which is raised to the 0.55 floor, so the font
            // becomes 18 x 0.55 = 9.9 pt.
            float ratio = (float)(this.Height * this.Width / (this.initH * this.initW));

            if (ratio < 0.55f)      // Min size
                ratio = 0.55f;

            if (ratio != 0)
            {
                this.imageLabelTextBox.Font = new Font(this.imageLabelTextBox.Font.FontFamily, 18 * ratio);

                // Above this area the buttons show text with their icons. At or below it they show
                // centered icons only.
                if (this.Height * this.Width > 1120000) // ~560 x 2000
                {
                    this.deleteImageButton.Text = "Delete Image";
                    this.rotateImageButton.Text = "Rotate Image";
                    this.editImageLabelButton.Text = "Edit Label";
                    this.redownloadButton.Text = "Redownload\nfrom Manager";
                    this.loadLabel.Text = "Loading...";

                    this.deleteImageButton.BackgroundImageLayout = ImageLayout.None;
                    this.rotateImageButton.BackgroundImageLayout = ImageLayout.None;
                    this.editImageLabelButton.BackgroundImageLayout = ImageLayout.None;
                    this.redownloadButton.BackgroundImageLayout = ImageLayout.None;
                    this.loadLabel.ImageAlign = ContentAlignment.MiddleLeft;
                }
                else
                {
                    this.deleteImageButton.Text = "";
                    this.rotateImageButton.Text = "";
                    this.editImageLabelButton.Text = "";
                    this.redownloadButton.Text = "";
                    this.loadLabel.Text = "";

                    this.deleteImageButton.BackgroundImageLayout = ImageLayout.Center;
                    this.rotateImageButton.BackgroundImageLayout = ImageLayout.Center;
                    this.editImageLabelButton.BackgroundImageLayout = ImageLayout.Center;
                    this.redownloadButton.BackgroundImageLayout = ImageLayout.Center;
                    this.loadLabel.ImageAlign = ContentAlignment.MiddleCenter;
                }
            }
        }

        #endregion

    }
}
