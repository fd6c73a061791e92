using System.IO;
using AlvaZo;
using Google.Protobuf;
using PrideTia.Protobufs;
using Xunit;

namespace AlvaZo.Tests
{
    // Devices, WiSync, Agent and Manager exchange protobuf messages, each a Header and a body
    // carried in a DeviceMessage.
    public class ProtobufTests
    {
        [Fact]
        public void ManagersLastFileChunkReachesTheAgentThroughADeviceMessage()
        {
            Program.CreateDirectories();
            string fileName = Path.GetRandomFileName() + ".dat";
            HistoricalVitalsRequest chunk = new HistoricalVitalsRequest
            {
                Filename = fileName,
                Data = ByteString.CopyFromUtf8("vitals"),
                BytesRead = 6,
                StatusResponse = (int)Header.Types.PatchResponses.Finished
            };
            Header header = ProtobufHelper.CreateHeader(Header.Types.Type.ReadResponse, false,
                (int)Header.Types.Resource.Vitals, (int)Header.Types.SubResource.HistoricalVitalsWauParams);
            byte[] message = new DeviceMessage(header, chunk).ToByteArray();
            byte[] packet = new byte[2 + message.Length];
            message.CopyTo(packet, 2);
            TCPClientGlobals.INSTANCE.fileContentsReceived = false;
            TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer = 0;

            TCPClientProcessVitals.ProcessVitalsProtoMessage(DeviceMessage.FromByteArray(packet, 2));

            Assert.True(TCPClientGlobals.INSTANCE.fileContentsReceived);
            Assert.Equal(0u, TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer); // the last chunk asks for no next one
            string saved = Program.COMMON_CLIENT_TEMP_PATH + fileName;
            Assert.Equal("vitals", File.ReadAllText(saved));
            File.Delete(saved);
        }

        [Fact]
        public void BytesWithoutAHeaderGiveNoDeviceMessage()
        {
            Assert.Null(DeviceMessage.FromByteArray(new byte[] { 0, 0, 9, 0x08 }, 2));
        }

        [Fact]
        public void DescriptorsLoadAndKeyListIsCommonMessageFour()
        {
            Assert.Equal(64, ValmetraReflection.Descriptor.MessageTypes.Count);
            Assert.Equal("ADMSUserItem", VALMETRAUserItem.Descriptor.Name);
            Assert.Same(CommonReflection.Descriptor.MessageTypes[4], KeyList.Descriptor);
            Assert.Equal("KeyList", KeyList.Descriptor.Name);
            Assert.Equal("WifiProfileList", WifiProfileList.Descriptor.Name);
        }

        // The Agent sends numbers (and Helper's Read/Write); the Manager compares them with Header's enums.
        [Fact]
        public void ManagerHeaderValuesMatchWhatTheAgentSends()
        {
            Assert.Equal(Header.Types.Type.ReadRequest, Header.Types.Type.Read);
            Assert.Equal(Header.Types.Type.WriteRequest, Header.Types.Type.Write);
            Assert.Equal((int)VALMETRAVitalsSubResources.HistoricalVitalsCombinedUpload, (int)Header.Types.SubResource.HistoricalVitals);
            Assert.Equal((int)VALMETRAVitalsSubResources.VitalsRequest, (int)Header.Types.SubResource.LiveVitals);
            Assert.Equal((int)VALMETRAVitalsSubResources.Snapshots, (int)Header.Types.SubResource.SnapshotsList);
            Assert.Equal((int)VALMETRAVitalsSubResources.HighResEcg, (int)Header.Types.SubResource.HighResECGWauList);
        }
    }
}
