namespace AlvaZo
{
    // Message types of the Manager's patient replies: binary patient messages, which the Agent hands to
    // TCPClientProcessPatient, and protobuf DeviceMessages.
    static class DataMessageConstants
    {
        internal const byte PATIENT_MESSAGE = 2;
        internal const byte PROTOBUF_MESSAGE = 11;
    }
}
