using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlvaZo
{
    static class Program
    {
        internal static readonly string VERSION_STRING = Properties.Settings.Default.VersionString;

        // The Agent, Manager and backup folders chosen in File Settings (FileIO.SetPath), else their defaults.
        internal static string COMMON_CLIENT_APP_FOLDER = FolderOrDefault(Properties.Settings.Default.DataFilePath, "VALMETRA Agent");
        internal static string COMMON_SERVER_APP_FOLDER = FolderOrDefault(Properties.Settings.Default.ServerDataFilePath, "VALMETRA Manager");
        internal static string COMMON_BACKUP_FOLDER = FolderOrDefault(Properties.Settings.Default.BackupsFilePath, "VALMETRA Manager Backups");

        internal static string COMMON_CLIENT_BIN_PATH { get { return SubFolder(COMMON_CLIENT_APP_FOLDER, FileIO.BIN); } }
        internal static string COMMON_CLIENT_DATA_PATH { get { return SubFolder(COMMON_CLIENT_APP_FOLDER, FileIO.DATA); } }
        internal static string COMMON_CLIENT_FW_PATH { get { return SubFolder(COMMON_CLIENT_APP_FOLDER, FileIO.FW); } }
        internal static string COMMON_CLIENT_TEMP_PATH { get { return SubFolder(COMMON_CLIENT_APP_FOLDER, FileIO.TEMP); } }
        internal static string COMMON_CLIENT_UPDATE_PATH { get { return SubFolder(COMMON_CLIENT_APP_FOLDER, "update"); } }

        internal static string COMMON_SERVER_ARCHIVED_PATH { get { return SubFolder(COMMON_SERVER_APP_FOLDER, FileIO.ARCHIVED); } }
        internal static string COMMON_SERVER_BIN_PATH { get { return SubFolder(COMMON_SERVER_APP_FOLDER, FileIO.BIN); } }
        internal static string COMMON_SERVER_DATA_PATH { get { return SubFolder(COMMON_SERVER_APP_FOLDER, FileIO.DATA); } }
        internal static string COMMON_SERVER_PLUGINS_PATH { get { return SubFolder(COMMON_SERVER_APP_FOLDER, FileIO.PLUGINS); } }

        // Set when the program closes: the reader and writer threads end their loops.
        internal static bool terminateThreads = false;
        internal static bool terminateServerThreads = false;

        internal static int totalConnections = 0;
        internal static int SortMode = 0;
        internal static readonly Random globalRandom = new Random();

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CreateDirectories();

            // The device readers start their threads when first used; DeviceIO hands the frames it receives to them.
            // WiCapSettings comes first: it writes the WiCap keys that WiCapIO reads from its file.
            object[] deviceReaders = { WiCapSettings.INSTANCE, WvsmIO.INSTANCE, WvsmFTDI.INSTANCE, WiCapIO.INSTANCE, WiSyncIO.INSTANCE };
            DeviceIO.Start();

            if (TCPClientSettings.settings.actAsServer)
            {
                StartServer();
            }

            Application.Run(new MainForm());
        }

        // A Manager serves its Agents, cellular modules and satellite messages and maintains its files; MainForm loads its plugins.
        internal static void StartServer()
        {
            CreateServerDirectories();

            ServerFileIOSettings serverFileIOSettings = ServerFileIOSettings.INSTANCE;
            CellularSettings cellularSettings = CellularSettings.INSTANCE;
            SatelliteSettings satelliteSettings = SatelliteSettings.INSTANCE;

            TCPServer.INSTANCE.StartThreads();
            FileIO.INSTANCE.StartServerThread();
            CellularTcpServer.INSTANCE.StartThreads();
            SatelliteHttpServer.INSTANCE.StartThreads();
        }

        internal static void CreateDirectories()
        {
            foreach (string path in new[] { COMMON_CLIENT_BIN_PATH, COMMON_CLIENT_DATA_PATH, COMMON_CLIENT_FW_PATH,
                COMMON_CLIENT_TEMP_PATH, COMMON_CLIENT_UPDATE_PATH, SubFolder(COMMON_CLIENT_APP_FOLDER, FileIO.LOG) })
            {
                Directory.CreateDirectory(path);
            }
        }

        internal static void CreateServerDirectories()
        {
            foreach (string path in new[] { COMMON_SERVER_ARCHIVED_PATH, COMMON_SERVER_BIN_PATH, COMMON_SERVER_DATA_PATH, COMMON_SERVER_PLUGINS_PATH })
            {
                Directory.CreateDirectory(path);
            }
        }

        internal static void CreateBackupDirectory()
        {
            Directory.CreateDirectory(COMMON_BACKUP_FOLDER);
        }

        // After a backup is restored into the Manager folder, its settings are read again from there.
        internal static void ReloadServerSettings()
        {
            ServerFileIOSettings.INSTANCE.ReadSettings();
        }

        // MainForm hands over its size on every tick; no control of the program takes its font size from it.
        internal static void DetermineFontSize(int width, int height)
        {
        }

        internal static void showSocketErrorMessage(string deviceName, string port)
        {
            AlertManager.INSTANCE.AddAlert("Error", "VALMETRA could not open port " + port + " to listen for " + deviceName +
                " devices. Another program may be using it.", deviceName + " port " + port, AlertManager.ERROR);
        }

        // Lets a borderless dialog be dragged by its title (UIHelper.DialogTitleMouseDown). user32 is Windows' own:
        // elsewhere (Mono) it has no such entry points, and the dialog stays where it is.
        internal static void ReleaseCapture()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                UserReleaseCapture();
            }
        }

        internal static void SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                UserSendMessage(hWnd, msg, wParam, lParam);
            }
        }

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool UserReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr UserSendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        private static string FolderOrDefault(string chosen, string name)
        {
            if (!string.IsNullOrEmpty(chosen))
            {
                return chosen;
            }

            // ProgramData on Windows; where no shared folder is writable (Linux, macOS), the user's own data folder.
            Environment.SpecialFolder root = Environment.OSVersion.Platform == PlatformID.Win32NT
                ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.LocalApplicationData;
            return Path.Combine(Environment.GetFolderPath(root), "PrideTia", name) + Path.DirectorySeparatorChar;
        }

        private static string SubFolder(string folder, string name)
        {
            return folder + name + Path.DirectorySeparatorChar;
        }
    }
}
