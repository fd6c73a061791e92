using System.IO;
using AlvaZo;
using Xunit;

namespace AlvaZo.Tests
{
    // The Manager keeps one .nfo file per uploaded device file and locks it for the Agent connection
    // that uploads (NfoFileIO over FileIO's serialisation).
    public class NfoFileLockTests
    {
        [Fact]
        public void LockCreatesTheNfoFileForTheConnectionAndReleaseUnlocksIt()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".nfo");
            bool created = false;

            NfoFileIO.GetNfoFileLock(path, Device.DEVICE_TYPE_WICAP, 7, true, ref created);

            Assert.True(created);
            NfoFile stored = NfoFileIO.GetNfoFile(path);
            Assert.True(stored.locked);
            Assert.Equal(7u, stored.connectionID);
            Assert.Equal(Device.DEVICE_TYPE_WICAP, stored.deviceType);

            Assert.False(NfoFileIO.ReleaseNfoFileLock(path, 8));
            Assert.True(NfoFileIO.GetNfoFile(path).locked);
            Assert.True(NfoFileIO.ReleaseNfoFileLock(path, 7));
            Assert.False(NfoFileIO.GetNfoFile(path).locked);
            File.Delete(path);
        }
    }
}
