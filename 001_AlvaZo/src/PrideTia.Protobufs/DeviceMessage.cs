// DeviceMessage: a protobuf Header and the body it describes, sent and stored as one byte array.
// Byte format: the Header written length-delimited (its size as a base-128 varint, then the Header bytes, as
// Header.WriteDelimitedTo writes it), followed by the body bytes up to the end of the array.
// DeviceIO.AssemblePayload(headerBytes, bodyBytes) and DeviceIO.SplitPayload build and split the same pair.
using System.IO;
using Google.Protobuf;

namespace PrideTia.Protobufs
{
    public class DeviceMessage
    {
        public Header Header { get; private set; }
        public byte[] Body { get; private set; }

        // A null body (Device.CreateMockMessageForRemoteResponse when no mock is needed) is sent empty.
        public DeviceMessage(Header header, IMessage body) : this(header, body == null ? new byte[0] : body.ToByteArray())
        {
        }

        public DeviceMessage(Header header, byte[] body)
        {
            Header = header;
            Body = body;
        }

        public byte[] ToByteArray()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Header.WriteDelimitedTo(stream);
                stream.Write(Body, 0, Body.Length);
                return stream.ToArray();
            }
        }

        // Reads a DeviceMessage from offset to the end of data; null when no Header can be read there.
        public static DeviceMessage FromByteArray(byte[] data, int offset)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream(data, offset, data.Length - offset))
                {
                    Header header = Header.Parser.ParseDelimitedFrom(stream);
                    byte[] body = new byte[stream.Length - stream.Position];
                    stream.Read(body, 0, body.Length);
                    return new DeviceMessage(header, body);
                }
            }
            catch (InvalidProtocolBufferException)
            {
                return null;
            }
        }
    }
}
