using System.IO;
using System.Linq;
using System.Text;
using PrideTia.Framing;
using Xunit;

namespace AlvaZo.Tests
{
    // The PrideTia.Framing library builds and reads device frames and wraps their content.
    public class FramingTests
    {
        private static readonly byte[] KeyA = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
        private static readonly byte[] KeyB = Enumerable.Range(101, 16).Select(i => (byte)i).ToArray();

        [Fact]
        public void EachWrapperGivesBackTheDataItWrapped()
        {
            byte[] data = Encoding.ASCII.GetBytes("heart rate 72, SpO2 98");
            foreach (IWrapper wrapper in new IWrapper[] { new EmptyWrapper(), new Crc32Wrapper(), new Aes128CbcWrapper(KeyA), new Aes128CbcHmacWrapper(KeyA, KeyB) })
            {
                Assert.Equal(data, wrapper.Unwrap(wrapper.Wrap(data)));
            }
        }

        [Fact]
        public void UnwrapThrowsWrapperExceptionForAWrongKeyAFlippedByteOrNoData()
        {
            byte[] data = new byte[32];

            // A wrong AES key breaks the padding (IV fixed here so that the outcome is certain).
            byte[] iv = new byte[16];
            byte[] wrapped = iv.Concat(Security.EncryptAes128Cbc(data, iv, KeyA)).ToArray();
            Assert.Equal(data, new Aes128CbcWrapper(KeyA).Unwrap(wrapped));
            Assert.Throws<WrapperException>(() => new Aes128CbcWrapper(KeyB).Unwrap(wrapped));

            // Flipping the last byte of the block before the padding block spoils the padding.
            wrapped = new Aes128CbcWrapper(KeyA).Wrap(data);
            wrapped[wrapped.Length - 17] ^= 0xFF;
            Assert.Throws<WrapperException>(() => new Aes128CbcWrapper(KeyA).Unwrap(wrapped));

            wrapped = new Aes128CbcHmacWrapper(KeyA, KeyB).Wrap(data);
            Assert.Throws<WrapperException>(() => new Aes128CbcHmacWrapper(KeyA, KeyA).Unwrap(wrapped));
            wrapped[wrapped.Length - 1] ^= 0x01;
            Assert.Throws<WrapperException>(() => new Aes128CbcHmacWrapper(KeyA, KeyB).Unwrap(wrapped));

            wrapped = new Crc32Wrapper().Wrap(data);
            wrapped[3] ^= 0x01;
            Assert.Throws<WrapperException>(() => new Crc32Wrapper().Unwrap(wrapped));

            Assert.Throws<WrapperException>(() => new EmptyWrapper().Unwrap(null));
        }

        [Fact]
        public void FrameReaderReadsBackABuiltFrameOnceItIsComplete()
        {
            byte[] payload = Encoding.ASCII.GetBytes("set wifi profile");
            byte[] bytes = new FrameBuilder(payload, new Crc32Wrapper())
                .WithDeviceTypeValue((int)DeviceType.WiSync)
                .WithFrameDirection(FrameDirection.ToDevice)
                .WithPinEnabled(1)
                .WithHardwareId(new HardwareId(1, 2, 3, 0xDEADBEEF))
                .Build()
                .ToByteArray();

            MemoryStream stream = new MemoryStream();
            FrameReader reader = new FrameReader(stream);
            stream.Write(new byte[] { 0x00, 0xA5, 0x13 }, 0, 3);
            stream.Write(bytes, 0, 40);
            stream.Position = 0;
            Assert.Null(reader.ReadFrame());
            Assert.Equal(3, stream.Position);

            stream.Position = stream.Length;
            stream.Write(bytes, 40, bytes.Length - 40);
            stream.Position = 3;
            Frame frame = reader.ReadFrame();

            Assert.Equal(stream.Length, stream.Position);
            Assert.Equal((int)DeviceType.WiSync, frame.Header.DeviceTypeValue);
            Assert.Equal((int)WrapperType.Crc32, frame.Header.WrapperTypeValue);
            Assert.Equal(FrameDirection.ToDevice, frame.Header.FrameDirection);
            Assert.Equal(1, frame.Header.PinEnabled);
            Assert.Equal(new HardwareId(1, 2, 3, 0xDEADBEEF).ToByteArray(), frame.Header.HardwareId.ToByteArray());
            Assert.Equal(payload, new Crc32Wrapper().Unwrap(frame.Content));
        }

        [Fact]
        public void AnAesWrappedBlockOf1024BytesTravelsInA1088ByteFrame()
        {
            IWrapper wrapper = new Aes128CbcWrapper(KeyA);
            byte[] content = wrapper.Wrap(new byte[1024]);
            FrameHeader header = new FrameHeaderBuilder()
                .WithContentLength(content.Length)
                .WithWrapperTypeValue((int)wrapper.WrapperType)
                .WithDeviceTypeValue((int)DeviceType.WVSM)
                .WithHardwareId(new HardwareId(0x01020304))
                .WithFrameDirection(FrameDirection.ToDevice)
                .Build();

            byte[] bytes = new Frame(header, content).ToByteArray();

            Assert.Equal(1088, bytes.Length);
            Frame frame = Frame.FromByteArray(bytes, 0);
            Assert.Equal(0x01020304u, frame.Header.HardwareId.Hid0);
            Assert.Equal(new byte[1024], wrapper.Unwrap(frame.Content));
        }

        [Fact]
        public void AFrameWithAWrongCrcIsRefusedAndTheNextOneIsRead()
        {
            byte[] bad = new FrameBuilder(new byte[] { 1, 2, 3 }, new EmptyWrapper()).Build().ToByteArray();
            bad[30] ^= 0x01;
            byte[] good = new FrameBuilder(new byte[] { 4, 5, 6 }, new EmptyWrapper()).Build().ToByteArray();

            Assert.Null(Frame.FromByteArray(bad));
            MemoryStream stream = new MemoryStream(bad.Concat(good).ToArray()) { Position = 0 };
            Assert.Equal(new byte[] { 4, 5, 6 }, new FrameReader(stream).ReadFrame().Content);
        }

        [Fact]
        public void Crc32ValidatesWhatCallersWriteAfterCalculatingItWhateverTheRefValueHeld()
        {
            byte[] buffer = Encoding.ASCII.GetBytes("123456789....");
            uint crc = 0x12345678;  // CellularTcpServerProcessing reuses the data CRC for the header
            CRC32.CalculateCRC32(buffer, 0, 9, ref crc);
            Assert.Equal(0xCBF43926u, crc);  // the standard CRC-32 check value
            buffer[9] = (byte)(crc >> 24);
            buffer[10] = (byte)(crc >> 16);
            buffer[11] = (byte)(crc >> 8);
            buffer[12] = (byte)crc;

            Assert.True(CRC32.ValidateCRC32(buffer, 0, 13));
            buffer[4] ^= 0x01;
            Assert.False(CRC32.ValidateCRC32(buffer, 0, 13));
        }
    }
}
