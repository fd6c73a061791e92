/*
 * Shows up to four live device views at once in a two-by-two grid, beside a list of device rows
 * that chooses which views appear, under header buttons for colour totals, sorting, scrolling and
 * clearing finished devices. A one-second timer drains the shared device queue to add, remove and
 * update rows, creates one LiveDataPanelControl per device guid, and recounts the totals. Other
 * timers finish the first population, apply row clicks handed over through static fields, and
 * redraw after a resize. Views are held twice: as guid pairs in creation order, and as display
 * pairs rebuilt in the side list's row order, each flagged checked or not. RedrawSubpanels walks
 * the display list from the scroll offset into the grid and records what each cell shows, so later
 * changes redraw only from the first affected cell. Grid drawing stays off until the populate
 * timer's first tick clears the first-load flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace AlvaZo
{
    internal class LiveMultiViewPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Display list rebuilt by RecreateControlList in the side list's row order; Bool marks a
        /// view as checked, and RedrawSubpanels shows only checked entries, reading from offset
        /// onward.
        /// </summary>
        private List<MultiViewControlBoolPair> userControlList = new List<MultiViewControlBoolPair>();
        /// <summary>
        /// Index into userControlList where grid filling starts; the scroll buttons move it by at
        /// most four at a time, and most bulk changes reset it to 0.
        /// </summary>
        private int offset = 0;
        private System.Windows.Forms.Panel[] panelArray = new System.Windows.Forms.Panel[4];
        private bool populateDeviceList;
        /// <summary>
        /// Direction of the next Check/Uncheck All click: true unchecks every checked row, false
        /// checks every unchecked one.
        /// </summary>
        private bool unchecking;
        /// <summary>
        /// A guid in guidListToAdd but not in guidListAlreadyAdded gets a view created on the next
        /// pair pass; the second list stops the same guid from getting two views.
        /// </summary>
        private List<string> guidListToAdd = new List<string>();
        private List<string> guidListAlreadyAdded = new List<string>();
        /// <summary>
        /// Guid-to-view pairs in the order views were created; handleDeviceRowChecks reads it by
        /// row index when checking a row.
        /// </summary>
        private List<MultiViewControlStringPair> userControlPairList = new List<MultiViewControlStringPair>();
        private List<DeviceRowMulti> deviceRows = new List<DeviceRowMulti>();
        /// <summary>
        /// Running count of checked rows, used for the check button text and the scroll-down
        /// bounds.
        /// </summary>
        private int checkedDevices = 0;
        /// <summary>
        /// Positions in userControlList shown in the grid, listed in cell order, so entry k belongs
        /// to cell k.
        /// </summary>
        private List<int> visibleIndexes = new List<int>();
        /// <summary>
        /// Guid shown in each of the four cells; null or "" marks an empty cell.
        /// </summary>
        private string[] visibleGuids = new string[4];
        /// <summary>
        /// True when the last redraw filled all four cells; ShouldRedraw uses it to decide whether
        /// a change past the shown range still needs drawing.
        /// </summary>
        private bool panelsFilled = false;
        /// <summary>
        /// Internal static so code outside this class can hand over a row click; clickTimer_Tick
        /// applies it with deviceChecked, deviceIndex and deviceGuid and then clears it.
        /// </summary>
        internal static bool triggerClickMethod;
        internal static bool deviceChecked;
        internal static int deviceIndex;
        internal static string deviceGuid;
        /// <summary>
        /// Asks the next list timer tick for one sort of the rows; it is cleared after that sort.
        /// </summary>
        internal static bool sortDevices;
        /// <summary>
        /// Forces a view-creation pass on the next list tick; that pass also runs on its own every
        /// sixth tick through updateListCounter.
        /// </summary>
        private bool updatePairs = true;
        private int updateListCounter = 0;
        /// <summary>
        /// While true, RedrawSubpanels and the resize handler do nothing and the pair pass skips
        /// rebuilding the display list; the populate timer's first tick clears it.
        /// </summary>
        private bool firstTimeLoading = true;
        /// <summary>
        /// Set after finished devices are cleared, so the next list tick can force the side list to
        /// lay itself out again.
        /// </summary>
        private bool resizeTableView = false;

        /// <summary>
        /// Taken by the populate tick, the check-all click and the click tick, so their changes to
        /// offset and the check state do not interleave.
        /// </summary>
        private object clickMethodLock = new object();
        /// <summary>
        /// Counts populate timer ticks; the second tick finishes loading and restarts the list
        /// timer.
        /// </summary>
        private int delayTimer = 0;

        private System.ComponentModel.IContainer components = null;

        internal LiveMultiViewPanel()
        {
            // Cells follow reading order: 0 and 1 form the top row and 2 and 3 the bottom row,
            // matching where the designer places panel1 to panel4.
            InitializeComponent();
            Dock = System.Windows.Forms.DockStyle.Fill;
            panelArray[0] = panel1;
            panelArray[1] = panel2;
            panelArray[2] = panel3;
            panelArray[3] = panel4;
        }

        //INITIAL PROGRAM LOAD 
        private void LiveDataPanel_Load(object sender, EventArgs e)
        {
            //THIS FIXES DOUBLEBUFFER PROBLEMS WITH THE LIVEDATAPANEL LIST OF DEVICES
            DoubleBuffer.DoubleBuffered(deviceTableView, true);
            // The next list tick sees populateDeviceList and starts the populate timer. If setting
            // the combo index below fires the change handler, the handler returns at once because
            // the stored group index already matches.
            populateDeviceList = true;
            unchecking = true;
            groupsComboBox.SelectedIndex = GroupSettings.INSTANCE.currentGroupIndex;
            updatePairs = true;
            firstTimeLoading = true;
        }

        private void LiveMultiViewPanel_ParentChanged(object sender, EventArgs e)
        {
            // With no parent form every view is paused; once a form is back they all resume and
            // the sort button highlights are refreshed.
            if (ParentForm == null)
            {
                foreach (var pair in userControlList)
                {
                    pair.Panel.Pause();
                }
            }
            else
            {
                foreach (var pair in userControlList)
                {
                    pair.Panel.UnPause();
                }

                UIHelper.DetermineSortModeButtonsHighlights(totalRedButton, totalYellowButton, totalGreenButton);
            }
        }

        private void LiveMultiViewPanel_Resize(object sender, EventArgs e)
        {
            // Panels are cleared right away, but the refill waits for resizeTimer, so
            // RedrawSubpanels sizes views from panel1 after layout has resized it.
            if (firstTimeLoading)
            {
                return;
            }

            for (int i = 0; i < 4; i++)
            {
                panelArray[i].Controls.Clear();
            }

            visibleGuids = new string[4];
            visibleIndexes.Clear();

            resizeTimer.Enabled = true;
        }

        private void splitter_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            // Snaps the side list to fully open (155) or closed (0) around the halfway point:
            // dragging it to 90 opens it, dragging it to 60 closes it.
            if (sideTableLayout.Width > 77)
            {
                sideTableLayout.Width = 155;
            }
            else
            {
                sideTableLayout.Width = 0;
            }
        }

        private void splitter_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            sideTableLayout.Width = sideTableLayout.Width == 155 ? 0 : 155;
        }

        private void deviceListViewTimer_Tick(object sender, EventArgs e)
        {
            List<DeviceRowMulti> tempDeviceRowList = new List<DeviceRowMulti>();
            List<DeviceRowMulti> removeDeviceRows = new List<DeviceRowMulti>();

            //Warning label check
            warningLabel.Visible = Parent != null && Parent.Parent != null && (Parent.Parent.Bounds.Width * Parent.Parent.Bounds.Height) < 2073600;

            DeviceListViewItem dlvi;
            // Drains all queued commands: 0 adds a row and queues its guid for a view, 1 removes a
            // row with its view, 2 refreshes the matching row's data.
            while (DeviceContainer.INSTANCE.deviceListViewQueueMulti.TryDequeue(out dlvi))
            {
                if (dlvi.command == 0)
                {
                    guidListToAdd.Add(dlvi.guid);
                    // New rows wait in a temporary list and join deviceRows only after removals,
                    // so the reindexing further down covers them.
                    DeviceRowMulti drm1 = new DeviceRowMulti(dlvi);
                    tempDeviceRowList.Add(drm1);

                    updatePairs = true;
                }
                else if (dlvi.command == 1)
                {
                    foreach (DeviceRowMulti drm1 in deviceTableView.Controls)
                    {
                        string drm1String = drm1.listViewItem.guid;
                        if (drm1String.CompareTo(dlvi.guid) == 0)
                        {
                            //REMOVE COMPLETED DEVICE FROM ROW LIST
                            removeDeviceRows.Add(drm1);

                            // The row is unchecked and its view paused before the pair entries are
                            // dropped, because handleDeviceRowChecks finds the view by guid in
                            // userControlList.
                            drm1.includedCheckBox.Checked = false;
                            handleDeviceRowChecks(false, drm1.index, drm1.guid);

                            for (int i = 0; i < userControlPairList.Count; i++)
                            {
                                if (drm1String.CompareTo(userControlPairList[i].String) == 0)
                                {
                                    userControlPairList.RemoveAt(i);
                                    break;
                                }
                            }

                            for (int i = 0; i < userControlList.Count; i++)
                            {
                                if (drm1String.CompareTo(userControlList[i].Panel.guid) == 0)
                                {
                                    userControlList.RemoveAt(i);
                                    break;
                                }
                            }

                            // Forgetting the guid lets the same device get a new view if it is
                            // queued again.
                            guidListToAdd.Remove(drm1.guid);
                            guidListAlreadyAdded.Remove(drm1.guid);
                        }
                    }
                }
                else if (dlvi.command == 2)
                {
                    foreach (DeviceRowMulti drm2 in deviceTableView.Controls)
                    {
                        if (drm2.guid.CompareTo(dlvi.guid) == 0)
                        {
                            drm2.Update(dlvi);
                        }
                    }
                }
            }

            // Rows leave the table only after the queue is drained. ShouldRedraw maps each removed
            // row to the first grid cell it affects, and the lowest cell wins, with 255 meaning
            // none. For example, removals that affect cells 2 and 1 redraw from cell 1.
            int whatRedraw = 255;
            foreach (DeviceRowMulti drm1 in removeDeviceRows)
            {
                deviceTableView.Controls.Remove(drm1);
                deviceRows.Remove(drm1);
                int tempWhatRedraw = ShouldRedraw(drm1.index, drm1.guid);
                if (tempWhatRedraw != -1 && tempWhatRedraw < whatRedraw)
                {
                    whatRedraw = tempWhatRedraw;
                }
            }

            if (whatRedraw != 255)
            {
                offset = 0;
                RedrawSubpanels(whatRedraw);
            }

            if (resizeTableView)
            {
                // Switching AutoScroll and AutoSize off and back on makes the table lay out again
                // after rows were removed.
                deviceTableView.AutoScroll = false;
                deviceTableView.AutoSize = false;
                deviceTableView.AutoSize = true;
                deviceTableView.AutoScroll = true;

                resizeTableView = false;
            }

            deviceRows.AddRange(tempDeviceRowList.ToArray());

            // Sorting runs on every tick when auto sort is on, otherwise only once per request;
            // the display list is rebuilt so grid order follows the new row order.
            if ((GlobalSettings.settings.autoListSort || sortDevices))
            {
                SortDeviceRows();
                RecreateControlList();
                sortDevices = false;
            }

            // Row indexes are renumbered to match positions in deviceRows; handleDeviceRowChecks
            // and ShouldRedraw rely on these numbers.
            for (int i = 0; i < deviceRows.Count; i++)
            {
                deviceRows[i].index = i;
            }

            deviceTableView.Controls.AddRange(deviceRows.ToArray());

            if (GroupSettings.INSTANCE.updateMultiGroupSelection)
            {
                // The combo is filled only when empty, then set to the stored group index.
                if (groupsComboBox.Items.Count == 0)
                {
                    foreach (var gi in GroupSettings.INSTANCE.currentGroupList)
                    {
                        groupsComboBox.Items.Add(gi.name);
                    }
                }

                groupsComboBox.SelectedIndex = GroupSettings.INSTANCE.currentGroupIndex;
                GroupSettings.INSTANCE.updateMultiGroupSelection = false;
            }

            // Rebuilds the combo items from the group list; a stored index past the end falls back
            // to group 0, so with 3 groups an index of 5 becomes 0.
            if (GroupSettings.INSTANCE.updateMultiComboBox)
            {
                groupsComboBox.Items.Clear();
                foreach (var gi in GroupSettings.INSTANCE.currentGroupList)
                {
                    groupsComboBox.Items.Add(gi.name);
                }

                GroupSettings.INSTANCE.updateMultiComboBox = false;

                if (GroupSettings.INSTANCE.currentGroupIndex < groupsComboBox.Items.Count)
                {
                    groupsComboBox.SelectedIndex = GroupSettings.INSTANCE.currentGroupIndex;
                }
                else
                {
                    groupsComboBox.SelectedIndex = 0;
                    GroupSettings.INSTANCE.currentGroupIndex = 0;
                }
            }

            // View-creation pass, run when requested or when the counter reaches 5. Under the
            // device list lock it creates one view, sized to panel1's client area, for each queued
            // guid that has none yet, then rebuilds the display list unless the first load is
            // still running.
            if (updatePairs || updateListCounter == 5)
            {
                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    foreach (var d in DeviceContainer.INSTANCE.deviceList)
                    {
                        if (guidListToAdd.Contains(d.guid) && !guidListAlreadyAdded.Contains(d.guid))
                        {
                            int devPanelWidth = panel1.ClientSize.Width;
                            int devPanelHeight = panel1.ClientSize.Height;
                            LiveDataPanelControl ldpc = (LiveDataPanelControl)d.CreateMultiViewPanel(devPanelWidth, devPanelHeight);

                            MultiViewControlStringPair mvcbp = new MultiViewControlStringPair(d.guid, ldpc);
                            userControlPairList.Add(mvcbp);
                            guidListAlreadyAdded.Add(d.guid);
                        }
                    }
                }

                if (!firstTimeLoading)
                {
                    RecreateControlList();
                }
                updatePairs = false;
            }

            //POPULATE THE DEVICE LIST
            if (populateDeviceList)
            {
                populateDevicesTimer.Enabled = true;
                populateDeviceList = false;
            }

            // The button text and direction are worked out from checkedDevices on every tick, so
            // they follow changes made by single-row clicks too.
            if (checkedDevices == 0)
            {
                checkUncheckButton.Text = "Check All";
                unchecking = false;
            }
            else
            {
                checkUncheckButton.Text = "Uncheck All";
                unchecking = true;
            }

            //SCROLL DOWN BUTTON COLORS
            if (offset + 4 < checkedDevices)
            {
                scrollDownButton.Enabled = true;
                scrollDownButton.BackgroundImage = Properties.Resources.list_down_32;
            }
            else
            {
                scrollDownButton.Enabled = false;
                scrollDownButton.BackgroundImage = Properties.Resources.list_down_dark_32;
            }

            //SCROLL UP BUTTON COLORS
            if (offset > 0)
            {
                scrollUpButton.Enabled = true;
                scrollUpButton.BackgroundImage = Properties.Resources.list_up_32;
            }
            else
            {
                scrollUpButton.Enabled = false;
                scrollUpButton.BackgroundImage = Properties.Resources.list_up_dark_32;
            }

            // Totals count devices that pass the current group filter and are not WiCapFileDevice:
            // Lime counts as green, Yellow as yellow, and every other colour as red.
            int tempDevTotal = 0, tempRedTotal = 0, tempYellowTotal = 0, tempGreenTotal = 0;

            //copy the group
            GroupObject go = GroupObject.GetCurrentGroupObject();

            lock (DeviceContainer.INSTANCE.deviceListLock)
            {
                foreach (Device d in DeviceContainer.INSTANCE.deviceList)
                {
                    if (d.ShouldDeviceBeAddedToList(go) && d as WiCapFileDevice == null)
                    {
                        if (d.color == System.Drawing.Color.Lime)
                        {
                            tempGreenTotal++;
                        }
                        else if (d.color == System.Drawing.Color.Yellow)
                        {
                            tempYellowTotal++;
                        }
                        else
                        {
                            tempRedTotal++;
                        }

                        tempDevTotal++;
                    }
                }
            }

            totalDevicesButton.Text = tempDevTotal.ToString();
            totalGreenButton.Text = tempGreenTotal.ToString();
            totalYellowButton.Text = tempYellowTotal.ToString();
            totalRedButton.Text = tempRedTotal.ToString();

            // Cycles 0 to 5, so the forced pair pass runs every sixth tick.
            if (updateListCounter == 5)
            {
                updateListCounter = 0;
            }
            else
            {
                updateListCounter++;
            }
            if (DevicePinContainer.INSTANCE.syncableDevices)
            {
                // Row 3 of the side layout holds pinNotice and row 4 holds maxDeviceLabel; a
                // height of 0 hides the row.
                sideTableLayout.RowStyles[3].Height = 35F;
                pinNotice.Visible = true;
            }
            else
            {
                sideTableLayout.RowStyles[3].Height = 0F;
                pinNotice.Visible = false;
            }
            if (tempDevTotal >= DeviceContainer.MAX_DEVICES)
            {
                sideTableLayout.RowStyles[4].Height = 35F;
                maxDeviceLabel.Visible = true;
            }
            else
            {
                sideTableLayout.RowStyles[4].Height = 0F;
                maxDeviceLabel.Visible = false;
            }
        }

        private void populateDevicesTimer_Tick(object sender, EventArgs e)
        {
            // The list timer is held off while loading. The first tick clears the first-load flag;
            // the second stops this timer, enables the check button, draws the grid from cell 0
            // and restarts the list timer.
            lock (clickMethodLock)
            {
                deviceListViewTimer.Enabled = false;
                triggerClickMethod = false;
                RecreateControlList();

                firstTimeLoading = false;
                offset = 0;
                delayTimer++;
                if (delayTimer > 1)
                {
                    delayTimer = 0;
                    populateDevicesTimer.Enabled = false;
                    checkUncheckButton.Enabled = true;
                    RedrawSubpanels(0);
                    deviceListViewTimer.Enabled = true;
                }
            }
        }

        private void resizeTimer_Tick(object sender, EventArgs e)
        {
            // Fires once after a resize to refill all four cells, then turns itself off.
            RedrawSubpanels(0);
            resizeTimer.Enabled = false;
        }

        //HEADER BUTTON CALLBACKS
        private void totalGreenButton_Click(object sender, EventArgs e)
        {
            offset = 0;
            // Sets the global sort mode, asks both this panel and LiveDataPanel to sort, then
            // forces an uncheck-all, so choosing a sort also clears the grid selection.
            Program.SortMode = 0;
            sortDevices = true;
            LiveDataPanel.sortDevices = true;
            UIHelper.DetermineSortModeButtonsHighlights(totalRedButton, totalYellowButton, totalGreenButton);
            unchecking = true;
            checkUncheckButton_Click(sender, e);
        }

        private void totalYellowButton_Click(object sender, EventArgs e)
        {
            offset = 0;
            Program.SortMode = 1;
            sortDevices = true;
            LiveDataPanel.sortDevices = true;
            UIHelper.DetermineSortModeButtonsHighlights(totalRedButton, totalYellowButton, totalGreenButton);
            unchecking = true;
            checkUncheckButton_Click(sender, e);
        }

        private void totalRedButton_Click(object sender, EventArgs e)
        {
            offset = 0;
            Program.SortMode = 2;
            sortDevices = true;
            LiveDataPanel.sortDevices = true;
            UIHelper.DetermineSortModeButtonsHighlights(totalRedButton, totalYellowButton, totalGreenButton);
            unchecking = true;
            checkUncheckButton_Click(sender, e);
        }

        private void scrollUpButton_Click(object sender, EventArgs e)
        {
            // Steps back by the current offset, capped at four: offset 6 becomes 2, offset 3
            // becomes 0.
            if (offset > 0)
            {
                int scrollAmount = offset;
                if (scrollAmount <= 0)
                {
                    scrollAmount = 1;
                }
                else if (scrollAmount > 4)
                {
                    scrollAmount = 4;
                }
                offset -= scrollAmount;

                RedrawSubpanels(0);
            }
        }

        private void scrollDownButton_Click(object sender, EventArgs e)
        {
            // Advances by the number of display entries past the shown four, capped at four: with
            // 10 entries, offset 0 becomes 4, then 6.
            if (checkedDevices > 4 && (offset + 4) < checkedDevices)
            {
                int scrollAmount = userControlList.Count - (offset + 4);
                if (scrollAmount > 4)
                {
                    scrollAmount = 4;
                }
                offset += scrollAmount;

                RedrawSubpanels(0);
            }
            else
            {
                scrollDownButton.Enabled = false;
                scrollDownButton.BackgroundImage = Properties.Resources.list_down_dark_32;
            }
        }

        private async void clearAllButton_Click(object sender, EventArgs e)
        {
            AlertTwoOptionDialog dialog = new AlertTwoOptionDialog("Warning",
                "Are you sure you want to remove all finished devices?", "Delete all done warning", AlertManager.WARNING);
            // The device clear runs on a worker thread with the button disabled meanwhile; the
            // code after await resumes on the UI thread and flags the side list for a layout
            // refresh.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
            {
                clearAllButton.Enabled = false;
                await Task.Run(() =>
                {
                    DeviceContainer.INSTANCE.ClearFinishedDevices();
                });
                clearAllButton.Enabled = true;
                resizeTableView = true;
            }
        }

        private void checkUncheckButton_Click(object sender, EventArgs e)
        {
            lock (clickMethodLock)
            {
                // The click timer is stopped so a pending row click cannot run halfway through.
                // Only rows not already in the target state are changed, each through
                // handleDeviceRowChecks.
                offset = 0;
                clickTimer.Enabled = false;
                foreach (DeviceRowMulti drm in deviceTableView.Controls)
                {
                    if (unchecking)
                    {
                        if (!drm.includedCheckBox.Checked)
                        {
                            continue;
                        }
                        drm.ChangeBackColorToBlack(true);
                        handleDeviceRowChecks(false, drm.index, drm.guid);
                    }
                    else
                    {
                        if (drm.includedCheckBox.Checked)
                        {
                            continue;
                        }
                        drm.ChangeBackColorToGray(true);
                        handleDeviceRowChecks(true, drm.index, drm.guid);
                    }
                }

                // The count is set outright afterwards, to 0 or to the container's device total,
                // replacing the per-row increments and decrements made above.
                if (unchecking)
                {
                    checkUncheckButton.Text = "Check All";
                    checkedDevices = 0;
                }
                else
                {
                    checkUncheckButton.Text = "Uncheck All";
                    checkedDevices = DeviceContainer.INSTANCE.totalDevices;
                }

                // Any pending single-row click is dropped, and the grid is redrawn from cell 0.
                unchecking = !unchecking;
                clickTimer.Enabled = true;
                triggerClickMethod = false;
                RedrawSubpanels(0);
            }
        }

        private void handleDeviceRowChecks(bool isChecked, int deviceIndex, string guid)
        {
            try
            {
                if (isChecked)
                {
                    // Checking reads position deviceIndex in both lists. The view is flagged and
                    // resumed only if its guid is still in the device list, but the count rises
                    // either way. An index out of range throws, and the catch below logs and
                    // swallows it.
                    MultiViewControlStringPair mvcbp = userControlPairList[deviceIndex];
                    DeviceContainer tempDC = DeviceContainer.INSTANCE;
                    lock (tempDC.deviceListLock)
                    {
                        foreach (Device device in tempDC.deviceList)
                        {
                            if (device.guid.CompareTo(mvcbp.String) == 0)
                            {
                                userControlList.ElementAt(deviceIndex).Bool = true;
                                userControlList.ElementAt(deviceIndex).Panel.UnPause();
                                break;
                            }
                        }
                    }
                    checkedDevices++;
                }
                else
                {
                    // Unchecking finds the view by guid rather than by index. The count drops only
                    // when pairs exist and never goes below 0; reaching 0 also resets offset.
                    if (userControlPairList.Count != 0)
                    {
                        for (int i = 0; i < userControlList.Count; i++)
                        {
                            LiveDataPanelControl ldpcRef = userControlList[i].Panel;
                            if (guid.Equals(ldpcRef.guid))
                            {
                                userControlList[i].Bool = false;
                                userControlList[i].Panel.Pause();
                                ldpcRef.Pause();
                                break;
                            }
                        }

                        checkedDevices--;
                        if (checkedDevices <= 0)
                        {
                            checkedDevices = 0;
                            offset = 0;
                        }
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("deviceListView_ItemChecked failure");
            }
        }

        private void deviceListView_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
        {
            //Since this multiview control no longer uses the listview object, and we are using it as a data container, we are no longer allowing the selection of this listview.
            if (e.Item.Selected)
            {
                e.Item.Selected = false;
            }
        }

        private void RedrawSubpanels(int indexToReplaceFrom)
        {
            if (firstTimeLoading)
            {
                return;
            }

            // Zero or a negative value means a full redraw. Otherwise the slots from that cell on
            // are blanked and the matching entries are dropped from visibleIndexes, which stay in
            // cell order.
            if (indexToReplaceFrom <= 0)
            {
                indexToReplaceFrom = 0;
                visibleGuids = new string[4];
                visibleIndexes.Clear();
            }
            else
            {
                for (int i = indexToReplaceFrom; i < 4; i++)
                {
                    visibleGuids[i] = "";
                    if (indexToReplaceFrom < visibleIndexes.Count)
                    {
                        visibleIndexes.RemoveAt(indexToReplaceFrom);
                    }
                }
            }

            for (int i = indexToReplaceFrom; i < 4; i++)
            {
                panelArray[i].Controls.Clear();
            }

            // Each cell takes the next entry that is checked and not shown already. On a miss, i
            // is decreased and localOffset increased, so the same cell tries the next entry.
            // Example: offset 0, entries A✓ B✗ C✓ D✓ E✓ show A, C, D and E, and visibleIndexes
            // becomes 0, 2, 3, 4.
            int localOffset = offset;
            for (int i = indexToReplaceFrom; i < 4; i++)
            {
                if ((i + localOffset) < userControlList.Count && userControlList.ElementAt(i + localOffset).Bool
                             && !visibleGuids.Contains(userControlList.ElementAt(i + localOffset).Panel.guid))
                {
                    LiveDataPanelControl ldpc = userControlList.ElementAt(i + localOffset).Panel;
                    ldpc.Width = panel1.Width;
                    ldpc.Height = panel1.Height;
                    panelArray[i].Controls.Add(ldpc);
                    visibleGuids[i] = ldpc.guid;
                    visibleIndexes.Add(i + localOffset);
                }
                else
                {
                    i--;
                    localOffset++;
                }

                // Stops once the entry just examined is the last one in the display list, leaving
                // any later cells empty.
                if ((i + localOffset) >= userControlList.Count)
                {
                    break;
                }
            }

            ColorViewableItems(visibleGuids);
            // The grid is full only when four entries were placed; ShouldRedraw depends on this.
            if (visibleIndexes.Count == 4)
            {
                panelsFilled = true;
            }
            else
            {
                panelsFilled = false;
            }
            triggerClickMethod = false;
        }

        //Coloring made easy
        private void ColorViewableItems(string[] visibleGuidsIn)
        {
            // Rows shown in the grid get the selected colour; other rows get gray when selected
            // and black otherwise.
            foreach (DeviceRowMulti drm in deviceTableView.Controls)
            {
                if (drm == null)
                {
                    continue;
                }

                if (visibleGuidsIn.Contains(drm.guid))
                {
                    drm.ChangeBackColorToSelected();
                }
                else
                {
                    if (drm.selected)
                    {
                        drm.ChangeBackColorToGray(false);
                    }
                    else
                    {
                        drm.ChangeBackColorToBlack(false);
                    }
                }
            }
        }

        private void RecreateControlList()
        {
            // Rows are matched to views by guid in the table's order. A row whose view does not
            // exist yet is left out, so display positions can differ from row indexes.
            userControlList.Clear();
            foreach (DeviceRowMulti drm in deviceTableView.Controls)
            {
                foreach (MultiViewControlStringPair mvcbp in userControlPairList)
                {
                    if (drm.guid.Equals(mvcbp.String))
                    {
                        userControlList.Add(new MultiViewControlBoolPair(drm.selected, mvcbp.Panel));
                        break;
                    }
                }
            }
        }

        private void groupsComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Returns when the index already matches the stored group, so index changes made by
            // the list tick do not rebuild anything.
            if (GroupSettings.INSTANCE.currentGroupIndex == groupsComboBox.SelectedIndex)
            {
                return;
            }

            // All rows are unchecked first, pausing their views, before the device items are
            // rebuilt for the new group under the device list lock.
            foreach (DeviceRowMulti drm in deviceTableView.Controls)
            {
                drm.includedCheckBox.Checked = false;
                handleDeviceRowChecks(false, drm.index, drm.guid);
            }

            GroupObject go = GroupObject.GetGroupByName(groupsComboBox.SelectedItem.ToString());
            lock (DeviceContainer.INSTANCE.deviceListLock)
            {
                foreach (Device d in DeviceContainer.INSTANCE.deviceList)
                {
                    //sets the listview item to null (allowing removal) and searches for the item to remove it
                    d.RemoveDeviceListViewItem();
                    //sets the multiview control to null
                    d.RemoveDeviceMultiViewItem();

                    //re-add device to list if correct for the group and recreate multiviewpanel
                    if (d.ShouldDeviceBeAddedToList(go))
                    {
                        d.CreateDeviceListViewItem();
                        d.CreateDeviceMultiViewItem();
                    }
                }
            }

            // Dropping every view and guid record makes the coming population create fresh views
            // only for devices in the new group.
            userControlPairList.Clear();
            userControlList.Clear();
            offset = 0;

            GroupSettings.INSTANCE.currentGroupIndex = groupsComboBox.SelectedIndex;
            GroupSettings.INSTANCE.currentGroupString = groupsComboBox.SelectedItem.ToString();
            populateDeviceList = true;
            GroupSettings.INSTANCE.updateLiveGroupSelection = true;
            guidListToAdd.Clear();
            guidListAlreadyAdded.Clear();
        }

        private void SortDeviceRows()
        {
            // Ordering comes from DeviceRowMulti's own comparison; the table is refilled in that
            // order.
            deviceRows.Sort();
            deviceTableView.Controls.Clear();
            deviceTableView.Controls.AddRange(deviceRows.ToArray());
        }

        private void clickTimer_Tick(object sender, EventArgs e)
        {
            // Runs on the timer's default interval and applies at most one handed-over row click
            // per tick, redrawing from the cell ShouldRedraw reports, or not at all when it
            // reports -1.
            lock (clickMethodLock)
            {
                if (triggerClickMethod)
                {
                    handleDeviceRowChecks(deviceChecked, deviceIndex, deviceGuid);

                    int refreshStart = ShouldRedraw(deviceIndex, deviceGuid);
                    if (refreshStart != -1)
                    {
                        RedrawSubpanels(refreshStart);
                    }

                    triggerClickMethod = false;
                }
            }
        }

        /// <summary>
        /// Returns the first grid cell to redraw after a change to the row at deviceIdx, or -1 for
        /// none. Rows before offset return -1, and a shown guid returns its own cell. Otherwise it
        /// returns the first cell whose shown index is at least deviceIdx: with shown indexes 2, 5,
        /// 7, 8, index 6 gives cell 2. Failing that, a grid that is not full returns its first
        /// empty cell.
        /// </summary>
        private int ShouldRedraw(int deviceIdx, string guidIn)
        {
            int panelIndex = -1;

            //early return if our target is before the start
            if (deviceIdx < offset)
            {
                return panelIndex;
            }

            //Handle current drawn panels
            int localIndex = GetIndexOfGuidInVisibleList(guidIn);
            if (localIndex != -1)
            {
                panelIndex = localIndex;
            }

            //we aren't at the end of the device list
            if (panelIndex == -1)
            {
                if (deviceIdx >= 0)
                {
                    for (int i = 0; i < visibleIndexes.Count; i++)
                    {
                        if (deviceIdx <= visibleIndexes[i])
                        {
                            panelIndex = i;
                            break;
                        }
                    }
                }
            }

            //we have fewer total devices than the panels can display, redraw everything after the last panel
            if (panelIndex == -1 && !panelsFilled)
            {
                panelIndex = visibleIndexes.Count;
            }

            return panelIndex;
        }

        private int GetIndexOfGuidInVisibleList(string guidIn)
        {
            // A null or blank guid returns -1, so empty slots holding null or "" never count as a
            // match.
            if (!string.IsNullOrWhiteSpace(guidIn))
            {
                for (int i = 0; i < visibleGuids.Length; i++)
                {
                    if (guidIn.Equals(visibleGuids[i]))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.mainTable = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitter = new System.Windows.Forms.Splitter();
            this.sideTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.maxDeviceLabel = new System.Windows.Forms.Label();
            this.groupsComboBox = new System.Windows.Forms.ComboBox();
            this.checkUncheckButton = new System.Windows.Forms.Button();
            this.deviceTableView = new System.Windows.Forms.TableLayoutPanel();
            this.topInfoTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.scrollDownButton = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.totalRedButton = new System.Windows.Forms.Button();
            this.totalTitleLabel = new System.Windows.Forms.Label();
            this.totalYellowButton = new System.Windows.Forms.Button();
            this.totalGreenButton = new System.Windows.Forms.Button();
            this.clearAllButton = new System.Windows.Forms.Button();
            this.scrollUpButton = new System.Windows.Forms.Button();
            this.totalDevicesButton = new System.Windows.Forms.Button();
            this.warningLabel = new System.Windows.Forms.Label();
            this.deviceListViewTimer = new System.Windows.Forms.Timer(this.components);
            this.populateDevicesTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.clickTimer = new System.Windows.Forms.Timer(this.components);
            this.resizeTimer = new System.Windows.Forms.Timer(this.components);
            this.pinNotice = new System.Windows.Forms.Label();
            this.MainTableLayoutPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.mainTable.SuspendLayout();
            this.sideTableLayout.SuspendLayout();
            this.topInfoTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTableLayoutPanel
            // 
            this.MainTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.MainTableLayoutPanel.ColumnCount = 1;
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.MainTableLayoutPanel.Controls.Add(this.mainPanel, 0, 1);
            this.MainTableLayoutPanel.Controls.Add(this.topInfoTableLayout, 0, 0);
            this.MainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTableLayoutPanel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainTableLayoutPanel.ForeColor = System.Drawing.Color.White;
            this.MainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.MainTableLayoutPanel.Name = "MainTableLayoutPanel";
            this.MainTableLayoutPanel.RowCount = 2;
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainTableLayoutPanel.Size = new System.Drawing.Size(1319, 716);
            this.MainTableLayoutPanel.TabIndex = 3;
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.mainTable);
            this.mainPanel.Controls.Add(this.splitter);
            this.mainPanel.Controls.Add(this.sideTableLayout);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 45);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1319, 671);
            this.mainPanel.TabIndex = 4;
            // 
            // mainTable
            // 
            this.mainTable.ColumnCount = 2;
            this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTable.Controls.Add(this.panel1, 0, 0);
            this.mainTable.Controls.Add(this.panel4, 1, 1);
            this.mainTable.Controls.Add(this.panel3, 0, 1);
            this.mainTable.Controls.Add(this.panel2, 1, 0);
            this.mainTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTable.Location = new System.Drawing.Point(160, 0);
            this.mainTable.Name = "mainTable";
            this.mainTable.RowCount = 2;
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTable.Size = new System.Drawing.Size(1159, 671);
            this.mainTable.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(571, 331);
            this.panel1.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(583, 339);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(572, 332);
            this.panel4.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(4, 339);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(571, 332);
            this.panel3.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(583, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(572, 331);
            this.panel2.TabIndex = 5;
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.Color.FromArgb(175, 175, 175);
            this.splitter.Location = new System.Drawing.Point(155, 0);
            this.splitter.MinSize = 0;
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(5, 671);
            this.splitter.TabIndex = 11;
            this.splitter.TabStop = false;
            this.splitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            this.splitter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDoubleClick);
            // 
            // sideTableLayout
            // 
            this.sideTableLayout.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.sideTableLayout.ColumnCount = 1;
            this.sideTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sideTableLayout.Controls.Add(this.pinNotice, 0, 3);
            this.sideTableLayout.Controls.Add(this.maxDeviceLabel, 0, 4);
            this.sideTableLayout.Controls.Add(this.groupsComboBox, 0, 0);
            this.sideTableLayout.Controls.Add(this.checkUncheckButton, 0, 1);
            this.sideTableLayout.Controls.Add(this.deviceTableView, 0, 2);
            this.sideTableLayout.Dock = System.Windows.Forms.DockStyle.Left;
            this.sideTableLayout.Location = new System.Drawing.Point(0, 0);
            this.sideTableLayout.Margin = new System.Windows.Forms.Padding(4);
            this.sideTableLayout.MaximumSize = new System.Drawing.Size(155, 0);
            this.sideTableLayout.Name = "sideTableLayout";
            this.sideTableLayout.RowCount = 5;
            this.sideTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sideTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sideTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sideTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.sideTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.sideTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sideTableLayout.Size = new System.Drawing.Size(155, 671);
            this.sideTableLayout.TabIndex = 10;
            // 
            // maxDeviceLabel
            // 
            this.maxDeviceLabel.AutoSize = true;
            this.maxDeviceLabel.BackColor = System.Drawing.Color.Yellow;
            this.maxDeviceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maxDeviceLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxDeviceLabel.ForeColor = System.Drawing.Color.Black;
            this.maxDeviceLabel.Location = new System.Drawing.Point(4, 640);
            this.maxDeviceLabel.Margin = new System.Windows.Forms.Padding(4);
            this.maxDeviceLabel.Name = "maxDeviceLabel";
            this.maxDeviceLabel.Size = new System.Drawing.Size(147, 27);
            this.maxDeviceLabel.TabIndex = 13;
            this.maxDeviceLabel.Text = "VALMETRA at device limit.";
            this.maxDeviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupsComboBox
            // 
            this.groupsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupsComboBox.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.groupsComboBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.groupsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupsComboBox.DropDownWidth = 250;
            this.groupsComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupsComboBox.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.groupsComboBox.ForeColor = System.Drawing.Color.White;
            this.groupsComboBox.FormattingEnabled = true;
            this.groupsComboBox.Location = new System.Drawing.Point(4, 4);
            this.groupsComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupsComboBox.MaxDropDownItems = 100;
            this.groupsComboBox.Name = "groupsComboBox";
            this.groupsComboBox.Size = new System.Drawing.Size(147, 26);
            this.groupsComboBox.TabIndex = 10;
            this.groupsComboBox.SelectedIndexChanged += new System.EventHandler(this.groupsComboBox_SelectedIndexChanged);
            // 
            // checkUncheckButton
            // 
            this.checkUncheckButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkUncheckButton.BackColor = System.Drawing.Color.White;
            this.checkUncheckButton.Enabled = false;
            this.checkUncheckButton.FlatAppearance.BorderSize = 0;
            this.checkUncheckButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkUncheckButton.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkUncheckButton.ForeColor = System.Drawing.Color.Black;
            this.checkUncheckButton.Location = new System.Drawing.Point(4, 38);
            this.checkUncheckButton.Margin = new System.Windows.Forms.Padding(4);
            this.checkUncheckButton.Name = "checkUncheckButton";
            this.checkUncheckButton.Size = new System.Drawing.Size(147, 35);
            this.checkUncheckButton.TabIndex = 11;
            this.checkUncheckButton.Text = "Uncheck All";
            this.checkUncheckButton.UseVisualStyleBackColor = false;
            this.checkUncheckButton.Click += new System.EventHandler(this.checkUncheckButton_Click);
            // 
            // deviceTableView
            // 
            this.deviceTableView.AutoScroll = true;
            this.deviceTableView.AutoSize = true;
            this.deviceTableView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deviceTableView.BackColor = System.Drawing.Color.Black;
            this.deviceTableView.ColumnCount = 1;
            this.deviceTableView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.deviceTableView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceTableView.Location = new System.Drawing.Point(4, 81);
            this.deviceTableView.Margin = new System.Windows.Forms.Padding(4);
            this.deviceTableView.Name = "deviceTableView";
            this.deviceTableView.RowCount = 20;
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceTableView.Size = new System.Drawing.Size(147, 516);
            this.deviceTableView.TabIndex = 12;
            // 
            // topInfoTableLayout
            // 
            this.topInfoTableLayout.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.topInfoTableLayout.ColumnCount = 11;
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.topInfoTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.topInfoTableLayout.Controls.Add(this.scrollDownButton, 9, 0);
            this.topInfoTableLayout.Controls.Add(this.panel8, 7, 0);
            this.topInfoTableLayout.Controls.Add(this.panel6, 5, 0);
            this.topInfoTableLayout.Controls.Add(this.totalRedButton, 2, 0);
            this.topInfoTableLayout.Controls.Add(this.totalTitleLabel, 0, 0);
            this.topInfoTableLayout.Controls.Add(this.totalYellowButton, 3, 0);
            this.topInfoTableLayout.Controls.Add(this.totalGreenButton, 4, 0);
            this.topInfoTableLayout.Controls.Add(this.clearAllButton, 6, 0);
            this.topInfoTableLayout.Controls.Add(this.scrollUpButton, 8, 0);
            this.topInfoTableLayout.Controls.Add(this.totalDevicesButton, 1, 0);
            this.topInfoTableLayout.Controls.Add(this.warningLabel, 11, 0);
            this.topInfoTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topInfoTableLayout.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.topInfoTableLayout.ForeColor = System.Drawing.Color.White;
            this.topInfoTableLayout.Location = new System.Drawing.Point(4, 4);
            this.topInfoTableLayout.Margin = new System.Windows.Forms.Padding(4);
            this.topInfoTableLayout.Name = "topInfoTableLayout";
            this.topInfoTableLayout.RowCount = 1;
            this.topInfoTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topInfoTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.topInfoTableLayout.Size = new System.Drawing.Size(1311, 37);
            this.topInfoTableLayout.TabIndex = 9;
            // 
            // scrollDownButton
            // 
            this.scrollDownButton.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.scrollDownButton.BackgroundImage = global::AlvaZo.Properties.Resources.list_down_32;
            this.scrollDownButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.scrollDownButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollDownButton.Enabled = false;
            this.scrollDownButton.FlatAppearance.BorderSize = 0;
            this.scrollDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.scrollDownButton.Location = new System.Drawing.Point(481, 3);
            this.scrollDownButton.Name = "scrollDownButton";
            this.scrollDownButton.Size = new System.Drawing.Size(52, 31);
            this.scrollDownButton.TabIndex = 16;
            this.toolTipMain.SetToolTip(this.scrollDownButton, "Scroll Down devices");
            this.scrollDownButton.UseVisualStyleBackColor = false;
            this.scrollDownButton.Click += new System.EventHandler(this.scrollDownButton_Click);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(411, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(6, 31);
            this.panel8.TabIndex = 14;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(341, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(6, 31);
            this.panel6.TabIndex = 13;
            // 
            // totalRedButton
            // 
            this.totalRedButton.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.totalRedButton.BackgroundImage = global::AlvaZo.Properties.Resources.red_device_bg_black;
            this.totalRedButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.totalRedButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalRedButton.FlatAppearance.BorderSize = 0;
            this.totalRedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.totalRedButton.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalRedButton.ForeColor = System.Drawing.Color.Black;
            this.totalRedButton.Location = new System.Drawing.Point(130, 2);
            this.totalRedButton.Margin = new System.Windows.Forms.Padding(2);
            this.totalRedButton.Name = "totalRedButton";
            this.totalRedButton.Size = new System.Drawing.Size(66, 33);
            this.totalRedButton.TabIndex = 9;
            this.totalRedButton.Text = "2";
            this.toolTipMain.SetToolTip(this.totalRedButton, "Sort by Red");
            this.totalRedButton.UseVisualStyleBackColor = false;
            this.totalRedButton.Click += new System.EventHandler(this.totalRedButton_Click);
            // 
            // totalTitleLabel
            // 
            this.totalTitleLabel.AutoSize = true;
            this.totalTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalTitleLabel.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.totalTitleLabel.Location = new System.Drawing.Point(3, 0);
            this.totalTitleLabel.Name = "totalTitleLabel";
            this.totalTitleLabel.Size = new System.Drawing.Size(52, 37);
            this.totalTitleLabel.TabIndex = 0;
            this.totalTitleLabel.Text = "Total";
            this.totalTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalYellowButton
            // 
            this.totalYellowButton.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.totalYellowButton.BackgroundImage = global::AlvaZo.Properties.Resources.yellow_device_bg_black;
            this.totalYellowButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.totalYellowButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalYellowButton.FlatAppearance.BorderSize = 0;
            this.totalYellowButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.totalYellowButton.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalYellowButton.ForeColor = System.Drawing.Color.Black;
            this.totalYellowButton.Location = new System.Drawing.Point(200, 2);
            this.totalYellowButton.Margin = new System.Windows.Forms.Padding(2);
            this.totalYellowButton.Name = "totalYellowButton";
            this.totalYellowButton.Size = new System.Drawing.Size(66, 33);
            this.totalYellowButton.TabIndex = 8;
            this.totalYellowButton.Text = "1";
            this.toolTipMain.SetToolTip(this.totalYellowButton, "Sort by Yellow");
            this.totalYellowButton.UseVisualStyleBackColor = false;
            this.totalYellowButton.Click += new System.EventHandler(this.totalYellowButton_Click);
            // 
            // totalGreenButton
            // 
            this.totalGreenButton.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.totalGreenButton.BackgroundImage = global::AlvaZo.Properties.Resources.green_device_bg_black;
            this.totalGreenButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.totalGreenButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalGreenButton.FlatAppearance.BorderSize = 0;
            this.totalGreenButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.totalGreenButton.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalGreenButton.ForeColor = System.Drawing.Color.Black;
            this.totalGreenButton.Location = new System.Drawing.Point(270, 2);
            this.totalGreenButton.Margin = new System.Windows.Forms.Padding(2);
            this.totalGreenButton.Name = "totalGreenButton";
            this.totalGreenButton.Size = new System.Drawing.Size(66, 33);
            this.totalGreenButton.TabIndex = 7;
            this.totalGreenButton.Text = "0";
            this.toolTipMain.SetToolTip(this.totalGreenButton, "Sort by Green");
            this.totalGreenButton.UseVisualStyleBackColor = false;
            this.totalGreenButton.Click += new System.EventHandler(this.totalGreenButton_Click);
            // 
            // clearAllButton
            // 
            this.clearAllButton.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.clearAllButton.BackgroundImage = global::AlvaZo.Properties.Resources.trash_32;
            this.clearAllButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.clearAllButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clearAllButton.FlatAppearance.BorderSize = 0;
            this.clearAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearAllButton.Location = new System.Drawing.Point(353, 3);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(52, 31);
            this.clearAllButton.TabIndex = 11;
            this.toolTipMain.SetToolTip(this.clearAllButton, "Clear All Finished Devices");
            this.clearAllButton.UseVisualStyleBackColor = false;
            this.clearAllButton.Click += new System.EventHandler(this.clearAllButton_Click);
            // 
            // scrollUpButton
            // 
            this.scrollUpButton.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.scrollUpButton.BackgroundImage = global::AlvaZo.Properties.Resources.list_up_32;
            this.scrollUpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.scrollUpButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollUpButton.Enabled = false;
            this.scrollUpButton.FlatAppearance.BorderSize = 0;
            this.scrollUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.scrollUpButton.Location = new System.Drawing.Point(423, 3);
            this.scrollUpButton.Name = "scrollUpButton";
            this.scrollUpButton.Size = new System.Drawing.Size(52, 31);
            this.scrollUpButton.TabIndex = 15;
            this.toolTipMain.SetToolTip(this.scrollUpButton, "Scroll Up devices");
            this.scrollUpButton.UseVisualStyleBackColor = false;
            this.scrollUpButton.Click += new System.EventHandler(this.scrollUpButton_Click);
            // 
            // totalDevicesButton
            // 
            this.totalDevicesButton.BackgroundImage = global::AlvaZo.Properties.Resources.white_device_bg_black;
            this.totalDevicesButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.totalDevicesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalDevicesButton.Enabled = false;
            this.totalDevicesButton.FlatAppearance.BorderSize = 0;
            this.totalDevicesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.totalDevicesButton.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalDevicesButton.ForeColor = System.Drawing.Color.Black;
            this.totalDevicesButton.Location = new System.Drawing.Point(60, 2);
            this.totalDevicesButton.Margin = new System.Windows.Forms.Padding(2);
            this.totalDevicesButton.Name = "totalDevicesButton";
            this.totalDevicesButton.Size = new System.Drawing.Size(66, 33);
            this.totalDevicesButton.TabIndex = 17;
            this.totalDevicesButton.Text = "3";
            this.totalDevicesButton.UseVisualStyleBackColor = true;
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warningLabel.Location = new System.Drawing.Point(539, 0);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(769, 37);
            this.warningLabel.TabIndex = 18;
            this.warningLabel.Text = "It is recommended to view this panel in fullscreen with a screen resolution of 19" +
    "20x1080 or higher.";
            this.warningLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceListViewTimer
            // 
            this.deviceListViewTimer.Enabled = true;
            this.deviceListViewTimer.Interval = 1000;
            this.deviceListViewTimer.Tick += new System.EventHandler(this.deviceListViewTimer_Tick);
            // 
            // populateDevicesTimer
            // 
            this.populateDevicesTimer.Interval = 1000;
            this.populateDevicesTimer.Tick += new System.EventHandler(this.populateDevicesTimer_Tick);
            // 
            // clickTimer
            // 
            this.clickTimer.Enabled = true;
            this.clickTimer.Tick += new System.EventHandler(this.clickTimer_Tick);
            // 
            // resizeTimer
            // 
            this.resizeTimer.Interval = 500;
            this.resizeTimer.Tick += new System.EventHandler(this.resizeTimer_Tick);
            // 
            // pinNotice
            // 
            this.pinNotice.AutoSize = true;
            this.pinNotice.BackColor = System.Drawing.Color.FromArgb(72, 127, 113);
            this.pinNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pinNotice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pinNotice.ForeColor = System.Drawing.Color.White;
            this.pinNotice.Location = new System.Drawing.Point(4, 605);
            this.pinNotice.Margin = new System.Windows.Forms.Padding(4);
            this.pinNotice.Name = "pinNotice";
            this.pinNotice.Size = new System.Drawing.Size(147, 27);
            this.pinNotice.TabIndex = 14;
            this.pinNotice.Text = "Press power to sync.";
            this.pinNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LiveMultiViewPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.Controls.Add(this.MainTableLayoutPanel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "LiveMultiViewPanel";
            this.Size = new System.Drawing.Size(1319, 716);
            this.Load += new System.EventHandler(this.LiveDataPanel_Load);
            this.Resize += new System.EventHandler(this.LiveMultiViewPanel_Resize);
            this.ParentChanged += new System.EventHandler(this.LiveMultiViewPanel_ParentChanged);
            this.MainTableLayoutPanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.mainTable.ResumeLayout(false);
            this.sideTableLayout.ResumeLayout(false);
            this.sideTableLayout.PerformLayout();
            this.topInfoTableLayout.ResumeLayout(false);
            this.topInfoTableLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Bool is true when the view is checked for display; it is set from the row's selected
        /// state and changed by handleDeviceRowChecks.
        /// </summary>
        internal class MultiViewControlBoolPair
        {
            internal bool Bool { get; set; }
            internal LiveDataPanelControl Panel { get; set; }

            internal MultiViewControlBoolPair(bool firstIn, LiveDataPanelControl secondIn)
            {
                Bool = firstIn;
                Panel = secondIn;
            }
        }

        internal class MultiViewControlStringPair
        {
            /// <summary>
            /// Holds the device guid that the view belongs to; rows and queue commands are matched
            /// to views by comparing against it.
            /// </summary>
            internal string String { get; set; }
            internal LiveDataPanelControl Panel { get; set; }

            internal MultiViewControlStringPair(string firstIn, LiveDataPanelControl secondIn)
            {
                String = firstIn;
                Panel = secondIn;
            }
        }

        private System.Windows.Forms.TableLayoutPanel MainTableLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// The list timer starts enabled at 1000 ms, the populate timer runs at 1000 ms once
        /// started, and the resize timer waits 500 ms.
        /// </summary>
        private System.Windows.Forms.Timer deviceListViewTimer;
        private System.Windows.Forms.Timer populateDevicesTimer;
        private System.Windows.Forms.TableLayoutPanel topInfoTableLayout;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button totalRedButton;
        private System.Windows.Forms.Label totalTitleLabel;
        private System.Windows.Forms.Button totalYellowButton;
        private System.Windows.Forms.Button totalGreenButton;
        private System.Windows.Forms.Button clearAllButton;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button scrollUpButton;
        private System.Windows.Forms.Button scrollDownButton;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.TableLayoutPanel sideTableLayout;
        private System.Windows.Forms.ComboBox groupsComboBox;
        private System.Windows.Forms.Button checkUncheckButton;
        /// <summary>
        /// Every control in this table is enumerated as a DeviceRowMulti, so adding any other
        /// control type would make those loops throw.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel deviceTableView;
        private System.Windows.Forms.Timer clickTimer;
        private System.Windows.Forms.Button totalDevicesButton;
        private System.Windows.Forms.Timer resizeTimer;
        private System.Windows.Forms.Label warningLabel;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.TableLayoutPanel mainTable;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.Label maxDeviceLabel;
        private System.Windows.Forms.Label pinNotice;
    }
}
