namespace AlvaZo
{
    // Message type of the note messages, sent both ways (TCPClientProcessNote, TCPServerProcessNote)
    enum TCPMessageFlag
    {
        GENERIC_NOTE_MESSAGE_RESPONSE = 3
    }

    // File type of a note in a file list (.jpg files are 0xFF, device files their device type)
    enum TCPClientConnectionFileType
    {
        TEXT_FILE = 0xFE
    }
}
