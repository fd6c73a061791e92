// THROWAWAY SCAFFOLD - not part of the program.
// It declares every type (and namespace) that the first commit uses but does not hold, with untyped
// `dynamic` members, so that the whole tree compiles and the real errors of one area can be seen.
// Each type here is replaced by the real one (delete it from here when you write it); the program
// is not finished while any of this file remains in the build. Needs a reference to Microsoft.CSharp.
using System; using System.Collections.Generic;
#pragma warning disable 0067, 0649, 0169, 0414
namespace AlvaZo
{
    // Temporary designer part: the real InitializeComponent of WvsmMultiDevicePanel belongs to the UI issue.
    internal partial class WvsmMultiDevicePanel
    {
        private void InitializeComponent() { }
    }
    public enum AES128Cert
    {
        Aes128Outbound, Aes128hmac, Aes128hmacInbound
    }
    public partial class AboutDialog : System.Windows.Forms.Form
    {
        public AboutDialog() { }
        public AboutDialog(params dynamic[] a) { }
    }
    public partial class AgentConsoleDialog : System.Windows.Forms.Form
    {
        public AgentConsoleDialog() { }
        public AgentConsoleDialog(params dynamic[] a) { }
    }
    public static partial class BpStates
    {
        public const uint BP_FIRST_AFTER_STARTUP = 1;
    }
    public static partial class Co2
    {
        public enum Co2Status
        {
            Ok
        }
    }
    public partial class ColorText
    {
        public ColorText() { }
        public ColorText(params dynamic[] a) { }
        public dynamic color { get; set; }
        public dynamic text { get; set; }
    }
    public partial class CombinedServerSettingsDialog : System.Windows.Forms.Form
    {
        public CombinedServerSettingsDialog() { }
        public CombinedServerSettingsDialog(params dynamic[] a) { }
        public static dynamic passwordChanged { get; set; }
    }
    public static partial class CommandPacket
    {
        public const uint StopBp = 1;
    }
    public partial class ConnectionsConsole : System.Windows.Forms.Form
    {
        public ConnectionsConsole() { }
        public ConnectionsConsole(params dynamic[] a) { }
    }
    public static partial class DataType
    {
        public const int STATUS = 1;
    }
    public enum DataUploadStatus
    {
        STATE_UPLOAD_IDLE, STATE_UPLOAD_START
    }
    public partial class DeviceCommand
    {
        public DeviceCommand() { }
        public DeviceCommand(params dynamic[] a) { }
        public const int COMMAND_BANDWIDTH = 1;
        public const int COMMAND_FIND = 2;
        public const int COMMAND_FRIENDLY_ID = 3;
        public const int COMMAND_KEYS = 4;
        public const int COMMAND_TIME = 5;
        public const int COMMAND_VERSION = 6;
        public const int COMMAND_WIFI_PROFILE = 7;
        public dynamic commandData { get; set; }
        public dynamic commandType { get; set; }
        public dynamic isCommon { get; set; }
        public dynamic isRemote { get; set; }
        public dynamic isSerial { get; set; }
        public dynamic retries { get; set; }
        public dynamic timeoutTime { get; set; }
        public dynamic timer { get; set; }
    }
    public static partial class DeviceController
    {
        public enum DEVICE_FAULTS
        {
            FILE_MISSING, FILE_RECEIVED, FILE_REQUESTED, NORMAL, PROGRAM_ERROR
        }
    }
    public partial class DeviceFaultViewItem : System.Windows.Forms.UserControl
    {
        public DeviceFaultViewItem() { }
        public DeviceFaultViewItem(params dynamic[] a) { }
        public dynamic StartBlinking(params dynamic[] a) { return default(dynamic); }
        public dynamic StopBlinking(params dynamic[] a) { return default(dynamic); }
        public dynamic UpdateFaultItemLabeling(params dynamic[] a) { return default(dynamic); }
        public dynamic commandFault { get; set; }
    }
    public partial class DeviceGroupsDialog : System.Windows.Forms.Form
    {
        public DeviceGroupsDialog() { }
        public DeviceGroupsDialog(params dynamic[] a) { }
    }
    public static partial class DeviceIO
    {
        public static dynamic AssemblePayload(params dynamic[] a) { return default(dynamic); }
        public static dynamic SendDataToDevice(params dynamic[] a) { return default(dynamic); }
        public static dynamic SendUdpData(params dynamic[] a) { return default(dynamic); }
        public static dynamic SplitPayload(params dynamic[] a) { return default(dynamic); }
    }
    public partial class DeviceInputSource
    {
        public DeviceInputSource() { }
        public DeviceInputSource(params dynamic[] a) { }
        public dynamic ftdiSerialNumber { get; set; }
        public dynamic inputType { get; set; }
        public System.Net.IPEndPoint ipEndPoint { get; set; }
        public dynamic isLocal { get; set; }
    }
    public partial class DeviceMessageEvent
    {
        public DeviceMessageEvent() { }
        public DeviceMessageEvent(params dynamic[] a) { }
    }
    public partial class DeviceMultiViewItem
    {
        public DeviceMultiViewItem() { }
        public DeviceMultiViewItem(params dynamic[] a) { }
        public const int COMMAND_INSERT = 1;
        public const int COMMAND_REMOVE = 2;
        public dynamic command { get; set; }
        public dynamic guid { get; set; }
    }
    public partial class DeviceSecurityKeysDialog : System.Windows.Forms.Form
    {
        public DeviceSecurityKeysDialog() { }
        public DeviceSecurityKeysDialog(params dynamic[] a) { }
    }
    public partial class DownloadDstDialog : System.Windows.Forms.Form
    {
        public DownloadDstDialog() { }
        public DownloadDstDialog(params dynamic[] a) { }
    }
    public partial class EditImageLabelDialog : System.Windows.Forms.Form
    {
        public EditImageLabelDialog() { }
        public EditImageLabelDialog(params dynamic[] a) { }
        public dynamic currentPatient { get; set; }
        public dynamic imageFileName { get; set; }
    }
    public partial class FileConsole : System.Windows.Forms.Form
    {
        public FileConsole() { }
        public FileConsole(params dynamic[] a) { }
    }
    public partial class FileRow : System.Windows.Forms.UserControl
    {
        public FileRow() { }
        public FileRow(params dynamic[] a) { }
        public dynamic ChangeBackColorToBlack(params dynamic[] a) { return default(dynamic); }
        public dynamic ChangeBackColorToSelected(params dynamic[] a) { return default(dynamic); }
        public dynamic file { get; set; }
        public dynamic selected { get; set; }
    }
    public partial class GlobalSettingsDialog : System.Windows.Forms.Form
    {
        public GlobalSettingsDialog() { }
        public GlobalSettingsDialog(params dynamic[] a) { }
    }
    public partial class GroupManagementDialog : System.Windows.Forms.Form
    {
        public GroupManagementDialog() { }
        public GroupManagementDialog(params dynamic[] a) { }
    }
    public partial class GroupSettingsDialog : System.Windows.Forms.Form
    {
        public GroupSettingsDialog() { }
        public GroupSettingsDialog(params dynamic[] a) { }
    }
    public partial class HistoricalDataObject
    {
        public HistoricalDataObject() { }
        public HistoricalDataObject(params dynamic[] a) { }
        public dynamic dataType { get; set; }
        public dynamic dsn { get; set; }
        public dynamic historicalData { get; set; }
    }
    public enum HistoricalFileType
    {
        CONTINUE_FILE, SNAPSHOTS_FILE
    }
    public static partial class HwAsset
    {
        public enum DeviceType
        {
            DevTypeAndroidPhone
        }
    }
    public partial class ImageViewerDialog : System.Windows.Forms.Form
    {
        public ImageViewerDialog() { }
        public ImageViewerDialog(params dynamic[] a) { }
        public dynamic currentDevice { get; set; }
    }
    public partial class LiveDataPanelControl : System.Windows.Forms.UserControl
    {
        public LiveDataPanelControl() { }
        public LiveDataPanelControl(params dynamic[] a) { }
        public dynamic Pause(params dynamic[] a) { return default(dynamic); }
        public dynamic UnPause(params dynamic[] a) { return default(dynamic); }
        public string guid { get; set; }
        public static dynamic pauseGraphThreads { get; set; }
        public dynamic state { get; set; }
        public static dynamic stopGraphThreads { get; set; }
    }
    public static partial class NewDataDownloader
    {
        public enum HistoricalTypes
        {
            Annotations, Vitals, Waveforms
        }
    }
    public partial class NoteViewerPanel : System.Windows.Forms.UserControl
    {
        public NoteViewerPanel() { }
        public NoteViewerPanel(params dynamic[] a) { }
    }
    public partial class NotesViewerDialog : System.Windows.Forms.Form
    {
        public NotesViewerDialog() { }
        public NotesViewerDialog(params dynamic[] a) { }
        public dynamic currentDevice { get; set; }
    }
    public static partial class Packet
    {
        public enum HostCommands
        {
            SPECIFIC_DEVICE_CONTROL
        }
    }
    public partial class PatientArchiveDialog : System.Windows.Forms.Form
    {
        public PatientArchiveDialog() { }
        public PatientArchiveDialog(params dynamic[] a) { }
    }
    public partial class PatientChangeIdDialog : System.Windows.Forms.Form
    {
        public PatientChangeIdDialog() { }
        public PatientChangeIdDialog(params dynamic[] a) { }
        public dynamic newPatientId { get; set; }
    }
    public partial class PatientFilterListDialog : System.Windows.Forms.Form
    {
        public PatientFilterListDialog() { }
        public PatientFilterListDialog(params dynamic[] a) { }
    }
    public partial class PatientManagementDialog : System.Windows.Forms.Form
    {
        public PatientManagementDialog() { }
        public PatientManagementDialog(params dynamic[] a) { }
    }
    public partial class PatientMergeDialog : System.Windows.Forms.Form
    {
        public PatientMergeDialog() { }
        public PatientMergeDialog(params dynamic[] a) { }
    }
    public partial class PatientRow : System.Windows.Forms.UserControl
    {
        public PatientRow() { }
        public PatientRow(params dynamic[] a) { }
    }
    public partial class PatientSetIdDialog : System.Windows.Forms.Form
    {
        public PatientSetIdDialog() { }
        public PatientSetIdDialog(params dynamic[] a) { }
        public dynamic currentDevice { get; set; }
    }
    public partial class PatientSetInfoDialog : System.Windows.Forms.Form
    {
        public PatientSetInfoDialog() { }
        public PatientSetInfoDialog(params dynamic[] a) { }
        public dynamic currentDevice { get; set; }
    }
    public partial class PatientViewAndEditInfoDialog : System.Windows.Forms.Form
    {
        public PatientViewAndEditInfoDialog() { }
        public PatientViewAndEditInfoDialog(params dynamic[] a) { }
        public dynamic setPatientInfo { get; set; }
    }
    public static partial class Resource
    {
        public static dynamic Invalid { get; set; }
    }
    public enum ResourceEnum
    {
        Commit, FriendlyID, KeyList, Lookup, WifiProfileList
    }
    public enum ResponseStatus
    {
        Failure
    }
    public partial class SetNfoTimeDialog : System.Windows.Forms.Form
    {
        public SetNfoTimeDialog() { }
        public SetNfoTimeDialog(params dynamic[] a) { }
    }
    public partial class TCPServerOrganizationDialog : System.Windows.Forms.Form
    {
        public TCPServerOrganizationDialog() { }
        public TCPServerOrganizationDialog(params dynamic[] a) { }
    }
    public partial class TutorialDialog : System.Windows.Forms.Form
    {
        public TutorialDialog() { }
        public TutorialDialog(params dynamic[] a) { }
    }
    public partial class UserDialog : System.Windows.Forms.Form
    {
        public UserDialog() { }
        public UserDialog(params dynamic[] a) { }
    }
    public partial class WaitWhileDeletingDialog : System.Windows.Forms.Form
    {
        public WaitWhileDeletingDialog() { }
        public WaitWhileDeletingDialog(params dynamic[] a) { }
    }
    public partial class WaveformCoordinatesHelper
    {
        public WaveformCoordinatesHelper() { }
        public WaveformCoordinatesHelper(params dynamic[] a) { }
        public dynamic X { get; set; }
        public dynamic Y { get; set; }
        public dynamic firstDraw { get; set; }
        public dynamic floatX { get; set; }
        public dynamic lastX { get; set; }
        public dynamic lastY { get; set; }
        public dynamic xStep { get; set; }
    }
    public partial class WaveformHelper
    {
        public WaveformHelper() { }
        public WaveformHelper(params dynamic[] a) { }
        public dynamic UpdateWaveformPointsToDraw(params dynamic[] a) { return default(dynamic); }
        public dynamic UpdateWaveformTimePercent(params dynamic[] a) { return default(dynamic); }
        public dynamic lastDrawTime { get; set; }
        public dynamic panelWidth { get; set; }
        public dynamic pointsPerPanel { get; set; }
        public dynamic pointsToDraw { get; set; }
        public dynamic timePercent { get; set; }
        public dynamic totalDrawTime { get; set; }
        public dynamic totalDrawn { get; set; }
        public dynamic xStep { get; set; }
    }
    public partial class WiCapDiscoveredDevice
    {
        public WiCapDiscoveredDevice() { }
        public WiCapDiscoveredDevice(params dynamic[] a) { }
        public dynamic dateArray { get; set; }
        public dynamic deleteId { get; set; }
        public dynamic deletedIndex { get; set; }
        public dynamic deviceId { get; set; }
        public dynamic fileContentsStatus { get; set; }
        public dynamic fileContentsTimeout { get; set; }
        public dynamic fileDeleteStatus { get; set; }
        public dynamic fileDeleteTimeout { get; set; }
        public dynamic fileListStatus { get; set; }
        public dynamic fileListTimeout { get; set; }
        public dynamic fileSizeArray { get; set; }
        public dynamic findReceived { get; set; }
        public dynamic forceTouchScreenCalibrateReceived { get; set; }
        public dynamic freeDiskSize { get; set; }
        public dynamic getContinueStatus { get; set; }
        public dynamic getContinueTimeout { get; set; }
        public dynamic getSnapshotStatus { get; set; }
        public dynamic getSnapshotTimeout { get; set; }
        public dynamic idArray { get; set; }
        public dynamic ipEndPoint { get; set; }
        public dynamic isSerial { get; set; }
        public dynamic lastFileGuidString { get; set; }
        public dynamic patientCount { get; set; }
        public dynamic resetPasswordsReceived { get; set; }
        public dynamic selectedFileSize { get; set; }
        public dynamic selectedPatientId { get; set; }
        public dynamic timeArray { get; set; }
        public dynamic timeStamp { get; set; }
        public dynamic totalDiskSize { get; set; }
        public dynamic uniqueDeviceId { get; set; }
    }
    public partial class WiCapFileCheckerDialog : System.Windows.Forms.Form
    {
        public WiCapFileCheckerDialog() { }
        public WiCapFileCheckerDialog(params dynamic[] a) { }
    }
    public partial class WiCapHistoricalTrendRow : System.Windows.Forms.UserControl
    {
        public WiCapHistoricalTrendRow() { }
        public WiCapHistoricalTrendRow(params dynamic[] a) { }
    }
    public partial class WiCapHistoricalWavesPanel : AlvaZo.LiveDataPanelControl
    {
        public WiCapHistoricalWavesPanel() { }
        public WiCapHistoricalWavesPanel(params dynamic[] a) { }
    }
    public partial class WiCapLocalSettingsDialog : System.Windows.Forms.Form
    {
        public WiCapLocalSettingsDialog() { }
        public WiCapLocalSettingsDialog(params dynamic[] a) { }
    }
    public partial class WiCapPrintDialog : System.Windows.Forms.Form
    {
        public WiCapPrintDialog() { }
        public WiCapPrintDialog(params dynamic[] a) { }
    }
    public partial class WiCapServerSyncDialog : System.Windows.Forms.Form
    {
        public WiCapServerSyncDialog() { }
        public WiCapServerSyncDialog(params dynamic[] a) { }
    }
    public partial class WiCapSnapshotDialog : System.Windows.Forms.Form
    {
        public WiCapSnapshotDialog() { }
        public WiCapSnapshotDialog(params dynamic[] a) { }
        public dynamic wicapDevice { get; set; }
    }
    public partial class WvsmDeviceSecuritySettingsDialog : System.Windows.Forms.Form
    {
        public WvsmDeviceSecuritySettingsDialog() { }
        public WvsmDeviceSecuritySettingsDialog(params dynamic[] a) { }
    }
    public partial class WvsmGcsDialog : System.Windows.Forms.Form
    {
        public WvsmGcsDialog() { }
        public WvsmGcsDialog(params dynamic[] a) { }
        public dynamic currentWvsmDevice { get; set; }
    }
    public partial class WvsmHistoricalDataPanel : System.Windows.Forms.UserControl
    {
        public WvsmHistoricalDataPanel() { }
        public WvsmHistoricalDataPanel(params dynamic[] a) { }
    }
    public partial class WvsmHistoricalTrendRow : System.Windows.Forms.UserControl
    {
        public WvsmHistoricalTrendRow() { }
        public WvsmHistoricalTrendRow(params dynamic[] a) { }
    }
    public partial class WvsmLocalSettingsDialog : System.Windows.Forms.Form
    {
        public WvsmLocalSettingsDialog() { }
        public WvsmLocalSettingsDialog(params dynamic[] a) { }
    }
    public partial class WvsmMiniCapSettingsDialog : System.Windows.Forms.Form
    {
        public WvsmMiniCapSettingsDialog() { }
        public WvsmMiniCapSettingsDialog(params dynamic[] a) { }
        public dynamic currentWvsmDevice { get; set; }
    }
    public partial class WvsmRespirationDialog : System.Windows.Forms.Form
    {
        public WvsmRespirationDialog() { }
        public WvsmRespirationDialog(params dynamic[] a) { }
        public dynamic currentWvsmDevice { get; set; }
    }
    public partial class WvsmTemperatureDialog : System.Windows.Forms.Form
    {
        public WvsmTemperatureDialog() { }
        public WvsmTemperatureDialog(params dynamic[] a) { }
        public dynamic currentWvsmDevice { get; set; }
    }
    public partial class WvsmWiFiToolDialog : System.Windows.Forms.Form
    {
        public WvsmWiFiToolDialog() { }
        public WvsmWiFiToolDialog(params dynamic[] a) { }
    }
    public static partial class Xpod
    {
        public enum XpodDataValid
        {
            XPOD_DATA_INVALID
        }
        public enum XpodWarning
        {
            TRUE
        }
    }
}
namespace AlvaZo.Controls
{
    internal class __NsPlaceholder_AlvaZo_Controls { }
}
namespace AlvaZo.console
{
    internal class __NsPlaceholder_AlvaZo_console { }
}
namespace AlvaZo.dialogs.deviceconfig
{
    internal class __NsPlaceholder_AlvaZo_dialogs_deviceconfig { }
}
namespace AlvaZo.dialogs.groups
{
    internal class __NsPlaceholder_AlvaZo_dialogs_groups { }
}
namespace AlvaZo.globals
{
    internal class __NsPlaceholder_AlvaZo_globals { }
}
namespace AlvaZo.panels
{
    internal class __NsPlaceholder_AlvaZo_panels { }
}
namespace Athena.Core
{
    internal class __NsPlaceholder_Athena_Core { }
}
namespace Athena.Framing
{
    internal class __NsPlaceholder_Athena_Framing { }
}
namespace Athena.Framing.ScannerCommands
{
    internal class __NsPlaceholder_Athena_Framing_ScannerCommands { }
}
namespace Functional_Programs
{
    internal class __NsPlaceholder_Functional_Programs { }
}
namespace Lantavan_Cam
{
    internal class __NsPlaceholder_Lantavan_Cam { }
}
namespace PWDTK
{
    internal class __NsPlaceholder_PWDTK { }
}
namespace PrideTiaHandler
{
    internal class __NsPlaceholder_PrideTiaHandler { }
}
namespace UdcUtility
{
    internal class __NsPlaceholder_UdcUtility { }
}
namespace WvsmLibrary
{
    internal class __NsPlaceholder_WvsmLibrary { }
}
namespace wvDataFile
{
    internal class __NsPlaceholder_wvDataFile { }
}
