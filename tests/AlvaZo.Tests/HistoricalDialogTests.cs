using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlvaZo.Tests
{
    // The Historical Data View's patient dialogs: what each hands back to HistoricalDataPanel, through the Agent's
    // patient requests to the Manager of ManagerProtocolTests (in this process on loopback).
    [Collection("Manager")]
    public class HistoricalDialogTests
    {
        public HistoricalDialogTests()
        {
            ManagerProtocolTests.StartManager();
            TCPClientSettings.settings.useTcpServer = true;
            Assert.True(ManagerProtocolTests.WaitFor(() => TCPClient.INSTANCE.isAuthenticated));
        }

        [Fact]
        public void FilterDialogFillsTheFilterWhoseListHoldsOnlyTheMatchingPatients()
        {
            AddPatient("HF-1", "Ada", "Lovelace");
            AddPatient("HF-2", "Alan", "Turing");
            PatientListFilter filter = new PatientListFilter();
            PatientFilterListDialog dialog = new PatientFilterListDialog(filter);
            dialog.Show();
            Find<TextBox>(dialog, "lastNameTextBox").Text = "turi";
            Find<Button>(dialog, "getListButton").PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("turi", filter.lastName);
            Assert.Equal('U', filter.gender);

            PatientListResponse response;
            while (TCPClientGlobals.INSTANCE.patientListResponseQueue.TryDequeue(out response)) { }
            TCPClientGlobals.INSTANCE.patientListReceived = false;
            TCPClientProcessPatient.CreateAndSendGetPatientListMessage(filter);
            Assert.True(ManagerProtocolTests.WaitFor(() => TCPClientGlobals.INSTANCE.patientListReceived));
            Assert.Equal(new[] { "HF-2" }, TCPClientGlobals.INSTANCE.patientListResponseQueue.Select(p => p.patientID).Where(id => id.StartsWith("HF-")));
        }

        [Fact]
        public void ViewAndEditDialogShowsTheManagersNameAndHandsBackTheOneTheManagerSaved()
        {
            AddPatient("HE-1", "Grace", "Hopper");
            PatientViewAndEditInfoDialog dialog = new PatientViewAndEditInfoDialog("HE-1", false);
            dialog.Show();
            Assert.True(Pump(() => Find<Button>(dialog, "saveButton").Enabled));
            Assert.Equal("Grace", Find<TextBox>(dialog, "firstNameTextBox").Text);

            Find<TextBox>(dialog, "lastNameTextBox").Text = "Murray";
            Find<Button>(dialog, "saveButton").PerformClick();
            Assert.True(Pump(() => dialog.DialogResult == DialogResult.OK));
            Assert.Equal("Murray", dialog.setPatientInfo.lastName);
            Assert.Equal("Murray", ManagerPatFile("HE-1").namesList.Last().familyNames[0]);
        }

        [Fact]
        public void ChangeIdDialogRefusesAnEmptyOrTakenIdAndHandsBackTheIdTheManagerGaveThePatient()
        {
            AddPatient("HC-1", "Edsger", "Dijkstra");
            AddPatient("HC-2", "Tony", "Hoare");
            PatientChangeIdDialog dialog = new PatientChangeIdDialog("HC-1");
            dialog.Show();
            Button changeButton = Find<Button>(dialog, "changeButton");
            changeButton.PerformClick();
            Assert.Equal("Enter the new patient ID.", Find<Label>(dialog, "statusLabel").Text);

            Find<TextBox>(dialog, "newPatientIdTextBox").Text = "HC-2";
            changeButton.PerformClick();
            Assert.True(Pump(() => changeButton.Enabled));
            Assert.Equal("A patient with the ID HC-2 already exists.", Find<Label>(dialog, "statusLabel").Text);

            Find<TextBox>(dialog, "newPatientIdTextBox").Text = "HC-9";
            changeButton.PerformClick();
            Assert.True(Pump(() => dialog.DialogResult == DialogResult.OK));
            Assert.Equal("HC-9", dialog.newPatientId);
            Assert.Equal("HC-9", ManagerPatFile("HC-9").patientId);
            Assert.Null(ManagerPatFile("HC-1"));
        }

        // A patient with a name at the Manager, through the Agent's requests (handled at the Manager in order)
        private static void AddPatient(string patientId, string firstName, string lastName)
        {
            TCPClientProcessPatient.CreateAndSendAddPatientIdMessage(patientId, "HISTORICAL");
            TCPClientProcessPatient.CreateAndSendAddPatientInfoMessage(patientId, firstName, "", lastName, 'U', "HISTORICAL", false);
        }

        // The Manager's .pat file of a patient of the Agent's organization
        private static PatFile ManagerPatFile(string patientId)
        {
            string organizationId = TCPServer.INSTANCE.tcpConnectionList.First(c => c.organizationId != null).organizationId;
            MasterIdFileIO.MasterIdListEntry entry = MasterIdFileIO.INSTANCE.GetMasterIdListEntry(organizationId, patientId);
            return entry == null ? null : PatFileIO.GetPatFile(entry.patFilePath);
        }

        private static T Find<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }

        // Runs the dialog's timers until the condition holds, for at most 15 s
        private static bool Pump(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }
    }
}
