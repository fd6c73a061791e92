using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlvaZo.Tests
{
    // The dialogs of the live panels and of WiCap Management: what is entered is handed to the
    // device's Manager state machines (TCPClient sends it), and an empty patient ID or note is refused.
    public class PatientDialogTests
    {
        private static T Find<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }

        [Fact]
        public void SetIdDialogHandsTheIdToTheSetIdStateMachineAndRefusesAnEmptyId()
        {
            WiCapFileDevice device = new WiCapFileDevice("none.wcp");
            device.tcpClientConnection.patientSetIdStatus = TCPClientConnection.S_ID_STATUS_IDLE;
            PatientSetIdDialog dialog = new PatientSetIdDialog(false);
            dialog.currentDevice = device;
            dialog.Show();

            Find<TextBox>(dialog, "patientIdTextBox").Text = "  ";
            Find<Button>(dialog, "okButton").PerformClick();
            Assert.Equal(TCPClientConnection.S_ID_STATUS_IDLE, device.tcpClientConnection.patientSetIdStatus);
            Assert.False(dialog.IsDisposed);

            Find<TextBox>(dialog, "patientIdTextBox").Text = " PAT-7 ";
            Find<Button>(dialog, "okButton").PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("PAT-7", device.tcpClientConnection.setPatientId.patientId);
            Assert.Equal(TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID, device.tcpClientConnection.patientSetIdStatus);
        }

        [Fact]
        public void SetInfoDialogShowsTheManagersInfoAndHandsOnTheEditedInfoWithWhatChanged()
        {
            WiCapFileDevice device = new WiCapFileDevice("none.wcp");
            device.patientId = Encoding.UTF8.GetBytes("PAT-7");
            GetPatientInfo held = device.tcpClientConnection.getPatientInfo;
            held.firstName = "Ada";
            held.lastName = "King";
            held.gender = 'F';
            PatientSetInfoDialog dialog = new PatientSetInfoDialog();
            dialog.currentDevice = device;
            dialog.Show();

            Find<TextBox>(dialog, "lastNameTextBox").Text = "Lovelace";
            Find<Button>(dialog, "okButton").PerformClick();

            SetPatientInfo sent = device.tcpClientConnection.setPatientInfo;
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(new object[] { "Ada", false, "", false, "Lovelace", true, 'F', false },
                new object[] { sent.firstName, sent.firstNameModified, sent.middleName, sent.middleNameModified,
                    sent.lastName, sent.lastNameModified, sent.gender, sent.genderModified });
            Assert.Equal(TCPClientConnection.S_INFO_STATUS_SET_PATIENT_INFO, device.tcpClientConnection.patientSetInfoStatus);
        }

        [Fact]
        public void NotesDialogHandsOnANoteTheManagersNoteFileReadsBackAndRefusesAnEmptyNote()
        {
            WiCapFileDevice device = new WiCapFileDevice("none.wcp");
            NotesViewerDialog dialog = new NotesViewerDialog();
            dialog.currentDevice = device;
            dialog.Show();

            Find<Button>(dialog, "addNoteButton").PerformClick();
            Assert.Equal(TCPClientConnection.S_NOTE_STATUS_IDLE, device.tcpClientConnection.uploadNoteStatus);

            Find<TextBox>(dialog, "noteBodyTextBox").Text = "Dressing changed";
            Find<Button>(dialog, "addNoteButton").PerformClick();
            TCPClientConnection connection = device.tcpClientConnection;
            Assert.Equal(TCPClientConnection.S_NOTE_STATUS_SEND_NOTE_DATA, connection.uploadNoteStatus);

            // The Manager stores the three lengths (two bytes each) before the note (TCPServerProcessNote)
            byte[] stored = new byte[6 + connection.uploadNoteLength];
            stored[1] = (byte)connection.uploadNoteDateLength;
            stored[3] = (byte)connection.uploadNoteTitleLength;
            stored[5] = (byte)connection.uploadNoteBodyLength;
            connection.uploadNoteData.CopyTo(stored, 6);
            NoteItem note = new NoteItem(stored);
            Assert.Equal("Dressing changed", note.title);
            Assert.Equal("Dressing changed", note.body);
            Assert.Equal(8, connection.uploadNoteId.Length);
        }

        [Fact]
        public void WiCapSyncDialogRefusesAnEmptyIdAndSetsTheFilesIdOnceTheManagerHoldsTheFile()
        {
            WiCapFileDevice device = new WiCapFileDevice("none.wcp");
            WiCapServerSyncDialog dialog = new WiCapServerSyncDialog(device, "10172843");
            dialog.Show();

            Find<TextBox>(dialog, "patientIdTextBox").Text = "";
            Find<Button>(dialog, "uploadButton").PerformClick();
            Assert.False(device.syncWithServer);

            Find<TextBox>(dialog, "patientIdTextBox").Text = "10172843";
            Find<Button>(dialog, "uploadButton").PerformClick();
            Assert.True(device.syncWithServer);

            // The Manager's get-ID answer for the file's .nfo makes the set-ID machine idle
            device.tcpClientConnection.patientSetIdStatus = TCPClientConnection.S_ID_STATUS_IDLE;
            for (int i = 0; i < 20 && device.tcpClientConnection.patientSetIdStatus == TCPClientConnection.S_ID_STATUS_IDLE; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.Equal("10172843", device.tcpClientConnection.setPatientId.patientId);
            Assert.Equal(TCPClientConnection.S_ID_STATUS_SET_PATIENT_ID, device.tcpClientConnection.patientSetIdStatus);
            dialog.Close();
        }
    }
}
