namespace AlvaZo {
	partial class DeviceRowMulti {
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.colorBarLeft = new System.Windows.Forms.Label();
			this.deviceIdLabel = new System.Windows.Forms.Label();
			this.deviceTypeLabel = new System.Windows.Forms.Label();
			this.includedCheckBox = new System.Windows.Forms.CheckBox();
			this.colorBarRight = new System.Windows.Forms.Label();
			this.bottomLine = new System.Windows.Forms.Label();
			this.batteryPictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.batteryPictureBox)).BeginInit();
			this.SuspendLayout();
			//
			// colorBarLeft
			//
			this.colorBarLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)));
			this.colorBarLeft.BackColor = System.Drawing.Color.Lime;
			this.colorBarLeft.ForeColor = System.Drawing.Color.Black;
			this.colorBarLeft.Location = new System.Drawing.Point(0, 0);
			this.colorBarLeft.Name = "colorBarLeft";
			this.colorBarLeft.Size = new System.Drawing.Size(5, 55);
			this.colorBarLeft.TabIndex = 2;
			this.colorBarLeft.Click += new System.EventHandler(this.triggerClick);
			this.colorBarLeft.DoubleClick += new System.EventHandler(this.handleDoubleClick);
			//
			// deviceIdLabel
			//
			this.deviceIdLabel.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
			this.deviceIdLabel.ForeColor = System.Drawing.Color.Lime;
			this.deviceIdLabel.Location = new System.Drawing.Point(5, 4);
			this.deviceIdLabel.Margin = new System.Windows.Forms.Padding(0);
			this.deviceIdLabel.Name = "deviceIdLabel";
			this.deviceIdLabel.Size = new System.Drawing.Size(60, 25);
			this.deviceIdLabel.TabIndex = 24;
			this.deviceIdLabel.Text = "WW";
			this.deviceIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.deviceIdLabel.Click += new System.EventHandler(this.triggerClick);
			this.deviceIdLabel.DoubleClick += new System.EventHandler(this.handleDoubleClick);
			//
			// deviceTypeLabel
			//
			this.deviceTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.deviceTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.deviceTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
			this.deviceTypeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.deviceTypeLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.deviceTypeLabel.Location = new System.Drawing.Point(65, 10);
			this.deviceTypeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.deviceTypeLabel.Name = "deviceTypeLabel";
			this.deviceTypeLabel.Size = new System.Drawing.Size(42, 15);
			this.deviceTypeLabel.TabIndex = 25;
			this.deviceTypeLabel.Text = "WVSM2";
			this.deviceTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.deviceTypeLabel.Click += new System.EventHandler(this.triggerClick);
			this.deviceTypeLabel.DoubleClick += new System.EventHandler(this.handleDoubleClick);
			//
			// includedCheckBox
			//
			this.includedCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.includedCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.includedCheckBox.Font = new System.Drawing.Font("Verdana", 6.75F);
			this.includedCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.includedCheckBox.Location = new System.Drawing.Point(9, 35);
			this.includedCheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.includedCheckBox.Name = "includedCheckBox";
			this.includedCheckBox.Size = new System.Drawing.Size(54, 15);
			this.includedCheckBox.TabIndex = 27;
			this.includedCheckBox.Text = "View";
			this.includedCheckBox.UseVisualStyleBackColor = false;
			this.includedCheckBox.CheckedChanged += new System.EventHandler(this.includedCheckBox_CheckedChanged);
			this.includedCheckBox.Click += new System.EventHandler(this.triggerClick);
			//
			// colorBarRight
			//
			this.colorBarRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.colorBarRight.BackColor = System.Drawing.Color.Lime;
			this.colorBarRight.ForeColor = System.Drawing.Color.Black;
			this.colorBarRight.Location = new System.Drawing.Point(110, 0);
			this.colorBarRight.Name = "colorBarRight";
			this.colorBarRight.Size = new System.Drawing.Size(5, 55);
			this.colorBarRight.TabIndex = 28;
			this.colorBarRight.DoubleClick += new System.EventHandler(this.handleDoubleClick);
			//
			// bottomLine
			//
			this.bottomLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.bottomLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.bottomLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
			this.bottomLine.Location = new System.Drawing.Point(0, 54);
			this.bottomLine.Margin = new System.Windows.Forms.Padding(0);
			this.bottomLine.Name = "bottomLine";
			this.bottomLine.Size = new System.Drawing.Size(115, 1);
			this.bottomLine.TabIndex = 29;
			this.bottomLine.Text = "label2";
			//
			// batteryPictureBox
			//
			this.batteryPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.batteryPictureBox.Image = global::AlvaZo.Properties.Resources.battery_100;
			this.batteryPictureBox.Location = new System.Drawing.Point(67, 35);
			this.batteryPictureBox.Margin = new System.Windows.Forms.Padding(0);
			this.batteryPictureBox.Name = "batteryPictureBox";
			this.batteryPictureBox.Size = new System.Drawing.Size(40, 15);
			this.batteryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.batteryPictureBox.TabIndex = 26;
			this.batteryPictureBox.TabStop = false;
			this.batteryPictureBox.Click += new System.EventHandler(this.triggerClick);
			this.batteryPictureBox.DoubleClick += new System.EventHandler(this.handleDoubleClick);
			//
			// DeviceRowMulti
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.batteryPictureBox);
			this.Controls.Add(this.bottomLine);
			this.Controls.Add(this.colorBarRight);
			this.Controls.Add(this.includedCheckBox);
			this.Controls.Add(this.deviceTypeLabel);
			this.Controls.Add(this.deviceIdLabel);
			this.Controls.Add(this.colorBarLeft);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MaximumSize = new System.Drawing.Size(115, 55);
			this.Name = "DeviceRowMulti";
			this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.Size = new System.Drawing.Size(115, 55);
			this.Load += new System.EventHandler(this.DeviceRowMulti_Load);
			this.DoubleClick += new System.EventHandler(this.handleDoubleClick);
			((System.ComponentModel.ISupportInitialize)(this.batteryPictureBox)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public System.Windows.Forms.Label colorBarLeft;
		public System.Windows.Forms.Label deviceIdLabel;
		public System.Windows.Forms.PictureBox batteryPictureBox;
		public System.Windows.Forms.Label deviceTypeLabel;
		public System.Windows.Forms.CheckBox includedCheckBox;
		public System.Windows.Forms.Label colorBarRight;
		public System.Windows.Forms.Label bottomLine;
	}
}
