/*
 * Models one vital-signs monitor that streams 512-byte packets. UpdateData decodes each live
 * packet into the internal fields, appends its waveforms to ring buffers, stores it in a per-run
 * .dat file at slot DSN × 512, adds a trend point every 30 DSNs and queues it for TCP upload.
 * CreateFromFile, ReadTrendPointsFromFile, GetHistoricalWaveforms, ReadHistoricalDataPoints and
 * the upload methods read that file back by slot. CalculateState and UpdateDeviceListViewItem
 * grade values against the alarm limits. Commands flow outward: a Create...Command method fills a
 * 16-byte body and clears its received flag, and SendCommand checksums, optionally encrypts and
 * sends it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PrideTia.Framing;
using PrideTia.Protobufs;

using Google.Protobuf;

using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Google.Protobuf.Collections;

namespace AlvaZo
{
    /// <summary>
    /// Fields are internal and are written by the packet decoders in this class. Most hold raw
    /// bytes copied straight from fixed packet offsets, so their meaning follows the device format
    /// rather than any unit conversion done here. The device object itself is handed to the panels
    /// built by CreatePanel and CreateMultiViewPanel.
    /// </summary>
    class WvsmDevice : Device
    {
        /// <summary>
        /// Command codes go into byte 1 of the 20-byte packet that SendCommand builds. The same
        /// codes select the received flag in UpdateCommandReceivedStatus and the alert text in
        /// UpdateCommandReceivedStatusOnFault, and UpdateData passes the codes the device echoes
        /// back to ClearCommand.
        /// </summary>
        internal const byte TAKE_BP_MEASUREMENT = 1;
        internal const byte STOP_BP_MEASUREMENT = 2;
        internal const byte FIND_WVSM = 6;
        internal const byte EDIT_CONFIGURATION = 7;
        internal const byte ENTER_MEDICAL_ID = 11;
        internal const byte ADD_GCS = 13;
        internal const byte ADD_RESP = 15;
        internal const byte ADD_TEMP = 16;
        internal const byte ALARM_CONFIGURATION = 19;
        internal const byte FACTORY_DEFAULT = 20;
        internal const byte ALARM_CONFIGURATION_MINICAP = 21;
        internal const byte SET_GAS_COMPENSATION = 22;
        internal const byte START_CO2_ZERO = 23;
        internal const byte SET_CO2_UNITS = 24;
        internal const byte START_CO2_PUMP = 25;
        internal const byte STOP_CO2_PUMP = 26;
        internal const byte LOW_POWER_MODE = 200;

        /// <summary>
        /// Each packet yields 82 ECG points, 82 pleth points and 10 CO2 points. The circle buffers
        /// therefore hold ten packets (82 × 10 = 820, 10 × 10 = 100) and the draw buffers five
        /// (410, 50). GetHistoricalWaveforms doubles the draw sizes for the double-length view.
        /// </summary>
        internal const int ECG_PLETH_CIRCLE_BUFFER_SIZE = 820;
        internal const int ECG_PLETH_DRAW_BUFFER_SIZE = 410;
        internal const int POINTS_PER_SECOND_ECG_PLETH = 82;
        internal const int CO2_CIRCLE_BUFFER_SIZE = 100;
        internal const int CO2_DRAW_BUFFER_SIZE = 50;
        internal const int POINTS_PER_SECOND_CO2 = 10;

        /// <summary>
        /// Bit masks tested against spo2HrStatus (packet byte 0x1D). When SENSOR_DISCONNECTED or
        /// OUT_OF_TRACK is set, the SpO2 and pulse values are shown as dashes and marked invalid in
        /// trends.
        /// </summary>
        internal const byte SENSOR_DISCONNECTED = 64;
        internal const byte ARTIFACT = 32;
        internal const byte OUT_OF_TRACK = 16;
        internal const byte SENSOR_ALARM = 8;
        internal const byte YELLOW_PERFUSION = 6;
        internal const byte RED_PERFUSION = 4;

        //GREEN_PERFUSION/TRACKING/GOOD_PERFUSION
        internal const byte GREEN_PERFUSION = 2;

        //GTX packet versions
        internal const byte PACKET_VERSION_1 = 0;
        /// <summary>
        /// The version byte sits at packet offset 0x2B and is compared with &gt;= throughout.
        /// Version 170 and up carry low-power settings. Version 173 and up take encrypted commands
        /// on DeviceIO.UDP_PORT. Version 174 and up add the Wi-Fi, auto-off and CO2-module flags,
        /// and 176 adds the BLE flag.
        /// </summary>
        internal const byte PACKET_VERSION_2 = 170;
        internal const byte PACKET_VERSION_REPEATER_TRIM = 172;
        internal const byte PACKET_VERSION_3 = 173;
        internal const byte PACKET_VERSION_4 = 174;
        internal const byte PACKET_VERSION_5 = 175;
        internal const byte PACKET_VERSION_6 = 176;
        internal const byte PACKET_VERSION_UNKNOWN = 0xFF;

        //GTX TrendTypes
        internal const byte SPO2_TREND = 0;
        /// <summary>
        /// These codes select a branch in ValidateTrendData and ValidateMinicapTrendData. Passing a
        /// code that a method does not handle leaves the point's isValid unchanged.
        /// </summary>
        internal const byte HRPR_TREND = 1;
        internal const byte BP_TREND = 2;
        internal const byte ETCO2_TREND = 3;
        internal const byte FICO2_TREND = 4;
        internal const byte RESP_TREND = 5;

        /// <summary>
        /// The vendor type comes from packet byte 0x2C and selects how bytes 0x8 to 0xE are
        /// decoded. Any other value leaves the CO2 detail fields at their previous values and makes
        /// ValidateMinicapTrendData accept any status byte.
        /// </summary>
        internal const byte GOLDWEI_CO2 = 1;
        internal const byte MASIMO_CO2 = 2;

        /// <summary>
        /// Values of co2StreamType, taken from bit 5 of co2Data2 for vendor type 2.
        /// </summary>
        internal const byte CO2_MAIN_STREAM = 0;
        internal const byte CO2_SIDE_STREAM = 1;

        /// <summary>
        /// Bit positions of the default flags in packet byte 22. CreateConfigurationCommand packs
        /// its wifiOn, autoShutdown and bleOn arguments at these positions, and UpdateData reads
        /// them back from the same positions. Example: wifiOn 1, autoShutdown 0, bleOn 1 gives 0x80
        /// | 0x20 = 0xA0.
        /// </summary>
        internal const byte WIFI_ON_OFF_DEFAULT_SHIFT = 7;
        internal const byte AUTO_OFF_DEFAULT_SHIFT = 6;
        internal const byte BLE_ON_DEFAULT_SHIFT = 5;

        /// <summary>
        /// Possible values of wifiV2SupportType, the two-bit field at bits 5 and 6 of packet byte
        /// 23.
        /// </summary>
        internal const byte GTX_WIFI_UNKNOWN_SUPPORT_TYPE = 0;
        internal const byte GTX_WIFI_INFRASTRUCTURE_ONLY_SUPPORT = 1;
        internal const byte GTX_WIFI_AD_HOC_SUPPORT = 2;
        internal const byte GTX_WIFI_DIRECT_SUPPORT = 3;

        // Values of co2Units, takingBp, ecgWaveScale, ecgGainControl and ecgBaseline as the device sends them.
        internal enum Co2Units : byte { Torr = 0, Percent = 1, KPa = 2 }
        internal enum BloodPressureState : uint { NotTaking = 0 }
        internal enum WaveScale : byte { Scale1 = 1, Scale2, Scale3, Scale4, Scale5, Scale6, Scale7 }
        internal enum GainControl : byte { LowGain = 0 }
        internal enum EcgBaseline : byte { Baseline1 = 0, Baseline2 = 1 }

		/// <summary>
		/// ExtractWaveforms writes each ring buffer at its W index and wraps that index to zero at
		/// the buffer size. GetHistoricalWaveforms assigns brand-new draw arrays on every call, so
		/// any reference taken earlier still points at the old contents.
		/// </summary>
		internal float[] ecgCircleBuffer;
        internal float[] ecgDrawBuffer;
        internal float[] plethCircleBuffer;
        internal float[] plethDrawBuffer;
        internal float[] co2CircleBuffer;
        internal float[] co2DrawBuffer;

        internal int ecgR;
        internal int ecgW;
        /// <summary>
        /// ecgWaveScale, ecgBaseline and ecgGainControl are the scaling inputs
        /// GetHistoricalWaveforms passes to WvsmUIHelper.ScaleEcgDataPoint. The constructor starts
        /// ecgWaveScale at 1 and ecgBaseline at 0.
        /// </summary>
        internal int ecgWaveScale;
        internal int ecgBaseline;
        internal int ecgAutoScaleSetting;

        internal int plethW;
        internal int plethR;
        internal int co2W;
        internal int co2R;
        /// <summary>
        /// The constructor starts co2WaveScale at CO2_DRAW_BUFFER_SIZE (50). It is the first
        /// argument to UIHelper.ScaleSingleCO2DataPoint.
        /// </summary>
        internal int co2WaveScale;

        internal float ecgCurrentX;
        internal float ecgCurrentY;
        internal float ecgLastX;
        internal float ecgLastY;

        internal float plethCurrentX;
        internal float plethCurrentY;
        internal float plethLastX;
        internal float plethLastY;

        internal float co2CurrentX;
        internal float co2CurrentY;
        internal float co2LastX;
        internal float co2LastY;

        /// <summary>
        /// Eight bytes, zeroed by the constructor. CheckMedicalID fills it from the clock and the
        /// friendly id while it is still all zero, then sends it with ENTER_MEDICAL_ID.
        /// </summary>
        internal byte[] medicalId;

        /// <summary>
        /// One TrendData per vital. UpdateData fills them with one point every 30 DSNs, or
        /// ReadTrendPointsFromFile rebuilds them from the data file. UpdateData changes them only
        /// while holding trendLock.
        /// </summary>
        internal TrendData spo2Trends;
        internal TrendData hrPrTrends;
        internal TrendData bpTrends;
        internal TrendData etco2Trends;
        internal TrendData fico2Trends;
        internal TrendData respTrends;

        /// <summary>
        /// The constructor leaves this null. CreateFromFile assigns an empty list, and
        /// ReadHistoricalDataPoints clears it before refilling, so the list must be assigned before
        /// that method runs.
        /// </summary>
        internal List<WvsmHistoricalDataPoint> historicalPoints;

        /// <summary>
        /// Raw packet bytes copied by UpdateData and UpdateDataFromFile. battery (byte 18) is
        /// passed to UpdateBatteryStatus with thresholds 20, 40, 60 and 80.
        /// </summary>
        internal byte battery = 0;
        internal byte ecgScale = 0;
        internal byte autoBp = 0;
        internal byte alarmMuted = 0;
        internal byte hrSource = 0;
        internal byte pacemakerMode = 0;
        internal byte bpInterval = 0;
        internal byte bpTimeLeft = 0;
        internal byte bpMode = 0;

        /// <summary>
        /// bpSys holds the byte at 0x1E, and every consumer adds bpDia to it to get systolic, so
        /// bpSys 40 with bpDia 80 is shown as 120/80. An SpO2 above 100, a value of 255 in hr,
        /// bpSys or bpDia, or a nonzero bpStatus all mark the reading as absent.
        /// </summary>
        internal byte spo2 = 0;
        internal byte hr = 0;
        internal byte spo2HrStatus = 0;
        internal byte bpSys = 0;
        internal byte bpDia = 0;
        internal byte bpStatus = 0;
        internal byte gcsE = 0;
        internal byte gcsV = 0;
        internal byte gcsM = 0;
        internal byte temperature = 0;

        /// <summary>
        /// Byte 0x1D7. CreateFullDataPacket writes 255 there, and ReadHistoricalDataPoints treats
        /// 255 as no reading.
        /// </summary>
        internal byte manualResp = 0;

        internal byte ecgGainControl = 0;
        internal byte extendedMode = 0;

        /// <summary>
        /// Limits are decoded from packet bytes 497 to 510 unless the CO2 layout marker is present.
        /// CalculateState and UpdateDeviceListViewItem compare low limits with &lt;= and high
        /// limits with &gt;=, so a value equal to a limit already triggers it.
        /// </summary>
        internal byte hrLowYellow = 0;
        internal byte hrLowRed = 0;
        internal byte hrHighYellow = 0;
        internal byte hrHighRed = 0;

        /// <summary>
        /// Systolic limits are compared with bpSys + bpDia, not with bpSys alone.
        /// </summary>
        internal byte bpSysLowYellow = 0;
        internal byte bpSysLowRed = 0;
        internal byte bpSysHighYellow = 0;
        internal byte bpSysHighRed = 0;

        internal byte bpDiaLowYellow = 0;
        internal byte bpDiaLowRed = 0;
        internal byte bpDiaHighYellow = 0;
        internal byte bpDiaHighRed = 0;

        internal byte spo2LowYellow = 0;
        internal byte spo2LowRed = 0;

        /// <summary>
        /// Filled from bytes 498 to 507 only when miniCapSupported is set and byte 497 is 255.
        /// Otherwise they keep their previous values, which start at zero.
        /// </summary>
        internal byte etco2LowRed = 0;
        internal byte etco2LowYellow = 0;
        internal byte etco2HighYellow = 0;
        internal byte etco2HighRed = 0;

        internal byte fico2Yellow = 0;
        internal byte fico2Red = 0;

        internal byte respLowRed = 0;
        internal byte respLowYellow = 0;
        internal byte respHighYellow = 0;
        internal byte respHighRed = 0;

        /// <summary>
        /// The whole of byte 0x21. Its top bit is also decoded separately into tcpHold.
        /// </summary>
        internal byte newBpReading = 0;

        internal byte tcpHold = 0;

        /// <summary>
        /// Bytes 39 to 42, read for packet version 170 and up. UpdateDeviceListViewItem tests bit 0
        /// of lowPowerModeEnabled to set isLpm.
        /// </summary>
        internal byte lowPowerModeEnabled = 0;
        internal byte lowPowerModeOnTime = 0;
        internal byte lowPowerModeOffTime = 0;
        internal byte lowPowerModeOledOnTime = 0;

        internal byte packetVersion = 0;

        /// <summary>
        /// 255 marks a missing CO2 reading, and co2Warning starts at 1. As a result, CalculateState
        /// skips the CO2 limit checks until a packet from a CO2-capable device sets real values.
        /// </summary>
        internal byte resp = 255;
        internal byte etco2 = 255;
        internal byte fico2 = 255;
        internal byte co2Status = 0;
        internal byte co2Warning = 1;
        internal byte co2Units = 0;
        internal byte co2VendorType = 0;

        /// <summary>
        /// Vendor type 2 detail bytes 0xA to 0xD. co2Data1 and co2Data2 also feed co2Warning,
        /// co2Units and the zero flags.
        /// </summary>
        internal byte o2Compensation = 0;
        internal byte n2oCompensation = 0;
        internal byte co2Data1 = 0;
        internal byte co2Data2 = 0;
        internal byte pumpOff = 0;
        internal byte co2ModuleReady = 0;

        //used for GTX2
        internal byte co2StreamType = 0;

        // used for both GTX1 and GTX2
        internal byte canZeroModule = 0;
        /// <summary>
        /// Bit 3 of co2Data2 for vendor type 2. canZeroModule above is the inverse of bit 4 of the
        /// same byte.
        /// </summary>
        internal byte co2ZeroInProgress = 0;

        // used for GTX2
        internal uint co2Pressure = 0;

        /// <summary>
        /// true means no command of that kind is pending. Each Create...Command method clears its
        /// flag, UpdateCommandReceivedStatus stores the given choice, and
        /// UpdateCommandReceivedStatusOnFault sets it back to true after raising an alert.
        /// </summary>
        internal bool gcsReceived = true;
        internal bool tempReceived = true;
        internal bool respReceived = true;
        internal bool settingsReceived = true;
        internal bool lowPowerReceived = true;
        internal bool factoryDefaultsReceived = true;
        internal bool miniCapAlarmsReceived = true;
        internal bool gasCompensationReceived = true;
        internal bool co2UnitReceived = true;
        internal bool zeroCo2Received = true;
        internal bool startStopCo2Received = true;

        /// <summary>
        /// Device defaults decoded from packet byte 22 for version 174 and up (bleDefault for 176
        /// and up). Older packets leave these initial values.
        /// </summary>
        internal byte wifiOnDefault = 1;
        internal byte autoShutdown = 1;
        internal byte bleDefault = 0;

        /// <summary>
        /// Decoded from packet byte 23 for version 174 and up, from bit 4, bit 3 and bits 5 to 6.
        /// miniCapSupported gates CO2 decoding, the CO2 alarm checks and CO2 waveform capture.
        /// </summary>
        internal bool wifiV2Supported = false;
        internal bool miniCapSupported = false;
        internal byte wifiV2SupportType = 0;

        /// <summary>
        /// Copies the first 4 bytes of the run id, the first 2 of the friendly id and the first 4
        /// of the hardware id, so each array must be at least that long. It then sizes the ring and
        /// draw buffers, prepares the TCP connection record and seeds missed-packet tracking with
        /// the starting DSN. Finally it creates the six trend series, joins the all-WVSM group and
        /// takes the stored PIN pair for this hardware id when usePin is 1.
        /// </summary>
        internal WvsmDevice(byte[] tempUniqueId, byte[] tempDeviceId, byte[] tempMedicalId, byte[] tempUniqueDeviceId,
                            uint tempDsn, DeviceInputSource deviceInputSourceIn, int usePin)
        {
            deviceInputSource = deviceInputSourceIn;

            deviceType = 0;
            runId = new byte[4];
            Array.Copy(tempUniqueId, runId, 4);
            friendlyId = new byte[2];
            Array.Copy(tempDeviceId, friendlyId, 2);

            // Both friendly id bytes are decoded as UTF-8. UpdateData refreshes this string on
            // every packet.
            friendlyIdString = Encoding.UTF8.GetString(friendlyId);
            
            hardwareIdBytes = new byte[4];
            Array.Copy(tempUniqueDeviceId, hardwareIdBytes, 4);

            // uniqueInstanceId is the run id, an underscore, then the hardware id: nine bytes in
            // all. SaveData uses it as the data file name, so a new run id starts a new file.
            uniqueInstanceId = new byte[9];
            Array.Copy(tempUniqueId, 0, uniqueInstanceId, 0, 4);
            uniqueInstanceId[4] = (byte)'_';
            Array.Copy(tempUniqueDeviceId, 0, uniqueInstanceId, 5, 4);

            medicalId = new byte[8];

            ecgCircleBuffer = new float[ECG_PLETH_CIRCLE_BUFFER_SIZE];
            ecgDrawBuffer = new float[ECG_PLETH_DRAW_BUFFER_SIZE];
            ecgWaveScale = 1;
            ecgBaseline = 0;

            ecgR = 0;
            ecgW = 0;

            plethCircleBuffer = new float[ECG_PLETH_CIRCLE_BUFFER_SIZE];
            plethDrawBuffer = new float[ECG_PLETH_DRAW_BUFFER_SIZE];

            plethW = 0;
            plethR = 0;

            plethCurrentX = 0;
            plethCurrentY = 0;
            plethLastX = 0;
            plethLastY = 0;

            co2CircleBuffer = new float[CO2_CIRCLE_BUFFER_SIZE];
            co2DrawBuffer = new float[CO2_DRAW_BUFFER_SIZE];
            co2W = 0;
            co2R = 0;

            co2CurrentX = 0;
            co2CurrentY = 0;
            co2LastX = 0;
            co2LastY = 0;
            co2WaveScale = CO2_DRAW_BUFFER_SIZE;

            commandList = new List<DeviceCommand>();

            // packetlength 512 matches the fixed packet size behind every file offset (DSN × 512).
            // Upload is enabled only for local input sources when the auto-upload setting is on.
            tcpClientConnection.deviceType = 0;
            tcpClientConnection.packetlength = 512;
            tcpClientConnection.uploadDataEnabled = deviceInputSource.isLocal &&
                                                   TCPClientSettings.settings.autoUploadData;

            // The missing-DSN list is emptied under missingDsnListLock before HandleMissedPackets
            // receives the first DSN, so no earlier entries remain.
            lock (missingDsnListLock)
            {
                missingDsnList.Clear();
            }

            HandleMissedPackets(tempDsn);

            // Each series gets its own first argument: 3 for SpO2, 1 for FiCO2 and 5 for the rest.
            // Only the BP series passes true as the third argument; it is also flagged
            // isBloodPressureTrend, and SpO2 is flagged isPercentageBased.
            spo2Trends = new AlvaZo.TrendData(3, 10, false, true);
            hrPrTrends = new AlvaZo.TrendData(5, 10, false, true);
            bpTrends = new AlvaZo.TrendData(5, 10, true, true);
            etco2Trends = new AlvaZo.TrendData(5, 10, false, true);
            fico2Trends = new AlvaZo.TrendData(1, 10, false, true);
            respTrends = new AlvaZo.TrendData(5, 10, false, true);

            spo2Trends.isPercentageBased = true;
            bpTrends.isBloodPressureTrend = true;

            // The device joins ALL_WVSMS_GROUP on creation. When auto-rejoin is off, it is then
            // removed from its groups by hardware id.
            AddGroupsOnStartup(AlvaZo.GroupObject.ALL_WVSMS_GROUP);

            if (GroupSettings.settings.allowDevicesToAutoRejoin == false)
            {
                GroupObject.RemoveDeviceFromGroups(hardwareIdBytes, false);
            }

            // GetHardwareId turns the 4 hardware id bytes into a big-endian uint. That value
            // becomes the framing HardwareId and the key for the PIN pair lookup.
            uint hardwareIdValueFromByteArray = GetHardwareId(hardwareIdBytes);
            hardwareId = new PrideTia.Framing.HardwareId(hardwareIdValueFromByteArray);

            DevicePinContainer.HardwareIdPinPair tempPair =
                DevicePinContainer.INSTANCE.FindHardwareIdPinPairByHardwareId(hardwareId);

            // A found pair is used only when usePin is 1. CreateFromFile passes 0, so devices
            // opened from files encrypt commands with the default outbound key.
            if (tempPair != null && usePin == 1)
            {
                pinSet = true;
                pair = tempPair;
            }
        }

        /// <summary>
        /// Expands a short record of at least 20 bytes into a 512-byte packet in the layout
        /// UpdateData reads. dataIn bytes 0–3 are the instance id, 4–5 the friendly id and 6–9 the
        /// hardware id. Bytes 10–13 land at 15–18 (DSN and battery), and 14–19 land at 27–32 (SpO2,
        /// HR, sensor status, BP pair and BP status). Every other byte gets a fixed value,
        /// including version 172 and the default alarm limits.
        /// </summary>
        internal static byte[] CreateFullDataPacket(byte[] dataIn)
        {
            int i;
            byte cs;
            byte[] fullDataPacket = new byte[512];

            fullDataPacket[0] = 0;  // unit
            fullDataPacket[1] = dataIn[4];  // friendly id
            fullDataPacket[2] = dataIn[5];  // friendly id
            fullDataPacket[3] = dataIn[0];  // unique instance id
            fullDataPacket[4] = dataIn[1];  // unique instance id
            fullDataPacket[5] = dataIn[2];  // unique instance id
            fullDataPacket[6] = dataIn[3];  // unique instance id
            //Medical ID
            fullDataPacket[7] = 63;
            fullDataPacket[8] = 63;
            fullDataPacket[9] = 63;
            fullDataPacket[10] = 63;
            fullDataPacket[11] = 63;
            fullDataPacket[12] = 63;
            fullDataPacket[13] = 63;
            fullDataPacket[14] = 63;
            // Bytes 15 to 17 form the big-endian DSN that UpdateData decodes, and byte 18 is the
            // battery level.
            fullDataPacket[15] = dataIn[10];
            fullDataPacket[16] = dataIn[11];
            fullDataPacket[17] = dataIn[12];
            fullDataPacket[18] = dataIn[13];
            fullDataPacket[19] = 0;
            fullDataPacket[20] = 0;
            fullDataPacket[21] = 0;
            fullDataPacket[22] = 0;
            // Byte 23 keeps only bit 0 of dataIn[16], the same byte copied to offset 29 below. So
            // hrSource bit 0 follows it, and the capability bits that newer versions read stay
            // clear.
            fullDataPacket[23] = (byte)(dataIn[16] & 0x01);
            // Byte 24 becomes pacemakerMode 1 when UpdateData reads this packet.
            fullDataPacket[24] = 1;
            fullDataPacket[25] = 0;
            fullDataPacket[26] = 0;
            fullDataPacket[27] = dataIn[14];
            fullDataPacket[28] = dataIn[15];
            fullDataPacket[29] = dataIn[16];
            fullDataPacket[30] = dataIn[17];
            fullDataPacket[31] = dataIn[18];
            fullDataPacket[32] = dataIn[19];
            fullDataPacket[33] = 0;
            fullDataPacket[34] = 0;
            fullDataPacket[35] = dataIn[6];  // unique device id
            fullDataPacket[36] = dataIn[7];  // unique device id
            fullDataPacket[37] = dataIn[8];  // unique device id
            fullDataPacket[38] = dataIn[9];  // unique device id
            fullDataPacket[39] = 0;
            fullDataPacket[40] = 0;
            fullDataPacket[41] = 0;
            fullDataPacket[42] = 0;
            // 172 is PACKET_VERSION_REPEATER_TRIM, so UpdateData marks these packets isTrimmed.
            // Because 172 is at least 170, bytes 39 to 42 are still read as low-power settings,
            // here all zero.
            fullDataPacket[43] = 172;  // packet version
            fullDataPacket[44] = 0;

            //start of waveform data
            for (i = 45; i < 390; i++)
            {
                fullDataPacket[i] = 0;
            }

            // Bytes 45 to 465 hold the ECG and pleth samples in a full packet; this record carries
            // none.
            for (i = 391; i < 466; i++)
            {
                fullDataPacket[i] = 0;
            }

            //GCS
            fullDataPacket[466] = 0;	// GCS E rating
            fullDataPacket[467] = 0;	// GCS V rating
            fullDataPacket[468] = 0;	// GCS M rating
            fullDataPacket[469] = 0;

            //Temperature
            fullDataPacket[470] = 255;	//Temperature

            //Manual Respiration Rate
            fullDataPacket[471] = 255;	//Patient Respiration Rate

            fullDataPacket[472] = 0;
            fullDataPacket[473] = 0;
            fullDataPacket[474] = 0;
            fullDataPacket[475] = 0;
            fullDataPacket[476] = 0;
            fullDataPacket[477] = 0;
            fullDataPacket[478] = 0;
            fullDataPacket[479] = 0;
            fullDataPacket[480] = 0;
            fullDataPacket[481] = 0;
            fullDataPacket[482] = 0;
            fullDataPacket[483] = 0;

            //ECG Modes
            fullDataPacket[484] = 0;	//ECG Gain Control
            fullDataPacket[485] = 0;	//Extended Mode On

            // Bytes 486 to 496 form a fixed pattern. ExtractWaveforms reads 486 to 495 as CO2
            // samples only when miniCapSupported and co2ModuleReady are set, and this packet
            // leaves the capability bits clear.
            fullDataPacket[486] = 255;
            fullDataPacket[487] = 0;
            fullDataPacket[488] = 254;
            fullDataPacket[489] = 1;
            fullDataPacket[490] = 253;
            fullDataPacket[491] = 2;
            fullDataPacket[492] = 252;
            fullDataPacket[493] = 3;
            fullDataPacket[494] = 251;
            fullDataPacket[495] = 4;
            fullDataPacket[496] = 250;

            //Default Alarm Values
            fullDataPacket[497] = 60;	//HR low yellow
            fullDataPacket[498] = 45;	//HR low red
            fullDataPacket[499] = 110;	//HR high yellow
            fullDataPacket[500] = 140;	//HR high red
            fullDataPacket[501] = 90;	//Sys low yellow
            fullDataPacket[502] = 70;	//Sys low red
            fullDataPacket[503] = 160;	//Sys high yellow
            fullDataPacket[504] = 200;	//Sys high red
            fullDataPacket[505] = 50;	//Dia low yellow
            fullDataPacket[506] = 40;	//Dia low red
            fullDataPacket[507] = 90;	//Dia high yellow
            fullDataPacket[508] = 100;	//Dia high red
            fullDataPacket[509] = 90;	//Spo2 low yellow
            fullDataPacket[510] = 85;	//Spo2 low red

            // The checksum is the byte sum of positions 0 to 510, wrapping modulo 256, stored in
            // the last byte. For example, two nonzero bytes of 200 and 100 sum to 300, stored as
            // 44.
            cs = 0;
            for (i = 0; i < 511; i++)
            {
                cs += fullDataPacket[i];
            }

            fullDataPacket[511] = cs;

            return fullDataPacket;
        }

        /// <summary>
        /// Decodes one live packet into the fields, then in order extracts waveforms, clears echoed
        /// commands, records missed DSNs, writes the packet to its file slot, updates trends and
        /// queues it for upload. Field decoding must come before ExtractWaveforms, because CO2
        /// samples are kept only when the miniCapSupported and co2ModuleReady values just decoded
        /// allow it.
        /// </summary>
        internal void UpdateData(byte[] buffer, DeviceInputSource deviceInputSourceIn)
        {
            timeStamp = DateTime.Now;
            UpdateLocalAndSerialStatus(deviceInputSourceIn);

            // The version is read first because several later decodes depend on it.
            packetVersion = buffer[0x2B];
            isTrimmed = packetVersion == PACKET_VERSION_REPEATER_TRIM;

            // The friendly id is re-read from bytes 1 and 2 of every packet, so a change on the
            // device is picked up on the next packet.
            Array.Copy(buffer, 1, friendlyId, 0, 2);
            friendlyIdString = System.Text.Encoding.UTF8.GetString(friendlyId);
            
            
            spo2 = buffer[0x1B];
            hr = buffer[0x1C];
            bpDia = buffer[0x1F];
            bpSys = buffer[0x1E];
            temperature = buffer[0x1D6];
            newBpReading = buffer[0x21];
            spo2HrStatus = buffer[0x1D];
            bpStatus = buffer[0x20];

            // The DSN is the big-endian 24-bit value in bytes 15 to 17. For bytes 0x00, 0x01, 0x2C
            // it is 300, which places the packet at file offset 300 × 512 = 153600.
            dsn = buffer[15];
            dsn <<= 8;
            dsn |= buffer[16];
            dsn <<= 8;
            dsn |= buffer[17];

            // Only the low two bits of byte 23 are hrSource; the higher bits carry the capability
            // flags decoded below.
            hrSource = (byte)(buffer[23] & 0x03);
            bpInterval = buffer[25];
            bpTimeLeft = buffer[26];
            bpMode = buffer[21];
            takingBp = buffer[34];

            // alarmMuted takes the whole of byte 22, including the default flag bits that are
            // decoded below for newer versions.
            alarmMuted = buffer[22];
            autoBp = buffer[20];
            ecgScale = buffer[19];

            ecgGainControl = buffer[484];
            extendedMode = buffer[485];
            // Example: byte 23 = 0x38 gives miniCapSupported true, wifiV2Supported true and
            // wifiV2SupportType 1, while hrSource from the same byte is 0.
            if (packetVersion >= 174)
            {
                wifiOnDefault = (byte)((buffer[22] >> 7) & 0x01);
                autoShutdown = (byte)((buffer[22] >> 6) & 0x01);
                wifiV2Supported = Convert.ToBoolean((buffer[23] >> 4) & 0x01);
                miniCapSupported = Convert.ToBoolean((buffer[23] >> 3) & 0x01);
                wifiV2SupportType = (byte)((buffer[23] >> 5) & 0x03);
            }
            if (packetVersion >= 176)
            {
                bleDefault = (byte)((buffer[22] >> 5) & 0x01);
            }
            // A CO2-capable device with 255 in byte 497 sends CO2 and respiration limits in bytes
            // 498 to 507 instead of the HR, BP and SpO2 limits. Whichever set is not sent keeps
            // its previous values.
            if (miniCapSupported && buffer[497] == 255)
            {
                // EtCO2 values -- Go straight from device to CO2 settings
                // Low red
                etco2LowRed = buffer[498];
                // Low yellow
                etco2LowYellow = buffer[499];
                // High yellow
                etco2HighYellow = buffer[500];
                // High red
                etco2HighRed = buffer[501];

                // Resp values
                // Low red
                respLowRed = buffer[502];
                // Low yellow
                respLowYellow = buffer[503];
                // High yellow
                respHighYellow = buffer[504];
                // High red
                respHighRed = buffer[505];

                // FiCO2 values
                // FiCO2 yellow
                fico2Yellow = buffer[506];
                // FiCO2 red
                fico2Red = buffer[507];
            }
            else
            {
                // HR values
                // Low yellow
                hrLowYellow = buffer[497];
                // Low red
                hrLowRed = buffer[498];
                // High yellow
                hrHighYellow = buffer[499];
                // High red
                hrHighRed = buffer[500];
                // BP values
                // Sys low yellow
                bpSysLowYellow = buffer[501];
                // Sys low red
                bpSysLowRed = buffer[502];
                // Sys high yellow
                bpSysHighYellow = buffer[503];
                // Sys high red
                bpSysHighRed = buffer[504];

                // Dia low yellow
                bpDiaLowYellow = buffer[505];
                // Dia low red
                bpDiaLowRed = buffer[506];
                // Dia high yellow
                bpDiaHighYellow = buffer[507];
                // Dia high red
                bpDiaHighRed = buffer[508];

                // Spo2 values
                // Spo2 low yellow
                spo2LowYellow = buffer[509];
                // Spo2 low red
                spo2LowRed = buffer[510];
            }

            battery = buffer[18];
            temperature = buffer[0x1D6];
            manualResp = buffer[0x1D7];
            pacemakerMode = buffer[24];

            // GCS ratings are stored as sent. ReadHistoricalDataPoints treats them as valid only
            // when E is 1–4, V is 1–5 and M is 1–6.
            gcsE = buffer[0x1D2];
            gcsV = buffer[0x1D3];
            gcsM = buffer[0x1D4];

            // CO2 values are decoded only for devices that report the module. Otherwise etco2,
            // fico2 and resp keep their last values (255 at start), and CalculateState tests
            // miniCapSupported before looking at them.
            if (miniCapSupported)
            {
                co2Status = buffer[0x7];
                co2VendorType = buffer[0x2C];
                etco2 = buffer[0x1D5];
                fico2 = buffer[0x1D8];

                resp = buffer[0x1D9];
                switch (co2VendorType)
                {
                    // Vendor type 1 sends the warning, units and ready flag as whole bytes, and
                    // bit 5 of the status byte is the pump-off flag.
                    case GOLDWEI_CO2:
                        co2Warning = buffer[0x8];
                        co2Units = buffer[0x9];
                        co2ModuleReady = buffer[0xA];
                        pumpOff = (byte)((co2Status >> 5) & 0x01);
                        break;
                    case MASIMO_CO2:
                        // The pressure is big-endian in bytes 8 and 9 and feeds the mmHg and kPa
                        // conversions, which reject values outside 500 to 1300.
                        co2Pressure = buffer[0x8];
                        co2Pressure <<= 8;
                        co2Pressure |= buffer[0x9];
                        o2Compensation = buffer[0xA];
                        n2oCompensation = buffer[0xB];
                        co2Data1 = buffer[0xC];
                        co2Data2 = buffer[0xD];
                        // Units are the low two bits of co2Data2, with values as in Co2Units;
                        // co2Data2 0x21 gives 1.
                        co2Units = (byte)(co2Data2 & 0x03);
                        // Any set bit in co2Data1, in bits 2, 3, 6 or 7 of co2Data2, or in bits 1
                        // and 4–7 of the status byte raises the warning, which is then reduced to
                        // 1. Status 0x02 alone gives a warning of 1; co2Data2 0x21 alone gives 0,
                        // since 0x21 & 0xCC is 0.
                        co2Warning = (byte)(co2Data1 | (co2Data2 & 0xCC) | (co2Status & 0xF2));
                        if (co2Warning != 0)
                        {
                            co2Warning = 1;
                        }
                        // The pump counts as off only when the low two bits of byte 0xE are
                        // exactly 01; 00, 10 and 11 all read as running.
                        if ((buffer[0xE] & 0x03) == 0x01)
                        {
                            pumpOff = 1;
                        }
                        else
                        {
                            pumpOff = 0;
                        }				
                        co2ModuleReady = (byte)((buffer[0xE] >> 2) & 0x01);

                        // For co2Data2 0x21: stream type 1 (CO2_SIDE_STREAM), bit 4 clear so
                        // canZeroModule is 1, and bit 3 clear so no zero is in progress.
                        co2StreamType = (byte)((co2Data2 >> 5) & 0x01);
                        byte co2CanZeroModule = (byte)((co2Data2 >> 4) & 0x01);
                        if (co2CanZeroModule == 0)
                        {
                            canZeroModule = 1;
                        }
                        else
                        {
                            canZeroModule = 0;
                        }
                        co2ZeroInProgress = (byte)((co2Data2 >> 3) & 0x01);

                        break;
                }
            }

            // Bit 7 of byte 0x21 is the hold flag; the whole byte is already stored in
            // newBpReading.
            if ((buffer[0x21] & 0x80) == 0x80)
            {
                tcpHold = 1;
            }
            else
            {
                tcpHold = 0;
            }
 
            // Low-power settings exist from version 170. Older packets leave the previous values
            // in place.
            if (packetVersion >= 170)
            {
                lowPowerModeEnabled = buffer[39];
                lowPowerModeOnTime = buffer[40];
                lowPowerModeOffTime = buffer[41];
                lowPowerModeOledOnTime = buffer[42];
            }
            else if (packetVersion == PACKET_VERSION_REPEATER_TRIM)
            {
                // Repeater trim does not have actual alarm configuration values because those inputs
                // were not present to save space, so for common code sake, we will take the defaults
                // so that we can do needed alarm checks

                // HR values
                // Low yellow
                hrLowYellow = 60;
                // Low red
                hrLowRed = 45;
                // High yellow
                hrHighYellow = 110;
                // High red
                hrHighRed = 140;

                // BP values
                // Sys low yellow
                bpSysLowYellow = 90;
                // Sys low red
                bpSysLowRed = 70;
                // Sys high yellow
                bpSysHighYellow = 160;
                // Sys high red
                bpSysHighRed = 200;

                // Dia low yellow
                bpDiaLowYellow = 50;
                // Dia low red
                bpDiaLowRed = 40;
                // Dia high yellow
                bpDiaHighYellow = 90;
                // Dia high red
                bpDiaHighRed = 100;

                // Spo2 values
                // Spo2 low yellow
                spo2LowYellow = 90;
                // Spo2 low red
                spo2LowRed = 85;
            }

            // Waveforms are extracted after CO2 decoding, so the readiness check uses this
            // packet's flag.
            ExtractWaveforms(buffer);

            // Five bytes, two apart from 0x1DA to 0x1E2, carry command codes echoed by the device.
            // Each one is passed to ClearCommand.
            ClearCommand(buffer[0x1DA]);
            ClearCommand(buffer[0x1DC]);
            ClearCommand(buffer[0x1DE]);
            ClearCommand(buffer[0x1E0]);
            ClearCommand(buffer[0x1E2]);
            //If we have missed packets, schedule a historical data retrieval
            HandleMissedPackets(dsn);

            // The packet is written at its own DSN slot rather than appended. Packets arriving out
            // of order still land in place, and a resent DSN overwrites its slot.
            SaveData(buffer, dsn * 512, 512);

            // The trend index is dsn / 30, and DSN 0 means nothing needs reading back. If the
            // index runs more than one past the points held, the trends are rebuilt from the file.
            // For example, DSN 300 gives 10 while 5 points exist, and 10 > 6 triggers a rebuild.
            // Otherwise each DSN divisible by 30 adds one point per series at that index.
            uint dsnTemp = (dsn / 30);
            if (dsn == 0)
            {
                needsTrendsReadFromDisk = false;
            }

            if (needsTrendsReadFromDisk == true || dsnTemp > spo2Trends.trendList.Count + 1)
            {
                lock (trendLock)
                {
                    ReadTrendPoints();
                    needsTrendsReadFromDisk = false;
                }
            }
            else if ((dsn % 30) == 0)
            {
                lock (trendLock)
                {
                    // spo2 Trend
                    TrendPoint spo2Trend = new TrendPoint(spo2, 0, 0, 0, 0, 0);
                    TrendPoint hrTrend = new TrendPoint(hr, 0, 0, 0, 0, 0);
                    // The BP point stores systolic (bpSys + bpDia) as its value and diastolic as
                    // its second value. The TrendPoint arguments differ from the other series only
                    // in the fifth, which is 1 here.
                    TrendPoint bpTrend = new TrendPoint((double)bpSys + bpDia, bpDia, 0, 0, 1, 0);
                    TrendPoint etco2Trend = new TrendPoint(etco2, 0, 0, 0, 0, 0);
                    TrendPoint fico2Trend = new TrendPoint(fico2, 0, 0, 0, 0, 0);
                    TrendPoint respTrend = new TrendPoint(resp, 0, 0, 0, 0, 0);

                    // Each point is validated against this packet's status bytes before insertion.
                    // A disconnected sensor therefore inserts an invalid point at the index rather
                    // than leaving a gap.
                    ValidateTrendData(spo2Trend, SPO2_TREND, spo2HrStatus, hrSource);
                    ValidateTrendData(hrTrend, HRPR_TREND, spo2HrStatus, hrSource);

                    ValidateBpTrendData(bpTrend, bpStatus);
                    ValidateMinicapTrendData(etco2Trend, ETCO2_TREND, co2Status, co2VendorType);
                    ValidateMinicapTrendData(fico2Trend, FICO2_TREND, co2Status, co2VendorType);
                    ValidateMinicapTrendData(respTrend, RESP_TREND, co2Status, co2VendorType);

                    spo2Trends.InsertTrendPoint((int)(dsn / 30), spo2Trend);
                    hrPrTrends.InsertTrendPoint((int)(dsn / 30), hrTrend);
                    bpTrends.InsertTrendPoint((int)(dsn / 30), bpTrend);
                    etco2Trends.InsertTrendPoint((int)(dsn / 30), etco2Trend);
                    fico2Trends.InsertTrendPoint((int)(dsn / 30), fico2Trend);
                    respTrends.InsertTrendPoint((int)(dsn / 30), respTrend);
                }
            }

            // The raw packet is copied into a 10-packet live buffer under its lock. A copy happens
            // only while validLiveDataLength is at most 9 × 512 = 4608. With 4608 bytes held, this
            // packet fills the buffer to 5120, and later packets are not copied until
            // validLiveDataLength drops again.
            if (tcpClientConnection.uploadDataEnabled && deviceInputSourceIn.isLocal)
            {
                lock (tcpClientConnection.dataUploadBufferLock)
                {
                    uint writeIndex = tcpClientConnection.validLiveDataLength;
                    if (writeIndex <= (10 - 1) * 512)
                    {
                        Array.Copy(buffer, 0, tcpClientConnection.liveDataBuffer, writeIndex, 512);
                        tcpClientConnection.validLiveDataLength += 512;

                        TCPClient.INSTANCE.SignalTcpClientThread();
                    }
                }
            }

        }

        /// <summary>
        /// Applies the same field decoding as UpdateData to a packet read back from disk. It skips
        /// timestamping, saving, trend building, command clearing and upload, and keeps the whole
        /// byte 23 as hrSource.
        /// </summary>
        internal void UpdateDataFromFile(byte[] buffer)
        {
            Array.Copy(buffer, 1, friendlyId, 0, 2);
            
            packetVersion = buffer[0x2B];

            spo2 = buffer[0x1B];
            hr = buffer[0x1C];
            bpDia = buffer[0x1F];
            bpSys = buffer[0x1E];
            temperature = buffer[0x1D6];
            newBpReading = buffer[0x21];
            spo2HrStatus = buffer[0x1D];
            bpStatus = buffer[0x20];

            dsn = buffer[15];
            dsn <<= 8;
            dsn |= buffer[16];
            dsn <<= 8;
            dsn |= buffer[17];

            ExtractWaveforms(buffer);

            hrSource = (byte)(buffer[23]);
            bpInterval = buffer[25];
            bpTimeLeft = buffer[26];
            bpMode = buffer[21];
            takingBp = buffer[34];

            alarmMuted = buffer[22];
            autoBp = buffer[20];
            ecgScale = buffer[19];

            ecgGainControl = buffer[484];
            extendedMode = buffer[485];
            if (packetVersion >= 174)
            {
                wifiOnDefault = (byte)((buffer[22] >> 7) & 0x01);
                autoShutdown = (byte)((buffer[22] >> 6) & 0x01);
                wifiV2Supported = Convert.ToBoolean((buffer[23] >> 4) & 0x01);
                miniCapSupported = Convert.ToBoolean((buffer[23] >> 3) & 0x01);
                wifiV2SupportType = (byte)((buffer[23] >> 5) & 0x03);
            }
            if (miniCapSupported && buffer[497] == 255)
            {
                // EtCO2 values -- Go straight from device to CO2 settings
                // Low red
                etco2LowRed = buffer[498];
                // Low yellow
                etco2LowYellow = buffer[499];
                // High yellow
                etco2HighYellow = buffer[500];
                // High red
                etco2HighRed = buffer[501];

                // Resp values
                // Low red
                respLowRed = buffer[502];
                // Low yellow
                respLowYellow = buffer[503];
                // High yellow
                respHighYellow = buffer[504];
                // High red
                respHighRed = buffer[505];

                // FiCO2 values
                // FiCO2 yellow
                fico2Yellow = buffer[506];
                // FiCO2 red
                fico2Red = buffer[507];
            }
            else
            {
                // HR values
                // Low yellow
                hrLowYellow = buffer[497];
                // Low red
                hrLowRed = buffer[498];
                // High yellow
                hrHighYellow = buffer[499];
                // High red
                hrHighRed = buffer[500];
                // BP values
                // Sys low yellow
                bpSysLowYellow = buffer[501];
                // Sys low red
                bpSysLowRed = buffer[502];
                // Sys high yellow
                bpSysHighYellow = buffer[503];
                // Sys high red
                bpSysHighRed = buffer[504];

                // Dia low yellow
                bpDiaLowYellow = buffer[505];
                // Dia low red
                bpDiaLowRed = buffer[506];
                // Dia high yellow
                bpDiaHighYellow = buffer[507];
                // Dia high red
                bpDiaHighRed = buffer[508];

                // Spo2 values
                // Spo2 low yellow
                spo2LowYellow = buffer[509];
                // Spo2 low red
                spo2LowRed = buffer[510];
            }

            battery = buffer[18];
            temperature = buffer[0x1D6];
            manualResp = buffer[0x1D7];
            pacemakerMode = buffer[24];

            gcsE = buffer[0x1D2];
            gcsV = buffer[0x1D3];
            gcsM = buffer[0x1D4];

            if (miniCapSupported)
            {
                co2Status = buffer[0x7];
                co2VendorType = buffer[0x2C];
                etco2 = buffer[0x1D5];
                fico2 = buffer[0x1D8];

                resp = buffer[0x1D9];
                switch (co2VendorType)
                {
                    case GOLDWEI_CO2:
                        co2Warning = buffer[0x8];
                        co2Units = buffer[0x9];
                        co2ModuleReady = buffer[0xA];
                        pumpOff = (byte)((co2Status >> 5) & 0x01);
                        break;
                    case MASIMO_CO2:
                        co2Pressure = buffer[0x8];
                        co2Pressure <<= 8;
                        co2Pressure |= buffer[0x9];
                        o2Compensation = buffer[0xA];
                        n2oCompensation = buffer[0xB];
                        co2Data1 = buffer[0xC];
                        co2Data2 = buffer[0xD];
                        co2Units = (byte)(co2Data2 & 0x03);
                        co2Warning = (byte)(co2Data1 | (co2Data2 & 0xCC) | (co2Status & 0xF2));
                        if (co2Warning != 0)
                        {
                            co2Warning = 1;
                        }
                        if ((buffer[0xE] & 0x03) == 0x01)
                        {
                            pumpOff = 1;
                        }
                        else
                        {
                            pumpOff = 0;
                        }				
                        co2ModuleReady = (byte)((buffer[0xE] >> 2) & 0x01);

                        co2StreamType = (byte)((co2Data2 >> 5) & 0x01);
                        byte co2CanZeroModule = (byte)((co2Data2 >> 4) & 0x01);
                        if (co2CanZeroModule == 0)
                        {
                            canZeroModule = 1;
                        }
                        else
                        {
                            canZeroModule = 0;
                        }
                        co2ZeroInProgress = (byte)((co2Data2 >> 3) & 0x01);

                        break;
                }
            }

            if ((buffer[0x21] & 0x80) == 0x80)
            {
                tcpHold = 1;
            }
            else
            {
                tcpHold = 0;
            }

            if (packetVersion >= 170)
            {
                lowPowerModeEnabled = buffer[39];
                lowPowerModeOnTime = buffer[40];
                lowPowerModeOffTime = buffer[41];
                lowPowerModeOledOnTime = buffer[42];
            }

            // Ends by computing the alarm colour for the loaded values, the same calculation a
            // live device uses.
            color = CalculateState();
        }

        /// <summary>
        /// Reads the medical id from bytes 7 to 14, or uses the fill pattern when buffer is null.
        /// Action is taken only when the id equals that fill pattern, the same bytes
        /// CreateFullDataPacket writes at 7 to 14. If medicalId is still all zero, one is built
        /// from the second, minute, hour, day, month and year minus 2000, plus the two friendly id
        /// bytes; it is then sent with ENTER_MEDICAL_ID.
        /// </summary>
        private void CheckMedicalID(byte[] buffer)
        {
            byte[] zeroEncryptionKey = { 0x3F, 0x3F, 0x3F, 0x3F, 0x3F, 0x3F, 0x3F, 0x3F };
            byte[] emptyMedicalId = new byte[8];
            byte[] medicalIdFromBuffer = new byte[8];

            if (buffer != null)
            {
                Array.Copy(buffer, 7, medicalIdFromBuffer, 0, 8);
            }
            else
            {
                Array.Copy(zeroEncryptionKey, 0, medicalIdFromBuffer, 0, 8);
            }

            // An id built on an earlier call is resent unchanged, because it is no longer all
            // zero.
            if (medicalIdFromBuffer.SequenceEqual(zeroEncryptionKey))
            {
                if (medicalId == null)
                {
                    Array.Copy(emptyMedicalId, 0, medicalId, 0, 8);
                }

                if (emptyMedicalId.SequenceEqual(medicalId))
                {
                    DateTime currentTime = DateTime.Now;

                    medicalId[0] = (byte)currentTime.Second;
                    medicalId[1] = (byte)currentTime.Minute;
                    medicalId[2] = (byte)currentTime.Hour;
                    medicalId[3] = (byte)currentTime.Day;
                    medicalId[4] = (byte)currentTime.Month;
                    medicalId[5] = (byte)(currentTime.Year - 2000);
                    medicalId[6] = friendlyId[0];
                    medicalId[7] = friendlyId[1];
                }

                SendCommand(ENTER_MEDICAL_ID, medicalId);
            }
        }

		/// <summary>
		/// Appends one packet's samples to the ring buffers: 82 ECG peaks from bytes 45 to 389, 82
		/// pleth points from the 75 bytes at 391 to 465, and, when the CO2 module is present and
		/// ready, 10 CO2 samples from 486 to 495. Each write index wraps to zero at its buffer
		/// size, so the oldest data is overwritten after ten packets.
		/// </summary>
		void ExtractWaveforms(byte[] buffer)
        {
            uint i;
            uint j;

            #region Processing ECG Waveform

            // The ECG data is packed as 12-bit samples, two samples in every three bytes.
            byte[] packedEcg = new byte[345];
            ushort[] ecgSamples = new ushort[230];

            for (i = 0; i < 345; i++)
            {
                packedEcg[i] = buffer[i + 45];
            }

            // Each three bytes give two 12-bit samples: 0xAB, 0xCD, 0xEF give 0xABC and 0xDEF. The
            // 345 bytes make 115 groups and so 230 samples.
            j = 0;
            for (i = 0; i < 230; i += 2)
            {
                ecgSamples[i] = (ushort)((packedEcg[j] << 4) | ((packedEcg[j + 1] & 0xF0) >> 4));
                ecgSamples[i + 1] = (ushort)(((packedEcg[j + 1] & 0x0F) << 8) | packedEcg[j + 2]);
                j += 3;
            }

            // Keep the peak of each group of three samples.
            ushort peak;
            // The 230 samples are cut to 82 by stepping a float position by about 230 / 82 and
            // keeping the largest of the three samples from the truncated position. Windows start
            // at 0, 2, 5, 8 and so on, so some share a sample. The step after window 81 reaches
            // about 230, past the limit of 228 that keeps i + 2 in range, so the loop ends with 82
            // peaks.
            float position = 0.0f;
            i = 0;
            while (i < 228)
            {
                // Ties go to the earlier sample; the kept value is the window maximum either way.
                if ((ecgSamples[i] >= ecgSamples[i + 1]) && (ecgSamples[i] >= ecgSamples[i + 2]))
                {
                    peak = ecgSamples[i];
                }
                else if ((ecgSamples[i + 1] >= ecgSamples[i]) && (ecgSamples[i + 1] >= ecgSamples[i + 2]))
                {
                    peak = ecgSamples[i + 1];
                }
                else
                {
                    peak = ecgSamples[i + 2];
                }

                ecgCircleBuffer[ecgW] = peak;
                ecgW++;
                if (ecgW >= ECG_PLETH_CIRCLE_BUFFER_SIZE)
                {
                    ecgW = 0;
                }

                position += 2.804878f;
                i = (uint)position;
            }

            #endregion

            #region Processing Plethysmograph Waveform

            // Pleth bytes are copied one for one, with an extra point after samples 10, 20 and so
            // on up to 70. That gives 75 + 7 = 82 points per packet, matching the ECG count.
            for (i = 0; i < 75; i++)
            {
                plethCircleBuffer[plethW] = buffer[i + 391];
                plethW++;
                if (plethW >= ECG_PLETH_CIRCLE_BUFFER_SIZE)
                {
                    plethW = 0;
                }

                // Insert an averaged point after every tenth sample
                if (i % 10 == 0 && i != 0)
                {
                    // The inserted point is the truncated average of sample i and the next byte,
                    // so it sits between the two samples it averages; 100 and 103 give 101. At i =
                    // 70 the next byte is 462, still inside the pleth range.
                    int average = buffer[i + 391];
                    average += buffer[i + 391 + 1];
                    average /= 2;

                    plethCircleBuffer[plethW] = (byte)average;
                    plethW++;
                    if (plethW >= ECG_PLETH_CIRCLE_BUFFER_SIZE)
                    {
                        plethW = 0;
                    }
                }
            }

            #endregion

            // Only if co2 module ready
            if (miniCapSupported && (co2ModuleReady == 1))
            {
                // Ten CO2 samples per packet; with a 100-entry buffer that is ten packets of
                // history.
                for (int co2Index = 0; co2Index < 10; co2Index++)
                {
                    co2CircleBuffer[co2W] = buffer[co2Index + 486];
                    co2W++;
                    if (co2W >= CO2_CIRCLE_BUFFER_SIZE)
                    {
                        co2W = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Grades the current values against the alarm limits and stores the result in color as
        /// well as returning it. It starts at lime, lets each check raise it to yellow, and returns
        /// at the first red, in the order SpO2, HR, systolic, diastolic, then EtCO2, FiCO2 and
        /// respiration for CO2-capable devices. A timed-out device is gray. With SpO2 limits 90/85,
        /// SpO2 88 turns yellow and checking continues; HR 150 against a high red of 140 then
        /// returns red.
        /// </summary>
        internal override Color CalculateState()
        {
            if (timedOut == true)
            {
                color = Color.Gray;
                return color;
            }

            color = Color.Lime;

            // SpO2 is graded only while the sensor is connected. Out of track or above 100 gives
            // yellow, and a disconnected sensor changes nothing here.
            if ((spo2HrStatus & SENSOR_DISCONNECTED) != SENSOR_DISCONNECTED)
            {
                if ((spo2HrStatus & OUT_OF_TRACK) != OUT_OF_TRACK && spo2 <= 100)
                {
                    if (spo2 <= spo2LowYellow)
                    {
                        color = Color.Yellow;
                    }
                    if (spo2 <= spo2LowRed)
                    {
                        color = Color.Red;
                        return color;
                    }
                }
                else
                {
                    color = Color.Yellow;
                }
            }

            // HR 255 means no value. It turns the state yellow only when hrSource bit 0 is clear
            // and the connected sensor is out of track.
            if (hr == 255)
            {
                if ((hrSource & 0x01) != 0x01
                    && (spo2HrStatus & SENSOR_DISCONNECTED) != SENSOR_DISCONNECTED
                    && (spo2HrStatus & OUT_OF_TRACK) == OUT_OF_TRACK)
                {
                    color = Color.Yellow;
                }
            }
            else
            {
                if (hr <= hrLowYellow || hr >= hrHighYellow)
                {
                    color = Color.Yellow;
                }
                if (hr <= hrLowRed || hr >= hrHighRed)
                {
                    color = Color.Red;
                    return color;
                }
            }

            // bpStatus 0 means a usable reading. Systolic is bpSys + bpDia compared with the
            // systolic limits: 40 + 80 = 120 stays lime with limits 90, 70, 160 and 200.
            if (bpStatus == 0)
            {
                uint sys = (uint)bpSys;
                uint dia = (uint)bpDia;
                uint sysPlusDia = sys + dia;
                if (sysPlusDia <= bpSysLowYellow || sysPlusDia >= bpSysHighYellow)
                {
                    color = Color.Yellow;
                }
                if (sysPlusDia <= bpSysLowRed || sysPlusDia >= bpSysHighRed)
                {
                    color = Color.Red;
                    return color;
                }
            }

            // Diastolic is checked separately against its own limits; 80 against 50, 40, 90 and
            // 100 stays lime.
            if (bpStatus == 0)
            {
                if (bpDia <= bpDiaLowYellow || bpDia >= bpDiaHighYellow)
                {
                    color = Color.Yellow;
                }
                if (bpDia <= bpDiaLowRed || bpDia >= bpDiaHighRed)
                {
                    color = Color.Red;
                    return color;
                }
            }

            // CO2 checks are skipped while co2Warning is 1, and for values above 150, 50 and 150
            // respectively, which covers the 255 no-reading marker. FiCO2 has high limits only.
            if (miniCapSupported)
            {
                // EtCO2 value
                if (etco2 <= 150 && co2Warning != 1)
                {
                    if (etco2 <= etco2LowYellow || etco2 >= etco2HighYellow)
                    {
                        color = Color.Yellow;
                    }
                    if (etco2 <= etco2LowRed || etco2 >= etco2HighRed)
                    {
                        color = Color.Red;
                        return color;
                    }
                }

                // FiCO2 value
                if (fico2 <= 50 && co2Warning != 1)
                {
                    if (fico2 >= fico2Yellow)
                    {
                        color = Color.Yellow;
                    }
                    if (fico2 >= fico2Red)
                    {
                        color = Color.Red;
                        return color;
                    }
                }

                // Resp value
                if (resp <= 150 && co2Warning != 1)
                {
                    if (resp <= respLowYellow || resp >= respHighYellow)
                    {
                        color = Color.Yellow;
                    }
                    if (resp <= respLowRed || resp >= respHighRed)
                    {
                        color = Color.Red;
                        return color;
                    }
                }
            }

            return color;
        }

        /// <summary>
        /// Sets isValid for SpO2 and HR points; other trend types leave the point unchanged. SpO2
        /// needs a connected, in-track sensor and a value up to 100. HR is valid below 255,
        /// whatever the status or hrSource.
        /// </summary>
        internal static void ValidateTrendData(TrendPoint pointToValidate, byte trendType, byte status, byte hrSource)
        {
            switch (trendType)
            {
                case SPO2_TREND:		//SpO2 Trend
                    if (((status & SENSOR_DISCONNECTED) != SENSOR_DISCONNECTED)
                        && ((status & OUT_OF_TRACK) != OUT_OF_TRACK)
                        && (pointToValidate.value <= 100))
                    {
                        pointToValidate.isValid = 1;
                    }
                    else
                    {
                        pointToValidate.isValid = 0;
                    }
                    break;
                case HRPR_TREND:		//HR Trend
                    if (pointToValidate.value >= 255)
                    {
                        pointToValidate.isValid = 0;
                    }
                    else
                    {
                        pointToValidate.isValid = 1;
                    }
                    break;
            }
        }


        /// <summary>
        /// First judges the status by vendor: type 1 accepts only status 0, type 2 rejects any of
        /// bits 1 and 4–7 (mask 0xF2), and any other vendor leaves the status accepted. The point
        /// is then invalid when its value is 255 or the status was rejected, the same for EtCO2,
        /// FiCO2 and respiration. Vendor 2 with status 0x01 and value 35 gives isValid 1.
        /// </summary>
        internal static void ValidateMinicapTrendData(TrendPoint pointToValidate, byte trendType, byte status, byte co2VendorType)
        {
            bool goodStatus = true;

            switch (co2VendorType)
            {
                case 1:
                    // Goldwei
                    if (status != 0)
                    {
                        goodStatus = false;
                    }
                    break;
                case 2:
                    // Masimo
                    if ((status & 0xF2) > 0)
                    {
                        goodStatus = false;
                    }
                    break;
            }

            switch (trendType)
            {
                case ETCO2_TREND:		//etCO2 Trend
                    if (pointToValidate.value == 255 || !goodStatus)
                    {
                        pointToValidate.isValid = 0;
                    }
                    else
                    {
                        pointToValidate.isValid = 1;
                    }
                    break;
                case FICO2_TREND:		//FiCO2 Trend
                    if (pointToValidate.value == 255 || !goodStatus)
                    {
                        pointToValidate.isValid = 0;
                    }
                    else
                    {
                        pointToValidate.isValid = 1;
                    }
                    break;
                case RESP_TREND:		//Resp Trend
                    if (pointToValidate.value == 255 || !goodStatus)
                    {
                        pointToValidate.isValid = 0;
                    }
                    else
                    {
                        pointToValidate.isValid = 1;
                    }
                    break;
            }
        }

        /// <summary>
        /// A BP point is valid when its summed systolic value is nonzero, its diastolic second
        /// value is not 255 and the status byte is 0.
        /// </summary>
        internal void ValidateBpTrendData(TrendPoint pointToValidate, byte bpStatusIn)
        {
            if (pointToValidate.value != 0 && pointToValidate.secondValue != 255 &&
                pointToValidate.value != 0 &&
                (bpStatusIn == 0))
            {
                pointToValidate.isValid = 1;
            }
            else
            {
                pointToValidate.isValid = 0;
            }
        }

        /// <summary>
        /// Writes length bytes at offset into the device's data file under
        /// FileIO.INSTANCE.clientFileLock, creating the file if needed. It then calls ClearDsn for
        /// every 512-byte slot written; offset 153600 with length 512 clears DSN 300. Any
        /// exception, including one from ClearDsn, returns false, and a failed write clears no DSN.
        /// </summary>
        override internal bool SaveData(byte[] buffer, long offset, int length)
        {
            string path = Program.COMMON_CLIENT_DATA_PATH;
            string tempUniqueInstanceId = System.Text.Encoding.UTF8.GetString(uniqueInstanceId, 0, 9);
            string filename = path + String.Format("{0}.dat", tempUniqueInstanceId);

            try
            {
                lock (FileIO.INSTANCE.clientFileLock)
                {
                    // FileShare.ReadWrite lets other handles open the same file while this write
                    // is in progress.
                    using (FileStream fs = File.Open(filename, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                    {
                        fs.Seek(offset, SeekOrigin.Begin);
                        using (BinaryWriter bw = new BinaryWriter(fs))
                        {
                            bw.Write(buffer, 0, length);
                        }
                    }
                }

                //Clear out the DSN for the data that was just saved out.
                uint dsnFromOffset = (uint)offset / 512;
                uint dsnCount = (uint)length / 512;

                for (uint i = 0; i < dsnCount; i++)
                {
                    ClearDsn(dsnFromOffset++);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds all six trend series by reading every 30th slot below dsn; DSN 95 reads slots
        /// 0, 30, 60 and 90. A packet that fails ValidateData adds an empty TrendPoint to every
        /// series so they stay the same length, and a failed read adds nothing. Status, hrSource
        /// and vendor bytes come from the stored packet at 0x1D, 0x17, 0x20, 0x7 and 0x2C.
        /// </summary>
        override internal void ReadTrendPointsFromFile(string dataFilePath)
        {
            spo2Trends.trendList.Clear();
            hrPrTrends.trendList.Clear();
            bpTrends.trendList.Clear();
            etco2Trends.trendList.Clear();
            fico2Trends.trendList.Clear();
            respTrends.trendList.Clear();

            byte[] readBuffer = new byte[512];

            for (int i = 0; i < dsn; i += 30)
            {
                int receivedLength = 0;

                if (FileIO.SafeRead(dataFilePath, readBuffer, (int)i * 512, 512, ref receivedLength))
                {
                    if (WvsmIO.INSTANCE.ValidateData(readBuffer))
                    {
                        TrendPoint spo2Trend = new TrendPoint(readBuffer[0x1B], 0, 0, 0, 0, 0);
                        TrendPoint hrTrend = new TrendPoint(readBuffer[0x1C], 0, 0, 0, 0, 0);
                        TrendPoint bpTrend = new TrendPoint((double)readBuffer[0x1E] + readBuffer[0x1F], readBuffer[0x1F], 0, 0, 1, 0);
                        TrendPoint etco2Trend = new TrendPoint(readBuffer[0x1D5], 0, 0, 0, 0, 0);
                        TrendPoint fico2Trend = new TrendPoint(readBuffer[0x1D8], 0, 0, 0, 0, 0);
                        TrendPoint respTrend = new TrendPoint(readBuffer[0x1D9], 0, 0, 0, 0, 0);

                        ValidateTrendData(spo2Trend, SPO2_TREND, readBuffer[0x1D], readBuffer[0x17]);
                        ValidateTrendData(hrTrend, HRPR_TREND, readBuffer[0x1D], readBuffer[0x17]);
                        ValidateBpTrendData(bpTrend, readBuffer[0x20]);
                        ValidateMinicapTrendData(etco2Trend, ETCO2_TREND, readBuffer[0x7], readBuffer[0x2C]);
                        ValidateMinicapTrendData(fico2Trend, FICO2_TREND, readBuffer[0x7], readBuffer[0x2C]);
                        ValidateMinicapTrendData(respTrend, RESP_TREND, readBuffer[0x7], readBuffer[0x2C]);

                        spo2Trends.AddTrendPoint(spo2Trend);
                        hrPrTrends.AddTrendPoint(hrTrend);
                        bpTrends.AddTrendPoint(bpTrend);
                        etco2Trends.AddTrendPoint(etco2Trend);
                        fico2Trends.AddTrendPoint(fico2Trend);
                        respTrends.AddTrendPoint(respTrend);
                    }
                    else
                    {
                        spo2Trends.AddTrendPoint(new TrendPoint());
                        hrPrTrends.AddTrendPoint(new TrendPoint());
                        bpTrends.AddTrendPoint(new TrendPoint());
                        etco2Trends.AddTrendPoint(new TrendPoint());
                        fico2Trends.AddTrendPoint(new TrendPoint());
                        respTrends.AddTrendPoint(new TrendPoint());
                    }
                }
            }
        }

        /// <summary>
        /// Decodes one stored packet into caller arrays without touching the ring buffers: 82 ECG
        /// peaks, 82 pleth points and 10 CO2 bytes. The CO2 bytes are read whatever the device's
        /// CO2 flags. ecgOut and plethOut need at least 82 entries and co2Out at least 10.
        /// </summary>
        internal static void GetWaveforms(byte[] buffer, float[] ecgOut, float[] plethOut, float[] co2Out)
        {
            uint i;
            uint j;

            // The ECG data is packed as 12-bit samples, two samples in every three bytes.
            byte[] packedEcg = new byte[345];
            ushort[] ecgSamples = new ushort[230];

            for (i = 0; i < 345; i++)
            {
                packedEcg[i] = buffer[i + 45];
            }

            j = 0;
            for (i = 0; i < 230; i += 2)
            {
                ecgSamples[i] = (ushort)((packedEcg[j] << 4) | ((packedEcg[j + 1] & 0xF0) >> 4));
                ecgSamples[i + 1] = (ushort)(((packedEcg[j + 1] & 0x0F) << 8) | packedEcg[j + 2]);
                j += 3;
            }

            #region Processing ECG Waveform
            // Same peak picking as ExtractWaveforms, writing the peaks to ecgOut in order.
            float rawData;
            float sampleStep = 2.8048780f;
            float samplePosition = 0;
            j = 0;
            i = 0;
            while (i < 228)
            {
                if ((ecgSamples[i] >= ecgSamples[i + 1]) && (ecgSamples[i] >= ecgSamples[i + 2]))
                {
                    rawData = ecgSamples[i];
                }
                else if ((ecgSamples[i + 1] >= ecgSamples[i]) && (ecgSamples[i + 1] >= ecgSamples[i + 2]))
                {
                    rawData = ecgSamples[i + 1];
                }
                else
                {
                    rawData = ecgSamples[i + 2];
                }

                samplePosition += sampleStep;
                i = (uint)samplePosition;

                ecgOut[j++] = rawData;
            }
            #endregion

            #region Processing Plethysmograph Waveform

            // prev holds the sample before act; the first insertion happens at i = 10, when prev
            // already holds sample 9.
            float prev = 127.0f;
            float X1;
            float X2;
            float Y1;
            float Y2;

            j = 0;
            for (i = 0; i < 75; i++)
            {
                plethOut[j++] = buffer[391 + i];

                float act = buffer[391 + i];

                // After samples 10, 20 and so on up to 70, one point is added from
                // Helper.InterpolateValue. The previous sample is given at x = 1, the current at x
                // = 3, and x = 2 is requested, so the point follows the current sample.
                if (i % 10 == 0 && i != 0)
                {
                    X1 = 1;
                    X2 = 3;
                    Y1 = prev;
                    Y2 = act;

                    var temp2 = Helper.InterpolateValue(X1, X2, 2f, Y1, Y2);
                    
                    plethOut[j++] = temp2;
                }
                prev = act;
            }

            // CO2 waveform
            for (int i2 = 0; i2 < 10; i2++)
            {
                co2Out[i2] = buffer[i2 + 486];
            }
            #endregion
        }

        /// <summary>
        /// Fills fresh draw buffers with the stored waveforms of the 5 packets (10 with
        /// needDoubleLength) ending at slot waveformScrollBarValue, newest first. It also derives
        /// hrSource, extendedMode and pacemakerMode from the packets read, and optionally scales
        /// every point.
        /// </summary>
        internal void GetHistoricalWaveforms(int waveformScrollBarValue, bool needDoubleLength, bool needsScaling)
        {
            uint drawBufferMultiplier = needDoubleLength ? (uint)2 : (uint)1;

            long offset;
            byte[] tempBuffer = new byte[512];

            // New arrays are allocated on each call: 410 or 820 entries for ECG and pleth, 50 or
            // 100 for CO2. A slot that ReadVitalsData cannot read leaves its block at zero.
            ecgDrawBuffer = new float[ECG_PLETH_DRAW_BUFFER_SIZE * drawBufferMultiplier];
            plethDrawBuffer = new float[ECG_PLETH_DRAW_BUFFER_SIZE * drawBufferMultiplier];
            co2DrawBuffer = new float[CO2_DRAW_BUFFER_SIZE * drawBufferMultiplier];

            float[] tempEcgDrawBuffer = new float[POINTS_PER_SECOND_ECG_PLETH];
            float[] tempPlethDrawBuffer = new float[POINTS_PER_SECOND_ECG_PLETH];
            float[] tempCo2DrawBuffer = new float[POINTS_PER_SECOND_CO2];

            uint incrementEcgAndPlethDrawBuffer = 0;
            uint incrementCo2DrawBuffer = 0;
            uint gridTickGapCounter = 0;

            // These start at their base values and are changed by any packet in the window below.
            hrSource = 0;
            extendedMode = 0;
            pacemakerMode = 1;

            // The (5 * drawBufferMultiplier) below is related
            // to the drawn number of seconds on the waveform,
            // which should be doubled when needDoubleLength is true
            for (int i = 0; i < (5 * drawBufferMultiplier); i++)
            {
                // Reads slot waveformScrollBarValue − i, going back one packet per step; slot 20
                // with 5 packets reads 20, 19, 18, 17 and 16.
                offset = (uint)((waveformScrollBarValue - i) * 512);
                if (offset < 0)
                {
                    continue;
                }
                if (ReadVitalsData(tempBuffer, (uint)offset, 512) == true)
                {
                    if (WvsmIO.INSTANCE.ValidateData(tempBuffer) == false) continue;

                    GetWaveforms(tempBuffer, tempEcgDrawBuffer, tempPlethDrawBuffer, tempCo2DrawBuffer);

                    for (var copyIndex = 0; copyIndex < tempEcgDrawBuffer.Length; copyIndex++)
                    {
                        // 81 − copyIndex reverses the 82 points so the newest sample of each
                        // packet comes first. Block k starts at k × 82, or k × 10 for CO2.
                        ecgDrawBuffer[incrementEcgAndPlethDrawBuffer + copyIndex] = tempEcgDrawBuffer[81 - copyIndex];
                    }

                    for (var copyIndex = 0; copyIndex < tempPlethDrawBuffer.Length; copyIndex++)
                    {
                        plethDrawBuffer[incrementEcgAndPlethDrawBuffer + copyIndex] = tempPlethDrawBuffer[81 - copyIndex];
                    }

                    for (var copyIndex = 0; copyIndex < tempCo2DrawBuffer.Length; copyIndex++)
                    {
                        co2DrawBuffer[incrementCo2DrawBuffer + copyIndex] = tempCo2DrawBuffer[(POINTS_PER_SECOND_CO2 - 1) - copyIndex];
                    }
                }

                incrementEcgAndPlethDrawBuffer += POINTS_PER_SECOND_ECG_PLETH;
                incrementCo2DrawBuffer += POINTS_PER_SECOND_CO2;

                // These flags accumulate over the window. One packet with bit 1 of byte 23 set
                // gives hrSource 2, one with byte 485 equal to 1 gives extendedMode 1, and one
                // with byte 24 zero clears pacemakerMode.
                if ((byte)(tempBuffer[23] & 0x2) == 0x2)
                {
                    hrSource = 2;
                }
                
                if (tempBuffer[485] == 1)
                {
                    extendedMode = 1;
                }

                if (tempBuffer[24] == 0)
                {
                    pacemakerMode = 0;
                }
            }

            // Scaling uses a height of 100, and any result above 99 is capped at 99.
            if (needsScaling == true)
            {
                for (int drawBufferIndex = 0; drawBufferIndex < ecgDrawBuffer.Length; drawBufferIndex++)
                {
                    ecgDrawBuffer[drawBufferIndex] = WvsmUIHelper.ScaleEcgDataPoint(ecgWaveScale, 100,
                    ecgDrawBuffer[drawBufferIndex], ecgBaseline, ecgGainControl);
                    if (ecgDrawBuffer[drawBufferIndex] > 99)
                    {
                        ecgDrawBuffer[drawBufferIndex] = 99;
                    }
                }

                for (int drawBufferIndex = 0; drawBufferIndex < plethDrawBuffer.Length; drawBufferIndex++)
                {
                    plethDrawBuffer[drawBufferIndex] = UIHelper.ScaleSinglePlethDataPoint(100, plethDrawBuffer[drawBufferIndex]);
                    if (plethDrawBuffer[drawBufferIndex] > 99)
                    {
                        plethDrawBuffer[drawBufferIndex] = 99;
                    }
                }

                for (int drawBufferIndex = 0; drawBufferIndex < co2DrawBuffer.Length; drawBufferIndex++)
                {
                    co2DrawBuffer[drawBufferIndex] = UIHelper.ScaleSingleCO2DataPoint(co2WaveScale, 100, co2DrawBuffer[drawBufferIndex]);
                    if (co2DrawBuffer[drawBufferIndex] > 99)
                    {
                        co2DrawBuffer[drawBufferIndex] = 99;
                    }
                }
            }
            
        }

        /// <summary>
        /// Builds one WvsmHistoricalDataPoint for every readingInterval-th slot below dsn, each
        /// with values and a 0/1 validity flag per vital; interval 60 with dsn 150 reads slots 0,
        /// 60 and 120. An empty or invalid packet, or an exception while decoding, gives the
        /// placeholder built with (i, true), and a failed read gives nothing. readingInterval must
        /// be at least 1 for the loop to advance.
        /// </summary>
        internal void ReadHistoricalDataPoints(string dataFilePath, uint readingInterval)
        {
            historicalPoints.Clear();

            byte[] tempBuffer = new byte[512];

            for (uint i = 0; i < dsn; i += readingInterval)
            {
                int receivedLength = 0;
                long offset = i * 512;

                if (FileIO.SafeRead(dataFilePath, tempBuffer, offset, 512, ref receivedLength))
                {
                    try
                    {
                        if (receivedLength == 0 || WvsmIO.INSTANCE.ValidateData(tempBuffer) == false)
                        {
                            historicalPoints.Add(new WvsmHistoricalDataPoint(i, true));
                            continue;
                        }

                        // SpO2 is invalid when the sensor is disconnected or out of track, or when
                        // the value is above 100.
                        uint spo2Data = tempBuffer[0x1B];
                        uint spo2Status = 1;
                        if ((tempBuffer[0x1D] & SENSOR_DISCONNECTED) == SENSOR_DISCONNECTED ||
                        (tempBuffer[0x1D] & OUT_OF_TRACK) == OUT_OF_TRACK
                        || tempBuffer[0x1B] > 100)
                        {
                            spo2Status = 0;
                        }

                        uint hrData = tempBuffer[0x1C];

                        // Simple logic for determining if the HR point is a valid
                        // data point. The source of the hrData can vary depending
                        // on how the device is configured.
                        uint hrStatus = (byte)((hrData == 255) ? 0 : 1);

                        // Systolic is stored as the summed value, as everywhere else. A nonzero
                        // status or a value of 255 marks the pair invalid.
                        uint nibpSys = (uint)tempBuffer[0x1E] + tempBuffer[0x1F];
                        uint nibpDia = tempBuffer[0x1F];
                        uint nibpStatus = 1;
                        if (tempBuffer[0x20] != 0 || nibpSys == 255 || nibpDia == 255)
                        {
                            nibpStatus = 0;
                        }


                        uint respiration = tempBuffer[0x1D7];

                        // Simple logic for determining if the respiration point is a valid
                        // data point. The patientHistory logging can vary depending
                        // on how the device is configured.
                        uint respStatus = (byte)((respiration == 255) ? 0 : 1);

                        // Simple logic for determining if the temp point is a valid
                        // data point. The patientHistory logging can vary depending
                        // on how the device is configured.
                        int temperature = tempBuffer[0x1D6];
                        // 255 marks a missing temperature. The raw byte is still converted, and
                        // tempStatus tells readers to ignore the result.
                        uint tempStatus = (byte)((temperature == 255) ? 0 : 1);

                        // Convert the celsius data
                        float temperatureInCelcius = Helper.ConvertWvsmTempToActualTemp(temperature);

                        // Simple logic for determining if the GCS point is valid.
                        // A valid point is when all three ratings are valid.
                        uint gcsE = tempBuffer[0x1D2];
                        uint gcsV = tempBuffer[0x1D3];
                        uint gcsM = tempBuffer[0x1D4];
                        // GCS is valid only when all three ratings are in range; E 4, V 5, M 7
                        // gives 0.
                        uint gcsStatus = (byte)(((gcsE >= 1 && gcsE <= 4) &&
                                   (gcsV >= 1 && gcsV <= 5) &&
                                   (gcsM >= 1 && gcsM <= 6)) ? 1 : 0);

                        // Only valid for miniCaps
                        uint etco2Status = 0;
                        uint fico2Status = 0;
                        uint co2RespStatus = 0;
                        float etco2InUnits = 0;
                        float fico2InUnits = 0;
                        uint co2Respiration = 0;

                        // CO2 values count only for packets of version 174 or later with byte 23
                        // bit 3 set and 255 at byte 0x1F1 (497), the same marker UpdateData uses
                        // for the CO2 alarm layout. Otherwise all CO2 values and statuses stay 0.
                        if (tempBuffer[0x2B] >= PACKET_VERSION_4 && 
                               Convert.ToBoolean((tempBuffer[0x17] >> 3) & 0x01) == true
                               && tempBuffer[0x1F1] == 255)
                        {
                            byte co2Status = tempBuffer[0x7];
                            byte co2Type = tempBuffer[0x2C];
                            int cause = 0;
                            uint co2Pressure = 0;

                            switch (co2Type)
                            {
                                case GOLDWEI_CO2:
                                    // warning
                                    cause = tempBuffer[0x8];
                                    break;
                                case MASIMO_CO2:
                                    co2Pressure = tempBuffer[0x8];
                                    co2Pressure <<= 8;
                                    co2Pressure |= tempBuffer[0x9];

                                    // The vendor type 2 cause uses the same masks as co2Warning in
                                    // UpdateData and is reduced to 0 or 1. Vendor type 1 takes
                                    // byte 8 as sent, so only a value of exactly 1 marks the CO2
                                    // data invalid below.
                                    cause = (byte)(tempBuffer[0xC] | (tempBuffer[0xD] & 0xCC) | (co2Status & 0xF2));
                                    if (cause != 0)
                                    {
                                        cause = 1;
                                    }
                                    break;
                            }

                            etco2InUnits = tempBuffer[0x1D5];
                            fico2InUnits = tempBuffer[0x1D8];
                            co2Respiration = tempBuffer[0x1D9];

                            // Units come from this instance's co2Units field. For 50 at pressure
                            // 1013, percent gives 5.0, mmHg gives 50 / 1000 × 1013 × 750 / 1000 =
                            // 37.99 truncated to 37, and kPa about 5.06. The pressure stays 0 for
                            // vendor type 1, so the mmHg and kPa conversions return 255 there.
                            switch (co2Units)
                            {
                                case 1:
                                    etco2InUnits = ConvertCo2ToPercent((int)etco2InUnits);
                                    fico2InUnits = ConvertCo2ToPercent((int)fico2InUnits);
                                    break;
                                case 2:
                                    etco2InUnits = ConvertCo2TokPa((int)etco2InUnits, co2Pressure);
                                    fico2InUnits = ConvertCo2TokPa((int)fico2InUnits, co2Pressure);
                                    break;
                                default:
                                    etco2InUnits = ConvertCo2TommHg((int)etco2InUnits, co2Pressure);
                                    fico2InUnits = ConvertCo2TommHg((int)fico2InUnits, co2Pressure);
                                    break;
                            }

                            // EtCO2 and FiCO2 validity follow the cause alone; respiration also
                            // needs a value other than 255.
                            etco2Status = (byte)(cause == 1 ? 0 : 1);
                            fico2Status = (byte)(cause == 1 ? 0 : 1);
                            co2RespStatus = (byte)((co2Respiration != 255 && cause != 1) ? 1 : 0);
                        }

                        // All the data suitable for logging created here
                        var dp = new WvsmHistoricalDataPoint(
                            i,
                            spo2Data, hrData, nibpSys, nibpDia,
                            respiration, temperatureInCelcius, gcsE, gcsV, gcsM,
                            etco2InUnits, fico2InUnits, co2Respiration,
                            spo2Status, hrStatus, nibpStatus,
                            respStatus, tempStatus, gcsStatus,
                            etco2Status, fico2Status, co2RespStatus);

                        historicalPoints.Add(dp);
                    }
                    catch
                    {
                        historicalPoints.Add(new WvsmHistoricalDataPoint(i, true));
                    }
                }
            }
        }

        /// <summary>
        /// Maps a command code to its received flag and stores statusChoice there. BP take and stop
        /// share bpReceived, and pump start and stop share startStopCo2Received. Codes not listed,
        /// such as ENTER_MEDICAL_ID, change nothing.
        /// </summary>
        internal override void UpdateCommandReceivedStatus(int statusToBeUpdated, bool statusChoice, bool isCommon)
        {
            switch (statusToBeUpdated)
            {
                case ADD_GCS:
                    gcsReceived = statusChoice;
                    break;
                case ADD_TEMP:
                    tempReceived = statusChoice;
                    break;
                case ADD_RESP:
                    respReceived = statusChoice;
                    break;
                case EDIT_CONFIGURATION:
                    settingsReceived = statusChoice;
                    break;
                case ALARM_CONFIGURATION:
                    alarmsReceived = statusChoice;
                    break;
                case FIND_WVSM:
                    findReceived = statusChoice;
                    break;
                case TAKE_BP_MEASUREMENT:
                case STOP_BP_MEASUREMENT:
                    bpReceived = statusChoice;
                    break;
                case FACTORY_DEFAULT:
                    factoryDefaultsReceived = statusChoice;
                    break;
                case LOW_POWER_MODE:
                    lowPowerReceived = statusChoice;
                    break;
                case ALARM_CONFIGURATION_MINICAP:
                    miniCapAlarmsReceived = statusChoice;
                    break;
                case SET_GAS_COMPENSATION:
                    gasCompensationReceived = statusChoice;
                    break;
                case START_CO2_ZERO:
                    zeroCo2Received = statusChoice;
                    break;
                case SET_CO2_UNITS:
                    co2UnitReceived = statusChoice;
                    break;
                case START_CO2_PUMP:
                case STOP_CO2_PUMP:
                    startStopCo2Received = statusChoice;
                    break;
            }
        }

        /// <summary>
        /// Counts a retry on the stored WvsmCommand and resends its already built bytes. inputType
        /// 2 goes out over serial and inputType 3 is not resent. Any other type goes by UDP to the
        /// device address on port 2004, or on DeviceIO.UDP_PORT for version 173 and up. The command
        /// passed in must be a WvsmCommand, or the cast throws.
        /// </summary>
        internal override void HandleCommandRetry(DeviceCommand commandToRetry)
        {
            WvsmCommand wvsmCmd = (WvsmCommand)commandToRetry;

            wvsmCmd.retries++;

            if (deviceInputSource.inputType == 2)
            {
                WvsmFTDI.INSTANCE.SendSerialData(deviceInputSource.ftdiSerialNumber, wvsmCmd.commandData);
            }
            else if (deviceInputSource.inputType != 3)
            {
                IPEndPoint ipEndPoint = new IPEndPoint(deviceInputSource.ipEndPoint.Address, 2004);
                if (packetVersion >= 173)
                {
                    ipEndPoint.Port = DeviceIO.UDP_PORT;
                }
                DeviceIO.SendUdpData(ipEndPoint, wvsmCmd.commandData);
            }
        }

        /// <summary>
        /// Resets the failed command's flag to true so it no longer shows as pending, then raises
        /// an error alert whose source is the device name plus the friendly id. Unknown codes keep
        /// the generic caption and message. For friendly id AB, a failed Take BP gives the message
        /// AB Take BP Failed.
        /// </summary>
        internal override void UpdateCommandReceivedStatusOnFault(int faultType, bool isCommon, bool isRemote)
        {
            string tempSource = GetDeviceName() + friendlyIdString;
            string tempCaption = "Failed sending command";
            string tempMessage = friendlyIdString + " Command Failed";

            switch (faultType)
            {
                case TAKE_BP_MEASUREMENT:
                    tempCaption = "Failed sending Take BP command";
                    tempMessage = friendlyIdString + " Take BP Failed";
                    bpReceived = true;
                    break;
                case STOP_BP_MEASUREMENT:
                    tempCaption = "Failed sending Stop BP command";
                    tempMessage = friendlyIdString + " Stop BP Failed";
                    bpReceived = true;
                    break;
                case FIND_WVSM:
                    tempCaption = "Failed sending Find command";
                    tempMessage = friendlyIdString + " Find Failed";
                    findReceived = true;
                    break;
                case EDIT_CONFIGURATION:
                    tempCaption = "Failed sending Edit Configuration command";
                    tempMessage = friendlyIdString + " Config Failed";
                    settingsReceived = true;
                    break;
                case ADD_GCS:
                    tempCaption = "Failed sending GCS command";
                    tempMessage = friendlyIdString + " GCS Failed";
                    gcsReceived = true;
                    break;
                case ADD_RESP:
                    tempCaption = "Failed sending Respiration command";
                    tempMessage = friendlyIdString + " Resp Failed";
                    respReceived = true;
                    break;
                case ADD_TEMP:
                    tempCaption = "Failed sending Temperature command";
                    tempMessage = friendlyIdString + " Temp Failed";
                    tempReceived = true;
                    break;
                case ALARM_CONFIGURATION:
                    tempCaption = "Failed sending Alarm command";
                    tempMessage = friendlyIdString + " Alarms Failed";
                    alarmsReceived = true;
                    break;
                case FACTORY_DEFAULT:
                    tempCaption = "Failed sending Factory Defaults command";
                    tempMessage = friendlyIdString + " Factory Defaults Failed";
                    factoryDefaultsReceived = true;
                    break;
                case LOW_POWER_MODE:
                    tempCaption = "Failed sending Low Power Mode command";
                    tempMessage = friendlyIdString + " LPM Failed";
                    lowPowerReceived = true;
                    break;
                case ALARM_CONFIGURATION_MINICAP:
                    tempCaption = "Failed sending miniCap Alarm command";
                    tempMessage = friendlyIdString + " miniCap Alarms Failed";
                    miniCapAlarmsReceived = true;
                    break;
                case SET_GAS_COMPENSATION:
                    tempCaption = "Failed sending miniCap Gas Compensation command";
                    tempMessage = friendlyIdString + " Gas Comp Failed";
                    gasCompensationReceived = true;
                    break;
                case START_CO2_ZERO:
                    tempCaption = "Failed sending miniCap Start CO2 Zero command";
                    tempMessage = friendlyIdString + " CO2 Zero Failed";
                    zeroCo2Received = true;
                    break;
                case SET_CO2_UNITS:
                    tempCaption = "Failed sending miniCap CO2 Units command";
                    tempMessage = friendlyIdString + " CO2 Units Failed";
                    co2UnitReceived = true;
                    break;
                case START_CO2_PUMP:
                    tempCaption = "Failed sending miniCap Start CO2 Pump command";
                    tempMessage = friendlyIdString + " Start CO2 Failed";
                    startStopCo2Received = true;
                    break;
                case STOP_CO2_PUMP:
                    tempCaption = "Failed sending Stop CO2 Pump command";
                    tempMessage = friendlyIdString + " Stop CO2 Failed";
                    startStopCo2Received = true;
                    break;
            }

            AlertManager.INSTANCE.AddAlert(tempSource, tempCaption, tempMessage, AlertManager.ERROR);
        }

        /// <summary>
        /// Builds the 20-byte command packet: 0xFF, the code, up to 16 data bytes at 2–17, a
        /// checksum at 18 and a zero at 19. Version 173 and up replace it with an encrypted frame,
        /// and a wrap failure returns before anything is queued. The packet is registered with
        /// AddCommand for retries, and any old fault for the code is removed. It then goes out by
        /// UDP for local devices, through the TCP server for remote ones, or over serial for
        /// inputType 2. Exceptions are logged and not rethrown.
        /// </summary>
        internal void SendCommand(byte command, byte[] commandData)
        {
            try
            {
                byte[] sendData = new byte[20];
                sendData[0] = 0xFF;
                sendData[1] = command;

                // commandData must fit in 16 bytes. The 8-byte medical id leaves bytes 10 to 17
                // zero, and a null body leaves all 16 zero.
                if (commandData != null)
                {
                    Array.Copy(commandData, 0, sendData, 2, commandData.Length);
                }
                else
                {
                    for (int i = 2; i < 18; i++)
                    {
                        sendData[i] = 0;
                    }
                }

                // The checksum is the wrapping byte sum of bytes 0 to 17: ADD_RESP (15) with a
                // rate of 20 gives 255 + 15 + 20 = 290, stored as 34.
                byte cs = (byte)0x00;
                for (int i = 0; i < 18; i++)
                {
                    cs += sendData[i];
                }

                sendData[18] = cs;
                sendData[19] = 0x00;

                if (packetVersion >= 173)       // 0xAD
                {
                    sendData = CreatePacketLibCommand(sendData);
                    if (sendData == null)
                        return;
                }

                AddCommand(sendData, command, false, false);
                RemoveCommandFault(command);

                if (deviceInputSource.inputType != 2)
                {
                    if (deviceInputSource.isLocal)
                    {
                        IPEndPoint ipEndPoint = new IPEndPoint(deviceInputSource.ipEndPoint.Address, 2004);
                        if (packetVersion >= 173)
                        {
                            ipEndPoint.Port = DeviceIO.UDP_PORT;
                        }
                        DeviceIO.SendUdpData(ipEndPoint, sendData);
                    }
                    else
                    {

                        TCPClientProcessVitals.CreateAndSendDeviceCommandUploadMessage(this, sendData,
                                                                                       sendData.Length);
                    }
                }
                else
                {
                    WvsmFTDI.INSTANCE.SendSerialData(deviceInputSource.ftdiSerialNumber, sendData);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("WVSM SendCommand fail");
            }
        }

        /// <summary>
        /// Encrypts the 20-byte command with the AES-128-CBC wrapper. It uses the PIN pair's
        /// outbound key when pinSet, and the default outbound WVSM key otherwise. The result goes
        /// into a frame addressed to this device's hardware id with direction ToDevice. Returns
        /// null when wrapping throws WrapperException, and SendCommand then drops the command.
        /// </summary>
        internal byte[] CreatePacketLibCommand(byte[] commandData)
        {
            PrideTia.Framing.IWrapper encryptor;

            // Create encryption wrapper manually and create a frame (includes wrapper) in two steps
            // because FrameBuilder automatically adds a CRC and we need to send the frame without
            // a CRC wrapper
            if (pinSet)
            {
                encryptor = new PrideTia.Framing.Aes128CbcWrapper(pair.encryptionKeys.encryptionKeyOutbound);
            }
            else
            {
                encryptor = new PrideTia.Framing.Aes128CbcWrapper(WvsmSettings.GetKeyBytes((int)WvsmSettings.WvsmKeyType.KEY_TYPE_WVSM_OUTBOUND));
            }
				
            byte[] encryptedPayload;

            try
            {
                encryptedPayload = encryptor.Wrap(commandData);
            }
            catch (PrideTia.Framing.WrapperException)
            {
                return null;
            }

            uint hardwareIdValueFromByteArray = GetHardwareId(hardwareIdBytes);
            PrideTia.Framing.HardwareId hardwareId = new PrideTia.Framing.HardwareId(hardwareIdValueFromByteArray);

            var header = new PrideTia.Framing.FrameHeaderBuilder()
                .WithContentLength(encryptedPayload.Length)
                .WithWrapperTypeValue((int)encryptor.WrapperType)
                .WithDeviceTypeValue((int)PrideTia.Framing.DeviceType.Generic)
                .WithHardwareId(hardwareId)
                .WithFrameDirection(PrideTia.Framing.FrameDirection.ToDevice)
                .Build();

            var frame = new PrideTia.Framing.Frame(header, encryptedPayload);
            return frame.ToByteArray();
        }

        /// <summary>
        /// Each Create...Command builder fills a 16-byte body for SendCommand and marks its command
        /// as pending by clearing the received flag; none of them sends. Here byte 0 is the rate
        /// and the rest are zero.
        /// </summary>
        internal void CreateRespirationCommand(out byte[] sendBuffer, byte respiration)
        {
            sendBuffer = new byte[16];

            sendBuffer[0] = respiration;
            sendBuffer[1] = 0;
            sendBuffer[2] = 0;
            sendBuffer[3] = 0;
            sendBuffer[4] = 0;
            sendBuffer[5] = 0;
            sendBuffer[6] = 0;
            sendBuffer[7] = 0;
            sendBuffer[8] = 0;
            sendBuffer[9] = 0;
            sendBuffer[10] = 0;
            sendBuffer[11] = 0;
            sendBuffer[12] = 0;
            sendBuffer[13] = 0;
            sendBuffer[14] = 0;
            sendBuffer[15] = 0;

            respReceived = false;
        }

        /// <summary>
        /// Byte 0 carries the temperature byte and the rest are zero; tempReceived stays false
        /// until a status update or fault sets it.
        /// </summary>
        internal void CreateTemperatureCommand(out byte[] sendBuffer, byte temperature)
        {
            sendBuffer = new byte[16];

            sendBuffer[0] = temperature;
            sendBuffer[1] = 0;
            sendBuffer[2] = 0;
            sendBuffer[3] = 0;
            sendBuffer[4] = 0;
            sendBuffer[5] = 0;
            sendBuffer[6] = 0;
            sendBuffer[7] = 0;
            sendBuffer[8] = 0;
            sendBuffer[9] = 0;
            sendBuffer[10] = 0;
            sendBuffer[11] = 0;
            sendBuffer[12] = 0;
            sendBuffer[13] = 0;
            sendBuffer[14] = 0;
            sendBuffer[15] = 0;

            tempReceived = false;
        }

        /// <summary>
        /// Bytes 0 to 2 carry the E, V and M ratings, the same order packets report them at 0x1D2
        /// to 0x1D4.
        /// </summary>
        internal void CreateGcsCommand(out byte[] sendBuffer, byte gcsE, byte gcsV, byte gcsM)
        {
            sendBuffer = new byte[16];

            sendBuffer[0] = gcsE;
            sendBuffer[1] = gcsV;
            sendBuffer[2] = gcsM;
            sendBuffer[3] = 0;
            sendBuffer[4] = 0;
            sendBuffer[5] = 0;
            sendBuffer[6] = 0;
            sendBuffer[7] = 0;
            sendBuffer[8] = 0;
            sendBuffer[9] = 0;
            sendBuffer[10] = 0;
            sendBuffer[11] = 0;
            sendBuffer[12] = 0;
            sendBuffer[13] = 0;
            sendBuffer[14] = 0;
            sendBuffer[15] = 0;

            gcsReceived = false;
        }

        /// <summary>
        /// Packs the configuration into the body. The friendly id goes at 0 and 1. The three
        /// default flags go at bits 7, 6 and 5 of byte 2, using only bit 0 of each argument. The
        /// BP, ECG, HR and mode settings fill 4 to 13. deviceIdIn needs two bytes; a shorter array
        /// throws, which is logged and returns false with settingsReceived unchanged.
        /// </summary>
        internal bool CreateConfigurationCommand(out byte[] sendBuffer, byte[] deviceIdIn, 
                                                       byte autoBpIn, byte readingIntervalIn, 
                                                       byte ecgScaleIn, byte hrSourceIn, 
                                                       byte ecgGainControlIn, byte extendedModeIn, 
                                                       byte filterEcgIn, byte nibpModeIn, 
                                                       byte wifiOn, byte bleOn, byte autoShutdown, byte saveToFlashIn)
        {
            sendBuffer = new byte[16];
            try
            {
                byte tempFlags = 0x00;
                tempFlags |= (byte)((wifiOn & 0x01) << WIFI_ON_OFF_DEFAULT_SHIFT);
                tempFlags |= (byte)((autoShutdown & 0x01) << AUTO_OFF_DEFAULT_SHIFT);
                tempFlags |= (byte)((bleOn & 0x01) << BLE_ON_DEFAULT_SHIFT);

                sendBuffer[0] = deviceIdIn[0];
                sendBuffer[1] = deviceIdIn[1];
                sendBuffer[2] = tempFlags;
                sendBuffer[3] = 0;
                sendBuffer[4] = autoBpIn;
                sendBuffer[5] = readingIntervalIn;
                sendBuffer[6] = 0;
                sendBuffer[7] = ecgScaleIn;
                sendBuffer[8] = hrSourceIn;
                sendBuffer[9] = nibpModeIn;
                sendBuffer[10] = ecgGainControlIn;
                sendBuffer[11] = extendedModeIn;
                sendBuffer[12] = filterEcgIn;
                sendBuffer[13] = saveToFlashIn;
                sendBuffer[14] = 0;
                sendBuffer[15] = 0;

                settingsReceived = false;
                return true;
            }
            catch
            {
                Log.WriteErrorLogEntry("WVSM CreateConfigurationCommand failure");
                return false;
            }
        }

        /// <summary>
        /// Byte 0 is the enable flag, 1 to 3 the on, off and screen times, and 4 the save-to-flash
        /// flag. The method always returns true.
        /// </summary>
        internal bool CreateLPMCommand(out byte[] sendBuffer, bool enabledChecked, bool saveToFlashChecked,
                                              byte onTime, byte offTime, byte screenTime)

        {
            sendBuffer = new byte[16];

            sendBuffer[0] = (byte)(enabledChecked ? 1 : 0);
            sendBuffer[1] = onTime;
            sendBuffer[2] = offTime;
            sendBuffer[3] = screenTime;
            sendBuffer[4] = (byte)(saveToFlashChecked ? 1 : 0);
            sendBuffer[5] = 0;
            sendBuffer[6] = 0;
            sendBuffer[7] = 0;
            sendBuffer[8] = 0;
            sendBuffer[9] = 0;
            sendBuffer[10] = 0;
            sendBuffer[11] = 0;
            sendBuffer[12] = 0;
            sendBuffer[13] = 0;
            sendBuffer[14] = 0;
            sendBuffer[15] = 0;

            lowPowerReceived = false;
            return true;
        }

        /// <summary>
        /// The body order is SpO2 yellow and red, then HR low and high, systolic low and high, and
        /// diastolic low and high, each yellow before red, with the save-to-defaults flag at byte
        /// 14. This differs from the packet layout UpdateData reads, which starts with HR and ends
        /// with SpO2 at 509 and 510.
        /// </summary>
        internal void CreateAlarmsCommand(out byte[] sendBuffer, bool saveToDefaults,
                                          byte spo2YellowIn, byte spo2RedIn,
                                          byte hrLowYellowIn, byte hrLowRedIn,
                                          byte hrHighYellowIn, byte hrHighRedIn,
                                          byte bpSysLowYellowIn, byte bpSysLowRedIn,
                                          byte bpSysHighYellowIn, byte bpSysHighRedIn,
                                          byte bpDiaLowYellowIn, byte bpDiaLowRedIn,
                                          byte bpDiaHighYellowIn, byte bpDiaHighRedIn)
        {
            sendBuffer = new byte[16];

            byte saveToDefaultsCmd;

            if (saveToDefaults)
            {
                saveToDefaultsCmd = 1;
            }
            else
            {
                saveToDefaultsCmd = 0;
            }

            sendBuffer[0] = spo2YellowIn;
            sendBuffer[1] = spo2RedIn;
            sendBuffer[2] = hrLowYellowIn;
            sendBuffer[3] = hrLowRedIn;
            sendBuffer[4] = hrHighYellowIn;
            sendBuffer[5] = hrHighRedIn;
            sendBuffer[6] = bpSysLowYellowIn;
            sendBuffer[7] = bpSysLowRedIn;
            sendBuffer[8] = bpSysHighYellowIn;
            sendBuffer[9] = bpSysHighRedIn;
            sendBuffer[10] = bpDiaLowYellowIn;
            sendBuffer[11] = bpDiaLowRedIn;
            sendBuffer[12] = bpDiaHighYellowIn;
            sendBuffer[13] = bpDiaHighRedIn;
            sendBuffer[14] = saveToDefaultsCmd;
            sendBuffer[15] = 0;

            alarmsReceived = false;
        }

        /// <summary>
        /// EtCO2 limits go at 0–3, respiration limits at 4–7, FiCO2 yellow and red at 8 and 9, and
        /// the save flag at 14. The arguments list FiCO2 before respiration, but the body puts
        /// respiration first, as packets do at 502 to 507.
        /// </summary>
        internal void CreateMiniCapAlarmsCommand(out byte[] sendBuffer, byte etco2LowRedIn, byte etco2LowYellowIn, byte etco2HighYellowIn, byte etco2HighRedIn, 
            byte fico2YellowIn, byte fico2RedIn, byte respLowRedIn, byte respLowYellowIn, byte respHighYellowIn, byte respHighRedIn, bool saveToDefaults)
        {
            sendBuffer = new byte[16];

            byte saveToDefaultsCmd = (byte)(saveToDefaults ? 1 : 0);

            sendBuffer[0] = etco2LowRedIn;
            sendBuffer[1] = etco2LowYellowIn;
            sendBuffer[2] = etco2HighYellowIn;
            sendBuffer[3] = etco2HighRedIn;
            sendBuffer[4] = respLowRedIn;
            sendBuffer[5] = respLowYellowIn;
            sendBuffer[6] = respHighYellowIn;
            sendBuffer[7] = respHighRedIn;
            sendBuffer[8] = fico2YellowIn;
            sendBuffer[9] = fico2RedIn;
            sendBuffer[10] = 0;
            sendBuffer[11] = 0;
            sendBuffer[12] = 0;
            sendBuffer[13] = 0;
            sendBuffer[14] = saveToDefaultsCmd;
            sendBuffer[15] = 0;

            miniCapAlarmsReceived = false;
        }

        /// <summary>
        /// Gas type, O2 compensation and anaesthetic value go at bytes 0 to 2.
        /// </summary>
        internal void CreateMiniCapGasCompCommand(out byte[] sendBuffer, byte gasType, byte o2Comp, byte anesthetic)
        {
            sendBuffer = new byte[16];

            sendBuffer[0] = gasType;
            sendBuffer[1] = o2Comp;
            sendBuffer[2] = anesthetic;
            sendBuffer[3] = 0;
            sendBuffer[4] = 0;
            sendBuffer[5] = 0;
            sendBuffer[6] = 0;
            sendBuffer[7] = 0;
            sendBuffer[8] = 0;
            sendBuffer[9] = 0;
            sendBuffer[10] = 0;
            sendBuffer[11] = 0;
            sendBuffer[12] = 0;
            sendBuffer[13] = 0;
            sendBuffer[14] = 0;
            sendBuffer[15] = 0;

            gasCompensationReceived = false;
        }

        /// <summary>
        /// The unit code goes at byte 0, with values as in Co2Units, and the startup-default flag
        /// at byte 1.
        /// </summary>
        internal void CreateMiniCapCo2UnitsCommand(out byte[] sendBuffer, byte co2Units, byte saveAsStartupDefault)
        {
            sendBuffer = new byte[16];

            sendBuffer[0] = co2Units;
            sendBuffer[1] = saveAsStartupDefault;
            sendBuffer[2] = 0;
            sendBuffer[3] = 0;
            sendBuffer[4] = 0;
            sendBuffer[5] = 0;
            sendBuffer[6] = 0;
            sendBuffer[7] = 0;
            sendBuffer[8] = 0;
            sendBuffer[9] = 0;
            sendBuffer[10] = 0;
            sendBuffer[11] = 0;
            sendBuffer[12] = 0;
            sendBuffer[13] = 0;
            sendBuffer[14] = 0;
            sendBuffer[15] = 0;

            co2UnitReceived = false;
        }

        /// <summary>
        /// Builds a protobuf common write request for the Invalid resource with an empty payload.
        /// FrameBuilder frames it with a CRC-32 wrapper as a generic device frame directed to the
        /// device; no hardware id is set. Returns false with an empty buffer if anything throws.
        /// </summary>
        static internal bool CreateEmptyResourceCommand(out byte[] sendBuffer)
        {
            DeviceMessage messageToBeSent = null;
            byte[] cmdData = null;

            try
            {
                Header newPtrRequestHeader = new Header
                {
                    Common = true,
                    Type = Header.Types.Type.WriteRequest,
                    Resource = (long)Header.Types.Resource.Invalid
                };
                messageToBeSent = new DeviceMessage(newPtrRequestHeader, new byte[0]);

                // Create wrapper
                PrideTia.Framing.Crc32Wrapper wrapper = new PrideTia.Framing.Crc32Wrapper();

                PrideTia.Framing.Frame frame = new PrideTia.Framing.FrameBuilder(
                                                    messageToBeSent.ToByteArray(),
                                                    wrapper)
                                                .WithDeviceTypeValue((int)PrideTia.Framing.DeviceType.Generic)
                                                .WithFrameDirection(PrideTia.Framing.FrameDirection.ToDevice)
                                                .Build();
                cmdData = frame.ToByteArray();

                sendBuffer = new byte[cmdData.Length];
                Array.Copy(cmdData, sendBuffer, sendBuffer.Length);

                return true;
            }
            catch
            {
                sendBuffer = new byte[0];
                return false;
            }
        }

        /// <summary>
        /// Big-endian: bytes 0x12, 0x34, 0x56, 0x78 give 0x12345678. The array needs at least four
        /// bytes.
        /// </summary>
        static internal uint GetHardwareId(byte[] uniqueDeviceIdIn)
        {
            uint hardwareIdValueFromByteArray = uniqueDeviceIdIn[0];
            hardwareIdValueFromByteArray <<= 8;
            hardwareIdValueFromByteArray |= uniqueDeviceIdIn[1];
            hardwareIdValueFromByteArray <<= 8;
            hardwareIdValueFromByteArray |= uniqueDeviceIdIn[2];
            hardwareIdValueFromByteArray <<= 8;
            hardwareIdValueFromByteArray |= uniqueDeviceIdIn[3];

            return hardwareIdValueFromByteArray;
        }

        internal override object CreatePanel()
        {
            return new WvsmLiveDataPanel(this, 0, 0);
        }

        internal override object CreateMultiViewPanel(int width, int heigth)
        {
            return new WvsmMultiDevicePanel(this, width, heigth);
        }

        /// <summary>
        /// Queues a first row with dash placeholders in lime to both the live and multi-view queues
        /// and sets hasListViewItems. command is 0 here and 2 in UpdateDeviceListViewItem.
        /// </summary>
        internal override void CreateDeviceListViewItem()
        {
            DeviceListViewItem devicelviTemp;

            devicelviTemp = new DeviceListViewItem();

            devicelviTemp.guid = guid;

            devicelviTemp.text1 = Encoding.Default.GetString(friendlyId, 0, friendlyId.Length);
            devicelviTemp.text2 = "---";
            devicelviTemp.text3 = "---";
            devicelviTemp.text4 = "---";
            devicelviTemp.color1 = Color.Lime;
            devicelviTemp.color2 = Color.Lime;
            devicelviTemp.color3 = Color.Lime;
            devicelviTemp.color4 = Color.Lime;

            //commandless
            devicelviTemp.command = 0;

            //Battery status
            UpdateBatteryStatus(devicelviTemp, battery, 20, 40, 60, 80);

            devicelviTemp.type = deviceType;

            devicelviTemp.isLocal = deviceInputSource.isLocal;

            DeviceContainer.INSTANCE.deviceListViewQueueLive.Enqueue(devicelviTemp);
            DeviceContainer.INSTANCE.deviceListViewQueueMulti.Enqueue(devicelviTemp);

            hasListViewItems = true;
        }

        /// <summary>
        /// Builds a full row from the current values and enqueues the same object to both queues.
        /// Each vital gets its own colour by the same limit rules as CalculateState, without the
        /// early return. The first colour is the overall color already stored on the device.
        /// </summary>
        internal override void UpdateDeviceListViewItem()
        {
            DeviceListViewItem tempDevicelviTemp = new DeviceListViewItem();

            Color tempSpo2Color, tempPrColor, tempNibpColor;
            string tempSpo2Text, tempPrText, tempNibpText;

            // SpO2 value
            if (((spo2HrStatus & SENSOR_DISCONNECTED) == SENSOR_DISCONNECTED) //sensor off
                || ((spo2HrStatus & OUT_OF_TRACK) == OUT_OF_TRACK) || spo2 > 100)				// out of track
            {
                // Unlike CalculateState, a disconnected sensor here shows dashes in yellow.
                tempSpo2Color = Color.Yellow;
                tempSpo2Text = "---";
            }
            else
            {
                tempSpo2Color = Color.Lime;
                if (spo2 <= spo2LowYellow)
                {
                    tempSpo2Color = Color.Yellow;
                }
                if (spo2 <= spo2LowRed)
                {
                    tempSpo2Color = Color.Red;
                }
                tempSpo2Text = String.Format("{0}", spo2);
            }

            // HR/PR
            if (hr == 255)		// invalid?
            {
                tempPrColor = Color.Yellow;
                tempPrText = "---";
            }
            else
            {
                tempPrColor = Color.Lime;
                if (hr <= hrLowYellow || hr >= hrHighYellow)
                {
                    tempPrColor = Color.Yellow;
                }
                if (hr <= hrLowRed || hr >= hrHighRed)
                {
                    tempPrColor = Color.Red;
                }
                tempPrText = String.Format("{0}", hr);
            }

            if ((hrSource & 0x01) == 0x01)
            {
                tempDevicelviTemp.switchToHR = true;
            }
            else
            {
                tempDevicelviTemp.switchToHR = false;
            }

            if ((lowPowerModeEnabled & 0x01) == 0x01)
            {
                tempDevicelviTemp.isLpm = true;
            }
            else
            {
                tempDevicelviTemp.isLpm = false;
            }

            // NIBP
            if (bpStatus != 0 || bpSys == 255 || bpDia == 255)	// nibp not taken yet?
            {
                tempNibpColor = Color.Yellow;
                tempNibpText = "---/---";
            }
            else
            {
                // Systolic for display and limits is bpSys + bpDia; 40 and 80 give 120/80. That is
                // lime against systolic limits 90, 70, 160, 200 and diastolic limits 50, 40, 90,
                // 100. Both yellow and red test systolic and diastolic, and red is checked last so
                // it wins.
                int systolicPlusDiastolic = bpSys + bpDia;
                tempNibpColor = Color.Lime;

                // Combo yellow alarm
                if (systolicPlusDiastolic <= bpSysLowYellow || systolicPlusDiastolic >= bpSysHighYellow ||
                    bpDia <= bpDiaLowYellow || bpDia >= bpDiaHighYellow)
                {
                    tempNibpColor = Color.Yellow;
                }

                // Combo red alarm
                if (systolicPlusDiastolic <= bpSysLowRed || systolicPlusDiastolic >= bpSysHighRed ||
                    bpDia <= bpDiaLowRed || bpDia >= bpDiaHighRed)
                {
                    tempNibpColor = Color.Red;
                }

                tempNibpText = String.Format("{0}/{1}", bpSys + bpDia, bpDia);
            }

            tempDevicelviTemp.guid = guid;

            tempDevicelviTemp.text1 = Encoding.Default.GetString(friendlyId, 0, friendlyId.Length);
            tempDevicelviTemp.text2 = tempSpo2Text;
            tempDevicelviTemp.text3 = tempPrText;
            tempDevicelviTemp.text4 = tempNibpText;

            // A timed-out device shows every colour gray but keeps the last texts.
            if (timedOut == false)
            {
                // device time not exceeded
                tempDevicelviTemp.color1 = color;
                tempDevicelviTemp.color2 = tempSpo2Color;
                tempDevicelviTemp.color3 = tempPrColor;
                tempDevicelviTemp.color4 = tempNibpColor;
            }
            else
            {
                tempDevicelviTemp.color1 = Color.Gray;
                tempDevicelviTemp.color2 = Color.Gray;
                tempDevicelviTemp.color3 = Color.Gray;
                tempDevicelviTemp.color4 = Color.Gray;
            }

            // A patientId set on the device wins; otherwise the id comes from the TCP connection's
            // setPatientId record. First and last names are taken from the TCP record in both
            // cases.
            if (patientId != null)
                tempDevicelviTemp.patId = Encoding.UTF8.GetString(patientId);
            else
                tempDevicelviTemp.patId = tcpClientConnection.setPatientId.patientId;

            tempDevicelviTemp.patFirst = tcpClientConnection.getPatientInfo.firstName;
            tempDevicelviTemp.patLast = tcpClientConnection.getPatientInfo.lastName;

            tempDevicelviTemp.uploading = tcpClientConnection.uploadDataEnabled;

            tempDevicelviTemp.command = 2;

            //Battery status
            UpdateBatteryStatus(tempDevicelviTemp, battery, 20, 40, 60, 80);

            tempDevicelviTemp.type = deviceType;

            tempDevicelviTemp.isLocal = deviceInputSource.isLocal;

            DeviceContainer.INSTANCE.deviceListViewQueueLive.Enqueue(tempDevicelviTemp);
            DeviceContainer.INSTANCE.deviceListViewQueueMulti.Enqueue(tempDevicelviTemp);
        }

        /// <summary>
        /// Makes the same choice as GetDataForUpload without reading anything. Once dsn is at least
        /// 10 past lastUploadedDsn, it asks DsnsAvailable from there. Otherwise, until
        /// historicalDataSent is set, it asks from slot 0.
        /// </summary>
        internal override bool IsDataAvailableForUpload()
        {
            uint dsnToUpload = 0;
            if (dsn >= (tcpClientConnection.lastUploadedDsn + 10))
            {
                dsnToUpload = DsnsAvailable(tcpClientConnection.lastUploadedDsn);
                return dsnToUpload > 0 ? true : false;
            }
            else if (historicalDataSent == false)
            {
                dsnToUpload = DsnsAvailable(0);
                return dsnToUpload > 0 ? true : false;
            }

            return false;
        }

        /// <summary>
        /// Fills historicalDataBuffer with at most 10 packets (5120 bytes) under
        /// dataUploadBufferLock and records the byte count; lastUploadedDsn 100 with dsn 112 reads
        /// from offset 51200. Before that 10-packet gap is reached, it sets historicalDataSent and
        /// sends from the start of the file instead. lastUploadedDsn is not advanced here.
        /// </summary>
        internal override bool GetDataForUpload()
        {
            uint dsnToUpload = 0;

            if (dsn >= (tcpClientConnection.lastUploadedDsn + 10))
            {
                dsnToUpload = DsnsAvailable(tcpClientConnection.lastUploadedDsn);
                if (dsnToUpload > 0)
                {
                    if (dsnToUpload > 10)
                    {
                        dsnToUpload = 10;
                    }

                    lock (tcpClientConnection.dataUploadBufferLock)
                    {
                        ReadVitalsData(tcpClientConnection.historicalDataBuffer, tcpClientConnection.lastUploadedDsn * 512, (int)dsnToUpload * 512);
                        tcpClientConnection.validHistoricalDataLength = dsnToUpload * 512;
                    }

                    return true;
                }

                return false;
            }
            else if (historicalDataSent == false)
            {
                historicalDataSent = true;
                dsnToUpload = DsnsAvailable(0);
                if (dsnToUpload > 0)
                {
                    if (dsnToUpload > 10)
                    {
                        dsnToUpload = 10;
                    }

                    lock (tcpClientConnection.dataUploadBufferLock)
                    {
                        ReadVitalsData(tcpClientConnection.historicalDataBuffer, 0, (int)dsnToUpload * 512);
                        tcpClientConnection.validHistoricalDataLength = dsnToUpload * 512;
                    }

                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Forwards to WvsmIO.INSTANCE, the same signal GetTrendData sends after setting
        /// dsnRequestedFromDevice.
        /// </summary>
        internal override void SignalHistoricalDataThread()
        {
            WvsmIO.INSTANCE.SignalHistoricalDataThread();
        }

        /// <summary>
        /// Asks GetMissedDsnAndCount for the first missed DSN and how many follow. It requests them
        /// from the TCP server when the server is used, connected and trendDataFromServerStatus is
        /// 1, capping the count at 126 and moving the status to 2. Otherwise it asks a local device
        /// that has not timed out. Separately, status 4 returns to 1 at once for remote devices,
        /// and for local ones after more than 30 seconds since lastUploadTimeStamp.
        /// </summary>
        internal override void GetTrendData()
        {
            uint tempDsn;
            uint tempCount;
            bool ret;

            ret = GetMissedDsnAndCount(out tempDsn, out tempCount);
            if (ret == false)
                return;

            if ((TCPClientSettings.settings.useTcpServer == true) &&
                (TCPClient.INSTANCE.connectedToServer == true) &&
                (tcpClientConnection.trendDataFromServerStatus == 1))
            {
                dsnRequestedFromServer = tempDsn;
                countRequested = tempCount;
                if (countRequested > 126)
                    countRequested = 126;
                tcpClientConnection.trendDataFromServerStatus = 2;
                TCPClient.INSTANCE.SignalTcpClientThread();
            }
            else if (deviceInputSource.isLocal == true && timedOut == false)
            {
                dsnRequestedFromDevice = tempDsn;
                trendDataFromDeviceStatus = 1;
                WvsmIO.INSTANCE.SignalHistoricalDataThread();
            }

            if (tcpClientConnection.trendDataFromServerStatus == 4)
            {
                if (deviceInputSource.isLocal == false)
                {
                    tcpClientConnection.trendDataFromServerStatus = 1;
                }
                else
                {
                    TimeSpan tempSpan = DateTime.Now.Subtract(tcpClientConnection.lastUploadTimeStamp);
                    if (tempSpan.TotalSeconds > 30)
                    {
                        tcpClientConnection.trendDataFromServerStatus = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds a device from a saved data file. The file must be a nonzero multiple of 512
        /// bytes, and its last packet must pass ValidateData. Ids come from packet bytes 1–2, 3–6,
        /// 7–14 and 35–38, and the DSN from 15–17, the same places CreateFullDataPacket fills. The
        /// device gets a default input source and usePin 0, then the packet's values through
        /// UpdateDataFromFile. A bad size, an invalid last packet or an exception returns null.
        /// </summary>
        internal static WvsmDevice CreateFromFile(string dataFilePath)
        {
            WvsmDevice device = null;

            if (File.Exists(dataFilePath))
            {
                try
                {
                    using (FileStream fs = File.Open(dataFilePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    {
                        //Verify that it's the proper size
                        long length = FileIO.GetFileSize(dataFilePath);
                        

                        // A 2048-byte file passes, and its last packet starts at 1536; files of
                        // 1000 or 0 bytes fail.
                        if (((length % 512) != 0) || (length < 512))
                        {
                            return null;
                        }

                        fs.Seek(-512, SeekOrigin.End);

                        using (BinaryReader br = new BinaryReader(fs))
                        {
                            byte[] tempBuffer = new byte[512];
                            br.Read(tempBuffer, 0, 512);

                            if (WvsmIO.INSTANCE.ValidateData(tempBuffer) == true)
                            {
                                byte[] tempFriendlyId = new byte[2];
                                Array.Copy(tempBuffer, 1, tempFriendlyId, 0, 2);
                                byte[] tempUniqueInstanceId = new byte[4];
                                Array.Copy(tempBuffer, 3, tempUniqueInstanceId, 0, 4);
                                byte[] tempMedicalId = new byte[8];
                                Array.Copy(tempBuffer, 7, tempMedicalId, 0, 8);
                                byte[] tempUniqueDeviceId = new byte[4];
                                Array.Copy(tempBuffer, 35, tempUniqueDeviceId, 0, 4);
                                uint dsn;
                                dsn = tempBuffer[15];
                                dsn <<= 8;
                                dsn |= tempBuffer[16];
                                dsn <<= 8;
                                dsn |= tempBuffer[17];

                                DeviceInputSource tempDeviceInputSource = new DeviceInputSource();
                                device = new WvsmDevice(tempUniqueInstanceId, tempFriendlyId, tempMedicalId,
                                                             tempUniqueDeviceId, dsn, tempDeviceInputSource, 0);
                                device.UpdateDataFromFile(tempBuffer);
                                
                                device.historicalPoints = new List<WvsmHistoricalDataPoint>();
                            }
                            else
                            {
                                return null;
                            }

                            if (device != null && device.miniCapSupported == true)
                            {
                                // Re-read the previous data block when the file is large enough to hold one
                                if (length % 1024 == 0 && length >= 1024)
                                {
                                    // With 2048 bytes this reads from 1024, the second-to-last
                                    // packet. If that packet fails validation, the device built
                                    // from the last packet is returned as is.
                                    fs.Seek(-1024, SeekOrigin.End);
                                    tempBuffer = new byte[512];
                                    br.Read(tempBuffer, 0, 512);
                                    if (WvsmIO.INSTANCE.ValidateData(tempBuffer) == true)
                                    {
                                        device.UpdateDataFromFile(tempBuffer);
                                        device.historicalPoints = new List<WvsmHistoricalDataPoint>();
                                    }
                                    else
                                        return device;
                                }
                                    
                            }

                            
                        }
                    }
                }
                catch
                {
                    return null;
                }
            }

            return device;
        }

        /// <summary>
        /// Checks a data file the same way CreateFromFile does: size a multiple of 512 and at least
        /// 512, a full 512-byte read of the last packet, and ValidateData. It builds no device; any
        /// of these failing, or an exception, returns false.
        /// </summary>
        internal static bool GetFileInfo(string dataFilePath)
        {
            if (File.Exists(dataFilePath))
            {
                try
                {
                    using (FileStream fs = File.Open(dataFilePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    {
                        //Verify that it's the proper size
                        long length = FileIO.GetFileSize(dataFilePath);

                        if (((length % 512) != 0) || (length < 512))
                        {
                            return false;
                        }

                        fs.Seek(-512, SeekOrigin.End);

                        using (BinaryReader br = new BinaryReader(fs))
                        {
                            byte[] tempBuffer = new byte[512];
                            int retVal = br.Read(tempBuffer, 0, 512);

                            if ((retVal == 512) && (WvsmIO.INSTANCE.ValidateData(tempBuffer) == true))
                            {
                                byte[] tempFriendlyId = new byte[2];
                                Array.Copy(tempBuffer, 1, tempFriendlyId, 0, 2);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// SpO2 above 100 shows dashes; otherwise the value goes through the sensor status check
        /// shared with the pulse rate.
        /// </summary>
        internal static void GetWvsmSpO2Value(byte spo2HrStatusIn, byte spo2In, ref string spo2)
        {
            if (spo2In > 100)
            {
                spo2 = "---";
                return;
            }

            spo2 = GetFingerClipVitalValue(spo2HrStatusIn, spo2In);
        }

        /// <summary>
        /// 255 means no pulse rate; other values go through the same sensor status check.
        /// </summary>
        internal static void GetWvsmPrValue(byte spo2HrStatusIn, byte prIn, ref string pulseRate)
        {
            if (prIn == 255)
            {
                pulseRate = "---";
                return;
            }

            pulseRate = GetFingerClipVitalValue(spo2HrStatusIn, prIn);
        }

        /// <summary>
        /// Returns dashes when the sensor is disconnected or out of track, otherwise the value as a
        /// decimal string.
        /// </summary>
        private static string GetFingerClipVitalValue(byte spo2HrStatusIn, byte vital)
        {
            if ((spo2HrStatusIn & WvsmDevice.SENSOR_DISCONNECTED) == WvsmDevice.SENSOR_DISCONNECTED
                        || (spo2HrStatusIn & WvsmDevice.OUT_OF_TRACK) == WvsmDevice.OUT_OF_TRACK)
            {
                return "---";
            }

            return String.Format("{0}", vital);
        }

        /// <summary>
        /// Unlike the pulse rate, heart rate ignores the sensor status and treats only 255 as
        /// missing.
        /// </summary>
        internal static void GetWvsmHrValue(byte hrIn, ref string heartRate)
        {
            if (hrIn == 255)
            {
                heartRate = "---";
                return;
            }

            heartRate = String.Format("{0}", hrIn);
        }

        /// <summary>
        /// Reports systolic as bpSys + bpDia and the mean pressure as (2 × diastolic + systolic) /
        /// 3 in integer division: bpSys 40 and bpDia 80 give 120, 80 and (160 + 120) / 3 = 93.
        /// </summary>
        internal static void GetWvsmNIBPValue(byte bpStatusIn, byte bpSysIn, byte bpDiaIn,
                                                     ref string systolicBp, ref string diastolicBp, ref string map)
        {
            if (bpStatusIn != 0 || bpSysIn == 255 || bpDiaIn == 255)
            {
                systolicBp = "---";
                diastolicBp = "---";
                map = "---";
                return;
            }

            int sum = bpSysIn + bpDiaIn;

            systolicBp = String.Format("{0}", bpSysIn + bpDiaIn);
            diastolicBp = String.Format("{0}", bpDiaIn);
            map = String.Format("{0}", ((2 * bpDiaIn) + (bpSysIn + bpDiaIn)) / 3);
        }

        /// <summary>
        /// 255 means no respiration value; anything else is shown as a decimal string.
        /// </summary>
        internal static void GetWvsmRespValue(byte respIn, ref string respirationRate)
        {
            if (respIn == 255)
            {
                respirationRate = "---";
                return;
            }

            respirationRate = String.Format("{0}", respIn);
        }

        /// <summary>
        /// Divides by 10, so 52 gives 5.2; 255 passes through unchanged as the no-reading marker.
        /// </summary>
        internal static float ConvertCo2ToPercent(int co2In)
        {
            if (co2In == 255)
            {
                return 255;
            }

            float result = (float)co2In;
            result /= 10;
            return result;
        }

        /// <summary>
        /// Computes value / 1000 × pressure × 750 / 1000 and truncates to a byte: 50 at pressure
        /// 1013 gives 37.99 and returns 37. With pressure at most 1300 and input at most 254, the
        /// result stays below 248, so the byte cast does not wrap. An invalid pressure or an input
        /// of 255 returns 255.
        /// </summary>
        internal static byte ConvertCo2TommHg(int co2In, uint co2Pressure)
        {
            if (IsCo2PressureValid(co2Pressure) == false || co2In == 255)
            {
                return 255;
            }

            float result = (float)co2In;
            float pressure = (float)co2Pressure;
            result /= 1000;
            result *= pressure;
            result *= 750;
            result /= 1000;

            return (byte)(result);
        }

        /// <summary>
        /// Same formula without truncation, so 50 at 1013 returns about 37.99.
        /// </summary>
        internal static float ConvertCo2TommHgFloat(int co2In, uint co2Pressure)
        {
            if (IsCo2PressureValid(co2Pressure) == false || co2In == 255)
            {
                return 255;
            }

            float result = (float)co2In;
            float pressure = (float)co2Pressure;
            result /= 1000;
            result *= pressure;
            result *= 750;
            result /= 1000;

            return (result);
        }

        /// <summary>
        /// The mmHg value times 0.133322: 50 at pressure 1013 gives about 5.06.
        /// </summary>
        internal static float ConvertCo2TokPa(int co2In, uint co2Pressure)
        {
            if (IsCo2PressureValid(co2Pressure) == false || co2In == 255)
            {
                return 255;
            }

            float result = (float)co2In;
            float pressure = (float)co2Pressure;

            result /= 1000;
            result *= pressure;
            result *= 750;
            result /= 1000;
            result *= 0.133322f;

            return result;
        }

        /// <summary>
        /// Valid pressure is 500 to 1300 inclusive; 0, the value left when no pressure was decoded,
        /// fails.
        /// </summary>
        internal static bool IsCo2PressureValid(uint co2Pressure)
        {
            if (co2Pressure < 500 || co2Pressure > 1300)
            {
                return false;
            }

            return true;
        }
    }
}
