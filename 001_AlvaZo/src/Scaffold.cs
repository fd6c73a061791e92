// THROWAWAY SCAFFOLD - not part of the program.
// It declares every type (and namespace) that the first commit uses but does not hold, with untyped
// `dynamic` members, so that the whole tree compiles and the real errors of one area can be seen.
// Each type here is replaced by the real one (delete it from here when you write it); the program
// is not finished while any of this file remains in the build. Needs a reference to Microsoft.CSharp.
using System; using System.Collections.Generic;
#pragma warning disable 0067, 0649, 0169, 0414
namespace AlvaZo
{
    public enum AES128Cert
    {
        Aes128Outbound, Aes128hmac, Aes128hmacInbound
    }
    public partial class AboutDialog : System.Windows.Forms.Form
    {
        public AboutDialog() { }
        public AboutDialog(params dynamic[] a) { }
    }
    public static partial class AdditionalFileUploadStatus
    {
        public const uint WAITING_TO_SEND_SNAPSHOT_LIST = 1;
    }
    public partial class AgentConsoleDialog : System.Windows.Forms.Form
    {
        public AgentConsoleDialog() { }
        public AgentConsoleDialog(params dynamic[] a) { }
    }
    public partial class AlertManager
    {
        public AlertManager() { }
        public AlertManager(params dynamic[] a) { }
        public dynamic AddAlert(params dynamic[] a) { return default(dynamic); }
        public static dynamic ERROR { get; set; }
        public static AlvaZo.AlertManager INSTANCE { get; set; }
        public static dynamic NORMAL { get; set; }
        public dynamic RemoveAlert(params dynamic[] a) { return default(dynamic); }
        public static dynamic WARNING { get; set; }
        public dynamic alertList { get; set; }
        public dynamic alertShowing { get; set; }
        public dynamic hasAlerts { get; set; }
        public partial class Alert
        {
            public Alert() { }
            public Alert(params dynamic[] a) { }
            public dynamic backColor { get; set; }
            public dynamic body { get; set; }
            public dynamic tag { get; set; }
            public dynamic title { get; set; }
        }
    }
    public partial class AlertOneOptionDialog : System.Windows.Forms.Form
    {
        public AlertOneOptionDialog() { }
        public AlertOneOptionDialog(params dynamic[] a) { }
    }
    public partial class AlertTwoOptionDialog : System.Windows.Forms.Form
    {
        public AlertTwoOptionDialog() { }
        public AlertTwoOptionDialog(params dynamic[] a) { }
    }
    public static partial class AppRole
    {
        public static dynamic Client { get; set; }
    }
    public static partial class BpStates
    {
        public const uint BP_FIRST_AFTER_STARTUP = 1;
    }
    public static partial class CRC32
    {
        public static void CalculateCRC32(byte[] buffer, int offset, int length, ref uint crc) { }
        public static dynamic ValidateCRC32(params dynamic[] a) { return default(dynamic); }
    }
    public enum ChangeImageLabelStatus
    {
        FailToGetNfoFile, FailToUpdateNfoFile, Success
    }
    public static partial class ClientManager
    {
    }
    public static partial class Co2
    {
        public enum Co2Status
        {
            Ok
        }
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
    public static partial class Constants
    {
        public const int DIRECTION_FALLING = 1;
        public const int DIRECTION_RISING = 2;
        public const int DIRECTION_STABLE = 3;
        public const int DRAW_SIZE = 4;
        public static dynamic HMAPS_SAMPLE_INTERVAL { get; set; }
        public const int MANAGED_DEVICE_TYPE_DATEX = 5;
        public const int MANAGED_DEVICE_TYPE_WVSM = 6;
        public const int TREND_DATA_SIZE = 7;
        public static dynamic TREND_SAMPLE_INTERVAL { get; set; }
        public const byte TRUE = 8;
    }
    public static partial class DataMessageConstants
    {
        public static dynamic DEVICE_MESSAGE { get; set; }
        public static dynamic PROTOBUF_MESSAGE { get; set; }
    }
    public enum DataMessageType
    {
        Patient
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
    public partial class DevicePinContainer
    {
        public DevicePinContainer() { }
        public DevicePinContainer(params dynamic[] a) { }
        public dynamic AddNewHardwareIdPinPair(params dynamic[] a) { return default(dynamic); }
        public dynamic FindHardwareIdPinPairByHardwareId(params dynamic[] a) { return default(dynamic); }
        public static AlvaZo.DevicePinContainer INSTANCE { get; set; }
        public dynamic IncrementHardwareIdPinPairErrorCount(params dynamic[] a) { return default(dynamic); }
        public dynamic ResetHardwareIdPinPairErrorCount(params dynamic[] a) { return default(dynamic); }
        public dynamic syncableDevices { get; set; }
        public partial class HardwareIdPinPair
        {
            public HardwareIdPinPair() { }
            public HardwareIdPinPair(params dynamic[] a) { }
            public dynamic encryptionKeys { get; set; }
        }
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
    public static partial class Encryption
    {
        public static dynamic AESDecrypt(params dynamic[] a) { return default(dynamic); }
        public static dynamic AESEncrypt(params dynamic[] a) { return default(dynamic); }
        public static dynamic CalculateHmac(params dynamic[] a) { return default(dynamic); }
        public static dynamic Decrypt(params dynamic[] a) { return default(dynamic); }
        public static dynamic Encrypt(params dynamic[] a) { return default(dynamic); }
        public static dynamic EncryptAndSave(params dynamic[] a) { return default(dynamic); }
        public static dynamic GenerateIV(params dynamic[] a) { return default(dynamic); }
        public static dynamic GenerateIv(params dynamic[] a) { return default(dynamic); }
        public static dynamic PassphraseToByteArray(params dynamic[] a) { return default(dynamic); }
        public static dynamic ReadAndDecrypt(params dynamic[] a) { return default(dynamic); }
        public static dynamic ValidateHmac(params dynamic[] a) { return default(dynamic); }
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
    public static partial class FramePinStatus
    {
        public static dynamic Disabled { get; set; }
    }
    public static partial class GetPatientIdStatus
    {
        public const uint STATUS_GET_SUCCESS = 1;
    }
    public partial class GetPatientInfo
    {
        public GetPatientInfo() { }
        public GetPatientInfo(params dynamic[] a) { }
        public dynamic fileStatus { get; set; }
        public dynamic firstName { get; set; }
        public dynamic gender { get; set; }
        public dynamic lastName { get; set; }
        public dynamic middleName { get; set; }
        public dynamic timeStamp { get; set; }
    }
    public static partial class GlobalSettings
    {
        public static dynamic autoLogoutCounter { get; set; }
        public static AlvaZo.GlobalSettings.Settings settings { get; set; }
        public partial class Settings
        {
            public Settings() { }
            public Settings(params dynamic[] a) { }
            public dynamic autoDeviceRemove { get; set; }
            public dynamic autoListSort { get; set; }
            public dynamic autoLogoutTime { get; set; }
            public dynamic autoOpenFullscreen { get; set; }
            public dynamic deviceTimeoutTime { get; set; }
            public dynamic enableBroadcastsOnStart { get; set; }
            public dynamic metricMode { get; set; }
            public dynamic shouldAutoRemove { get; set; }
        }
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
    public partial class GroupObject
    {
        public GroupObject() { }
        public GroupObject(params dynamic[] a) { }
        public static dynamic ALL_DEVICES_GROUP { get; set; }
        public static dynamic ALL_REMOTES_GROUP { get; set; }
        public static dynamic ALL_WICAPS_GROUP { get; set; }
        public static dynamic ALL_WVSMS_GROUP { get; set; }
        public dynamic AddDeviceToGroup(params dynamic[] a) { return default(dynamic); }
        public dynamic DoesGroupContainDevice(params dynamic[] a) { return default(dynamic); }
        public static dynamic GetCurrentGroupObject(params dynamic[] a) { return default(dynamic); }
        public static dynamic GetGroupByName(params dynamic[] a) { return default(dynamic); }
        public dynamic RemoveDeviceFromGroup(params dynamic[] a) { return default(dynamic); }
        public static dynamic RemoveDeviceFromGroups(params dynamic[] a) { return default(dynamic); }
        public static dynamic RemoveDeviceFromPatientGroups(params dynamic[] a) { return default(dynamic); }
        public dynamic name { get; set; }
        public dynamic source { get; set; }
    }
    public partial class GroupSettings
    {
        public GroupSettings() { }
        public GroupSettings(params dynamic[] a) { }
        public static AlvaZo.GroupSettings INSTANCE { get; set; }
        public dynamic currentGroupIndex { get; set; }
        public dynamic currentGroupList { get; set; }
        public dynamic currentGroupString { get; set; }
        public static AlvaZo.GroupSettings.Settings settings { get; set; }
        public dynamic updateLiveComboBox { get; set; }
        public dynamic updateLiveGroupSelection { get; set; }
        public dynamic updateMultiComboBox { get; set; }
        public dynamic updateMultiGroupSelection { get; set; }
        public partial class Settings
        {
            public Settings() { }
            public Settings(params dynamic[] a) { }
            public dynamic allowDevicesToAutoRejoin { get; set; }
            public dynamic autoCreatePatientIdGroups { get; set; }
            public dynamic useRemoteOnlyGroup { get; set; }
        }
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
    public static partial class Log
    {
        public static dynamic WriteErrorLogEntry(params dynamic[] a) { return default(dynamic); }
        public static dynamic WriteUserLogEntry(params dynamic[] a) { return default(dynamic); }
    }
    public enum ModuleTypes
    {
        SATELLITE
    }
    public partial class Name
    {
        public Name() { }
        public Name(params dynamic[] a) { }
        public static dynamic AreNamesEqual(params dynamic[] a) { return default(dynamic); }
        public dynamic CreateMiddleNameString(params dynamic[] a) { return default(dynamic); }
        public dynamic PrepareForSave(params dynamic[] a) { return default(dynamic); }
        public dynamic ReturnFromSave(params dynamic[] a) { return default(dynamic); }
        public System.Collections.Generic.List<string> familyNames { get; set; }
        public System.Collections.Generic.List<string> givenNames { get; set; }
    }
    public static partial class NewDataDownloader
    {
        public enum HistoricalTypes
        {
            Annotations, Vitals, Waveforms
        }
    }
    public enum NfoFileLockStatus
    {
        Acquired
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
    public enum PatientCommandType
    {
        GetNfoTime, SetNfoTime
    }
    public partial class PatientFilterListDialog : System.Windows.Forms.Form
    {
        public PatientFilterListDialog() { }
        public PatientFilterListDialog(params dynamic[] a) { }
    }
    public static partial class PatientIdErrorType
    {
        public const byte CouldNotSendPatientId = 1;
        public const byte PatientIdAlreadyExists = 2;
    }
    public partial class PatientListFilter
    {
        public PatientListFilter() { }
        public PatientListFilter(params dynamic[] a) { }
        public dynamic archived { get; set; }
        public dynamic firstName { get; set; }
        public dynamic gender { get; set; }
        public dynamic lastName { get; set; }
        public dynamic middleName { get; set; }
        public dynamic patientID { get; set; }
    }
    public partial class PatientListResponse
    {
        public PatientListResponse() { }
        public PatientListResponse(params dynamic[] a) { }
        public dynamic firstName { get; set; }
        public dynamic lastName { get; set; }
        public dynamic middleName { get; set; }
        public dynamic patientID { get; set; }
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
    public enum PatientResponseFlag
    {
        PatientResetFailure, PatientResetSucess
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
    public static partial class ProtobufHelper
    {
        public static dynamic CreateHeader(params dynamic[] a) { return default(dynamic); }
    }
    public partial class ReceivedManagerData
    {
        public ReceivedManagerData() { }
        public ReceivedManagerData(params dynamic[] a) { }
        public dynamic data { get; set; }
        public dynamic message { get; set; }
        public dynamic tcpServerConnection { get; set; }
    }
    public static partial class RemoteModuleRelayData
    {
        public enum DataSourceIdentifiers
        {
            CELLULAR_RELAY
        }
        public enum RelayDataType
        {
            SATELLITE_DATAGRAMS
        }
    }
    public enum Resource
    {
        Invalid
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
    public static partial class SetPatientIdStatus
    {
        public const uint ERROR = 1;
        public const uint ID_SET_GET_PATIENT_DATA = 2;
        public const uint OPEN_SET_ID_DIALOG = 3;
        public const uint PENDING_SEND = 4;
        public const uint SEND_TO_SERVER = 5;
        public const uint STATUS_GET_DATA = 6;
    }
    public static partial class SetPatientInfoStatus
    {
        public const uint DISPLAY_INFO_ON_SCREEN = 1;
        public const uint ERROR = 2;
        public const uint PENDING_SEND = 3;
        public const uint SEND_TO_SERVER = 4;
        public const uint STATUS_GET_FROM_SERVER = 5;
        public const uint SUCCESS = 6;
    }
    public enum StatusType
    {
        Successful
    }
    public enum TCPClientConnectionFileType
    {
        TEXT_FILE
    }
    public static partial class TCPClientProcessAdmin
    {
        public static dynamic CreateAndSendGetUserRoleMessage(params dynamic[] a) { return default(dynamic); }
    }
    public static partial class TCPClientProcessNote
    {
        public static dynamic CreateAndSendNoteUploadMessage(params dynamic[] a) { return default(dynamic); }
        public static dynamic deleteNoteStatus { get; set; }
        public static dynamic tempFilePathToDelete { get; set; }
    }
    public static partial class TCPClientProcessing
    {
        public static dynamic CreateAndSendMessage(params dynamic[] a) { return default(dynamic); }
        public static dynamic ProcessTCPData(params dynamic[] a) { return default(dynamic); }
    }
    public static partial class TCPClientSettings
    {
        public static AlvaZo.TCPClientSettings.Settings settings { get; set; }
        public partial class Settings
        {
            public Settings() { }
            public Settings(params dynamic[] a) { }
            public dynamic actAsServer { get; set; }
            public dynamic autoUploadData { get; set; }
            public dynamic serverIPAddress { get; set; }
            public dynamic serverPort { get; set; }
            public dynamic tcpAuthenticationKey { get; set; }
            public dynamic useTcpServer { get; set; }
        }
    }
    public enum TCPMessageFlag
    {
        GENERIC_NOTE_MESSAGE_RESPONSE
    }
    public partial class TCPServerOrganizationDialog : System.Windows.Forms.Form
    {
        public TCPServerOrganizationDialog() { }
        public TCPServerOrganizationDialog(params dynamic[] a) { }
    }
    public static partial class TCPServerProcessing
    {
        public static dynamic CreateAndSendBroadcastMessage(params dynamic[] a) { return default(dynamic); }
        public static dynamic CreateAndSendResponseMessage(params dynamic[] a) { return default(dynamic); }
        public static dynamic ProcessTCPData(params dynamic[] a) { return default(dynamic); }
        public enum MessageLocation
        {
            MESSAGE_DATA, MESSAGE_TYPE
        }
        public enum NetworkMessageType
        {
            DEVICE_MESSAGE, VITALS
        }
    }
    public partial class TCPServerSettings
    {
        public TCPServerSettings() { }
        public TCPServerSettings(params dynamic[] a) { }
        public static AlvaZo.TCPServerSettings INSTANCE { get; set; }
        public static AlvaZo.TCPServerSettings.Settings settings { get; set; }
        public partial class Settings
        {
            public Settings() { }
            public Settings(params dynamic[] a) { }
            public dynamic authenticationPasswordList { get; set; }
            public dynamic hmacPassword { get; set; }
            public dynamic port { get; set; }
            public dynamic tcpEncryptionPassword { get; set; }
        }
    }
    public static partial class TcpClientTrendStatus
    {
        public const uint FAILED_GETTING_DATA = 1;
        public const uint GET_TREND_DATA = 2;
        public const uint IDLE = 3;
    }
    public partial class TutorialDialog : System.Windows.Forms.Form
    {
        public TutorialDialog() { }
        public TutorialDialog(params dynamic[] a) { }
    }
    public partial class UpdateAvailableDialog : System.Windows.Forms.Form
    {
        public UpdateAvailableDialog() { }
        public UpdateAvailableDialog(params dynamic[] a) { }
    }
    public partial class Updater
    {
        public Updater() { }
        public Updater(params dynamic[] a) { }
        public static AlvaZo.Updater INSTANCE { get; set; }
        public dynamic OkToShowDialog(params dynamic[] a) { return default(dynamic); }
        public dynamic readyToUpdate { get; set; }
        public dynamic updateDialogLastShowTime { get; set; }
        public dynamic updateProcessStarted { get; set; }
    }
    public partial class UserDialog : System.Windows.Forms.Form
    {
        public UserDialog() { }
        public UserDialog(params dynamic[] a) { }
    }
    public partial class Users
    {
        public Users() { }
        public Users(params dynamic[] a) { }
        public dynamic CheckForDefaultUser(params dynamic[] a) { return default(dynamic); }
        public static AlvaZo.Users INSTANCE { get; set; }
        public dynamic LogIn(params dynamic[] a) { return default(dynamic); }
        public dynamic LogOut(params dynamic[] a) { return default(dynamic); }
        public dynamic currentUser { get; set; }
        public dynamic loggedIn { get; set; }
    }
    public static partial class VALMETRA_Operator
    {
        public enum PERMISSION
        {
            LEVEL_TWO_0001
        }
    }
    public partial class WaitWhileDeletingDialog : System.Windows.Forms.Form
    {
        public WaitWhileDeletingDialog() { }
        public WaitWhileDeletingDialog(params dynamic[] a) { }
    }
    public partial class WelcomeDialog : System.Windows.Forms.Form
    {
        public WelcomeDialog() { }
        public WelcomeDialog(params dynamic[] a) { }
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
    internal partial class WiCapHistoricalWavesPanel : AlvaZo.LiveDataPanelControl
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
    public partial class WiSyncSettings
    {
        public WiSyncSettings() { }
        public WiSyncSettings(params dynamic[] a) { }
        public static dynamic GetKeyBytes(params dynamic[] a) { return default(dynamic); }
        public static AlvaZo.WiSyncSettings INSTANCE { get; set; }
        public dynamic showWiSyncSecAlerts { get; set; }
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
    public partial class WvsmSettings
    {
        public WvsmSettings() { }
        public WvsmSettings(params dynamic[] a) { }
        public static dynamic GetKeyBytes(params dynamic[] a) { return default(dynamic); }
        public static AlvaZo.WvsmSettings INSTANCE { get; set; }
        public dynamic gcsLowRed { get; set; }
        public dynamic gcsLowYellow { get; set; }
        public dynamic respHighRed { get; set; }
        public dynamic respHighYellow { get; set; }
        public dynamic respLowRed { get; set; }
        public dynamic respLowYellow { get; set; }
        public dynamic showWvsmSecAlerts { get; set; }
        public dynamic tempHighRed { get; set; }
        public dynamic tempHighYellow { get; set; }
        public dynamic tempLowRed { get; set; }
        public dynamic tempLowYellow { get; set; }
        public enum DeviceType
        {
            PRIDETIA_CONTROL
        }
        public enum WvsmKeyType
        {
            KEY_TYPE_WVSM_INBOUND, KEY_TYPE_WVSM_OUTBOUND
        }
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
namespace AlvaZo.checks
{
    internal class __NsPlaceholder_AlvaZo_checks { }
}
namespace AlvaZo.console
{
    internal class __NsPlaceholder_AlvaZo_console { }
}
namespace AlvaZo.dialogs
{
    internal class __NsPlaceholder_AlvaZo_dialogs { }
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
namespace PrideTia.Framing
{
    public partial class Aes128CbcHmacWrapper : PrideTia.Framing.IWrapper
    {
        public Aes128CbcHmacWrapper() { }
        public Aes128CbcHmacWrapper(params dynamic[] a) { }
        public byte[] Unwrap(byte[] buffer) { return null; }
        public byte[] Wrap(byte[] buffer) { return null; }
        public PrideTia.Framing.WrapperType WrapperType { get { return default(PrideTia.Framing.WrapperType); } }
    }
    public partial class Aes128CbcWrapper : PrideTia.Framing.IWrapper
    {
        public Aes128CbcWrapper() { }
        public Aes128CbcWrapper(params dynamic[] a) { }
        public byte[] Unwrap(byte[] buffer) { return null; }
        public byte[] Wrap(byte[] buffer) { return null; }
        public PrideTia.Framing.WrapperType WrapperType { get { return default(PrideTia.Framing.WrapperType); } }
    }
    public static partial class CRC32
    {
        public static dynamic ValidateCRC32(params dynamic[] a) { return default(dynamic); }
    }
    public partial class Crc32Wrapper : PrideTia.Framing.IWrapper
    {
        public Crc32Wrapper() { }
        public Crc32Wrapper(params dynamic[] a) { }
        public byte[] Unwrap(byte[] buffer) { return null; }
        public byte[] Wrap(byte[] buffer) { return null; }
        public PrideTia.Framing.WrapperType WrapperType { get { return default(PrideTia.Framing.WrapperType); } }
    }
    public partial class EmptyWrapper : PrideTia.Framing.IWrapper
    {
        public EmptyWrapper() { }
        public EmptyWrapper(params dynamic[] a) { }
        public byte[] Unwrap(byte[] buffer) { return null; }
        public byte[] Wrap(byte[] buffer) { return null; }
        public PrideTia.Framing.WrapperType WrapperType { get { return default(PrideTia.Framing.WrapperType); } }
    }
    public partial class Frame
    {
        public Frame() { }
        public Frame(params dynamic[] a) { }
        public byte[] Content { get; set; }
        public static PrideTia.Framing.Frame FromByteArray(params dynamic[] a) { return default(PrideTia.Framing.Frame); }
        public PrideTia.Framing.FrameHeader Header { get; set; }
        public byte[] ToByteArray(params dynamic[] a) { return default(byte[]); }
    }
    public partial class FrameBuilder
    {
        public FrameBuilder() { }
        public FrameBuilder(params dynamic[] a) { }
        public PrideTia.Framing.Frame Build(params dynamic[] a) { return default(PrideTia.Framing.Frame); }
        public PrideTia.Framing.FrameBuilder WithDeviceTypeValue(params dynamic[] a) { return default(PrideTia.Framing.FrameBuilder); }
        public PrideTia.Framing.FrameBuilder WithFrameDirection(params dynamic[] a) { return default(PrideTia.Framing.FrameBuilder); }
        public PrideTia.Framing.FrameBuilder WithPinEnabled(params dynamic[] a) { return default(PrideTia.Framing.FrameBuilder); }
    }
    public partial class FrameHeader
    {
        public FrameHeader() { }
        public FrameHeader(params dynamic[] a) { }
        public dynamic DeviceTypeValue { get; set; }
        public dynamic FrameDirection { get; set; }
        public PrideTia.Framing.HardwareId HardwareId { get; set; }
        public dynamic PinEnabled { get; set; }
        public dynamic WrapperTypeValue { get; set; }
    }
    public partial class FrameHeaderBuilder
    {
        public FrameHeaderBuilder() { }
        public FrameHeaderBuilder(params dynamic[] a) { }
        public PrideTia.Framing.FrameHeader Build(params dynamic[] a) { return default(PrideTia.Framing.FrameHeader); }
        public PrideTia.Framing.FrameHeaderBuilder WithContentLength(params dynamic[] a) { return default(PrideTia.Framing.FrameHeaderBuilder); }
        public PrideTia.Framing.FrameHeaderBuilder WithDeviceTypeValue(params dynamic[] a) { return default(PrideTia.Framing.FrameHeaderBuilder); }
        public PrideTia.Framing.FrameHeaderBuilder WithFrameDirection(params dynamic[] a) { return default(PrideTia.Framing.FrameHeaderBuilder); }
        public PrideTia.Framing.FrameHeaderBuilder WithHardwareId(params dynamic[] a) { return default(PrideTia.Framing.FrameHeaderBuilder); }
        public PrideTia.Framing.FrameHeaderBuilder WithWrapperTypeValue(params dynamic[] a) { return default(PrideTia.Framing.FrameHeaderBuilder); }
    }
    public partial class FrameReader
    {
        public FrameReader() { }
        public FrameReader(params dynamic[] a) { }
        public System.IO.MemoryStream BaseStream { get; set; }
        public dynamic Dispose(params dynamic[] a) { return default(dynamic); }
        public PrideTia.Framing.Frame ReadFrame(params dynamic[] a) { return default(PrideTia.Framing.Frame); }
    }
    public partial class HardwareId
    {
        public HardwareId() { }
        public HardwareId(params dynamic[] a) { }
        public dynamic Hid0 { get; set; }
        public byte[] ToByteArray(params dynamic[] a) { return default(byte[]); }
    }
}
namespace PrideTia.Protobufs
{
    public partial class Bandwidth : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.Bandwidth>
    {
        public Bandwidth() { }
        public Bandwidth(params dynamic[] a) { }
        public dynamic Level { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.Bandwidth> Parser { get { return null; } }
    }
    public static partial class CommonReflection
    {
        public static dynamic Descriptor { get; set; }
    }
    public partial class DeviceCommandUpload : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.DeviceCommandUpload>
    {
        public DeviceCommandUpload() { }
        public DeviceCommandUpload(params dynamic[] a) { }
        public Google.Protobuf.ByteString Data { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.DeviceCommandUpload> Parser { get { return null; } }
        public int Type { get; set; }
        public string Uiid { get; set; }
    }
    public partial class DeviceMessage
    {
        public DeviceMessage() { }
        public DeviceMessage(params dynamic[] a) { }
        public byte[] Body { get; set; }
        public static PrideTia.Protobufs.DeviceMessage FromByteArray(params dynamic[] a) { return default(PrideTia.Protobufs.DeviceMessage); }
        public PrideTia.Protobufs.Header Header { get; set; }
        public byte[] ToByteArray(params dynamic[] a) { return default(byte[]); }
    }
    public partial class Find : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.Find>
    {
        public Find() { }
        public Find(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.Find> Parser { get { return null; } }
        public dynamic State { get; set; }
    }
    public partial class FriendlyId : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.FriendlyId>
    {
        public FriendlyId() { }
        public FriendlyId(params dynamic[] a) { }
        public dynamic Id { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.FriendlyId> Parser { get { return null; } }
    }
    public partial class Header : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.Header>
    {
        public Header() { }
        public Header(params dynamic[] a) { }
        public dynamic Common { get; set; }
        public dynamic Dsn { get; set; }
        public dynamic Nonce { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.Header> Parser { get { return null; } }
        public dynamic Resource { get; set; }
        public dynamic RunId { get; set; }
        public dynamic Status { get; set; }
        public dynamic SubResource { get; set; }
        public dynamic Time { get; set; }
        public dynamic Type { get; set; }
        public static partial class Types
        {
            public enum PatchResponses
            {
                Error, Finished, NotFound, Ok
            }
            public enum Resource
            {
                Vitals
            }
            public enum SubResource
            {
                HighResECGWauList, HistoricalVitals, HistoricalVitalsWauParams, LiveVitals, QuickTrendVitals, Report, ScreenshotList, SnapshotsList
            }
            public enum Type
            {
                Command, Read, ReadRequest, ReadResponse, Response, Write, WriteRequest, WriteResponse
            }
        }
    }
    public partial class HighResEcgRequest : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.HighResEcgRequest>
    {
        public HighResEcgRequest() { }
        public HighResEcgRequest(params dynamic[] a) { }
        public bool Archived { get; set; }
        public bool Historical { get; set; }
        public uint Lead { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.HighResEcgRequest> Parser { get { return null; } }
        public uint Slot { get; set; }
        public uint TotalSlots { get; set; }
        public string Uiid { get; set; }
        public Google.Protobuf.ByteString WaveformData { get; set; }
    }
    public partial class HistoricalDataChunk : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.HistoricalDataChunk>
    {
        public HistoricalDataChunk() { }
        public HistoricalDataChunk(params dynamic[] a) { }
        public uint Dsn { get; set; }
        public Google.Protobuf.ByteString HistoricalData { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.HistoricalDataChunk> Parser { get { return null; } }
    }
    public partial class HistoricalDataUpload : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.HistoricalDataUpload>
    {
        public HistoricalDataUpload() { }
        public HistoricalDataUpload(params dynamic[] a) { }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.HistoricalDataChunk> DataChunks { get; set; }
        public int DataLength { get; set; }
        public int DataType { get; set; }
        public uint DsnResponse { get; set; }
        public bool ForHistoricalView { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.HistoricalDataUpload> Parser { get { return null; } }
        public int StatusResponse { get; set; }
        public int TotalSent { get; set; }
        public Google.Protobuf.ByteString UniqueInstanceId { get; set; }
    }
    public partial class HistoricalVitalsRequest : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.HistoricalVitalsRequest>
    {
        public HistoricalVitalsRequest() { }
        public HistoricalVitalsRequest(params dynamic[] a) { }
        public int BytesRead { get; set; }
        public Google.Protobuf.ByteString Data { get; set; }
        public string Filename { get; set; }
        public uint Offset { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.HistoricalVitalsRequest> Parser { get { return null; } }
        public int StatusResponse { get; set; }
    }
    public partial class Key : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.Key>
    {
        public Key() { }
        public Key(params dynamic[] a) { }
        public dynamic Data { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.Key> Parser { get { return null; } }
        public dynamic Type { get; set; }
        public static partial class Types
        {
            public enum Type
            {
                Aes128Inbound, Aes128Outbound, HmacSha256
            }
        }
    }
    public partial class NfoGetSetFileTime : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.NfoGetSetFileTime>
    {
        public NfoGetSetFileTime() { }
        public NfoGetSetFileTime(params dynamic[] a) { }
        public string Filename { get; set; }
        public bool IsArchived { get; set; }
        public bool IsSettingTime { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.NfoGetSetFileTime> Parser { get { return null; } }
        public long Time { get; set; }
    }
    public partial class Pin : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.Pin>
    {
        public Pin() { }
        public Pin(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.Pin> Parser { get { return null; } }
        public dynamic PinBytes { get; set; }
    }
    public partial class QuickTrendRequest : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.QuickTrendRequest>
    {
        public QuickTrendRequest() { }
        public QuickTrendRequest(params dynamic[] a) { }
        public int DeviceType { get; set; }
        public uint Dsn { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.QuickTrendRequest> Parser { get { return null; } }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.QuickTrendRequest.Types.QuickTrend> QuickTrends { get; set; }
        public string Uiid { get; set; }
        public static partial class Types
        {
            public partial class QuickTrend : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.QuickTrendRequest.Types.QuickTrend>
            {
                public QuickTrend() { }
                public QuickTrend(params dynamic[] a) { }
                public int IsValid { get; set; }
                public static Google.Protobuf.MessageParser<PrideTia.Protobufs.QuickTrendRequest.Types.QuickTrend> Parser { get { return null; } }
                public int Value { get; set; }
            }
        }
    }
    public partial class SnapshotItem : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.SnapshotItem>
    {
        public SnapshotItem() { }
        public SnapshotItem(params dynamic[] a) { }
        public uint Dsn { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.SnapshotItem> Parser { get { return null; } }
        public uint Type { get; set; }
    }
    public partial class SnapshotsListRequest : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.SnapshotsListRequest>
    {
        public SnapshotsListRequest() { }
        public SnapshotsListRequest(params dynamic[] a) { }
        public bool Archived { get; set; }
        public bool Historical { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.SnapshotsListRequest> Parser { get { return null; } }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.SnapshotItem> Snapshots { get; set; }
        public string Uiid { get; set; }
    }
    public partial class Time : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.Time>
    {
        public Time() { }
        public Time(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.Time> Parser { get { return null; } }
        public dynamic Time_ { get; set; }
    }
    public partial class VALMETRAAdminGetUserList : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAAdminGetUserList>
    {
        public VALMETRAAdminGetUserList() { }
        public VALMETRAAdminGetUserList(params dynamic[] a) { }
        public string OrganizationId { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAAdminGetUserList> Parser { get { return null; } }
        public bool Success { get; set; }
        public PrideTia.Protobufs.VALMETRAAdminGetUserList.Types.Type Type { get; set; }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.VALMETRAUserItem> UserItem { get; set; }
        public static partial class Types
        {
            public enum Type
            {
                Admin, OrganizationAdmin
            }
        }
    }
    public partial class VALMETRAAdminManageUser : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAAdminManageUser>
    {
        public VALMETRAAdminManageUser() { }
        public VALMETRAAdminManageUser(params dynamic[] a) { }
        public PrideTia.Protobufs.VALMETRAAdminManageUser.Types.Command Command { get; set; }
        public string OrganizationId { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAAdminManageUser> Parser { get { return null; } }
        public bool Success { get; set; }
        public PrideTia.Protobufs.VALMETRAAdminManageUser.Types.Type Type { get; set; }
        public PrideTia.Protobufs.VALMETRAUserItem UserItem { get; set; }
        public static partial class Types
        {
            public enum Command
            {
                AddUser, ChangePassword, ChangePasswordOnNextLogon, DeleteUser
            }
            public enum Type
            {
                Admin, OrganizationAdmin
            }
        }
    }
    public partial class VALMETRAAuthenticateUsingNameAndPass : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAAuthenticateUsingNameAndPass>
    {
        public VALMETRAAuthenticateUsingNameAndPass() { }
        public VALMETRAAuthenticateUsingNameAndPass(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAAuthenticateUsingNameAndPass> Parser { get { return null; } }
        public string Password { get; set; }
        public bool Success { get; set; }
        public string UserName { get; set; }
    }
    public partial class VALMETRAChatBroadcast : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAChatBroadcast>
    {
        public VALMETRAChatBroadcast() { }
        public VALMETRAChatBroadcast(params dynamic[] a) { }
        public PrideTia.Protobufs.VALMETRAChatItem ChatItem { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAChatBroadcast> Parser { get { return null; } }
    }
    public partial class VALMETRAChatItem : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAChatItem>
    {
        public VALMETRAChatItem() { }
        public VALMETRAChatItem(params dynamic[] a) { }
        public string ChatId { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAChatItem> Parser { get { return null; } }
        public string Text { get; set; }
        public PrideTia.Protobufs.VALMETRAChatItem.Types.Type Type { get; set; }
        public string Uiid { get; set; }
        public static partial class Types
        {
            public enum Type
            {
                Text
            }
        }
    }
    public partial class VALMETRAChatUpload : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAChatUpload>
    {
        public VALMETRAChatUpload() { }
        public VALMETRAChatUpload(params dynamic[] a) { }
        public PrideTia.Protobufs.VALMETRAChatItem ChatItem { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAChatUpload> Parser { get { return null; } }
        public bool Success { get; set; }
    }
    public partial class VALMETRAFileItem : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAFileItem>
    {
        public VALMETRAFileItem() { }
        public VALMETRAFileItem(params dynamic[] a) { }
        public int DeviceType { get; set; }
        public string FileId { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAFileItem> Parser { get { return null; } }
        public int SizeInKB { get; set; }
        public int TimeStamp { get; set; }
        public int TotalLength { get; set; }
        public PrideTia.Protobufs.VALMETRAFileItem.Types.Type Type { get; set; }
        public static partial class Types
        {
            public enum Type
            {
                Data, Jpeg, Text
            }
        }
    }
    public partial class VALMETRAImageDelete : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAImageDelete>
    {
        public VALMETRAImageDelete() { }
        public VALMETRAImageDelete(params dynamic[] a) { }
        public string FileId { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAImageDelete> Parser { get { return null; } }
        public bool Success { get; set; }
    }
    public partial class VALMETRAImageGetList : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAImageGetList>
    {
        public VALMETRAImageGetList() { }
        public VALMETRAImageGetList(params dynamic[] a) { }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.VALMETRAFileItem> FileItem { get; set; }
        public bool LastPacket { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAImageGetList> Parser { get { return null; } }
        public string Uuid { get; set; }
    }
    public partial class VALMETRAImageLabelChange : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAImageLabelChange>
    {
        public VALMETRAImageLabelChange() { }
        public VALMETRAImageLabelChange(params dynamic[] a) { }
        public string FileId { get; set; }
        public string LabelText { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAImageLabelChange> Parser { get { return null; } }
        public string PatientId { get; set; }
        public bool Success { get; set; }
    }
    public partial class VALMETRAImageLabelChangeWithUiid : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAImageLabelChangeWithUiid>
    {
        public VALMETRAImageLabelChangeWithUiid() { }
        public VALMETRAImageLabelChangeWithUiid(params dynamic[] a) { }
        public string FileId { get; set; }
        public string LabelText { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAImageLabelChangeWithUiid> Parser { get { return null; } }
        public bool Success { get; set; }
        public string Uiid { get; set; }
    }
    public partial class VALMETRAImageLabelCreate : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAImageLabelCreate>
    {
        public VALMETRAImageLabelCreate() { }
        public VALMETRAImageLabelCreate(params dynamic[] a) { }
        public string FileId { get; set; }
        public string LabelText { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAImageLabelCreate> Parser { get { return null; } }
        public bool Success { get; set; }
        public string Uuid { get; set; }
    }
    public partial class VALMETRAImageLabelRequest : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAImageLabelRequest>
    {
        public VALMETRAImageLabelRequest() { }
        public VALMETRAImageLabelRequest(params dynamic[] a) { }
        public string FileId { get; set; }
        public bool IsArchived { get; set; }
        public string LabelText { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAImageLabelRequest> Parser { get { return null; } }
        public string PatientId { get; set; }
        public bool Success { get; set; }
    }
    public partial class VALMETRAImageLabelRequestWithUiid : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAImageLabelRequestWithUiid>
    {
        public VALMETRAImageLabelRequestWithUiid() { }
        public VALMETRAImageLabelRequestWithUiid(params dynamic[] a) { }
        public string FileId { get; set; }
        public string LabelText { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAImageLabelRequestWithUiid> Parser { get { return null; } }
        public bool Success { get; set; }
        public string Uiid { get; set; }
    }
    public partial class VALMETRAImageRequest : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAImageRequest>
    {
        public VALMETRAImageRequest() { }
        public VALMETRAImageRequest(params dynamic[] a) { }
        public Google.Protobuf.ByteString Data { get; set; }
        public string FileId { get; set; }
        public bool LastPacket { get; set; }
        public int Offset { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAImageRequest> Parser { get { return null; } }
        public PrideTia.Protobufs.VALMETRAImageRequest.Types.Result Result { get; set; }
        public static partial class Types
        {
            public enum Result
            {
                FileNotFound, Ok, ReadError
            }
        }
    }
    public partial class VALMETRAImageUpload : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAImageUpload>
    {
        public VALMETRAImageUpload() { }
        public VALMETRAImageUpload(params dynamic[] a) { }
        public Google.Protobuf.ByteString Data { get; set; }
        public string ImageId { get; set; }
        public bool LastPacket { get; set; }
        public int Offset { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAImageUpload> Parser { get { return null; } }
        public bool Success { get; set; }
        public string Uiid { get; set; }
    }
    public partial class VALMETRAKeepAlive : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAKeepAlive>
    {
        public VALMETRAKeepAlive() { }
        public VALMETRAKeepAlive(params dynamic[] a) { }
        public int Dummy { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAKeepAlive> Parser { get { return null; } }
    }
    public partial class VALMETRALocationStatus : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRALocationStatus>
    {
        public VALMETRALocationStatus() { }
        public VALMETRALocationStatus(params dynamic[] a) { }
        public double Altitude { get; set; }
        public Google.Protobuf.Collections.RepeatedField<string> Devices { get; set; }
        public bool IsManager { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Name { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRALocationStatus> Parser { get { return null; } }
        public double Speed { get; set; }
        public Google.Protobuf.WellKnownTypes.Timestamp Timestamp { get; set; }
        public string Uuid { get; set; }
    }
    public partial class VALMETRANoteDelete : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRANoteDelete>
    {
        public VALMETRANoteDelete() { }
        public VALMETRANoteDelete(params dynamic[] a) { }
        public string NoteId { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRANoteDelete> Parser { get { return null; } }
        public string PatientId { get; set; }
        public bool Success { get; set; }
    }
    public partial class VALMETRANoteGetFileList : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRANoteGetFileList>
    {
        public VALMETRANoteGetFileList() { }
        public VALMETRANoteGetFileList(params dynamic[] a) { }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.VALMETRAFileItem> FileItem { get; set; }
        public bool LastPacket { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRANoteGetFileList> Parser { get { return null; } }
        public string Uiid { get; set; }
    }
    public partial class VALMETRANoteGetFileListWithData : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRANoteGetFileListWithData>
    {
        public VALMETRANoteGetFileListWithData() { }
        public VALMETRANoteGetFileListWithData(params dynamic[] a) { }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.VALMETRAFileItem> FileItem { get; set; }
        public bool LastPacket { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRANoteGetFileListWithData> Parser { get { return null; } }
        public string Uiid { get; set; }
    }
    public partial class VALMETRANoteUpload : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRANoteUpload>
    {
        public VALMETRANoteUpload() { }
        public VALMETRANoteUpload(params dynamic[] a) { }
        public string Note { get; set; }
        public string NoteId { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRANoteUpload> Parser { get { return null; } }
        public bool Success { get; set; }
    }
    public partial class VALMETRANoteUploadUsingUiid : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRANoteUploadUsingUiid>
    {
        public VALMETRANoteUploadUsingUiid() { }
        public VALMETRANoteUploadUsingUiid(params dynamic[] a) { }
        public string Note { get; set; }
        public string NoteId { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRANoteUploadUsingUiid> Parser { get { return null; } }
        public bool Success { get; set; }
        public string Uiid { get; set; }
    }
    public partial class VALMETRANotificationAlert : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRANotificationAlert>
    {
        public VALMETRANotificationAlert() { }
        public VALMETRANotificationAlert(params dynamic[] a) { }
        public ulong Guid { get; set; }
        public string MessageBody { get; set; }
        public string MessageTitle { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRANotificationAlert> Parser { get { return null; } }
    }
    public partial class VALMETRANotificationItem : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRANotificationItem>
    {
        public VALMETRANotificationItem() { }
        public VALMETRANotificationItem(params dynamic[] a) { }
        public ulong Guid { get; set; }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.VALMETRANotificationTriggerItem> NotificationTriggerItems { get; set; }
        public PrideTia.Protobufs.VALMETRANotificationItem.Types.Notification_Type NotificationType { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRANotificationItem> Parser { get { return null; } }
        public string PatientId { get; set; }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.VALMETRANotificationRecipient> Recipients { get; set; }
        public static partial class Types
        {
            public enum Notification_Type
            {
                Email, Text, TextAndEmail
            }
        }
    }
    public partial class VALMETRANotificationItemList : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRANotificationItemList>
    {
        public VALMETRANotificationItemList() { }
        public VALMETRANotificationItemList(params dynamic[] a) { }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.VALMETRANotificationItem> NotificationItems { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRANotificationItemList> Parser { get { return null; } }
    }
    public partial class VALMETRANotificationRecipient : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRANotificationRecipient>
    {
        public VALMETRANotificationRecipient() { }
        public VALMETRANotificationRecipient(params dynamic[] a) { }
        public string Carrier { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRANotificationRecipient> Parser { get { return null; } }
        public string PhoneNumber { get; set; }
        public string Role { get; set; }
    }
    public partial class VALMETRANotificationTriggerItem : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRANotificationTriggerItem>
    {
        public VALMETRANotificationTriggerItem() { }
        public VALMETRANotificationTriggerItem(params dynamic[] a) { }
        public PrideTia.Protobufs.VALMETRANotificationTriggerItem.Types.Alarm_Limit_Type AlarmLimitType { get; set; }
        public string ErrorString { get; set; }
        public int HighThreshhold { get; set; }
        public int LowThreshhold { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRANotificationTriggerItem> Parser { get { return null; } }
        public PrideTia.Protobufs.VALMETRANotificationTriggerItem.Types.Trigger_Type TriggerType { get; set; }
        public static partial class Types
        {
            public enum Alarm_Limit_Type
            {
                Etco2, Fico2, Fio2, NibpDia, NibpSys, None, PerfusionIndex, PlethVariabilityIndex, PulseRate, Respiration, Spo2, Temperature
            }
            public enum Trigger_Type
            {
                AdmsError, AlarmLimitHigh, AlarmLimitHighAndLow, AlarmLimitLow, DeviceError
            }
        }
    }
    public partial class VALMETRAPatientAdd : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientAdd>
    {
        public VALMETRAPatientAdd() { }
        public VALMETRAPatientAdd(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientAdd> Parser { get { return null; } }
        public string PatientId { get; set; }
        public bool Success { get; set; }
    }
    public partial class VALMETRAPatientArchive : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientArchive>
    {
        public VALMETRAPatientArchive() { }
        public VALMETRAPatientArchive(params dynamic[] a) { }
        public PrideTia.Protobufs.VALMETRAPatientArchive.Types.Command Command { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientArchive> Parser { get { return null; } }
        public string PatientId { get; set; }
        public bool Success { get; set; }
        public static partial class Types
        {
            public enum Command
            {
                Archive, Unarchive
            }
        }
    }
    public partial class VALMETRAPatientChangeId : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientChangeId>
    {
        public VALMETRAPatientChangeId() { }
        public VALMETRAPatientChangeId(params dynamic[] a) { }
        public string NewPatientId { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientChangeId> Parser { get { return null; } }
        public string PatientId { get; set; }
        public bool Success { get; set; }
    }
    public partial class VALMETRAPatientChangeIdWithInstanceId : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientChangeIdWithInstanceId>
    {
        public VALMETRAPatientChangeIdWithInstanceId() { }
        public VALMETRAPatientChangeIdWithInstanceId(params dynamic[] a) { }
        public string NewPatientId { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientChangeIdWithInstanceId> Parser { get { return null; } }
        public bool Success { get; set; }
        public string Uiid { get; set; }
    }
    public partial class VALMETRAPatientDelete : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientDelete>
    {
        public VALMETRAPatientDelete() { }
        public VALMETRAPatientDelete(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientDelete> Parser { get { return null; } }
        public string PatientId { get; set; }
        public bool Success { get; set; }
    }
    public partial class VALMETRAPatientGetFileContents : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientGetFileContents>
    {
        public VALMETRAPatientGetFileContents() { }
        public VALMETRAPatientGetFileContents(params dynamic[] a) { }
        public Google.Protobuf.ByteString Data { get; set; }
        public string FileId { get; set; }
        public bool LastPacket { get; set; }
        public int Offset { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientGetFileContents> Parser { get { return null; } }
        public PrideTia.Protobufs.VALMETRAPatientGetFileContents.Types.Result Result { get; set; }
        public static partial class Types
        {
            public enum Result
            {
                FileNotFound, Ok, ReadError
            }
        }
    }
    public partial class VALMETRAPatientGetFileList : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientGetFileList>
    {
        public VALMETRAPatientGetFileList() { }
        public VALMETRAPatientGetFileList(params dynamic[] a) { }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.VALMETRAFileItem> FileItem { get; set; }
        public bool LastPacket { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientGetFileList> Parser { get { return null; } }
        public string PatientId { get; set; }
    }
    public partial class VALMETRAPatientGetHistoricalInfo : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientGetHistoricalInfo>
    {
        public VALMETRAPatientGetHistoricalInfo() { }
        public VALMETRAPatientGetHistoricalInfo(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientGetHistoricalInfo> Parser { get { return null; } }
        public PrideTia.Protobufs.VALMETRAPatientItem PatientItem { get; set; }
    }
    public partial class VALMETRAPatientGetId : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientGetId>
    {
        public VALMETRAPatientGetId() { }
        public VALMETRAPatientGetId(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientGetId> Parser { get { return null; } }
        public string PatientId { get; set; }
        public string Uiid { get; set; }
    }
    public partial class VALMETRAPatientGetInfo : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientGetInfo>
    {
        public VALMETRAPatientGetInfo() { }
        public VALMETRAPatientGetInfo(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientGetInfo> Parser { get { return null; } }
        public PrideTia.Protobufs.VALMETRAPatientItem PatientItem { get; set; }
        public string Uiid { get; set; }
    }
    public partial class VALMETRAPatientGetInfoNoDevice : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientGetInfoNoDevice>
    {
        public VALMETRAPatientGetInfoNoDevice() { }
        public VALMETRAPatientGetInfoNoDevice(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientGetInfoNoDevice> Parser { get { return null; } }
        public PrideTia.Protobufs.VALMETRAPatientItem PatientItem { get; set; }
    }
    public partial class VALMETRAPatientGetList : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientGetList>
    {
        public VALMETRAPatientGetList() { }
        public VALMETRAPatientGetList(params dynamic[] a) { }
        public string FirstNameFilter { get; set; }
        public string LastNameFilter { get; set; }
        public bool LastPacket { get; set; }
        public string MiddleNameFilter { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientGetList> Parser { get { return null; } }
        public string PatientIdFilter { get; set; }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.VALMETRAPatientItem> PatientList { get; set; }
    }
    public partial class VALMETRAPatientItem : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientItem>
    {
        public VALMETRAPatientItem() { }
        public VALMETRAPatientItem(params dynamic[] a) { }
        public bool Archived { get; set; }
        public string FirstName { get; set; }
        public PrideTia.Protobufs.VALMETRAPatientItem.Types.Gender Gender { get; set; }
        public string LastName { get; set; }
        public int LastUpdatedTimeStamp { get; set; }
        public string MiddleName { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientItem> Parser { get { return null; } }
        public string PatientId { get; set; }
        public int TotalLength { get; set; }
        public static partial class Types
        {
            public enum Gender
            {
                Female, Male, Other
            }
        }
    }
    public partial class VALMETRAPatientMerge : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientMerge>
    {
        public VALMETRAPatientMerge() { }
        public VALMETRAPatientMerge(params dynamic[] a) { }
        public string NewPatientId { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientMerge> Parser { get { return null; } }
        public string PatientId { get; set; }
        public bool Success { get; set; }
    }
    public partial class VALMETRAPatientSetHistoricalInfo : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientSetHistoricalInfo>
    {
        public VALMETRAPatientSetHistoricalInfo() { }
        public VALMETRAPatientSetHistoricalInfo(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientSetHistoricalInfo> Parser { get { return null; } }
        public PrideTia.Protobufs.VALMETRAPatientItem PatientItem { get; set; }
    }
    public partial class VALMETRAPatientSetId : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientSetId>
    {
        public VALMETRAPatientSetId() { }
        public VALMETRAPatientSetId(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientSetId> Parser { get { return null; } }
        public string PatientId { get; set; }
        public bool Success { get; set; }
        public string Uiid { get; set; }
    }
    public partial class VALMETRAPatientSetInfo : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAPatientSetInfo>
    {
        public VALMETRAPatientSetInfo() { }
        public VALMETRAPatientSetInfo(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAPatientSetInfo> Parser { get { return null; } }
        public PrideTia.Protobufs.VALMETRAPatientItem PatientItem { get; set; }
        public string Uiid { get; set; }
    }
    public partial class VALMETRAUserItem : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAUserItem>
    {
        public VALMETRAUserItem() { }
        public VALMETRAUserItem(params dynamic[] a) { }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAUserItem> Parser { get { return null; } }
        public string Password { get; set; }
        public PrideTia.Protobufs.VALMETRAUserItem.Types.Role Role { get; set; }
        public string UserName { get; set; }
        public static partial class Types
        {
            public enum Role
            {
                Admin, User
            }
        }
    }
    public partial class VALMETRAVitalsAcquireLock : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAVitalsAcquireLock>
    {
        public VALMETRAVitalsAcquireLock() { }
        public VALMETRAVitalsAcquireLock(params dynamic[] a) { }
        public int DeviceType { get; set; }
        public bool LockAcquired { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAVitalsAcquireLock> Parser { get { return null; } }
        public string Uiid { get; set; }
    }
    public partial class VALMETRAVitalsAditionalFileUpload : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAVitalsAditionalFileUpload>
    {
        public VALMETRAVitalsAditionalFileUpload() { }
        public VALMETRAVitalsAditionalFileUpload(params dynamic[] a) { }
        public Google.Protobuf.ByteString Data { get; set; }
        public PrideTia.Protobufs.VALMETRAVitalsAditionalFileUpload.Types.FileType FileType { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAVitalsAditionalFileUpload> Parser { get { return null; } }
        public bool Success { get; set; }
        public string Uiid { get; set; }
        public static partial class Types
        {
            public enum FileType
            {
                Continue, Snapshot
            }
        }
    }
    public partial class VALMETRAVitalsGetDsn : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAVitalsGetDsn>
    {
        public VALMETRAVitalsGetDsn() { }
        public VALMETRAVitalsGetDsn(params dynamic[] a) { }
        public uint Dsn { get; set; }
        public bool DsnValid { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAVitalsGetDsn> Parser { get { return null; } }
        public string Uiid { get; set; }
    }
    public partial class VALMETRAVitalsHistoricalVitalsUpload : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAVitalsHistoricalVitalsUpload>
    {
        public VALMETRAVitalsHistoricalVitalsUpload() { }
        public VALMETRAVitalsHistoricalVitalsUpload(params dynamic[] a) { }
        public Google.Protobuf.ByteString Data { get; set; }
        public uint Dsn { get; set; }
        public bool DsnValid { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAVitalsHistoricalVitalsUpload> Parser { get { return null; } }
        public PrideTia.Protobufs.VALMETRAVitalsHistoricalVitalsUpload.Types.Result Result { get; set; }
        public string Uiid { get; set; }
        public static partial class Types
        {
            public enum Result
            {
                Error, ErrorLockNotAcquired, Ok
            }
        }
    }
    public partial class VALMETRAVitalsLiveVitalsBroadcast : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAVitalsLiveVitalsBroadcast>
    {
        public VALMETRAVitalsLiveVitalsBroadcast() { }
        public VALMETRAVitalsLiveVitalsBroadcast(params dynamic[] a) { }
        public Google.Protobuf.ByteString Data { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAVitalsLiveVitalsBroadcast> Parser { get { return null; } }
    }
    public partial class VALMETRAVitalsLiveVitalsUpload : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAVitalsLiveVitalsUpload>
    {
        public VALMETRAVitalsLiveVitalsUpload() { }
        public VALMETRAVitalsLiveVitalsUpload(params dynamic[] a) { }
        public Google.Protobuf.ByteString Data { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAVitalsLiveVitalsUpload> Parser { get { return null; } }
    }
    public partial class VALMETRAVitalsReleaseLock : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAVitalsReleaseLock>
    {
        public VALMETRAVitalsReleaseLock() { }
        public VALMETRAVitalsReleaseLock(params dynamic[] a) { }
        public bool LockReleased { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAVitalsReleaseLock> Parser { get { return null; } }
        public string Uiid { get; set; }
    }
    public partial class VALMETRAVitalsSetBroadcastMode : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VALMETRAVitalsSetBroadcastMode>
    {
        public VALMETRAVitalsSetBroadcastMode() { }
        public VALMETRAVitalsSetBroadcastMode(params dynamic[] a) { }
        public bool AgentWantsBroadcasts { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VALMETRAVitalsSetBroadcastMode> Parser { get { return null; } }
    }
    public partial class VersionInfo : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VersionInfo>
    {
        public VersionInfo() { }
        public VersionInfo(params dynamic[] a) { }
        public dynamic Configuration { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VersionInfo> Parser { get { return null; } }
        public dynamic VersionBuild { get; set; }
        public dynamic VersionMajor { get; set; }
        public dynamic VersionMinor { get; set; }
        public dynamic VersionTesting { get; set; }
    }
    public partial class VitalsRequest : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.VitalsRequest>
    {
        public VitalsRequest() { }
        public VitalsRequest(params dynamic[] a) { }
        public Google.Protobuf.Collections.RepeatedField<PrideTia.Protobufs.HistoricalDataChunk> DataChunks { get; set; }
        public int DataLength { get; set; }
        public int DataType { get; set; }
        public uint DsnRequested { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.VitalsRequest> Parser { get { return null; } }
        public int StatusResponse { get; set; }
        public int TotalRequested { get; set; }
        public Google.Protobuf.ByteString UniqueInstanceId { get; set; }
    }
    public partial class WiSyncAdvertise : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.WiSyncAdvertise>
    {
        public WiSyncAdvertise() { }
        public WiSyncAdvertise(params dynamic[] a) { }
        public dynamic MasterStatus { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.WiSyncAdvertise> Parser { get { return null; } }
        public dynamic SlaveStatus { get; set; }
    }
    public partial class WiSyncStatus : PrideTia.Protobufs.__PbStub<PrideTia.Protobufs.WiSyncStatus>
    {
        public WiSyncStatus() { }
        public WiSyncStatus(params dynamic[] a) { }
        public PrideTia.Protobufs.Bandwidth Bandwidth { get; set; }
        public dynamic Battery { get; set; }
        public dynamic DeviceCount { get; set; }
        public dynamic FriendlyId { get; set; }
        public static Google.Protobuf.MessageParser<PrideTia.Protobufs.WiSyncStatus> Parser { get { return null; } }
    }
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

namespace PrideTia.Protobufs
{
    public abstract class __PbStub<T> : Google.Protobuf.IMessage<T> where T : __PbStub<T>
    {
        void Google.Protobuf.IMessage.MergeFrom(Google.Protobuf.CodedInputStream input) { }
        void Google.Protobuf.IMessage.WriteTo(Google.Protobuf.CodedOutputStream output) { }
        int Google.Protobuf.IMessage.CalculateSize() { return 0; }
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor { get { return null; } }
        void Google.Protobuf.IMessage<T>.MergeFrom(T message) { }
        bool System.IEquatable<T>.Equals(T other) { return false; }
        T Google.Protobuf.IDeepCloneable<T>.Clone() { return null; }
    }
}
