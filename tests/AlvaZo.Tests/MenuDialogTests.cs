using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlvaZo;
using AlvaZo.checks;
using AlvaZo.dialogs;
using AlvaZo.dialogs.deviceconfig;
using AlvaZo.dialogs.groups;
using AlvaZo.globals;
using PrideTia.Framing;
using PrideTia.Protobufs;
using Xunit;

// The dialogs and GlobalsTests share the users, the log-in state and the settings files.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlvaZo.Tests
{
    // The main-menu dialogs: what a settings dialog saves is what its settings class loads, a user added in
    // User Settings can log in at its level, and the rules the dialogs keep (an address, the last admin, group names).
    public class MenuDialogTests
    {
        public MenuDialogTests()
        {
            Program.CreateDirectories();
        }

        private static T Find<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }

        // The dialogs save into this machine's settings files; each test puts the file back as it found it.
        private static void KeepingFile(string fileName, Action test)
        {
            string path = Program.COMMON_CLIENT_BIN_PATH + fileName;
            byte[] before = File.Exists(path) ? File.ReadAllBytes(path) : null;
            try
            {
                test();
            }
            finally
            {
                if (before == null) File.Delete(path); else File.WriteAllBytes(path, before);
            }
        }

        [Fact]
        public void GlobalSettingsDialogSavesWhatGlobalSettingsLoadsAtTheNextStart()
        {
            KeepingFile("globalSettings.dat", () =>
            {
                bool metric = GlobalSettings.settings.metricMode;
                GlobalSettingsDialog dialog = new GlobalSettingsDialog();
                dialog.Show();
                Find<NumericUpDown>(dialog, "autoLogoutNumeric").Value = 123;
                Find<CheckBox>(dialog, "metricModeCheckBox").Checked = !metric;
                Find<Button>(dialog, "saveButton").PerformClick();

                var read = (GlobalSettings.Settings)Encryption.ReadAndDecrypt(Program.COMMON_CLIENT_BIN_PATH + "globalSettings.dat");
                Assert.Equal(123, read.autoLogoutTime);
                Assert.Equal(!metric, read.metricMode);
                Assert.True(dialog.IsDisposed);
            });
        }

        [Fact]
        public void ManagerSettingsDialogRefusesAnAddressThatIsNoIpAndFlagsNewKeysForTheDevices()
        {
            KeepingFile("tcpClientSettings.dat", () =>
            {
                string address = TCPClientSettings.settings.serverIPAddress;
                CombinedServerSettingsDialog.passwordChanged = false;
                CombinedServerSettingsDialog dialog = new CombinedServerSettingsDialog();
                dialog.Show();
                Find<CheckBox>(dialog, "actAsServerCheckBox").Checked = false;
                Find<TextBox>(dialog, "serverAddressTextBox").Text = "manager.local";
                Find<Button>(dialog, "saveButton").PerformClick();
                Assert.Equal(address, TCPClientSettings.settings.serverIPAddress);
                Assert.False(CombinedServerSettingsDialog.passwordChanged);

                Find<TextBox>(dialog, "serverAddressTextBox").Text = "127.0.0.1";
                Find<TextBox>(dialog, "encryptionTextBox").Text = "organization-key";
                Find<TextBox>(dialog, "userPasswordTextBox").Text = "agent-key";
                Find<Button>(dialog, "saveButton").PerformClick();

                Assert.True(CombinedServerSettingsDialog.passwordChanged);
                var read = (TCPClientSettings.Settings)Encryption.ReadAndDecrypt(Program.COMMON_CLIENT_BIN_PATH + "tcpClientSettings.dat");
                Assert.Equal("organization-key", read.tcpEncryptionPassword);
                Assert.Equal(Encryption.PassphraseToByteArray("agent-key", 8), read.tcpAuthenticationKey);
            });
        }

        [Fact]
        public void UserDialogAddsAUserWhoThenPassesLogInAtThatLevel()
        {
            KeepingFile("users.dat", () =>
            {
                Users users = Users.INSTANCE;
                UserDialog dialog = new UserDialog(new ToolStripButton());
                dialog.Show();
                Find<TextBox>(dialog, "usernameTextBox").Text = "menu-admin";
                Find<TextBox>(dialog, "passwordTextBox").Text = "menu-pass";
                Find<TextBox>(dialog, "confirmTextBox").Text = "menu-pass";
                Find<CheckBox>(dialog, "adminCheckBox").Checked = true;
                Find<Button>(dialog, "saveButton").PerformClick();
                dialog.Dispose();

                users.LogOut();
                Assert.True(users.LogInUser("menu-admin", "menu-pass"));
                Assert.Equal(Users.LOGIN_SUCCESS, users.LogIn(Users.ADMIN_LEVEL));
                users.LogOut();
                var saved = (Users.Settings)Encryption.ReadAndDecrypt(Program.COMMON_CLIENT_BIN_PATH + "users.dat");
                Assert.Contains(saved.userList, u => u.username == "menu-admin" && u.level == Users.ADMIN_LEVEL);
                Users.settings.userList.RemoveAll(u => u.username == "menu-admin");
            });
        }

        [Fact]
        public void UserDialogKeepsTheLastAdmin()
        {
            KeepingFile("users.dat", () =>
            {
                Users users = Users.INSTANCE;
                List<Users.User> before = Users.settings.userList;
                Users.settings.userList = new List<Users.User> { new Users.User("only-admin", "pass", Users.ADMIN_LEVEL) };
                try
                {
                    UserDialog dialog = new UserDialog(new ToolStripButton());
                    dialog.Show();
                    Find<ListBox>(dialog, "usersListBox").SelectedIndex = 0;
                    Find<Button>(dialog, "deleteButton").PerformClick();
                    Find<CheckBox>(dialog, "adminCheckBox").Checked = false;
                    Find<Button>(dialog, "saveButton").PerformClick();
                    dialog.Dispose();

                    Assert.Single(Users.settings.userList);
                    Assert.Equal(Users.ADMIN_LEVEL, Users.settings.userList[0].level);
                }
                finally
                {
                    Users.settings.userList = before;
                }
            });
        }

        [Fact]
        public void GroupManagementCreatesAGroupOnceAndDeletingTheShownGroupShowsAllDevices()
        {
            GroupSettings groups = GroupSettings.INSTANCE;
            GroupManagementDialog dialog = new GroupManagementDialog();
            dialog.Show();
            Find<TextBox>(dialog, "nameTextBox").Text = "Ward 7";
            Find<Button>(dialog, "createButton").PerformClick();
            Find<Button>(dialog, "createButton").PerformClick();
            Assert.Single(groups.currentGroupList.FindAll(g => g.name == "Ward 7"));
            Assert.True(groups.updateLiveComboBox);

            groups.currentGroupIndex = groups.currentGroupList.FindIndex(g => g.name == "Ward 7");
            Find<ListBox>(dialog, "groupsListBox").SelectedIndex = groups.currentGroupIndex;
            Find<Button>(dialog, "deleteButton").PerformClick();
            dialog.Dispose();

            Assert.Null(GroupObject.GetGroupByName("Ward 7"));
            Assert.Equal(GroupObject.ALL_DEVICES_GROUP, GroupObject.GetCurrentGroupObject().name);
        }

        // A framed WVSM frame (DeviceIO -> WvsmIO) of an empty common message, wrapped with the key of a passphrase.
        private static Frame WvsmFrame(string passphrase)
        {
            byte[] inbound = new byte[16];
            Array.Copy(Encryption.PassphraseToByteArray(passphrase, 32), 16, inbound, 0, 16);
            byte[] payload = new DeviceMessage(new Header { Common = true }, new byte[0]).ToByteArray();
            return new FrameBuilder(payload, new Aes128CbcWrapper(inbound))
                .WithDeviceTypeValue((int)PrideTia.Framing.DeviceType.WVSM)
                .WithFrameDirection(FrameDirection.FromDevice)
                .WithHardwareId(new HardwareId(0x57))
                .Build();
        }

        [Fact]
        public void WvsmSecurityKeyOpensTheWvsmDataAsSoonAsItIsSavedAndTheOldKeyNoLonger()
        {
            WvsmSettings.Settings before = WvsmSettings.ReadSettings() ?? new WvsmSettings.Settings();
            string newKey = before.encryptionPassword + "-ward-7";
            DeviceInputSource wvsm = new DeviceInputSource(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 59500));
            KeepingFile("wvsmSettings.dat", () =>
            {
                try
                {
                    DeviceSecurityKeysDialog dialog = new DeviceSecurityKeysDialog(Device.DEVICE_TYPE_WVSM);
                    dialog.Show();
                    Find<TextBox>(dialog, "encryptionTextBox").Text = newKey;
                    Find<CheckBox>(dialog, "showAlertsCheckBox").Checked = false;
                    Find<Button>(dialog, "saveButton").PerformClick();
                    Assert.Equal(newKey, WvsmSettings.ReadSettings().encryptionPassword);

                    WvsmIO.INSTANCE.invalidSecurityKey = false;
                    WvsmIO.INSTANCE.ProcessWvsmUdpData(WvsmFrame(newKey), wvsm);
                    Assert.False(WvsmIO.INSTANCE.invalidSecurityKey);
                    WvsmIO.INSTANCE.ProcessWvsmUdpData(WvsmFrame(before.encryptionPassword), wvsm);
                    Assert.True(WvsmIO.INSTANCE.invalidSecurityKey);
                }
                finally
                {
                    WvsmSettings.WriteSettings(before);
                    WvsmIO.INSTANCE.invalidSecurityKey = false;
                }
            });
        }

        [Fact]
        public void ManualEntryAlarmShownInCelsiusIsSavedInTheWvsmUnitAndUsedAtOnce()
        {
            WvsmSettings.Settings before = WvsmSettings.ReadSettings() ?? new WvsmSettings.Settings();
            bool metric = GlobalSettings.settings.metricMode;
            KeepingFile("wvsmSettings.dat", () =>
            {
                try
                {
                    GlobalSettings.settings.metricMode = true;
                    WvsmSettings.WriteSettings(new WvsmSettings.Settings());
                    WvsmLocalSettingsDialog dialog = new WvsmLocalSettingsDialog();
                    dialog.Show();
                    Assert.Equal(39.0M, Find<NumericUpDown>(dialog, "tempHighRedUpDown").Value);    // 102.2 F
                    Find<NumericUpDown>(dialog, "tempHighRedUpDown").Value = 40.0M;
                    Find<Button>(dialog, "saveButton").PerformClick();

                    Assert.Equal(190, WvsmSettings.INSTANCE.tempHighRed);                          // (104 F - 85) x 10
                    Assert.Equal(190, WvsmSettings.ReadSettings().tempHighRed);
                }
                finally
                {
                    GlobalSettings.settings.metricMode = metric;
                    WvsmSettings.WriteSettings(before);
                }
            });
        }

        [Fact]
        public void WiCapSettingsKeyIsTheKeyWiCapIOUsesOnceSaved()
        {
            KeepingFile("wicapSettings.dat", () =>
            {
                WiCapLocalSettingsDialog dialog = new WiCapLocalSettingsDialog();
                dialog.Show();
                Find<TextBox>(dialog, "encryptionTextBox").Text = "wicap-ward-key";
                Find<ComboBox>(dialog, "comPortComboBox").Text = "";
                Find<Button>(dialog, "saveButton").PerformClick();

                byte[] inbound = new byte[16];
                Array.Copy(Encryption.PassphraseToByteArray("wicap-ward-key", 32), 16, inbound, 0, 16);
                Assert.Equal(inbound, WiCapSettings.GetKeyBytes(0));
                Assert.Equal("wicap-ward-key", WiCapSettings.GetKeyString(0));
            });
            WiCapSettings.INSTANCE.LoadKeyBytes();
        }

        // A WiCap record of a DSN, its CRC-32 in the last 4 bytes (as WiCapIO.ValidateData checks it).
        private static byte[] WiCapRecord(uint dsn)
        {
            byte[] record = new byte[256];
            record[0] = 0x01;
            record[16] = (byte)(dsn >> 24);
            record[17] = (byte)(dsn >> 16);
            record[18] = (byte)(dsn >> 8);
            record[19] = (byte)dsn;
            uint crc = 0;
            CRC32.CalculateCRC32(record, 0, 252, ref crc);
            record[252] = (byte)(crc >> 24);
            record[253] = (byte)(crc >> 16);
            record[254] = (byte)(crc >> 8);
            record[255] = (byte)crc;
            return record;
        }

        [Fact]
        public void WiCapFileCheckerCountsValidEmptyBadCrcAndMisplacedRecords()
        {
            byte[] badCrc = WiCapRecord(3);
            badCrc[40] = 1;
            string path = Path.GetTempFileName();
            try
            {
                using (FileStream file = File.Create(path))
                {
                    foreach (byte[] record in new[] { WiCapRecord(0), new byte[256], WiCapRecord(7), badCrc })
                    {
                        file.Write(record, 0, 256);
                    }
                }
                WiCapFileCheckerDialog dialog = new WiCapFileCheckerDialog();
                dialog.Show();
                Find<TextBox>(dialog, "fileTextBox").Text = path;
                Find<Button>(dialog, "checkButton").PerformClick();

                Assert.StartsWith("4 records: 1 valid, 1 empty, 1 bad CRC, 1 wrong DSN.", Find<Label>(dialog, "summaryLabel").Text);
                Assert.Equal(2, Find<ListView>(dialog, "recordsListView").Items.Count);
                dialog.Dispose();
            }
            finally
            {
                File.Delete(path);
            }
        }

        // The Agent of this process on a new connection (the Manager settings test makes it reconnect), authenticated
        // as the default organization's admin at the Manager of this process
        private static void ConnectToManager()
        {
            ManagerProtocolTests.StartManager();
            TCPClientSettings.settings.useTcpServer = false;
            Assert.True(ManagerProtocolTests.WaitFor(() => !TCPClient.INSTANCE.connectedToServer));
            TCPClientSettings.settings.useTcpServer = true;
            Assert.True(ManagerProtocolTests.WaitFor(() => TCPClient.INSTANCE.isAuthenticated));
        }

        // Waits with the dialogs' timers running
        private static bool PumpUntil(Func<bool> condition)
        {
            return ManagerProtocolTests.WaitFor(() => { Application.DoEvents(); return condition(); });
        }

        [Fact]
        public void PatientsDialogStoresTheAddedPatientWithItsNameAtTheManagerAndTellsWhenItExists()
        {
            ConnectToManager();
            PatientManagementDialog dialog = new PatientManagementDialog();
            dialog.Show();
            Find<TextBox>(dialog, "patientIdTextBox").Text = "PAT-MENU";
            Find<TextBox>(dialog, "lastNameTextBox").Text = "Doe";
            Find<ComboBox>(dialog, "genderComboBox").SelectedItem = "Female";
            Find<Button>(dialog, "addButton").PerformClick();

            ListView patients = Find<ListView>(dialog, "patientsListView");
            Assert.True(PumpUntil(() => patients.Items.Cast<ListViewItem>().Any(p => p.Text == "PAT-MENU" && p.SubItems[1].Text == "Doe")));
            PatFile patFile = PatFileIO.GetPatFile(MasterIdFileIO.INSTANCE.GetPathForMasterIdListEntry("", "PAT-MENU"));
            Assert.Equal("F", patFile.gender);

            Find<TextBox>(dialog, "patientIdTextBox").Text = "PAT-MENU";
            Find<Button>(dialog, "addButton").PerformClick();
            Assert.True(PumpUntil(() => Find<Label>(dialog, "statusLabel").Text == "Patient PAT-MENU already exists at the Manager."));
            dialog.Dispose();
        }

        [Fact]
        public void AgentConsoleAddsAUserToTheOrganizationAtTheManagerAndListsIt()
        {
            ConnectToManager();
            AgentConsoleDialog dialog = new AgentConsoleDialog();
            dialog.Show();
            Button addUserButton = Find<Button>(dialog, "addUserButton");
            Assert.True(PumpUntil(() => addUserButton.Enabled));
            Find<TextBox>(dialog, "userPasswordTextBox").Text = "agent-ward-7";
            addUserButton.PerformClick();

            ListBox users = Find<ListBox>(dialog, "usersListBox");
            Assert.True(PumpUntil(() => users.Items.Contains("User: agent-ward-7")));
            Assert.Contains(TCPServerOrganization.INSTANCE.GetUsersForOrganization(""),
                u => u.authenticationPassword == "agent-ward-7" && u.role == TCPServerOrganization.Role.User);
            dialog.Dispose();
        }
    }
}
