using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace AlvaZo.Tests
{
    // File Settings' Create Backup zips the Manager's folders into the backup folder, and Restore puts their
    // files back in place; saving the backup folder keeps the backups in it.
    public class FileBackupTests
    {
        [Fact]
        public void ABackupIsRestoredWithTheManagersFilesBackInPlace()
        {
            string managerFolder = Program.COMMON_SERVER_APP_FOLDER, backupFolder = Program.COMMON_BACKUP_FOLDER;
            try
            {
                Program.COMMON_SERVER_APP_FOLDER = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
                Program.COMMON_BACKUP_FOLDER = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
                Program.CreateServerDirectories();
                Program.CreateBackupDirectory();
                ServerFileIOSettings serverFileIOSettings = ServerFileIOSettings.INSTANCE;
                string dataFile = Program.COMMON_SERVER_DATA_PATH + "1946_00AB.dat", archivedFile = Program.COMMON_SERVER_ARCHIVED_PATH + "P-1.pat";
                File.WriteAllText(dataFile, "vitals");
                File.WriteAllText(archivedFile, "archived patient");

                FileIO.INSTANCE.CreateBackupInBackground(false);
                string backup = null;
                Assert.True(ManagerProtocolTests.WaitFor(() => Directory.GetDirectories(Program.COMMON_BACKUP_FOLDER).Length == 0 &&
                    (backup = Directory.GetFiles(Program.COMMON_BACKUP_FOLDER).SingleOrDefault()) != null));
                Assert.StartsWith("VALMETRA_Manager_Backup_", Path.GetFileName(backup));
                File.WriteAllText(dataFile, "changed");
                File.Delete(archivedFile);

                FileIO.INSTANCE.RestoreFromBackupInBackground(backup);
                Assert.True(ManagerProtocolTests.WaitFor(() => File.Exists(archivedFile) && !Directory.Exists(Program.COMMON_BACKUP_FOLDER + "InProgress")));
                Assert.Equal("vitals", File.ReadAllText(dataFile));
                Assert.Equal("archived patient", File.ReadAllText(archivedFile));
                Assert.Equal(new[] { "archived", "bin", "data", "plugins" }, Directory.GetDirectories(Program.COMMON_SERVER_APP_FOLDER).Select(Path.GetFileName).OrderBy(n => n));
            }
            finally
            {
                Program.COMMON_SERVER_APP_FOLDER = managerFolder;
                Program.COMMON_BACKUP_FOLDER = backupFolder;
            }
        }

        [Fact]
        public void RestoringFromAFileThatIsNotABackupLeavesTheManagersFilesInPlace()
        {
            string managerFolder = Program.COMMON_SERVER_APP_FOLDER, backupFolder = Program.COMMON_BACKUP_FOLDER;
            try
            {
                Program.COMMON_SERVER_APP_FOLDER = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
                Program.COMMON_BACKUP_FOLDER = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
                Program.CreateServerDirectories();
                Program.CreateBackupDirectory();
                string dataFile = Program.COMMON_SERVER_DATA_PATH + "1946_00AB.dat", notABackup = Program.COMMON_BACKUP_FOLDER + "photos.zip";
                File.WriteAllText(dataFile, "vitals");
                File.WriteAllText(notABackup, "not a backup");

                List<AlertManager.Alert> earlier = AlertManager.INSTANCE.alertList.ToList();
                FileIO.INSTANCE.RestoreFromBackupInBackground(notABackup);
                AlertManager.Alert restoration = null;
                Assert.True(ManagerProtocolTests.WaitFor(() => (restoration = AlertManager.INSTANCE.alertList.ToList()
                    .FirstOrDefault(a => !earlier.Contains(a) && a.tag.StartsWith("File Path Settings restoration"))) != null));
                Assert.Equal("File Path Settings restoration failed", restoration.tag);
                Assert.True(File.Exists(dataFile), "the Manager's data file is gone");
                Assert.Equal("vitals", File.ReadAllText(dataFile));
                Assert.False(Directory.Exists(Program.COMMON_BACKUP_FOLDER + "InProgress"));
            }
            finally
            {
                Program.COMMON_SERVER_APP_FOLDER = managerFolder;
                Program.COMMON_BACKUP_FOLDER = backupFolder;
            }
        }

        [Fact]
        public void SavingTheBackupFolderUnchangedKeepsTheBackupsInIt()
        {
            string backupFolder = Program.COMMON_BACKUP_FOLDER, savedPath = Properties.Settings.Default.BackupsFilePath;
            ServerFileIOSettings serverFileIOSettings = ServerFileIOSettings.INSTANCE;
            string savedSetting = ServerFileIOSettings.settings.backupFilePath;
            try
            {
                Program.COMMON_BACKUP_FOLDER = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
                Program.CreateBackupDirectory();
                string backup = Program.COMMON_BACKUP_FOLDER + "VALMETRA_Manager_Backup_2026_12_17.zip";
                File.WriteAllText(backup, "backup");

                Assert.True(FileIO.INSTANCE.HandleDataPath(2, Program.COMMON_BACKUP_FOLDER));
                Assert.Equal("backup", File.ReadAllText(backup));
            }
            finally
            {
                Program.COMMON_BACKUP_FOLDER = backupFolder;
                ServerFileIOSettings.settings.backupFilePath = savedSetting;
                serverFileIOSettings.WriteSettings();
                Properties.Settings.Default.BackupsFilePath = savedPath;
                Properties.Settings.Default.Save();
            }
        }
    }
}
