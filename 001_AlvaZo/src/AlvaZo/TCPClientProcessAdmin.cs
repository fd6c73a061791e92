using PrideTia.Protobufs;

namespace AlvaZo
{
    // Admin messages (DeviceMessages of the Admin resource) to and from the Manager: the user's role.
    static class TCPClientProcessAdmin
    {
        private const int DEVICE_MESSAGE = 11;

        static internal void CreateAndSendGetUserRoleMessage()
        {
            try
            {
                Header header = ProtobufHelper.CreateHeader(Header.Types.Type.ReadRequest, false, (int)VALMETRAResources.Admin, (int)VALMETRAAdminSubResources.AdminGetRole);
                VALMETRAUserItem userItem = new VALMETRAUserItem { Password = TCPClientSettings.settings.tcpAuthenticationPassword };

                TCPClientProcessing.CreateAndSendMessage(DEVICE_MESSAGE, new DeviceMessage(header, userItem).ToByteArray());
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendGetUserRoleMessage fail");
            }
        }

        static internal void ProcessAdminMessage(DeviceMessage message)
        {
            try
            {
                if (message.Header.SubResource == (int)VALMETRAAdminSubResources.AdminGetRole)
                {
                    // The Manager finds the user (status 1) only for an admin
                    VALMETRAUserItem userItem = VALMETRAUserItem.Parser.ParseFrom(message.Body);
                    TCPClient.INSTANCE.multiOrgRole = (message.Header.Status == 1) ? userItem.Role : VALMETRAUserItem.Types.Role.User;
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessAdminMessage fail");
            }
        }
    }
}
