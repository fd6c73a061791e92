using PrideTia.Protobufs;

namespace AlvaZo
{
    static class ProtobufHelper
    {
        // Header for a Manager reply
        internal static Header CreateHeader(Header.Types.Type type, bool isCommon, int resource, int subResource)
        {
            Header header = new Header
            {
                Common = isCommon,
                Type = type,
                Resource = resource,
                SubResource = subResource,
                Time = Helper.GetUnixTime()
            };
            return header;
        }
    }
}
