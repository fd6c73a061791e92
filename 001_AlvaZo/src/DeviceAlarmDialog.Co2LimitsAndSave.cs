/*
 * Handles the dialog's alarm-limit numeric up downs and its Save, Defaults and Exit buttons, and
 * builds and sends the alarm command to the current WVSM device. Each limit handler passes the
 * stopUpDownUpdates flag, the backing field (by ref, so the helper can write it) and the
 * neighbouring up downs to one of three UIHelper methods. The Lowest form is for the bottom limit
 * of a chain, the plain form for a middle limit with two neighbours, and the Highest form for the
 * top limit. deviceType 0 selects the WVSM paths; for other types Save only closes and Defaults
 * changes nothing. Save copies control values into fields and calls SendWvsmAlarmCommand. Defaults
 * raises stopUpDownUpdates while it rewrites ranges and values, then clears it.
 */
using System;
using System.Windows.Forms;

namespace AlvaZo {
    internal partial class DeviceAlarmDialog:Form {

        // ===========================
        // wvsm etco2 up down methods
        // ===========================

        //   etco2LowRedUpDown_ValueChanged
        // checks a wvsm etco2 numeric up down selector value against internal one (passed in by reference)
        internal void etco2LowRedUpDown_ValueChanged(Object sender, EventArgs e) {
            // deviceType 0 is the WVSM path: the result lands in the wvsm-prefixed field and the
            // mmHg/kPa labels follow. Any other device type writes the plain etco2LowRed field and
            // leaves the labels alone.
            if(this.deviceType == 0) {
                // Bottom of the etco2 chain (low red, low yellow, high yellow, high red), so only
                // the low yellow up down above it is passed as a neighbour.
                UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.wvsmEtco2LowRed,
                        ref this.etco2LowRedUpDown, ref this.etco2LowYellowUpDown);
                // Labels are recomputed only for a user edit while CO2 alarms are on. While
                // defaultsButton_Click holds stopUpDownUpdates this is skipped, and that method
                // refreshes the labels once itself at the end.
                if(!this.stopUpDownUpdates && this.isEtco2Alarms) {
                    UpdateWvsmMmhgKpaLabels();
                }
            }
            else {
                // Same helper call, but the value is kept in etco2LowRed, which
                // SendWvsmAlarmCommand does not read; it sends the wvsm-prefixed fields.
                UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.etco2LowRed,
                        ref this.etco2LowRedUpDown, ref this.etco2LowYellowUpDown);
            }
        }

        // etco2LowYellowUpDown_ValueChanged

        // checks a wvsm etco2 numeric up down selector value against internal ones (passed in by reference)
        internal void etco2LowYellowUpDown_ValueChanged(Object sender, EventArgs e) {
            if(this.deviceType == 0) {
                // A middle limit, so it takes two neighbours: low red below and high yellow above,
                // passed in that order.
                UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.wvsmEtco2LowYellow, ref this.etco2LowYellowUpDown,
                        ref this.etco2LowRedUpDown, ref this.etco2HighYellowUpDown);
                if(!this.stopUpDownUpdates && this.isEtco2Alarms) {
                    UpdateWvsmMmhgKpaLabels();
                }
            }
            else {
                UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.etco2LowYellow, ref this.etco2LowYellowUpDown,
                        ref this.etco2LowRedUpDown, ref this.etco2HighYellowUpDown);
            }
        }

        // etco2HighYellowUpDown_ValueChanged
        // checks a wvsm etco2 numeric up down selector value against internal one (passed in by reference)
        internal void etco2HighYellowUpDown_ValueChanged(Object sender, EventArgs e) {
            if(this.deviceType == 0) {
                // Neighbours are low yellow below and high red above. The lower neighbour comes
                // first in every UpdateAlarmValue call in this file.
                UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.wvsmEtco2HighYellow, ref this.etco2HighYellowUpDown,
                        ref this.etco2LowYellowUpDown, ref this.etco2HighRedUpDown);
                 if(!this.stopUpDownUpdates && this.isEtco2Alarms) {
                    UpdateWvsmMmhgKpaLabels();
                 }
            }
            else {
                UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.etco2HighYellow, ref this.etco2HighYellowUpDown,
                        ref this.etco2LowYellowUpDown, ref this.etco2HighRedUpDown);
            }
        }

        // etco2HighRedUpDown_ValueChanged
        // checks a wvsm etco2 numeric up down selector value against internal one (passed in by reference)
        internal void etco2HighRedUpDown_ValueChanged(Object sender, EventArgs e) {
            if(this.deviceType == 0) {
                // Top of the etco2 chain, so only high yellow below it is passed.
                UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.wvsmEtco2HighRed, ref this.etco2HighRedUpDown,
                        ref this.etco2HighYellowUpDown);
                if(!this.stopUpDownUpdates && this.isEtco2Alarms) {
                    UpdateWvsmMmhgKpaLabels();
                }
            }
            else {
                UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.etco2HighRed, ref this.etco2HighRedUpDown,
                        ref this.etco2HighYellowUpDown);
            }
        }

        // fico2RedUpDown_ValueChanged
        // checks a wvsm fico2 numeric up down selector value against internal one (passed in by reference)
        internal void fico2RedUpDown_ValueChanged(Object sender, EventArgs e) {
            if(this.deviceType == 0) {
                // The fico2 chain has just two steps, yellow below red. Red therefore takes the
                // Highest form with yellow as its one neighbour.
                UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.wvsmFico2Red, ref this.fico2RedUpDown,
                        ref this.fico2YellowUpDown);
                // Keyed to isEtco2Alarms here too, because the fico2 mmHg/kPa labels are filled by
                // the same UpdateWvsmMmhgKpaLabels call as the etco2 ones.
                if(!this.stopUpDownUpdates && this.isEtco2Alarms) {
                    UpdateWvsmMmhgKpaLabels();
                }
            }
            else {
                // For other device types the red fico2 limit is kept in fico2HighRed, and the
                // yellow one in fico2HighYellow below.
                UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.fico2HighRed, ref this.fico2RedUpDown,
                        ref this.fico2YellowUpDown);
            }  
        }

        // fico2YellowUpDown_ValueChanged

        // checks a wvsm fico2 numeric up down selector value against internal ones (passed in by reference)
        internal void fico2YellowUpDown_ValueChanged(Object sender, EventArgs e) {
            if(this.deviceType == 0) {
                // Yellow is the bottom of the two-step fico2 chain, with red as its only
                // neighbour.
                UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.wvsmFico2Yellow, ref this.fico2YellowUpDown,
                        ref this.fico2RedUpDown);
                if(!this.stopUpDownUpdates && this.isEtco2Alarms) {
                    UpdateWvsmMmhgKpaLabels();
                }
            }
            else {
                UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.fico2HighYellow, ref this.fico2YellowUpDown,
                        ref this.fico2RedUpDown);
            }
        }

        // =================================
        // WVSM and CardioCap resp methods
        // =================================

        // ================
        // resp up downs
        // ================

        // respLowRedUpDown_ValueChange

        // checks a resp numeric up down selector value against internal one
        internal void respLowRedUpDown_ValueChanged(Object sender, EventArgs e) {
            // The resp, PI, PVI and FiO2 handlers are not split by device type; each writes the
            // same field whatever deviceType is.
            UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.respLowRed, ref this.respLowRedUpDown,
                    ref this.respLowYellowUpDown);
        }

        // respLowYellowUpDown_ValueChanged

        // checks a resp numeric up down selector value against internal ones
        internal void respLowYellowUpDown_ValueChanged(Object sender, EventArgs e) {
            // Middle of the resp chain: low red below, high yellow above.
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.respLowYellow, ref this.respLowYellowUpDown,
                    ref this.respLowRedUpDown, ref this.respHighYellowUpDown);
        }

        // respHighYellowUpDown_ValueChanged

        // checks a resp numeric up down selector value against internal one
        internal void respHighYellowUpDown_ValueChanged(Object sender, EventArgs e) {
            // Neighbours are low yellow below and high red above.
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.respHighYellow, ref this.respHighYellowUpDown,
                    ref this.respLowYellowUpDown, ref this.respHighRedUpDown);
        }

        // respHighRedUpDown_ValueChanged

        // checks a resp numeric up down selector value against internal one
        internal void respHighRedUpDown_ValueChanged(Object sender, EventArgs e) {
            // Top of the resp chain, bounded only by high yellow below it.
            UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.respHighRed, ref this.respHighRedUpDown,
                    ref this.respHighYellowUpDown);
        }


        // =======================
        // WVSM and CardioCap PI
        // =======================

        // piRedUpDown_ValueChanged

        // checks a pi numeric up down selector value against internal one
        internal void piRedUpDown_ValueChanged(Object sender, EventArgs e) {
            // PI has two limits only: red is the bottom and yellow sits above it.
            UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.piLowRed, ref this.piRedUpDown,
                    ref this.piYellowUpDown);
        }

        // piYellowUpDown_ValueChanged

        // checks a pi numeric up down selector value against internal ones
        internal void piYellowUpDown_ValueChanged(Object sender, EventArgs e) {
            // Yellow is the upper of the two PI limits, so it uses the Highest form with red below
            // it.
            UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.piLowYellow, ref this.piYellowUpDown,
                    ref this.piRedUpDown);
        }

        // ================================
        // WVSM and CardioCap SPO2
        // ================================

        // ================
        // pvi up downs
        // ================

        // pviLowRedUpDown_ValueChanged
        internal void pviLowRedUpDown_ValueChanged(Object sender, EventArgs e) {
            // PVI uses the same four-step chain as resp: low red, low yellow, high yellow, high
            // red.
            UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.pviLowRed, ref this.pviLowRedUpDown,
                    ref this.pviLowYellowUpDown);
        }

        // pviLowYellowUpDown_ValueChanged
        internal void pviLowYellowUpDown_ValueChanged(Object sender, EventArgs e) {
            // Middle PVI limit, between low red and high yellow.
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.pviLowYellow, ref this.pviLowYellowUpDown,
                    ref this.pviLowRedUpDown, ref this.pviHighYellowUpDown);
        }

        // pviHighYellowUpDown_ValueChanged
        internal void pviHighYellowUpDown_ValueChanged(Object sender, EventArgs e) {
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.pviHighYellow, ref this.pviHighYellowUpDown,
                    ref this.pviLowYellowUpDown, ref this.pviHighRedUpDown);
        }

        // pviHighRedUpDown_ValueChanged
        internal void pviHighRedUpDown_ValueChanged(Object sender, EventArgs e) {
            UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.pviHighRed, ref this.pviHighRedUpDown,
                    ref this.pviHighYellowUpDown);
        }

        // ================
        // fio2 up downs
        // ================

        // fio2LowRedUpDown_ValueChanged
        internal void fio2LowRedUpDown_ValueChanged(Object sender, EventArgs e) {
            // FiO2 uses the same four-step chain, with low red at the bottom.
            UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.fio2LowRed, ref this.fio2LowRedUpDown,
                    ref this.fio2LowYellowUpDown);
        }

        // fio2LowYellowUpDown_ValueChanged
        internal void fio2LowYellowUpDown_ValueChanged(Object sender, EventArgs e) {
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.fio2LowYellow, ref this.fio2LowYellowUpDown,
                    ref this.fio2LowRedUpDown, ref this.fio2HighYellowUpDown);
        }

        // fio2HighYellowUpDown_ValueChanged
        internal void fio2HighYellowUpDown_ValueChanged(Object sender, EventArgs e) {
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.fio2HighYellow, ref this.fio2HighYellowUpDown,
                    ref this.fio2LowYellowUpDown, ref this.fio2HighRedUpDown);
        }

        // fio2HighRedUpDown_ValueChanged
        internal void fio2HighRedUpDown_ValueChanged(Object sender, EventArgs e) {
            UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.fio2HighRed, ref this.fio2HighRedUpDown,
                    ref this.fio2HighYellowUpDown);
        }

        // ========================
        // Save and Default buttons
        // ========================

        //    saveButton_Click
        // reads the up down values and sends them in the alarm command
        internal void saveButton_Click(Object sender, EventArgs e) {
            // Saving as defaults needs an admin login first; a plain save goes straight to the
            // device-type switch.
            if(this.saveDefaultsCheckBox.Checked) {
                int loginResult = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);
                if(loginResult == Users.LOGIN_SUCCESS) {
                    // A successful login restarts the auto-logout timer from now.
                    GlobalSettings.autoLogoutCounter = DateTime.Now;
                }
                else {
                    // Any result other than LOGIN_SUCCESS leaves the dialog open with nothing
                    // stored or sent.
                    return;
                }
            }

            // Only the WVSM case reads the controls and sends a command.
            switch(this.deviceType) {
                case 0:
                    // The Decimal to UInt32 conversion drops any fraction and throws
                    // OverflowException for a negative value.
                    this.spo2LowYellow = (UInt32)this.spo2YellowUpDown.Value;
                    this.spo2LowRed = (UInt32)this.spo2RedUpDown.Value;

                    this.hrPrLowRed = (UInt32)this.hrPrLowRedUpDown.Value;
                    this.hrPrLowYellow = (UInt32)this.hrPrLowYellowUpDown.Value;
                    this.hrPrHighYellow = (UInt32)this.hrPrHighYellowUpDown.Value;
                    this.hrPrHighRed = (UInt32)this.hrPrHighRedUpDown.Value;

                    this.bpSysLowRed = (UInt32)this.bpSysLowRedUpDown.Value;
                    this.bpSysLowYellow = (UInt32)this.bpSysLowYellowUpDown.Value;
                    this.bpSysHighYellow = (UInt32)this.bpSysHighYellowUpDown.Value;
                    this.bpSysHighRed = (UInt32)this.bpSysHighRedUpDown.Value;
                    this.bpDiaLowRed = (UInt32)this.bpDiaLowRedUpDown.Value;
                    this.bpDiaLowYellow = (UInt32)this.bpDiaLowYellowUpDown.Value;
                    this.bpDiaHighYellow = (UInt32)this.bpDiaHighYellowUpDown.Value;
                    this.bpDiaHighRed = (UInt32)this.bpDiaHighRedUpDown.Value;

                    // CO2 values are stored scaled by ten, so the later Byte cast keeps one
                    // decimal place. For example, 4.6 in the up down becomes 46.0. The 25.4
                    // maximum set by Defaults scales to 254, which still fits a byte.
                    this.wvsmEtco2LowRed = (Single) (this.etco2LowRedUpDown.Value * 10);
                    this.wvsmEtco2LowYellow = (Single) (this.etco2LowYellowUpDown.Value * 10);
                    this.wvsmEtco2HighYellow = (Single) (this.etco2HighYellowUpDown.Value * 10);
                    this.wvsmEtco2HighRed = (Single) (this.etco2HighRedUpDown.Value * 10);
                    this.wvsmFico2Yellow = (Single) (this.fico2YellowUpDown.Value * 10);
                    this.wvsmFico2Red = (Single) (this.fico2RedUpDown.Value * 10);

                    this.respLowRed = (UInt32)this.respLowRedUpDown.Value;
                    this.respLowYellow = (UInt32)this.respLowYellowUpDown.Value;
                    this.respHighYellow = (UInt32)this.respHighYellowUpDown.Value;
                    this.respHighRed = (UInt32)this.respHighRedUpDown.Value;

                    // isEtco2Alarms picks which group goes out: either the CO2/resp limits or the
                    // SpO2/HR/BP limits, never both in one save.
                    SendWvsmAlarmCommand(this.isEtco2Alarms);

                    DialogResult = DialogResult.OK;
                    Close();
                    break;

                default:
                    break;
            }

            // Non-WVSM device types reach here directly and close with OK without sending any
            // command.
            DialogResult = DialogResult.OK;
            Close();
        }


        //     defaultsButton_Click

        // sets all up downs to their default value
        internal void defaultsButton_Click(Object sender, EventArgs e) {
            // Raised before any range or value change. The ValueChanged handlers fire as values
            // are set, and with this flag on they pass true to the UIHelper methods and skip their
            // label refresh.
            this.stopUpDownUpdates = true;

            switch(this.deviceType) {
                case 0:
                    //spo2
                    this.spo2LowYellow = 90;
                    this.spo2LowRed = 85;

                    // Ranges are set before values because assigning NumericUpDown.Value outside
                    // Minimum..Maximum throws ArgumentOutOfRangeException. Each range stops one
                    // step short of its neighbour's default: yellow gets 86..99 and red gets
                    // 0..89, so 90 and 85 both fit.
                    UIHelper.UpdateNumericUpDownMinMax(this.spo2YellowUpDown, this.spo2LowRed + 1, 99);
                    UIHelper.UpdateNumericUpDownMinMax(this.spo2RedUpDown, 0, this.spo2LowYellow-1);

                    this.spo2YellowUpDown.Value = this.spo2LowYellow;
                    this.spo2RedUpDown.Value = this.spo2LowRed;

                    //hr/pr
                    this.hrPrLowRed = 45;
                    this.hrPrLowYellow = 60;
                    this.hrPrHighYellow = 110;
                    this.hrPrHighRed = 140;

                    // With defaults 45/60/110/140 the ranges are low red 0..59, low yellow
                    // 46..109, high yellow 61..139 and high red 111..254. Each default sits inside
                    // its range, and no two limits can meet.
                    UIHelper.UpdateNumericUpDownMinMax(this.hrPrLowRedUpDown, 0, this.hrPrLowYellow-1);
                    UIHelper.UpdateNumericUpDownMinMax(this.hrPrLowYellowUpDown, this.hrPrLowRed + 1, (this.hrPrHighYellow - 1));
                    UIHelper.UpdateNumericUpDownMinMax(this.hrPrHighYellowUpDown, (this.hrPrLowYellow + 1), (this.hrPrHighRed) -1);
                    UIHelper.UpdateNumericUpDownMinMax(this.hrPrHighRedUpDown, (this.hrPrHighYellow + 1), 254);

                    this.hrPrLowRedUpDown.Value = this.hrPrLowRed;
                    this.hrPrLowYellowUpDown.Value = this.hrPrLowYellow;
                    this.hrPrHighYellowUpDown.Value = this.hrPrHighYellow;
                    this.hrPrHighRedUpDown.Value = this.hrPrHighRed;

                    // bp
                    this.bpSysLowRed = 70;
                    this.bpSysLowYellow = 90;
                    this.bpSysHighYellow = 160;
                    this.bpSysHighRed = 200;

                    // Systolic defaults 70/90/160/200 give ranges 0..89, 71..159, 91..199 and
                    // 161..254.
                    UIHelper.UpdateNumericUpDownMinMax(this.bpSysLowRedUpDown, 0, (this.bpSysLowYellow - 1));
                    UIHelper.UpdateNumericUpDownMinMax(this.bpSysLowYellowUpDown, (this.bpSysLowRed + 1), (this.bpSysHighYellow - 1));
                    UIHelper.UpdateNumericUpDownMinMax(this.bpSysHighYellowUpDown, (this.bpSysLowYellow + 1), (this.bpSysHighRed) -1);
                    UIHelper.UpdateNumericUpDownMinMax(this.bpSysHighRedUpDown, (this.bpSysHighYellow + 1), 254);

                    this.bpSysLowRedUpDown.Value = this.bpSysLowRed;
                    this.bpSysLowYellowUpDown.Value = this.bpSysLowYellow;
                    this.bpSysHighYellowUpDown.Value = this.bpSysHighYellow;
                    this.bpSysHighRedUpDown.Value = this.bpSysHighRed;

                    this.bpDiaLowRed = 40;
                    this.bpDiaLowYellow = 50;
                    this.bpDiaHighYellow = 90;
                    this.bpDiaHighRed = 100;

                    // Diastolic defaults 40/50/90/100 give ranges 0..49, 41..89, 51..99 and
                    // 91..254.
                    UIHelper.UpdateNumericUpDownMinMax(this.bpDiaLowRedUpDown, 0, (this.bpDiaLowYellow - 1));
                    UIHelper.UpdateNumericUpDownMinMax(this.bpDiaLowYellowUpDown, (this.bpDiaLowRed + 1), (this.bpDiaHighYellow - 1));
                    UIHelper.UpdateNumericUpDownMinMax(this.bpDiaHighYellowUpDown, (this.bpDiaLowYellow + 1), (this.bpDiaHighRed) -1);
                    UIHelper.UpdateNumericUpDownMinMax(this.bpDiaHighRedUpDown, (this.bpDiaHighYellow + 1), 254);

                    this.bpDiaLowRedUpDown.Value = this.bpDiaLowRed;
                    this.bpDiaLowYellowUpDown.Value = this.bpDiaLowYellow;
                    this.bpDiaHighYellowUpDown.Value = this.bpDiaHighYellow;
                    this.bpDiaHighRedUpDown.Value = this.bpDiaHighRed;

                    //etco2
                    this.wvsmEtco2LowRed = 3.3F;
                    // Here the fields hold plain values such as 4.6, whereas saveButton_Click
                    // stores them times ten; the up downs are set from these plain values.
                    this.wvsmEtco2LowYellow = 4.6F;
                    this.wvsmEtco2HighYellow = 5.9F;
                    this.wvsmEtco2HighRed = 7.1F;

                    // The CO2 ranges step by 0.1 instead of 1. Low red gets 0..4.5, low yellow
                    // 3.4..5.8, high yellow 4.7..7.0 and high red 6.0..25.4.
                    UIHelper.UpdateNumericUpDownMinMax(this.etco2LowRedUpDown, 0, (Decimal) (this.wvsmEtco2LowYellow - 0.1F));
                    UIHelper.UpdateNumericUpDownMinMax(this.etco2LowYellowUpDown, (Decimal) (this.wvsmEtco2LowRed + 0.1F), (Decimal) (this.wvsmEtco2HighYellow - 0.1F));
                    UIHelper.UpdateNumericUpDownMinMax(this.etco2HighYellowUpDown, (Decimal) (this.wvsmEtco2LowYellow + 0.1F), (Decimal) (this.wvsmEtco2HighRed - 0.1F));
                    UIHelper.UpdateNumericUpDownMinMax(this.etco2HighRedUpDown, (Decimal) (this.wvsmEtco2HighYellow + 0.1F), 25.4M);

                    // Converting a float to Decimal keeps at most seven significant digits, so
                    // 3.3F arrives as 3.3 rather than its longer binary approximation.
                    this.etco2LowRedUpDown.Value = (Decimal) this.wvsmEtco2LowRed;
                    this.etco2LowYellowUpDown.Value = (Decimal) this.wvsmEtco2LowYellow;
                    this.etco2HighYellowUpDown.Value = (Decimal) this.wvsmEtco2HighYellow;
                    this.etco2HighRedUpDown.Value = (Decimal) this.wvsmEtco2HighRed;

                    //fico2
                    this.wvsmFico2Yellow = 0.7F;
                    this.wvsmFico2Red = 0.9F;

                    // The fico2 defaults 0.7/0.9 give yellow 0..0.8 and red 0.8..25.4.
                    UIHelper.UpdateNumericUpDownMinMax(this.fico2YellowUpDown, 0, (Decimal) (this.wvsmFico2Red - 0.1F));
                    UIHelper.UpdateNumericUpDownMinMax(this.fico2RedUpDown, (Decimal) (this.wvsmFico2Yellow + 0.1F), 25.4M);

                    this.fico2YellowUpDown.Value = (Decimal) this.wvsmFico2Yellow;
                    this.fico2RedUpDown.Value = (Decimal) this.wvsmFico2Red;

                    //resp
                    this.respLowRed = 3;
                    this.respLowYellow = 5;
                    this.respHighYellow = 18;
                    this.respHighRed = 25;

                    // Resp defaults 3/5/18/25 give ranges 0..4, 4..17, 6..24 and 19..254.
                    UIHelper.UpdateNumericUpDownMinMax(this.respLowRedUpDown, 0, (this.respLowYellow - 1));
                    UIHelper.UpdateNumericUpDownMinMax(this.respLowYellowUpDown, (this.respLowRed + 1), (this.respHighYellow - 1));
                    UIHelper.UpdateNumericUpDownMinMax(this.respHighYellowUpDown, (this.respLowYellow + 1), (this.respHighRed) - 1);
                    UIHelper.UpdateNumericUpDownMinMax(this.respHighRedUpDown, (this.respHighYellow + 1), 254);

                    this.respLowRedUpDown.Value = this.respLowRed;
                    this.respLowYellowUpDown.Value = this.respLowYellow;
                    this.respHighYellowUpDown.Value = this.respHighYellow;
                    this.respHighRedUpDown.Value = this.respHighRed;

                    
                    // Called once here because the handlers skipped it while stopUpDownUpdates was
                    // set. Unlike the handlers, this call does not check isEtco2Alarms.
                    UpdateWvsmMmhgKpaLabels();

                    break;

                // Other device types change no field or control; only the flag is set and cleared.
                default:
                    break;
            }

            // Cleared for every device type, so later user edits reach the helpers and label
            // refresh normally again.
            this.stopUpDownUpdates = false;
        }

        // ====================
        // exitButton_Click
        // ===================
        internal void exitButton_Click(Object sender, EventArgs e) {
            // Closes without reading the controls or sending any command to the device.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        // ======================
        // state setup methods
        // ======================

        // assignLimitSections

        // main switch to toggle sections to be visible and set the title texts
        internal void assignLimitSections() {

            // Only deviceType 0 changes the layout; other types keep the designer's titles, labels
            // and row heights.
            switch(this.deviceType) {
                case 0:
                    this.titleLabel.Text = "VALMETRA - WVSM Device Alarm Settings";
                    this.dialogTitleLabel.Text = "These are unique to the current WVSM. These modify settings on the WVSM.";

                    // With a Minicap, the CO2 unit titles and the mmHg/kPa value labels filled by
                    // UpdateWvsmMmhgKpaLabels are shown.
                    if(this.currentWvsmDevice.miniCapSupported) {
                        this.titleLabel.Text = "VALMETRA - WVSM Device Alarm Settings";
                        this.dialogTitleLabel.Text = "These are unique to the current WVSM and connected Minicap. These modify settings on the WVSM.";

                        this.etco2mmHgLowRedTitle.Visible = true;
                        this.etco2mmHgLowYellowTitle.Visible = true;
                        this.etco2mmHgHighYellowTitle.Visible = true;
                        this.etco2mmHgHighRedTitle.Visible = true;

                        this.etco2kPaLowRedTitle.Visible = true;
                        this.etco2kPaLowYellowTitle.Visible = true;
                        this.etco2kPaHighYellowTitle.Visible = true;
                        this.etco2kPaHighRedTitle.Visible = true;

                        this.etco2LowRedMmhgLabel.Visible = true;
                        this.etco2LowRedKpaLabel.Visible = true;

                        this.etco2LowYellowMmhgLabel.Visible = true;
                        this.etco2LowYellowKpaLabel.Visible = true;

                        this.etco2HighYellowMmhgLabel.Visible = true;
                        this.etco2HighYellowKpaLabel.Visible = true;

                        this.etco2HighRedMmhgLabel.Visible = true;
                        this.etco2HighRedKpaLabel.Visible = true;

                        this.fico2mmHgRedTitle.Visible = true;
                        this.fico2kPaRedTitle.Visible = true;

                        this.fico2mmHgYellowTitle.Visible = true;
                        this.fico2kPaYellowTitle.Visible = true;

                        this.fico2RedMmhgLabel.Visible = true;
                        this.fico2YellowMmhgLabel.Visible = true;

                        this.fico2RedKpaLabel.Visible = true;
                        this.fico2YellowKpaLabel.Visible = true;

                        // Minicap layout: height 990 with rows 1, 5, 9, 10 and 11 collapsed to
                        // zero height. RowStyles is indexed from zero, so alarmTable needs at
                        // least twelve row styles or this throws.
                        this.alarmTable.Height = 990;
                        this.alarmTable.RowStyles[1].Height = 0;
                        this.alarmTable.RowStyles[5].Height = 0;
                        this.alarmTable.RowStyles[9].Height = 0;
                        this.alarmTable.RowStyles[10].Height = 0;
                        this.alarmTable.RowStyles[11].Height = 0;
                    }
                    else {
                        // Without a Minicap, rows 6, 7 and 8 are collapsed as well and the table
                        // shrinks to 575.
                        this.alarmTable.Height = 575;
                        this.alarmTable.RowStyles[1].Height = 0;
                        this.alarmTable.RowStyles[5].Height = 0;
                        this.alarmTable.RowStyles[6].Height = 0;
                        this.alarmTable.RowStyles[7].Height = 0;
                        this.alarmTable.RowStyles[8].Height = 0;
                        this.alarmTable.RowStyles[9].Height = 0;
                        this.alarmTable.RowStyles[10].Height = 0;
                        this.alarmTable.RowStyles[11].Height = 0;
                    }
                    break;

                default:
                    break;
            }
        }

        // ============
        // SendWvsmAlarmCommand
        // ============
        internal void SendWvsmAlarmCommand(Boolean commandChoice) {
            Byte[] outmsg;
            Byte commandType;

            // true sends the Minicap group: etco2 and fico2 in their times-ten form, plus resp.
            // false sends SpO2, HR/PR and systolic/diastolic BP.
            if(commandChoice) {
                // Each limit is narrowed to a Byte, so every value must stay at 255 or below. In
                // this call the save-as-defaults flag is the last argument.
                this.currentWvsmDevice.CreateMiniCapAlarmsCommand(out outmsg, (Byte) this.wvsmEtco2LowRed, (Byte) this.wvsmEtco2LowYellow,
                        (Byte) this.wvsmEtco2HighYellow, (Byte) this.wvsmEtco2HighRed, (Byte) this.wvsmFico2Yellow, (Byte) this.wvsmFico2Red,
                        (Byte) this.respLowRed, (Byte) this.respLowYellow, (Byte) this.respHighYellow, (Byte) this.respHighRed, this.saveDefaultsCheckBox.Checked);
                // Code 21 goes with the Minicap message and 19 with the other; keep each code with
                // its builder when changing either branch.
                commandType = 21;
            }
            else {
                // Here the save-as-defaults flag comes first and each yellow limit precedes its
                // red one. This argument order differs from the Minicap call.
                this.currentWvsmDevice.CreateAlarmsCommand(out outmsg, 
                        this.saveDefaultsCheckBox.Checked, 
                        (Byte) this.spo2LowYellow, (Byte) this.spo2LowRed,
                        (Byte) this.hrPrLowYellow, (Byte) this.hrPrLowRed, (Byte) this.hrPrHighYellow, (Byte) this.hrPrHighRed,
                        (Byte) this.bpSysLowYellow, (Byte) this.bpSysLowRed, (Byte) this.bpSysHighYellow, (Byte) this.bpSysHighRed,
                        (Byte) this.bpDiaLowYellow, (Byte) this.bpDiaLowRed, (Byte) this.bpDiaHighYellow, (Byte) this.bpDiaHighRed);

                commandType = 19;
            }

            // Both branches assign outmsg through an out parameter, so it is always set before it
            // is sent.
            this.currentWvsmDevice.SendCommand(commandType, outmsg);
        }

        // UpdateWvsmMmhgKpaLabels
        internal void UpdateWvsmMmhgKpaLabels() {
            // If the device's co2Pressure fails IsCo2PressureValid, every unit label shows "---"
            // instead of a converted value.
            if(WvsmDevice.IsCo2PressureValid(this.currentWvsmDevice.co2Pressure)) {
                // Each up down value is scaled by ten and truncated to Int32 to match the stored
                // form; for example, 4.6 becomes 46. It is then converted with the device pressure
                // and shown with one decimal by the F1 format.
                this.etco2LowRedMmhgLabel.Text = String.Format("{0:F1}", WvsmDevice.ConvertCo2TommHgFloat((Int32) (this.etco2LowRedUpDown.Value * 10), this.currentWvsmDevice.co2Pressure));
                this.etco2LowRedKpaLabel.Text = String.Format("{0:F1}", WvsmDevice.ConvertCo2TokPa((Int32) (this.etco2LowRedUpDown.Value * 10), this.currentWvsmDevice.co2Pressure));

                this.etco2LowYellowMmhgLabel.Text = String.Format("{0:F1}", WvsmDevice.ConvertCo2TommHgFloat((Int32) (this.etco2LowYellowUpDown.Value * 10), this.currentWvsmDevice.co2Pressure));
                this.etco2LowYellowKpaLabel.Text = String.Format("{0:F1}", WvsmDevice.ConvertCo2TokPa((Int32) (this.etco2LowYellowUpDown.Value * 10), this.currentWvsmDevice.co2Pressure));

                this.etco2HighYellowMmhgLabel.Text = String.Format("{0:F1}", WvsmDevice.ConvertCo2TommHgFloat((Int32) (this.etco2HighYellowUpDown.Value * 10), this.currentWvsmDevice.co2Pressure));
                this.etco2HighYellowKpaLabel.Text = String.Format("{0:F1}", WvsmDevice.ConvertCo2TokPa((Int32) (this.etco2HighYellowUpDown.Value * 10), this.currentWvsmDevice.co2Pressure));

                this.etco2HighRedMmhgLabel.Text = String.Format("{0:F1}", WvsmDevice.ConvertCo2TommHgFloat((Int32) (this.etco2HighRedUpDown.Value * 10), this.currentWvsmDevice.co2Pressure));
                this.etco2HighRedKpaLabel.Text = String.Format("{0:F1}", WvsmDevice.ConvertCo2TokPa((Int32) (this.etco2HighRedUpDown.Value * 10), this.currentWvsmDevice.co2Pressure));

                // The fico2 limits go through the same CO2 conversions and the same pressure as
                // the etco2 ones.
                this.fico2YellowMmhgLabel.Text = String.Format("{0:F1}", WvsmDevice.ConvertCo2TommHgFloat((Int32) (this.fico2YellowUpDown.Value * 10), this.currentWvsmDevice.co2Pressure));
                this.fico2YellowKpaLabel.Text = String.Format("{0:F1}", WvsmDevice.ConvertCo2TokPa((Int32) (this.fico2YellowUpDown.Value * 10), this.currentWvsmDevice.co2Pressure));

                this.fico2RedMmhgLabel.Text = String.Format("{0:F1}", WvsmDevice.ConvertCo2TommHgFloat((Int32) (this.fico2RedUpDown.Value * 10), this.currentWvsmDevice.co2Pressure));
                this.fico2RedKpaLabel.Text = String.Format("{0:F1}", WvsmDevice.ConvertCo2TokPa((Int32) (this.fico2RedUpDown.Value * 10), this.currentWvsmDevice.co2Pressure));
            }
            else {
                this.etco2LowRedMmhgLabel.Text = "---";
                this.etco2LowRedKpaLabel.Text = "---";

                this.etco2LowYellowMmhgLabel.Text = "---";
                this.etco2LowYellowKpaLabel.Text = "---";

                this.etco2HighYellowMmhgLabel.Text = "---";
                this.etco2HighYellowKpaLabel.Text = "---";

                this.etco2HighRedMmhgLabel.Text = "---";
                this.etco2HighRedKpaLabel.Text = "---";

                this.fico2YellowMmhgLabel.Text = "---";
                this.fico2YellowKpaLabel.Text = "---";

                this.fico2RedMmhgLabel.Text = "---";
                this.fico2RedKpaLabel.Text = "---";
            }
        }

        //  Dispose
        protected override void Dispose(Boolean disposing) {
            // components is null when the designer added none, hence the check. disposing is false
            // on a finalizer call, and then managed objects are left alone.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            // Always passed on so the Form base class releases its own resources.
            base.Dispose(disposing);
        }
    }
}
