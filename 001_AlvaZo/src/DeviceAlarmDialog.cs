using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AlvaZo.Properties;

namespace AlvaZo
{
    internal partial class DeviceAlarmDialog : Form
    {
        //Content blocks that are different depending upon the type of device being configured
        internal WvsmDevice currentWvsmDevice = null;

        //Fields used for caching existing alarm limits
        //Spo2
        internal uint spo2LowRed,
            spo2LowYellow;
        //PR/HR
        internal uint hrPrLowRed,
            hrPrLowYellow,
            hrPrHighYellow,
            hrPrHighRed;
        //Low and High BP
        internal uint bpSysLowRed,
            bpSysLowYellow,
            bpSysHighYellow,
            bpSysHighRed,
            bpDiaLowRed,
            bpDiaLowYellow,
            bpDiaHighYellow,
            bpDiaHighRed;
        //RR
        internal uint respLowRed,
            respLowYellow,
            respHighYellow,
            respHighRed;
        //EtCO2
        internal uint etco2LowRed,
            etco2LowYellow,
            etco2HighYellow,
            etco2HighRed;
        //FiCO2
        internal uint fico2HighRed,
            fico2HighYellow;
        //TEMP
        internal uint tempLowRed,
            tempLowYellow,
            tempHighYellow,
            tempHighRed;
        //PI
        internal uint piLowRed,
            piLowYellow;
        //PVI
        internal uint pviLowRed,
            pviLowYellow,
            pviHighYellow,
            pviHighRed;
        //FiO2
        internal uint fio2LowRed,
            fio2LowYellow,
            fio2HighYellow,
            fio2HighRed;

        private float wvsmEtco2LowRed;
        private float wvsmEtco2LowYellow;
        private float wvsmEtco2HighYellow;
        private float wvsmEtco2HighRed;
        private float wvsmFico2Yellow;
        private float wvsmFico2Red;

        private byte deviceType;

        //Dialog controls
        private Panel warningPanel;
        private PictureBox pictureBox1;
        private Label dialogTitleLabel;
        private Label titleLabel;
        private Panel wvsm2AlarmPanel;
        private Button exitButton;
        private Button defaultsButton;
        private CheckBox saveDefaultsCheckBox;
        private Button saveButton;
        private Panel patientTypePanel;
        private ComboBox patTypeComboBox;
        private Label patientTypeTitleLabel;
        private Panel respPanel;
        protected internal NumericUpDown respHighRedUpDown;
        private Label respTitleLabel;
        protected internal NumericUpDown respHighYellowUpDown;
        private Panel panel9;
        protected internal NumericUpDown respLowYellowUpDown;
        private Panel panel58;
        protected internal NumericUpDown respLowRedUpDown;
        private Panel panel59;
        private Panel panel60;
        private Panel panel61;
        private Panel fio2Panel;
        protected internal NumericUpDown fio2HighRedUpDown;
        private Label fio2TitleLabel;
        protected internal NumericUpDown fio2HighYellowUpDown;
        private Panel panel53;
        protected internal NumericUpDown fio2LowYellowUpDown;
        private Panel panel54;
        protected internal NumericUpDown fio2LowRedUpDown;
        private Panel panel55;
        private Panel panel56;
        private Panel panel57;
        private Panel pviPanel;
        protected internal NumericUpDown pviHighRedUpDown;
        private Label pviTitleLabel;
        protected internal NumericUpDown pviHighYellowUpDown;
        private Panel panel47;
        protected internal NumericUpDown pviLowYellowUpDown;
        private Panel panel48;
        protected internal NumericUpDown pviLowRedUpDown;
        private Panel panel49;
        private Panel panel50;
        private Panel panel51;
        private Panel piPanel;
        protected internal NumericUpDown piYellowUpDown;
        protected internal NumericUpDown piRedUpDown;
        private Panel panel41;
        private Panel panel42;
        private Panel panel43;
        private Label piTitleLabel;
        private Panel fico2Panel;
        protected internal Label fico2RedKpaLabel;
        protected internal Label fico2RedMmhgLabel;
        private Label fico2kPaRedTitle;
        private Label fico2mmHgRedTitle;
        protected internal Label fico2YellowKpaLabel;
        protected internal Label fico2YellowMmhgLabel;
        private Label fico2kPaYellowTitle;
        private Label fico2mmHgYellowTitle;
        protected internal NumericUpDown fico2RedUpDown;
        protected internal NumericUpDown fico2YellowUpDown;
        private Panel panel17;
        private Panel panel18;
        private Panel panel19;
        private Label fico2TitleLabel;
        private Panel etco2Panel;
        protected internal Label etco2HighRedKpaLabel;
        protected internal Label etco2HighRedMmhgLabel;
        protected internal Label etco2HighYellowKpaLabel;
        protected internal Label etco2LowYellowKpaLabel;
        protected internal Label etco2HighYellowMmhgLabel;
        protected internal Label etco2LowYellowMmhgLabel;
        protected internal Label etco2LowRedKpaLabel;
        private Label etco2kPaHighRedTitle;
        protected internal Label etco2LowRedMmhgLabel;
        private Label etco2mmHgHighRedTitle;
        private Label etco2kPaHighYellowTitle;
        private Label etco2mmHgHighYellowTitle;
        private Label etco2kPaLowYellowTitle;
        private Label etco2mmHgLowYellowTitle;
        private Label etco2kPaLowRedTitle;
        private Label etco2mmHgLowRedTitle;
        protected internal NumericUpDown etco2HighRedUpDown;
        protected internal NumericUpDown etco2HighYellowUpDown;
        protected internal NumericUpDown etco2LowYellowUpDown;
        protected internal NumericUpDown etco2LowRedUpDown;
        private Panel panel11;
        private Panel panel12;
        private Panel panel13;
        private Panel panel14;
        private Panel panel15;
        private Label etco2TitleLabel;
        private Panel tempCh1Panel;
        protected internal NumericUpDown tempHighRedUpDown;
        protected internal NumericUpDown tempHighYellowUpDown;
        private Panel panel1;
        protected internal NumericUpDown tempLowYellowUpDown;
        private Panel panel2;
        protected internal NumericUpDown tempLowRedUpDown;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Label tempTitleLabel;
        private Panel nibpPanel;
        protected internal NumericUpDown bpSysHighRedUpDown;
        protected internal NumericUpDown bpDiaHighRedUpDown;
        protected internal NumericUpDown bpSysHighYellowUpDown;
        protected internal NumericUpDown bpDiaHighYellowUpDown;
        protected internal NumericUpDown bpSysLowYellowUpDown;
        protected internal NumericUpDown bpDiaLowYellowUpDown;
        protected internal NumericUpDown bpSysLowRedUpDown;
        protected internal NumericUpDown bpDiaLowRedUpDown;
        private Panel panel26;
        private Panel panel27;
        private Panel panel21;
        private Panel panel28;
        private Panel panel22;
        private Panel panel29;
        private Panel panel23;
        private Panel panel30;
        private Panel panel24;
        private Panel panel25;
        private Label bpAlarmsTitleLabel;
        private Label bpDiaTitleLabel;
        private Label bpSysTitleLabel;
        private Panel hrPrPanel;
        protected internal NumericUpDown hrPrHighRedUpDown;
        private Label hrprAlarmsTitleLabel;
        protected internal NumericUpDown hrPrHighYellowUpDown;
        private Panel panel34;
        protected internal NumericUpDown hrPrLowYellowUpDown;
        private Panel panel35;
        protected internal NumericUpDown hrPrLowRedUpDown;
        private Panel panel33;
        private Panel panel31;
        private Panel panel32;
        private Panel spo2Panel;
        protected internal NumericUpDown spo2YellowUpDown;
        protected internal NumericUpDown spo2RedUpDown;
        private Panel panel36;
        private Panel panel37;
        private Panel panel38;
        private Label spo2AlarmsTitleLabel;
        private TableLayoutPanel wvsmTabsLayout;
        protected internal Label miniCapTab;
        protected internal Label wvsmTab;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        protected internal TableLayoutPanel alarmTable;

        private bool isEtco2Alarms = false;

        //Make this true until all of the alarm limit values have been don come from the saved config values
        private bool stopUpDownUpdates = true;

        private IContainer components = null;

        internal DeviceAlarmDialog(Device deviceIn)
        {
            InitializeComponent();

            //Cache the deviceType so that it doesn't need to be called or when being saved
            this.deviceType = deviceIn.deviceType;
            switch (deviceIn.deviceType)
            { 
                case Device.DEVICE_TYPE_WVSM:
                    currentWvsmDevice = (WvsmDevice)deviceIn;
                    break;
                case Device.DEVICE_TYPE_WVSM2:
                    break;
            }
        }

        internal void DeviceAlarmDialog_Load(object sender, EventArgs e)
        {
            //Load the sections of the UI
            assignLimitSections();
            patientTypePanel.Select();

            switch (deviceType)
            {
                case Device.DEVICE_TYPE_WVSM:
                    #region Cache Spo2 parameter limits for assigning to the UpDown limit value
                    this.spo2LowYellow = currentWvsmDevice.spo2LowYellow;
                    this.spo2LowRed = currentWvsmDevice.spo2LowRed;
                    //Incase the saved value wasn't correctly synched
                    if (!(this.spo2LowRed < this.spo2LowYellow))
                        this.spo2LowYellow = this.spo2LowRed + 1;

                    //Set the minimum and maximum values for each content block in WVSM2's variant
                    UIHelper.UpdateNumericUpDownMinMax(this.spo2YellowUpDown, this.spo2LowRed + 1, 99);
                    UIHelper.UpdateNumericUpDownMinMax(this.spo2RedUpDown, 0, this.spo2LowYellow - 1);

                    UIHelper.UpdateNumericUpDownValue(this.spo2YellowUpDown, this.spo2LowYellow);
                    UIHelper.UpdateNumericUpDownValue(this.spo2RedUpDown, this.spo2LowRed);
                    #endregion

                    #region Cache PR/HR parameter limits for assigning to the UpDown limit value
                    this.hrPrLowRed = currentWvsmDevice.hrLowRed;
                    this.hrPrLowYellow = currentWvsmDevice.hrLowYellow;
                    this.hrPrHighYellow = currentWvsmDevice.hrHighYellow;
                    this.hrPrHighRed = currentWvsmDevice.hrHighRed;

                    //Incase the saved value wasn't correctly synched
                    if (!(this.hrPrLowRed < this.hrPrLowYellow))
                        this.hrPrLowYellow = this.hrPrLowRed + 1;

                    if (!(this.hrPrLowYellow < this.hrPrHighYellow))
                        this.hrPrHighYellow = this.hrPrLowYellow + 1;

                    if (!(this.hrPrHighYellow < this.hrPrHighRed))
                        this.hrPrHighRed = this.hrPrHighYellow + 1;

                    //Set the minimum and maximum values for each content block in WVSM2's variant
                    UIHelper.UpdateNumericUpDownMinMax(this.hrPrLowRedUpDown, 0, this.hrPrLowYellow - 1);
                    UIHelper.UpdateNumericUpDownMinMax(this.hrPrLowYellowUpDown, this.hrPrLowRed + 1, this.hrPrHighYellow - 1);
                    UIHelper.UpdateNumericUpDownMinMax(this.hrPrHighYellowUpDown, this.hrPrLowYellow + 1, this.hrPrHighRed - 1);
                    UIHelper.UpdateNumericUpDownMinMax(this.hrPrHighRedUpDown, this.hrPrHighYellow + 1, 254);

                    UIHelper.UpdateNumericUpDownValue(this.hrPrLowRedUpDown, this.hrPrLowRed);
                    UIHelper.UpdateNumericUpDownValue(this.hrPrLowYellowUpDown, this.hrPrLowYellow);
                    UIHelper.UpdateNumericUpDownValue(this.hrPrHighYellowUpDown, this.hrPrHighYellow);
                    UIHelper.UpdateNumericUpDownValue(this.hrPrHighRedUpDown, this.hrPrHighRed);
                    #endregion

                    #region Cache BP Sys parameter limits for assigning to the UpDown limit value
                    this.bpSysLowRed = currentWvsmDevice.bpSysLowRed;
                    this.bpSysLowYellow = currentWvsmDevice.bpSysLowYellow;
                    this.bpSysHighYellow = currentWvsmDevice.bpSysHighYellow;
                    this.bpSysHighRed = currentWvsmDevice.bpSysHighRed;

                    //Incase the saved value wasn't correctly synched
                    if (!(this.bpSysLowRed < this.bpSysLowYellow))
                        this.bpSysLowYellow = this.bpSysLowRed + 1;

                    if (!(this.bpSysLowYellow < this.bpSysHighYellow))
                        this.bpSysHighYellow = this.bpSysLowYellow + 1;

                    if (!(this.bpSysHighYellow < this.bpSysHighRed))
                        this.bpSysHighRed = this.bpSysHighYellow + 1;

                    //Set the minimum and maximum values for each content block in WVSM2's variant
                    UIHelper.UpdateNumericUpDownMinMax(this.bpSysLowRedUpDown, 0, this.bpSysLowYellow - 1);
                    UIHelper.UpdateNumericUpDownMinMax(this.bpSysLowYellowUpDown, this.bpSysLowRed + 1, this.bpSysHighYellow - 1);
                    UIHelper.UpdateNumericUpDownMinMax(bpSysHighYellowUpDown, this.bpSysLowYellow + 1, this.bpSysHighRed - 1);
                    UIHelper.UpdateNumericUpDownMinMax(this.bpSysHighRedUpDown, this.bpSysHighYellow + 1, 254);

                    UIHelper.UpdateNumericUpDownValue(this.bpSysLowRedUpDown, this.bpSysLowRed);
                    UIHelper.UpdateNumericUpDownValue(this.bpSysLowYellowUpDown, this.bpSysLowYellow);
                    UIHelper.UpdateNumericUpDownValue(this.bpSysHighYellowUpDown, this.bpSysHighYellow);
                    UIHelper.UpdateNumericUpDownValue(this.bpSysHighRedUpDown, this.bpSysHighRed);
                    #endregion

                    #region Cache BP Dia parameter limits for assigning to the UpDown limit value
                    this.bpDiaLowRed = currentWvsmDevice.bpDiaLowRed;
                    this.bpDiaLowYellow = currentWvsmDevice.bpDiaLowYellow;
                    this.bpDiaHighYellow = currentWvsmDevice.bpDiaHighYellow;
                    this.bpDiaHighRed = currentWvsmDevice.bpDiaHighRed;

                    //Incase the saved value wasn't correctly synched
                    if (!(this.bpDiaLowRed < this.bpDiaLowYellow))
                        this.bpDiaLowYellow = this.bpDiaLowRed + 1;

                    if (!(this.bpDiaLowYellow < this.bpDiaHighYellow))
                        this.bpDiaHighYellow = this.bpDiaLowYellow + 1;

                    if (!(this.bpDiaHighYellow < this.bpDiaHighRed))
                        this.bpDiaHighRed = this.bpDiaHighYellow + 1;

                    //Set the minimum and maximum values for each content block in WVSM2's variant
                    UIHelper.UpdateNumericUpDownMinMax(this.bpDiaLowRedUpDown, 0, this.bpDiaLowYellow - 1);
                    UIHelper.UpdateNumericUpDownMinMax(this.bpDiaLowYellowUpDown, this.bpDiaLowRed + 1, this.bpDiaHighYellow - 1);
                    UIHelper.UpdateNumericUpDownMinMax(bpDiaHighYellowUpDown, this.bpDiaLowYellow + 1, this.bpDiaHighRed - 1);
                    UIHelper.UpdateNumericUpDownMinMax(this.bpDiaHighRedUpDown, this.bpDiaHighYellow + 1, 254);

                    UIHelper.UpdateNumericUpDownValue(this.bpDiaLowRedUpDown, this.bpDiaLowRed);
                    UIHelper.UpdateNumericUpDownValue(this.bpDiaLowYellowUpDown, this.bpDiaLowYellow);
                    UIHelper.UpdateNumericUpDownValue(this.bpDiaHighYellowUpDown, this.bpDiaHighYellow);
                    UIHelper.UpdateNumericUpDownValue(this.bpDiaHighRedUpDown, this.bpDiaHighRed);
                    #endregion

                    if (currentWvsmDevice.miniCapSupported)
                    {
                        //Stop any invalid value changes until we are done with inital value assignments
                        this.stopUpDownUpdates = true; 
                        #region Cache EtCO2 parameter limits for assigning to the UpDown limit value
                        /*
                         * EtCO2 and FeCO2 values are sent from the device in the range 0 - 200 where each integer unit
                         * represents 0.5mmHg (0.0665...kPa) of the minicap reported to by WVSM.
                         * We need to convert those values to a percent (0 - 26.x) and display that to the user so
                         * we need to update the device properties with the percent form of those values.
                         */
                        this.wvsmEtco2LowRed = WvsmDevice.ConvertCo2ToPercent(currentWvsmDevice.etco2LowRed);
                        this.wvsmEtco2LowYellow = WvsmDevice.ConvertCo2ToPercent(currentWvsmDevice.etco2LowYellow);
                        this.wvsmEtco2HighYellow = WvsmDevice.ConvertCo2ToPercent(currentWvsmDevice.etco2HighYellow);
                        this.wvsmEtco2HighRed = WvsmDevice.ConvertCo2ToPercent(currentWvsmDevice.etco2HighRed);

                        //Incase the saved value wasn't correctly synched
                        if (!(this.wvsmEtco2LowRed < this.wvsmEtco2LowYellow))
                            this.wvsmEtco2LowYellow = this.wvsmEtco2LowRed + 0.1F;

                        if (!(this.wvsmEtco2LowYellow < this.wvsmEtco2HighYellow))
                            this.wvsmEtco2HighYellow = this.wvsmEtco2LowYellow + 0.1F;

                        if (!(this.wvsmEtco2HighYellow < this.wvsmEtco2HighRed))
                            this.wvsmEtco2HighRed = this.wvsmEtco2HighYellow + 0.1F;

                        //Set the minimum and maximum values for each content block in WVSM2's variant
                        UIHelper.UpdateNumericUpDownMinMax(this.etco2LowRedUpDown, 0, (decimal)(this.wvsmEtco2LowYellow - 0.1F));
                        UIHelper.UpdateNumericUpDownMinMax(this.etco2LowYellowUpDown, (decimal)(this.wvsmEtco2LowRed + 0.1F), (decimal)(this.wvsmEtco2HighYellow - 0.1F));
                        UIHelper.UpdateNumericUpDownMinMax(this.etco2HighYellowUpDown, (decimal)(this.wvsmEtco2LowYellow + 0.1F), (decimal)(this.wvsmEtco2HighRed - 0.1F));
                        UIHelper.UpdateNumericUpDownMinMax(this.etco2HighRedUpDown, (decimal)(this.wvsmEtco2HighYellow + 0.1F), 25.4M);

                        UIHelper.UpdateNumericUpDownValue(this.etco2LowRedUpDown, (decimal)this.wvsmEtco2LowRed);
                        UIHelper.UpdateNumericUpDownValue(this.etco2LowYellowUpDown, (decimal)this.wvsmEtco2LowYellow);
                        UIHelper.UpdateNumericUpDownValue(this.etco2HighYellowUpDown, (decimal)this.wvsmEtco2HighYellow);
                        UIHelper.UpdateNumericUpDownValue(this.etco2HighRedUpDown, (decimal)this.wvsmEtco2HighRed);
                        #endregion

                        #region Cache FiCO2 parameter limits for assigning to the UpDown limit value
                        /*
                         * EtCO2 and FeCO2 values are sent from the device in the range 0 - 200 where each integer unit
                         * represents 0.5mmHg (0.0665...kPa) of the minicap reported to by WVSM.
                         * We need to convert those values to a percent (0 - 26.x) and display that to the user so
                         * we need to update the device properties with the percent form of those values.
                         */
                        this.wvsmFico2Yellow = WvsmDevice.ConvertCo2ToPercent(currentWvsmDevice.fico2Yellow);
                        this.wvsmFico2Red = WvsmDevice.ConvertCo2ToPercent(currentWvsmDevice.fico2Red);

                        //Incase the saved value wasn't correctly synched
                        if (!(this.wvsmFico2Yellow < this.wvsmFico2Red))
                            this.wvsmFico2Red = this.wvsmFico2Yellow + 0.1F;

                        //Set the minimum and maximum values for each content block in WVSM2's variant
                        UIHelper.UpdateNumericUpDownMinMax(this.fico2YellowUpDown, 0, (decimal)(this.wvsmFico2Red - 0.1F));
                        UIHelper.UpdateNumericUpDownMinMax(this.fico2RedUpDown, (decimal)(this.wvsmFico2Yellow + 0.1F), 25.4M);

                        UIHelper.UpdateNumericUpDownValue(this.fico2YellowUpDown, (decimal)this.wvsmFico2Yellow);
                        UIHelper.UpdateNumericUpDownValue(this.fico2RedUpDown, (decimal)this.wvsmFico2Red);
                        #endregion

                        #region Cache RESP parameter limits for assigning to the UpDown limit value
                        this.respLowRed = currentWvsmDevice.respLowRed;
                        this.respLowYellow = currentWvsmDevice.respLowYellow;
                        this.respHighYellow = currentWvsmDevice.respHighYellow;
                        this.respHighRed = currentWvsmDevice.respHighRed;

                        //Incase the saved value wasn't correctly synched
                        if (!(this.respLowRed < this.respLowYellow))
                            this.respLowYellow = this.respLowRed + 1;

                        if (!(this.respLowYellow < this.respHighYellow))
                            this.respHighYellow = this.respLowYellow + 1;

                        if (!(this.respHighYellow < this.respHighRed))
                            this.respHighRed = this.respHighYellow + 1;

                        //Set the minimum and maximum values for each content block in WVSM2's variant
                        UIHelper.UpdateNumericUpDownMinMax(this.respLowRedUpDown, 0, this.respLowYellow - 1);
                        UIHelper.UpdateNumericUpDownMinMax(this.respLowYellowUpDown, this.respLowRed + 1, this.respHighYellow - 1);
                        UIHelper.UpdateNumericUpDownMinMax(this.respHighYellowUpDown, this.respLowYellow + 1, this.respHighRed - 1);
                        UIHelper.UpdateNumericUpDownMinMax(this.respHighRedUpDown, this.respHighYellow + 1, 254);

                        UIHelper.UpdateNumericUpDownValue(this.respLowRedUpDown, this.respLowRed);
                        UIHelper.UpdateNumericUpDownValue(this.respLowYellowUpDown, this.respLowYellow);
                        UIHelper.UpdateNumericUpDownValue(this.respHighYellowUpDown, this.respHighYellow);
                        UIHelper.UpdateNumericUpDownValue(this.respHighRedUpDown, this.respHighRed);
                        #endregion
                        //Update the labels for mmHg and kPa
                        UpdateWvsmMmhgKpaLabels();
                    }
                    UpdateUIForMiniCap();
                    break;
                case Device.DEVICE_TYPE_WVSM2:
                    break;
                default:
                    break;
            }

            //Return this to false since it has been used to trigger whether we should or shoulde not capture changes in up/down box controls
            this.stopUpDownUpdates = false;
        } //DeviceAlarmDialog_Load

        #region Form Interation Handlers
        internal void dialogTitleHandler(object sender, MouseEventArgs e)
        {
            UIHelper.DialogTitleMouseDown(e, this.Handle);
        }
        #region Source Tab Label Handlers for Sections that support more that on UI element tabs
        internal void UpdateUIForMiniCap()
        {
            if (currentWvsmDevice.miniCapSupported)
            {
                //Always show the Non MC tab until the Alarms for it have been received since everything on that panel will be default
                if (currentWvsmDevice.alarmsReceived)
                {
                    UIHelper.UpdateTabLabels(this.wvsmTab, true);
                    UIHelper.UpdateTabLabels(this.miniCapTab, false);
                    //Force the alarm table into non MC set of limits first
                    this.wvsmTab_Click(new object(), new EventArgs());
                }
                else
                {
                    this.wvsmTab.Visible = false;
                    this.wvsmTab.Enabled = false;
                }
                //Only show the Mini Cap tab when the Alarms for minicap are received
                if (currentWvsmDevice.miniCapAlarmsReceived)
                {
                    this.miniCapTab.Visible = true;
                    this.miniCapTab.Enabled = true;
                    if (!currentWvsmDevice.alarmsReceived)
                    {
                        UIHelper.UpdateTabLabels(this.wvsmTab, false);
                        UIHelper.UpdateTabLabels(this.miniCapTab, true);
                        this.miniCapTab_Click(new object(), new EventArgs());
                    }
                }
            }
            else
            {
                UIHelper.UpdateTabLabels(this.wvsmTab, true);
                UIHelper.UpdateTabLabels(this.miniCapTab, false);
                //Force the alarm table into non MC set of limits since minicap was not detected
                this.wvsmTab_Click(new object(), new EventArgs());
            }
        }

        #region SPO2
        internal void spo2YellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.spo2LowYellow, ref this.spo2YellowUpDown,
                ref this.spo2RedUpDown);
        }

        /// <summary>
        /// Handles updating the respective alarm value as the up/down is adjusted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void spo2RedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.spo2LowRed, ref this.spo2RedUpDown,
                ref this.spo2YellowUpDown);
        }
        #endregion
        #region WVSM/CO2
        internal void wvsmTab_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(this.wvsmTab, true);
            UIHelper.UpdateTabLabels(this.miniCapTab, false);
            if (deviceType == Device.DEVICE_TYPE_WVSM)
            {
                //Set that we are dealing with values in regular mode
                this.isEtco2Alarms = false;

                //Remove the etCO2 limit content so that the WVSM/FeCO2 content can be shown
                this.alarmTable.Height = 575;
                this.alarmTable.RowStyles[2].Height = 145F;
                this.alarmTable.RowStyles[3].Height = 145F;
                this.alarmTable.RowStyles[4].Height = 265F;

                this.alarmTable.RowStyles[6].Height = 0F;
                this.alarmTable.RowStyles[7].Height = 0F;
                this.alarmTable.RowStyles[8].Height = 0F;
            }
        }

        /// <summary>
        /// Handles updating the alarm limits panel depending upon the source we're configuring; etCO2 or WVSM/Fe CO2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void miniCapTab_Click(object sender, EventArgs e)
        {
            UIHelper.UpdateTabLabels(this.wvsmTab, false);
            UIHelper.UpdateTabLabels(this.miniCapTab, true);
            if (deviceType == Device.DEVICE_TYPE_WVSM)
            {
            //Set that we are dealing with values in EtCO2 mode
            this.isEtco2Alarms = true;

            //Remove the WVSM content so that the etCO2 limit content can be shown
            this.alarmTable.Height = 455;
            this.alarmTable.RowStyles[2].Height = 0F;
            this.alarmTable.RowStyles[3].Height = 0F;
            this.alarmTable.RowStyles[4].Height = 0F;

            this.alarmTable.RowStyles[6].Height = 145F;
            this.alarmTable.RowStyles[7].Height = 145F;
            this.alarmTable.RowStyles[8].Height = 145F;
            }
        }
        #endregion
        #region PR/HR
        /// <summary>
        /// Update the PR/HR yellow limits as the min/max range gets changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void hrPrLowRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.hrPrLowRed, ref this.hrPrLowRedUpDown,
                ref this.hrPrLowYellowUpDown);
        }

        /// <summary>
        /// Update the PR/HR yellow limits as the min/max range gets changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void hrPrLowYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.hrPrLowYellow, ref this.hrPrLowYellowUpDown,
                ref this.hrPrLowRedUpDown, ref this.hrPrHighYellowUpDown);
        }

        /// <summary>
        /// Update the PR/HR low yellow limits as the min/max range gets changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void hrPrHighYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.hrPrHighYellow, ref this.hrPrHighYellowUpDown,
                ref this.hrPrLowYellowUpDown, ref this.hrPrHighRedUpDown);
        }

        internal void hrPrHighRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.hrPrHighRed, ref this.hrPrHighRedUpDown,
                ref this.hrPrHighYellowUpDown);
        }
        #endregion
        #region BPs
        /// <summary>
        /// Update the BP low yellow limits as the min/max range gets changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void bpSysLowRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.bpSysLowRed, ref this.bpSysLowRedUpDown,
                ref this.bpSysLowYellowUpDown);
        }

        /// <summary>
        /// Update the BP low yellow limits as the min/max range gets changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void bpSysLowYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.bpSysLowYellow, ref this.bpSysLowYellowUpDown,
                ref this.bpSysLowRedUpDown, ref this.bpSysHighYellowUpDown);
        }

        /// <summary>
        /// Update the BP high yellow limits as the min/max range gets changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void bpSysHighYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.bpSysHighYellow, ref this.bpSysHighYellowUpDown,
                ref this.bpSysLowYellowUpDown, ref this.bpSysHighRedUpDown);
        }

        internal void bpSysHighRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.bpSysHighRed, ref this.bpSysHighRedUpDown,
                ref this.bpSysHighYellowUpDown);
        }

        internal void bpDiaLowRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.bpDiaLowRed, ref this.bpDiaLowRedUpDown,
                ref this.bpDiaLowYellowUpDown);
        }

        /// <summary>
        /// Update the BP low yellow limits as the min/max range gets changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void bpDiaLowYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.bpDiaLowYellow, ref this.bpDiaLowYellowUpDown,
                ref this.bpDiaLowRedUpDown, ref this.bpDiaHighYellowUpDown);
        }

        /// <summary>
        /// Update the BP high yellow limits as the min/max range gets changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void bpDiaHighYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.bpDiaHighYellow, ref this.bpDiaHighYellowUpDown,
                ref this.bpDiaLowYellowUpDown, ref this.bpDiaHighRedUpDown);
        }

        internal void bpDiaHighRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.bpDiaHighRed, ref this.bpDiaHighRedUpDown,
                ref this.bpDiaHighYellowUpDown);
        }
        #endregion
        #region Temp
        internal void tempLowRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueLowest(this.stopUpDownUpdates, ref this.tempLowRed, ref this.tempLowRedUpDown,
                ref this.tempLowYellowUpDown);
        }

        internal void tempLowYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.tempLowYellow, ref this.tempLowYellowUpDown,
                ref this.tempLowRedUpDown, ref this.tempHighYellowUpDown);
        }

        internal void tempHighYellowUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValue(this.stopUpDownUpdates, ref this.tempHighYellow, ref this.tempHighYellowUpDown,
                ref this.tempLowYellowUpDown, ref this.tempHighRedUpDown);
        }

        internal void tempHighRedUpDown_ValueChanged(object sender, EventArgs e)
        {
            UIHelper.UpdateAlarmValueHighest(this.stopUpDownUpdates, ref this.tempHighRed, ref this.tempHighRedUpDown,
                ref this.tempHighYellowUpDown);
        }
        #endregion
        #endregion
        #endregion
    } //DeviceAlarmDialog class
} //Namespace
