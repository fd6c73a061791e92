/*
 * Shows a two-level browser of stored patient data: first a filtered patient list, then the file
 * list of one chosen patient, with a viewer for the chosen file. Requests go out through
 * TCPClientProcessPatient and replies are picked up by polling: GetPatientList and GetFileList
 * reset a received flag in TCPClientGlobals and start patientTimer or fileTimer, whose ticks drain
 * the reply queues into patientList or fileList and rebuild the row controls. Row clicks arrive
 * through the static patientClicked and fileClicked flags, which clickTimer polls, and
 * listViewMode decides whether the shared table, sort box and getListButton act on patients or on
 * files. Admin-gated buttons edit, rename, merge, archive or delete the chosen patient, and
 * mainTimer enables the list controls only while the TCP client is connected and authenticated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlvaZo
{
    partial class HistoricalDataPanel : UserControl
    {
        /// <summary>
        /// listViewMode holds one of these two values; getListButton_Click, UpdateSortButtons and
        /// clickTimer_Tick compare against both, so any other value would make them do nothing.
        /// </summary>
        const byte PATIENT_LIST_VIEW_MODE = 0;
        const byte FILE_LIST_VIEW_MODE = 1;

        /// <summary>
        /// Last index picked in sortBox, shared by both modes; patientSort and fileSort keep a
        /// per-mode copy so that switching modes restores each list's own choice through
        /// UpdateSortButtons.
        /// </summary>
        internal static int sortMode = 0;
        /// <summary>
        /// Internal and static so code outside this class can report a patient row click;
        /// clickTimer_Tick resets it and acts on currentPatientListResponse, which must already be
        /// set or PatientRowSelected does nothing.
        /// </summary>
        internal static bool patientClicked = false;
        internal static PatientListResponse currentPatientListResponse = null;

        /// <summary>
        /// File counterpart of patientClicked: clickTimer_Tick reads it only in file mode and hands
        /// currentFileListResponse to FileRowSelected.
        /// </summary>
        internal static bool fileClicked = false;
        internal static FileListResponse currentFileListResponse = null;

        /// <summary>
        /// Holds the patient ID when a patient is opened and the file name when a file is opened;
        /// FileRowSelected skips a file whose name equals it, so a repeat click on the open file
        /// does not rebuild the viewer.
        /// </summary>
        static string currentTrigger = "";

        /// <summary>
        /// Both start at 0, the first option of each sort list.
        /// </summary>
        private int patientSort = 0;
        private int fileSort = 0;
        /// <summary>
        /// True when the last patient list request asked for archived patients; it picks the
        /// archive or unarchive button state and whether delete is shown, and is passed to every
        /// viewer and patient dialog.
        /// </summary>
        bool archived = false;
        string filterLabelText;

        /// <summary>
        /// The one viewer currently in mainPanel, or null; ClearSubpanel runs before each new
        /// viewer is assigned so the old one is removed and, for images, its bitmap released.
        /// </summary>
        Control subPanel = null;

        /// <summary>
        /// SetPatientMode and SetFileMode switch this along with the button and sort box;
        /// mainTimer_Tick resets it directly on shouldClear without touching either.
        /// </summary>
        byte listViewMode = PATIENT_LIST_VIEW_MODE;

        /// <summary>
        /// Cached replies from the last patient list request; the admin dialogs write their changes
        /// into these objects so rows can be rebuilt without a new request.
        /// </summary>
        List<PatientListResponse> patientList = new List<PatientListResponse>();
        List<FileListResponse> fileList = new List<FileListResponse>();

        internal static bool shouldCloseDialog = false;
        /// <summary>
        /// Set from outside to ask for a full reset; mainTimer_Tick checks it each tick and clears
        /// lists, rows, viewer and buttons.
        /// </summary>
        internal static bool shouldClear = false;

        bool refreshList = false;

        internal HistoricalDataPanel()
        {
            InitializeComponent();
            // Filling the parent makes the panel take all the space of the container it is added
            // to.
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Starts with every patient action disabled, since nothing is selected yet, then requests
        /// an unfiltered list without showing the filter dialog and starts clickTimer so row clicks
        /// are polled from now on.
        /// </summary>
        private void HistoricalDataPanel_Load(object sender, EventArgs e)
        {
            viewAndEditPatientInfoButton.Enabled = false;
            viewAndEditPatientInfoButton.BackgroundImage = Properties.Resources.contact_card_dark_32;

            changePatientIdButton.Enabled = false;
            changePatientIdButton.BackgroundImage = Properties.Resources.rename_dark_32;

            mergePatientsButton.Enabled = false;
            mergePatientsButton.BackgroundImage = Properties.Resources.merge_files_dark_32;

            archivePatientButton.Enabled = false;
            deletePatientButton.BackgroundImage = Properties.Resources.trash_dark_32;

            // The delete button is shown only for archived lists, and the archive button then
            // shows the unarchive icon instead.
            if (!archived)
            {
                archivePatientButton.BackgroundImage = Properties.Resources.archive_folder_dark_32;
                deletePatientButton.Visible = false;
            }
            else
            {
                archivePatientButton.BackgroundImage = Properties.Resources.unarchive_folder_dark_32;
                deletePatientButton.Visible = true;
            }

            // patientList is still empty here, so the count reads 0 until patientTimer fills the
            // view.
            totalLabel.Text = patientList.Count.ToString();
            filterLabelText = "";

            // A reset requested before the panel loaded is dropped, since the state just set
            // already matches it.
            shouldClear = false;

            GetPatientList(true);

            currentTrigger = "";
            clickTimer.Enabled = true;

            // When the index changes this raises sortBox_SelectedIndexChanged, which records sort
            // 0 for the current mode and rebuilds the view from patientList.
            sortBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The open viewer is taken out of mainPanel while the panel resizes and put back by
        /// resizeTimer_Tick on its next tick, so it is re-added after the resize instead of being
        /// resized along with it.
        /// </summary>
        private void HistoricalDataPanel_Resize(object sender, EventArgs e)
        {
            if (subPanel != null)
            {
                if (mainPanel.Controls.Contains(subPanel))
                {
                    mainPanel.Controls.Remove(subPanel);
                }
                resizeTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Drops the selected file whenever the panel becomes visible, except while
        /// MainForm.removingPanel is set, which ClearSubpanel does during its removal. With
        /// currentFileListResponse now null, FileRowSelected fails its guard and builds no viewer.
        /// </summary>
        private void HistoricalDataPanel_VisibleChanged(object sender, EventArgs e)
        {
            if(!MainForm.removingPanel && Visible && currentFileListResponse != null)
            {
                currentFileListResponse = null;
                FileRowSelected();
            }
        }

        /// <summary>
        /// Snaps the left panel fully open at 455 or closed at 0 after a drag, splitting at 227,
        /// about half of 455: released at 300 it opens to 455, released at 200 it closes to 0.
        /// </summary>
        private void splitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (leftPanel.Width > 227)
            {
                leftPanel.Width = 455;
            }
            else
            {
                leftPanel.Width = 0;
            }
        }

        private void splitter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Any width other than 455, such as 0, opens the panel; 455 closes it.
            leftPanel.Width = leftPanel.Width == 455 ? 0 : 455;
        }

        /// <summary>
        /// Each tick first handles a pending shouldClear reset, then gates the list controls on the
        /// TCP state. Without useTcpServer, or when not both connected and authenticated, the list
        /// and refresh controls are disabled; in the lost-connection case the patient action
        /// buttons are also disabled and dimmed.
        /// </summary>
        private void mainTimer_Tick(object sender, EventArgs e)
        {
            if (shouldClear)
            {
                // Cleared first so the reset runs once per request.
                shouldClear = false;
                patientList.Clear();
                fileList.Clear();
                mainTableView.Controls.Clear();
                subPanel = null;
                mainPanel.Controls.Clear();
                listViewMode = PATIENT_LIST_VIEW_MODE;
                viewAndEditPatientInfoButton.Enabled = false;
                viewAndEditPatientInfoButton.BackgroundImage = Properties.Resources.contact_card_dark_32;

                changePatientIdButton.Enabled = false;
                changePatientIdButton.BackgroundImage = Properties.Resources.rename_dark_32;

                mergePatientsButton.Enabled = false;
                mergePatientsButton.BackgroundImage = Properties.Resources.merge_files_dark_32;

                archivePatientButton.Enabled = false;
                deletePatientButton.BackgroundImage = Properties.Resources.trash_dark_32;

                if (!archived)
                {
                    archivePatientButton.BackgroundImage = Properties.Resources.archive_folder_dark_32;
                    deletePatientButton.Visible = false;
                }
                else
                {
                    archivePatientButton.BackgroundImage = Properties.Resources.unarchive_folder_dark_32;
                    deletePatientButton.Visible = true;
                }

                // The rows were just cleared, so this shows 0.
                totalLabel.Text = mainTableView.Controls.Count.ToString();
                filterLabelText = "";
            }

            if (TCPClientSettings.settings.useTcpServer)
            {
                // On reconnect only getListButton, the table and the refresh button come back; the
                // patient action buttons stay off until fileTimer_Tick receives a file list.
                if (TCPClient.INSTANCE.connectedToServer && TCPClient.INSTANCE.isAuthenticated)
                {
                    getListButton.Enabled = true;
                    mainTableView.Enabled = true;
                    refreshPatientButton.Enabled = true;
                }
                else
                {
                    getListButton.Enabled = false;
                    mainTableView.Enabled = false;
                    viewAndEditPatientInfoButton.Enabled = false;
                    viewAndEditPatientInfoButton.BackgroundImage = Properties.Resources.contact_card_dark_32;

                    changePatientIdButton.Enabled = false;
                    changePatientIdButton.BackgroundImage = Properties.Resources.rename_dark_32;

                    mergePatientsButton.Enabled = false;
                    mergePatientsButton.BackgroundImage = Properties.Resources.merge_files_dark_32;

                    archivePatientButton.Enabled = false;
                    archivePatientButton.BackgroundImage = Properties.Resources.archive_folder_dark_32;
                    deletePatientButton.Enabled = false;
                    deletePatientButton.BackgroundImage = Properties.Resources.trash_dark_32;
                    refreshPatientButton.Enabled = false;
                }
            }
            else
            {
                getListButton.Enabled = false;
                mainTableView.Enabled = false;
                refreshPatientButton.Enabled = false;
            }
        }

        /// <summary>
        /// Polls for the reply to GetPatientList. On arrival it stops itself, hides the loading
        /// panel and rebuilds the rows from the queue. Otherwise each tick bumps the shared timeout
        /// counter, and on the 31st tick without a reply it stops and asks the user; Yes reopens
        /// the filter dialog through GetPatientList(false), which restarts this timer with the
        /// counter back at 0.
        /// </summary>
        private void patientTimer_Tick(object sender, EventArgs e)
        {
            if (TCPClientGlobals.INSTANCE.patientListReceived)
            {
                loadPanel.Visible = false;
                patientTimer.Enabled = false;
                getListButton.Enabled = true;
                DequeuePatientListResponses();
                PopulatePatientListView();
            }
            else
            {
                TCPClientGlobals.INSTANCE.patientListReceivedTimeout++;
                if (TCPClientGlobals.INSTANCE.patientListReceivedTimeout > 30)
                {
                    patientTimer.Enabled = false;

                    AlertTwoOptionDialog dialog = new AlertTwoOptionDialog("Error", "There was an error getting the patient list. Try again?", "Historical get pat list error", AlertManager.ERROR);
                    if(dialog.ShowDialog() == DialogResult.Yes)
                    {
                        GetPatientList(false);
                    }
                    else
                    {
                        // The timer is already off here; this path only restores the controls so
                        // the user can retry by hand.
                        loadPanel.Visible = false;
                        patientTimer.Enabled = false;
                        getListButton.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Puts back the viewer removed in HistoricalDataPanel_Resize and then stops, so it fires
        /// once per resize.
        /// </summary>
        private void resizeTimer_Tick(object sender, EventArgs e)
        {
            if (subPanel != null)
            {
                mainPanel.Controls.Add(subPanel);
            }
            resizeTimer.Enabled = false;
        }

        /// <summary>
        /// Polls for the reply to GetFileList. On arrival the rows are built and the patient action
        /// buttons are enabled for the first time since the patient was chosen: edit, rename, merge
        /// and archive for active patients, or unarchive and delete for archived ones, with edit,
        /// rename and merge kept dim.
        /// </summary>
        private void fileTimer_Tick(object sender, EventArgs e)
        {
            if (TCPClientGlobals.INSTANCE.fileListReceived)
            {
                loadPanel.Visible = false;
                fileTimer.Enabled = false;
                getListButton.Enabled = true;
                DequeueFileListResponses();
                PopulateFileListView();

                if (!archived)
                {
                    viewAndEditPatientInfoButton.Enabled = true;
                    viewAndEditPatientInfoButton.BackgroundImage = Properties.Resources.contact_card_32;

                    archivePatientButton.Enabled = true;
                    archivePatientButton.BackgroundImage = Properties.Resources.archive_folder_32;
                    archivePatientButton.Text = "Archive\nPatient";

                    changePatientIdButton.Enabled = true;
                    changePatientIdButton.BackgroundImage = Properties.Resources.rename_32;

                    mergePatientsButton.Enabled = true;
                    mergePatientsButton.BackgroundImage = Properties.Resources.merge_files_32;

                    deletePatientButton.Visible = false;
                    deletePatientButton.Enabled = false;
                    deletePatientButton.BackgroundImage = Properties.Resources.trash_dark_32;
                }
                else
                {
                    viewAndEditPatientInfoButton.Enabled = false;
                    viewAndEditPatientInfoButton.BackgroundImage = Properties.Resources.contact_card_dark_32;

                    archivePatientButton.Enabled = true;
                    archivePatientButton.BackgroundImage = Properties.Resources.unarchive_folder_32;
                    archivePatientButton.Text = "Unarchive\nPatient";

                    changePatientIdButton.Enabled = false;
                    changePatientIdButton.BackgroundImage = Properties.Resources.rename_dark_32;

                    mergePatientsButton.Enabled = false;
                    mergePatientsButton.BackgroundImage = Properties.Resources.merge_files_dark_32;

                    deletePatientButton.Visible = true;
                    deletePatientButton.Enabled = true;
                    deletePatientButton.BackgroundImage = Properties.Resources.trash_32;
                }
            }
            else
            {
                TCPClientGlobals.INSTANCE.fileListReceivedTimeout++;
                // Same 31-tick limit as the patient list. On No, getListButton_Click runs while
                // still in file mode, so the panel goes back to the patient list.
                if (TCPClientGlobals.INSTANCE.fileListReceivedTimeout > 30)
                {
                    fileTimer.Enabled = false;

                    AlertTwoOptionDialog dialog = new AlertTwoOptionDialog("Error", "There was an error getting the file list. Try again?", "Historical get file list error", AlertManager.ERROR);
                    if (dialog.ShowDialog() == DialogResult.Yes)
                    {
                        GetFileList();
                    }
                    else
                    {
                        loadPanel.Visible = false;
                        getListButton.Enabled = true;
                        getListButton_Click(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Records the choice for the current mode and rebuilds its rows. It also fires when
        /// UpdateSortButtons changes SelectedIndex, which is how a mode switch re-sorts and redraws
        /// the table.
        /// </summary>
        private void sortBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            sortMode = sortBox.SelectedIndex;
            if (listViewMode == PATIENT_LIST_VIEW_MODE)
            {
                patientSort = sortMode;
                PopulatePatientListView();
            }
            else
            {
                fileSort = sortMode;
                PopulateFileListView();
            }
        }

        /// <summary>
        /// Replaces patientList with everything now waiting in the reply queue; entries from an
        /// earlier request are dropped before the drain, so the list holds only what was queued
        /// since.
        /// </summary>
        private void DequeuePatientListResponses()
        {
            patientList.Clear();

            PatientListResponse response;
            while (TCPClientGlobals.INSTANCE.patientListResponseQueue.TryDequeue(out response))
            {
                patientList.Add(response);
            }
        }

        /// <summary>
        /// Sorts with the element type's default comparison, then adds one PatientRow per entry;
        /// the total shows the row count, 0 for an empty list.
        /// </summary>
        private void PopulatePatientListView()
        {
            patientList.Sort();
            mainTableView.Controls.Clear();
            foreach (PatientListResponse pat in patientList)
            {
                PatientRow row = new PatientRow(pat);
                mainTableView.Controls.Add(row);
            }
            totalLabel.Text = mainTableView.Controls.Count.ToString();
        }

        /// <summary>
        /// Same drain as DequeuePatientListResponses, for the file reply queue.
        /// </summary>
        private void DequeueFileListResponses()
        {
            fileList.Clear();

            FileListResponse response;
            while (TCPClientGlobals.INSTANCE.fileListResponseQueue.TryDequeue(out response))
            {
                fileList.Add(response);
            }
        }

        /// <summary>
        /// FileRow counterpart of PopulatePatientListView; FileRowSelected later casts every table
        /// control to FileRow, so in file mode the rows must come only from here.
        /// </summary>
        private void PopulateFileListView()
        {
            fileList.Sort();
            mainTableView.Controls.Clear();
            foreach (FileListResponse file in fileList)
            {
                FileRow row = new FileRow(file);
                mainTableView.Controls.Add(row);
            }
            totalLabel.Text = mainTableView.Controls.Count.ToString();
        }

        /// <summary>
        /// Turns getListButton back into the filter button and restores the saved filter summary;
        /// UpdateSortButtons then reloads the patient sort options, which redraws the table from
        /// patientList.
        /// </summary>
        private void SetPatientMode()
        {
            listViewMode = PATIENT_LIST_VIEW_MODE;
            getListButton.BackgroundImage = Properties.Resources.refresh_list_32;
            getListButton.Text = "Filter List";
            mainToolTip.SetToolTip(getListButton, "Filter Patient List");
            filterTitleLabel.Text = "Current Filters:";
            filterLabel.Text = filterLabelText;
            UpdateSortButtons();
        }

        /// <summary>
        /// Needs currentPatientListResponse set, since the label reads its ID and names.
        /// getListButton becomes a back button, and UpdateSortButtons loads the file sort options,
        /// which redraws the table from whatever fileList still holds from the previous patient.
        /// </summary>
        private void SetFileMode()
        {
            listViewMode = FILE_LIST_VIEW_MODE;
            getListButton.BackgroundImage = Properties.Resources.back_arrow_32;
            getListButton.Text = "Back";
            mainToolTip.SetToolTip(getListButton, "Back to Patients List");
            filterTitleLabel.Text = "Current Patient:";
            filterLabel.Text = "ID: " + currentPatientListResponse.patientID + "\nName: " + currentPatientListResponse.firstName + " " + currentPatientListResponse.middleName + " " + currentPatientListResponse.lastName;
            UpdateSortButtons();
        }

        /// <summary>
        /// Opens the file view for the clicked patient. The order matters: SetFileMode redraws old
        /// file rows through the sort box, GetFileList sends the request and starts fileTimer, and
        /// only then is the table cleared so the old rows stay gone until fileTimer_Tick fills in
        /// the new list. A historical info request is also sent, and the view is written to the
        /// user log.
        /// </summary>
        private void PatientRowSelected()
        {
            if (listViewMode == PATIENT_LIST_VIEW_MODE && currentPatientListResponse != null)
            {
                currentTrigger = currentPatientListResponse.patientID;
                SetFileMode();
                GetFileList();
                mainTableView.Controls.Clear();
                TCPClientProcessPatient.CreateAndSendGetPatientHistoricalInfo(currentPatientListResponse.patientID, archived);

                Log.WriteUserLogEntry(Users.INSTANCE.currentUser.username, "Viewed patient " + currentPatientListResponse.patientID);
            }
        }

        /// <summary>
        /// Opens the viewer for the clicked file, skipping it when its name already matches
        /// currentTrigger. Every row's selected flag and colour are reset so only the row with the
        /// matching file name is highlighted.
        /// </summary>
        private void FileRowSelected()
        {
            if (listViewMode == FILE_LIST_VIEW_MODE && currentFileListResponse != null && !currentTrigger.Equals(currentFileListResponse.fileName))
            {
                fileClicked = false;
                currentTrigger = currentFileListResponse.fileName;

                // The cast to FileRow holds because in file mode PopulateFileListView is what adds
                // the table's controls.
                foreach (FileRow row in mainTableView.Controls)
                {
                    if (currentFileListResponse.fileName.Equals(row.file.fileName))
                    {
                        row.selected = true;
                        row.ChangeBackColorToSelected(new object(), new EventArgs());
                    }
                    else
                    {
                        row.selected = false;
                        row.ChangeBackColorToBlack(new object(), new EventArgs());
                    }
                }

                // The old viewer is removed before a new one is made, keeping at most one viewer
                // in mainPanel.
                ClearSubpanel();

                // fileType picks the viewer: 0, 1, 254 and 255 each build one, while 2 through 5
                // and any other value leave mainPanel without a viewer, because ClearSubpanel just
                // ran.
                switch (currentFileListResponse.fileType)
                {
                    case 0:
                        subPanel = new WvsmHistoricalDataPanel(currentFileListResponse.fileName, currentPatientListResponse, archived);
                        mainPanel.Controls.Add(subPanel);
                        break;
                    case 1:
                        subPanel = new WiCapHistoricalDataPanel(currentFileListResponse.fileName, currentPatientListResponse, archived);
                        mainPanel.Controls.Add(subPanel);
                        break;
                    case 3:
                        break;
                    case 4:
                        break;
                    case 5:
                        break;
                    case 255:
                        subPanel = new ImageViewerPanel(currentFileListResponse.fileName, currentPatientListResponse, archived);
                        mainPanel.Controls.Add(subPanel);
                        break;
                    case 254:
                        subPanel = new NoteViewerPanel(currentFileListResponse.fileName, currentPatientListResponse, archived);
                        mainPanel.Controls.Add(subPanel);
                        break;
                    case 2:
                        break;
                }

                // The log line names the readable file type and date; the user name falls back to
                // Unknown when there is no current user or its name is blank.
                string logMessage = "Viewed " + FileListResponse.ConvertFileType(currentFileListResponse.fileType) +  " file from " + currentFileListResponse.timestamp.ToShortDateString() + " for " + currentPatientListResponse.firstName + " " + currentPatientListResponse.middleName + " " + currentPatientListResponse.lastName;
                string username = Users.INSTANCE.currentUser != null && !string.IsNullOrWhiteSpace(Users.INSTANCE.currentUser.username) ? Users.INSTANCE.currentUser.username : "Unknown";
                Log.WriteUserLogEntry(username, logMessage);
            }
        }

        /// <summary>
        /// Sends a patient list request. With skipDialog true the default filter is sent as is;
        /// otherwise the user edits it in PatientFilterListDialog, and Cancel returns before any
        /// request, leaving patientList emptied while the rows already shown stay on screen.
        /// </summary>
        private void GetPatientList(bool skipDialog)
        {
            patientList.Clear();

            PatientListFilter filter = new PatientListFilter();
            if (!skipDialog)
            {
                PatientFilterListDialog filterDialog = new PatientFilterListDialog(filter);
                filterDialog.ShowDialog();

                if (filterDialog.DialogResult == DialogResult.Cancel)
                {
                    return;
                }

                filterDialog.Dispose();
            }

            // Builds the summary label from each filled filter field and keeps the trailing
            // separator: a filter with only patient ID and last name shows "Patient ID, Last Name,
            // ", and one with nothing set shows None.
            filterLabelText = "";
            int count = 0;

            if (!string.IsNullOrEmpty(filter.patientID))
            {
                filterLabelText += "Patient ID, ";
                count++;
            }
            if (!string.IsNullOrEmpty(filter.firstName))
            {
                filterLabelText += "First Name, ";
                count++;
            }
            if (!string.IsNullOrEmpty(filter.middleName))
            {
                filterLabelText += "Middle Name, ";
                count++;
            }
            if (!string.IsNullOrEmpty(filter.lastName))
            {
                filterLabelText += "Last Name, ";
                count++;
            }
            // A gender of U counts as no gender filter.
            if (filter.gender != 'U')
            {
                filterLabelText += "Gender, ";
                count++;
            }
            if (filter.archived == 1)
            {
                filterLabelText += "Archived, ";
                count++;
            }

            if (filterLabelText.Equals(""))
            {
                filterLabelText = "None";
            }
            filterLabel.Text = filterLabelText;

            // The panel's archived mode follows the last filter sent, so every later dialog and
            // viewer works on archived or active records to match.
            if (filter.archived == 1)
            {
                archived = true;
            }
            else
            {
                archived = false;
            }

            // The timer, flag and timeout are reset before the send, so a reply that arrives
            // quickly is not overwritten by the reset and is not checked against an old timeout
            // count.
            patientTimer.Enabled = true;
            loadPanel.Visible = true;

            TCPClientGlobals.INSTANCE.patientListReceived = false;
            TCPClientGlobals.INSTANCE.patientListReceivedTimeout = 0;

            TCPClientProcessPatient.CreateAndSendGetPatientListMessage(filter);
        }

        /// <summary>
        /// Needs currentPatientListResponse set. It resets the file reply flag and timeout before
        /// sending, in the same order as GetPatientList, and fileTimer collects the reply.
        /// </summary>
        private void GetFileList()
        {
            fileTimer.Enabled = true;
            loadPanel.Visible = true;

            TCPClientGlobals.INSTANCE.fileListReceived = false;
            TCPClientGlobals.INSTANCE.fileListReceivedTimeout = 0;

            TCPClientProcessPatient.CreateAndSendPatientGetFileListMessage(currentPatientListResponse.patientID);
        }

        /// <summary>
        /// In patient mode this opens the filter dialog and requests the list again; in file mode
        /// it acts as Back. Both paths dim the top buttons and then match the archive icon, its
        /// text and the delete button's visibility to archived.
        /// </summary>
        private void getListButton_Click(object sender, EventArgs e)
        {
            if (listViewMode == PATIENT_LIST_VIEW_MODE)
            {
                // No patient stays selected once a new list is requested.
                currentPatientListResponse = null;
                GetPatientList(false);
                DisableTopButtons();
                deletePatientButton.Visible = archived;
                if (!archived)
                {
                    archivePatientButton.BackgroundImage = Properties.Resources.archive_folder_dark_32;
                    archivePatientButton.Text = "Archive\nPatient";
                }
                else
                {
                    archivePatientButton.BackgroundImage = Properties.Resources.unarchive_folder_dark_32;
                    archivePatientButton.Text = "Unarchive\nPatient";
                }
            }
            else if (listViewMode == FILE_LIST_VIEW_MODE)
            {
                if (subPanel is ImageViewerPanel)
                {
                    ImageViewerPanel sub = (ImageViewerPanel)subPanel;
                    if (sub.mainPictureBox.Image != null) sub.mainPictureBox.Image.Dispose();
                    sub.mainPictureBox.Dispose();
                }
                SetPatientMode();
                DisableTopButtons();
                deletePatientButton.Visible = archived;
                if (!archived)
                {
                    archivePatientButton.BackgroundImage = Properties.Resources.archive_folder_dark_32;
                    archivePatientButton.Text = "Archive\nPatient";
                }
                else
                {
                    archivePatientButton.BackgroundImage = Properties.Resources.unarchive_folder_dark_32;
                    archivePatientButton.Text = "Unarchive\nPatient";
                }
                ClearSubpanel();
                currentFileListResponse = null;

                //If the user has changed the patient info when he went back to the patient list we need to re-get the list before populating it
                if (refreshList)
                {
                    refreshList = false;
                    patientList.Clear();
                    AlertManager.INSTANCE.AddAlert("Information Changed", "The patient information has changed and needs to be reloaded.", "Historical Data info changed", AlertManager.NORMAL);
                }
                // Redraws from the cached patient list without a new request, so the earlier
                // results come back at once.
                PopulatePatientListView();
            }
        }

        /// <summary>
        /// Each admin action first calls Users.INSTANCE.LogIn at admin level: on success it resets
        /// the auto-logout clock, on no permission it shows an alert, and any other code does
        /// nothing. After OK, the edited names are copied into the cached entry with the same
        /// patient ID, a log entry is written only if a name changed, and the open viewer is
        /// rebuilt from currentPatientListResponse.
        /// </summary>
        private void viewAndEditPatientInfoButton_Click(object sender, EventArgs e)
        {
            int code = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);
            if (code == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                PatientViewAndEditInfoDialog dialog = new PatientViewAndEditInfoDialog(currentPatientListResponse.patientID, archived);
                DialogResult result = dialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    foreach (PatientListResponse pat in patientList)
                    {
                        // Matching is by patient ID, and the break means only the first entry with
                        // that ID is updated.
                        if (pat.patientID.CompareTo(currentPatientListResponse.patientID) == 0)
                        {
                            if (!pat.firstName.Equals(dialog.setPatientInfo.firstName) || !pat.middleName.Equals(dialog.setPatientInfo.middleName) || !pat.lastName.Equals(dialog.setPatientInfo.lastName))
                            {
                                Log.WriteUserLogEntry(Users.INSTANCE.currentUser.username, "Changed patient information for patient " + pat.patientID);
                            }
                            pat.firstName = dialog.setPatientInfo.firstName;
                            pat.middleName = dialog.setPatientInfo.middleName;
                            pat.lastName = dialog.setPatientInfo.lastName;
                            break;
                        }
                    }
                    // The viewer is rebuilt with the same fileType mapping as FileRowSelected; if
                    // no file is open, mainPanel stays empty.
                    ClearSubpanel();

                    if (currentFileListResponse != null)
                    {
                        switch (currentFileListResponse.fileType)
                        {
                            case 0:
                                subPanel = new WvsmHistoricalDataPanel(currentFileListResponse.fileName, currentPatientListResponse, archived);
                                mainPanel.Controls.Add(subPanel);
                                break;
                            case 1:
                                subPanel = new WiCapHistoricalDataPanel(currentFileListResponse.fileName, currentPatientListResponse, archived);
                                mainPanel.Controls.Add(subPanel);
                                break;
                            case 3:
                                break;
                            case 4:
                                break;
                            case 5:
                                break;
                            case 255:
                                subPanel = new ImageViewerPanel(currentFileListResponse.fileName, currentPatientListResponse, archived);
                                mainPanel.Controls.Add(subPanel);
                                break;
                            case 254:
                                subPanel = new NoteViewerPanel(currentFileListResponse.fileName, currentPatientListResponse, archived);
                                mainPanel.Controls.Add(subPanel);
                                break;
                            case 2:
                                break;
                        }
                    }
                }
                dialog.Dispose();
            }
            else if (code == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        /// <summary>
        /// After OK the new ID is written into the cached entry and into
        /// currentPatientListResponse, the header label is redrawn, and the viewer is rebuilt so it
        /// is constructed with the changed ID.
        /// </summary>
        private void changePatientIdButton_Click(object sender, EventArgs e)
        {
            int code = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);
            if (code == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                PatientChangeIdDialog dialog = new PatientChangeIdDialog(currentPatientListResponse.patientID);
                DialogResult result = dialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    foreach (PatientListResponse pat in patientList)
                    {
                        if (pat.patientID.CompareTo(currentPatientListResponse.patientID) == 0)
                        {
                            // The change is logged only when the ID actually differs.
                            if (!pat.patientID.Equals(dialog.newPatientId))
                            {
                                Log.WriteUserLogEntry(Users.INSTANCE.currentUser.username, "Patient id changed from " + pat.patientID + " to " + dialog.newPatientId);
                            }
                            pat.patientID = dialog.newPatientId;
                            break;
                        }
                    }
                    // Set on its own because currentPatientListResponse is what the header,
                    // GetFileList and the viewers read.
                    currentPatientListResponse.patientID = dialog.newPatientId;

                    filterTitleLabel.Text = "Current Patient:";
                    filterLabel.Text = "ID: " + currentPatientListResponse.patientID + "\nName: " + currentPatientListResponse.firstName + " " + currentPatientListResponse.middleName + " " + currentPatientListResponse.lastName;

                    ClearSubpanel();

                    if (currentFileListResponse != null)
                    {
                        switch (currentFileListResponse.fileType)
                        {
                            case 0:
                                subPanel = new WvsmHistoricalDataPanel(currentFileListResponse.fileName, currentPatientListResponse, archived);
                                mainPanel.Controls.Add(subPanel);
                                break;
                            case 1:
                                subPanel = new WiCapHistoricalDataPanel(currentFileListResponse.fileName, currentPatientListResponse, archived);
                                mainPanel.Controls.Add(subPanel);
                                break;
                            case 3:
                                break;
                            case 4:
                                break;
                            case 5:
                                break;
                            case 255:
                                subPanel = new ImageViewerPanel(currentFileListResponse.fileName, currentPatientListResponse, archived);
                                mainPanel.Controls.Add(subPanel);
                                break;
                            case 254:
                                subPanel = new NoteViewerPanel(currentFileListResponse.fileName, currentPatientListResponse, archived);
                                mainPanel.Controls.Add(subPanel);
                                break;
                            case 2:
                                break;
                        }
                    }
                }
                dialog.Dispose();
            }
            else if (code == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        /// <summary>
        /// After a merge the shown data is out of date, so the panel returns to patient mode with
        /// an empty table and an alert asking for a reload instead of showing the old rows.
        /// </summary>
        private void mergePatientsButton_Click(object sender, EventArgs e)
        {
            int code = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);
            if (code == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                PatientMergeDialog dialog = new PatientMergeDialog(currentPatientListResponse.patientID, archived);
                dialog.ShowDialog();

                if (dialog.DialogResult == DialogResult.OK)
                {
                    SetPatientMode();
                    DisableTopButtons();
                    deletePatientButton.Visible = archived;
                    if (!archived)
                    {
                        archivePatientButton.BackgroundImage = Properties.Resources.archive_folder_dark_32;
                        archivePatientButton.Text = "Archive\nPatient";
                    }
                    else
                    {
                        archivePatientButton.BackgroundImage = Properties.Resources.unarchive_folder_dark_32;
                        archivePatientButton.Text = "Unarchive\nPatient";
                    }
                    ClearSubpanel();
                    currentFileListResponse = null;

                    AlertManager.INSTANCE.AddAlert("Information Changed", "The patient information has changed and needs to be reloaded.", "Historical Data info changed", AlertManager.NORMAL);
                    mainTableView.Controls.Clear();
                }
                dialog.Dispose();
            }
            else if (code == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        /// <summary>
        /// Same pattern as merge: after OK the panel returns to patient mode, clears the viewer and
        /// table, and alerts that a reload is needed; when viewing active patients the delete
        /// button is also dimmed.
        /// </summary>
        private void archivePatientButton_Click(object sender, EventArgs e)
        {
            int code = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);
            if (code == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                PatientArchiveDialog dialog = new PatientArchiveDialog(currentPatientListResponse.patientID, archived);
                dialog.ShowDialog();

                if (dialog.DialogResult == DialogResult.OK)
                {
                    SetPatientMode();
                    DisableTopButtons();
                    if (!archived)
                    {
                        deletePatientButton.Enabled = false;
                        deletePatientButton.BackgroundImage = Properties.Resources.trash_dark_32;
                    }
                    ClearSubpanel();
                    currentFileListResponse = null;

                    AlertManager.INSTANCE.AddAlert("Information Changed", "The patient information has changed and needs to be reloaded.", "Historical Data info changed", AlertManager.NORMAL);
                    mainTableView.Controls.Clear();
                }
                dialog.Dispose();
            }
            else if (code == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        /// <summary>
        /// Removes the current viewer, if any, first releasing an image viewer's bitmap and picture
        /// box. MainForm.removingPanel is set only around the removal, and
        /// HistoricalDataPanel_VisibleChanged checks it. subPanel is null afterwards, so a second
        /// call does nothing.
        /// </summary>
        private void ClearSubpanel()
        {
            if (subPanel != null)
            {
                if (subPanel is ImageViewerPanel)
                {
                    ImageViewerPanel sub = (ImageViewerPanel)subPanel;
                    if (sub.mainPictureBox.Image != null) sub.mainPictureBox.Image.Dispose();
                    sub.mainPictureBox.Dispose();
                }
                MainForm.removingPanel = true;
                if (mainPanel.Controls.Contains(subPanel))
                {
                    mainPanel.Controls.Remove(subPanel);
                }
                MainForm.removingPanel = false;
                subPanel = null;
            }
        }

        /// <summary>
        /// Deletion is allowed only when the patient's info timestamp is at least 7 whole years
        /// old. A placeholder info object stamped now is stored first, the info request is sent,
        /// and the UI thread sleeps in 250 ms steps, up to 20 steps or about 5 seconds, until
        /// TCPClientGlobals.INSTANCE.getPatientInfo refers to a different object. If nothing
        /// replaces it, the age is near zero and the delete is refused.
        /// </summary>
        private void deletePatientButton_Click(object sender, EventArgs e)
        {
            int code = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);
            if (code == Users.LOGIN_SUCCESS)
            {
                GlobalSettings.autoLogoutCounter = DateTime.Now;
                // Until this patient's info arrives, the info is of now, which allows no deletion
                GetPatientInfo info = new GetPatientInfo { timeStamp = DateTime.Now };
                TCPClientGlobals.INSTANCE.getPatientInfo = info;
                GetPatientInfo(currentPatientListResponse.patientID);
                // An exception during the wait ends the click with no alert.
                try
                {
                    for (int wait = 0; wait < 20 && TCPClientGlobals.INSTANCE.getPatientInfo == info; wait++)
                    {
                        System.Threading.Thread.Sleep(250);
                    }
                }
                catch { return; }

                var difference = DateTime.Now - TCPClientGlobals.INSTANCE.getPatientInfo.timeStamp;

                // Whole days are divided by 365 with integer division: 2555 days gives 7 and
                // passes, 2554 gives 6 and is refused; leap days are not counted separately.
                int yearDiff = difference.Days / 365;

                if (yearDiff >= 7)
                {
                    AlertTwoOptionDialog alert = new AlertTwoOptionDialog("Warning", "Are you sure you wish to delete the patient: " + currentPatientListResponse.lastName + " " + currentPatientListResponse.firstName, "Historical delete pat warning", AlertManager.WARNING);
                    if (alert.ShowDialog() == DialogResult.Yes)
                    {
                        // The archive status and patient ID in TCPClientGlobals are set before the
                        // delete message goes out.
                        TCPClientGlobals.INSTANCE.patientArchiveStatus = 2;
                        TCPClientGlobals.INSTANCE.patientId = currentPatientListResponse.patientID;
                        TCPClientProcessPatient.CreateAndSendDeletePatientMessage(currentPatientListResponse.patientID);

                        // The panel is reset, the success alert raised and the log written
                        // straight after sending, without waiting for a reply.
                        SetPatientMode();
                        DisableTopButtons();
                        deletePatientButton.Enabled = false;
                        deletePatientButton.BackgroundImage = Properties.Resources.trash_dark_32;
                        deletePatientButton.Visible = true;
                        ClearSubpanel();
                        currentFileListResponse = null;

                        AlertManager.INSTANCE.AddAlert("Success", "The patient was deleted successfully.", "Historical Data patient delete successful", AlertManager.NORMAL);
                        Log.WriteUserLogEntry(Users.INSTANCE.currentUser.username, "Deleted patient " + currentPatientListResponse.patientID);
                        mainTableView.Controls.Clear();
                    }
                }
                else
                {
                    AlertManager.INSTANCE.AddAlert("Error", "This patient cannot be deleted at this time.", "Historical Data patient delete error", AlertManager.ERROR);
                }
                
            }
            else if (code == Users.LOGIN_NO_PERMISSION)
            {
                UIHelper.CreateInvalidPremissionsAlert();
            }
        }

        private void mainListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
        }

        /// <summary>
        /// Clearing the items drops the selection, and setting the saved index for the new mode
        /// raises sortBox_SelectedIndexChanged when the index changes, which redraws the table in
        /// that mode.
        /// </summary>
        private void UpdateSortButtons()
        {
            sortBox.Items.Clear();
            if (listViewMode == PATIENT_LIST_VIEW_MODE)
            {
                sortBox.Items.Add("Patient ID (Ascending)");
                sortBox.Items.Add("Patient ID (Descending)");
                sortBox.Items.Add("First Name (A - Z)");
                sortBox.Items.Add("First Name (Z - A)");
                sortBox.Items.Add("Last Name (A - Z)");
                sortBox.Items.Add("Last Name (Z - A)");

                sortBox.SelectedIndex = patientSort;
            }
            else if (listViewMode == FILE_LIST_VIEW_MODE)
            {
                sortBox.Items.Add("Date (Newest First)");
                sortBox.Items.Add("Date (Oldest First)");
                sortBox.Items.Add("Type (A - Z)");
                sortBox.Items.Add("Type (Z - A)");

                sortBox.SelectedIndex = fileSort;
            }
        }

        /// <summary>
        /// Sends the info request used by deletePatientButton_Click; a send failure is only logged,
        /// so the caller's wait then runs out and the delete is refused.
        /// </summary>
        private void GetPatientInfo(string patientID)
        {
            try
            {
                TCPClientProcessPatient.CreateAndSendGetPatientInfoNoDeviceMessage(patientID, archived);
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendGetPatientInfoNoDeviceMessage fail");
            }
        }

        private void HistoricalDataPanel_ParentChanged(object sender, EventArgs e)
        {
            if (ParentForm == null)
            {
                //In theory panel is no longer visible so clear subpanel to make sure it unloads all objects
                ClearSubpanel();
            }
        }

        /// <summary>
        /// Polls the delete status for the open image or note viewer. Status 0 waits; 1 and 4 close
        /// the viewer, request the file list again and remove the local temp file; 2 and 3 only
        /// reset the status, the image branch also releasing the picture. After any status,
        /// including 0, both temp paths are cleared; with no image or note viewer open the method
        /// returns first and leaves them.
        /// </summary>
        private void deleteFileTimer_Tick(object sender, EventArgs e)
        {
            if (subPanel is ImageViewerPanel)
            {
                ImageViewerPanel sub = (ImageViewerPanel)subPanel;
                switch (TCPClientProcessImage.deleteImageStatus)
                {
                    case 0:
                        break;
                    case 1:
                        sub.mainPictureBox.Image.Dispose();
                        sub.mainPictureBox.Dispose();
                        ClearSubpanel();
                        GetFileList();
                        TCPClientProcessImage.deleteImageStatus = 0;
                        // An alert is raised only when the local temp file could not be removed.
                        if(!FileIO.SafeDelete(TCPClientProcessImage.tempFilePathToDelete))
                        {
                            AlertManager.INSTANCE.AddAlert("Error", "Image file successfully deleted, but local temp file failed to be deleted.", "Historical Data delete image temp file failure", AlertManager.ERROR);
                        }
                        break;
                    case 2:
                        sub.mainPictureBox.Image.Dispose();
                        sub.mainPictureBox.Dispose();
                        TCPClientProcessImage.deleteImageStatus = 0;
                        break;
                    case 3:
                        sub.mainPictureBox.Image.Dispose();
                        sub.mainPictureBox.Dispose();
                        TCPClientProcessImage.deleteImageStatus = 0;
                        break;
                    case 4:
                        sub.mainPictureBox.Image.Dispose();
                        sub.mainPictureBox.Dispose();
                        ClearSubpanel();
                        GetFileList();
                        TCPClientProcessImage.deleteImageStatus = 0;
                        if (FileIO.SafeDelete(TCPClientProcessImage.tempFilePathToDelete))
                        {
                            Log.WriteErrorLogEntry("Image file successfully deleted, but nfo file FAILED to be updated");
                        }
                        else
                        {
                            Log.WriteErrorLogEntry("Image file successfully deleted, but nfo file FAILED to be updated and temp file FAILED to be deleted");
                        }
                        break;
                }
            }
            else if (subPanel is NoteViewerPanel)
            {
                NoteViewerPanel sub = (NoteViewerPanel)subPanel;
                switch (TCPClientProcessNote.deleteNoteStatus)
                {
                    case 0:
                        break;
                    case 1:
                        ClearSubpanel();
                        GetFileList();
                        TCPClientProcessNote.deleteNoteStatus = 0;
                        if (!FileIO.SafeDelete(TCPClientProcessNote.tempFilePathToDelete))
                        {
                            AlertManager.INSTANCE.AddAlert("Error", "Note file successfully deleted, but local temp file FAILED to be deleted.", "Historical Data delete note temp file failure", AlertManager.ERROR);
                        }
                        break;
                    case 2:
                        TCPClientProcessNote.deleteNoteStatus = 0;
                        break;
                    case 3:
                        TCPClientProcessNote.deleteNoteStatus = 0;
                        break;
                    case 4:
                        ClearSubpanel();
                        GetFileList();
                        TCPClientProcessNote.deleteNoteStatus = 0;
                        if (FileIO.SafeDelete(TCPClientProcessNote.tempFilePathToDelete))
                        {
                            Log.WriteErrorLogEntry("Note file successfully deleted, but nfo file FAILED to be updated");
                        }
                        else
                        {
                            Log.WriteErrorLogEntry("Note file successfully deleted, but nfo file FAILED to be updated and temp file FAILED to be deleted");
                        }
                        break;
                }
            }
            else
            {
                return;
            }
            TCPClientProcessImage.tempFilePathToDelete = "";
            TCPClientProcessNote.tempFilePathToDelete = "";
        }

        /// <summary>
        /// Repeats the request for the current mode without the filter dialog. Patient mode sends a
        /// fresh default filter, so archived is set from that filter, not from the one last chosen;
        /// file mode requests the files and historical info for the open patient again and clears
        /// the rows until fileTimer refills them.
        /// </summary>
        private void refreshPatientButton_Click(object sender, EventArgs e)
        {
            if (listViewMode == PATIENT_LIST_VIEW_MODE)
            {
                GetPatientList(true);
            }
            else if (listViewMode == FILE_LIST_VIEW_MODE)
            {
                GetFileList();
                mainTableView.Controls.Clear();
                TCPClientProcessPatient.CreateAndSendGetPatientHistoricalInfo(currentPatientListResponse.patientID, archived);
            }
        }

        /// <summary>
        /// Dims the four patient action buttons, always with the archive icon; callers set the
        /// unarchive icon afterwards when archived is true, and they handle the delete button
        /// themselves.
        /// </summary>
        private void DisableTopButtons()
        {
            viewAndEditPatientInfoButton.Enabled = false;
            viewAndEditPatientInfoButton.BackgroundImage = Properties.Resources.contact_card_dark_32;
            changePatientIdButton.Enabled = false;
            changePatientIdButton.BackgroundImage = Properties.Resources.rename_dark_32;
            mergePatientsButton.Enabled = false;
            mergePatientsButton.BackgroundImage = Properties.Resources.merge_files_dark_32;
            archivePatientButton.Enabled = false;
            archivePatientButton.BackgroundImage = Properties.Resources.archive_folder_dark_32;
        }

        /// <summary>
        /// Turns the static click flags into actions on the UI thread; a flag that does not match
        /// the current mode stays set until the mode changes back.
        /// </summary>
        private void clickTimer_Tick(object sender, EventArgs e)
        {
            if (listViewMode == PATIENT_LIST_VIEW_MODE && patientClicked)
            {
                patientClicked = false;
                PatientRowSelected();
            }
            else if (listViewMode == FILE_LIST_VIEW_MODE && fileClicked)
            {
                fileClicked = false;
                FileRowSelected();
            }
        }
    }
}
