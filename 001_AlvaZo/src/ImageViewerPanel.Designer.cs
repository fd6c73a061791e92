namespace AlvaZo
{
    partial class ImageViewerPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.faultTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.topControlTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.archivedMessage = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.redownloadButton = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.loadLabel = new System.Windows.Forms.Label();
            this.deleteImageButton = new System.Windows.Forms.Button();
            this.editImageLabelButton = new System.Windows.Forms.Button();
            this.rotateImageButton = new System.Windows.Forms.Button();
            this.mainPictureBox = new System.Windows.Forms.PictureBox();
            this.labelPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.imageLabelTextBox = new System.Windows.Forms.TextBox();
            this.imagePanelTimer = new System.Windows.Forms.Timer(this.components);
            this.imagePanelLabelTimer = new System.Windows.Forms.Timer(this.components);
            this.imagePanelTimer2 = new System.Windows.Forms.Timer(this.components);
            this.mainTableLayout.SuspendLayout();
            this.topControlTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainPictureBox)).BeginInit();
            this.labelPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.mainTableLayout.ColumnCount = 1;
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayout.Controls.Add(this.faultTableLayout, 0, 3);
            this.mainTableLayout.Controls.Add(this.topControlTableLayout, 0, 0);
            this.mainTableLayout.Controls.Add(this.mainPictureBox, 0, 1);
            this.mainTableLayout.Controls.Add(this.labelPanel, 0, 2);
            this.mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayout.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 4;
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayout.Size = new System.Drawing.Size(1486, 986);
            this.mainTableLayout.TabIndex = 0;
            // 
            // faultTableLayout
            // 
            this.faultTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.faultTableLayout.ColumnCount = 2;
            this.mainTableLayout.SetColumnSpan(this.faultTableLayout, 16);
            this.faultTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.faultTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.faultTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.faultTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.faultTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.faultTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faultTableLayout.Location = new System.Drawing.Point(3, 955);
            this.faultTableLayout.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.faultTableLayout.Name = "faultTableLayout";
            this.faultTableLayout.RowCount = 1;
            this.faultTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.faultTableLayout.Size = new System.Drawing.Size(1480, 31);
            this.faultTableLayout.TabIndex = 93;
            // 
            // topControlTableLayout
            // 
            this.topControlTableLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.topControlTableLayout.ColumnCount = 14;
            this.mainTableLayout.SetColumnSpan(this.topControlTableLayout, 15);
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.39447F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.39084F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.39447F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.804978F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.3565F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.4704F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.432432F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.31892F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.432432F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.topControlTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.004572F));
            this.topControlTableLayout.Controls.Add(this.archivedMessage, 8, 0);
            this.topControlTableLayout.Controls.Add(this.panel2, 6, 0);
            this.topControlTableLayout.Controls.Add(this.panel1, 4, 0);
            this.topControlTableLayout.Controls.Add(this.redownloadButton, 5, 0);
            this.topControlTableLayout.Controls.Add(this.panel8, 1, 0);
            this.topControlTableLayout.Controls.Add(this.loadLabel, 7, 0);
            this.topControlTableLayout.Controls.Add(this.deleteImageButton, 0, 0);
            this.topControlTableLayout.Controls.Add(this.editImageLabelButton, 3, 0);
            this.topControlTableLayout.Controls.Add(this.rotateImageButton, 2, 0);
            this.topControlTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topControlTableLayout.Location = new System.Drawing.Point(3, 3);
            this.topControlTableLayout.Name = "topControlTableLayout";
            this.topControlTableLayout.RowCount = 1;
            this.topControlTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topControlTableLayout.Size = new System.Drawing.Size(1480, 39);
            this.topControlTableLayout.TabIndex = 87;
            // 
            // archivedMessage
            // 
            this.archivedMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.archivedMessage.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.archivedMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.topControlTableLayout.SetColumnSpan(this.archivedMessage, 6);
            this.archivedMessage.Location = new System.Drawing.Point(784, 0);
            this.archivedMessage.Name = "archivedMessage";
            this.archivedMessage.Size = new System.Drawing.Size(693, 39);
            this.archivedMessage.TabIndex = 110;
            this.archivedMessage.Text = "Unarchive patient to edit image label or delete image from the Manager";
            this.archivedMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.archivedMessage.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(611, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 33);
            this.panel2.TabIndex = 109;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(460, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(4, 33);
            this.panel1.TabIndex = 108;
            // 
            // redownloadButton
            // 
            this.redownloadButton.BackgroundImage = global::AlvaZo.Properties.Resources.file_download_dark_32;
            this.redownloadButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.redownloadButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.redownloadButton.Enabled = false;
            this.redownloadButton.FlatAppearance.BorderSize = 0;
            this.redownloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.redownloadButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.redownloadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.redownloadButton.Location = new System.Drawing.Point(470, 3);
            this.redownloadButton.Name = "redownloadButton";
            this.redownloadButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.redownloadButton.Size = new System.Drawing.Size(135, 33);
            this.redownloadButton.TabIndex = 107;
            this.redownloadButton.Text = "Redownload\r\nfrom Manager";
            this.redownloadButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.redownloadButton.UseVisualStyleBackColor = true;
            this.redownloadButton.Click += new System.EventHandler(this.redownloadButton_Click);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(152, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(4, 33);
            this.panel8.TabIndex = 105;
            // 
            // loadLabel
            // 
            this.loadLabel.AutoSize = true;
            this.loadLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadLabel.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.loadLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.loadLabel.Image = global::AlvaZo.Properties.Resources.load;
            this.loadLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.loadLabel.Location = new System.Drawing.Point(621, 0);
            this.loadLabel.Name = "loadLabel";
            this.loadLabel.Size = new System.Drawing.Size(157, 39);
            this.loadLabel.TabIndex = 11;
            this.loadLabel.Text = "Loading...";
            this.loadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // deleteImageButton
            // 
            this.deleteImageButton.BackgroundImage = global::AlvaZo.Properties.Resources.trash_dark_32;
            this.deleteImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.deleteImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteImageButton.Enabled = false;
            this.deleteImageButton.FlatAppearance.BorderSize = 0;
            this.deleteImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteImageButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.deleteImageButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.deleteImageButton.Location = new System.Drawing.Point(3, 3);
            this.deleteImageButton.Name = "deleteImageButton";
            this.deleteImageButton.Size = new System.Drawing.Size(143, 33);
            this.deleteImageButton.TabIndex = 12;
            this.deleteImageButton.Text = "Delete Image";
            this.deleteImageButton.UseVisualStyleBackColor = true;
            this.deleteImageButton.Click += new System.EventHandler(this.deleteImageButton_Click);
            // 
            // editImageLabelButton
            // 
            this.editImageLabelButton.BackgroundImage = global::AlvaZo.Properties.Resources.edit_dark_32;
            this.editImageLabelButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.editImageLabelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editImageLabelButton.Enabled = false;
            this.editImageLabelButton.FlatAppearance.BorderSize = 0;
            this.editImageLabelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editImageLabelButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.editImageLabelButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.editImageLabelButton.Location = new System.Drawing.Point(311, 3);
            this.editImageLabelButton.Name = "editImageLabelButton";
            this.editImageLabelButton.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.editImageLabelButton.Size = new System.Drawing.Size(143, 33);
            this.editImageLabelButton.TabIndex = 13;
            this.editImageLabelButton.Text = "Edit Label";
            this.editImageLabelButton.UseVisualStyleBackColor = true;
            this.editImageLabelButton.Click += new System.EventHandler(this.editImageLabelButton_Click);
            // 
            // rotateImageButton
            // 
            this.rotateImageButton.BackgroundImage = global::AlvaZo.Properties.Resources.rotate_icon_dark_32;
            this.rotateImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rotateImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rotateImageButton.Enabled = false;
            this.rotateImageButton.FlatAppearance.BorderSize = 0;
            this.rotateImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rotateImageButton.Font = new System.Drawing.Font("Verdana", 6.25F);
            this.rotateImageButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.rotateImageButton.Location = new System.Drawing.Point(162, 3);
            this.rotateImageButton.Name = "rotateImageButton";
            this.rotateImageButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.rotateImageButton.Size = new System.Drawing.Size(143, 33);
            this.rotateImageButton.TabIndex = 106;
            this.rotateImageButton.Text = "Rotate Image";
            this.rotateImageButton.UseVisualStyleBackColor = true;
            this.rotateImageButton.Click += new System.EventHandler(this.rotateImageButton_Click);
            // 
            // mainPictureBox
            // 
            this.mainPictureBox.BackColor = System.Drawing.Color.Black;
            this.mainPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPictureBox.Location = new System.Drawing.Point(12, 57);
            this.mainPictureBox.Margin = new System.Windows.Forms.Padding(12);
            this.mainPictureBox.Name = "mainPictureBox";
            this.mainPictureBox.Size = new System.Drawing.Size(1462, 704);
            this.mainPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.mainPictureBox.TabIndex = 1;
            this.mainPictureBox.TabStop = false;
            // 
            // labelPanel
            // 
            this.labelPanel.BackColor = System.Drawing.Color.Black;
            this.labelPanel.Controls.Add(this.label1);
            this.labelPanel.Controls.Add(this.imageLabelTextBox);
            this.labelPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPanel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPanel.ForeColor = System.Drawing.Color.White;
            this.labelPanel.Location = new System.Drawing.Point(12, 785);
            this.labelPanel.Margin = new System.Windows.Forms.Padding(12);
            this.labelPanel.Name = "labelPanel";
            this.labelPanel.Size = new System.Drawing.Size(1462, 158);
            this.labelPanel.TabIndex = 94;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(1462, 23);
            this.label1.TabIndex = 17;
            this.label1.Text = "LABEL";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageLabelTextBox
            // 
            this.imageLabelTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.imageLabelTextBox.BackColor = System.Drawing.Color.Black;
            this.imageLabelTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.imageLabelTextBox.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageLabelTextBox.ForeColor = System.Drawing.Color.White;
            this.imageLabelTextBox.Location = new System.Drawing.Point(0, 23);
            this.imageLabelTextBox.Margin = new System.Windows.Forms.Padding(10);
            this.imageLabelTextBox.Multiline = true;
            this.imageLabelTextBox.Name = "imageLabelTextBox";
            this.imageLabelTextBox.ReadOnly = true;
            this.imageLabelTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.imageLabelTextBox.Size = new System.Drawing.Size(1462, 135);
            this.imageLabelTextBox.TabIndex = 89;
            this.imageLabelTextBox.Text = "---";
            this.imageLabelTextBox.Enter += new System.EventHandler(this.imageLabelTextBox_Enter);
            // 
            // imagePanelTimer
            // 
            this.imagePanelTimer.Enabled = true;
            this.imagePanelTimer.Interval = 1000;
            this.imagePanelTimer.Tick += new System.EventHandler(this.imagePanelTimer_Tick);
            // 
            // imagePanelLabelTimer
            // 
            this.imagePanelLabelTimer.Enabled = true;
            this.imagePanelLabelTimer.Interval = 250;
            this.imagePanelLabelTimer.Tick += new System.EventHandler(this.imagePanelLabelTimer_Tick);
            // 
            // imagePanelTimer2
            // 
            this.imagePanelTimer2.Enabled = true;
            this.imagePanelTimer2.Tick += new System.EventHandler(this.imagePanelTimer2_Tick);
            // 
            // ImageViewerPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayout);
            this.Name = "ImageViewerPanel";
            this.Size = new System.Drawing.Size(1486, 986);
            this.Load += new System.EventHandler(this.ImageViewerPanel_Load);
            this.VisibleChanged += new System.EventHandler(this.ImageViewerPanel_VisibleChanged);
            this.mainTableLayout.ResumeLayout(false);
            this.topControlTableLayout.ResumeLayout(false);
            this.topControlTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainPictureBox)).EndInit();
            this.labelPanel.ResumeLayout(false);
            this.labelPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTableLayout;
        private System.Windows.Forms.Timer imagePanelTimer;
        private System.Windows.Forms.TableLayoutPanel topControlTableLayout;
        private System.Windows.Forms.Label loadLabel;
        private System.Windows.Forms.Button deleteImageButton;
        public System.Windows.Forms.PictureBox mainPictureBox;
        private System.Windows.Forms.Button editImageLabelButton;
        private System.Windows.Forms.Timer imagePanelLabelTimer;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button rotateImageButton;
        private System.Windows.Forms.TextBox imageLabelTextBox;
        private System.Windows.Forms.Button redownloadButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer imagePanelTimer2;
        private System.Windows.Forms.Label archivedMessage;
        private System.Windows.Forms.TableLayoutPanel faultTableLayout;
        private System.Windows.Forms.Panel labelPanel;
        private System.Windows.Forms.Label label1;
    }
}
