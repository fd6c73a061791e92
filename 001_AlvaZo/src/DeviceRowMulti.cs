/*
 * Draws one device as a row. The constructor turns the item's numeric type into a label, and load
 * or Update copy its id text, colour and battery image onto the controls. Ticking View or
 * double-clicking goes through handleCheckChanges, which recolours the row, sets selected and
 * copies the selection, index and guid into static fields on LiveMultiViewPanel. CompareTo orders
 * rows by the id label's text and colour via UIHelper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo {
	internal partial class DeviceRowMulti : UserControl, IComparable {
		internal string guid;

		internal int index = 0;
		internal bool selected = false;

		internal DeviceListViewItem listViewItem;

		internal DeviceRowMulti(DeviceListViewItem listViewItemIn) {
			InitializeComponent();

			this.listViewItem = listViewItemIn;
			this.guid = listViewItem.guid;
			// Type codes without a branch here, such as 2 or 6, keep the designer's default text
			// "WVSM2".
			if (listViewItem.type == 0) {
				deviceTypeLabel.Text = "WVSM";
			} else if (listViewItem.type == 1) {
				deviceTypeLabel.Text = "WiCap";
			} else if (listViewItem.type == 5) {
				deviceTypeLabel.Text = "WVSM2";
			} else if (listViewItem.type == 3) {
				deviceTypeLabel.Text = "ACCS";
			} else if (listViewItem.type == 4) {
				deviceTypeLabel.Text = "HMAPS";
			} else if (listViewItem.type == 7) {
				deviceTypeLabel.Text = "Anteros";

			} else if (listViewItem.type == 8) {
				deviceTypeLabel.Text = "Echo XT";
			}
		}

		//Inherited methods
		private void DeviceRowMulti_Load(object sender, EventArgs e) {
			//Called once
			deviceIdLabel.Text = listViewItem.text1;
			deviceIdLabel.ForeColor = listViewItem.color1;
			colorBarLeft.BackColor = listViewItem.color1;
			colorBarRight.BackColor = listViewItem.color1;
			batteryPictureBox.Image = listViewItem.image;
		}

		/// <summary>
		/// Only the text, colour and image are refreshed; guid and the type label keep the values
		/// set in the constructor.
		/// </summary>
		internal void Update(DeviceListViewItem listViewItemIn) {
			//Called when update available
			listViewItem = listViewItemIn;
			deviceIdLabel.Text = listViewItem.text1;
			deviceIdLabel.ForeColor = listViewItem.color1;
			colorBarLeft.BackColor = listViewItem.color1;
			colorBarRight.BackColor = listViewItem.color1;
			batteryPictureBox.Image = listViewItem.image;
		}

		//Methods
		internal void ChangeBackColorToGray(bool updateCheck) {
			// With updateCheck false only the colours change, so selected and the check box are
			// left as they were.
			if(updateCheck) {
				selected = true;
				includedCheckBox.Checked = true;
			}
			this.BackColor = Color.FromArgb(50, 50, 50);
			bottomLine.BackColor = Color.FromArgb(75, 75, 75);
		}

		internal void ChangeBackColorToSelected() {
			this.BackColor = Color.FromArgb(55, 76, 71);
			bottomLine.BackColor = Color.FromArgb(25, 25, 25);
		}

		internal void ChangeBackColorToBlack(bool updateCheck) {
			if(updateCheck) {
				selected = false;
				includedCheckBox.Checked = false;
			}			
			this.BackColor = Color.Black;
			bottomLine.BackColor = Color.FromArgb(75, 75, 75);
		}

		private void triggerClick(object sender, EventArgs e) {
		}

		private void includedCheckBox_CheckedChanged(object sender, EventArgs e) {
			handleCheckChanges(includedCheckBox.Checked);
		
		}

		private void handleDoubleClick(object sender, EventArgs e) {
			handleCheckChanges(!includedCheckBox.Checked);
		
		}

		/// <summary>
		/// Setting includedCheckBox.Checked in the colour methods raises CheckedChanged when the
		/// value changes, so this method can run again with the same argument before returning.
		/// </summary>
		private void handleCheckChanges(bool isChecked) {
			if(isChecked) {
				this.ChangeBackColorToGray(true);
				LiveMultiViewPanel.deviceChecked = this.selected;
				LiveMultiViewPanel.deviceIndex = this.index;
				LiveMultiViewPanel.deviceGuid = this.guid;
				// The flag is raised only after deviceChecked, deviceIndex and deviceGuid have
				// been written for this row.
				LiveMultiViewPanel.triggerClickMethod = true;
			} else {
				this.ChangeBackColorToBlack(true);
				LiveMultiViewPanel.deviceChecked = this.selected;
				LiveMultiViewPanel.deviceIndex = this.index;
				LiveMultiViewPanel.deviceGuid = this.guid;
				LiveMultiViewPanel.triggerClickMethod = true;
			}
		
		}

		public int CompareTo(object obj) {
			// A null argument passes the cast and yields -1, so rows sort before nulls; an object
			// of another type makes the cast throw.
			DeviceRowMulti row = (DeviceRowMulti)obj;
			
			if (this == null && row == null) {
				return 0;
			} else if (this == null) {
				return 1;
			} else if (row == null) {
				return -1;
			} else if (this == row) {
				return 0;
			} else {
				//Sort order editable in UIHelper method
				return UIHelper.UpdateObjectSortOrdering(this.deviceIdLabel.Text, this.deviceIdLabel.ForeColor, row.deviceIdLabel.Text,row.deviceIdLabel.ForeColor);
			}
		}


		

	}
}
