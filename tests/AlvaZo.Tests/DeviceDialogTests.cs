using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace AlvaZo.Tests
{
    // The dialogs of the device panels: what an entry sends to the device, in the device's units, and
    // the groups a device is put in (the Data View's group filter).
    public class DeviceDialogTests
    {
        private static WvsmDevice NewWvsmDevice()
        {
            DeviceInputSource network = new DeviceInputSource(new IPEndPoint(IPAddress.Loopback, 2001));
            return new WvsmDevice(Encoding.ASCII.GetBytes("R001"), Encoding.ASCII.GetBytes("AB"), new byte[8],
                                  Encoding.ASCII.GetBytes("HW01"), 0, network, 0);
        }

        private static void Click(Form dialog, string name)
        {
            ((Button)dialog.Controls.Find(name, true)[0]).PerformClick();
        }

        // The 16 data bytes of the command sent, after its number.
        private static byte[] SentCommand(WvsmDevice device, byte command)
        {
            byte[] sent = device.commandList[0].commandData;
            Assert.Equal(command, sent[1]);
            return new ArraySegment<byte>(sent, 2, 3).ToArray();
        }

        [Fact]
        public void GcsDialogSendsTheStepsEnteredWithinEachResponsesRange()
        {
            WvsmDevice device = NewWvsmDevice();
            WvsmGcsDialog dialog = new WvsmGcsDialog();
            dialog.currentWvsmDevice = device;
            dialog.Show();
            Click(dialog, "eyeMinusButton");
            Click(dialog, "eyeMinusButton");
            Click(dialog, "verbalPlusButton");
            Click(dialog, "motorMinusButton");
            Click(dialog, "saveButton");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(new byte[] { 2, 5, 5 }, SentCommand(device, WvsmDevice.ADD_GCS));
            Assert.False(device.gcsReceived);
        }

        [Fact]
        public void RespirationDialogSendsTheBreathsPerMinuteEntered()
        {
            WvsmDevice device = NewWvsmDevice();
            WvsmRespirationDialog dialog = new WvsmRespirationDialog();
            dialog.currentWvsmDevice = device;
            dialog.Show();
            ((NumericUpDown)dialog.Controls.Find("respirationNumeric", true)[0]).Value = 22;
            Click(dialog, "saveButton");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(22, SentCommand(device, WvsmDevice.ADD_RESP)[0]);
        }

        [Fact]
        public void TemperatureDialogSendsACelsiusEntryInTheWvsmUnit()
        {
            bool metric = GlobalSettings.settings.metricMode;
            try
            {
                GlobalSettings.settings.metricMode = true;
                WvsmDevice device = NewWvsmDevice();
                WvsmTemperatureDialog dialog = new WvsmTemperatureDialog();
                dialog.currentWvsmDevice = device;
                dialog.Show();
                ((NumericUpDown)dialog.Controls.Find("temperatureNumeric", true)[0]).Value = 38.5M;
                Click(dialog, "saveButton");

                // 38.5 °C = 101.3 °F = (101.3 - 85) x 10
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(163, SentCommand(device, WvsmDevice.ADD_TEMP)[0]);
            }
            finally
            {
                GlobalSettings.settings.metricMode = metric;
            }
        }

        [Fact]
        public void MiniCapSettingsDialogSendsTheUnitsChosenAndWhetherToKeepThem()
        {
            WvsmDevice device = NewWvsmDevice();
            WvsmMiniCapSettingsDialog dialog = new WvsmMiniCapSettingsDialog(device);
            dialog.Show();
            ((ComboBox)dialog.Controls.Find("co2UnitsComboBox", true)[0]).SelectedIndex = (int)WvsmDevice.Co2Units.KPa;
            ((CheckBox)dialog.Controls.Find("saveAsDefaultCheckBox", true)[0]).Checked = true;
            Click(dialog, "setUnitsButton");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(new byte[] { (byte)WvsmDevice.Co2Units.KPa, 1, 0 }, SentCommand(device, WvsmDevice.SET_CO2_UNITS));
        }

        [Fact]
        public void DeviceGroupsDialogPutsTheDeviceInTheCheckedGroupsOnlySoTheirViewsShowIt()
        {
            WvsmDevice device = NewWvsmDevice();
            GroupObject ward = new GroupObject("Ward 3", GroupObject.USER_GROUP);
            GroupObject icu = new GroupObject("ICU", GroupObject.USER_GROUP);
            ward.AddDeviceToGroup(device.hardwareIdBytes);
            GroupSettings.INSTANCE.currentGroupList.Add(ward);
            GroupSettings.INSTANCE.currentGroupList.Add(icu);
            try
            {
                DeviceGroupsDialog dialog = new DeviceGroupsDialog(device);
                dialog.Show();
                CheckedListBox groups = (CheckedListBox)dialog.Controls.Find("groupsListBox", true)[0];
                int wardIndex = groups.Items.IndexOf("Ward 3");
                Assert.True(groups.GetItemChecked(wardIndex));
                Assert.False(groups.GetItemChecked(groups.Items.IndexOf("ICU")));
                groups.SetItemChecked(wardIndex, false);
                groups.SetItemChecked(groups.Items.IndexOf("ICU"), true);
                Click(dialog, "saveButton");

                Assert.False(device.ShouldDeviceBeAddedToList(ward));
                Assert.True(device.ShouldDeviceBeAddedToList(icu));
                Assert.True(device.ShouldDeviceBeAddedToList(GroupObject.GetGroupByName(GroupObject.ALL_WVSMS_GROUP)));
            }
            finally
            {
                GroupSettings.INSTANCE.currentGroupList.Remove(ward);
                GroupSettings.INSTANCE.currentGroupList.Remove(icu);
            }
        }
    }
}
