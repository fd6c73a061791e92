// THROWAWAY SCAFFOLD - not part of the program.
// It declares every type (and namespace) that the first commit uses but does not hold, with untyped
// `dynamic` members, so that the whole tree compiles and the real errors of one area can be seen.
// Each type here is replaced by the real one (delete it from here when you write it); the program
// is not finished while any of this file remains in the build. Needs a reference to Microsoft.CSharp.
using System; using System.Collections.Generic;
#pragma warning disable 0067, 0649, 0169, 0414
namespace AlvaZo
{
    public partial class EditImageLabelDialog : System.Windows.Forms.Form
    {
        public EditImageLabelDialog() { }
        public EditImageLabelDialog(params dynamic[] a) { }
        public dynamic currentPatient { get; set; }
        public dynamic imageFileName { get; set; }
    }
    public partial class ImageViewerDialog : System.Windows.Forms.Form
    {
        public ImageViewerDialog() { }
        public ImageViewerDialog(params dynamic[] a) { }
        public dynamic currentDevice { get; set; }
    }
    public partial class NotesViewerDialog : System.Windows.Forms.Form
    {
        public NotesViewerDialog() { }
        public NotesViewerDialog(params dynamic[] a) { }
        public dynamic currentDevice { get; set; }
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
    public partial class WaitWhileDeletingDialog : System.Windows.Forms.Form
    {
        public WaitWhileDeletingDialog() { }
        public WaitWhileDeletingDialog(params dynamic[] a) { }
    }
    public partial class WiCapServerSyncDialog : System.Windows.Forms.Form
    {
        public WiCapServerSyncDialog() { }
        public WiCapServerSyncDialog(params dynamic[] a) { }
    }
}
