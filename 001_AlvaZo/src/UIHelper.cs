/*
 * Static helpers that turn device, connection and settings state into button images, enabled
 * flags, label text and colours for the live and historical views. They also grade vital values
 * green, yellow or red, order device rows by those colours, and paint trend panels, waveform
 * panels, scale strips and chart series. Waveform drawing runs as a repeated cycle: elapsed time
 * decides how many samples to take, those samples move from a circular buffer through ScalePoint
 * into a shifting draw buffer or a PointF batch, and then only the affected chart or panel strip
 * is repainted. The caller owns all cycle state, such as read indexes, counters, cursors and
 * coordinate helpers, and passes it by reference. Sorting and button state also read the static
 * Program.SortMode and the TCPClient connection flag.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AlvaZo.Properties;
using Microsoft.Win32;

#endregion

namespace AlvaZo
{
    internal static class UIHelper
    {
        #region Constants

        /// <summary>
        /// The three sort modes are compared with Program.SortMode in UpdateObjectSortOrdering and
        /// DetermineSortModeButtonsHighlights. Each mode names the colour group that is placed
        /// first in the row order.
        /// </summary>
        internal const int GREEN_SORT_MODE = 0;
        internal const int YELLOW_SORT_MODE = 1;
        internal const int RED_SORT_MODE = 2;
        /// <summary>
        /// Pen codes for GetPen. BLUE gives the RGB (0, 85, 255) pen and GREEN gives lime. Any
        /// other code falls back to white and does not throw.
        /// </summary>
        internal const int BLUE = 0;
        internal const int GREEN = 1;
        /// <summary>
        /// Wave type codes select a branch in ScalePoint and UpdateWaveformPointsForDraw. In
        /// ScalePoint, ECG_WAVE scales only for the device type handled by WvsmUIHelper, and every
        /// other ECG case returns 0.
        /// </summary>
        internal const int ECG_WAVE = 0;
        internal const int CO2_WAVE = 1;
        internal const int PLETH_WAVE = 2;
        internal const int EEG_WAVE = 3;
        /// <summary>
        /// These values are both the switch keys in ScaleSingleCO2DataPoint and the numbers printed
        /// on mmHg labels. UpdateCO2ScaleLabel cycles through them as 50, 100, 150 and back to 50.
        /// </summary>
        internal const byte CO2_GRAPH_SCALE_50 = 50;
        internal const byte CO2_GRAPH_SCALE_100 = 100;
        internal const byte CO2_GRAPH_SCALE_150 = 150;
        /// <summary>
        /// Unit codes for GetCO2ScaleText. mmHg prints the scale value itself, while percent and
        /// kPa print a fixed text for each scale.
        /// </summary>
        internal const byte CO2_UNITS_MMHG = 0;
        internal const byte CO2_UNITS_PERCENT = 1;
        internal const byte CO2_UNITS_KPA = 2;
        internal const byte ENCRYPTION_LENGTH_MIN = 8;
        internal const byte ENCRYPTION_LENGTH_MAX = 16;
        internal const byte TCP_AUTHENTICATION_LENGTH_MIN = 8;
        internal const byte TCP_AUTHENTICATION_LENGTH_MAX = 16;
        internal const float DATAVIEW_SCALE_WEIGHT = 1435f;
        internal const float DATAVIEW_SCALE_HEIGHT = 1027f;
        internal const float MULTIVIEW_SCALE_WIDTH = 882f;
        internal const float MULTIVIEW_SCALE_HEIGHT = 485f;
        internal const float HISTVIEW_SCALE_WEIGHT = 1455f;
        internal const float HISTVIEW_SCALE_HEIGHT = 982f;

        /// <summary>
        /// GetVitalColor returns these colours for on-screen use. When isPrinted is set, yellow and
        /// green are swapped for the Printed variants, while red is the same in both modes.
        /// </summary>
        internal static readonly Color VitalRedColor = Color.Red;
        internal static readonly Color VitalYellowColor = Color.Yellow;
        internal static readonly Color PrintedYellowColor = Color.DarkGoldenrod;
        internal static readonly Color VitalGreenColor = Color.Lime;
        internal static readonly Color PrintedGreenColor = Color.Green;

        /// <summary>
        /// UpdateTabLabels uses the first colour as the active tab background and DarkGreen as the
        /// text colour of inactive tabs.
        /// </summary>
        internal static readonly Color ValmetraGreen = Color.FromArgb(72, 127, 113);
        internal static readonly Color DarkGreen = Color.FromArgb(105, 126, 121);

        /// <summary>
        /// Grey_35_35_35 is the background of inactive tab labels.
        /// </summary>
        internal static readonly Color Grey_35_35_35 = Color.FromArgb(35, 35, 35);
        internal static readonly Color Grey_150_150_150 = Color.FromArgb(150, 150, 150);

        #endregion

        /// <summary>
        /// Maps a pen code to a colour. DrawLiveWaveform and DrawHistoricalWaveform build their
        /// 2-pixel pens from it, so an unexpected code draws a white trace instead of failing.
        /// </summary>
        internal static Color GetPen(int penCode)
        {
            switch (penCode)
            {
                case BLUE:
                    return Color.FromArgb(0, 85, 255);
                case GREEN:
                    return Color.Lime;
            }
            return Color.White;
        }

        #region UIHelpers

        /// <summary>
        /// Handles all the repaint needs when the form is maximized and restored through the resize callback event
        /// </summary>
        /// <param name="ecgCustomPanel1"></param>
        /// <param name="ecgCustomPanel2"></param>
        /// <param name="ecgCustomPanel3"></param>
        /// <param name="plethCustomPanel"></param>
        /// <param name="co2CustomPanel"></param>
        /// <param name="ecgScalePanel1"></param>
        /// <param name="ecgScalePanel2"></param>
        /// <param name="ecgScalePanel3"></param>
        /// <param name="ecgXScalePanel1"></param>
        /// <param name="ecgXScalePanel2"></param>
        /// <param name="ecgXScalePanel3"></param>
        /// <param name="plethXScalePanel"></param>
        /// <param name="co2YScalePanel"></param>
        /// <param name="co2XScalePanel"></param>
        internal static void ResizeWavesPanel(CustomPanel ecgCustomPanel1, CustomPanel ecgCustomPanel2,
            CustomPanel ecgCustomPanel3, CustomPanel plethCustomPanel, CustomPanel co2CustomPanel,
            Panel ecgScalePanel1, Panel ecgScalePanel2, Panel ecgScalePanel3, Panel ecgXScalePanel1,
            Panel ecgXScalePanel2, Panel ecgXScalePanel3, Panel plethXScalePanel, Panel co2YScalePanel, Panel co2XScalePanel)
        {
            // Each redrawBackground flag is set before Refresh because Refresh invalidates and
            // repaints the control at once, and the flag must already be in place when that paint
            // runs.
            ecgCustomPanel1.redrawBackground = true;
            ecgCustomPanel2.redrawBackground = true;
            ecgCustomPanel3.redrawBackground = true;
            plethCustomPanel.redrawBackground = true;
            co2CustomPanel.redrawBackground = true;
            ecgCustomPanel1.Refresh();
            ecgCustomPanel2.Refresh();
            ecgCustomPanel3.Refresh();
            plethCustomPanel.Refresh();
            co2CustomPanel.Refresh();

            // The scale strips carry no redraw flag, so a plain Refresh repaints their ticks at
            // the new size.
            ecgScalePanel1.Refresh();
            ecgScalePanel2.Refresh();
            ecgScalePanel3.Refresh();
            co2YScalePanel.Refresh();
            ecgXScalePanel1.Refresh();
            ecgXScalePanel2.Refresh();
            ecgXScalePanel3.Refresh();
            plethXScalePanel.Refresh();
            co2XScalePanel.Refresh();
        }

        /// <summary>
        /// Both the text and the colour come from a single GetColorAndTextForDeviceId call and are
        /// applied together, so the label's text and colour come from the same result.
        /// </summary>
        internal static void UpdateDeviceIdAndColor(Device deviceIn, Label deviceIdLabel)
        {
            var deviceIdColorAndText = deviceIn.GetColorAndTextForDeviceId();
            deviceIdLabel.Text = deviceIdColorAndText.text;
            deviceIdLabel.ForeColor = deviceIdColorAndText.color;
        }

        /// <summary>
        /// Grades a reading against six thresholds in a fixed order: the invalid bounds first, then
        /// the green band, then the red bounds, and yellow for anything left. The invalid test
        /// returns early with the yellow colour, so an out-of-range reading never shows red. Every
        /// comparison is inclusive. Example with invalidHigh 300, redHigh 120, greenHigh 100,
        /// greenLow 60, redLow 40 and invalidLow 0: 80 is green, 110 is yellow, 130 is red, 300 is
        /// yellow and 0 is yellow.
        /// </summary>
        internal static Color GetVitalColor(int vital, int invalidHigh, int redHigh, int greenHigh, int greenLow,
            int redLow, int invalidLow, bool isPrinted)
        {
            // The result starts as yellow, so a value that is in neither the green band nor a red
            // region keeps it.
            Color vitalColor = VitalYellowColor;
            Color greenColor = VitalGreenColor;
            if (isPrinted)
            {
                vitalColor = PrintedYellowColor;
                greenColor = PrintedGreenColor;
            }

            // By this point vitalColor already holds the printed or on-screen yellow, so isPrinted
            // also changes the colour returned for invalid readings.
            if (vital >= invalidHigh || vital <= invalidLow) return vitalColor;

            if (vital <= greenHigh && vital >= greenLow)
                vitalColor = greenColor;
            else if (vital >= redHigh || vital <= redLow) vitalColor = VitalRedColor;

            return vitalColor;
        }

        /// <summary>
        /// Uses the same order as the integer overload, for fractional readings. With greenHigh
        /// 37.5 and greenLow 36.0, a reading of exactly 37.5 is green because both edges of the
        /// band are inclusive.
        /// </summary>
        internal static Color GetVitalColor(float vital, float invalidHigh, float redHigh, float greenHigh,
            float greenLow, float redLow, float invalidLow, bool isPrinted)
        {
            Color vitalColor = VitalYellowColor;
            Color greenColor = VitalGreenColor;
            if (isPrinted)
            {
                vitalColor = PrintedYellowColor;
                greenColor = PrintedGreenColor;
            }

            if (vital >= invalidHigh || vital <= invalidLow) return vitalColor;

            if (vital <= greenHigh && vital >= greenLow)
                vitalColor = greenColor;
            else if (vital >= redHigh || vital <= redLow) vitalColor = VitalRedColor;

            return vitalColor;
        }

        /// <summary>
        /// Rebuilds the fault table only when the device flags a new fault or when the number of
        /// controls no longer matches its fault list, so the table is not cleared and refilled on
        /// every refresh. Controls.Clear only detaches the old controls and does not dispose them.
        /// They remain the device's own commandFaultItems and are added back in list order.
        /// </summary>
        internal static void UpdateStatusStrip(Device deviceIn, TableLayoutPanel faultTableLayout)
        {
            if (deviceIn.faultAdded || deviceIn.commandFaultItems.Count != faultTableLayout.Controls.Count)
            {
                faultTableLayout.Controls.Clear();
                for (int i = 0; i < deviceIn.commandFaultItems.Count; i++)
                {
                    faultTableLayout.Controls.Add(deviceIn.commandFaultItems[i]);
                }
                // The flag is cleared only after the table has been rebuilt. A later change in the
                // list count still triggers a rebuild even when the flag is false.
                deviceIn.faultAdded = false;
            }
        }

        /// <summary>
        /// Chooses the battery image by half-open bands: below battery20 gives the 20 image, from
        /// battery20 up to but not including battery40 gives the 40 image, and so on, with
        /// battery80 and above giving the full image. With thresholds 20, 40, 60 and 80, a level of
        /// 40 shows the 60 image and 79 shows the 80 image. Each lower-bound test repeats what the
        /// earlier returns already guarantee.
        /// </summary>
        internal static Image UpdateBatteryImage(uint batteryLevel, int battery20, int battery40, int battery60, int battery80)
        {
            if (batteryLevel < battery20)
            {
                return Resources.battery_20;
            }
            if (batteryLevel >= battery20 && batteryLevel < battery40)
            {
                return Resources.battery_40;
            }
            if (batteryLevel >= battery40 && batteryLevel < battery60)
            {
                return Resources.battery_60;
            }
            if (batteryLevel >= battery60 && batteryLevel < battery80)
            {
                return Resources.battery_80;
            }
            
            return Resources.battery_100;
        }

        /// <summary>
        /// Sets the edit button and the info label from two status machines on the device's
        /// connection. If the server option is off or there is no server connection, editing is
        /// disabled and the label is cleared. Once the patient id fetch has succeeded, the
        /// patient-info send status decides the result. Before that, the patient-id send status
        /// decides. In every branch that sets an image, the dark image goes with a disabled button
        /// and the normal image with an enabled one.
        /// </summary>
        internal static void UpdateEditButton(Device deviceIn, Button editButton, Label serverInfoLabel)
        {
            if (TCPClientSettings.settings.useTcpServer && TCPClient.INSTANCE.connectedToServer)
            {
                if (deviceIn.tcpClientConnection.patientGetIdStatus == TCPClientConnection.G_ID_STATUS_GET_PATIENT_ID_SUCCESS)
                {
                    switch (deviceIn.tcpClientConnection.patientSetInfoStatus)
                    {
                        case TCPClientConnection.S_INFO_STATUS_NOT_READY:
                            editButton.BackgroundImage = Resources.edit_dark_32;
                            editButton.Enabled = false;
                            serverInfoLabel.Text = "Getting patient data from Manager...";
                            break;
                        case TCPClientConnection.S_INFO_STATUS_IDLE:
                            editButton.BackgroundImage = Resources.edit_32;
                            editButton.Enabled = true;
                            // In the idle info state, a missing first or last name prompts the
                            // user to edit. A missing middle name alone does not.
                            if (string.IsNullOrEmpty(deviceIn.tcpClientConnection.getPatientInfo.firstName) ||
                                string.IsNullOrEmpty(deviceIn.tcpClientConnection.getPatientInfo.lastName))
                            {
                                serverInfoLabel.Text = "Patient info not set. Press edit to set.";
                            }
                            else
                            {
                                serverInfoLabel.Text = "";
                            }
                            break;
                        case TCPClientConnection.S_INFO_STATUS_SET_PATIENT_INFO:
                        case TCPClientConnection.S_INFO_STATUS_SETTING_PATIENT_INFO:
                            editButton.BackgroundImage = Resources.edit_dark_32;
                            editButton.Enabled = false;
                            serverInfoLabel.Text = "Sending patient info to Manager...";
                            break;
                        case TCPClientConnection.S_INFO_STATUS_SET_PATIENT_INFO_SUCCESS:
                            editButton.BackgroundImage = Resources.edit_32;
                            editButton.Enabled = true;
                            serverInfoLabel.Text = "";
                            break;
                        case TCPClientConnection.S_INFO_STATUS_SET_PATIENT_INFO_ERROR:
                            editButton.BackgroundImage = Resources.edit_32;
                            editButton.Enabled = true;
                            serverInfoLabel.Text = "Error Sending patient data to Manager!";
                            break;
                        // An unrecognised info status only clears the label, so the button keeps
                        // whatever state the previous call gave it.
                        default:
                            serverInfoLabel.Text = "";
                            break;
                    }
                }
                else
                {
                    switch (deviceIn.tcpClientConnection.patientSetIdStatus)
                    {
                        case TCPClientConnection.S_ID_STATUS_NOT_READY:
                            editButton.BackgroundImage = Resources.edit_dark_32;
                            editButton.Enabled = false;
                            serverInfoLabel.Text = "Getting patient data from Manager...";
                            break;
                        case TCPClientConnection.S_ID_STATUS_IDLE:
                            editButton.BackgroundImage = Resources.edit_32;
                            editButton.Enabled = true;
                            serverInfoLabel.Text = "Patient ID and info not set. Press edit to set.";
                            // A recorded id error replaces the generic prompt, so a rejected id is
                            // still reported while the button is enabled again.
                            if (deviceIn.patientIdErrorType == PatientIdErrorType.PatientIdAlreadyExists)
                            {
                                serverInfoLabel.Text = "Patient ID is already an archived patient!";
                            }
                            else if (deviceIn.patientIdErrorType == PatientIdErrorType.CouldNotSendPatientId)
                            {
                                serverInfoLabel.Text = "Error sending Patient ID to Manager!";
                            }
                            break;
                        case TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID:
                        case TCPClientConnection.S_ID_STATUS_SETTING_PATIENT_ID:
                            editButton.BackgroundImage = Resources.edit_dark_32;
                            editButton.Enabled = false;
                            serverInfoLabel.Text = "Sending patient ID to Manager...";
                            break;
                        // After a successful id send, editing stays disabled and the label says
                        // data is being fetched. The info branch above takes over once the get-id
                        // status reports success.
                        case TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID_SUCCESS:
                            editButton.BackgroundImage = Resources.edit_dark_32;
                            editButton.Enabled = false;
                            serverInfoLabel.Text = "Getting patient data from Manager...";
                            break;
                        // Any other id status, including the error status, re-enables editing and
                        // shows the specific error if one is recorded. With no recorded error
                        // type, the label keeps the text it already had.
                        default:
                            editButton.BackgroundImage = Resources.edit_32;
                            editButton.Enabled = true;
                            if (deviceIn.patientIdErrorType == PatientIdErrorType.PatientIdAlreadyExists)
                            {
                                serverInfoLabel.Text = "Patient ID is already an archived patient!";
                            }
                            else if (deviceIn.patientIdErrorType == PatientIdErrorType.CouldNotSendPatientId)
                            {
                                serverInfoLabel.Text = "Error sending Patient ID to Manager!";
                            }
                            break;
                    }

                }
            }
            else
            {
                editButton.BackgroundImage = Resources.edit_dark_32;
                editButton.Enabled = false;
                serverInfoLabel.Text = "";
            }
        }

        /// <summary>
        /// Has three outcomes. Not connected shows Unlinked with a disabled button. A non-local
        /// device shows Remote with a disabled dark button. A local device shows Linked or the
        /// upload-disabled text, and its button stays enabled. On a local device the image is the
        /// opposite of the current state: the no-upload image while uploads are on, and the upload
        /// image while they are off.
        /// </summary>
        internal static void UpdateEnableUploadButton(bool isLocal, bool uploadDataEnabled, Button enableUploadButton, Label serverStatusLabel)
        {
            if (TCPClient.INSTANCE.connectedToServer)
            {
                if (isLocal)
                {
                    if (uploadDataEnabled)
                    {
                        serverStatusLabel.Text = "Linked";
                        serverStatusLabel.ForeColor = Color.Lime;
                        enableUploadButton.Enabled = true;
                        enableUploadButton.BackgroundImage = Resources.no_upload_32;
                    }
                    else
                    {
                        // The newline splits this status over two lines in the label.
                        serverStatusLabel.Text = "Upload\nDisabled";
                        serverStatusLabel.ForeColor = Color.FromArgb(200, 200, 200);
                        enableUploadButton.Enabled = true;
                        enableUploadButton.BackgroundImage = Resources.upload_32;
                    }
                }
                else
                {
                    enableUploadButton.BackgroundImage = Resources.upload_dark_32;
                    enableUploadButton.Enabled = false;
                    serverStatusLabel.Text = "Remote";
                    serverStatusLabel.ForeColor = Color.Yellow;
                }
            }
            else
            {
                serverStatusLabel.Text = "Unlinked";
                serverStatusLabel.ForeColor = Color.FromArgb(200, 200, 200);
                enableUploadButton.Enabled = false;
                enableUploadButton.BackgroundImage = Resources.upload_dark_32;
            }
        }

        /// <summary>
        /// Uses the same texts and colours as UpdateEnableUploadButton but leaves out the button,
        /// for places that show only the status. Any change to the wording or colours in one method
        /// has to be copied to the other to keep the two in step.
        /// </summary>
        internal static void UpdateDeviceRowManagerStatus(bool isLocal, bool uploadDataEnabled, Label serverStatusLabel)
        {
            if (TCPClient.INSTANCE.connectedToServer)
            {
                if (isLocal)
                {
                    if (uploadDataEnabled)
                    {
                        serverStatusLabel.Text = "Linked";
                        serverStatusLabel.ForeColor = Color.Lime;
                    }
                    else
                    {
                        serverStatusLabel.Text = "Upload\nDisabled";
                        serverStatusLabel.ForeColor = Color.FromArgb(200, 200, 200);
                    }
                }
                else
                {
                    serverStatusLabel.Text = "Remote";
                    serverStatusLabel.ForeColor = Color.Yellow;
                }
            }
            else
            {
                serverStatusLabel.Text = "Unlinked";
                serverStatusLabel.ForeColor = Color.FromArgb(200, 200, 200);
            }
        }

        /// <summary>
        /// Removal is offered only once the device has timed out. A device that is still live gets
        /// the dark trash image and a disabled button.
        /// </summary>
        internal static void UpdateDoneButton(bool timedOut, Button doneButton)
        {
            if (timedOut)
            {
                doneButton.BackgroundImage = Resources.trash_32;
                doneButton.Enabled = true;
            }
            else
            {
                doneButton.BackgroundImage = Resources.trash_dark_32;
                doneButton.Enabled = false;
            }
        }

        /// <summary>
        /// Notes can be added only while the server is connected and the note upload is idle or
        /// finished, whether it succeeded or failed. Any status in between disables the button and
        /// shows the dark image.
        /// </summary>
        internal static void UpdateNotesButton(uint uploadNoteStatus, Button notesButton)
        {
            if ((uploadNoteStatus == TCPClientConnection.S_NOTE_STATUS_IDLE || uploadNoteStatus == TCPClientConnection.S_NOTE_STATUS_SEND_NOTE_DATA_SUCCESS ||
                uploadNoteStatus == TCPClientConnection.S_NOTE_STATUS_SEND_NOTE_DATA_ERROR) && TCPClient.INSTANCE.connectedToServer)
            {
                notesButton.Enabled = true;
                notesButton.BackgroundImage = Resources.add_note_32;
            }
            else
            {
                notesButton.Enabled = false;
                notesButton.BackgroundImage = Resources.add_note_dark_32;
            }

        }

        /// <summary>
        /// Applies the same rule as UpdateNotesButton to the image upload status. Viewing is
        /// blocked while an image send is in progress or when the server is not connected.
        /// </summary>
        internal static void UpdateViewImagesButton(uint uploadImageStatus, Button viewImagesButton)
        {
            if ((uploadImageStatus == TCPClientConnection.S_IMAGE_STATUS_IDLE || uploadImageStatus == TCPClientConnection.S_IMAGE_STATUS_SEND_IMAGE_DATA_SUCCESS ||
                uploadImageStatus == TCPClientConnection.S_IMAGE_STATUS_SEND_IMAGE_DATA_ERROR) && TCPClient.INSTANCE.connectedToServer)
            {
                viewImagesButton.Enabled = true;
                viewImagesButton.BackgroundImage = Resources.view_images_32;
            }
            else
            {
                viewImagesButton.Enabled = false;
                viewImagesButton.BackgroundImage = Resources.view_images_dark_32;
            }
        }

        /// <summary>
        /// The image always follows takingBp: when it equals StopBp the start image is shown,
        /// otherwise the stop image. The button can be used only after a BP reply has arrived and
        /// before the device times out. A usable button gets a green or red back colour to match
        /// its image, and an unusable one gets grey with the dark version of the same image.
        /// </summary>
        internal static void UpdateBpButton(bool bpReceived, bool timedOut, uint takingBp, Button bpButton)
        {
            if (bpReceived && !timedOut)
            {
                bpButton.Enabled = true;
                if (takingBp == CommandPacket.StopBp)
                {
                    bpButton.BackgroundImage = Resources.bp_start_32;
                    bpButton.BackColor = Color.SeaGreen;
                }
                else
                {
                    bpButton.BackgroundImage = Resources.bp_stop_32;
                    bpButton.BackColor = Color.Firebrick;
                }
            }
            else
            {
                bpButton.Enabled = false;
                bpButton.BackColor = Color.FromArgb(150, 150, 150);
                if (takingBp == CommandPacket.StopBp)
                {
                    bpButton.BackgroundImage = Resources.bp_start_dark_32;
                }
                else
                {
                    bpButton.BackgroundImage = Resources.bp_stop_dark_32;
                }
            }
        }

        /// <summary>
        /// Find needs three things at once: a find reply has been received, the device's input
        /// source is local, and the device has not timed out. If any one is missing, the button is
        /// disabled with the dark image.
        /// </summary>
        internal static void UpdateFindButton(Device deviceIn, Button findButton)
        {
            if (deviceIn.findReceived && deviceIn.deviceInputSource.isLocal && !deviceIn.timedOut)
            {
                findButton.BackgroundImage = Resources.find_32;
                findButton.Enabled = true;
            }
            else
            {
                findButton.BackgroundImage = Resources.find_dark_32;
                findButton.Enabled = false;
            }
        }

        /// <summary>
        /// Uses the same three-part rule as UpdateFindButton, with alarmsReceived in place of
        /// findReceived.
        /// </summary>
        internal static void UpdateAlarmButton(Device deviceIn, Button alarmButton)
        {
            if (deviceIn.alarmsReceived && deviceIn.deviceInputSource.isLocal && !deviceIn.timedOut)
            {
                alarmButton.BackgroundImage = Resources.alarms_32;
                alarmButton.Enabled = true;
            }
            else
            {
                alarmButton.BackgroundImage = Resources.alarms_dark_32;
                alarmButton.Enabled = false;
            }
        }

        /// <summary>
        /// An enabled button gets its indexed colour from GetButtonBackColor. A disabled button
        /// always gets the same dark grey, which is also GetButtonBackColor's fallback, so an
        /// enabled button with an index outside 0 to 3 looks disabled.
        /// </summary>
        internal static void UpdateButtonColor(Button buttonIn, int colorIndex)
        {
            if (buttonIn.Enabled)
                buttonIn.BackColor = GetButtonBackColor(colorIndex);
            else
                buttonIn.BackColor = Color.FromArgb(75, 75, 75);
        }

        internal static Color GetButtonBackColor(int colorIndex)
        {
            switch (colorIndex)
            {
                case 0:
                    return Color.DodgerBlue;
                case 1:
                    return Color.SeaGreen;
                case 2:
                    return Color.Firebrick;
                case 3:
                    return Color.DarkSlateBlue;
                default:
                    return Color.FromArgb(75, 75, 75);
            }
        }

        /// <summary>
        /// Shows patient details only after the id fetch has succeeded. Before that the labels are
        /// left as they are, not cleared. The id text is decoded as UTF-8 from the device's raw id
        /// bytes, and the name parts come from the patient info fetched over the connection.
        /// </summary>
        internal static void UpdateLivePatientInfo(Device deviceIn, Label patientIdLabel, Label patientNameLabel)
        {
            if (deviceIn.tcpClientConnection.patientGetIdStatus == TCPClientConnection.G_ID_STATUS_GET_PATIENT_ID_SUCCESS)
            {
                var patientId = Encoding.UTF8.GetString(deviceIn.patientId);
                UpdatePatientInfo(patientId, deviceIn.tcpClientConnection.getPatientInfo.firstName,
                    deviceIn.tcpClientConnection.getPatientInfo.middleName,
                    deviceIn.tcpClientConnection.getPatientInfo.lastName, patientIdLabel, patientNameLabel);
            }
        }

        /// <summary>
        /// Builds the name as last, first, middle and skips any blank part. Last and first are each
        /// followed by a comma and a space even when nothing follows them. Example: last A, first B
        /// and a blank middle give "A, B, ", and only first B gives "B, ". If every part is blank,
        /// the name label is set to an empty string.
        /// </summary>
        internal static void UpdatePatientInfo(string patientId, string first, string middle, string last, Label patientIdLabel, Label patientNameLabel)
        {
            var combinedString = "";
            if (!string.IsNullOrWhiteSpace(last) || !string.IsNullOrWhiteSpace(first) || !string.IsNullOrWhiteSpace(middle))
            {
                if (!string.IsNullOrWhiteSpace(last))
                {
                    combinedString += last + ", ";
                }
                if (!string.IsNullOrWhiteSpace(first))
                {
                    combinedString += first + ", ";
                }
                if (!string.IsNullOrWhiteSpace(middle))
                {
                    combinedString += middle;
                }
            }

            // IsNullOrWhiteSpace already rejects null. A blank id clears the id label, so a
            // previous patient's id does not stay on screen.
            if (patientId != null && !string.IsNullOrWhiteSpace(patientId))
            {
                patientIdLabel.Text = patientId;
            }
            else
            {
                patientIdLabel.Text = "";
            }
            patientNameLabel.Text = combinedString;
        }

        /// <summary>
        /// Labels the left and right ends of the trend window as hours:minutes. Live mode counts
        /// back from now with a "-" prefix: the right edge is (dsnIn / 30 - scroll offset) / 2
        /// minutes back and the left edge 40 minutes earlier. Historical mode reverses the
        /// 40-minute span and takes the right edge as scroll offset / 2. Live example: dsnIn 3600
        /// and offset 100 give (120 - 100) / 2 = 10, so the right label reads "- 0:10" and the left
        /// "- 0:50".
        /// </summary>
        internal static void UpdateTrendTimeLabels(long dsnIn, int trendScrollBarOffset, Label leftTrendLabel, Label rightTrendLabel, bool isHistorical)
        {
            // Either label may be null, in which case the method does nothing.
            if (leftTrendLabel == null || rightTrendLabel == null) return;

            string historicalString = "";
            if (!isHistorical)
                historicalString = "-";
            int dsnFactor = 40;
            int offsetFactor = 20;
            int offsetAddition = 0;
            int offset = 0;
            // In historical mode the factors are negated, so the left edge lies 40 minutes before
            // the right edge. Example: scroll offset 200 gives a right edge of 100 minutes and a
            // left edge of 60.
            if (isHistorical)
            {
                dsnFactor *= -1;
                offsetFactor *= -1;
                offsetAddition *= -1;
                offset = trendScrollBarOffset / 2;
            }
            else
            {
                offset = (int)(dsnIn / 30L - trendScrollBarOffset) / 2;
                // A scroll position ahead of the available data would give a negative offset, so
                // it is clamped to zero.
                if (offset < 0)
                    offset = 0;
            }

            //Update Left side
            TimeSpan t = TimeSpan.FromMinutes(offset + dsnFactor);

            // The left label shows "---" when its minute total is not positive. That happens in
            // historical mode when the offset is below 40: offset 30 gives -10 minutes. Days are
            // added into the hour count, so 25 hours prints as 25 and not as 1.
            leftTrendLabel.Text = t.TotalMinutes > 0
                ? $"{historicalString} {(t.Hours + t.Days * 24):D1}:{t.Minutes:D2}"
                : "---";

            leftTrendLabel.Refresh();

            //Update Right side
            t = TimeSpan.FromMinutes(offset);

            // The right edge accepts zero, so the newest live position prints "- 0:00" and not
            // "---".
            rightTrendLabel.Text = t.TotalMinutes >= 0
                ? $"{historicalString} {(t.Hours + t.Days * 24):D1}:{t.Minutes:D2}"
                : "---";
            rightTrendLabel.Refresh();
        }

        /// <summary>
        /// Formats seconds as hh:mm:ss with days added into the hours. Live labels get a leading
        /// "-". Example: 3725 seconds gives "- 01:02:05" when live and " 01:02:05", with a leading
        /// space, when historical.
        /// </summary>
        internal static string UpdateWaveformLabel(int timeInSec, bool isHistorical)
        {
            string str = "";
            TimeSpan t = TimeSpan.FromSeconds(timeInSec);
            string historicalString = "";

            if (!isHistorical)
                historicalString = "-";

            str = $"{historicalString} {t.Hours + t.Days * 24:D2}:{t.Minutes:D2}:{t.Seconds:D2}";

            return str;
        }

        /// <summary>
        /// Treats timeInSec as a number of seconds after the start time returned by
        /// Helper.GetUnixStartTime. DateTime.ToString() without a format uses the current culture's
        /// default date and time pattern.
        /// </summary>
        internal static string UpdateHistoricalWaveformLabel(int timeInSec, bool isHistorical)
        {
            var timeToSet = Helper.GetUnixStartTime().AddSeconds(timeInSec);
            return timeToSet.ToString();
        }

        /// <summary>
        /// Splits a duration into days, hours, minutes and seconds without zero padding. Example:
        /// 90061 seconds gives "1d 1h 1m 1s".
        /// </summary>
        internal static string UpdateHistoricalDataLengthLabel(long dataLengthInSec)
        {
            string str = "";
            TimeSpan t = TimeSpan.FromSeconds(dataLengthInSec);

            str = $"{t.Days}d {t.Hours}h {t.Minutes}m {t.Seconds}s";

            return str;
        }

        /// <summary>
        /// Index 0 means auto scale, and 1 to 7 go from the finest to the coarsest mV per tick.
        /// These are the same indexes that ScalePoint's factor table uses. Any index outside 0 to 7
        /// returns an empty string.
        /// </summary>
        internal static string UpdateEcgScaleLabel(int scaleIn)
        {
            switch (scaleIn)
            {
                case 0:
                    return "Auto Scale";
                case 1:
                    return ".1mV/Tick";
                case 2:
                    return ".2mV/Tick";
                case 3:
                    return ".4mV/Tick";
                case 4:
                    return ".5mV/Tick";
                case 5:
                    return "1mV/Tick";
                case 6:
                    return "2mV/Tick";
                case 7:
                    return "3mV/Tick";
            }

            return "";
        }

        /// <summary>
        /// Uses the same mapping, except that index 0 shows the scale the auto-scaler chose,
        /// through GetEcgAutoScaleText.
        /// </summary>
        internal static string UpdateEcgScaleLabel(int scaleIn, int autoScaleSetting)
        {
            switch (scaleIn)
            {
                case 0:
                    return GetEcgAutoScaleText(autoScaleSetting);
                case 1:
                    return ".1mV/Tick";
                case 2:
                    return ".2mV/Tick";
                case 3:
                    return ".4mV/Tick";
                case 4:
                    return ".5mV/Tick";
                case 5:
                    return "1mV/Tick";
                case 6:
                    return "2mV/Tick";
                case 7:
                    return "3mV/Tick";
            }

            return "";
        }

        internal static string UpdateEcgModeLabel(int deviceType, int modeIn)
        {
            return "";
        }

        internal static string UpdateEcgFilterLabel(int deviceType, int filterIn)
        {
            return "";
        }

        internal static string UpdateEcgCableLabel(int deviceType, int filterIn)
        {
            return "";
        }

        /// <summary>
        /// The three cable-off labels are shown together when the device's cable type equals the
        /// cable-off code, and hidden together otherwise. The saturation and lead labels are set
        /// per displayed trace. Each ecgIndex picks which lead's flag in satBuff and leadBuff
        /// controls that row, so both arrays must be longer than the largest index passed.
        /// </summary>
        internal static void UpdateEcgWarningLabels(Label off1, Label off2, Label off3, int deviceCableType, int cableOffType,
            Label sat1, Label sat2, Label sat3, bool[] satBuff,
            Label lead1, Label lead2, Label lead3, bool[] leadBuff, int ecgIndex1, int ecgIndex2, int ecgIndex3)
        {
            if (deviceCableType == cableOffType)
            {
                off1.Visible = true;
                off2.Visible = true;
                off3.Visible = true;
            }
            else
            {
                off1.Visible = false;
                off2.Visible = false;
                off3.Visible = false;
            }

            sat1.Visible = satBuff[ecgIndex1];
            sat2.Visible = satBuff[ecgIndex2];
            sat3.Visible = satBuff[ecgIndex3];

            lead1.Visible = leadBuff[ecgIndex1];
            lead2.Visible = leadBuff[ecgIndex2];
            lead3.Visible = leadBuff[ecgIndex3];
        }

        /// <summary>
        /// Values 1 to 7 are the scale picked by auto scaling, with the same meaning as the manual
        /// indexes. Zero or any other value falls back to the plain "Auto Scale" text.
        /// </summary>
        internal static string GetEcgAutoScaleText(int ecgSetting)
        {
            switch (ecgSetting)
            {
                case 1:
                    return "Auto: .1mV/Tick";
                case 2:
                    return "Auto: .2mV/Tick";
                case 3:
                    return "Auto: .4mV/Tick";
                case 4:
                    return "Auto: .5mV/Tick";
                case 5:
                    return "Auto: 1mV/Tick";
                case 6:
                    return "Auto: 2mV/Tick";
                case 7:
                    return "Auto: 3mV/Tick";
                default:
                    return "Auto Scale";

            }
        }

        /// <summary>
        /// The lower bound is 0 when auto scale is allowed and 1 otherwise, and 7 is the coarsest
        /// scale. At the lower bound zoom-in is disabled, at 7 zoom-out is disabled, and between
        /// the two both are enabled. A value that matches none of the three tests, such as 0 when
        /// auto scale is not allowed, leaves both buttons as they were.
        /// </summary>
        internal static void UpdateEcgZoomButtons(int scaleIn, Button ecgZoomOutButton, Button ecgZoomInButton, bool canAutoScale)
        {
            var lowerBound = 1;
            if (canAutoScale)
            {
                lowerBound = 0;
            }

            if (scaleIn == lowerBound)
            {
                ecgZoomOutButton.Enabled = true;
                ecgZoomOutButton.BackColor = Color.DodgerBlue;
                ecgZoomInButton.Enabled = false;
                ecgZoomInButton.BackColor = Color.FromArgb(75, 75, 75);
            }
            if (scaleIn == 7)
            {
                ecgZoomOutButton.Enabled = false;
                ecgZoomOutButton.BackColor = Color.FromArgb(75, 75, 75);
                ecgZoomInButton.Enabled = true;
                ecgZoomInButton.BackColor = Color.DodgerBlue;
            }
            if (scaleIn > lowerBound && scaleIn < 7)
            {
                ecgZoomOutButton.Enabled = true;
                ecgZoomOutButton.BackColor = Color.DodgerBlue;
                ecgZoomInButton.Enabled = true;
                ecgZoomInButton.BackColor = Color.DodgerBlue;
            }
        }

        /// <summary>
        /// Steps the baseline through 0, 1 and 2 and wraps back to 0, so the result is always in
        /// that range. Example: 2 becomes 0, and a stray input of -5 becomes -4, which is clamped
        /// to 0. ScalePoint places baselines 0, 1 and 2 at a quarter, a half and three quarters of
        /// the height.
        /// </summary>
        internal static int EcgBaselineClicked(int initialBaseline)
        {
            int baseline = initialBaseline;
            baseline++;
            if (baseline < 0)
            {
                baseline = 0;
            }
            if (baseline >= 3)
            {
                baseline = 0;
            }

            return baseline;
        }

        /// <summary>
        /// When not editing, focus moves to one of the buttons so that no text box keeps it. The
        /// first option is preferred, and the second is used only when the first is disabled.
        /// </summary>
        internal static void RemoveTextBoxFocus(bool editing, Button firstOption, Button secondOption)
        {
            if (!editing)
            {
                if (!firstOption.Enabled)
                {
                    secondOption.Focus();
                }
                else
                {
                    firstOption.Focus();
                }
            }
        }

        /// <summary>
        /// Shortens the dialog on small screens in two steps. A screen 800 to 849 pixels high gets
        /// a height of 750, and anything under 800 gets 675. Taller screens keep the designed size,
        /// and the width never changes. Screen.FromControl chooses the monitor that holds most of
        /// the dialog.
        /// </summary>
        internal static void AdjustLargeDialogHeightForSmallerScreen(Form printDialog)
        {
            if (Screen.FromControl(printDialog).Bounds.Height < 850 && Screen.FromControl(printDialog).Bounds.Height >= 800)
            {
                printDialog.Size = new Size(printDialog.Width, 750);
            }
            else if (Screen.FromControl(printDialog).Bounds.Height < 800)
            {
                printDialog.Size = new Size(printDialog.Width, 675);
            }
        }

        /// <summary>
        /// Shows one column and collapses another. The visible column takes 100 percent of the
        /// percent-sized space, and the hidden one becomes a zero-width absolute column. If either
        /// index is at or beyond the column count, nothing changes.
        /// </summary>
        internal static void UpdateTableLayoutTabs(TableLayoutPanel tableLayout, int viewableIndex, int hiddenIndex)
        {
            //Show tab
            if (viewableIndex < tableLayout.ColumnStyles.Count && hiddenIndex < tableLayout.ColumnStyles.Count)
            {
                tableLayout.ColumnStyles[viewableIndex].SizeType = SizeType.Percent;
                tableLayout.ColumnStyles[viewableIndex].Width = 100;
                //Hide tab
                tableLayout.ColumnStyles[hiddenIndex].SizeType = SizeType.Absolute;
                tableLayout.ColumnStyles[hiddenIndex].Width = 0;
            }
            
        }

        /// <summary>
        /// The active tab gets the highlight background with white text, and inactive tabs get the
        /// dark grey background with DarkGreen text.
        /// </summary>
        internal static void UpdateTabLabels(Label label, bool isActiveTab)
        {
            if (isActiveTab)
            {
                label.BackColor = ValmetraGreen;
                label.ForeColor = Color.White;
            }
            else
            {
                label.BackColor = Grey_35_35_35;
                label.ForeColor = DarkGreen;
            }
        }

        /// <summary>
        /// Clamps into the control's range before assigning, because setting NumericUpDown.Value
        /// outside Minimum and Maximum throws ArgumentOutOfRangeException. Example: with a range of
        /// 10 to 50, a value of 70 sets 50.
        /// </summary>
        internal static void UpdateNumericUpDownValue(NumericUpDown upDown, int value)
        {
            if (upDown.Minimum > value)
            {
                upDown.Value = upDown.Minimum;
            }
            else if (upDown.Maximum < value)
            {
                upDown.Value = upDown.Maximum;
            }
            else
            {
                upDown.Value = value;
            }
        }

        /// <summary>
        /// Decimal version of the same clamp, for controls that show fractional values.
        /// </summary>
        internal static void UpdateNumericUpDownValue(NumericUpDown upDown, decimal value)
        {
            if (upDown.Minimum > value)
            {
                upDown.Value = upDown.Minimum;
            }
            else if (upDown.Maximum < value)
            {
                upDown.Value = upDown.Maximum;
            }
            else
            {
                upDown.Value = value;
            }
        }

        /// <summary>
        /// Sets both limits and then forces Maximum at least one above Minimum. NumericUpDown
        /// adjusts the other limit when one is set past it. For example, limits of 60 and 50 end as
        /// 50 and 50 before the fix-up, because setting Maximum below Minimum pulls Minimum down.
        /// After the fix-up the range is 50 to 51. Equal limits such as 50 and 50 also become 50 to
        /// 51.
        /// </summary>
        internal static void UpdateNumericUpDownMinMax(NumericUpDown upDown, int lowLimit, int highLimit)
        {
            upDown.Minimum = lowLimit;
            upDown.Maximum = highLimit;
            if (upDown.Maximum <= upDown.Minimum)
                upDown.Maximum = upDown.Minimum + 1;
        }

        /// <summary>
        /// Rounds both limits to one decimal place. If they collide, Maximum becomes Minimum plus
        /// 0.1, built as new decimal(1, 0, 0, false, 1), which is 1 with a scale of one decimal
        /// place. Math.Round on decimal rounds halves to even, so 36.05 becomes 36.0. Example:
        /// 36.04 and 36.02 both round to 36.0, giving a range of 36.0 to 36.1.
        /// </summary>
        internal static void UpdateNumericUpDownMinMax(NumericUpDown upDown, decimal lowLimit, decimal highLimit)
        {
            upDown.Minimum = Math.Round(lowLimit, 1);
            upDown.Maximum = Math.Round(highLimit, 1);
            if (upDown.Maximum <= upDown.Minimum)
                upDown.Maximum = upDown.Minimum + new decimal(1, 0, 0, false, 1);
        }

        /// <summary>
        /// Handles the lowest limit in a chain of alarm limits. It stores the control's value and
        /// keeps the next limit at least one above it, so the limits stay strictly increasing. When
        /// stopUpdates is true, nothing is read or written. If the new Minimum is above the upper
        /// control's Value, NumericUpDown raises that Value as well, which raises that control's
        /// own change event.
        /// </summary>
        internal static void UpdateAlarmValueLowest(bool stopUpdates, ref uint valueBeingUpdated,
            ref NumericUpDown updatedUpDown,
            ref NumericUpDown upperUpDown)
        {
            if (stopUpdates) return;

            valueBeingUpdated = (uint)updatedUpDown.Value;
            upperUpDown.Minimum = valueBeingUpdated + 1;
        }

        /// <summary>
        /// Signed version of the lowest-limit update. Example: a value of 60 sets the upper
        /// control's Minimum to 61.
        /// </summary>
        internal static void UpdateAlarmValueLowest(bool stopUpdates, ref int valueBeingUpdated,
            ref NumericUpDown updatedUpDown,
            ref NumericUpDown upperUpDown)
        {
            if (stopUpdates) return;

            valueBeingUpdated = (int)updatedUpDown.Value;
            upperUpDown.Minimum = valueBeingUpdated + 1;
        }

        /// <summary>
        /// Handles a middle limit in the chain. The lower neighbour's Maximum becomes the value
        /// minus 1 and the upper neighbour's Minimum the value plus 1. Example: a value of 90 caps
        /// the lower control at 89 and sets the upper control's floor to 91.
        /// </summary>
        internal static void UpdateAlarmValue(bool stopUpdates, ref int valueBeingUpdated, ref NumericUpDown updatedUpDown,
            ref NumericUpDown lowerUpDown,
            ref NumericUpDown upperUpDown)
        {
            if (stopUpdates) return;

            valueBeingUpdated = (int)updatedUpDown.Value;
            lowerUpDown.Maximum = valueBeingUpdated - 1;
            upperUpDown.Minimum = valueBeingUpdated + 1;
        }

        /// <summary>
        /// The unsigned version skips the neighbour update when the value is 0. On a uint, 0 - 1
        /// would wrap to 4294967295 instead of giving -1.
        /// </summary>
        internal static void UpdateAlarmValue(bool stopUpdates, ref uint valueBeingUpdated, ref NumericUpDown updatedUpDown,
            ref NumericUpDown lowerUpDown,
            ref NumericUpDown upperUpDown)
        {
            if (stopUpdates) return;

            valueBeingUpdated = (uint)updatedUpDown.Value;
            if (valueBeingUpdated != 0)
            {
                lowerUpDown.Maximum = valueBeingUpdated - 1;
                upperUpDown.Minimum = valueBeingUpdated + 1;
            }
        }

        /// <summary>
        /// Works in steps of 0.1 and skips the neighbour update for values of zero or below. The
        /// float is widened to double before 0.1 is subtracted, so the bounds are only
        /// approximately one tenth apart. Example: 37.2 sets the lower Maximum to about 37.1 and
        /// the upper Minimum to about 37.3.
        /// </summary>
        internal static void UpdateAlarmValue(bool stopUpdates, ref float valueBeingUpdated, ref NumericUpDown updatedUpDown,
            ref NumericUpDown lowerUpDown,
            ref NumericUpDown upperUpDown)
        {
            if (stopUpdates) return;

            valueBeingUpdated = (float)updatedUpDown.Value;
            if (valueBeingUpdated > 0.0f)
            {
                lowerUpDown.Maximum = (decimal)(valueBeingUpdated - 0.1);
                upperUpDown.Minimum = (decimal)(valueBeingUpdated + 0.1);
            }
        }

        /// <summary>
        /// Handles the top limit in the chain: only the lower neighbour is capped, at the value
        /// minus 1.
        /// </summary>
        internal static void UpdateAlarmValueHighest(bool stopUpdates, ref uint valueBeingUpdated,
            ref NumericUpDown updatedUpDown, ref NumericUpDown lowerUpDown)
        {
            if (stopUpdates) return;

            valueBeingUpdated = (uint)updatedUpDown.Value;
            lowerUpDown.Maximum = valueBeingUpdated - 1;
        }

        internal static void UpdateAlarmValueHighest(bool stopUpdates, ref int valueBeingUpdated,
            ref NumericUpDown updatedUpDown, ref NumericUpDown lowerUpDown)
        {
            if (stopUpdates) return;

            valueBeingUpdated = (int)updatedUpDown.Value;
            lowerUpDown.Maximum = valueBeingUpdated - 1;
        }

        /// <summary>
        /// Float top limit: the lower neighbour is capped 0.1 below the value, with the same double
        /// widening as the middle float version.
        /// </summary>
        internal static void UpdateAlarmValueHighest(bool stopUpdates, ref float valueBeingUpdated,
            ref NumericUpDown updatedUpDown, ref NumericUpDown lowerUpDown)
        {
            if (stopUpdates) return;

            valueBeingUpdated = (float)updatedUpDown.Value;
            lowerUpDown.Maximum = (decimal)(valueBeingUpdated - 0.1);
        }

        /// <summary>
        /// Float lowest limit: the upper neighbour's floor is set 0.1 above the value.
        /// </summary>
        internal static void UpdateAlarmValueLowest(bool stopUpdates, ref float valueBeingUpdated,
            ref NumericUpDown updatedUpDown,
            ref NumericUpDown upperUpDown)
        {
            if (stopUpdates) return;

            valueBeingUpdated = (float)updatedUpDown.Value;
            upperUpDown.Minimum = (decimal)(valueBeingUpdated + 0.1);
        }

        /// <summary>
        /// Reads the global metric flag only when called, so the unit label changes after a
        /// settings change only if this method is called again.
        /// </summary>
        internal static void UpdateTempUnitLabel(Label unitLabel)
        {
            unitLabel.Text = GlobalSettings.settings.metricMode ? "°C" : "°F";
        }

        /// <summary>
        /// Comparison for device rows by status colour and then text, where a negative result puts
        /// the current row first. Gray rows always sort after rows of any other colour, and gray
        /// rows sort among themselves by text. For other colours, Program.SortMode puts its own
        /// colour group first, and rows of the same colour fall back to string.Compare.
        /// </summary>
        internal static int UpdateObjectSortOrdering(string currentText, Color currentColor, string otherText, Color otherColor)
        {
            // Color's == operator also compares the named-colour identity, so only the named
            // Color.Gray, Lime, Yellow and Red values match these tests. A Color built from the
            // same ARGB numbers would not match. A current colour outside those four leaves the
            // result at 0, so the pair is treated as equal.
            int returnValue = 0;

            //Both are in timed out mode
            if (currentColor == Color.Gray && otherColor == Color.Gray)
            {
                return string.Compare(currentText, otherText);
            }

            //Direct timed out checks
            if (currentColor == Color.Gray)
            {
                return 1;
            }
            if (otherColor == Color.Gray)
            {
                return -1;
            }

            switch (Program.SortMode)
            {
                // Green mode orders lime first, then yellow, then red.
                case GREEN_SORT_MODE:
                    if (currentColor == Color.Lime)
                    {
                        if (otherColor == Color.Lime)
                        {
                            returnValue = string.Compare(currentText, otherText);
                        }
                        else
                        {
                            returnValue = -1;
                        }
                    }
                    else if (currentColor == Color.Yellow)
                    {
                        if (otherColor == Color.Lime)
                        {
                            returnValue = 1;
                        }
                        else if (otherColor == Color.Yellow)
                        {
                            returnValue = string.Compare(currentText, otherText);
                        }
                        else
                        {
                            returnValue = -1;
                        }
                    }
                    else if (currentColor == Color.Red)
                    {
                        if (otherColor == Color.Lime)
                        {
                            returnValue = 1;
                        }
                        else if (otherColor == Color.Yellow)
                        {
                            returnValue = 1;
                        }
                        else
                        {
                            returnValue = string.Compare(currentText, otherText);
                        }
                    }
                    break;
                // Yellow mode orders yellow first, then red, then lime. Example: a lime row
                // compared with a red row returns 1, so the red row comes first.
                case YELLOW_SORT_MODE:
                    if (currentColor == Color.Yellow)
                    {
                        if (otherColor == Color.Yellow)
                        {
                            returnValue = string.Compare(currentText, otherText);
                        }
                        else
                        {
                            returnValue = -1;
                        }
                    }
                    else if (currentColor == Color.Lime)
                    {
                        if (otherColor == Color.Lime)
                        {
                            returnValue = string.Compare(currentText, otherText);
                        }
                        else if (otherColor == Color.Yellow)
                        {
                            returnValue = 1;
                        }
                        else
                        {
                            returnValue = 1;
                        }
                    }
                    else if (currentColor == Color.Red)
                    {
                        if (otherColor == Color.Lime)
                        {
                            returnValue = -1;
                        }
                        else if (otherColor == Color.Yellow)
                        {
                            returnValue = 1;
                        }
                        else
                        {
                            returnValue = string.Compare(currentText, otherText);
                        }
                    }
                    break;
                // Red mode orders red first, then yellow, then lime.
                case RED_SORT_MODE:
                    if (currentColor == Color.Red)
                    {
                        if (otherColor == Color.Red)
                        {
                            returnValue = string.Compare(currentText, otherText);
                        }
                        else
                        {
                            returnValue = -1;
                        }
                    }
                    else if (currentColor == Color.Lime)
                    {
                        if (otherColor == Color.Lime)
                        {
                            returnValue = string.Compare(currentText, otherText);
                        }
                        else if (otherColor == Color.Yellow)
                        {
                            returnValue = 1;
                        }
                        else
                        {
                            returnValue = 1;
                        }
                    }
                    else if (currentColor == Color.Yellow)
                    {
                        if (otherColor == Color.Lime)
                        {
                            returnValue = -1;
                        }
                        else if (otherColor == Color.Yellow)
                        {
                            returnValue = string.Compare(currentText, otherText);
                        }
                        else
                        {
                            returnValue = 1;
                        }
                    }
                    break;
                // An unknown sort mode ignores colour and sorts by text only.
                default:
                    returnValue = string.Compare(currentText, otherText);
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Enables the button with the normal date-time image, or disables it with the dark one, so
        /// its look always matches its Enabled flag.
        /// </summary>
        internal static void UpdateSetNfoFileButton(Button setTimeButton, bool shouldEnable)
        {
            if (shouldEnable)
            {
                setTimeButton.Enabled = true;
                setTimeButton.BackgroundImage = Resources.date_time_32;
            }
            else
            {
                setTimeButton.Enabled = false;
                setTimeButton.BackgroundImage = Resources.date_time_dark_32;
            }
        }
        /// <summary>
        /// Maps snapshot type codes 0 to 20 to display names. Any other code returns an empty
        /// string.
        /// </summary>
        internal static string GetSnapshotTypeString(uint type)
        {
            string snapshotType = "";
            switch (type)
            {
                case 0:
                    snapshotType = "Airway Adjunct";
                    break;
                case 1:
                    snapshotType = "ETT Attempt";
                    break;
                case 2:
                    snapshotType = "ETT Placed";
                    break;
                case 3:
                    snapshotType = "Cric";
                    break;
                case 4:
                    snapshotType = "Vent";
                    break;
                case 5:
                    snapshotType = "CPR Start";
                    break;
                case 6:
                    snapshotType = "CPR Stop";
                    break;
                case 7:
                    snapshotType = "Defib";
                    break;
                case 8:
                    snapshotType = "Pacemaker";
                    break;
                case 9:
                    snapshotType = "IV";
                    break;
                case 10:
                    snapshotType = "IO";
                    break;
                case 11:
                    snapshotType = "Medication";
                    break;
                case 12:
                    snapshotType = "Blood";
                    break;
                case 13:
                    snapshotType = "BGL";
                    break;
                case 14:
                    snapshotType = "Tourniquet";
                    break;
                case 15:
                    snapshotType = "Chest Tube";
                    break;
                case 16:
                    snapshotType = "Needle Decomp";
                    break;
                case 17:
                    snapshotType = "C Collar";
                    break;
                case 18:
                    snapshotType = "Dressing";
                    break;
                case 19:
                    snapshotType = "Hemostatic";
                    break;
                case 20:
                    snapshotType = "Splint";
                    break;
            }
            return snapshotType;
        }

        #endregion

        #region UIHelper_Callbacks

        /// <summary>
        /// Opens the patient-info dialog once the id fetch has succeeded, or the patient-id dialog
        /// before that. This follows the same two branches as UpdateEditButton. Each dialog opens
        /// only from an idle, success or error status. An OK result disables the button straight
        /// away, until the next UpdateEditButton call sets it from the new status. A form shown
        /// with ShowDialog is not disposed when it closes, so each dialog is disposed here.
        /// </summary>
        internal static void EditButtonClicked(Device deviceIn, Button editButton)
        {
            if (deviceIn.tcpClientConnection.patientGetIdStatus == TCPClientConnection.G_ID_STATUS_GET_PATIENT_ID_SUCCESS)
            {
                if (deviceIn.tcpClientConnection.patientSetInfoStatus == TCPClientConnection.S_INFO_STATUS_IDLE ||
                    deviceIn.tcpClientConnection.patientSetInfoStatus == TCPClientConnection.S_INFO_STATUS_SET_PATIENT_INFO_SUCCESS || deviceIn.tcpClientConnection.patientSetInfoStatus == TCPClientConnection.S_INFO_STATUS_SET_PATIENT_INFO_ERROR)
                {
                    PatientSetInfoDialog dialog = new PatientSetInfoDialog();
                    dialog.currentDevice = deviceIn;
                    dialog.ShowDialog();

                    if (dialog.DialogResult == DialogResult.OK)
                    {
                        editButton.BackgroundImage = Resources.edit_dark_32;
                        editButton.Enabled = false;
                    }
                    dialog.Dispose();
                }
            }
            else
            {
                // Before the id is known, only the idle and error id statuses allow the id dialog
                // to open. A send already in progress leaves the click with no effect.
                if (deviceIn.tcpClientConnection.patientSetIdStatus == TCPClientConnection.S_ID_STATUS_IDLE || deviceIn.tcpClientConnection.patientSetIdStatus == TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID_ERROR)
                {
                    PatientSetIdDialog setIdDialog = new PatientSetIdDialog(false);
                    setIdDialog.currentDevice = deviceIn;
                    setIdDialog.ShowDialog();

                    if (setIdDialog.DialogResult == DialogResult.OK)
                    {
                        editButton.BackgroundImage = Resources.edit_dark_32;
                        editButton.Enabled = false;
                    }
                    setIdDialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, and on Yes only sets removeFromSystem on the device. The removal
        /// itself is left to the code that reads that flag. The button is disabled at once, so the
        /// same row cannot be confirmed again while the removal is pending.
        /// </summary>
        internal static void DoneButtonClicked(Device deviceIn, Button doneButton)
        {
            AlertTwoOptionDialog clearDialog = new AlertTwoOptionDialog("Warning", "Are you sure that you want to remove this patient from the Data View?",
                "Done button click", AlertManager.WARNING);
            if (clearDialog.ShowDialog() == DialogResult.Yes)
            {
                deviceIn.removeFromSystem = true;
                doneButton.BackgroundImage = Resources.trash_dark_32;
                doneButton.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the image viewer modally for this device and disposes it when it closes.
        /// </summary>
        internal static void ViewImagesButtonClicked(Device deviceIn)
        {
            ImageViewerDialog imageDialog = new ImageViewerDialog();
            imageDialog.currentDevice = deviceIn;
            imageDialog.ShowDialog();
            imageDialog.Dispose();
        }

        /// <summary>
        /// Shows the notes viewer modally for this device and disposes it when it closes.
        /// </summary>
        internal static void NotesButtonClicked(Device deviceIn)
        {
            NotesViewerDialog noteDialog = new NotesViewerDialog();
            noteDialog.currentDevice = deviceIn;
            noteDialog.ShowDialog();
            noteDialog.Dispose();
        }

        /// <summary>
        /// Shows the group dialog modally for this device and disposes it when it closes.
        /// </summary>
        internal static void GroupsButtonClicked(Device deviceIn)
        {
            DeviceGroupsDialog deviceGroupDialog = new DeviceGroupsDialog(deviceIn);
            deviceGroupDialog.ShowDialog();
            deviceGroupDialog.Dispose();
        }

        /// <summary>
        /// Sends the find command and disables the button. UpdateFindButton later decides from
        /// findReceived, the input source and the timeout state whether to enable it again.
        /// </summary>
        internal static void FindButtonClicked(Device deviceIn, Button findButton)
        {
            deviceIn.CreateAndSendFindCommand();
            findButton.BackgroundImage = Resources.find_32;
            findButton.Enabled = false;
        }

        /// <summary>
        /// Clears bpReceived before sending, so UpdateBpButton keeps the button disabled until a
        /// new reply sets the flag again. The grey colour and the image for the current takingBp
        /// state are applied first, so the press shows on screen right away.
        /// </summary>
        internal static void BpButtonClicked(Device deviceIn, Button bpButton)
        {
            deviceIn.bpReceived = false;
            if (deviceIn.takingBp == CommandPacket.StopBp)
            {
                bpButton.BackColor = Color.FromArgb(150, 150, 150);
                bpButton.BackgroundImage = Resources.bp_start_32;
            }
            else
            {
                bpButton.BackColor = Color.FromArgb(150, 150, 150);
                bpButton.BackgroundImage = Resources.bp_stop_32;
            }
            deviceIn.CreateAndSendBpCommand();
            bpButton.Enabled = false;
        }

        internal static void ConfigButtonClicked(Device deviceIn)
        {

        }

        /// <summary>
        /// An OK result from the alarm dialog disables the alarm button. UpdateAlarmButton enables
        /// it again once alarmsReceived is set and the other conditions hold.
        /// </summary>
        internal static void AlarmButtonClicked(Device deviceIn, Button alarmButton)
        {
            DeviceAlarmDialog alarmDialog = new DeviceAlarmDialog(deviceIn);
            alarmDialog.ShowDialog();
            if (alarmDialog.DialogResult == DialogResult.OK)
            {
                alarmButton.BackgroundImage = Resources.alarms_dark_32;
                alarmButton.Enabled = false;
            }
            alarmDialog.Dispose();
        }

        /// <summary>
        /// The button for the active sort mode gets the white-background image and the other two
        /// get the black one. An unknown mode leaves all three images unchanged.
        /// </summary>
        internal static void DetermineSortModeButtonsHighlights(Button redButton, Button yellowButton, Button greenButton)
        {
            switch (Program.SortMode)
            {
                case GREEN_SORT_MODE:
                    redButton.BackgroundImage = Properties.Resources.red_device_bg_black;
                    yellowButton.BackgroundImage = Properties.Resources.yellow_device_bg_black;
                    greenButton.BackgroundImage = Properties.Resources.green_device_bg_white;
                    break;
                case YELLOW_SORT_MODE:
                    redButton.BackgroundImage = Properties.Resources.red_device_bg_black;
                    yellowButton.BackgroundImage = Properties.Resources.yellow_device_bg_white;
                    greenButton.BackgroundImage = Properties.Resources.green_device_bg_black;
                    break;
                case RED_SORT_MODE:
                    redButton.BackgroundImage = Properties.Resources.red_device_bg_white;
                    yellowButton.BackgroundImage = Properties.Resources.yellow_device_bg_black;
                    greenButton.BackgroundImage = Properties.Resources.green_device_bg_black;
                    break;
            }
        }

        internal static void DialogTitleMouseDown(MouseEventArgs e, IntPtr handle)
        {
            // Only a left-button press starts the drag. Mouse capture is released before the
            // message is sent to the form's handle.
            if (e.Button == MouseButtons.Left)
            {
                //Allows moving the form by dragging the title bar
                Program.ReleaseCapture();
                Program.SendMessage(handle, 0xA1, (IntPtr) 0x2, (IntPtr) 0);
            }
        }

        /// <summary>
        /// Shows the dialog for the given file and returns its result after disposing it. The
        /// initial Cancel value is always replaced by the ShowDialog result.
        /// </summary>
        internal static DialogResult SetFileTimeButtonClicked(string fileNameIn, bool archivedIn)
        {
            DialogResult dialogReturn = DialogResult.Cancel;

            SetNfoTimeDialog setTimeDialog = new SetNfoTimeDialog(fileNameIn, archivedIn);
            dialogReturn = setTimeDialog.ShowDialog();
            setTimeDialog.Dispose();

            return dialogReturn;
        }

        internal static void TcccButtonClicked(Device deviceIn)
        {
        }

        /// <summary>
        /// Handles the creation of the trend arrows and min/max scaling
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="highLabel"></param>
        /// <param name="lowLabel"></param>
        /// <param name="trendData"></param>
        /// <param name="pictureBox"></param>
        internal static void UpdateTrend(Panel panel, Label highLabel, Label lowLabel, TrendData trendData, PictureBox pictureBox, int trendSamples)
        {
            // The calls run in a fixed order. CalculateScales gets the two labels and the sample
            // count first, and the arrow is chosen from the same sample count. ScaleToMinMax then
            // maps the data into the panel height minus 4 pixels before the repaint. Refresh
            // repaints at once, and DrawTrend uses the displayBuffer values directly as pixel y
            // coordinates.
            trendData.CalculateScales(highLabel, lowLabel, trendSamples);
            int arrowDirection = trendData.GetTrendDirection(trendSamples);
            pictureBox.BackgroundImage = GetTrendArrowImage(arrowDirection);
            trendData.ScaleToMinMax(panel.Height - 4, trendSamples);
            panel.Refresh();
        }

        /// <summary>
        /// Updates only the arrow, for views that show a direction without redrawing a trend panel.
        /// </summary>
        internal static void UpdateTrend(TrendData trendData, PictureBox pictureBox, int trendSamples)
        {
            int arrowDirection = trendData.GetTrendDirection(trendSamples);
            pictureBox.BackgroundImage = GetTrendArrowImage(arrowDirection);
        }

        /// <summary>
        /// For percent values the Y axis is clamped to 0 to 100 first. A range of 20 or more then
        /// gets an interval of half the range, giving gridlines at the minimum, the middle and the
        /// maximum. A narrower range gets a fixed interval of 5. Example: an axis from 40 to 100
        /// gets interval 30, and one from 90 to 100 gets interval 5. The chart area must be named
        /// Trend.
        /// </summary>
        internal static void UpdateChartInterval(Chart trendChart, bool isPercent)
        {
            //Check for Percent specific bounds
            if (isPercent)
            {
                if (trendChart.ChartAreas["Trend"].AxisY.Maximum > (100.0d))
                {
                    trendChart.ChartAreas["Trend"].AxisY.Maximum = (100.0d);
                }

                if (trendChart.ChartAreas["Trend"].AxisY.Minimum < (0.0d))
                {
                    trendChart.ChartAreas["Trend"].AxisY.Minimum = (0.0d);
                }
            }
            double rangeSum = trendChart.ChartAreas["Trend"].AxisY.Maximum - trendChart.ChartAreas["Trend"].AxisY.Minimum;
            if (rangeSum >= 20)
            {
                trendChart.ChartAreas["Trend"].AxisY.Interval = rangeSum / 2;
            }
            else
            {
                trendChart.ChartAreas["Trend"].AxisY.Interval = 5;
            }
        }

        /// <summary>
        /// An unknown direction code returns null, which clears the picture box's background image.
        /// </summary>
        internal static Image GetTrendArrowImage(int arrowDirection)
        {
            Image arrowImage = null;
            switch (arrowDirection)
            {
                case Constants.DIRECTION_STABLE:
                    arrowImage = Resources.trend_arrow_right_32;
                    break;
                case Constants.DIRECTION_FALLING:
                    arrowImage = Resources.trend_arrow_down_32;
                    break;
                case Constants.DIRECTION_RISING:
                    arrowImage = Resources.trend_arrow_up_32;
                    break;
            }
            return arrowImage;
        }

        /// <summary>
        /// Handles the actual trends paint events
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="trendData"></param>
        /// <param name="paintArgs"></param>
        internal static void DrawTrend(Panel panel, TrendData trendData, PaintEventArgs paintArgs, int deviceType)
        {
            paintArgs.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (Pen borderPen = new Pen(Color.FromArgb(75, 75, 75)))
            {
                // The border is drawn on every paint, including partial ones.
                paintArgs.Graphics.DrawRectangle(borderPen, new Rectangle(1, 0, panel.Width - 2, panel.Height - 2));
            }

            // The trend is drawn only when the whole panel is being repainted. A partial
            // invalidation repaints just the border.
            if (paintArgs.ClipRectangle.Width == panel.Width && paintArgs.ClipRectangle.Height == panel.Height)
            {
                float xStep = paintArgs.ClipRectangle.Width - 1;
                float lineWidth = (paintArgs.ClipRectangle.Width / (float)80);
                int r = 0;
                float lastY = 0.0f;
                float currentY = 0.0f;
                // The loop stops one short of TREND_DATA_SIZE because each step also reads index r
                // + 1.
                int maxSize = Constants.TREND_DATA_SIZE - 1;

                Pen p = new Pen(Color.White, 3.0f);
                Pen gridPen = new Pen(Color.Lime, 2.0f);
                gridPen.LineJoin = LineJoin.Round;
                Pen contPen = new Pen(Color.FromArgb(0, 85, 255), 2.0f);
                contPen.LineJoin = LineJoin.Round;
                Pen bpPen = new Pen(Color.FromArgb(125, 125, 125), lineWidth + .55f);

                // Because lineWidth is the width divided by 80, about 80 steps fit across the
                // panel. The loop ends when x drops below 1 or r reaches the end of the buffer,
                // whichever comes first.
                while (xStep >= 1 && r < maxSize)
                {
                    if (trendData.displayBuffer[r + 1].isValid == Constants.TRUE && trendData.displayBuffer[r].isValid == Constants.TRUE)
                    {
                        if (trendData.isBloodPressureTrend)
                        {
                            // For blood pressure, a middle line is drawn through (2 * secondValue
                            // + value) / 3 of each sample, along with a grey vertical bar from
                            // value + 1 to secondValue - 1. Example: a value of 40 and a
                            // secondValue of 100 put the middle line at y 80.
                            lastY = (float)((2 * trendData.displayBuffer[r].secondValue + trendData.displayBuffer[r].value) / 3.0d);
                            currentY =
                                (float)((2 * trendData.displayBuffer[r + 1].secondValue + trendData.displayBuffer[r + 1].value) /
                                        3.0d);

                            paintArgs.Graphics.DrawLine(bpPen, xStep - 1, (float)trendData.displayBuffer[r].value + 1,
                                xStep - 1,
                                (float)trendData.displayBuffer[r].secondValue - 1);

                            paintArgs.Graphics.DrawLine(p, xStep - lineWidth, currentY, xStep, lastY);
                        }

                        paintArgs.Graphics.DrawLine(p, xStep - lineWidth,
                            (float)trendData.displayBuffer[r + 1].value, xStep, (float)trendData.displayBuffer[r].value);

                        // Trends with a second series draw it in the same colour from secondValue.
                        if (trendData.useSecondBuffer)
                        {
                            paintArgs.Graphics.DrawLine(p, xStep - lineWidth,
                                (float)trendData.displayBuffer[r + 1].secondValue, xStep,
                                (float)trendData.displayBuffer[r].secondValue);
                        }
                    }

                    // Snapshot and continue markers are drawn only for this one device type. They
                    // are full-height vertical lines, lime and blue, placed only at valid samples.
                    if (deviceType == Constants.MANAGED_DEVICE_TYPE_DATEX)
                    {
                        if (trendData.displayBuffer[r].hasSnapshotLine == Constants.TRUE && trendData.displayBuffer[r].isValid == Constants.TRUE && gridPen != null)
                        {
                            paintArgs.Graphics.DrawLine(gridPen, xStep, 0, xStep,
                                paintArgs.ClipRectangle.Height);
                        }

                        if (trendData.displayBuffer[r].hasContinueLine == Constants.TRUE && trendData.displayBuffer[r].isValid == Constants.TRUE && contPen != null)
                        {
                            paintArgs.Graphics.DrawLine(contPen, xStep, 0, xStep,
                                paintArgs.ClipRectangle.Height);
                        }
                    }

                    r++;
                    xStep -= lineWidth;
                }

                p.Dispose();
                gridPen.Dispose();
                contPen.Dispose();
                bpPen.Dispose();

                // Quarter gridlines are drawn last, on top of the trace, at integer quarters of
                // the clip width. Example: a 402-pixel panel gets lines at 100, 200 and 300.
                paintArgs.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                using (Pen dashPen = new Pen(Color.Gray))
                {
                    dashPen.DashStyle = DashStyle.DashDotDot;
                    int x = paintArgs.ClipRectangle.Width / 4;
                    paintArgs.Graphics.DrawLine(dashPen, x, 0, x, paintArgs.ClipRectangle.Height);
                    paintArgs.Graphics.DrawLine(dashPen, x * 2, 0, x * 2, paintArgs.ClipRectangle.Height);
                    paintArgs.Graphics.DrawLine(dashPen, x * 3, 0, x * 3, paintArgs.ClipRectangle.Height);
                }
            }
        }

        /// <summary>
        /// trendScrollBarCounter counts down once per call. While it is above zero, the bar's
        /// position is left alone. When it reaches zero, the bar jumps to Maximum - 1. With the
        /// live LargeChange of 2, Maximum - 1 is the highest value a ScrollBar can be scrolled to.
        /// The limits are refreshed first so that the jump uses the current Maximum.
        /// </summary>
        internal static void UpdateLiveTrendsScrollBar(int dsnIn, HScrollBar trendScrollBar, ref int trendScrollBarCounter, bool isHmaps)
        {
            if (trendScrollBarCounter > 0)
            {
                trendScrollBarCounter--;
            }

            UpdateTrendsScrollBar(dsnIn, trendScrollBar, false, isHmaps);

            if (trendScrollBarCounter == 0)
            {
                trendScrollBar.Value = (trendScrollBar.Maximum - 1);
            }
        }

        /// <summary>
        /// Converts the sample count into trend steps by dividing by the sample interval for the
        /// selected data kind. A live bar's Minimum is the step count capped at 80, and its Maximum
        /// is one step above, so with LargeChange 2 it reaches from Minimum to the step count.
        /// Example: 200 steps allow 80 to 200, and 50 steps allow only 50. A historical bar runs
        /// from 0, with Maximum 19 above the step count and LargeChange 20, so it also reaches the
        /// step count, where its Value is placed.
        /// </summary>
        internal static void UpdateTrendsScrollBar(int dsnIn, HScrollBar trendScrollBar, bool isHistorical, bool isHmaps)
        {
            int dsnValue = isHmaps ? Constants.HMAPS_SAMPLE_INTERVAL : Constants.TREND_SAMPLE_INTERVAL;
            if (isHistorical)
            {
                trendScrollBar.Minimum = 0;
            }
            else if (dsnIn / dsnValue >= 80)
            {
                trendScrollBar.Minimum = 80;
            }
            else
            {
                trendScrollBar.Minimum = dsnIn / dsnValue;
            }
            trendScrollBar.Maximum = isHistorical ? (dsnIn / dsnValue + 19) : (dsnIn / dsnValue + 1);
            trendScrollBar.SmallChange = 1;
            trendScrollBar.LargeChange = isHistorical ? 20 : 2;

            if (isHistorical)
            {
                trendScrollBar.Value = dsnIn / dsnValue;
            }
        }

        /// <summary>
        /// Performs one draw step for a panel waveform. ResetWavePoints makes an array of
        /// pointsToDraw + 1 points and puts the previous step's last point at index 0. Each
        /// GetWaveformPoints call fills the next index and moves the shared read index waveR
        /// forward. InvalidatePanelAndUpdateLastCoords then repaints only the strip these points
        /// cover and saves the final point for the next step. Starting each batch at the previous
        /// end joins consecutive steps without a gap.
        /// </summary>
        internal static void WaveformHelper(ref int waveR, int[] waveInfo, float[] waveBuffer, int maxBufferSize,
            CustomPanel wavePanel, ref PointF[] wavePoints, Action updatePanel, WaveformCoordinatesHelper waveCoordHelper, int waveSpeed, int pointsToDraw, float pointsPerPanel, int waveType, int deviceType)
        {
            int height = wavePanel.ClientSize.Height;
            int width = wavePanel.ClientSize.Width;
            int i = 1;

            wavePoints = ResetWavePoints(waveCoordHelper, pointsToDraw, width, pointsPerPanel);
            for (i = 1; i <= pointsToDraw; i++)
            {
                GetWaveformPoints(waveCoordHelper, ref waveR, waveBuffer, maxBufferSize, height, ref wavePoints, i, waveInfo, waveSpeed, waveType, deviceType);
            }

            //Workaround: The point would sometimes start at something < 1, this forces the first point back onto the screen
            if (waveCoordHelper.firstDraw)
            {
                // firstDraw is cleared here, so the Y value of point 1 is copied into point 0 only
                // on the very first step.
                waveCoordHelper.firstDraw = false;
                wavePoints[0].Y = wavePoints[1].Y;
            }

            InvalidatePanelAndUpdateLastCoords(wavePanel, wavePoints, ref waveCoordHelper, updatePanel);
        }

        /// <summary>
        /// Variant for traces with pace markers. Each step allocates a new pacesDetected array the
        /// same length as wavePoints, and exactly one buffer sample is read per point, with no
        /// speed stepping.
        /// </summary>
        internal static void WaveformHelper(ref int waveR, int[] waveInfo, float[] waveBuffer, uint[] paceDetectIn, int maxBufferSize, CustomPanel wavePanel, 
            ref PointF[] wavePoints, ref bool[] pacesDetected, Action updatePanel, WaveformCoordinatesHelper waveCoordHelper, int pointsToDraw, float pointsPerPanel, int waveType, int deviceType)
        {
            int height = wavePanel.ClientSize.Height;
            int width = wavePanel.ClientSize.Width;
            int i = 1;

            wavePoints = ResetWavePoints(waveCoordHelper, pointsToDraw, width, pointsPerPanel);
            pacesDetected = new bool[wavePoints.Length];

            for (i = 1; i <= pointsToDraw; i++)
            {
                GetWaveformPoints(waveCoordHelper, ref waveR, waveBuffer, paceDetectIn, maxBufferSize, height, ref wavePoints, ref pacesDetected, i, waveInfo, waveType, deviceType);
            }

            //Workaround: The point would sometimes start at something < 1, this forces the first point back onto the screen
            if (waveCoordHelper.firstDraw)
            {
                waveCoordHelper.firstDraw = false;
                wavePoints[0].Y = wavePoints[1].Y;
            }

            InvalidatePanelAndUpdateLastCoords(wavePanel, wavePoints, ref waveCoordHelper, updatePanel);
        }

        /// <summary>
        /// xStep is the panel width divided by the number of points per panel. Example: a 600-pixel
        /// panel showing 300 points moves 2 pixels per point. If the integer X from the last point
        /// plus this batch would reach the right edge, floatX and lastX restart at 0 and the sweep
        /// wraps to the left. Point 0 then starts at x 0 with the previous Y. Example: X 590 with
        /// 10 points to draw gives 610, which wraps.
        /// </summary>
        internal static PointF[] ResetWavePoints(WaveformCoordinatesHelper waveCoordHelper, int pointsToDraw, int panelWidth, float pointsPerPanel)
        {
            PointF[] wavePoints = new PointF[pointsToDraw + 1];

            waveCoordHelper.xStep = panelWidth / pointsPerPanel;
            if (waveCoordHelper.X + (waveCoordHelper.xStep * pointsToDraw) >= panelWidth)
            {
                waveCoordHelper.floatX = 0;
                waveCoordHelper.lastX = 0;
            }
            wavePoints[0].X = waveCoordHelper.lastX;
            wavePoints[0].Y = waveCoordHelper.lastY;

            return wavePoints;
        }

        /// <summary>
        /// Moves waveR forward by waveSpeed samples and keeps only the last one read, so a speed of
        /// 3 draws every third sample. waveR wraps to 0 at maxBufferSize. The sample is scaled to
        /// panel pixels, capped at panelHeight - 1 and flipped so that larger values appear higher
        /// on screen. X is added to floatX and truncated to an integer, so fractional steps build
        /// up: with xStep 1.5 the points land at 1, 3, 4 and 6.
        /// </summary>
        internal static void GetWaveformPoints(WaveformCoordinatesHelper waveCoordHelper, ref int waveR, float[] bufferIn, int maxBufferSize, int panelHeight, ref PointF[] wavePoints, int pointIndex, int[] waveInfo, int waveSpeed, int waveType, int deviceType)
        {
            //Get waveBuffer Y value using speed
            for (int i = 0; i < waveSpeed; i++)
            {
                waveCoordHelper.Y = bufferIn[waveR];
                waveR++;
                if (waveR >= maxBufferSize)
                    waveR = 0;
            }

            //Scale YValue
            waveCoordHelper.Y = ScalePoint(waveCoordHelper.Y, panelHeight, deviceType, waveType, waveInfo);
            
            //Enforce Height Restraint
            if (waveCoordHelper.Y > panelHeight - 1)
            {
                waveCoordHelper.Y = panelHeight - 1;
            }

            //Y-axis Invert
            waveCoordHelper.Y = panelHeight - 1 - waveCoordHelper.Y;

            //Get xStep & actual X value
            waveCoordHelper.floatX += waveCoordHelper.xStep;
            waveCoordHelper.X = (int)waveCoordHelper.floatX;

            //Set points into array
            if (pointIndex < wavePoints.Length)
            {
                wavePoints[pointIndex].X = waveCoordHelper.X;
                wavePoints[pointIndex].Y = waveCoordHelper.Y;
            }
        }

        /// <summary>
        /// Reads exactly one sample per point. The pace test checks whether the index of the sample
        /// just read appears in paceDetectIn, by a linear scan of that array for every point. It
        /// must run before waveR moves on, because it tests that index.
        /// </summary>
        internal static void GetWaveformPoints(WaveformCoordinatesHelper waveCoordHelper, ref int waveR, float[] bufferIn, uint[] paceDetectIn, int maxBufferSize, int panelHeight, ref PointF[] wavePoints,
            ref bool[] pacesNeeded, int pointIndex, int[] waveInfo, int waveType, int deviceType)
        {
            //Get waveBuffer Y value
            waveCoordHelper.Y = bufferIn[waveR];

            //Calculate Pace line if needed
            bool shouldAddPaceLine = paceDetectIn.Contains((uint)waveR);

            waveR++;
            if (waveR >= maxBufferSize)
                waveR = 0;

            //Scale YValue
            waveCoordHelper.Y = ScalePoint(waveCoordHelper.Y, panelHeight, deviceType, waveType, waveInfo);

            //Enforce Height Restraint
            if (waveCoordHelper.Y > panelHeight - 1)
            {
                waveCoordHelper.Y = panelHeight - 1;
            }

            //Y-axis Invert
            waveCoordHelper.Y = panelHeight - 1 - waveCoordHelper.Y;

            //Get xStep & actual X value
            waveCoordHelper.floatX += waveCoordHelper.xStep;
            waveCoordHelper.X = (int)waveCoordHelper.floatX;

            //Set points into array
            if (pointIndex < wavePoints.Length)
            {
                wavePoints[pointIndex].X = waveCoordHelper.X;
                wavePoints[pointIndex].Y = waveCoordHelper.Y;
                pacesNeeded[pointIndex] = shouldAddPaceLine;
            }
        }

        /// <summary>
        /// Update the waveformScrollBarCounter and if it reaches 0,
        /// call this method to reset the scrollbar for use with live waveforms.
        /// </summary>
        internal static void UpdateWaveformScrollBarCounter(CustomPanel firstPanel, CustomPanel secondPanel, CustomPanel thirdPanel, ref int waveformScrollBarCounter, ref bool waveformScrollBarTouched,
            ref bool drawHistoricalFirstPanel, ref bool drawHistoricalSecondPanel, ref bool drawHistoricalThirdPanel)
        {
            // The counter delays the return to live drawing. Each call decrements it, and only the
            // call that takes it from 1 to 0 clears the touched and historical flags and forces a
            // full background redraw. A counter already at 0 does nothing. The second and third
            // panels are optional, and a null panel is skipped together with its flag.
            if (waveformScrollBarCounter > 0)
            {
                waveformScrollBarCounter--;

                if (waveformScrollBarCounter == 0)
                {
                    waveformScrollBarTouched = false;
                    drawHistoricalFirstPanel = false;
                    firstPanel.redrawBackground = true;
                    firstPanel.Refresh();
                    if (secondPanel != null)
                    {
                        drawHistoricalSecondPanel = false;
                        secondPanel.redrawBackground = true;
                        secondPanel.Refresh();
                    }
                    if (thirdPanel != null)
                    {
                        drawHistoricalThirdPanel = false;
                        thirdPanel.redrawBackground = true;
                        thirdPanel.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// UpdateWaveformScrollBarCounter method specific to 12 Lead dialog.
        /// </summary>
        internal static void UpdateWaveformScrollBarCounter(CustomPanel ecgPanel1, CustomPanel ecgPanel2, CustomPanel ecgPanel3,
            CustomPanel plethPanel, CustomPanel co2Panel, ref int waveformScrollBarCounter, ref bool waveformScrollBarTouched,
            ref bool drawhistoricalEcg, ref bool drawHistoricalPleth, ref bool drawHistoricalCo2)
        {

            // Runs the same countdown for the five-panel view. All five panels must be non-null
            // here, and the three ECG panels share a single historical flag.
            if (waveformScrollBarCounter > 0)
            {
                waveformScrollBarCounter--;

                if (waveformScrollBarCounter == 0)
                {
                    waveformScrollBarTouched = false;
                    drawhistoricalEcg = false;
                    ecgPanel1.redrawBackground = true;
                    ecgPanel2.redrawBackground = true;
                    ecgPanel3.redrawBackground = true;
                    ecgPanel1.Refresh();
                    ecgPanel2.Refresh();
                    ecgPanel3.Refresh();
                    drawHistoricalPleth = false;
                    plethPanel.redrawBackground = true;
                    plethPanel.Refresh();
                    drawHistoricalCo2 = false;
                    co2Panel.redrawBackground = true;
                    co2Panel.Refresh();
                }
            }
        }

        /// <summary>
        /// Update WaveformScrollBar and time labels if the counter says to.
        /// </summary>
        internal static void UpdateWaveformScrollBarValues(uint dsnIn, HScrollBar waveformScrollBar, Label leftLabel,
            Label rightLabel, int waveformScrollBarCounter, ref bool waveformScrollBarTouched, int sweepSpeedAdjust)
        {
            // Acts only when the counter is 0. It resets the bar to its live range with the value
            // at Maximum and clears the touched flag. The left label adds 5 * sweepSpeedAdjust
            // seconds to a zero time, so an adjust of 2 gives "- 00:00:10". The right label always
            // reads "- 00:00:00".
            if (waveformScrollBarCounter == 0)
            {
                UpdateWaveformScrollBarValues(dsnIn, waveformScrollBar);
                waveformScrollBar.Value = waveformScrollBar.Maximum;
                waveformScrollBarTouched = false;

                TimeSpan t = TimeSpan.FromSeconds(0);
                leftLabel.Text = $"- {t.Hours:D2}:{t.Minutes:D2}:{t.Seconds + (5 * sweepSpeedAdjust):D2}";
                leftLabel.Refresh();
                rightLabel.Text = $"- {t.Hours:D2}:{t.Minutes:D2}:{t.Seconds:D2}";
                rightLabel.Refresh();
            }
        }

        internal static void UpdateWaveformScrollBarValues(uint dsnIn, HScrollBar waveformScrollBar)
        {
            UpdateWaveformScrollBarValues(dsnIn, waveformScrollBar, false);
        }

        /// <summary>
        /// Minimum is 5, or 10 for historical data, unless fewer samples exist, in which case it
        /// equals dsnIn. Maximum and Value are both set to dsnIn, and both change amounts are 1, so
        /// every step of the bar moves one sample. Example: dsnIn 3 gives a bar fixed at 3, and
        /// dsnIn 100 when live gives a range of 5 to 100 with the value at 100.
        /// </summary>
        internal static void UpdateWaveformScrollBarValues(uint dsnIn, HScrollBar waveformScrollBar, bool isHistorical)
        {
            int multiplier = isHistorical ? 2 : 1;
            waveformScrollBar.Minimum = (int)(dsnIn >= 5 * multiplier ? (uint)(5 * multiplier) : dsnIn);
            waveformScrollBar.SmallChange = 1;
            waveformScrollBar.LargeChange = 1;
            waveformScrollBar.Maximum = (int)dsnIn;
            waveformScrollBar.Value = waveformScrollBar.Maximum;
        }

        /// <summary>
        /// Chooses what to paint from the clip width. A clip wider than 20 pixels that covers the
        /// whole panel is a full repaint: it fills the background and draws the historical points
        /// if requested. A wide clip that does not cover the panel only fills. A clip of 20 pixels
        /// or less is a live strip update, which clears from the first point to the last point plus
        /// 3 pixels and draws the new segment. A full repaint with null historical points returns
        /// without filling anything.
        /// </summary>
        internal static void DrawLiveWaveform(CustomPanel panelToDrawOn, PointF[] points, PointF[] historicalPoints, PaintEventArgs paintArgs, Color backColor, int penCode, bool drawHistorical)
        {
            using (Pen p = new Pen (GetPen(penCode), 2.0f))
            {
                p.LineJoin = LineJoin.Round;
                using (Brush brush = new SolidBrush(backColor))
                {
                    paintArgs.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    if (paintArgs.ClipRectangle.Width > 20)
                    {
                        if (paintArgs.ClipRectangle.Width == panelToDrawOn.ClientSize.Width)
                        {
                            if (historicalPoints == null) return;
                            var waveRect = new Rectangle(0, 0, paintArgs.ClipRectangle.Width, paintArgs.ClipRectangle.Height);
                            paintArgs.Graphics.FillRectangle(brush, waveRect);
                            if (drawHistorical)
                            {
                                drawHistorical = false;
                                paintArgs.Graphics.DrawLines(p, historicalPoints);
                            }
                        }
                        else
                        {
                            Rectangle waveRect = new Rectangle(0, 0, paintArgs.ClipRectangle.Width, paintArgs.ClipRectangle.Height);
                            paintArgs.Graphics.FillRectangle(brush, waveRect);
                        }
                    }
                    else
                    {
                        if (points == null) return;
                        var numberOfPoints = points.Length;
                        Rectangle waveRect;
                        // When the strip starts at x 0, the fill starts there. Otherwise it starts
                        // one pixel to the right of the first point, leaving that pixel unpainted.
                        // Example: points from 100 to 110 clear x 101 through 113.
                        if (points[0].X == 0)
                        {
                            waveRect = new Rectangle((int)points[0].X, 0, (int)points[numberOfPoints - 1].X - (int)points[0].X + 3,
                                paintArgs.ClipRectangle.Height);
                        }
                        else
                        {
                            waveRect = new Rectangle((int)points[0].X + 1, 0,
                                (int)points[numberOfPoints - 1].X - (int)points[0].X + 3,
                                paintArgs.ClipRectangle.Height);
                        }
                        paintArgs.Graphics.FillRectangle(brush, waveRect);
                        paintArgs.Graphics.DrawLines(p, points);
                    }
                }
            }
        }

        /// <summary>
        /// Fills with a fixed dark grey instead of a colour from the caller. On a repaint that
        /// covers the full panel width, it draws the historical trace once and clears the caller's
        /// drawHistorical flag through the ref. Later full repaints then only fill the background
        /// until the caller sets the flag again. A partial clip only fills.
        /// </summary>
        internal static void DrawHistoricalWaveform(CustomPanel panelToDrawOn, PaintEventArgs paintArgs, PointF[] historicalPoints, int penCode, ref bool drawHistorical)
        {
            using (Pen p = new Pen(GetPen(penCode), 2.0f))
            {
                p.LineJoin = LineJoin.Round;
                using (Brush brush = new SolidBrush(Color.FromArgb(25, 25, 25)))
                {
                    paintArgs.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    if (paintArgs.ClipRectangle.Width == panelToDrawOn.ClientSize.Width)
                    {
                        Rectangle waveRect = new Rectangle(0, 0, paintArgs.ClipRectangle.Width, paintArgs.ClipRectangle.Height);
                        paintArgs.Graphics.FillRectangle(brush, waveRect);
                        if (drawHistorical)
                        {
                            drawHistorical = false;
                            paintArgs.Graphics.DrawLines(p, historicalPoints);
                        }
                    }
                    else
                    {
                        Rectangle waveRect = new Rectangle(0, 0, paintArgs.ClipRectangle.Width, paintArgs.ClipRectangle.Height);
                        paintArgs.Graphics.FillRectangle(brush, waveRect);
                    }
                }
            }
        }

        /// <summary>
        /// Measures the milliseconds since the previous call, using Environment.TickCount masked to
        /// a non-negative value. When the tick count wraps, the difference is negative and a fixed
        /// 20 ms is used instead. Time builds up in totalTime and is returned as a percentage of
        /// one second: a total of 250 ms returns 25.
        /// </summary>
        internal static double UpdateWaveformTimes(ref int lastTime, ref int totalTime)
        {
            //Get the time since the last thread sleep, approximately how long it takes to draw one waveform 
            int now = Environment.TickCount & Int32.MaxValue;
            int delta = now - lastTime;
            if (delta < 0)
            {
                delta = 20;
            }
            lastTime = now;

            //Add the handled time to the totalTime represented below
            totalTime += delta;
            double timePercent = totalTime;
            timePercent = (timePercent / 1000) * 100;
            return timePercent;
        }

        /// <summary>
        /// Converts elapsed time into a whole number of new points so that the trace advances at
        /// pointsPerSecond. The points already drawn are converted to a time percentage and
        /// subtracted, and the remaining time is converted back to points and truncated. Example:
        /// 300 points per second, 25 percent elapsed and 60 already drawn give 60 / 300 * 100 = 20,
        /// leaving 5 percent, which is 15 points for a total of 75. Once a full second's worth has
        /// been drawn, both counters restart at zero and any fractional remainder is dropped.
        /// </summary>
        internal static int GetTotalPointsToDraw(double timePercent, float pointsPerSecond, ref int totalDrawn, ref int totalTime)
        {
            //Subtract the total number of points that have been drawn so far, from the total time comparison
            double totalDrawnAdjust = totalDrawn;
            totalDrawnAdjust = totalDrawnAdjust / pointsPerSecond * 100;
            double remainingTimePercent = timePercent - totalDrawnAdjust;
            
            //Convert total time left to draw to a number of points to draw
            int pointsToDraw = (int)(remainingTimePercent / 100 * pointsPerSecond);

            totalDrawn += pointsToDraw;
            if (totalDrawn >= pointsPerSecond)
            {
                totalDrawn = 0;
                totalTime = 0;
            }

            return pointsToDraw;
        }

        /// <summary>
        /// Spreads maxCount points evenly across the panel, with X = i * panelWidth / maxCount. Y
        /// comes from the buffer where it has a value, and points past the end of the buffer keep Y
        /// 0. maxCount is truncated to an int for the array size. Example: a width of 600 and a
        /// maxCount of 300 place points 2 pixels apart. statusFlag is always true on return.
        /// </summary>
        internal static PointF[] UpdateHistoricalPointsAndStatusFlag(int panelWidth, float maxCount, float[] historicalWaveformBuffer, ref bool statusFlag)
        {
            PointF[] historicalWavePoints = new PointF[(int)maxCount];
            float stepSize = panelWidth / maxCount;
            for (int i = 0; i < (int)maxCount; i++)
            {
                historicalWavePoints[i].X = (stepSize * i);
                if (i < historicalWaveformBuffer.Length)
                {
                    historicalWavePoints[i].Y = historicalWaveformBuffer[i];
                }
            }

            statusFlag = true;

            return historicalWavePoints;
        }

        /// <summary>
        /// Scales waveBuffer in place and writes the flipped result into historicalWaveBuffer
        /// starting at offsetIndex, which sets where this chunk lands in the larger buffer. Values
        /// above panelHeight are capped before flipping. Example: a panelHeight of 100 and a scaled
        /// value of 30 store 70. The loop stops early at the end of either buffer.
        /// </summary>
        internal static void ScaleWaveform(int maxCount, int offsetIndex, int deviceType, int waveType, int panelHeight, ref float[] waveBuffer, int[] waveInfo, ref float[] historicalWaveBuffer)
        {
            for (int i = 0; i < maxCount; i++)
            {
                //Catch for aligning historical data when collected over a day
                if (i >= waveBuffer.Length || ((i + offsetIndex)) >= historicalWaveBuffer.Length)
                    break;

                waveBuffer[i] = ScalePoint(waveBuffer[i], panelHeight, deviceType, waveType, waveInfo);

                if (waveBuffer[i] > panelHeight)
                {
                    waveBuffer[i] = panelHeight;
                }
                historicalWaveBuffer[(i + offsetIndex)] = panelHeight - waveBuffer[i];
            }
        }

        /// <summary>
        /// Finds the maximum and minimum of the buffer and averages its non-zero samples. ecgAvg is
        /// added to and never reset here, so callers must pass 0 to get a plain average. If the
        /// range is under 0.0125, it is replaced by -10 to 10 so that a flat trace does not give a
        /// zero-sized range. An empty buffer also ends at -10 to 10, because max minus min is then
        /// -19998. An all-zero buffer averages to 0, because the count is forced to 1.
        /// </summary>
        internal static void GetMinMaxWaveValues (float[] waveBuffer, ref float ecgMax, ref float ecgMin, ref float ecgAvg)
        {

            ecgMax = -9999;
            ecgMin = 9999;

            //Helps identify baseline for autoscale
            int avgCount = 0;

            for (int i = 0; i < waveBuffer.Length; i++)
            {
                if (waveBuffer[i] > ecgMax)
                {
                    ecgMax = waveBuffer[i];
                }
                if (waveBuffer[i] < ecgMin)
                {
                    ecgMin = waveBuffer[i];
                }
                if (waveBuffer[i] != 0)
                {
                    ecgAvg += waveBuffer[i];
                    avgCount++;
                }
            }

            //Dirty fix to handle linebuff
            if (ecgMax - ecgMin < 0.0125f)
            {
                ecgMax = 10f;
                ecgMin = -10f;
            }

            //Average calculation
            if (avgCount == 0) avgCount = 1;
            ecgAvg /= avgCount;
        }

        /// <summary>
        /// Maps a CO2 value onto panel pixels so that at scale 100, a value of 100 fills the
        /// height. Scale 50 doubles the value and scale 150 divides it by 1.5. Example: a 200-pixel
        /// panel at scale 50 with a value of 40 gives 40 * 2 = 80, and 80 divided by the factor 100
        /// / 200 = 0.5 gives 160. Any other scale value is treated like 100. The result is rounded
        /// to one decimal place and is not clamped to the panel.
        /// </summary>
        internal static float ScaleSingleCO2DataPoint(int co2WaveScale, int panelHeight, float dataPoint)
        {
            float returnValue = (float)dataPoint;
            float factor = 100.0f / panelHeight;

            switch (co2WaveScale)
            {
                case CO2_GRAPH_SCALE_50:
                    returnValue *= 2;
                    break;
                case CO2_GRAPH_SCALE_100:
                    break;
                case CO2_GRAPH_SCALE_150:
                    returnValue /= (1.5f);
                    break;
            }

            returnValue /= factor;

            return (float)Math.Round(returnValue, 1);
        }

        /// <summary>
        /// Maps a pleth sample in the range 0 to 255 onto panel pixels. On a 100-pixel panel, 255
        /// becomes 100 and 128 becomes 50.2.
        /// </summary>
        internal static float ScaleSinglePlethDataPoint(int panelHeight, float dataPoint)
        {
            float factor = (255.0f / panelHeight);
            float dataPointAsFloat = (float)dataPoint;

            return (float)Math.Round(dataPointAsFloat / factor, 1);
        }

        /// <summary>
        /// Invalidates only the vertical strip from the first point to the last point plus 3
        /// pixels, then calls panelUpdate so that the paint handler runs for that strip. Such a
        /// narrow strip sends DrawLiveWaveform into its live branch. Example: points from x 120 to
        /// 130 invalidate x 120 with a width of 13. The last point is saved so that ResetWavePoints
        /// can start the next batch from it.
        /// </summary>
        internal static void InvalidatePanelAndUpdateLastCoords(CustomPanel waveformPanel, PointF[] points, ref WaveformCoordinatesHelper waveCoordHelper, Action panelUpdate)
        {
            int lastIndex = points.Length - 1;
            Rectangle invalidRect = new Rectangle((int)points[0].X, 0, (int)points[lastIndex].X - (int)points[0].X + 3,
                waveformPanel.ClientSize.Height);
            waveformPanel.Invalidate(invalidRect);
            panelUpdate();

            waveCoordHelper.lastX = points[lastIndex].X;
            waveCoordHelper.lastY = points[lastIndex].Y;
        }

        /// <summary>
        /// Returns the label for the current scale. When changeScale is true, the scale first moves
        /// on through 50, 100, 150 and back to 50, and the new value is labelled. A scale that is
        /// none of these three returns an empty string and is left unchanged.
        /// </summary>
        internal static string UpdateCO2ScaleLabel(ref int waveScale, byte co2UnitType, bool changeScale)
        {
            string scaleText = "";
            switch (waveScale)
            {
                case CO2_GRAPH_SCALE_50:
                    if (changeScale)
                        waveScale = CO2_GRAPH_SCALE_100;
                    scaleText = GetCO2ScaleText(waveScale, co2UnitType);
                    break;
                case CO2_GRAPH_SCALE_100:
                    if (changeScale)
                        waveScale = CO2_GRAPH_SCALE_150;
                    scaleText = GetCO2ScaleText(waveScale, co2UnitType);
                    break;
                case CO2_GRAPH_SCALE_150:
                    if (changeScale)
                        waveScale = CO2_GRAPH_SCALE_50;
                    scaleText = GetCO2ScaleText(waveScale, co2UnitType);
                    break;
            }
            return scaleText;
        }

        /// <summary>
        /// mmHg labels print the scale number itself. Percent and kPa share a fixed text for each
        /// scale, so scale 100 in percent mode reads "14 %". An unknown scale uses the text for
        /// 150, and an unknown unit code returns an empty string.
        /// </summary>
        private static string GetCO2ScaleText(int waveScale, byte co2UnitType)
        {
            string percentText;
            switch (waveScale)
            {
                case CO2_GRAPH_SCALE_50:
                    percentText = "7";
                    break;
                case CO2_GRAPH_SCALE_100:
                    percentText = "14";
                    break;
                default:
                    percentText = "21";
                    break;
            }

            switch (co2UnitType)
            {
                case CO2_UNITS_MMHG:
                    return $"{waveScale} mmHg";
                case CO2_UNITS_PERCENT:
                    return $"{percentText} %";
                case CO2_UNITS_KPA:
                    return $"{percentText} kPa";
            }
            return "";
        }

        /// <summary>
        /// Draws three 10-pixel ticks at the top, middle and bottom of the strip. Integer halving
        /// places the last tick on the last full row: a 101-pixel strip gets ticks at 1, 50 and 99.
        /// </summary>
        internal static void DrawCO2YScale(PaintEventArgs paintArgs, Color backColor)
        {
            Rectangle scaleRect = new Rectangle(0, 0, paintArgs.ClipRectangle.Width, paintArgs.ClipRectangle.Height);
            using (Brush brush = new SolidBrush(backColor))
            {
                paintArgs.Graphics.FillRectangle(brush, scaleRect);
            }

            int halfHeight = paintArgs.ClipRectangle.Height / 2;
            using (Pen tickPen = new Pen(Color.FromArgb(125, 125, 125)))
            {
                paintArgs.Graphics.DrawLine(tickPen, 0, 1, 10, 1);
                paintArgs.Graphics.DrawLine(tickPen, 0, halfHeight, 10, halfHeight);
                paintArgs.Graphics.DrawLine(tickPen, 0, halfHeight * 2 - 1, 10, halfHeight * 2 - 1);
            }
        }

        /// <summary>
        /// Draws a white arrow at the selected baseline: three quarters, one half or one quarter of
        /// the way down for baselines 0, 1 and 2. This matches ScalePoint, which adds that share of
        /// the height before the trace is flipped. Black arrows for the other positions are placed
        /// at fixed distances from the bottom, divided by heightFactor. heightFactor comes from
        /// static MainForm state: 2.4 for sub panel 1, but any state that is not fullscreen
        /// replaces it with 1.7.
        /// </summary>
        internal static void DrawEcgYScale(PaintEventArgs paintArgs, int baseline)
        {
            Rectangle scaleRect = new Rectangle(0, 0, paintArgs.ClipRectangle.Width, paintArgs.ClipRectangle.Height);
            using (Brush brush = new SolidBrush(Color.Black))
            {
                paintArgs.Graphics.FillRectangle(brush, scaleRect);
            }

            float heightFactor = 1f;
            if (MainForm.currentSubPanel == 1)
            {
                heightFactor = 2.4f;
            }
            if (!MainForm.fullscreen)
            {
                heightFactor = 1.7f;
            }

            int height = paintArgs.ClipRectangle.Height;
            using (Pen activePen = new Pen(Color.White))
            {
                using (Pen inactivePen = new Pen(Color.Black))
                {
                    if (baseline == 0)
                    {
                        DrawBaselineArrow(paintArgs.Graphics, activePen, height / 4 * 3);
                        DrawBaselineArrow(paintArgs.Graphics, inactivePen, height - 80f / heightFactor);
                        DrawBaselineArrow(paintArgs.Graphics, inactivePen, height - 128f / heightFactor);
                    }
                    else if (baseline == 1)
                    {
                        DrawBaselineArrow(paintArgs.Graphics, activePen, height / 4 * 2);
                        DrawBaselineArrow(paintArgs.Graphics, inactivePen, height - 32f / heightFactor);
                        DrawBaselineArrow(paintArgs.Graphics, inactivePen, height - 128f / heightFactor);
                    }
                    else
                    {
                        DrawBaselineArrow(paintArgs.Graphics, activePen, height / 4);
                        DrawBaselineArrow(paintArgs.Graphics, inactivePen, height - 80f / heightFactor);
                        DrawBaselineArrow(paintArgs.Graphics, inactivePen, height - 32f / heightFactor);
                    }
                }
            }

            DrawEcgYScaleTicks(paintArgs);
        }

        internal static void DrawEcgYScale(PaintEventArgs paintArgs)
        {
            Rectangle scaleRect = new Rectangle(0, 0, paintArgs.ClipRectangle.Width, paintArgs.ClipRectangle.Height);
            using (Brush brush = new SolidBrush(Color.Black))
            {
                paintArgs.Graphics.FillRectangle(brush, scaleRect);
            }

            DrawEcgYScaleTicks(paintArgs);
        }

        /// <summary>
        /// Two lines that meet at (10, y), starting 3 pixels above and below at the left edge, form
        /// a right-pointing arrowhead.
        /// </summary>
        private static void DrawBaselineArrow(Graphics graphics, Pen arrowPen, float y)
        {
            graphics.DrawLine(arrowPen, 0f, y - 3f, 10f, y);
            graphics.DrawLine(arrowPen, 0f, y + 3f, 10f, y);
        }

        /// <summary>
        /// Draws five ticks, one at each quarter, with the last raised by one pixel so that it
        /// stays inside the clip. Integer division can leave the ticks short of the bottom: a
        /// height of 203 gives a quarter of 50 and a last tick at 199.
        /// </summary>
        private static void DrawEcgYScaleTicks(PaintEventArgs paintArgs)
        {
            int quarterHeight = paintArgs.ClipRectangle.Height / 4;
            using (Pen tickPen = new Pen(Color.FromArgb(125, 125, 125)))
            {
                paintArgs.Graphics.DrawLine(tickPen, 0, 0, 10, 0);
                paintArgs.Graphics.DrawLine(tickPen, 0, quarterHeight, 10, quarterHeight);
                paintArgs.Graphics.DrawLine(tickPen, 0, quarterHeight * 2, 10, quarterHeight * 2);
                paintArgs.Graphics.DrawLine(tickPen, 0, quarterHeight * 3, 10, quarterHeight * 3);
                paintArgs.Graphics.DrawLine(tickPen, 0, quarterHeight * 4 - 1, 10, quarterHeight * 4 - 1);
            }
        }

        /// <summary>
        /// Draws six ticks, 10 pixels tall, along the bottom edge at each fifth of the width. The
        /// first is at x 1 and the last at 5 * fifth - 1, so a 503-pixel strip has its last tick at
        /// 499.
        /// </summary>
        internal static void DrawWaveformXScale(PaintEventArgs paintArgs, Color backColor)
        {
            Rectangle scaleRect = new Rectangle(0, 0, paintArgs.ClipRectangle.Width, paintArgs.ClipRectangle.Height);
            using (Brush brush = new SolidBrush(backColor))
            {
                paintArgs.Graphics.FillRectangle(brush, scaleRect);
            }

            int fifthWidth = paintArgs.ClipRectangle.Width / 5;
            int bottom = paintArgs.ClipRectangle.Height - 1;
            int top = paintArgs.ClipRectangle.Height - 10;
            using (Pen tickPen = new Pen(Color.FromArgb(125, 125, 125)))
            {
                paintArgs.Graphics.DrawLine(tickPen, 1, bottom, 1, top);
                paintArgs.Graphics.DrawLine(tickPen, fifthWidth, bottom, fifthWidth, top);
                paintArgs.Graphics.DrawLine(tickPen, fifthWidth * 2, bottom, fifthWidth * 2, top);
                paintArgs.Graphics.DrawLine(tickPen, fifthWidth * 3, bottom, fifthWidth * 3, top);
                paintArgs.Graphics.DrawLine(tickPen, fifthWidth * 4, bottom, fifthWidth * 4, top);
                paintArgs.Graphics.DrawLine(tickPen, fifthWidth * 5 - 1, bottom, fifthWidth * 5 - 1, top);
            }
        }

        internal static void DrawWaveformXScale(PaintEventArgs paintArgs)
        {
            DrawWaveformXScale(paintArgs, Color.Black);
        }

        /// <summary>
        /// Replaces any Y-axis strip lines with a single thin grey line at 25, 50 or 75 for
        /// baselines 0, 1 and 2, and any other value falls back to 25. IntervalOffset is in the
        /// chart's Y-axis units, and with Interval left at 0 the strip is drawn once instead of
        /// repeating. The chart area must be named ECG.
        /// </summary>
        internal static void UpdateBaseline(Chart ecgChart, int ecgBaseline)
        {
            ecgChart.ChartAreas["ECG"].AxisY.StripLines.Clear();

            int baselineOffset = 25;
            switch (ecgBaseline)
            {
                case 1:
                    baselineOffset = 50;
                    break;
                case 2:
                    baselineOffset = 75;
                    break;
            }

            StripLine baselineStrip = new StripLine();
            baselineStrip.StripWidth = 0.5;
            baselineStrip.IntervalOffset = baselineOffset;
            baselineStrip.BackColor = Color.FromArgb(150, 150, 150);
            ecgChart.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
        }

        /// <summary>
        /// Copies three leads of a sweeping display into three charts that share the current X of
        /// ecgIndex1. Series points are created once as -1 placeholders, sized to the first lead's
        /// buffer. Left of the cursor, point i shows buffer[currentX - i], so the newest samples
        /// sit just left of the cursor and grow older toward the left edge. Right of the cursor,
        /// the oldest samples follow. Example: with length 10 and cursor 4, points 0 to 3 show 4,
        /// 3, 2, 1 and points 4 to 9 show 9 down to 4.
        /// </summary>
        internal static void Draw12LeadEcg(List<float[]> ecgDrawBuffer, bool[] paceDrawBuffer, float[] ecgCurrentX,
            Chart ecgChart1, Chart ecgChart2, Chart ecgChart3, int ecgIndex1, int ecgIndex2, int ecgIndex3, int baseline,
            ref bool baselineTouched)
        {
            ecgChart1.Update();
            ecgChart2.Update();
            ecgChart3.Update();

            int bufferLength = ecgDrawBuffer[ecgIndex1].Length;
            if (ecgChart1.Series["ECG"].Points == null || ecgChart1.Series["ECG"].Points.Count == 0)
            {
                for (int i = 0; i < bufferLength; i++)
                {
                    ecgChart1.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart2.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart3.Series["ECG"].Points.AddXY(i, -1);
                }
            }

            // The X-axis strips hold the cursor and the pace markers, so they are cleared on every
            // frame and rebuilt below.
            ecgChart1.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart2.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart3.ChartAreas["ECG"].AxisX.StripLines.Clear();

            // From current X value to zero:
            int currentX = (int)ecgCurrentX[ecgIndex1];
            int dataIndex = currentX;
            // The data index test keeps a cursor beyond the buffer from reading past its end.
            for (int i = 0; i < currentX && dataIndex < bufferLength; i++)
            {
                ecgChart1.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[ecgIndex1][dataIndex]);
                ecgChart2.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[ecgIndex2][dataIndex]);
                ecgChart3.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[ecgIndex3][dataIndex]);
                // Pace flags are read with the same data index as the lead samples, so
                // paceDrawBuffer must shift in step with the lead buffers. UpdatePaceDetectPoints
                // does this once per sample.
                if (paceDrawBuffer[dataIndex])
                {
                    CheckPaceDetect(ecgChart1, ecgChart2, ecgChart3, i);
                }
                dataIndex--;
            }

            // From size-1 to current X value:
            dataIndex = bufferLength - 1;
            for (int i = currentX; i < bufferLength; i++)
            {
                ecgChart1.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[ecgIndex1][dataIndex]);
                ecgChart2.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[ecgIndex2][dataIndex]);
                ecgChart3.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[ecgIndex3][dataIndex]);
                if (paceDrawBuffer[dataIndex])
                {
                    CheckPaceDetect(ecgChart1, ecgChart2, ecgChart3, i);
                }
                dataIndex--;
            }

            // A single StripLine object is added to all three charts. It marks the cursor with a
            // width of 3 axis units.
            StripLine currentLine = new StripLine();
            currentLine.StripWidth = 3;
            currentLine.IntervalOffset = ecgCurrentX[ecgIndex1];
            currentLine.BackColor = Color.FromArgb(150, 150, 150);
            ecgChart1.ChartAreas["ECG"].AxisX.StripLines.Add(currentLine);
            ecgChart2.ChartAreas["ECG"].AxisX.StripLines.Add(currentLine);
            ecgChart3.ChartAreas["ECG"].AxisX.StripLines.Add(currentLine);

            // The baseline strip is rebuilt only when baselineTouched is set, and the flag is then
            // cleared so that this happens once per change.
            if (baselineTouched)
            {
                UpdateBaseline(ecgChart1, baseline);
                UpdateBaseline(ecgChart2, baseline);
                UpdateBaseline(ecgChart3, baseline);
                baselineTouched = false;
            }
        }

        /// <summary>
        /// Single-trace version of the sweep mapping in Draw12LeadEcg, with a 2-unit cursor and no
        /// pace markers.
        /// </summary>
        internal static void DrawEcg(float[] ecgDrawBuffer, float ecgCurrentX, Chart ecgChart, int baseline,
            ref bool baselineTouched)
        {
            ecgChart.Update();

            if (ecgChart.Series["ECG"].Points == null || ecgChart.Series["ECG"].Points.Count == 0)
            {
                for (int i = 0; i < ecgDrawBuffer.Length; i++)
                {
                    ecgChart.Series["ECG"].Points.AddXY(i, -1);
                }
            }

            ecgChart.ChartAreas["ECG"].AxisX.StripLines.Clear();

            // From current Y value to zero:
            int dataIndex = (int)ecgCurrentX;
            // The left loop compares i with the float cursor and stops as soon as the data index
            // passes the end of the buffer.
            for (int i = 0; i < ecgCurrentX; i++)
            {
                if (dataIndex >= ecgDrawBuffer.Length)
                    break;
                ecgChart.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[dataIndex]);
                dataIndex--;
            }

            // From size-1 to Current Y Value:
            dataIndex = ecgDrawBuffer.Length - 1;
            for (int i = (int)ecgCurrentX; i < ecgDrawBuffer.Length; i++)
            {
                ecgChart.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[dataIndex]);
                dataIndex--;
            }

            StripLine currentLine = new StripLine();
            currentLine.StripWidth = 2;
            currentLine.IntervalOffset = ecgCurrentX;
            currentLine.BackColor = Color.FromArgb(150, 150, 150);
            ecgChart.ChartAreas["ECG"].AxisX.StripLines.Add(currentLine);

            if (baselineTouched)
            {
                UpdateBaseline(ecgChart, baseline);
                baselineTouched = false;
            }
        }

        /// <summary>
        /// Static view of all twelve leads with no cursor. Point i shows buffer[length - 1 - i], so
        /// the oldest sample is at the left and the newest at the right. The point count and loop
        /// length come from lead 0, so every lead buffer and paceDrawBuffer must be at least that
        /// long. Each detected pace adds one orange StripLine that is shared by all twelve charts.
        /// </summary>
        internal static void DrawHistorical12LeadEcg(List<float[]> ecgDrawBuffer, bool[] paceDrawBuffer,
            Chart ecgChart1, Chart ecgChart2, Chart ecgChart3, Chart ecgChart4, Chart ecgChart5,
            Chart ecgChart6, Chart ecgChart7, Chart ecgChart8, Chart ecgChart9, Chart ecgChart10, Chart ecgChart11,
            Chart ecgChart12, int baseline)
        {
            ecgChart1.Update();
            ecgChart2.Update();
            ecgChart3.Update();
            ecgChart4.Update();
            ecgChart5.Update();
            ecgChart6.Update();
            ecgChart7.Update();
            ecgChart8.Update();
            ecgChart9.Update();
            ecgChart10.Update();
            ecgChart11.Update();
            ecgChart12.Update();

            if (ecgChart1.Series["ECG"].Points == null || ecgChart1.Series["ECG"].Points.Count == 0)
            {
                for (int i = 0; i < ecgDrawBuffer[0].Length; i++)
                {
                    ecgChart1.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart2.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart3.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart4.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart5.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart6.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart7.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart8.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart9.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart10.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart11.Series["ECG"].Points.AddXY(i, -1);
                    ecgChart12.Series["ECG"].Points.AddXY(i, -1);
                }
            }

            ecgChart1.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart2.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart3.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart4.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart5.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart6.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart7.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart8.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart9.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart10.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart11.ChartAreas["ECG"].AxisX.StripLines.Clear();
            ecgChart12.ChartAreas["ECG"].AxisX.StripLines.Clear();

            //Draw EcgBuffer(s)
            int dataIndex;
            for (int i = 0; i < ecgDrawBuffer[0].Length; i++)
            {
                //Set currect point Y value
                dataIndex = ecgDrawBuffer[0].Length - 1 - i;
                ecgChart1.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[0][dataIndex]);
                ecgChart2.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[1][dataIndex]);
                ecgChart3.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[2][dataIndex]);
                ecgChart4.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[3][dataIndex]);
                ecgChart5.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[4][dataIndex]);
                ecgChart6.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[5][dataIndex]);
                ecgChart7.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[6][dataIndex]);
                ecgChart8.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[7][dataIndex]);
                ecgChart9.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[8][dataIndex]);
                ecgChart10.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[9][dataIndex]);
                ecgChart11.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[10][dataIndex]);
                ecgChart12.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[11][dataIndex]);

                if (paceDrawBuffer[dataIndex])
                {
                    StripLine paceDetectLine = new StripLine();
                    paceDetectLine.StripWidth = 0.5;
                    paceDetectLine.IntervalOffset = i;
                    paceDetectLine.BackColor = Color.Orange;

                    ecgChart1.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
                    ecgChart2.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
                    ecgChart3.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
                    ecgChart4.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
                    ecgChart5.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
                    ecgChart6.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
                    ecgChart7.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
                    ecgChart8.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
                    ecgChart9.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
                    ecgChart10.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
                    ecgChart11.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
                    ecgChart12.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
                }
            }

            //Clear previous baseline
            ecgChart1.ChartAreas["ECG"].AxisY.StripLines.Clear();
            ecgChart2.ChartAreas["ECG"].AxisY.StripLines.Clear();
            ecgChart3.ChartAreas["ECG"].AxisY.StripLines.Clear();
            ecgChart4.ChartAreas["ECG"].AxisY.StripLines.Clear();
            ecgChart5.ChartAreas["ECG"].AxisY.StripLines.Clear();
            ecgChart6.ChartAreas["ECG"].AxisY.StripLines.Clear();
            ecgChart7.ChartAreas["ECG"].AxisY.StripLines.Clear();
            ecgChart8.ChartAreas["ECG"].AxisY.StripLines.Clear();
            ecgChart9.ChartAreas["ECG"].AxisY.StripLines.Clear();
            ecgChart10.ChartAreas["ECG"].AxisY.StripLines.Clear();
            ecgChart11.ChartAreas["ECG"].AxisY.StripLines.Clear();
            ecgChart12.ChartAreas["ECG"].AxisY.StripLines.Clear();

            // Uses the same baseline offsets as UpdateBaseline. The strip is built once and added
            // to every chart on every call.
            int baselineOffset = 25;
            switch (baseline)
            {
                case 1:
                    baselineOffset = 50;
                    break;
                case 2:
                    baselineOffset = 75;
                    break;
            }

            StripLine baselineStrip = new StripLine();
            baselineStrip.StripWidth = 0.5;
            baselineStrip.IntervalOffset = baselineOffset;
            baselineStrip.BackColor = Color.FromArgb(150, 150, 150);
            ecgChart1.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
            ecgChart2.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
            ecgChart3.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
            ecgChart4.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
            ecgChart5.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
            ecgChart6.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
            ecgChart7.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
            ecgChart8.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
            ecgChart9.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
            ecgChart10.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
            ecgChart11.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
            ecgChart12.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
        }

        /// <summary>
        /// Single-chart version of the static view: the oldest sample is at the left, the newest at
        /// the right, and the baseline strip is rebuilt on every call.
        /// </summary>
        internal static void DrawHistoricalEcg(float[] ecgDrawBuffer, Chart ecgChart, int baseline)
        {
            ecgChart.Update();

            if (ecgChart.Series["ECG"].Points == null || ecgChart.Series["ECG"].Points.Count == 0)
            {
                for (int i = 0; i < ecgDrawBuffer.Length; i++)
                {
                    ecgChart.Series["ECG"].Points.AddXY(i, -1);
                }
            }

            ecgChart.ChartAreas["ECG"].AxisX.StripLines.Clear();

            int dataIndex;
            for (int i = 0; i < ecgDrawBuffer.Length; i++)
            {
                //Set currect point Y value
                dataIndex = ecgDrawBuffer.Length - 1 - i;
                ecgChart.Series["ECG"].Points[i].SetValueY(ecgDrawBuffer[dataIndex]);
            }

            //Clear previous baseline
            ecgChart.ChartAreas["ECG"].AxisY.StripLines.Clear();

            int baselineOffset = 25;
            switch (baseline)
            {
                case 1:
                    baselineOffset = 50;
                    break;
                case 2:
                    baselineOffset = 75;
                    break;
            }

            StripLine baselineStrip = new StripLine();
            baselineStrip.StripWidth = 0.5;
            baselineStrip.IntervalOffset = baselineOffset;
            baselineStrip.BackColor = Color.FromArgb(150, 150, 150);
            ecgChart.ChartAreas["ECG"].AxisY.StripLines.Add(baselineStrip);
        }

        /// <summary>
        /// Keeps three WaveformHelper objects in step. All three are created when first needed with
        /// the same sizes, and each panelWidth is raised to at least drawBufferSize. Only helper 1
        /// measures time and computes the points to draw. Its timing fields and point counts are
        /// then copied to helpers 2 and 3, so all three leads advance by the same number of
        /// samples.
        /// </summary>
        internal static void Handle12LeadHelperUpdates(ref WaveformHelper ecgHelper1, ref WaveformHelper ecgHelper2, ref WaveformHelper ecgHelper3,
            float[] ecgCurrentX, float[] ecgLastX, 
            int ecgIndex1, int ecgIndex2, int ecgIndex3, uint drawBufferSize, int pointsPerSecond)
        {
            if (ecgHelper1 == null)
            {
                ecgHelper1 = new WaveformHelper(drawBufferSize, pointsPerSecond, drawBufferSize);
            }

            if (ecgHelper2 == null)
            {
                ecgHelper2 = new WaveformHelper(drawBufferSize, pointsPerSecond, drawBufferSize);
            }

            if (ecgHelper3 == null)
            {
                ecgHelper3 = new WaveformHelper(drawBufferSize, pointsPerSecond, drawBufferSize);
            }

            //Update WaveformHelper data 
            if (ecgHelper1.panelWidth < drawBufferSize)
            {
                ecgHelper1.panelWidth = drawBufferSize;
            }

            if (ecgHelper2.panelWidth < drawBufferSize)
            {
                ecgHelper2.panelWidth = drawBufferSize;
            }

            if (ecgHelper3.panelWidth < drawBufferSize)
            {
                ecgHelper3.panelWidth = drawBufferSize;
            }

            ecgHelper1.UpdateWaveformTimePercent();
            ecgHelper2.lastDrawTime = ecgHelper1.lastDrawTime;
            ecgHelper2.timePercent = ecgHelper1.timePercent;
            ecgHelper2.totalDrawTime = ecgHelper1.totalDrawTime;
            ecgHelper3.lastDrawTime = ecgHelper1.lastDrawTime;
            ecgHelper3.timePercent = ecgHelper1.timePercent;
            ecgHelper3.totalDrawTime = ecgHelper1.totalDrawTime;

            ecgHelper1.UpdateWaveformPointsToDraw();
            ecgHelper2.pointsToDraw = ecgHelper1.pointsToDraw;
            ecgHelper2.totalDrawn = ecgHelper1.totalDrawn;
            ecgHelper2.totalDrawTime = ecgHelper1.totalDrawTime;
            ecgHelper3.pointsToDraw = ecgHelper1.pointsToDraw;
            ecgHelper3.totalDrawn = ecgHelper1.totalDrawn;
            ecgHelper3.totalDrawTime = ecgHelper1.totalDrawTime;
            // Each lead's lastX resets to 0 when its next batch would pass pointsPerPanel, so its
            // sweep wraps to the left edge.
            if (ecgCurrentX[ecgIndex1] + (ecgHelper1.xStep * ecgHelper1.pointsToDraw) >= ecgHelper1.pointsPerPanel)
            {
                ecgLastX[ecgIndex1] = 0;
            }

            if (ecgCurrentX[ecgIndex2] + (ecgHelper2.xStep * ecgHelper2.pointsToDraw) >= ecgHelper2.pointsPerPanel)
            {
                ecgLastX[ecgIndex2] = 0;
            }

            if (ecgCurrentX[ecgIndex3] + (ecgHelper3.xStep * ecgHelper3.pointsToDraw) >= ecgHelper3.pointsPerPanel)
            {
                ecgLastX[ecgIndex3] = 0;
            }
        }

        /// <summary>
        /// Moves up to pointsToDraw samples from the circular buffers into the draw buffers, moving
        /// the shared read index ecgR toward the write index ecgW. When the two indexes are equal,
        /// no new data is waiting and nothing happens.
        /// </summary>
        internal static void Update12LeadEcgPointsForDraw(List<float[]> ecgCircleBuffer,
            List<float[]> ecgDrawBuffer, bool[] paceDetectBuffer, bool[] paceDrawBuffer, float[] ecgCurrentY, float[] ecgLastY, float[] ecgCurrentX, 
            int ecgIndex1, int ecgIndex2, int ecgIndex3, ref int ecgR, int ecgW, int ecgWaveScale, int baseline, int pointsToDraw)
        {
            if (ecgR != ecgW)
            {
                for (int i = 0; i < pointsToDraw; i++)
                {
                    Update12LeadEcgPoints(ecgCircleBuffer, ecgDrawBuffer, ecgCurrentY, ecgLastY, ecgCurrentX, ecgIndex1, ecgIndex2, ecgIndex3,
                        ref ecgR, ecgWaveScale, baseline);
                    UpdatePaceDetectPoints(paceDetectBuffer, paceDrawBuffer, ecgR);

                    //Exit early to assure unwritten/uncircled old data doesn't leak onto screen
                    if (ecgR == ecgW)
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one ECG sample at ecgR and scales it, using WvsmUIHelper with gainControl for that
        /// device type and ScalePoint otherwise. It caps the sample at DRAW_SIZE - 1, then moves
        /// ecgR forward and wraps it. The draw buffer is shifted right by one and the new value is
        /// placed at index 0. Array.Copy within one array handles the overlap as if it copied from
        /// a temporary array, so values are not repeated down the buffer. The cursor X moves one
        /// step and wraps at the buffer length.
        /// </summary>
        private static void UpdateEcgWavePoints(int deviceType, float[] ecgCircleBuffer, float[] ecgDrawBuffer, ref float ecgCurrentY, ref float ecgLastY, ref float ecgCurrentX,
            ref int ecgR, int ecgWaveScale, int baseline, int gainControl)
        {
            //Grab the next points out of the ecgCircleBuffer
            ecgLastY = ecgCurrentY;
            if (deviceType == Constants.MANAGED_DEVICE_TYPE_WVSM)
            {
                ecgCurrentY = WvsmUIHelper.ScaleEcgDataPoint(ecgWaveScale, Constants.DRAW_SIZE - 1, ecgCircleBuffer[ecgR], baseline, gainControl);
            }
            else
            {
                ecgCurrentY = ScalePoint(ecgWaveScale, Constants.DRAW_SIZE - 1, ecgCircleBuffer[ecgR], baseline);
            }

            if (ecgCurrentY > (Constants.DRAW_SIZE - 1))
            {
                ecgCurrentY = (Constants.DRAW_SIZE - 1);
            }
            ecgR++;
            if (ecgR >= ecgCircleBuffer.Length)
                ecgR = 0;

            Array.Copy(ecgDrawBuffer, 0, ecgDrawBuffer, 1, ecgDrawBuffer.Length - 1);
            ecgDrawBuffer[0] = ecgCurrentY;
            ecgCurrentX++;
            if (ecgCurrentX >= ecgDrawBuffer.Length)
                ecgCurrentX = 0;
        }

        /// <summary>
        /// Three-lead version. All leads share ecgR and wrap at the first lead's buffer length.
        /// They scale with DRAW_SIZE instead of DRAW_SIZE - 1 and need no separate cap, because
        /// ScalePoint already clips to 0 through DRAW_SIZE. Each lead's buffer shifts right by one,
        /// and its cursor moves one step and wraps at the first lead's length.
        /// </summary>
        private static void Update12LeadEcgPoints(List<float[]> ecgCircleBuffer,
            List<float[]> ecgDrawBuffer, float[] ecgCurrentY, float[] ecgLastY, float[] ecgCurrentX, int ecgIndex1, int ecgIndex2, int ecgIndex3, ref int ecgR, int ecgWaveScale, int baseline)
        {
            ecgLastY[ecgIndex1] = ecgCurrentY[ecgIndex1];
            ecgLastY[ecgIndex2] = ecgCurrentY[ecgIndex2];
            ecgLastY[ecgIndex3] = ecgCurrentY[ecgIndex3];
            ecgCurrentY[ecgIndex1] = ecgCircleBuffer[ecgIndex1][ecgR];
            ecgCurrentY[ecgIndex2] = ecgCircleBuffer[ecgIndex2][ecgR];
            ecgCurrentY[ecgIndex3] = ecgCircleBuffer[ecgIndex3][ecgR];
            ecgCurrentY[ecgIndex1] = ScalePoint(ecgWaveScale, Constants.DRAW_SIZE, ecgCurrentY[ecgIndex1], baseline);
            ecgCurrentY[ecgIndex2] = ScalePoint(ecgWaveScale, Constants.DRAW_SIZE, ecgCurrentY[ecgIndex2], baseline);
            ecgCurrentY[ecgIndex3] = ScalePoint(ecgWaveScale, Constants.DRAW_SIZE, ecgCurrentY[ecgIndex3], baseline);
            ecgR++;
            if (ecgR >= ecgCircleBuffer[ecgIndex1].Length)
                ecgR = 0;

            Array.Copy(ecgDrawBuffer[ecgIndex1], 0, ecgDrawBuffer[ecgIndex1], 1, ecgDrawBuffer[ecgIndex1].Length - 1);
            Array.Copy(ecgDrawBuffer[ecgIndex2], 0, ecgDrawBuffer[ecgIndex2], 1, ecgDrawBuffer[ecgIndex2].Length - 1);
            Array.Copy(ecgDrawBuffer[ecgIndex3], 0, ecgDrawBuffer[ecgIndex3], 1, ecgDrawBuffer[ecgIndex3].Length - 1);
            ecgDrawBuffer[ecgIndex1][0] = ecgCurrentY[ecgIndex1];
            ecgDrawBuffer[ecgIndex2][0] = ecgCurrentY[ecgIndex2];
            ecgDrawBuffer[ecgIndex3][0] = ecgCurrentY[ecgIndex3];
            ecgCurrentX[ecgIndex1]++;
            ecgCurrentX[ecgIndex2]++;
            ecgCurrentX[ecgIndex3]++;
            int maximum = ecgDrawBuffer[ecgIndex1].Length;
            if (ecgCurrentX[ecgIndex1] >= maximum)
                ecgCurrentX[ecgIndex1] = 0;
            if (ecgCurrentX[ecgIndex2] >= maximum)
                ecgCurrentX[ecgIndex2] = 0;
            if (ecgCurrentX[ecgIndex3] >= maximum)
                ecgCurrentX[ecgIndex3] = 0;
        }

        /// <summary>
        /// Adds one orange marker, 0.5 units wide, at chart X x, sharing one StripLine object
        /// across the three charts. Markers build up until the next draw clears the X-axis strips.
        /// </summary>
        internal static void CheckPaceDetect(Chart ecgChart1, Chart ecgChart2, Chart ecgChart3, int x)
        {
            //Draw Pace detects if needed
            StripLine paceDetectLine = new StripLine();
            paceDetectLine.StripWidth = 0.5;
            paceDetectLine.IntervalOffset = x;
            paceDetectLine.BackColor = Color.Orange;

            ecgChart1.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
            ecgChart2.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
            ecgChart3.ChartAreas["ECG"].AxisX.StripLines.Add(paceDetectLine);
        }

        /// <summary>
        /// Shifts the pace history right by one and stores the flag at ecgR in index 0. This
        /// matches the one-step shift of the ECG draw buffers, so the same index in both arrays
        /// refers to the same age.
        /// </summary>
        internal static void UpdatePaceDetectPoints(bool[] paceDetectBuffer, bool[] paceDrawBuffer, int ecgR)
        {
            //Check for pace detects
            bool paceDetect = paceDetectBuffer[ecgR];

            //Shift old pace detects that may exist
            Array.Copy(paceDrawBuffer, 0, paceDrawBuffer, 1, paceDrawBuffer.Length - 1);
            paceDrawBuffer[0] = paceDetect;
        }

        /// <summary>
        /// Dispatches on wave type. The WvsmUIHelper device type's ECG needs waveInfo to hold the
        /// scale, baseline and gain in that order. CO2 uses waveInfo[0] as its scale. Pleth ignores
        /// waveInfo, and EEG returns the value unchanged. A null waveInfo, an ECG wave from another
        /// device type, or an unknown wave type all return 0, which GetWaveformPoints then draws on
        /// the bottom row of the panel.
        /// </summary>
        internal static float ScalePoint(float dataPoint, int panelHeight, int deviceType, int waveType, int[] waveInfo)
        {
            if (waveInfo == null) return 0;

            switch (waveType)
            {
                case ECG_WAVE :
                    if (deviceType == Constants.MANAGED_DEVICE_TYPE_WVSM && waveInfo.Length >= 3)
                    {
                        return WvsmUIHelper.ScaleEcgDataPoint(waveInfo[0], panelHeight, dataPoint, waveInfo[1], waveInfo[2]);
                    }
                    break;
                case CO2_WAVE:
                    return ScaleSingleCO2DataPoint(waveInfo[0], panelHeight, dataPoint);
                case PLETH_WAVE:
                    return ScaleSinglePlethDataPoint(panelHeight, dataPoint);
                case EEG_WAVE:
                    return dataPoint;
            }
            return 0;
        }

        /// <summary>
        /// Multiplies the raw sample by a factor for the chosen scale index, proportional to a
        /// quarter of the height. It then adds the baseline offset of 25, 50 or 75 percent of the
        /// height for baseline 0, 1 or anything else, clips to the range 0 through heightIn, and
        /// rounds to one decimal place. Example: heightIn 400, scale 5 and a sample of 1000 give
        /// printadjust 100 and factor 0.019, so the result is 19 plus 100, which is 119. Scale 0
        /// uses the same factor as scale 5, and scale 4 shares the default factor.
        /// </summary>
        internal static float ScalePoint(int scale, int heightIn, float dataPoint, int baseline)
        {
            float returnValue = dataPoint;
            float sizeScale;
            float printadjust = heightIn / 4.0f;

            switch (scale)
            {
                case 0:
                    sizeScale = printadjust * (0.00019f);
                    break;
                case 1:
                    sizeScale = printadjust * (0.0018f);
                    break;
                case 2:
                    sizeScale = printadjust * (0.0009f);
                    break;
                case 3:
                    sizeScale = printadjust * (0.00045f);
                    break;
                case 4:
                default:
                    sizeScale = printadjust * (0.00036f);
                    break;
                case 5:
                    sizeScale = printadjust * (0.00019f);
                    break;
                case 6:
                    sizeScale = printadjust * (0.000095f);
                    break;
                case 7:
                    sizeScale = printadjust * (0.000063f);
                    break;
            }
            returnValue *= sizeScale;

            if (baseline == 0)
            {
                returnValue += (heightIn * 0.25f);
            }
            else if (baseline == 1)
            {
                returnValue += (heightIn * 0.5f);
            }
            else
            {
                returnValue += (heightIn * 0.75f);
            }

            if (returnValue > heightIn)
            {
                returnValue = heightIn;
            }
            if (returnValue < 0)
            {
                returnValue = 0;
            }

            return (float)Math.Round(returnValue, 1);
        }

        /// <summary>
        /// Returns the finest scale from 1 to 6 at which no sample in any lead rises above
        /// drawAreaHeight, scaled on baseline 0 without clipping. If every scale up to 6 overflows,
        /// the loop ends and 7 is returned. Only the upper edge is tested. Each pass scans every
        /// sample of every buffer, so one call can scan the data up to six times.
        /// </summary>
        internal static int HandleEcgAutoScale(int drawAreaHeight, List<float[]> ecgCircleBuffer)
        {
            int returnValue = 1;
            float yPoint;
            bool maxedOut;

            for (returnValue = 1; returnValue < 7; returnValue++)
            {
                maxedOut = false;
                for (int i = 0; i < ecgCircleBuffer.Count; i++)
                {
                    for (int j = 0; j < ecgCircleBuffer[i].Length; j++)
                    {
                        yPoint = ScalePointNoClip(returnValue, drawAreaHeight, ecgCircleBuffer[i][j], 0);
                        if (yPoint > drawAreaHeight)
                        {
                            maxedOut = true;
                        }
                    }
                }
                if (!maxedOut)
                {
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Uses the same factor table and baseline offsets as ScalePoint but neither clips nor
        /// rounds, so HandleEcgAutoScale can see values beyond the height. Scale 4 has no case of
        /// its own here and falls into the default, which uses the same factor.
        /// </summary>
        internal static float ScalePointNoClip(int scale, int heightIn, float dataPoint, int baseline)
        {
            float returnValue = dataPoint;
            float sizeScale;
            float printadjust = heightIn / 4.0f;

            switch (scale)
            {
                case 0:
                    sizeScale = printadjust * (0.00019f);
                    break;
                case 1:
                    sizeScale = printadjust * (0.0018f);
                    break;
                case 2:
                    sizeScale = printadjust * (0.0009f);
                    break;
                case 3:
                    sizeScale = printadjust * (0.00045f);
                    break;
                default:
                    sizeScale = printadjust * (0.00036f);
                    break;
                case 5:
                    sizeScale = printadjust * (0.00019f);
                    break;
                case 6:
                    sizeScale = printadjust * (0.000095f);
                    break;
                case 7:
                    sizeScale = printadjust * (0.000063f);
                    break;
            }
            returnValue *= sizeScale;

            if (baseline == 0)
            {
                returnValue += (heightIn * 0.25f);
            }
            else if (baseline == 1)
            {
                returnValue += (heightIn * 0.5f);
            }
            else
            {
                returnValue += (heightIn * 0.75f);
            }

            return returnValue;
        }

        /// <summary>
        /// Applies the same sweep mapping as DrawEcg to the pleth series, with a grey cursor whose
        /// width comes from the caller. The chart needs a series and an area both named Pleth.
        /// </summary>
        internal static void DrawPleth(Chart plethChart, float[] plethDrawBuffer, float plethCurrentX, float plethLineSize)
        {
            plethChart.Update();

            if (plethChart.Series["Pleth"].Points == null || plethChart.Series["Pleth"].Points.Count == 0)
            {
                for (int i = 0; i < plethDrawBuffer.Length; i++)
                {
                    plethChart.Series["Pleth"].Points.AddXY(i, -1);
                }
            }

            plethChart.ChartAreas["Pleth"].AxisX.StripLines.Clear();

            // From current Y value to zero:
            int dataIndex = (int)plethCurrentX;
            for (int i = 0; i < (int)plethCurrentX; i++)
            {
                if (dataIndex >= plethDrawBuffer.Length)
                    break;
                plethChart.Series["Pleth"].Points[i].SetValueY(plethDrawBuffer[dataIndex]);
                dataIndex--;
            }

            // From size-1 to Current Y Value:
            dataIndex = plethDrawBuffer.Length - 1;
            for (int i = (int)plethCurrentX; i < plethDrawBuffer.Length; i++)
            {
                plethChart.Series["Pleth"].Points[i].SetValueY(plethDrawBuffer[dataIndex]);
                dataIndex--;
            }

            StripLine currentLine = new StripLine();
            currentLine.StripWidth = plethLineSize;
            currentLine.IntervalOffset = plethCurrentX;
            currentLine.BackColor = Color.Gray;
            plethChart.ChartAreas["Pleth"].AxisX.StripLines.Add(currentLine);
        }

        /// <summary>
        /// Applies the same sweep mapping as DrawEcg to the CO2 series, with a grey cursor whose
        /// width comes from the caller. The chart needs a series and an area both named CO2.
        /// </summary>
        internal static void DrawCo2(Chart co2Chart, float[] co2DrawBuffer, float co2CurrentX, float co2LineSize)
        {
            co2Chart.Update();

            if (co2Chart.Series["CO2"].Points == null || co2Chart.Series["CO2"].Points.Count == 0)
            {
                for (int i = 0; i < co2DrawBuffer.Length; i++)
                {
                    co2Chart.Series["CO2"].Points.AddXY(i, -1);
                }
            }

            co2Chart.ChartAreas["CO2"].AxisX.StripLines.Clear();

            // From current Y value to zero:
            int dataIndex = (int)co2CurrentX;
            for (int i = 0; i < (int)co2CurrentX; i++)
            {
                if (dataIndex >= co2DrawBuffer.Length)
                    break;
                co2Chart.Series["CO2"].Points[i].SetValueY(co2DrawBuffer[dataIndex]);
                dataIndex--;
            }

            // From size-1 to Current Y Value:
            dataIndex = co2DrawBuffer.Length - 1;
            for (int i = (int)co2CurrentX; i < co2DrawBuffer.Length; i++)
            {
                co2Chart.Series["CO2"].Points[i].SetValueY(co2DrawBuffer[dataIndex]);
                dataIndex--;
            }

            StripLine currentLine = new StripLine();
            currentLine.StripWidth = co2LineSize;
            currentLine.IntervalOffset = co2CurrentX;
            currentLine.BackColor = Color.Gray;
            co2Chart.ChartAreas["CO2"].AxisX.StripLines.Add(currentLine);
        }

        /// <summary>
        /// Fills each static chart with the oldest sample at the left. Each chart uses twice its
        /// given draw size as the number of points to set. Example: a plethDrawSize of 250 sets 500
        /// points, and point 0 gets buffer index 499. Placeholder points are created from the
        /// buffer lengths, so each buffer and series must hold at least twice the draw size.
        /// </summary>
        internal static void DrawHistoricalPlethAndCo2(Chart plethChart, Chart co2Chart, float[] plethDrawBuffer, float[] co2DrawBuffer, int plethDrawSize, int co2DrawSize)
        {
            plethChart.Update();
            co2Chart.Update();


            if (plethChart.Series["Pleth"].Points == null || plethChart.Series["Pleth"].Points.Count == 0)
            {
                for (int i = 0; i < plethDrawBuffer.Length; i++)
                {
                    plethChart.Series["Pleth"].Points.AddXY(i, -1);
                }
            }

            if (co2Chart.Series["CO2"].Points == null || co2Chart.Series["CO2"].Points.Count == 0)
            {
                for (int i = 0; i < co2DrawBuffer.Length; i++)
                {
                    co2Chart.Series["CO2"].Points.AddXY(i, -1);
                }
            }

            plethChart.ChartAreas["Pleth"].AxisX.StripLines.Clear();
            co2Chart.ChartAreas["CO2"].AxisX.StripLines.Clear();

            int dataIndex;
            for (int i = 0; i < plethDrawSize * 2; i++)
            {
                dataIndex = (plethDrawSize * 2) - 1 - i;
                plethChart.Series["Pleth"].Points[i].SetValueY(plethDrawBuffer[dataIndex]);
            }

            for (int i = 0; i < co2DrawSize * 2; i++)
            {
                dataIndex = (co2DrawSize * 2) - 1 - i;
                co2Chart.Series["CO2"].Points[i].SetValueY(co2DrawBuffer[dataIndex]);
            }

        }

        /// <summary>
        /// Pleth version of UpdateEcgWavePoints. It uses the pleth scaler with DRAW_SIZE - 1 as the
        /// height, caps the result at that value, and then advances the read index, the buffer
        /// shift and the cursor in the same way.
        /// </summary>
        private static void UpdatePlethWavePoints(float[] plethCircleBuffer, float[] plethDrawBuffer, ref float plethCurrentY,
            ref float plethLastY, ref float plethCurrentX,
            ref int plethR)
        {
            //Grab the next points out of the plethCircleBuffer
            plethLastY = plethCurrentY;
            plethCurrentY = ScaleSinglePlethDataPoint(
                Constants.DRAW_SIZE - 1, plethCircleBuffer[plethR]);
            if (plethCurrentY > (Constants.DRAW_SIZE - 1))
            {
                plethCurrentY = (Constants.DRAW_SIZE - 1);
            }
            plethR++;
            if (plethR >= plethCircleBuffer.Length)
                plethR = 0;

            Array.Copy(plethDrawBuffer, 0, plethDrawBuffer, 1, plethDrawBuffer.Length - 1);
            plethDrawBuffer[0] = plethCurrentY;
            plethCurrentX++;
            if (plethCurrentX >= plethDrawBuffer.Length)
                plethCurrentX = 0;
        }

        /// <summary>
        /// CO2 version of UpdateEcgWavePoints, scaled by the selected CO2 scale. Unlike the ECG and
        /// pleth versions it applies no cap, so a reading above the chosen scale comes out above
        /// DRAW_SIZE - 1.
        /// </summary>
        private static void UpdateCo2WavePoints(float[] co2CircleBuffer, float[] co2DrawBuffer, ref float co2CurrentY,
            ref float co2LastY, ref float co2CurrentX,
            ref int co2R, int co2WaveScale)
        {
            //Grab the next points out of the co2CircleBuffer
            co2LastY = co2CurrentY;
            co2CurrentY = co2CircleBuffer[co2R];
            co2CurrentY = ScaleSingleCO2DataPoint(co2WaveScale, Constants.DRAW_SIZE - 1, co2CurrentY);
            co2R++;
            if (co2R >= co2CircleBuffer.Length)
                co2R = 0;

            Array.Copy(co2DrawBuffer, 0, co2DrawBuffer, 1, co2DrawBuffer.Length - 1);
            co2DrawBuffer[0] = co2CurrentY;
            co2CurrentX++;
            if (co2CurrentX >= co2DrawBuffer.Length)
                co2CurrentX = 0;
        }

        /// <summary>
        /// Single-trace version of Handle12LeadHelperUpdates. It creates the helper on first use,
        /// raises panelWidth to at least drawBufferSize, and updates the time percent and then the
        /// points to draw, in that order. lastX resets to 0 when the next batch would reach the end
        /// of the draw buffer.
        /// </summary>
        internal static void HandleWaveformHelperUpdates(ref WaveformHelper waveHelper, float currentX, ref float lastX, uint drawBufferSize, int pointsPerSecond)
        {
            if (waveHelper == null)
            {
                waveHelper = new WaveformHelper(drawBufferSize, pointsPerSecond, drawBufferSize);
            }

            //Update WaveformHelper data 
            if (waveHelper.panelWidth < drawBufferSize)
            {
                waveHelper.panelWidth = drawBufferSize;
            }
            waveHelper.UpdateWaveformTimePercent();
            waveHelper.UpdateWaveformPointsToDraw();

            if (currentX + (waveHelper.xStep * waveHelper.pointsToDraw) >= drawBufferSize)
            {
                lastX = 0;
            }
        }

        /// <summary>
        /// Pulls up to pointsToDraw samples from circleBuffer into drawBuffer and stops as soon as
        /// the read index reaches the write index. waveType chooses the routine for each sample. An
        /// EEG or any other type matches no case and moves nothing, so the loop simply runs
        /// pointsToDraw times with no effect. baseline and gainControl affect only ECG, and
        /// waveScale is ignored for pleth.
        /// </summary>
        internal static void UpdateWaveformPointsForDraw(int deviceType, float[] circleBuffer, float[] drawBuffer, ref float currentY, ref float lastY, ref float currentX, 
            ref int waveR, int waveW, int waveScale, int waveType, int pointsToDraw, int baseline, int gainControl)
        {
            if (waveR != waveW)
            {
                for (int i = 0; i < pointsToDraw; i++)
                {
                    switch (waveType)
                    {
                        case ECG_WAVE :
                            UpdateEcgWavePoints(deviceType, circleBuffer, drawBuffer, ref currentY, ref lastY, ref currentX, ref waveR, waveScale, baseline, gainControl);
                            break;
                        case PLETH_WAVE :
                            UpdatePlethWavePoints(circleBuffer, drawBuffer, ref currentY, ref lastY, ref currentX, ref waveR);
                            break;
                        case CO2_WAVE :
                            UpdateCo2WavePoints(circleBuffer, drawBuffer, ref currentY, ref lastY, ref currentX, ref waveR, waveScale);
                            break;
                    }                    

                    //Exit early to assure unwritten/uncircled old data doesn't leak onto screen
                    if (waveR == waveW)
                        break;
                }
            }
        }

        internal static void FriendlyIdOptionClicked(Device deviceIn)
        {
        }

        #endregion

        /// <summary>
        /// Reports the missing permission through AlertManager.INSTANCE.AddAlert with the error
        /// level, instead of opening a dialog of its own.
        /// </summary>
        internal static void CreateInvalidPremissionsAlert()
        {
            AlertManager.INSTANCE.AddAlert("Error", "You do not have the required permission. Please log in as admin.", "Log In Error", AlertManager.ERROR);
        }
    }
}
