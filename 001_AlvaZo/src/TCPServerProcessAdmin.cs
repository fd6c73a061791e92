/*
 * Handles admin requests from connected clients: adding or deleting a user, listing an
 * organization's users and looking up a user's role. ProcessAdminData picks a handler from the
 * header's sub-resource. Each handler acts only when the connection's role is Admin and the header
 * carries the expected request type, and it works on the connection's own organization through the
 * TCPServerOrganization singleton. A handler that reaches its send step replies with a device
 * message using the matching response type; an exception is logged instead of a reply.
 */
using System;
using PrideTia.Protobufs;
using Google.Protobuf;

namespace AlvaZo
{
    class TCPServerProcessAdmin
    {
        // Static functions

        internal static void ProcessAdminData(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            // Sub-resource values other than 0, 1 and 2 match no case and get no reply.
            switch (message.Header.SubResource)
            {
                case 0: // Manage users
                    ProcessManageUserMessage(tcpServerConnectionIn, message);
                    break;
                case 1: // Get users
                    ProcessGetUserListMessage(tcpServerConnectionIn, message);
                    break;
                case 2: // get role
                    ProcessGetRoleMessage(tcpServerConnectionIn, message);
                    break;
            }
        }

        
        private static void ProcessManageUserMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                // The parsed request object is sent back as the reply, so the reply echoes the
                // command and user with Success added. Success is cleared first in case the client
                // set it.
                var user_message = PrideTia.Protobufs.VALMETRAAdminManageUser.Parser.ParseFrom(message.Body);
                user_message.Success = false;
                // Non-admin connections and non-write requests still get a reply, with Success
                // false.
                if (tcpServerConnectionIn.role == TCPServerOrganization.Role.Admin)
                {
                    if (message.Header.Type == PrideTia.Protobufs.Header.Types.Type.WriteRequest)
                    {
                        switch(user_message.Command)
                        {
                            case VALMETRAAdminManageUser.Types.Command.AddUser:
                                // The protobuf role is cast by numeric value onto
                                // TCPServerOrganization.Role. Success follows AddUser, which is
                                // also false when the settings file could not be written.
                                if(TCPServerOrganization.INSTANCE.AddUser(tcpServerConnectionIn.organizationId, user_message.UserItem.Password, (TCPServerOrganization.Role)user_message.UserItem.Role))
                                {
                                    user_message.Success = true;
                                }
                                break;
                            case VALMETRAAdminManageUser.Types.Command.ChangePassword:
                                // not implemented
                                break;
                            case VALMETRAAdminManageUser.Types.Command.DeleteUser:
                                // Users are matched by password, so this removes the last stored
                                // user with that password.
                                if(TCPServerOrganization.INSTANCE.DeleteUser(tcpServerConnectionIn.organizationId, user_message.UserItem.Password))
                                {
                                    user_message.Success = true;
                                }
                                break;
                            case VALMETRAAdminManageUser.Types.Command.ChangePasswordOnNextLogon:
                                // not implemented
                                break;
                        }
                    }
                }

                // The reply is a WriteResponse whose last header argument, 0, matches this
                // handler's sub-resource; the other two handlers pass 1 and 2.
                PrideTia.Protobufs.Header header = ProtobufHelper.CreateHeader(PrideTia.Protobufs.Header.Types.Type.WriteResponse, false, 8, 0);
                DeviceMessage deviceMessage = new DeviceMessage(header, user_message);
                TCPServerProcessing.CreateAndSendResponseMessage((int)TCPServerProcessing.NetworkMessageType.DEVICE_MESSAGE, tcpServerConnectionIn, deviceMessage.ToByteArray());
            }
            catch
            {
                Log.WriteErrorLogEntry("error in: TCPServerProcessAdmin AdminManageUser");
            }
        }

        private static void ProcessGetUserListMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                // The request body is not read; only the header type and the connection's role and
                // organization matter.
                var user_message = new PrideTia.Protobufs.VALMETRAAdminGetUserList();
                user_message.Success = false;
                if (tcpServerConnectionIn.role == TCPServerOrganization.Role.Admin)
                {
                    if (message.Header.Type == PrideTia.Protobufs.Header.Types.Type.ReadRequest)
                    {
                        var list = TCPServerOrganization.INSTANCE.GetUsersForOrganization(tcpServerConnectionIn.organizationId);
                        // Null means the connection's organization id is not in the list, which
                        // leaves Success false. An organization with no users still succeeds, with
                        // an empty list.
                        if (list != null)
                        {
                            foreach (var ul in list)
                            {
                                var msg_ul = new PrideTia.Protobufs.VALMETRAUserItem();
                                msg_ul.Password = ul.authenticationPassword;
                                // The role is cast by numeric value, so the two enums must keep
                                // the same numbers.
                                msg_ul.Role = (PrideTia.Protobufs.VALMETRAUserItem.Types.Role)ul.role;

                                user_message.UserItem.Add(msg_ul);
                            }
                            user_message.Success = true;
                        }
                    }
                }

                PrideTia.Protobufs.Header header = ProtobufHelper.CreateHeader(PrideTia.Protobufs.Header.Types.Type.ReadResponse, false, 8, 1);
                DeviceMessage deviceMessage = new DeviceMessage(header, user_message);

                TCPServerProcessing.CreateAndSendResponseMessage((int)TCPServerProcessing.NetworkMessageType.DEVICE_MESSAGE, tcpServerConnectionIn, deviceMessage.ToByteArray());
            }
            catch
            {
                Log.WriteErrorLogEntry("error in: TCPServerProcessAdmin AdminGetUserList");
            }
        }

        private static void ProcessGetRoleMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                // The request's user item is reused as the reply, and its Role is overwritten when
                // a user with the same password is found.
                var adminItem = PrideTia.Protobufs.VALMETRAUserItem.Parser.ParseFrom(message.Body);

                bool found = false;
                if (tcpServerConnectionIn.role == TCPServerOrganization.Role.Admin)
                {
                    if (message.Header.Type == PrideTia.Protobufs.Header.Types.Type.ReadRequest)
                    {
                        var list = TCPServerOrganization.INSTANCE.GetUsersForOrganization(tcpServerConnectionIn.organizationId);
                        if (list != null)
                        {
                            // The scan does not stop at a match, so when several users share a
                            // password, the last one's role is returned.
                            foreach (var ul in list)
                            {
                                if (ul.authenticationPassword.Equals(adminItem.Password))
                                {
                                    adminItem.Role = (VALMETRAUserItem.Types.Role)ul.role;
                                    found = true;
                                }
                            }
                        }
                    }
                }

                PrideTia.Protobufs.Header header = ProtobufHelper.CreateHeader(PrideTia.Protobufs.Header.Types.Type.ReadResponse, false, 8, 2);
                // Status carries the result: 1 when a user was found, otherwise 0. Non-admin
                // connections and non-read requests also get 0, along with the item unchanged.
                header.Status = found ? 1 : 0;
                DeviceMessage deviceMessage = new DeviceMessage(header, adminItem);
                TCPServerProcessing.CreateAndSendResponseMessage((int)TCPServerProcessing.NetworkMessageType.DEVICE_MESSAGE, tcpServerConnectionIn, deviceMessage.ToByteArray());
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessGetRoleMessage error");
            }
        }

    }
}
