// THROWAWAY SCAFFOLD - not part of the program.
// It declares every type (and namespace) that the first commit uses but does not hold, with untyped
// `dynamic` members, so that the whole tree compiles and the real errors of one area can be seen.
// Each type here is replaced by the real one (delete it from here when you write it); the program
// is not finished while any of this file remains in the build. Needs a reference to Microsoft.CSharp.
using System; using System.Collections.Generic;
#pragma warning disable 0067, 0649, 0169, 0414
namespace AlvaZo
{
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
    public enum ChangeImageLabelStatus
    {
        FailToGetNfoFile, FailToUpdateNfoFile, Success
    }
    public partial class CombinedServerSettingsDialog : System.Windows.Forms.Form
    {
        public CombinedServerSettingsDialog() { }
        public CombinedServerSettingsDialog(params dynamic[] a) { }
        public static bool passwordChanged { get; set; }
    }
    public partial class ConnectionsConsole : System.Windows.Forms.Form
    {
        public ConnectionsConsole() { }
        public ConnectionsConsole(params dynamic[] a) { }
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
    public partial class DeviceGroupsDialog : System.Windows.Forms.Form
    {
        public DeviceGroupsDialog() { }
        public DeviceGroupsDialog(params dynamic[] a) { }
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
    public partial class ImageViewerDialog : System.Windows.Forms.Form
    {
        public ImageViewerDialog() { }
        public ImageViewerDialog(params dynamic[] a) { }
        public dynamic currentDevice { get; set; }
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
    public enum NfoFileLockStatus
    {
        Acquired
    }
    public partial class NotesViewerDialog : System.Windows.Forms.Form
    {
        public NotesViewerDialog() { }
        public NotesViewerDialog(params dynamic[] a) { }
        public dynamic currentDevice { get; set; }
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
    public partial class WiCapFileCheckerDialog : System.Windows.Forms.Form
    {
        public WiCapFileCheckerDialog() { }
        public WiCapFileCheckerDialog(params dynamic[] a) { }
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
