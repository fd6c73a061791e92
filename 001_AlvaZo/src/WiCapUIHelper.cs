using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AlvaZo
{
	/// <summary>
	/// A pseudo data point type for historical data that can also represent invalid data.
	/// </summary>
	internal class WiCapHistoricalDataPoint
	{
		/// <summary>
		/// WiCap SPO2 value.
		/// </summary>
		internal UInt32 spo2;

		/// <summary>
		/// WiCap pulse rate value.
		/// </summary>
		internal UInt32 pr;

		/// <summary>
		/// WiCap etCO2 value.
		/// </summary>
		internal UInt32 etco2;

		/// <summary>
		/// WiCap FiCO2 value.
		/// </summary>
		internal UInt32 fico2;

		/// <summary>
		/// WiCap respiration rate value.
		/// </summary>
		internal UInt32 resp;

		/// <summary>
		/// Data sample number. Can be used to sort early and late points in history.
		/// </summary>
		internal UInt32 dsn;

		/// <summary>
		/// Valid flags for the SPO2 value.
		/// </summary>
		internal UInt32 spo2Valid;

		/// <summary>
		/// Valid flags for the pulse rate value.
		/// </summary>
		internal UInt32 prValid;

		/// <summary>
		/// Valid flags for the etCO2 value.
		/// </summary>
		internal UInt32 etco2Valid;

		/// <summary>
		/// Valid flags for the FiCO2 value.
		/// </summary>
		internal UInt32 fico2Valid;

		/// <summary>
		/// Valid flags for the respiration rate value.
		/// </summary>
		internal UInt32 respValid;

		/// <summary>
		/// Indicates that this data point is complete invalid and should be displayed accordingly.
		/// </summary>
		internal bool isInvalid;

		/// <summary>
		/// Constructor for invalid data point. This should be a dummy data point that indicates no vitals used for drawing space in historical data reviews.
		/// </summary>
		/// <param name="dsnIn">Data sample number that this data point was stored in flash memory.</param>
		/// <param name="isInvalidIn">Whether or not this record was stored as an invalid record indicator.</param>
		internal WiCapHistoricalDataPoint(UInt32 dsnIn, bool isInvalidIn)
		{
			// Only dsn and isInvalid are set; every value and valid flag stays 0.
			dsn = dsnIn;
			isInvalid = isInvalidIn;
		}

		/// <summary>
		/// Constructor with value parameters specified.
		/// </summary>
		/// <param name="dsnIn">Data sample number that this data point was stored in flash memory.</param>
		/// <param name="spo2In">Pulse oximetry value.</param>
		/// <param name="prIn">Pulse rate in beats per minute.</param>
		/// <param name="etco2In">End tidal co2.</param>
		/// <param name="fico2In">Final intake time co2.</param>
		/// <param name="respIn">Exhaled time co2.</param>
		/// <param name="spo2ValidIn">Whether the spo2 value is valid. Tri-state value. Same mechanism for other validity fields.</param>
		/// <param name="prValidIn">Whether the pulse rate is valid.</param>
		/// <param name="etco2ValidIn">Whether the etco2 value is valid.</param>
		/// <param name="fico2ValidIn">Whether the fico2 value is valid.</param>
		/// <param name="respValidIn">Whether the respiration value is valid.</param>
		internal WiCapHistoricalDataPoint(UInt32 dsnIn, UInt32 spo2In, UInt32 prIn, UInt32 etco2In, UInt32 fico2In, UInt32 respIn,
			UInt32 spo2ValidIn, UInt32 prValidIn, UInt32 etco2ValidIn, UInt32 fico2ValidIn, UInt32 respValidIn)
		{
			dsn = dsnIn;
			spo2 = spo2In;
			pr = prIn;
			resp = respIn;
			etco2 = etco2In;
			fico2 = fico2In;
			spo2Valid = spo2ValidIn;
			prValid = prValidIn;
			etco2Valid = etco2ValidIn;
			fico2Valid = fico2ValidIn;
			respValid = respValidIn;

			// A point built from values is never marked invalid, even when every valid flag is 0.
			isInvalid = false;
		}
	}

	/// <summary>
	/// Static helpers that copy WiCapDevice state into WinForms controls. They keep no state of
	/// their own, and as with any WinForms control update, they must run on the UI thread.
	/// </summary>
	internal static class WiCapUIHelper
	{
		/// <summary>
		/// Array index for specifying the array of snapshot indices to draw special trend lines for.
		/// </summary>
		internal const byte SNAPSHOT_ARRAY = (byte) 0;

		/// <summary>
		/// Array index for specifying the array of continue indices to draw special trend lines for.
		/// </summary>
		internal const byte CONTINUE_ARRAY = (byte) 1;
		
		/// <summary>
		/// Function to setup WiCapDevice vitals UI labels.
		/// </summary>
		/// <param name="wicapIn">The WiCapDevice that has the vitals</param>
		/// <param name="spo2Label">SPO2 value Label</param>
		/// <param name="pulseRateLabel">Pulse rate value Label</param>
		/// <param name="etco2Label">etCO2 value Label</param>
		/// <param name="respirationLabel">Respiration value Label</param>
		/// <param name="fico2Label">FiCO2 value Label</param>
		internal static void DisplayWiCapVitals(WiCapDevice wicapIn, Label spo2Label, Label pulseRateLabel, Label etco2Label, Label respirationLabel, Label fico2Label)
		{
			// Each label is set independently of the others, so the order of these calls does not
			// affect the result.
			DisplaySpo2(wicapIn, spo2Label);
			DisplayPulseRate(wicapIn, pulseRateLabel);
			DisplayEtco2(wicapIn, etco2Label);
			DisplayRespiration(wicapIn, respirationLabel);
			DisplayFico2(wicapIn, fico2Label);
		}

		/// <summary>
		/// Sets up the spo2 label.
		/// </summary>
		/// <param name="wicapIn">The WiCap device that has data for the label.</param>
		/// <param name="spo2Label">The label.</param>
		internal static void DisplaySpo2(WiCapDevice wicapIn, Label spo2Label)
		{
			// show spo2 properly based on if we have a finger, signal, or the calculated
			// value is out of range.
			Color displayColor = Color.Yellow;
			// Status bit 64, status bit 16, an SPO2 above 100, or a pod warning blanks the value.
			// The invalid-data branch below gives the same yellow dashes.
			if (
					((wicapIn.xpodStatus & 64) == 64) ||
					((wicapIn.xpodStatus & 16) == 16) ||
					(wicapIn.spo2 > 100)
				|| (wicapIn.xpodWarning == (uint)Xpod.XpodWarning.TRUE))
			{
				displayColor = Color.Yellow;
				spo2Label.Text = "---";
			}
			else if (wicapIn.xpodDataValid == (uint)Xpod.XpodDataValid.XPOD_DATA_INVALID)
			{
				displayColor = Color.Yellow;
				spo2Label.Text = "---";
			}
			else
			{
				displayColor = Color.Lime;
				// Limits are inclusive, and the red check runs after the yellow one, so red wins.
				// Example: with low yellow 90 and low red 85, a value of 88 is yellow and 85 is
				// red.
				if (wicapIn.spo2 <= wicapIn.globalSpo2LowYellow || wicapIn.spo2 >= wicapIn.globalSpo2HighYellow)
				{
					displayColor = Color.Yellow;
				}
				if (wicapIn.spo2 <= wicapIn.globalSpo2LowRed || wicapIn.spo2 >= wicapIn.globalSpo2HighRed)
				{
					displayColor = Color.Red;
				}
				spo2Label.Text = String.Format("{0}", wicapIn.spo2);
			}

			// A timed-out device is always gray, even though the text above was still updated.
			spo2Label.ForeColor = wicapIn.timedOut ? Color.Gray : displayColor;
		}

		/// <summary>
		/// Sets up the pulse rate label
		/// </summary>
		/// <param name="wicapIn">The WiCap device that has data for the label.</param>
		/// <param name="pulseRateLabel">The label.</param>
		internal static void DisplayPulseRate(WiCapDevice wicapIn, Label pulseRateLabel)
		{
			// show pr properly based on if we have a finger, signal, or the calculated
			// value is out of range.
			Color displayColor = Color.Yellow;
			// A pulse rate of 255 is blanked the way an SPO2 above 100 is; the other rules match
			// DisplaySpo2.
			if (
					((wicapIn.xpodStatus & 64) == 64) ||
					((wicapIn.xpodStatus & 16) == 16) ||
					(wicapIn.pulseRate == 255)
				|| (wicapIn.xpodWarning == (uint)Xpod.XpodWarning.TRUE))
			{
				displayColor = Color.Yellow;
				pulseRateLabel.Text = "---";
			}
			else if (wicapIn.xpodDataValid == (uint)Xpod.XpodDataValid.XPOD_DATA_INVALID)
			{
				displayColor = Color.Yellow;
				pulseRateLabel.Text = "---";
			}
			else
			{
				displayColor = Color.Lime;
				if (wicapIn.pulseRate <= wicapIn.globalPrLowYellow || wicapIn.pulseRate >= wicapIn.globalPrHighYellow)
				{
					displayColor = Color.Yellow;
				}
				if (wicapIn.pulseRate <= wicapIn.globalPrLowRed || wicapIn.pulseRate >= wicapIn.globalPrHighRed)
				{
					displayColor = Color.Red;
				}
				pulseRateLabel.Text = String.Format("{0}", wicapIn.pulseRate);
			}

			pulseRateLabel.ForeColor = wicapIn.timedOut ? Color.Gray : displayColor;
		}

		/// <summary>
		/// Sets the etco2 label up.
		/// </summary>
		/// <param name="wicapIn">The WiCap device that has data for the label.</param>
		/// <param name="etco2Label">The label</param>
		internal static void DisplayEtco2(WiCapDevice wicapIn, Label etco2Label)
		{
			// show etco2 properly based on if we have a signal, or the calculated
			// value is out of range.
			Color displayColor = Color.Yellow;
			// Any CO2 status other than Ok blanks the value, as does an etCO2 of 255.
			if (
				(wicapIn.etco2 == 255) ||
				(wicapIn.co2Warning == (uint)Xpod.XpodWarning.TRUE) ||
				(wicapIn.co2Status != (uint)Co2.Co2Status.Ok)
				)
			{
				displayColor = Color.Yellow;
				etco2Label.Text = "---";
			}
			else
			{
				displayColor = Color.Lime;
				if (wicapIn.etco2 <= wicapIn.globalCo2LowYellow || wicapIn.etco2 >= wicapIn.globalCo2HighYellow)
				{
					displayColor = Color.Yellow;
				}
				if (wicapIn.etco2 <= wicapIn.globalCo2LowRed || wicapIn.etco2 >= wicapIn.globalCo2HighRed)
				{
					displayColor = Color.Red;
				}
				etco2Label.Text = String.Format("{0}", wicapIn.etco2);
			}

			etco2Label.ForeColor = wicapIn.timedOut ? Color.Gray : displayColor;
		}

		/// <summary>
		/// Sets up the respiration label.
		/// </summary>
		/// <param name="wicapIn">The WiCap device that has data for the label.</param>
		/// <param name="respirationLabel">The label</param>
		internal static void DisplayRespiration(WiCapDevice wicapIn, Label respirationLabel)
		{
			// show respiration properly based on if we have a signal, or the calculated
			// value is out of range.
			Color displayColor = Color.Yellow;
			// Same blanking rules as etCO2, applied to a respiration value of 255.
			if (
				(wicapIn.respiration == 255) ||
				(wicapIn.co2Warning == (uint)Xpod.XpodWarning.TRUE) ||
				(wicapIn.co2Status != (uint)Co2.Co2Status.Ok)
				)
			{
				displayColor = Color.Yellow;
				respirationLabel.Text = "---";
			}
			else
			{
				displayColor = Color.Lime;
				if (wicapIn.respiration <= wicapIn.globalRrLowYellow || wicapIn.respiration >= wicapIn.globalRrHighYellow)
				{
					displayColor = Color.Yellow;
				}
				if (wicapIn.respiration <= wicapIn.globalRrLowRed || wicapIn.respiration >= wicapIn.globalRrHighRed)
				{
					displayColor = Color.Red;
				}
				respirationLabel.Text = String.Format("{0}", wicapIn.respiration);
			}

			respirationLabel.ForeColor = wicapIn.timedOut ? Color.Gray : displayColor;
		}

		/// <summary>
		/// Sets up the fico2 label.
		/// </summary>
		/// <param name="wicapIn">The WiCap device that has data for the label.</param>
		/// <param name="fico2Label">The label</param>
		internal static void DisplayFico2(WiCapDevice wicapIn, Label fico2Label)
		{
			// show fico2 properly based on if we have a signal, or the calculated
			// value is out of range.
			Color displayColor = Color.Yellow;
			if (
				(wicapIn.fico2 == 255) ||
				(wicapIn.co2Warning == (uint)Xpod.XpodWarning.TRUE) ||
				(wicapIn.co2Status != (uint)Co2.Co2Status.Ok)
				)
			{
				displayColor = Color.Yellow;
				fico2Label.Text = "---";
			}
			else
			{
				displayColor = Color.Lime;
				// FiCO2 has only upper limits, so low values always stay lime.
				if (wicapIn.fico2 >= wicapIn.globalFico2HighYellow)
				{
					displayColor = Color.Yellow;
				}
				if (wicapIn.fico2 >= wicapIn.globalFico2HighRed)
				{
					displayColor = Color.Red;
				}
				fico2Label.Text = String.Format("{0}", wicapIn.fico2);
			}

			fico2Label.ForeColor = wicapIn.timedOut ? Color.Gray : displayColor;
		}

		/// <summary>
		/// Updates the buttons in the WiCap container.
		/// </summary>
		/// <param name="wicapIn">WiCapDevice to use the state of.</param>
		/// <param name="wicapFindButton">find Button object.</param>
		/// <param name="wicapScreenCalibrateButton">screen calibrate Button object.</param>
		/// <param name="wicapResetPasswordsButton">passwords reset Button object.</param>
		/// <param name="viewSnapshotsbutton">snapshots Button object</param>
		/// <param name="editButton">edit name Button object.</param>
		/// <param name="doneButton">done Button object.</param>
		/// <param name="enableUploadButton">upload enable Button object.</param>
		/// <param name="viewNotesButton">upload text notes Button object.</param>
		/// <param name="viewImagesButton">upload images Button object.</param>
		/// <param name="serverInfoLabel">Server info label</param>
		/// <param name="serverStatusLabel">Server status label.</param>
		internal static void UpdateButtons(WiCapDevice wicapIn,
											Button wicapFindButton,
											Button wicapScreenCalibrateButton,
											Button wicapResetPasswordsButton,
											Button viewSnapshotsbutton,
											Button editButton,
											Button doneButton,
											Button enableUploadButton,
											Button viewNotesButton,
											Button viewImagesButton,
											Label serverInfoLabel,
											Label serverStatusLabel
											)
		{
			// Announce button
			UpdateFindButton(wicapFindButton, wicapIn.findReceived, wicapIn.deviceInputSource.isLocal, wicapIn.timedOut);

			// Screen calibrate button.
			UpdateCalibrateButton(wicapScreenCalibrateButton, wicapIn.forceTouchScreenCalibrateReceived, wicapIn.deviceInputSource.isLocal, wicapIn.timedOut, ref wicapIn.showCalibrateAlert, wicapIn.friendlyId);

			// Reset password button.
			UpdatePasswordsButton(wicapResetPasswordsButton, wicapIn.resetPasswordsReceived, wicapIn.deviceInputSource.isLocal, wicapIn.timedOut, ref wicapIn.showPasswordsAlert, wicapIn.friendlyId);			

			// Snapshots button.
			UpdateSnapshotsButton(wicapIn, viewSnapshotsbutton);

			// Edit button.
			UIHelper.UpdateEditButton(wicapIn, editButton, serverInfoLabel);

			// Done button.
			UIHelper.UpdateDoneButton(wicapIn.timedOut, doneButton);

			// Upload enable button.
			UIHelper.UpdateEnableUploadButton(wicapIn.deviceInputSource.isLocal, wicapIn.tcpClientConnection.uploadDataEnabled, enableUploadButton, serverStatusLabel);

			// Notes button.
			UIHelper.UpdateNotesButton(wicapIn.tcpClientConnection.uploadNoteStatus, viewNotesButton);

			// Images button.
			UIHelper.UpdateViewImagesButton(wicapIn.tcpClientConnection.uploadImageStatus, viewImagesButton);
		}

		/// <summary>
		/// Sets the look of the find button.
		/// </summary>
		/// <param name="wicapFindButton">The find button.</param>
		/// <param name="findReceived">If the find command has been received.</param>
		/// <param name="isLocal">If the WiCap is connected locally.</param>
		/// <param name="timedOut">If the WiCap is currently timed out.</param>
		internal static void UpdateFindButton(Button wicapFindButton, bool findReceived, bool isLocal, bool timedOut)
		{
			// All three must hold. A remote or timed-out device always gets the dark, disabled
			// button.
			if (findReceived && isLocal && !timedOut)
			{
				wicapFindButton.BackgroundImage = Properties.Resources.find_32;
				wicapFindButton.Enabled = true;
			}
			else
			{
				wicapFindButton.BackgroundImage = Properties.Resources.find_dark_32;
				wicapFindButton.Enabled = false;
			}
		}

		/// <summary>
		/// Sets the look of the screen calibrate button and notifies the user if calibration has started.
		/// </summary>
		/// <param name="wicapScreenCalibrateButton">The screen calibration button.</param>
		/// <param name="forceTouchScreenCalibrateReceived">If the screen calibration command has been received.</param>
		/// <param name="isLocal">If the WiCap is connected locally.</param>
		/// <param name="timedOut">If the WiCap is currently timed out.</param>
		/// <param name="showAlert">Whether or not the alert should be shown.</param>
		/// <param name="deviceId">Device id byte array.</param>
		internal static void UpdateCalibrateButton(Button wicapScreenCalibrateButton, bool forceTouchScreenCalibrateReceived, bool isLocal, bool timedOut, ref bool showAlert, Byte[] deviceId)
		{
			if (forceTouchScreenCalibrateReceived && isLocal && !timedOut)
			{
				// Decoded only when the button is live. Encoding.GetString throws on a null array.
				String friendlyName = System.Text.Encoding.UTF8.GetString(deviceId);
				wicapScreenCalibrateButton.BackgroundImage = Properties.Resources.wicap_calibration_32;
				wicapScreenCalibrateButton.Enabled = true;
				// showAlert refers to the device's own flag and is cleared before the alert is
				// raised. Repeated refreshes therefore raise the alert once, until the flag is set
				// true again.
				if (showAlert)
				{
					showAlert = false;
					AlertManager.INSTANCE.AddAlert("Attention", "Please power cycle WiCap " + friendlyName + " to calibrate the touch screen.",
						"WiCap UI Helper screen calibration", AlertManager.NORMAL);
				}
			}
			else
			{
				wicapScreenCalibrateButton.BackgroundImage = Properties.Resources.wicap_calibration_dark_32;
				wicapScreenCalibrateButton.Enabled = false;
			}
		}

		/// <summary>
		/// Sets the look of the reset passwords button and notifies the user if passwords have been reset.
		/// </summary>
		/// <param name="wicapResetPasswordsButton">The reset passwords button.</param>
		/// <param name="resetPasswordsReceived">If the reset passwords command has been received.</param>
		/// <param name="isLocal">If the WiCap is connected locally.</param>
		/// <param name="timedOut">If the WiCap is currently timed out.</param>
		/// <param name="showAlert">Whether or not the alert should be shown.</param>
		/// <param name="deviceId">Device id byte array.</param>
		internal static void UpdatePasswordsButton(Button wicapResetPasswordsButton, bool resetPasswordsReceived, bool isLocal, bool timedOut, ref bool showAlert, Byte[] deviceId)
		{
			if (resetPasswordsReceived && isLocal && !timedOut)
			{
				String friendlyName = System.Text.Encoding.UTF8.GetString(deviceId);
				wicapResetPasswordsButton.BackgroundImage = Properties.Resources.reset_passwords_32;
				wicapResetPasswordsButton.Enabled = true;
				// Same one-shot rule as the calibration alert, using the device's password alert
				// flag.
				if (showAlert)
				{
					showAlert = false;
					AlertManager.INSTANCE.AddAlert("Attention", "Admin Passwords on WiCap " + friendlyName + " are now: 0000", 
						"WiCap UI Helper reset passwords", AlertManager.NORMAL);
				}
			}
			else
			{
				wicapResetPasswordsButton.BackgroundImage = Properties.Resources.reset_password_dark_32;
				wicapResetPasswordsButton.Enabled = false;
			}
		}

		/// <summary>
		/// Updates the snapshot button to the brighter version if WiCap has at least one snapshot and is not currently waiting for snapshots.
		/// </summary>
		/// <param name="wicapIn">The WiCap device that the button is associated with.</param>
		/// <param name="viewSnapshotsButton">The UI button corresponding to the button.</param>
		internal static void UpdateSnapshotsButton(WiCapDevice wicapIn, Button viewSnapshotsButton)
		{
			// Enabled only when there are snapshots and the count matches oldSnapshotCount. While
			// the two differ, the button stays dark.
			if (wicapIn.snapshotCount > 0 && wicapIn.oldSnapshotCount == wicapIn.snapshotCount)
			{
				// Need some images.
				viewSnapshotsButton.BackgroundImage = Properties.Resources.snap_image_32;
				viewSnapshotsButton.Enabled = true;
			}
			else
			{
				viewSnapshotsButton.BackgroundImage = Properties.Resources.snap_image_dark_32;
				viewSnapshotsButton.Enabled = false;
			}
		}

		/// <summary>
		/// Displays the print dialog.
		/// </summary>
		/// <param name="liveIn">Whether the data comes from a live WiCap.</param>
		/// <param name="dataFilePath">Path of the data file to print.</param>
		/// <param name="patId">Patient id.</param>
		/// <param name="first">Patient first name.</param>
		/// <param name="middle">Patient middle name.</param>
		/// <param name="last">Patient last name.</param>
		/// <param name="time">Time in seconds since the Unix start time.</param>
		internal static void PrintButtonClicked(bool liveIn, String dataFilePath, String patId, String first, String middle, String last, long time)
		{
			WiCapPrintDialog printDialog = new WiCapPrintDialog(liveIn, dataFilePath, patId, first, middle, last, time);
			printDialog.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// after the modal call returns.
			printDialog.Dispose();
		}

		/// <summary>
		/// Function for calling the print from a live WiCap.
		/// </summary>
		/// <param name="wicapIn"></param>
		internal static void LivePrintButtonClicked(WiCapDevice wicapIn, int waveformOffset)
		{
			// The file name is decoded with the system default code page, while the patient id
			// below is read as UTF-8.
			String fileName = System.Text.Encoding.Default.GetString(wicapIn.uniqueInstanceId);
			String filePath = Program.COMMON_CLIENT_DATA_PATH + String.Format("{0}.dat", fileName);

			String patId = "";

			// GetString throws on a null array. That case, or any other decoding failure, leaves
			// an empty patient id.
			try
			{
				patId = System.Text.Encoding.UTF8.GetString(wicapIn.patientId);
			}
			catch
			{
				patId = String.Empty;
			}

			String first = wicapIn.tcpClientConnection.getPatientInfo.firstName;
			String middle = wicapIn.tcpClientConnection.getPatientInfo.middleName;
			String last = wicapIn.tcpClientConnection.getPatientInfo.lastName;
			// Whole seconds since Helper's Unix start time. The int cast drops the fraction, so
			// 12.9 seconds becomes 12, and the value is widened back to long for the call.
			int time = (int)(DateTime.Now - Helper.GetUnixStartTime()).TotalSeconds;

			PrintButtonClicked(true, filePath, patId, first, middle, last, time);
		}

		/// <summary>
		/// A button press event for when view snapshots button is pushed.
		/// </summary>
		/// <param name="wicapIn">The WiCapDevice object that the button press is associated with.</param>
		internal static void ViewSnapshotsButtonClicked(WiCapDevice wicapIn)
		{
			WiCapSnapshotDialog snapshotDialog = new WiCapSnapshotDialog();
			snapshotDialog.wicapDevice = wicapIn;
			snapshotDialog.ShowDialog();
			// Disposed after the modal call returns, for the same reason as the print dialog.
			snapshotDialog.Dispose();
		}

		/// <summary>
		/// Called when the find button is pushed.
		/// </summary>
		/// <param name="wicapIn">The WiCap device that the button is associated with.</param>
		internal static void FindButtonClicked(WiCapDevice wicapIn, Button wicapFindButton)
		{
			// The flag is cleared before sending, so a reply that sets it again during SendCommand
			// is not overwritten. The button is darkened at once instead of waiting for the next
			// UpdateButtons.
			wicapIn.findReceived = false;
			wicapIn.SendCommand(WiCapDevice.FIND_WICAP, null);
			wicapFindButton.BackgroundImage = Properties.Resources.find_dark_32;
			wicapFindButton.Enabled = false;
		}

		/// <summary>
		/// Called when the force screen calibration button is pushed.
		/// </summary>
		/// <param name="wicapIn">The WiCap device that the button is associated with.</param>
		internal static void ScreenCalibrateButtonClicked(WiCapDevice wicapIn, Button wicapScreenCalibrateButton)
		{
			// Same order as FindButtonClicked: clear the flag, send, then darken the button.
			wicapIn.forceTouchScreenCalibrateReceived = false;
			wicapIn.SendCommand(WiCapDevice.FORCE_TOUCH_SCREEN_CALIBRATION, null);
			wicapScreenCalibrateButton.BackgroundImage = Properties.Resources.wicap_calibration_dark_32;
			wicapScreenCalibrateButton.Enabled = false;
		}

		/// <summary>
		/// Called when the reset passwords button is pushed.
		/// </summary>
		/// <param name="wicapIn">The WiCap device that the button is associated with.</param>
		internal static void PasswordResetButtonClicked(WiCapDevice wicapIn, Button wicapResetPasswordsButton)
		{
			// Same order as FindButtonClicked: clear the flag, send, then darken the button.
			wicapIn.resetPasswordsReceived = false;
			wicapIn.SendCommand(WiCapDevice.RESET_ADMIN_PASSWORD, null);
			wicapResetPasswordsButton.BackgroundImage = Properties.Resources.reset_password_dark_32;
			wicapResetPasswordsButton.Enabled = false;
		}

		/// <summary>
		/// Updates the trends for a WiCap device.
		/// </summary>
		/// <param name="wicapIn">The WiCap device having the trends.</param>
		/// <param name="trendSamples">Number that keeps track of updated trend samples.</param>
		/// <param name="spo2Arrow">SPO2 trend arrow.</param>
		/// <param name="prArrow">Pulse rate trend arrow</param>
		/// <param name="etco2Arrow">EtCO2 trend arrow.</param>
		/// <param name="respArrow">Respiration trend arrow.</param>
		/// <param name="leftTime">Left trend time label.</param>
		/// <param name="rightTime">Right trend time label.</param>
		/// <param name="trendScrollBarOffset">Offset from the trend scroll bar.</param>
		/// <param name="isHistorical">Whether or not the trend is for a WiCap with historical data.</param>
		internal static void UpdateTrends(WiCapDevice wicapIn, ref Int32 trendSamples, PictureBox spo2Arrow, PictureBox prArrow, PictureBox etco2Arrow, PictureBox respArrow, Label leftTime, Label rightTime, Int32 trendScrollBarOffset, bool isHistorical)
		{
			// Only the SPO2 list length is checked, but the other three lists are indexed with the
			// same offset, so they must be at least as long. With fewer than two points the method
			// returns before touching anything, including trendSamples and the time labels.
			if (wicapIn == null || wicapIn.spo2Trends.trendList.Count < 2)
			{
				return;
			}

			// Every displayBuffer must hold at least this many slots, because the loop writes one
			// slot per iteration.
			Int32 numTrendSamples = 80;
			if (numTrendSamples < 0x02) //NOTE: 2 samples is the minimum for getting an average
			{
				numTrendSamples = 0x02;
			}//if
			if (numTrendSamples > 80)
			{
				numTrendSamples = 80;
			}//if

			// Get the offset based on where we're scrolled.
			Int32 sourceLowerTrendOffset = trendScrollBarOffset;
			// Counts only the slots reached by the backward walk. UpdateTrend receives it as the
			// number of usable samples.
			trendSamples = 0;
			// Fills displayBuffer from slot 0 while walking the source back from the scroll
			// offset, so slot i holds trendList[offset - i]. Example: offset 30 with 100 points
			// fills slots 0 to 30 from points 30 down to 0, stops at i = 31, and leaves
			// trendSamples at 31. Slots 31 onward keep what an earlier call left there.
			for (int i = 0; i < numTrendSamples; i++)
			{
				if (sourceLowerTrendOffset < 0)
				{
					break;
				}

				// Because continue skips the decrement below, an offset at or past the end of the
				// list never moves back into range. Every remaining slot is then blanked and
				// trendSamples stays 0. Example: offset 120 with 100 points blanks all 80 slots.
				if (sourceLowerTrendOffset >= wicapIn.spo2Trends.trendList.Count)
				{
					wicapIn.spo2Trends.displayBuffer[i] = new TrendPoint();
					wicapIn.prTrends.displayBuffer[i] = new TrendPoint();
					wicapIn.etco2Trends.displayBuffer[i] = new TrendPoint();
					wicapIn.respTrends.displayBuffer[i] = new TrendPoint();
					continue;
				}

				lock (wicapIn.trendLock)
				{
					// WiCapDevice has data, but we need to check if that data is valid for this particular spot in the trend.
					if (i < wicapIn.spo2Trends.trendList.Count && sourceLowerTrendOffset < wicapIn.spo2Trends.trendList.Count)
					{
						// This point is on a pseudo line
						/// this code block handles special rules for indices recorded where snapshot or continue was pressed.
						/// any index recorded for snapshot or continue gets a vertical line through the chart. therefore the
						/// index before and after also are recorded and marked in the trend data that they should have a
						/// vertical line next to it. however, the rule is that only indices that are NOT multiples of 30 should
						/// be able to get these lines. therefore we have to search back for the right index to use
						HandleSpecialTrendLines(wicapIn.snapshotData, wicapIn.spo2Trends, wicapIn.prTrends, wicapIn.etco2Trends, wicapIn.respTrends, WiCapUIHelper.SNAPSHOT_ARRAY);
						HandleSpecialTrendLines(wicapIn.continueData, wicapIn.spo2Trends, wicapIn.prTrends, wicapIn.etco2Trends, wicapIn.respTrends, WiCapUIHelper.CONTINUE_ARRAY);
						
						// The special-line flags are set on trendList just before these copies, so
						// any flag set on this pass is already on the source point when it is
						// copied. HandleSpecialTrendLines runs again for every slot, but it only
						// ever sets flags to 1, so repeating it gives the same result.
						wicapIn.spo2Trends.displayBuffer[i] = new TrendPoint(wicapIn.spo2Trends.trendList[sourceLowerTrendOffset]);
						wicapIn.prTrends.displayBuffer[i] = new TrendPoint(wicapIn.prTrends.trendList[sourceLowerTrendOffset]);
						wicapIn.etco2Trends.displayBuffer[i] = new TrendPoint(wicapIn.etco2Trends.trendList[sourceLowerTrendOffset]);
						wicapIn.respTrends.displayBuffer[i] = new TrendPoint(wicapIn.respTrends.trendList[sourceLowerTrendOffset]);
					}
					else
					{
						wicapIn.spo2Trends.displayBuffer[i] = new TrendPoint();
						wicapIn.prTrends.displayBuffer[i] = new TrendPoint();
						wicapIn.etco2Trends.displayBuffer[i] = new TrendPoint();
						wicapIn.respTrends.displayBuffer[i] = new TrendPoint();
					}
				}

				sourceLowerTrendOffset--;
				trendSamples++;
			}

			UIHelper.UpdateTrend(wicapIn.spo2Trends, spo2Arrow, trendSamples);
			UIHelper.UpdateTrend(wicapIn.prTrends, prArrow, trendSamples);
			UIHelper.UpdateTrend(wicapIn.etco2Trends, etco2Arrow, trendSamples);
			UIHelper.UpdateTrend(wicapIn.respTrends, respArrow, trendSamples);

			UIHelper.UpdateTrendTimeLabels(wicapIn.dsn,trendScrollBarOffset,leftTime,rightTime, isHistorical);
		}

		/// <summary>
		/// UI function to update charts for a WiCap device.
		/// </summary>
		/// <param name="wicapIn">The WiCap device that has chart data.</param>
		/// <param name="spo2Chart">The SPO2 chart.</param>
		/// <param name="prChart">The pulse rate chart.</param>
		/// <param name="etco2Chart">The etCO2 chart.</param>
		/// <param name="respChart">The respiration chart.</param>
		internal static void UpdateCharts(WiCapDevice wicapIn, System.Windows.Forms.DataVisualization.Charting.Chart spo2Chart, System.Windows.Forms.DataVisualization.Charting.Chart prChart, System.Windows.Forms.DataVisualization.Charting.Chart etco2Chart, System.Windows.Forms.DataVisualization.Charting.Chart respChart)
		{
			try
			{
				spo2Chart.Update();
				prChart.Update();
				etco2Chart.Update();
				respChart.Update();

				// Points and strip lines are cleared on every call and rebuilt from the buffers,
				// so nothing from the previous draw carries over.
				spo2Chart.Series["Trend"].Points.Clear();
				prChart.Series["Trend"].Points.Clear();
				etco2Chart.Series["Trend"].Points.Clear();
				respChart.Series["Trend"].Points.Clear();

				spo2Chart.ChartAreas["Trend"].AxisX.StripLines.Clear();
				prChart.ChartAreas["Trend"].AxisX.StripLines.Clear();
				etco2Chart.ChartAreas["Trend"].AxisX.StripLines.Clear();
				respChart.ChartAreas["Trend"].AxisX.StripLines.Clear();

				// Plots every slot of displayBuffer, not only the trendSamples filled by
				// UpdateTrends. A point's x position is its buffer index.
				for (int i = 0; i < wicapIn.spo2Trends.displayBuffer.Length; i++)
				{
					// Add straight trend data.
					spo2Chart.Series["Trend"].Points.AddY(wicapIn.spo2Trends.displayBuffer[i].value);
					prChart.Series["Trend"].Points.AddY(wicapIn.prTrends.displayBuffer[i].value);
					etco2Chart.Series["Trend"].Points.AddY(wicapIn.etco2Trends.displayBuffer[i].value);
					respChart.Series["Trend"].Points.AddY(wicapIn.respTrends.displayBuffer[i].value);

					// Mark indices not valid.
					((spo2Chart.Series["Trend"].Points[(spo2Chart.Series["Trend"].Points.Count - 1)]).IsEmpty) = !Convert.ToBoolean(wicapIn.spo2Trends.displayBuffer[i].isValid);
					((prChart.Series["Trend"].Points[(prChart.Series["Trend"].Points.Count - 1)]).IsEmpty) = !Convert.ToBoolean(wicapIn.prTrends.displayBuffer[i].isValid);
					((etco2Chart.Series["Trend"].Points[(etco2Chart.Series["Trend"].Points.Count - 1)]).IsEmpty) = !Convert.ToBoolean(wicapIn.etco2Trends.displayBuffer[i].isValid);
					((respChart.Series["Trend"].Points[(respChart.Series["Trend"].Points.Count - 1)]).IsEmpty) = !Convert.ToBoolean(wicapIn.respTrends.displayBuffer[i].isValid);

					// Handle drawing blue lines for snapshot points
					if (wicapIn.spo2Trends.displayBuffer[i].hasSnapshotLine == (byte)0x01)
					{
						// Only the SPO2 buffer's flags are read, yet the strip goes on all four
						// charts. This relies on SetSpecialTrendLineValues flagging all four lists
						// alike, and the same StripLine object is shared by the four charts.
						StripLine sp = new StripLine();
						sp.StripWidth = 0.5;
						// With Interval left at 0, a single half-unit strip is drawn starting at
						// buffer slot i.
						sp.IntervalOffset = i;
						sp.BackColor = Color.Blue;
						spo2Chart.ChartAreas["Trend"].AxisX.StripLines.Add(sp);
						prChart.ChartAreas["Trend"].AxisX.StripLines.Add(sp);
						etco2Chart.ChartAreas["Trend"].AxisX.StripLines.Add(sp);
						respChart.ChartAreas["Trend"].AxisX.StripLines.Add(sp);
					}//if

					// Handle drawing green lines for continue points
					if (wicapIn.spo2Trends.displayBuffer[i].hasContinueLine == (byte)0x01)
					{
						// Same placement as the snapshot strip, in lime. A slot with both flags
						// gets both strips.
						StripLine sp = new StripLine();
						sp.StripWidth = 0.5;
						sp.IntervalOffset = i;
						sp.BackColor = Color.Lime;
						spo2Chart.ChartAreas["Trend"].AxisX.StripLines.Add(sp);
						prChart.ChartAreas["Trend"].AxisX.StripLines.Add(sp);
						etco2Chart.ChartAreas["Trend"].AxisX.StripLines.Add(sp);
						respChart.ChartAreas["Trend"].AxisX.StripLines.Add(sp);
					}//if
				}//for

				UIHelper.UpdateChartInterval(spo2Chart, true);
				UIHelper.UpdateChartInterval(prChart, false);
				UIHelper.UpdateChartInterval(etco2Chart, false);
				UIHelper.UpdateChartInterval(respChart, false);
			}//try
			catch
			{
				;
			}//catch
		}

		/// <summary>
		/// A function to handle updating special lines to be drawn on the trend charts.
		/// </summary>
		/// <param name="arrayIn">Array of trends lines to check through.</param>
		/// <param name="spo2TrendData">The WiCap's SPO2 data.</param>
		/// <param name="pulseRateTrendData">The WiCap's pulse rate data.</param>
		/// <param name="etco2TrendData">The WiCap's etCO2 data.</param>
		/// <param name="respirationTrendData">The WiCao's respiration data.</param>
		/// <param name="arrayType">The type of array these data points come from.</param>
		internal static void HandleSpecialTrendLines(UInt32[] arrayIn, TrendData spo2TrendData, TrendData pulseRateTrendData, TrendData etco2TrendData, TrendData respirationTrendData, byte arrayType)
		{
			// Each entry is a sample position. It is mapped to the nearer of its two 30-sample
			// steps, and the line flag goes on that step in all four trend lists.
			for (int ii = 0; ii < arrayIn.Length; ii++)
			{
				int currentPoint = (int)arrayIn[ii];
				int plusDif = 0; int upperIndex = 0;
				int minusDif = 0; int lowerIndex = 0;
				GetSpecialLineUpperLowerValues(currentPoint, ref upperIndex, ref lowerIndex, ref plusDif, ref minusDif);

				// Zero entries are skipped, so sample position 0 never produces a line.
				if (arrayIn[ii] != 0)
				{
					int appropriateDataPoint = -1;
					// A tie goes to the lower step. Example: for point 95 with rounded values 120
					// and 90, plusDif is 25 and minusDif is 5, so step 3 is used. For point 105
					// both difs are 15, and step 3 is used as well.
					if (plusDif < minusDif)
					{
						appropriateDataPoint = upperIndex;
					}
					else
					{
						appropriateDataPoint = lowerIndex;
					}

					// Steps outside the trend list are dropped without notice. Nothing here clears
					// a flag, so a marked step stays marked.
					if (appropriateDataPoint >= 0 && appropriateDataPoint < spo2TrendData.trendList.Count)
					{
						SetSpecialTrendLineValues(appropriateDataPoint, spo2TrendData, pulseRateTrendData, etco2TrendData, respirationTrendData, arrayType);
					}
				}
			}
		}

		/// <summary>
		/// A function to get the upper and lower values associated with the current point and determine the lowest byte offset from each modulo 30.
		/// </summary>
		/// <param name="currentPoint">The current data point.</param>
		/// <param name="upperIndex">The upper 30 tick point.</param>
		/// <param name="lowerIndex">The lower 30 tick point.</param>
		/// <param name="plusDif">Number of data points between the current point and the upper index.</param>
		/// <param name="minusDif">Number of data points between the current point and the lower index.</param>
		internal static void GetSpecialLineUpperLowerValues(int currentPoint, ref int upperIndex, ref int lowerIndex, ref int plusDif, ref int minusDif)
		{
			int upperValue = TrendData.RoundUp(currentPoint, 30);
			int lowerValue = TrendData.RoundDown(currentPoint, 30);

			plusDif = upperValue - currentPoint;
			minusDif = currentPoint - lowerValue;
			// The indices are the rounded values divided by 30, so they count whole 30-sample
			// steps rather than samples. Example: point 95 with rounded values 120 and 90 gives
			// upperIndex 4 and lowerIndex 3.
			upperIndex = upperValue / 30;
			lowerIndex = lowerValue / 30;
		}

		/// <summary>
		/// An update function for is snapshot and is continue special trend lines.
		/// </summary>
		/// <param name="index">The index to update with the feature.</param>
		/// <param name="spo2TrendData">WiCap SPO2 data.</param>
		/// <param name="pulseRateTrendData">WiCap pulse rate data.</param>
		/// <param name="etco2TrendData">WiCap etCO2 data.</param>
		/// <param name="respirationTrendData">WiCap respiration data.</param>
		/// <param name="arrayType">Indicates whether we're dealing with data in the snapshot or continue array.</param>
		internal static void SetSpecialTrendLineValues(int index, TrendData spo2TrendData, TrendData pulseRateTrendData, TrendData etco2TrendData, TrendData respirationTrendData, byte arrayType)
		{
			// Repeats the caller's range check so this can be called on its own. The other three
			// lists are indexed with the same value, so they must be at least as long as the SPO2
			// list.
			if (index < 0 || index >= spo2TrendData.trendList.Count)
			{
				return;
			}

			// An arrayType other than SNAPSHOT_ARRAY or CONTINUE_ARRAY changes nothing.
			switch (arrayType)
			{
				case WiCapUIHelper.SNAPSHOT_ARRAY:
					{
						spo2TrendData.trendList[index].hasSnapshotLine = (byte) 0x01;
						pulseRateTrendData.trendList[index].hasSnapshotLine = (byte)0x01;
						etco2TrendData.trendList[index].hasSnapshotLine = (byte)0x01;
						respirationTrendData.trendList[index].hasSnapshotLine = (byte)0x01;
					}//case
					break;
				case WiCapUIHelper.CONTINUE_ARRAY:
					{
						spo2TrendData.trendList[index].hasContinueLine = (byte)0x01;
						pulseRateTrendData.trendList[index].hasContinueLine = (byte)0x01;
						etco2TrendData.trendList[index].hasContinueLine = (byte)0x01;
						respirationTrendData.trendList[index].hasContinueLine = (byte)0x01;
					}//case
					break;
				default:
					{
						return;
					}//default
			}//switch
		}
	}
}
