/*
 * Shows a live list of device rows on the left and the selected device's detail panel on the
 * right. A one-second timer drains a queue of add, remove and update actions into DeviceRow
 * controls. On the same tick it keeps the group combo box in step with GroupSettings, rebuilds the
 * guid-to-panel pairs and recounts the color totals. A row selection goes through
 * deviceRowSelected, either directly or through static flags that the click timer polls. That
 * method pauses and detaches the current subPanel, then shows the panel paired with the new guid.
 * guidList, userControlPairList, deviceRows, subPanel and currentDeviceGuid are shared by the
 * timer, the selection code and the group handlers, all on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AlvaZo
{
    internal partial class LiveDataPanel : UserControl
    {
        #region KeyDown Members
        /// <summary>
        /// HandleNumericalKeyDown sets these two and clickTimer_Tick consumes them. Being static,
        /// they are shared by every instance of this panel.
        /// </summary>
        internal static bool triggerClickMethod = false;
        internal static String guidToTrigger;
        #endregion
        /// <summary>
        /// One-shot sort request set by the color total buttons. The next MainTimer_Tick sorts the
        /// rows and clears it.
        /// </summary>
        internal static bool sortDevices = false;

        /// <summary>
        /// Detail panel currently paired with the selection, or null. Every path that drops it
        /// calls Pause first.
        /// </summary>
        private LiveDataPanelControl subPanel = null;
        /// <summary>
        /// Guid of the device whose panel was last shown; "" means none. deviceRowSelected uses it
        /// to skip reselecting the same device.
        /// </summary>
        private String currentDeviceGuid = "";
        /// <summary>
        /// Guids received through add actions. Only devices listed here get a panel when the pairs
        /// are rebuilt.
        /// </summary>
        private List<string> guidList = new List<string>();
        /// <summary>
        /// Guid-to-panel pairs, rebuilt from scratch whenever updatePairs is set. deviceRowSelected
        /// finds subPanel here.
        /// </summary>
        private List<Tuple<string, LiveDataPanelControl>> userControlPairList = new List<Tuple<string, LiveDataPanelControl>>();
        /// <summary>
        /// Rows in display order. The timer sorts this list and adds it to deviceTableView.
        /// </summary>
        private List<DeviceRow> deviceRows = new List<DeviceRow>();
        /// <summary>
        /// Starts true so the first timer tick builds the panel pairs.
        /// </summary>
        private bool updatePairs = true;
        /// <summary>
        /// While false, deviceRowSelected ignores selections.
        /// </summary>
        private bool isVisible = false;
        /// <summary>
        /// Set after a clear-all so the next tick forces the row table to recompute its size.
        /// </summary>
        private bool resizeTableView = false;

        internal LiveDataPanel()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }
        private void LiveDataPanel_Load(object sender, EventArgs e)
        {
            DoubleBuffer.DoubleBuffered(deviceTableView, true);

            // The combo index mirrors GroupSettings.currentGroupIndex, so
            // groupsComboBox_SelectedIndexChanged returns early for this assignment.
            groupsComboBox.SelectedIndex = GroupSettings.INSTANCE.currentGroupIndex;

            updatePairs = true;
            isVisible = true;

            DoubleBuffer.DoubleBuffered(deviceTableView, true);
        }
        private void LiveDataPanel_Resize(object sender, EventArgs e)
        {
            // The detail panel is taken out of mainPanel during a resize, and resizeTimer puts it
            // back 500 ms later. With no subPanel, nothing is done.
            if(subPanel != null)
            {
                if (mainPanel.Controls.Contains(subPanel))
                {
                    mainPanel.Controls.Remove(subPanel);
                }
                resizeTimer.Enabled = true;
            }
        }
        #region Splitter Events
        private void splitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Snaps the left list to either collapsed or full. For example, a drag to 200 becomes
            // 0 and a drag to 300 becomes 480, which is also the designer's maximum width.
            if(leftTable.Width <= 240)
            {
                leftTable.Width = 0;
            }
            else
            {
                leftTable.Width = 480;
            }
        }
        private void splitter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A width of exactly 480 collapses to 0. Any other width, including 0, opens to 480.
            leftTable.Width = (leftTable.Width == 480) ? 0 : 480;
        }
        #endregion
        #region UI Timer Code
        private void MainTimer_Tick(object sender, EventArgs e)
        {
            // Matching rows are collected here and removed after the dequeue loop, because
            // removing from deviceTableView.Controls inside its own foreach would break the
            // enumeration.
            List<DeviceRow> rowsToRemove = new List<DeviceRow>();
            List<DeviceRow> rowsToAdd = new List<DeviceRow>();
            // Drains every pending action in arrival order before any layout changes are made.
            while(DeviceContainer.INSTANCE.deviceListViewQueueLive.TryDequeue(out DeviceListViewItem action))
            {
                switch (action.command)
                {
                    // Add Row
                    case 0:
                        // The new row is only staged here. It reaches the table after removals are
                        // applied, and updatePairs makes this tick create its detail panel.
                        guidList.Add(action.guid);
                        DeviceRow row = new DeviceRow(action);
                        rowsToAdd.Add(row);
                        updatePairs = true;
                        break;
                    // Remove Row
                    case 1:
                        // Every control in the table is cast to DeviceRow, so the table must hold
                        // only DeviceRow controls. This case drops the first matching pair and
                        // guid entry, and drops the detail panel if it belongs to this device.
                        foreach (DeviceRow rowOut in deviceTableView.Controls )
                        {
                            String rowGuid = rowOut.listViewItem.guid;
                            if (rowGuid.CompareTo(action.guid) == 0)
                            {
                                rowsToRemove.Add(rowOut);
                                for (int m = 0; m < userControlPairList.Count; m++)
                                {
                                    if (rowGuid.CompareTo(userControlPairList[m].Item1) == 0)
                                    {
                                        userControlPairList.RemoveAt(m);
                                        break;
                                    }
                                }
                                foreach (string guidInGuidList in guidList)
                                {
                                    if (rowGuid.CompareTo(guidInGuidList) == 0)
                                    {
                                        guidList.Remove(guidInGuidList);
                                        // The break right after Remove is required, because
                                        // continuing a foreach over guidList after modifying it
                                        // would throw.
                                        break;
                                    }
                                }
                                if((subPanel != null) && (rowGuid.CompareTo(subPanel.guid) == 0))
                                {
                                    if (mainPanel.Controls.Contains(subPanel))
                                    {
                                        mainPanel.Controls.Remove(subPanel);
                                        currentDeviceGuid = "";
                                    }

                                    // Pause is called whether or not the panel was attached, and
                                    // currentDeviceGuid is cleared in both cases.
                                    subPanel.Pause();
                                    subPanel = null;
                                    currentDeviceGuid = "";
                                }
                            }
                        }
                        break;
                    // Update Row
                    case 2:
                        foreach (DeviceRow rowOut in deviceTableView.Controls)
                        {
                            // Forwards the action to each row with this guid.
                            if(rowOut.guid.CompareTo(action.guid) == 0)
                            {
                                rowOut.Update(action);
                            }
                        }
                        break;
                }
            }
            foreach (DeviceRow rowOut in rowsToRemove)
            {
                deviceTableView.Controls.Remove(rowOut);
                deviceRows.Remove(rowOut);
            }
            if (resizeTableView)
            {
                // Switching AutoScroll and AutoSize off and back on forces the table to recompute
                // its size after many rows have vanished.
                deviceTableView.AutoScroll = false;
                deviceTableView.AutoSize = false;
                deviceTableView.AutoSize = true;
                deviceTableView.AutoScroll = true;
                resizeTableView = false;
            }
            deviceRows.AddRange(rowsToAdd.ToArray());
            // Sorting runs every tick when auto list sort is on, and otherwise once per button
            // press. SortDeviceRows sorts again and rebuilds the table in that order.
            if (GlobalSettings.settings.autoListSort || sortDevices)
            {
                deviceRows.Sort();
                SortDeviceRows();
                sortDevices = false;
            }
            deviceTableView.Controls.AddRange(deviceRows.ToArray());
            // With no rows left, the detail panel is detached and paused, but the subPanel
            // reference is kept.
            if (deviceTableView.Controls.Count == 0)
            {
                if (subPanel != null)
                {
                    if (mainPanel.Controls.Contains(subPanel))
                    {
                        mainPanel.Controls.Remove(subPanel);
                    }

                    subPanel.Pause();
                }
            }
            // Fills an empty combo once, and drops the detail panel when the group is changing.
            // currentGroupIndex already equals the new SelectedIndex, so the change handler
            // returns early and does not rebuild the device items.
            if (GroupSettings.INSTANCE.updateLiveGroupSelection)
            {
                if(groupsComboBox.Items.Count == 0)
                {
                    foreach (GroupObject group in GroupSettings.INSTANCE.currentGroupList)
                    {
                        groupsComboBox.Items.Add(group.name);
                    }
                }
                if(groupsComboBox.SelectedIndex != GroupSettings.INSTANCE.currentGroupIndex)
                {
                    if (subPanel != null)
                    {
                        if (mainPanel.Controls.Contains(subPanel))
                        {
                            mainPanel.Controls.Remove(subPanel);
                        }

                        subPanel.Pause();
                        subPanel = null;
                        currentDeviceGuid = "";
                    }
                }
                groupsComboBox.SelectedIndex = GroupSettings.INSTANCE.currentGroupIndex;
                GroupSettings.INSTANCE.updateLiveGroupSelection = false;
            }
            // Rebuilds the combo items. Items.Clear resets the selection, so SelectedIndex is set
            // again. If the stored index is out of range, for example 5 with 3 groups,
            // SelectedIndex becomes 0 while settings still say 5. The handler then performs a full
            // switch to group 0 before the settings line below also writes 0.
            if (GroupSettings.INSTANCE.updateLiveComboBox)
            {
                groupsComboBox.Items.Clear();
                foreach (GroupObject group in GroupSettings.INSTANCE.currentGroupList)
                {
                    groupsComboBox.Items.Add(group.name);
                }
                GroupSettings.INSTANCE.updateLiveComboBox = false;
                if(GroupSettings.INSTANCE.currentGroupIndex < groupsComboBox.Items.Count)
                {
                    groupsComboBox.SelectedIndex = GroupSettings.INSTANCE.currentGroupIndex;
                }
                else
                {
                    groupsComboBox.SelectedIndex = 0;
                    GroupSettings.INSTANCE.currentGroupIndex = 0;
                }
            }
            // Clears all pairs and creates a fresh panel through CreatePanel for each device in
            // guidList. This runs under deviceListLock because deviceList is shared.
            if (updatePairs)
            {
                userControlPairList.Clear();
                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    foreach (Device deviceInList in DeviceContainer.INSTANCE.deviceList)
                    {
                        if (guidList.Contains(deviceInList.guid))
                        {
                            LiveDataPanelControl newControl = (LiveDataPanelControl)deviceInList.CreatePanel();
                            userControlPairList.Add(new Tuple<string, LiveDataPanelControl>(deviceInList.guid, newControl));
                        }
                    }
                }
                updatePairs = false;
            }

            // Update Buttons
            int totalDevices = 0;
            int localDevices = 0;
            int wirelessDevices = 0;
            int greenDevices = 0;
            int yellowDevices = 0;
            int redDevices = 0;

            // Counts devices that pass the current group filter, skipping WiCapFileDevice. Lime
            // counts as green, Yellow counts as yellow, and any other color counts as red, so
            // total equals green plus yellow plus red.
            GroupObject groupObject = GroupObject.GetCurrentGroupObject();

            lock (DeviceContainer.INSTANCE.deviceListLock)
            {
                foreach (Device deviceOut in DeviceContainer.INSTANCE.deviceList)
                {
                    if (deviceOut.ShouldDeviceBeAddedToList(groupObject))
                    {
                        if(!(deviceOut is WiCapFileDevice))
                        {
                            if (deviceOut.color == System.Drawing.Color.Lime)
                            {
                                greenDevices += 1;
                            }
                            else if (deviceOut.color == System.Drawing.Color.Yellow)
                            {
                                yellowDevices += 1;
                            }
                            else
                            {
                                redDevices += 1;
                            }
                            if (deviceOut.deviceInputSource.isLocal)
                            {
                                localDevices += 1;
                            }
                            else
                            {
                                wirelessDevices += 1;
                            }
                            totalDevices += 1;
                        }
                    }
                }
            }
            totalDevicesButton.Text = totalDevices.ToString();
            totalGreenButton.Text = greenDevices.ToString();
            totalYellowButton.Text = yellowDevices.ToString();
            totalRedButton.Text = redDevices.ToString();

            if (DevicePinContainer.INSTANCE.syncableDevices)
            {
                // A row height of 0 collapses the notice row, and 35 shows it.
                leftInfoTableLayout.RowStyles[2].Height = 35f;
                pinNotice.Visible = true;
            }
            else
            {
                leftInfoTableLayout.RowStyles[2].Height = 0f;
                pinNotice.Visible = false;
            }

            // The limit check uses the filtered count, so devices outside the group or of type
            // WiCapFileDevice are not counted toward MAX_DEVICES.
            if(totalDevices >= DeviceContainer.MAX_DEVICES)
            {
                leftInfoTableLayout.RowStyles[3].Height = 35f;
                maxDeviceLabel.Visible = true;
            }
            else
            {
                leftInfoTableLayout.RowStyles[3].Height = 0f;
                maxDeviceLabel.Visible = false;
            }
        }
        /// <summary>
        /// A one-shot timer: it re-attaches the panel that the Resize handler detached, then
        /// disables itself.
        /// </summary>
        private void resizeTimer_Tick(object sender, EventArgs e)
        {
            if(subPanel != null)
            {
                mainPanel.Controls.Add(subPanel);
            }
            resizeTimer.Enabled = false;
        }
        #endregion
        #region Device Row Sort Functions
        /// <summary>
        /// Highlights the chosen row and blackens the others. A repeat selection of the current
        /// device stops there. Otherwise the old panel is paused and detached, and the device is
        /// looked up under deviceListLock. Its paired panel is then unpaused and attached to
        /// mainPanel. If no pair exists, nothing is attached.
        /// </summary>
        internal void deviceRowSelected(String guidIn)
        {
            if (!isVisible)
            {
                return;
            }
            String guid = guidIn;
            foreach (DeviceRow rowOut in deviceTableView.Controls)
            {
                if (rowOut.guid.CompareTo(guid) != 0)
                {
                    rowOut.ChangeBackColorToBlack();
                }
                else
                {
                    rowOut.ChangeBackColorToSelected();
                }
            }
            if (guid.CompareTo(currentDeviceGuid) == 0)
            {
                return;
            }
            if(subPanel != null)
            {
                if (mainPanel.Controls.Contains(subPanel))
                {
                    mainPanel.Controls.Remove(subPanel);
                    // Cleared only when the panel was attached. It is set again below when the
                    // guid matches a device.
                    currentDeviceGuid = "";
                }

                subPanel.Pause();
                subPanel = null;
            }
            DeviceContainer deviceContainer = DeviceContainer.INSTANCE;
            lock (deviceContainer.deviceListLock)
            {
                foreach (Device device in deviceContainer.deviceList)
                {
                    if (device.guid.CompareTo(guid) == 0)
                    {
                        // Set as soon as the device is found, before the pair lookup.
                        currentDeviceGuid = guid;

                        foreach (Tuple<string, LiveDataPanelControl> pair in userControlPairList)
                        {
                            if (currentDeviceGuid.CompareTo(pair.Item1) == 0)
                            {
                                subPanel = pair.Item2;
                                break;
                            }
                        }
                        if (subPanel != null)
                        {
                            subPanel.UnPause();
                            mainPanel.Controls.Add(subPanel);
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Clear followed by AddRange rebuilds the table so the child order matches the sorted
        /// deviceRows.
        /// </summary>
        private void SortDeviceRows()
        {
            deviceRows.Sort();
            deviceTableView.Controls.Clear();
            deviceTableView.Controls.AddRange(deviceRows.ToArray());
        }
        /// <summary>
        /// SortMode is 0 for green, 1 for yellow and 2 for red. Both this panel and
        /// LiveMultiViewPanel act on their flags at their next timer tick.
        /// </summary>
        private void totalGreenButton_Click(object sender, EventArgs e)
        {
            Program.SortMode = 0;
            sortDevices = true;
            LiveMultiViewPanel.sortDevices = true;
            UIHelper.DetermineSortModeButtonsHighlights(totalRedButton, totalYellowButton, totalGreenButton);
        }
        private void totalYellowButton_Click(object sender, EventArgs e)
        {
            Program.SortMode = 1;
            sortDevices = true;
            LiveMultiViewPanel.sortDevices = true;
            UIHelper.DetermineSortModeButtonsHighlights(totalRedButton, totalYellowButton, totalGreenButton);
        }
        private void totalRedButton_Click(object sender, EventArgs e)
        {
            Program.SortMode = 2;
            sortDevices = true;
            LiveMultiViewPanel.sortDevices = true;
            UIHelper.DetermineSortModeButtonsHighlights(totalRedButton, totalYellowButton, totalGreenButton);
        }
        #endregion
        /// <summary>
        /// A null ParentForm means the control is detached from a form. In that case the panel is
        /// paused and selections are ignored, though isVisible only changes when a subPanel exists.
        /// On re-attachment the panel resumes and the sort-button highlights are refreshed.
        /// </summary>
        private void LiveDataPanel_ParentChanged(object sender, EventArgs e)
        {
            if(this.ParentForm == null)
            {
                if(subPanel != null)
                {
                    subPanel.Pause();
                    isVisible = false;
                }
            }
            else
            {
                if(subPanel != null)
                {
                    subPanel.UnPause();
                }
                isVisible = true;
                UIHelper.DetermineSortModeButtonsHighlights(totalRedButton, totalYellowButton, totalGreenButton);
            }
        }

        private async void clearAllButton_Click(object sender, EventArgs e)
        {
            // The clearing only proceeds when the dialog returns Yes.
            AlertTwoOptionDialog dialog = new AlertTwoOptionDialog("Warning", "Are you sure you want to remove all finished devices?", "Delete all done warning", AlertManager.WARNING);
            if (dialog.ShowDialog() == DialogResult.Yes)
            {
                clearAllButton.Enabled = false;
                // ClearFinishedDevices runs on a pool thread, with the button disabled so it
                // cannot start twice. After the await, execution is back on the UI thread, where
                // the button is re-enabled and a table resize is requested.
                await System.Threading.Tasks.Task.Run(() =>
                {
                    DeviceContainer.INSTANCE.ClearFinishedDevices();
                });
                clearAllButton.Enabled = true;
                resizeTableView = true;
            }
        }
        /// <summary>
        /// Switching groups removes each device's list and multi-view items, then re-creates them
        /// only for devices that pass the new group's filter. After that it drops the detail panel,
        /// stores the selection in GroupSettings and flags the multi-view panel to follow.
        /// </summary>
        private void groupsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Do not update if user has selected the same group
            if (GroupSettings.INSTANCE.currentGroupIndex == groupsComboBox.SelectedIndex)
            {
                return;
            }
            // The group is resolved by its displayed name.
            GroupObject groupObj = GroupObject.GetGroupByName(groupsComboBox.SelectedItem.ToString());
            lock(DeviceContainer.INSTANCE.deviceListLock)
            {
                foreach (Device device in DeviceContainer.INSTANCE.deviceList)
                {
                    device.RemoveDeviceListViewItem();
                    device.RemoveDeviceMultiViewItem();
                    if (device.ShouldDeviceBeAddedToList(groupObj))
                    {
                        device.CreateDeviceListViewItem();
                        device.CreateDeviceMultiViewItem();
                    }
                }
            }
            if (subPanel != null)
            {
                if (mainPanel.Controls.Contains(subPanel))
                {
                    mainPanel.Controls.Remove(subPanel);
                    currentDeviceGuid = "";
                }

                subPanel.Pause();
                subPanel = null;
                currentDeviceGuid = "";
            }
            GroupSettings.INSTANCE.currentGroupIndex = groupsComboBox.SelectedIndex;
            GroupSettings.INSTANCE.currentGroupString = groupsComboBox.SelectedItem.ToString();
            GroupSettings.INSTANCE.updateMultiGroupSelection = true;
            // guidList is emptied. Later add actions refill it, and that add path also sets
            // updatePairs.
            guidList.Clear();
            // Scrolls the list back to the top for the new group.
            deviceTableView.VerticalScroll.Value = 0;
        }
        #region Key Down Code
        /// <summary>
        /// The designer leaves this timer's interval at the WinForms default of 100 ms, so a key
        /// selection is applied on the UI thread within about that delay.
        /// </summary>
        private void clickTimer_Tick(object sender, EventArgs e)
        {
            if (triggerClickMethod)
            {
                deviceRowSelected(guidToTrigger);
                triggerClickMethod = false;
            }
        }
        internal void HandleNumericalKeyDown(KeyEventArgs e)
        {
            int deviceIndex = GetDeviceIndexFromNumKey(e);
            if(deviceIndex >= 0)
            {
                // GetDeviceIndexFromNumKey has already clamped the index to the table size, so
                // this cast and index stay within the existing rows.
                DeviceRow row = (DeviceRow)deviceTableView.Controls[deviceIndex];
                guidToTrigger = row.guid;
                triggerClickMethod = true;
                deviceTableView.ScrollControlIntoView(row);
            }
        }
        /// <summary>
        /// Maps keys 1–9 to indexes 0–8 and key 0 to index 9, and holding Ctrl adds 10, so Ctrl+3
        /// gives 12. Any non-digit key gives -1. An index beyond the rows clamps to the last row,
        /// so key 8 with 5 rows gives 4. With no rows, every digit gives -1.
        /// </summary>
        private int GetDeviceIndexFromNumKey(KeyEventArgs e)
        {
            int keyInt = -1;
            switch (e.KeyCode)
            {
                case Keys.D1:
                case Keys.NumPad1:
                    keyInt = 0;
                    break;
                case Keys.D2:
                case Keys.NumPad2:
                    keyInt = 1;
                    break;
                case Keys.D3:
                case Keys.NumPad3:
                    keyInt = 2;
                    break;
                case Keys.D4:
                case Keys.NumPad4:
                    keyInt = 3;
                    break;
                case Keys.D5:
                case Keys.NumPad5:
                    keyInt = 4;
                    break;
                case Keys.D6:
                case Keys.NumPad6:
                    keyInt = 5;
                    break;
                case Keys.D7:
                case Keys.NumPad7:
                    keyInt = 6;
                    break;
                case Keys.D8:
                case Keys.NumPad8:
                    keyInt = 7;
                    break;
                case Keys.D9:
                case Keys.NumPad9:
                    keyInt = 8;
                    break;
                case Keys.D0:
                case Keys.NumPad0:
                    keyInt = 9;
                    break;
            }

            if (e.Control && keyInt >= 0)
            {
                keyInt += 10;
            }
            if(keyInt >= deviceTableView.Controls.Count)
            {
                keyInt = deviceTableView.Controls.Count - 1;
            }
            return keyInt;
        }
        #endregion
    }
}
