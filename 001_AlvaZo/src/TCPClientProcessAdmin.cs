using PrideTia.Protobufs;

namespace AlvaZo
{
    // Admin messages (DeviceMessages of the Admin resource) to and from the Manager: the user's role, and for an
    // admin the users of the organization (the Agent Console).
    static class TCPClientProcessAdmin
    {
        private const int DEVICE_MESSAGE = 11;

        // The Manager's last replies to the user list and manage user requests, null until they come
        static internal VALMETRAAdminGetUserList userListReply;
        static internal VALMETRAAdminManageUser manageUserReply;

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

        static internal void CreateAndSendGetUserListMessage()
        {
            try
            {
                Header header = ProtobufHelper.CreateHeader(Header.Types.Type.ReadRequest, false, (int)VALMETRAResources.Admin, (int)VALMETRAAdminSubResources.AdminGetUserList);

                TCPClientProcessing.CreateAndSendMessage(DEVICE_MESSAGE, new DeviceMessage(header, new VALMETRAAdminGetUserList()).ToByteArray());
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendGetUserListMessage fail");
            }
        }

        static internal void CreateAndSendManageUserMessage(VALMETRAAdminManageUser.Types.Command command, string password, VALMETRAUserItem.Types.Role role)
        {
            try
            {
                Header header = ProtobufHelper.CreateHeader(Header.Types.Type.WriteRequest, false, (int)VALMETRAResources.Admin, (int)VALMETRAAdminSubResources.AdminManageUser);
                VALMETRAAdminManageUser manageUser = new VALMETRAAdminManageUser
                {
                    Command = command,
                    UserItem = new VALMETRAUserItem { Password = password, Role = role }
                };

                TCPClientProcessing.CreateAndSendMessage(DEVICE_MESSAGE, new DeviceMessage(header, manageUser).ToByteArray());
            }
            catch
            {
                Log.WriteErrorLogEntry("CreateAndSendManageUserMessage fail");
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
                else if (message.Header.SubResource == (int)VALMETRAAdminSubResources.AdminGetUserList)
                {
                    userListReply = VALMETRAAdminGetUserList.Parser.ParseFrom(message.Body);
                }
                else if (message.Header.SubResource == (int)VALMETRAAdminSubResources.AdminManageUser)
                {
                    manageUserReply = VALMETRAAdminManageUser.Parser.ParseFrom(message.Body);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessAdminMessage fail");
            }
        }
    }
}
