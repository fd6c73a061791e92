/*
 * Holds a note's title and body, its date and time as separate bytes, and a total length.
 */
namespace AlvaZo
{
    internal class NoteEntry
    {
        internal string title;
        internal string body;
        internal byte month;
        internal byte day;
        internal byte year;
        internal byte hour;
        internal byte minute;
        internal byte second;
        internal int totalLength;
    }
}
