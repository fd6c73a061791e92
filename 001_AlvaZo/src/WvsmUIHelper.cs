/*
 * Turns the live state of a WvsmDevice into what its Windows Forms screen shows: vital-sign labels
 * with alarm colours, command buttons, trend charts and scaled ECG points. Each Display method
 * follows the same pattern. A sentinel or status check picks between a formatted value and "---".
 * The colour starts at Lime and is then overridden by the yellow thresholds and then the red ones,
 * and gray replaces everything while the device is timed out. The button methods enable a command
 * only when the device has reported the matching "received" flag. The click handlers clear that
 * flag, send a command or show a modal dialog, and disable the button. UpdateTrends must fill each
 * trend's displayBuffer before UpdateCharts copies those buffers into the chart series.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace AlvaZo {
    /// <summary>
    /// Holds no state of its own. Besides the arguments, it reads only WvsmSettings.INSTANCE and
    /// GlobalSettings.settings, and it writes to WinForms controls, so every method must run on the
    /// thread that owns those controls.
    /// </summary>
    static class WvsmUIHelper {

        #region UI UPDATE METHODS

        /// <summary>
        /// Each helper writes to its own labels, so call order does not matter. respirationLabel
        /// receives the manually entered rate (manualResp), while respLabel receives the
        /// CO2-derived rate (resp). gcsPartsLabel is set only when all three GCS components are in
        /// range.
        /// </summary>
        internal static void DisplayWvsmVitals(WvsmDevice wvsmIn, Label spo2Label, Label hrTitleLabel, Label hrLabel,
                                               Label bpSysLabel, Label bpDiaLabel, Label bpMapLabel, Label respirationLabel, Label temperatureLabel,
                                               Label temperatureUnitLabel, Label gcsLabel, Label gcsPartsLabel,
                                               Label etco2Label, Label fico2Label, Label respLabel,
                                               Label etco2UnitLabel, Label fico2UnitLabel) {

            //DISPLAY SPO2
            DisplaySpo2(wvsmIn, spo2Label);

            //DISPLAY HR
            DisplayHr(wvsmIn, hrTitleLabel, hrLabel);

            //DISPLAY BP
            DisplayBp(wvsmIn, bpSysLabel, bpDiaLabel, bpMapLabel);

            //DISPLAY RESPIRATION
            DisplayManualRespiration(wvsmIn, respirationLabel);

            //DISPLAY TEMPERATURE
            DisplayTemperature(wvsmIn, temperatureLabel, temperatureUnitLabel);

            //DISPLAY GCS
            DisplayGcs(wvsmIn, gcsLabel, gcsPartsLabel);

            //DISPLAY ECO2
            DisplayEtCO2(wvsmIn, etco2Label, etco2UnitLabel);

            //DISPLAY FICO2
            DisplayFiCO2(wvsmIn, fico2Label, fico2UnitLabel);

            //DISPLAY RESP
            DisplayRespiration(wvsmIn, respLabel);
        }

        /// <summary>
        /// Uses only low thresholds, because a saturation reading is only alarming when it falls.
        /// Values above 100 are treated as invalid.
        /// </summary>
        internal static void DisplaySpo2(WvsmDevice wvsmIn, Label spo2Label) {

            Color textColor;

            // A reading is shown only when neither status bit 64 nor bit 16 is set and the value
            // is at most 100. Otherwise the label shows "---" in yellow.
            if(!(((wvsmIn.spo2HrStatus & 64) == 64) || ((wvsmIn.spo2HrStatus & 16) == 16)) && (wvsmIn.spo2 <= 100)) {

                //SET TEXT COLOR BASED ON LEVEL
                textColor = Color.Lime;
                // The red check runs after the yellow check so that red wins. For example, with
                // lowYellow 94 and lowRed 88, a value of 90 turns yellow and a value of 85 turns
                // red.
                if(wvsmIn.spo2 <= wvsmIn.spo2LowYellow) {
                    textColor = Color.Yellow;
                }
                // Thresholds are inclusive. A value exactly equal to spo2LowRed is already red.
                if(wvsmIn.spo2 <= wvsmIn.spo2LowRed) {
                    textColor = Color.Red;
                }

                //DISPLAY VALUES
                spo2Label.Text = string.Format("{0}", wvsmIn.spo2);
            }
            else {

                //SET DEFAULT TEXT COLOR
                textColor = Color.Yellow;

                //DISPLAY DEFAULT VALUES
                spo2Label.Text = "---";
            }

            //USE GRAY COLOR IF DEVICE IS TIMED OUT
            spo2Label.ForeColor = (wvsmIn.timedOut ? Color.Gray : textColor);
        }

        /// <summary>
        /// Shows the heart or pulse rate against per-device low and high thresholds, and titles the
        /// label by the source bit.
        /// </summary>
        internal static void DisplayHr(WvsmDevice wvsmIn, Label hrTitleLabel, Label hrLabel) {

            Color textColor;

            // 255 is the "no reading" value. Any other byte value is shown and coloured.
            if(wvsmIn.hr != 255) {

                //SET TEXT COLOR BASED ON LEVEL
                textColor = Color.Lime;
                // Alarms fire in both directions. For example, with hrLowYellow 50 and hrLowRed
                // 40, an hr of 45 is yellow and an hr of 40 is red. The high bounds work the same
                // way upward.
                if((wvsmIn.hr <= wvsmIn.hrLowYellow) || (wvsmIn.hr >= wvsmIn.hrHighYellow)) {
                    textColor = Color.Yellow;
                }
                if((wvsmIn.hr <= wvsmIn.hrLowRed) || (wvsmIn.hr >= wvsmIn.hrHighRed)) {
                    textColor = Color.Red;
                }

                //DISPLAY VALUES
                hrLabel.Text = string.Format("{0}", wvsmIn.hr);
            }
            else {

                //SET DEFAULT TEXT COLOR
                textColor = Color.Yellow;

                //DISPLAY DEFAULT VALUES
                hrLabel.Text = "---";
            }

            //DISPLAY HR / PR
            hrTitleLabel.Text = ((wvsmIn.hrSource & 1) == 1) ? "HR" : "PR";

            //USE GRAY COLOR IF DEVICE IS TIMED OUT
            hrLabel.ForeColor = (wvsmIn.timedOut ? Color.Gray : textColor);
        }

        /// <summary>
        /// Colours systolic and diastolic separately against per-device limits. The MAP label has
        /// no thresholds and is white whenever the device is live.
        /// </summary>
        internal static void DisplayBp(WvsmDevice wvsmIn, Label bpSysLabel, Label bpDiaLabel, Label bpMapLabel) {

            Color sysTextColor;
            Color diaTextColor;

            // A reading is shown only when bpStatus is 0 and neither part equals 255. The
            // displayed systolic is derived as bpSys plus bpDia, and that sum, not bpSys itself,
            // is what the systolic thresholds and MAP use.
            if((wvsmIn.bpStatus == 0) && (wvsmIn.bpSys != 255) && (wvsmIn.bpDia != 255)) {

                //CALCULATE VALUES
                int sys = wvsmIn.bpSys + wvsmIn.bpDia;

                //SET TEXT COLOR BASED ON LEVEL
                sysTextColor = Color.Lime;
                // Example: bpSys 40 and bpDia 80 give sys 120. With a high-yellow limit of 140 and
                // a high-red limit of 160, the value stays Lime.
                if((sys <= wvsmIn.bpSysLowYellow) || (sys >= wvsmIn.bpSysHighYellow)) {
                    sysTextColor = Color.Yellow;
                }
                if((sys <= wvsmIn.bpSysLowRed) || (sys >= wvsmIn.bpSysHighRed)) {
                    sysTextColor = Color.Red;
                }
                // Diastolic uses the raw bpDia against its own four limits, independently of the
                // systolic colour.
                diaTextColor = Color.Lime;
                if((wvsmIn.bpDia <= wvsmIn.bpDiaLowYellow) || (wvsmIn.bpDia >= wvsmIn.bpDiaHighYellow)) {
                    diaTextColor = Color.Yellow;
                }
                if((wvsmIn.bpDia <= wvsmIn.bpDiaLowRed) || (wvsmIn.bpDia >= wvsmIn.bpDiaHighRed)) {
                    diaTextColor = Color.Red;
                }

                //DISPLAY VALUES
                bpSysLabel.Text = string.Format("{0}", sys);
                bpDiaLabel.Text = string.Format("{0}", wvsmIn.bpDia);
                // Mean arterial pressure is (2 × diastolic + systolic) / 3 using integer division.
                // For sys 120 and dia 80, that is (160 + 120) / 3 = 93, with the remainder
                // dropped.
                bpMapLabel.Text = string.Format("{0}", ((2 * wvsmIn.bpDia) + sys) / 3);
            }
            else {

                //SET DEFAULT TEXT COLOR
                sysTextColor = Color.Yellow;
                diaTextColor = Color.Yellow;

                //DISPLAY DEFAULT VALUES
                bpSysLabel.Text = "---";
                bpDiaLabel.Text = "---";
                bpMapLabel.Text = "---";
            }

            //USE GRAY COLOR IF DEVICE IS TIMED OUT
            if(wvsmIn.timedOut) {

                //SET TIMED OUT TEXT COLOR
                bpSysLabel.ForeColor = Color.Gray;
                bpDiaLabel.ForeColor = Color.Gray;
                bpMapLabel.ForeColor = Color.Gray;
            }
            else {

                //SET BP/MAP TEXT COLORS OTHERWISE
                bpSysLabel.ForeColor = sysTextColor;
                bpDiaLabel.ForeColor = diaTextColor;
                // Timed out overrides every colour. Otherwise MAP is always white because it has
                // no alarm limits of its own.
                bpMapLabel.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Temperature limits come from the global WvsmSettings.INSTANCE rather than from the
        /// device. They are compared against the raw device value, before any unit conversion.
        /// </summary>
        internal static void DisplayTemperature(WvsmDevice wvsmIn, Label temperatureLabel, Label temperatureUnitLabel) {

            float value;
            Color tempTextColor;

            // 255 marks "no reading". The thresholds are in the same raw encoding as
            // wvsmIn.temperature.
            if(wvsmIn.temperature != 255) {

                //SET TEXT COLOR BASED ON LEVEL
                tempTextColor = Color.Lime;
                if((wvsmIn.temperature <= WvsmSettings.INSTANCE.tempLowYellow) || (wvsmIn.temperature >= WvsmSettings.INSTANCE.tempHighYellow)) {
                    tempTextColor = Color.Yellow;
                }
                if((wvsmIn.temperature <= WvsmSettings.INSTANCE.tempLowRed) || (wvsmIn.temperature >= WvsmSettings.INSTANCE.tempHighRed)) {
                    tempTextColor = Color.Red;
                }

                //GET TEMP
                value = (float)wvsmIn.temperature;
                // The raw value counts tenths of a degree above 85 °F. For example, raw 136 gives
                // 13.6, and 13.6 + 85 = 98.6, which is shown as "98.6".
                value /= 10.0f;
                value += 85.0f;

                //CHECK METRIC MODE
                if(GlobalSettings.settings.metricMode) {
                    // In metric mode the Fahrenheit value passes through Helper.ConvertTemperature
                    // before formatting to one decimal. The colour has already been chosen from
                    // the raw value, so switching units never changes the colour.
                    value = Helper.ConvertTemperature(value, false);
                }

                //DISPLAY VALUES
                temperatureLabel.Text = string.Format("{0:f1}", value);
            }
            else {

                //SET DEFAULT TEXT COLOR
                tempTextColor = Color.Yellow;

                //DISPLAY DEFAULT
                temperatureLabel.Text = "---";
            }

            //USE GRAY COLOR IF DEVICE IS TIMED OUT
            temperatureLabel.ForeColor = (wvsmIn.timedOut ? Color.Gray : tempTextColor);

            // The unit label follows the metric setting even when the value shows "---".
            temperatureUnitLabel.Text = (GlobalSettings.settings.metricMode ? "°C" : "°F");
        }

        /// <summary>
        /// Colours the Glasgow Coma Scale total against global low thresholds only, since a lower
        /// score is worse.
        /// </summary>
        internal static void DisplayGcs(WvsmDevice wvsmIn, Label gcsLabel, Label gcsPartsLabel) {

            Color textColor;

            // Each component must lie in its scale: eye 1–4, verbal 1–5 and motor 1–6. Anything
            // else, including 0 or 255, shows "---". The valid total therefore ranges from 3 to
            // 15.
            if((wvsmIn.gcsE >= 1) && (wvsmIn.gcsE <= 4) &&
               (wvsmIn.gcsV >= 1) && (wvsmIn.gcsV <= 5) &&
               (wvsmIn.gcsM >= 1) && (wvsmIn.gcsM <= 6)) {

                //CALCULATE TOTAL
                int total = wvsmIn.gcsE + wvsmIn.gcsV + wvsmIn.gcsM;

                //SET TEXT COLOR BASED ON LEVEL
                textColor = Color.Lime;
                // Inclusive comparison. With gcsLowYellow 12 and gcsLowRed 8, a total of 12 is
                // yellow and a total of 8 is red.
                if(total <= WvsmSettings.INSTANCE.gcsLowYellow) {
                    textColor = Color.Yellow;
                }
                if(total <= WvsmSettings.INSTANCE.gcsLowRed) {
                    textColor = Color.Red;
                }

                //DISPLAY STRINGS
                gcsLabel.Text = string.Format("{0}", total);
                // Shows the components in E-V-M order. For example, E3 V4 M5 becomes "3-4-5", with
                // the total label reading 12.
                gcsPartsLabel.Text = string.Format("{0}-{1}-{2}", wvsmIn.gcsE, wvsmIn.gcsV, wvsmIn.gcsM);
            }
            else {

                //SET DEFAULT TEXT COLOR
                textColor = Color.Yellow;

                //DISPLAY DEFAULT
                gcsLabel.Text = "---";
            }

            //USE GRAY COLOR IF DEVICE IS TIMED OUT
            gcsLabel.ForeColor = (wvsmIn.timedOut ? Color.Gray : textColor);
        }

        /// <summary>
        /// Handles the manually entered respiration rate, using the global WvsmSettings limits in
        /// both directions.
        /// </summary>
        internal static void DisplayManualRespiration(WvsmDevice wvsmIn, Label manualRespLabel) {

            bool display;
            Color respTextColor;

            // 255 means no manual value has been entered, and the label then shows "---" in
            // yellow.
            display = (wvsmIn.manualResp != 255);

            if(display) {

                //SET TEXT COLOR BASED ON LEVEL
                respTextColor = Color.Lime;
                if((wvsmIn.manualResp <= WvsmSettings.INSTANCE.respLowYellow) || (wvsmIn.manualResp >= WvsmSettings.INSTANCE.respHighYellow)) {
                    respTextColor = Color.Yellow;
                }
                if((wvsmIn.manualResp <= WvsmSettings.INSTANCE.respLowRed) || (wvsmIn.manualResp >= WvsmSettings.INSTANCE.respHighRed)) {
                    respTextColor = Color.Red;
                }

                //DISPLAY VALUES
                manualRespLabel.Text = string.Format("{0}", wvsmIn.manualResp);
            }
            else {
                respTextColor = Color.Yellow;
                manualRespLabel.Text = "---";
            }

            //USE GRAY COLOR IF DEVICE IS TIMED OUT
            manualRespLabel.ForeColor = (wvsmIn.timedOut ? Color.Gray : respTextColor);
        }

        /// <summary>
        /// Shows end-tidal CO2 in the device's selected unit. The per-device thresholds are
        /// compared against the raw byte, before conversion.
        /// </summary>
        internal static void DisplayEtCO2(WvsmDevice wvsmIn, Label etco2Label, Label etco2UnitLabel) {

            Color etco2TextColor;

            // A reading is shown only when the raw value is at most 250 and co2Warning is not 1. A
            // CO2 warning therefore hides the value even if the number is in range.
            if((wvsmIn.etco2 <= 250) && (wvsmIn.co2Warning != 1)) {

                //SET TEXT COLOR BASED ON LEVEL
                etco2TextColor = Color.Lime;
                // Uses both low and high limits, so etco2 alarms in either direction. The red
                // check runs second and wins.
                if((wvsmIn.etco2 <= wvsmIn.etco2LowYellow) || (wvsmIn.etco2 >= wvsmIn.etco2HighYellow)) {
                    etco2TextColor = Color.Yellow;
                }
                if((wvsmIn.etco2 <= wvsmIn.etco2LowRed) || (wvsmIn.etco2 >= wvsmIn.etco2HighRed)) {
                    etco2TextColor = Color.Red;
                }

                //DISPLAY ETCO2 VALUE BASED ON UNIT TYPE
                switch(wvsmIn.co2Units) {

                    case (byte)WvsmDevice.Co2Units.Torr:
                        // mmHg uses the device's co2Pressure along with the raw value and is
                        // formatted with "{0}". The percent and kPa branches use "{0:F1}" for one
                        // decimal.
                        etco2Label.Text = string.Format("{0}", WvsmDevice.ConvertCo2TommHg(wvsmIn.etco2, wvsmIn.co2Pressure));
                        etco2UnitLabel.Text = "mmHg";
                        break;

                    // The default label is stacked on the Percent case, so any unrecognised
                    // co2Units value shows as "% vol".
                    default:
                    case (byte)WvsmDevice.Co2Units.Percent:
                        etco2Label.Text = string.Format("{0:F1}", WvsmDevice.ConvertCo2ToPercent(wvsmIn.etco2));
                        etco2UnitLabel.Text = "% vol";
                        break;

                    case (byte)WvsmDevice.Co2Units.KPa:
                        etco2Label.Text = string.Format("{0:F1}", WvsmDevice.ConvertCo2TokPa(wvsmIn.etco2, wvsmIn.co2Pressure));
                        etco2UnitLabel.Text = "kPa";
                        break;
                }
            }
            else {

                //SET DEFAULT TEXT COLOR
                etco2TextColor = Color.Yellow;

                //DISPLAY DEFAULTS
                etco2Label.Text = "---";
            }

            //USE GRAY COLOR IF DEVICE IS TIMED OUT
            etco2Label.ForeColor = (wvsmIn.timedOut ? Color.Gray : etco2TextColor);
        }

        /// <summary>
        /// Shows inspired CO2 using the same unit switch as DisplayEtCO2, but with a lower validity
        /// ceiling of 50.
        /// </summary>
        internal static void DisplayFiCO2(WvsmDevice wvsmIn, Label fico2Label, Label fico2UnitLabel) {

            Color fico2TextColor;

            // A raw value above 50, or a CO2 warning, shows "---".
            if((wvsmIn.fico2 <= 50) && (wvsmIn.co2Warning != 1)) {

                //SET TEXT COLOR BASED ON LEVEL
                fico2TextColor = Color.Lime;
                // Only upper limits apply, because rising inspired CO2 is the alarming direction.
                // For example, with fico2Yellow 4 and fico2Red 8, a raw value of 5 is yellow.
                if(wvsmIn.fico2 >= wvsmIn.fico2Yellow) {
                    fico2TextColor = Color.Yellow;
                }
                if(wvsmIn.fico2 >= wvsmIn.fico2Red) {
                    fico2TextColor = Color.Red;
                }

                //DISPLAY FICO2 VALUE BASED ON UNIT TYPE
                switch(wvsmIn.co2Units) {

                    case (byte)WvsmDevice.Co2Units.Torr:
                        fico2Label.Text = string.Format("{0}", WvsmDevice.ConvertCo2TommHg(wvsmIn.fico2, wvsmIn.co2Pressure));
                        fico2UnitLabel.Text = "mmHg";
                        break;

                    default:
                    case (byte)WvsmDevice.Co2Units.Percent:
                        fico2Label.Text = string.Format("{0:F1}", WvsmDevice.ConvertCo2ToPercent(wvsmIn.fico2));
                        fico2UnitLabel.Text = "% vol";
                        break;

                    case (byte)WvsmDevice.Co2Units.KPa:
                        fico2Label.Text = string.Format("{0:F1}", WvsmDevice.ConvertCo2TokPa(wvsmIn.fico2, wvsmIn.co2Pressure));
                        fico2UnitLabel.Text = "kPa";
                        break;
                }
            }
            else {

                //SET DEFAULT TEXT COLOR
                fico2TextColor = Color.Yellow;

                //DISPLAY DEFAULTS
                fico2Label.Text = "---";
            }

            //USE GRAY COLOR IF DEVICE IS TIMED OUT
            fico2Label.ForeColor = (wvsmIn.timedOut ? Color.Gray : fico2TextColor);
        }

        /// <summary>
        /// Shows the CO2-derived respiration rate against the per-device limits, unlike
        /// DisplayManualRespiration, which uses the global ones.
        /// </summary>
        internal static void DisplayRespiration(WvsmDevice wvsmIn, Label respirationLabel) {

            bool display;
            Color respTextColor;

            // Hidden both when there is no reading (255) and while the CO2 module reports a
            // warning.
            display = (wvsmIn.resp != 255 && wvsmIn.co2Warning != 1);

            if(display) {

                //SET TEXT COLOR BASED ON LEVEL
                respTextColor = Color.Lime;
                if((wvsmIn.resp <= wvsmIn.respLowYellow) || (wvsmIn.resp >= wvsmIn.respHighYellow)) {
                    respTextColor = Color.Yellow;
                }
                if((wvsmIn.resp <= wvsmIn.respLowRed) || (wvsmIn.resp >= wvsmIn.respHighRed)) {
                    respTextColor = Color.Red;
                }

                //DISPLAY VALUES
                respirationLabel.Text = string.Format("{0}", wvsmIn.resp);
            }
            else {
                respTextColor = Color.Yellow;
                respirationLabel.Text = "---";
            }

            //USE GRAY COLOR IF DEVICE IS TIMED OUT
            respirationLabel.ForeColor = (wvsmIn.timedOut ? Color.Gray : respTextColor);
        }

        /// <summary>
        /// Refreshes every command button from the device flags on each UI update. A button
        /// disabled by a click handler stays disabled until the matching "received" flag is true
        /// again.
        /// </summary>
        internal static void UpdateButtons(WvsmDevice wvsmIn, Button wvsmConfigureButton, Button wvsmAlarmButton, Button wvsmFindButton,
                                           Button miniCapSettingsButton, Button wvsmBpButton, Button wvsmGcsButton,
                                           Button wvsmRespirationButton, Button wvsmTemperatureButton, Button editButton,
                                           Label serverInfoLabel, Button doneButton, Button enableUploadButton, Label serverStatusLabel,
                                           Button viewNotesButton, Button viewImagesButton, Button miniCapZeroButton,
                                           Button miniCapStartStopCo2Button, Button miniCapStatusButton) {

            // Image indices for GetControlButtonImage are 0 configure, 1 alarms, 2 find, 3 MiniCap
            // settings and 4 zero CO2. Each button is enabled only for a local, non-timed-out
            // device that has reported the flag.
            UpdateBasicCommandButton(wvsmConfigureButton, wvsmIn.settingsReceived, wvsmIn.deviceInputSource.isLocal, wvsmIn.timedOut, 0);
            bool isMiniCapAlarm = wvsmIn.miniCapAlarmsReceived && wvsmIn.miniCapSupported;
            // The alarm button opens when either the base alarm set or, on MiniCap-capable
            // devices, the MiniCap alarm set has been received.
            bool isAlarmButtonActive = wvsmIn.alarmsReceived || isMiniCapAlarm;
            UpdateBasicCommandButton(wvsmAlarmButton, isAlarmButtonActive, wvsmIn.deviceInputSource.isLocal, wvsmIn.timedOut, 1);
            UpdateBasicCommandButton(wvsmFindButton, wvsmIn.findReceived, wvsmIn.deviceInputSource.isLocal, wvsmIn.timedOut, 2);

            // MiniCap settings need either the gas compensation or the CO2 unit flag, MiniCap
            // support, and co2ModuleReady equal to 1.
            bool isMinicapActive = (wvsmIn.gasCompensationReceived || wvsmIn.co2UnitReceived) && wvsmIn.miniCapSupported && wvsmIn.co2ModuleReady == 1;
            UpdateBasicCommandButton(miniCapSettingsButton, isMinicapActive, wvsmIn.deviceInputSource.isLocal, wvsmIn.timedOut, 3);
            // The same local variable is reused for the zero button, which additionally needs
            // zeroCo2Received and canZeroModule equal to 1.
            isMinicapActive = wvsmIn.zeroCo2Received && wvsmIn.miniCapSupported && wvsmIn.co2ModuleReady == 1 && wvsmIn.canZeroModule == 1;
            UpdateBasicCommandButton(miniCapZeroButton, isMinicapActive, wvsmIn.deviceInputSource.isLocal, wvsmIn.timedOut, 4);

            UpdateMinicapStartStopButton(wvsmIn, miniCapStartStopCo2Button);
            UpdateMiniCapStatusButton(wvsmIn, miniCapStatusButton);

            //UPDATE BP BUTTON
            UpdateBpButton(wvsmIn, wvsmBpButton);

            // Manual-entry image indices are 0 respiration, 1 temperature and 2 GCS. Each of these
            // buttons is also disabled when packetVersion is 0xAC.
            UpdateWvsmManualButton(wvsmGcsButton, wvsmIn.gcsReceived, wvsmIn.deviceInputSource.isLocal, wvsmIn.timedOut, wvsmIn.packetVersion, 2);
            UpdateWvsmManualButton(wvsmRespirationButton, wvsmIn.respReceived, wvsmIn.deviceInputSource.isLocal, wvsmIn.timedOut, wvsmIn.packetVersion, 0);
            UpdateWvsmManualButton(wvsmTemperatureButton, wvsmIn.tempReceived, wvsmIn.deviceInputSource.isLocal, wvsmIn.timedOut, wvsmIn.packetVersion, 1);

            //UPDATE EDIT AND DONE CONTROL BUTTONS
            UIHelper.UpdateEditButton(wvsmIn, editButton, serverInfoLabel);
            UIHelper.UpdateDoneButton(wvsmIn.timedOut, doneButton);


            //UPDATE ENABLE/DISABLE UPLOAD BUTTON
            UIHelper.UpdateEnableUploadButton(wvsmIn.deviceInputSource.isLocal, wvsmIn.tcpClientConnection.uploadDataEnabled, enableUploadButton, serverStatusLabel);

            //UPDATE NOTES BUTTON
            UIHelper.UpdateNotesButton(wvsmIn.tcpClientConnection.uploadNoteStatus, viewNotesButton);

            //UPDATE VIEW IMAGES BUTTON
            UIHelper.UpdateViewImagesButton(wvsmIn.tcpClientConnection.uploadImageStatus, viewImagesButton);
        }

        /// <summary>
        /// Swaps between the bright and dark image with the same index, so the enabled state and
        /// the image always change together.
        /// </summary>
        internal static void UpdateBasicCommandButton(Button commandButton, bool commandReceived, bool isLocal, bool timedOut, int imageIndex) {
            if(commandReceived && isLocal && !timedOut) {
                commandButton.BackgroundImage = GetControlButtonImage(imageIndex, true);
                commandButton.Enabled = true;
            }
            else {
                commandButton.BackgroundImage = GetControlButtonImage(imageIndex, false);
                commandButton.Enabled = false;
            }
        }

        /// <summary>
        /// Unknown indices return null, which removes the button's background image.
        /// </summary>
        internal static Image GetControlButtonImage(int imageIndex, bool isEnabled) {
            if(isEnabled) {
                switch(imageIndex) {
                    case 0:
                        return AlvaZo.Properties.Resources.wvsm_32;
                    case 1:
                        return AlvaZo.Properties.Resources.alarms_32;
                    case 2:
                        return AlvaZo.Properties.Resources.find_32;
                    case 3:
                        return AlvaZo.Properties.Resources.minicap_settings_32;
                    case 4:
                        return AlvaZo.Properties.Resources.zero_co2_32;
                    default:
                        return null;
                }
            }
            else {

                switch(imageIndex) {
                    case 0:
                        return AlvaZo.Properties.Resources.wvsm_dark_32;
                    case 1:
                        return AlvaZo.Properties.Resources.alarms_dark_32;
                    case 2:
                        return AlvaZo.Properties.Resources.find_dark_32;
                    case 3:
                        return AlvaZo.Properties.Resources.minicap_settings_dark_32;
                    case 4:
                        return AlvaZo.Properties.Resources.zero_co2_dark_32;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Unlike the other command buttons, this one does not check isLocal. It depends on
        /// bpReceived, the timeout and packetVersion not being 0xAC.
        /// </summary>
        internal static void UpdateBpButton(WvsmDevice wvsmIn, Button wvsmBpButton) {
            if(wvsmIn.bpReceived && !wvsmIn.timedOut && wvsmIn.packetVersion != 0xAC) {
                wvsmBpButton.Enabled = true;
                // While enabled, a green start image is shown when no measurement is running and a
                // red stop image while one is in progress.
                if(wvsmIn.takingBp == (uint)WvsmDevice.BloodPressureState.NotTaking) {
                    wvsmBpButton.BackgroundImage = AlvaZo.Properties.Resources.bp_start_32;
                    wvsmBpButton.BackColor = Color.SeaGreen;
                }
                else {
                    wvsmBpButton.BackgroundImage = AlvaZo.Properties.Resources.bp_stop_32;
                    wvsmBpButton.BackColor = Color.Firebrick;
                }
            }
            else {
                // When disabled, the back colour is a fixed grey and the dark variant still
                // reflects whether a measurement is running.
                wvsmBpButton.BackColor = UIHelper.Grey_150_150_150;
                wvsmBpButton.Enabled = false;
                if(wvsmIn.takingBp == (uint)WvsmDevice.BloodPressureState.NotTaking) {
                    wvsmBpButton.BackgroundImage = AlvaZo.Properties.Resources.bp_start_dark_32;
                }
                else {
                    wvsmBpButton.BackgroundImage = AlvaZo.Properties.Resources.bp_stop_dark_32;
                }
            }
        }

        /// <summary>
        /// Mirrors UpdateBpButton for the CO2 pump. pumpOff equal to 1 offers "start" and any other
        /// value offers "stop".
        /// </summary>
        internal static void UpdateMinicapStartStopButton(WvsmDevice wvsmIn, Button startStopButton) {
            // Requires the received flag, no timeout, MiniCap support, a ready module and
            // co2StreamType equal to 1. isLocal is not checked.
            if(wvsmIn.startStopCo2Received && !wvsmIn.timedOut && wvsmIn.miniCapSupported && wvsmIn.co2ModuleReady == 1 && wvsmIn.co2StreamType == 1) {
                startStopButton.Enabled = true;
                if(wvsmIn.pumpOff == 1) {
                    startStopButton.BackgroundImage = AlvaZo.Properties.Resources.co2_start_32;
                    startStopButton.BackColor = Color.SeaGreen;
                }
                else {
                    startStopButton.BackgroundImage = AlvaZo.Properties.Resources.co2_stop_32;
                    startStopButton.BackColor = Color.Firebrick;
                }
            }
            else {
                startStopButton.BackColor = UIHelper.Grey_150_150_150;
                startStopButton.Enabled = false;
                if(wvsmIn.pumpOff == 1) {
                    startStopButton.BackgroundImage = AlvaZo.Properties.Resources.co2_start_dark_32;
                }
                else {
                    startStopButton.BackgroundImage = AlvaZo.Properties.Resources.co2_stop_dark_32;
                }
            }
        }

        /// <summary>
        /// Has no else branch. When the device is timed out, lacks MiniCap support or its module is
        /// not ready, the button keeps whatever appearance it already had.
        /// </summary>
        internal static void UpdateMiniCapStatusButton(WvsmDevice wvsmIn, Button statusButton) {
            if(!wvsmIn.timedOut && wvsmIn.miniCapSupported && wvsmIn.co2ModuleReady == 1) {
                // Only the back colour differs here: Goldenrod while co2Warning is 1, otherwise
                // DarkSlateGray.
                if(wvsmIn.co2Warning == 1) {
                    statusButton.BackgroundImage = AlvaZo.Properties.Resources.warning_dark_32;
                    statusButton.BackColor = Color.Goldenrod;
                }
                else {
                    statusButton.BackgroundImage = AlvaZo.Properties.Resources.warning_dark_32;
                    statusButton.BackColor = Color.DarkSlateGray;
                }
            }
        }

        /// <summary>
        /// Like UpdateBasicCommandButton, but it also sets the back colour and is blocked for
        /// packetVersion 0xAC.
        /// </summary>
        internal static void UpdateWvsmManualButton(Button commandButton, bool commandReceived, bool isLocal, bool timedOut, byte packetVersion, int imageIndex) {
            if(commandReceived && isLocal && !timedOut && packetVersion != 0xAC) {
                commandButton.BackgroundImage = GetManualButtonImage(imageIndex, true);
                commandButton.BackColor = Color.DarkSlateGray;
                commandButton.Enabled = true;
            }
            else {
                commandButton.BackgroundImage = GetManualButtonImage(imageIndex, false);
                commandButton.BackColor = UIHelper.Grey_150_150_150;
                commandButton.Enabled = false;
            }
        }

        /// <summary>
        /// Unknown indices return null, the same as in GetControlButtonImage.
        /// </summary>
        internal static Image GetManualButtonImage(int imageIndex, bool isEnabled) {
            if(isEnabled) {
                switch(imageIndex) {
                    case 0:
                        return AlvaZo.Properties.Resources.resp_32;
                    case 1:
                        return AlvaZo.Properties.Resources.temp_32;
                    case 2:
                        return AlvaZo.Properties.Resources.gcs_32;
                    default:
                        return null;
                }
            }
            else {
                switch(imageIndex) {
                    case 0:
                        return AlvaZo.Properties.Resources.resp_dark_32;
                    case 1:
                        return AlvaZo.Properties.Resources.temp_dark_32;
                    case 2:
                        return AlvaZo.Properties.Resources.gcs_dark_32;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Shows the print dialog modally and disposes it once it closes. liveIn tells the dialog
        /// whether it is printing from a live device.
        /// </summary>
        internal static void PrintButtonClicked(bool liveIn, string dataFilePath, string patId, string first, string middle, string last, long time) {
            WvsmPrintDialog printDialog = new WvsmPrintDialog(liveIn, dataFilePath, patId, first, middle, last, time);
            printDialog.ShowDialog();
            printDialog.Dispose();
        }

        /// <summary>
        /// Builds the print parameters from the live device. waveformOffset is not read.
        /// </summary>
        internal static void LivePrintButtonClicked(WvsmDevice wvsmIn, int waveformOffset) {

            //GET FILE PATH
            string instanceId = System.Text.Encoding.Default.GetString(wvsmIn.uniqueInstanceId);
            // The data file name is the device's uniqueInstanceId bytes decoded with the system
            // default encoding, plus ".dat", under COMMON_CLIENT_DATA_PATH.
            string dataFilePath = Program.COMMON_CLIENT_DATA_PATH + string.Format("{0}.dat", instanceId);
            string patId = "";
            // Decoding a null or otherwise unusable patientId throws, so the catch falls back to
            // an empty patient ID instead of aborting the print.
            try {
                patId = System.Text.Encoding.UTF8.GetString(wvsmIn.patientId);
            }
            catch {
                patId = string.Empty;
            }

            //CREATE AND SHOW PRINT DIALOG
            PrintButtonClicked(true, dataFilePath, patId, wvsmIn.tcpClientConnection.getPatientInfo.firstName, wvsmIn.tcpClientConnection.getPatientInfo.middleName, wvsmIn.tcpClientConnection.getPatientInfo.lastName, (int)(DateTime.Now - Helper.GetUnixStartTime()).TotalSeconds);
        }

        /// <summary>
        /// Opens the configuration dialog modally. The button is disabled only when the dialog
        /// returns OK, leaving it usable after Cancel.
        /// </summary>
        internal static void ConfigureButtonClicked(WvsmDevice wvsmIn, Button wvsmConfigureButton) {

            //CREATE AND SHOW CONFIGURATION DIALOG
            WvsmConfigurationDialog config = new WvsmConfigurationDialog(wvsmIn);
            config.ShowDialog();

            //UPDATE CONFIGURE BUTTON & GLOBAL ON SUCCESS
            if(config.DialogResult == DialogResult.OK) {
                // Switching to the dark image and disabling the button match what
                // UpdateBasicCommandButton shows until settingsReceived becomes true again.
                wvsmConfigureButton.BackgroundImage = Properties.Resources.wvsm_dark_32;
                wvsmConfigureButton.Enabled = false;
            }

            config.Dispose();
        }

        /// <summary>
        /// Clears findReceived before sending command 6, so the next UpdateButtons pass keeps the
        /// button disabled until the device reports find again.
        /// </summary>
        internal static void FindButtonClicked(WvsmDevice wvsmIn, Button wvsmFindButton) {

            //SET RECEIVED FLAG
            wvsmIn.findReceived = false;

            //SEND COMMAND & UPDATE UI
            wvsmIn.SendCommand(6, null);
            // Disables the button right away so a second click cannot send the command again
            // before the refresh.
            wvsmFindButton.BackgroundImage = AlvaZo.Properties.Resources.find_dark_32;
            wvsmFindButton.Enabled = false;
        }

        /// <summary>
        /// Clearing bpReceived keeps the button disabled through refreshes until the device
        /// acknowledges the command.
        /// </summary>
        internal static void BpButtonClicked(WvsmDevice wvsmIn, Button wvsmBpButton) {

            //SET RECEIVED FLAG
            wvsmIn.bpReceived = false;

            //SEND COMMAND & UPDATE UI
            if(wvsmIn.takingBp == (uint)WvsmDevice.BloodPressureState.NotTaking) {
                // Sends command 1 when no measurement is running and command 2 otherwise. The
                // choice uses takingBp as it was at the moment of the click.
                wvsmIn.SendCommand(1, null);
                wvsmBpButton.BackColor = UIHelper.Grey_150_150_150;
                wvsmBpButton.BackgroundImage = AlvaZo.Properties.Resources.bp_start_32;
            }
            else {
                wvsmIn.SendCommand(2, null);
                wvsmBpButton.BackColor = UIHelper.Grey_150_150_150;
                wvsmBpButton.BackgroundImage = AlvaZo.Properties.Resources.bp_stop_32;
            }
            // Applies to both branches, so the button is always disabled after a click.
            wvsmBpButton.Enabled = false;
        }

        /// <summary>
        /// The dialog receives the device through currentWvsmDevice before it is shown.
        /// </summary>
        internal static void GcsButtonClicked(WvsmDevice wvsmIn, Button wvsmGcsButton) {

            //CREATE AND SHOW GCS DIALOG
            WvsmGcsDialog gcs = new WvsmGcsDialog();
            gcs.currentWvsmDevice = wvsmIn;
            gcs.ShowDialog();

            //UPDATE GCS BUTTON ON SUCCESS
            if(gcs.DialogResult == DialogResult.OK) {
                wvsmGcsButton.Enabled = false;
                // On OK the button gets a darker grey (75, 75, 75) instead of the shared
                // Grey_150_150_150.
                wvsmGcsButton.BackColor = Color.FromArgb(75, 75, 75);
            }

            gcs.Dispose();
        }

        /// <summary>
        /// Raises one GCS component by one, capped at maxValue. It writes the result back through
        /// the ref argument and recomputes the total from the new value plus the other two
        /// components.
        /// </summary>
        internal static void GcsPlusButtonPressed(Label labelToUpdate, Label gcsLabel, ref byte valuePressed, byte maxValue, byte val2, byte val3) {

            byte newVal;

            //INCREMENT PRESSED VALUE
            if(valuePressed < maxValue) {
                // Below the cap the value increments: with maxValue 4, a 3 becomes 4. At the cap
                // it stays at maxValue, so repeated presses never overflow the byte.
                newVal = (byte)(valuePressed + 1);
            }
            else {
                newVal = maxValue;
            }

            //UPDATE LABELS
            labelToUpdate.Text = newVal.ToString();
            valuePressed = newVal;
            UpdateGcsTotalLabel(gcsLabel, newVal, val2, val3);
        }

        /// <summary>
        /// Counterpart of GcsPlusButtonPressed, with a fixed floor of 1, the lowest score on every
        /// GCS component.
        /// </summary>
        internal static void GcsMinusButtonPressed(Label labelToUpdate, Label gcsLabel, ref byte valuePressed, byte val2, byte val3) {

            byte newVal;

            //DECREMENT PRESSED VALUE
            if(valuePressed > 1) {
                newVal = (byte)(valuePressed - 1);
            }
            else {
                newVal = 1;
            }

            //UPDATE LABELS
            labelToUpdate.Text = newVal.ToString();
            valuePressed = newVal;
            UpdateGcsTotalLabel(gcsLabel, newVal, val2, val3);
        }

        /// <summary>
        /// Sums in int, so three bytes cannot wrap. For example, 4 + 5 + 6 gives "15".
        /// </summary>
        internal static void UpdateGcsTotalLabel(Label gcsLabel, byte val1, byte val2, byte val3) {

            int newVal;

            //CALCULATE TOTAL
            newVal = val1 + val2 + val3;

            //UPDATE TOTAL LABEL
            gcsLabel.Text = newVal.ToString();
        }

        /// <summary>
        /// On OK the button is greyed and disabled until the next UpdateButtons pass sees
        /// respReceived again.
        /// </summary>
        internal static void RespirationButtonClicked(WvsmDevice wvsmIn, Button wvsmRespirationButton) {

            //CREATE AND SHOW RESPIRATION DIALOG
            WvsmRespirationDialog resp = new WvsmRespirationDialog();
            resp.currentWvsmDevice = wvsmIn;
            resp.ShowDialog();
            if(resp.DialogResult == DialogResult.OK) {

                //UPDATE RESPIRATION BUTTON ON SUCCESS
                wvsmRespirationButton.BackColor = UIHelper.Grey_150_150_150;
                wvsmRespirationButton.Enabled = false;
            }
            resp.Dispose();
        }

        /// <summary>
        /// Same dialog-then-disable flow as RespirationButtonClicked, for manual temperature entry.
        /// </summary>
        internal static void TemperatureButtonClicked(WvsmDevice wvsmIn, Button wvsmTemperatureButton) {

            //CREATE AND SHOW TEMPERATURE DIALOG
            WvsmTemperatureDialog temp = new WvsmTemperatureDialog();
            temp.currentWvsmDevice = wvsmIn;
            temp.ShowDialog();

            //UPDATE TEMPERATURE BUTTON ON SUCCESS
            if(temp.DialogResult == DialogResult.OK) {
                wvsmTemperatureButton.BackColor = UIHelper.Grey_150_150_150;
                wvsmTemperatureButton.Enabled = false;
            }

            temp.Dispose();
        }

        /// <summary>
        /// The device is passed both to the constructor and through currentWvsmDevice before the
        /// dialog opens.
        /// </summary>
        internal static void MiniCapSettingsButtonClicked(WvsmDevice wvsmIn, Button minicapSettingsButton) {

            //CREATE AND SHOW MINICAP SETTINGS DIALOG
            WvsmMiniCapSettingsDialog settings = new WvsmMiniCapSettingsDialog(wvsmIn);
            settings.currentWvsmDevice = wvsmIn;
            settings.ShowDialog();

            //UPDATE MINI CAP SETTINGS BUTTON ON SUCCESS
            if(settings.DialogResult == DialogResult.OK) {
                minicapSettingsButton.BackgroundImage = Properties.Resources.minicap_settings_dark_32;
                minicapSettingsButton.Enabled = false;
            }

            settings.Dispose();
        }

        /// <summary>
        /// Shows a read-only status dialog. No button state changes, whatever the result.
        /// </summary>
        internal static void MiniCapStatusButtonClicked(WvsmDevice wvsmIn) {

            //CREATE AND SHOW MINICAP STATUS DIALOG
            WvsmMiniCapStatusDialog status = new WvsmMiniCapStatusDialog(wvsmIn);
            status.ShowDialog();

            status.Dispose();
        }

        /// <summary>
        /// Clears zeroCo2Received and sends command 23. The cleared flag also makes
        /// UpdateMiniCapStatusLabel report "Zeroing..." until it is set again.
        /// </summary>
        internal static void MiniCapZeroButtonClicked(WvsmDevice wvsmIn, Button miniCapZeroButton) {

            //SET RECEIVED FLAG
            wvsmIn.zeroCo2Received = false;

            //SEND COMMAND & UPDATE UI
            wvsmIn.SendCommand(23, null);
            miniCapZeroButton.BackgroundImage = AlvaZo.Properties.Resources.zero_co2_32;
            miniCapZeroButton.Enabled = false;
        }

        /// <summary>
        /// Chooses the command from pumpOff: 0 sends 26 and any other value sends 25. The received
        /// flag is cleared first, just as the other command handlers do.
        /// </summary>
        internal static void MiniCapStartStopCo2ButtonClicked(WvsmDevice wvsmIn, Button startStopButton) {

            //SET RECEIVED FLAG
            wvsmIn.startStopCo2Received = false;

            //SEND COMMAND & UPDATE UI
            if(wvsmIn.pumpOff == 0) {    // ON
                // The image shown after the click is the dark variant of the action the button
                // will offer next.
                wvsmIn.SendCommand(26, null);
                startStopButton.BackColor = UIHelper.Grey_150_150_150;
                startStopButton.BackgroundImage = AlvaZo.Properties.Resources.co2_start_dark_32;
            }
            else {
                wvsmIn.SendCommand(25, null);
                startStopButton.BackColor = UIHelper.Grey_150_150_150;
                startStopButton.BackgroundImage = AlvaZo.Properties.Resources.co2_stop_dark_32;
            }
            startStopButton.Enabled = false;
        }

        /// <summary>
        /// Converts a raw device temperature through Helper.ConvertWvsmTempToActualTemp and formats
        /// it with one decimal.
        /// </summary>
        internal static string GetActualTemperatureString(int value) {
            float temp = Helper.ConvertWvsmTempToActualTemp(value);
            return string.Format("{0:f1}", temp);
        }

        /// <summary>
        /// Inverse of the raw encoding used in DisplayTemperature. For example, 98.6 minus 85 is
        /// 13.6, times 10 is 136.
        /// </summary>
        internal static int ConvertActualTempToWvsmTemp(float value) {
            float temp = value;
            temp -= 85;
            temp *= 10;
            // Math.Round uses to-even rounding for exact halves, so an input whose scaled value
            // lands exactly on .5 rounds to the even integer.
            return (int)Math.Round(temp);
        }

        /// <summary>
        /// Only 1 means on. Every other value, including 0 and unexpected values, reads "Off".
        /// </summary>
        internal static string UpdateLowPowerModeLabel(int lowPowerModeEnabled) {
            return (lowPowerModeEnabled == 1) ? "On" : "Off";
        }

        #endregion

        #region MINICAP SUPPORT

        /// <summary>
        /// When MiniCap is supported, all four trend and wave tab labels are made visible and
        /// enabled. Otherwise the tabs are left untouched and the settings button is hidden.
        /// </summary>
        internal static void UpdateUIForMiniCap(bool supportsMinicap, Label trendWvsmTab, Label wavesWvsmTab,
                                                Label trendsMiniCapTab, Label wavesMiniCapTab, Button miniCapSettingsButton,
                                                TableLayoutPanel topControlPanel) {
            if(supportsMinicap) {
                trendWvsmTab.Visible = true;
                trendWvsmTab.Enabled = true;
                wavesWvsmTab.Visible = true;
                wavesWvsmTab.Enabled = true;
                trendsMiniCapTab.Visible = true;
                trendsMiniCapTab.Enabled = true;
                wavesMiniCapTab.Visible = true;
                wavesMiniCapTab.Enabled = true;
            }
            else {
                if(miniCapSettingsButton != null) {
                    miniCapSettingsButton.Visible = false;
                }
                // Collapses the fifth column of the top control panel to zero absolute width, so
                // the panel must have at least five column styles.
                topControlPanel.ColumnStyles[4].SizeType = SizeType.Absolute;
                topControlPanel.ColumnStyles[4].Width = 0;
            }
        }

        /// <summary>
        /// Returns an empty string when there is nothing to report, including on devices without
        /// MiniCap support.
        /// </summary>
        internal static string UpdateMiniCapStatusLabel(WvsmDevice wvsmIn) {

            string minicapStatusLabel = "";

            if(wvsmIn.miniCapSupported) {
                if(wvsmIn.co2ModuleReady == 1) {
                    // A ready module shows "Zeroing..." either while the zero command is
                    // unacknowledged (zeroCo2Received false) or while the device reports
                    // co2ZeroInProgress as 1.
                    minicapStatusLabel = (!wvsmIn.zeroCo2Received || wvsmIn.co2ZeroInProgress == 1) ? "Zeroing..." : "";
                }
                else {
                    minicapStatusLabel = "Initializing...";
                }
            }

            return minicapStatusLabel;
        }

        /// <summary>
        /// Formats a CO2 value for an axis or label as a whole number in the device's unit. Unknown
        /// unit codes fall into the percent branch.
        /// </summary>
        internal static string ConvertMinicapLabelText(WvsmDevice wvsmIn, int displayValue) {

            string valueString = "";

            switch(wvsmIn.co2Units) {
                case (byte)WvsmDevice.Co2Units.Torr:
                    // displayValue is cast to byte, so only 0–255 pass through unchanged. The
                    // converted result is truncated by the int cast: for example, a percent of 4.7
                    // shows "4".
                    valueString = string.Format("{0}", (int)WvsmDevice.ConvertCo2TommHg((byte)displayValue, wvsmIn.co2Pressure));
                    break;

                default:
                case (byte)WvsmDevice.Co2Units.Percent:
                    valueString = string.Format("{0}", (int)WvsmDevice.ConvertCo2ToPercent((byte)displayValue));
                    break;

                case (byte)WvsmDevice.Co2Units.KPa:
                    valueString = string.Format("{0}", (int)WvsmDevice.ConvertCo2TokPa((byte)displayValue, wvsmIn.co2Pressure));
                    break;
            }

            return valueString;
        }

        #endregion

        #region TRENDS AND WAVEFORMS

        /// <summary>
        /// Copies up to 80 trend samples, walking backward from trendScrollBarOffset, into each
        /// vital's displayBuffer. It sets trendSamples to the number of slots read from a list,
        /// then hands the buffers to UIHelper.UpdateTrend for each arrow and updates the time
        /// labels.
        /// </summary>
        internal static void UpdateTrends(WvsmDevice wvsmIn, ref int trendSamples, PictureBox spo2Arrow, PictureBox prArrow, PictureBox bpArrow,
                                          PictureBox etco2Arrow, PictureBox fico2Arrow, PictureBox respArrow, Label leftTime, Label rightTime,
                                          int trendScrollBarOffset, bool isHistorical) {

            int samplesToDisplay;
            int j, k;

            // With fewer than two SpO2 trend entries there is nothing to show, so trendSamples and
            // the buffers keep their previous contents.
            if(wvsmIn == null || wvsmIn.spo2Trends.trendList.Count < 2) {
                return;
            }

            // This is the visible trend window. The displayBuffer arrays must hold at least this
            // many points.
            samplesToDisplay = 80;

            //FILL DISPLAY BUFFERS
            k = trendScrollBarOffset;
            // k walks backward from the scroll offset while j fills the buffer forward. For
            // example, with 100 entries and offset 99, slot 0 gets entry 99 and slot 79 gets entry
            // 20, giving trendSamples 80.
            trendSamples = 0;
            for(j = 0; j < samplesToDisplay; j++) {

                //STOP WHEN READING PAST END OF LIST
                if(k < 0)
                    break;

                //FILL INVALID POINTS AT THE BEGINNING
                if(k >= wvsmIn.spo2Trends.trendList.Count) {

                    // When k is at or past the list count, every trend gets an empty point for
                    // this slot, and neither k nor trendSamples changes.
                    wvsmIn.spo2Trends.displayBuffer[j] = new TrendPoint();
                    wvsmIn.hrPrTrends.displayBuffer[j] = new TrendPoint();
                    wvsmIn.bpTrends.displayBuffer[j] = new TrendPoint();
                    wvsmIn.etco2Trends.displayBuffer[j] = new TrendPoint();
                    wvsmIn.fico2Trends.displayBuffer[j] = new TrendPoint();
                    wvsmIn.respTrends.displayBuffer[j] = new TrendPoint();
                }
                else {

                    //FILL VALIDS POINTS AFTER THAT
                    lock(wvsmIn.trendLock) {
                        // The lists are read under trendLock so that all six trends are copied at
                        // the same index k, consistently with other code that holds the lock. The
                        // SpO2 count alone guards every list.
                        if((j < wvsmIn.spo2Trends.trendList.Count) &&
                           (k < wvsmIn.spo2Trends.trendList.Count)) {

                            wvsmIn.spo2Trends.displayBuffer[j] = new TrendPoint(wvsmIn.spo2Trends.trendList[k]);
                            wvsmIn.hrPrTrends.displayBuffer[j] = new TrendPoint(wvsmIn.hrPrTrends.trendList[k]);
                            wvsmIn.bpTrends.displayBuffer[j] = new TrendPoint(wvsmIn.bpTrends.trendList[k]);
                            wvsmIn.etco2Trends.displayBuffer[j] = new TrendPoint(wvsmIn.etco2Trends.trendList[k]);
                            wvsmIn.fico2Trends.displayBuffer[j] = new TrendPoint(wvsmIn.fico2Trends.trendList[k]);
                            wvsmIn.respTrends.displayBuffer[j] = new TrendPoint(wvsmIn.respTrends.trendList[k]);
                        }
                        else {
                            wvsmIn.spo2Trends.displayBuffer[j] = new TrendPoint();
                            wvsmIn.hrPrTrends.displayBuffer[j] = new TrendPoint();
                            wvsmIn.bpTrends.displayBuffer[j] = new TrendPoint();
                            wvsmIn.etco2Trends.displayBuffer[j] = new TrendPoint();
                            wvsmIn.fico2Trends.displayBuffer[j] = new TrendPoint();
                            wvsmIn.respTrends.displayBuffer[j] = new TrendPoint();
                        }
                    }
                    // If the offset is smaller than 79, k reaches -1 early. For example, offset 30
                    // fills slots 0–30, stops with trendSamples 31, and leaves later slots as they
                    // were.
                    k--;
                    trendSamples++;
                }
            }

            // Every trend gets the same sample count, since all six buffers were filled in step.
            UIHelper.UpdateTrend(wvsmIn.spo2Trends, spo2Arrow, trendSamples);
            UIHelper.UpdateTrend(wvsmIn.hrPrTrends, prArrow, trendSamples);
            UIHelper.UpdateTrend(wvsmIn.bpTrends, bpArrow, trendSamples);
            UIHelper.UpdateTrend(wvsmIn.etco2Trends, etco2Arrow, trendSamples);
            UIHelper.UpdateTrend(wvsmIn.fico2Trends, fico2Arrow, trendSamples);
            UIHelper.UpdateTrend(wvsmIn.respTrends, respArrow, trendSamples);

            // The time labels use the device serial and the same scroll offset as the buffers, so
            // they line up with the plotted window.
            UIHelper.UpdateTrendTimeLabels(wvsmIn.dsn, trendScrollBarOffset, leftTime, rightTime, isHistorical);
        }

        /// <summary>
        /// Rebuilds the chart series from the displayBuffer arrays that UpdateTrends filled. The
        /// SpO2, pulse and BP charts are always updated, and the three CO2 charts only on
        /// MiniCap-capable devices.
        /// </summary>
        internal static void UpdateCharts(WvsmDevice wvsmIn, Chart spo2Chart, Chart prChart, Chart bpChart,
                                          Chart etco2Chart, Chart fico2Chart, Chart respChart) {

            DataPointCollection points;
            DataPointCollection points2;
            DataPointCollection points3;

            // Any exception, such as a missing series name, ends the method silently, which can
            // leave a chart only partly refilled.
            try {

                spo2Chart.Update();
                prChart.Update();
                bpChart.Update();

                points = spo2Chart.Series["Trend"].Points;
                points2 = prChart.Series["Trend"].Points;
                points3 = bpChart.Series["Trend1"].Points;
                DataPointCollection points4 = bpChart.Series["Trend2"].Points;
                DataPointCollection points5 = bpChart.Series["Trend3"].Points;

                // All series are cleared before refilling so that each refresh shows exactly
                // displayBuffer.Length points.
                points.Clear();
                points2.Clear();
                points3.Clear();
                points4.Clear();
                points5.Clear();
                
                // The CO2 charts are touched only when MiniCap is supported. Otherwise they keep
                // whatever they already showed.
                if(wvsmIn.miniCapSupported) {

                    etco2Chart.Update();
                    fico2Chart.Update();
                    respChart.Update();

                    etco2Chart.Series["Trend"].Points.Clear();
                    fico2Chart.Series["Trend"].Points.Clear();
                    respChart.Series["Trend"].Points.Clear();
                }

                // Every buffer is indexed with the SpO2 buffer's length, so all trend buffers must
                // be at least that long.
                for(int i = 0; i < wvsmIn.spo2Trends.displayBuffer.Length; i++) {
                    points.AddY(wvsmIn.spo2Trends.displayBuffer[i].value);
                    points2.AddY(wvsmIn.hrPrTrends.displayBuffer[i].value);

                    // The BP trend stores systolic in value and diastolic in secondValue, so MAP
                    // is (2 × 80 + 120) / 3 ≈ 93.3, kept fractional here, unlike DisplayBp.
                    double mapValue = ((2.0 * wvsmIn.bpTrends.displayBuffer[i].secondValue) + wvsmIn.bpTrends.displayBuffer[i].value) / 3.0;
                    points3.AddY(wvsmIn.bpTrends.displayBuffer[i].value);
                    points4.AddY(wvsmIn.bpTrends.displayBuffer[i].secondValue);
                    points5.AddY((float)mapValue);

                    // Invalid samples are still added, so the x positions stay aligned, but they
                    // are marked IsEmpty so the chart draws a gap. All three BP series share the
                    // BP validity flag.
                    points[points.Count - 1].IsEmpty = !Convert.ToBoolean(wvsmIn.spo2Trends.displayBuffer[i].isValid);
                    points2[points2.Count - 1].IsEmpty = !Convert.ToBoolean(wvsmIn.hrPrTrends.displayBuffer[i].isValid);
                    points3[points3.Count - 1].IsEmpty = !Convert.ToBoolean(wvsmIn.bpTrends.displayBuffer[i].isValid);
                    points4[points4.Count - 1].IsEmpty = !Convert.ToBoolean(wvsmIn.bpTrends.displayBuffer[i].isValid);
                    points5[points5.Count - 1].IsEmpty = !Convert.ToBoolean(wvsmIn.bpTrends.displayBuffer[i].isValid);

                    if(wvsmIn.miniCapSupported) {
                        etco2Chart.Series["Trend"].Points.AddY(wvsmIn.etco2Trends.displayBuffer[i].value);
                        fico2Chart.Series["Trend"].Points.AddY(wvsmIn.fico2Trends.displayBuffer[i].value);
                        respChart.Series["Trend"].Points.AddY(wvsmIn.respTrends.displayBuffer[i].value);

                        etco2Chart.Series["Trend"].Points[etco2Chart.Series["Trend"].Points.Count - 1].IsEmpty = !Convert.ToBoolean(wvsmIn.etco2Trends.displayBuffer[i].isValid);
                        fico2Chart.Series["Trend"].Points[fico2Chart.Series["Trend"].Points.Count - 1].IsEmpty = !Convert.ToBoolean(wvsmIn.fico2Trends.displayBuffer[i].isValid);
                        respChart.Series["Trend"].Points[respChart.Series["Trend"].Points.Count - 1].IsEmpty = !Convert.ToBoolean(wvsmIn.respTrends.displayBuffer[i].isValid);
                    }
                }

                // Only the SpO2 chart passes true to UpdateChartInterval. The other charts all
                // pass false.
                UIHelper.UpdateChartInterval(spo2Chart, true);
                UIHelper.UpdateChartInterval(prChart, false);
                UIHelper.UpdateChartInterval(bpChart, false);

                if(wvsmIn.miniCapSupported) {
                    UIHelper.UpdateChartInterval(etco2Chart, false);
                    UIHelper.UpdateChartInterval(fico2Chart, false);
                    UIHelper.UpdateChartInterval(respChart, false);
                }
            }
            catch {
                //DO NOTHING WITH ERROR, ITS BEING HANDLE NO MATTER WHAT
            }
        }

        /// <summary>
        /// Converts a raw ECG sample into a vertical pixel position inside the panel. It scales by
        /// the gain mode and the chosen wave scale, shifts to a baseline fraction of the height,
        /// clamps to [0, panelHeight] and rounds to one decimal.
        /// </summary>
        internal static float ScaleEcgDataPoint(int ecgWaveScale, int panelHeight, float dataPoint,
                                                 int baseline, int ecgGainControl) {

            float mmPerMv;
            float idealEcgGain = 216.0f;

            // The high-gain divisor is used unless the device reports LowGain, in which case the
            // larger divisor shrinks the trace.
            if (ecgGainControl == (byte)WvsmDevice.GainControl.LowGain) {
                idealEcgGain = 998.0f;
            }

            // mmPerMv divides panelHeight, so a larger scale value draws a smaller trace. Unknown
            // scale values use the same factor as Scale5.
            switch(ecgWaveScale) {

                case (byte)WvsmDevice.WaveScale.Scale1:
                    mmPerMv = 0.0004f;
                    break;

                case (byte)WvsmDevice.WaveScale.Scale2:
                    mmPerMv = 0.0008f;
                    break;

                case (byte)WvsmDevice.WaveScale.Scale3:
                    mmPerMv = 0.0016f;
                    break;

                case (byte)WvsmDevice.WaveScale.Scale4:
                    mmPerMv = 0.002f;
                    break;

                case (byte)WvsmDevice.WaveScale.Scale5:
                    mmPerMv = 0.004f;
                    break;

                case (byte)WvsmDevice.WaveScale.Scale6:
                    mmPerMv = 0.008f;
                    break;

                case (byte)WvsmDevice.WaveScale.Scale7:
                    mmPerMv = 0.012f;
                    break;

                default:
                    mmPerMv = 0.004f;
                    break;
            }

            // The sample is first treated as a 12-bit count on a 3.3 full scale, then an offset is
            // removed and the result is divided by the gain.
            float temp = dataPoint;
            temp *= 3.3f;
            temp /= 4096.0f;
            temp -= 1.2498f;
            temp /= idealEcgGain;
            temp *= (panelHeight / mmPerMv);
            // Worked example: 2048 gives 1.65, then 0.4002 after the offset, 0.0018528 after
            // dividing by 216, and about 92.64 after multiplying by 200 / 0.004. Baseline1 then
            // adds 54, giving 146.6. Other baselines add 52% or 77% of the height.
            dataPoint = temp;

            //HANDLE BASELINE
            if(baseline == (byte)WvsmDevice.EcgBaseline.Baseline1)
                dataPoint += (panelHeight * 0.27f);
            else if(baseline == (byte)WvsmDevice.EcgBaseline.Baseline2)
                dataPoint += (panelHeight * 0.52f);
            else
                dataPoint += (panelHeight * 0.77f);

            //LIMIT TO WINDOW SIZE
            if(dataPoint > panelHeight)
                dataPoint = panelHeight;
            // Clamping keeps every point drawable even when the scaled sample falls outside the
            // panel.
            if(dataPoint < 0)
                dataPoint = 0;

            return (float)Math.Round(dataPoint, 1);
        }

        /// <summary>
        /// Shows or hides three ECG flag labels. It uses live device values in one case and the
        /// supplied values otherwise.
        /// </summary>
        internal static void UpdateEcgStatusLabels(WvsmDevice wvsmIn, bool waveformScrollBarTouched, Label ecgSaturatedLabel, Label ecgExtendedLabel, Label ecgPacemakerLabel,
                                                   byte ecgHrSource, byte ecgExtended, byte ecgPacemaker) {

            byte hrSource = ecgHrSource;
            byte extended = ecgExtended;
            byte pacemaker = ecgPacemaker;

            //IF CURRENT DATA, GET LATEST
            if(wvsmIn != null && waveformScrollBarTouched) {
                // Live device values replace the supplied ones only when the device is non-null
                // and waveformScrollBarTouched is true. Otherwise the supplied values are used.
                hrSource = wvsmIn.hrSource;
                extended = wvsmIn.extendedMode;
                pacemaker = wvsmIn.pacemakerMode;
            }

            //HANDLE PULSE OX FLAG/SATURATED LABEL
            ecgSaturatedLabel.Visible = ((hrSource & 0x02) == 0x02);

            //HANDLE EXTENDED MONITORING FLAG/LABEL
            ecgExtendedLabel.Visible = (extended != 0);

            //HANDLE PACEMAKER DETECTION FLAG/LABEL
            ecgPacemakerLabel.Visible = (pacemaker != 1);
        }
        #endregion
    }
}
