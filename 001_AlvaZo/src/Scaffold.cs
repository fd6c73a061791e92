// THROWAWAY SCAFFOLD - not part of the program.
// It declares every type (and namespace) that the first commit uses but does not hold, with untyped
// `dynamic` members, so that the whole tree compiles and the real errors of one area can be seen.
// Each type here is replaced by the real one (delete it from here when you write it); the program
// is not finished while any of this file remains in the build. Needs a reference to Microsoft.CSharp.
using System; using System.Collections.Generic;
#pragma warning disable 0067, 0649, 0169, 0414
namespace AlvaZo
{
    public partial class AgentConsoleDialog : System.Windows.Forms.Form
    {
        public AgentConsoleDialog() { }
        public AgentConsoleDialog(params dynamic[] a) { }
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
    public partial class DownloadDstDialog : System.Windows.Forms.Form
    {
        public DownloadDstDialog() { }
        public DownloadDstDialog(params dynamic[] a) { }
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
    public partial class NoteViewerPanel : System.Windows.Forms.UserControl
    {
        public NoteViewerPanel() { }
        public NoteViewerPanel(params dynamic[] a) { }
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
    public partial class PatientViewAndEditInfoDialog : System.Windows.Forms.Form
    {
        public PatientViewAndEditInfoDialog() { }
        public PatientViewAndEditInfoDialog(params dynamic[] a) { }
        public dynamic setPatientInfo { get; set; }
    }
    public partial class SetNfoTimeDialog : System.Windows.Forms.Form
    {
        public SetNfoTimeDialog() { }
        public SetNfoTimeDialog(params dynamic[] a) { }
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
    public partial class WiCapPrintDialog : System.Windows.Forms.Form
    {
        public WiCapPrintDialog() { }
        public WiCapPrintDialog(params dynamic[] a) { }
    }
    public partial class WiCapSnapshotDialog : System.Windows.Forms.Form
    {
        public WiCapSnapshotDialog() { }
        public WiCapSnapshotDialog(params dynamic[] a) { }
        public dynamic wicapDevice { get; set; }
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
}
namespace AlvaZo.Controls
{
    internal class __NsPlaceholder_AlvaZo_Controls { }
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
