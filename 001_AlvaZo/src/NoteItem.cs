using Google.Protobuf;
using System;
using System.Text;

namespace AlvaZo
{
    /// <summary>
    /// An individual note item.
    /// A note displays the date, title and body of a note.
    /// These are stacked together to display a list of notes.
    /// </summary>
    class NoteItem
    {
        internal string title;
        internal string body;
        internal System.DateTime date = new System.DateTime();
        internal string dateString;
        internal NoteItem()
        {
            this.title = "";
            this.body = "";
            
        }

        internal NoteItem(string dateIn,string titleIn, string bodyIn)
        {
            this.dateString = dateIn;
            this.title = titleIn;
            this.body = bodyIn;
        }

        /// <summary>
        /// Constructor which takes an array of bytes and turns them into a Note.
        /// First 6 bytes are the length of date, title and body.
        /// </summary>
        internal NoteItem(byte[] noteData)
        {
            try
            {
                int dateLength = noteData[0];
                dateLength = dateLength << 8;
                dateLength = dateLength | noteData[1];

                int titleLength = noteData[2];
                titleLength = titleLength << 8;
                titleLength = titleLength | noteData[3];

                int bodyLength = noteData[4];
                bodyLength = bodyLength << 8;
                bodyLength = bodyLength | noteData[5];

                byte[] dateBytes = new byte[dateLength];
                Array.Copy(noteData, 6, dateBytes, 0, dateLength);

                string dateStringTmp = UTF8Encoding.UTF8.GetString(dateBytes);
                dateString = dateStringTmp;

                byte[] titleBytes = new byte[titleLength];
                Array.Copy(noteData, 6 + dateLength, titleBytes, 0, titleLength);
                string titleStringTmp = UTF8Encoding.UTF8.GetString(titleBytes);
                title = titleStringTmp;

                byte[] bodyBytes = new byte[bodyLength];
                Array.Copy(noteData, 6 + titleLength + dateLength, bodyBytes, 0, bodyLength);
                string bodyStringTmp = UTF8Encoding.UTF8.GetString(bodyBytes);
                body = bodyStringTmp;
            }
            catch
            {
                this.dateString = "";
                this.title = "";
                this.body = "";
            }
        }

        /// <summary>
        /// Get the 8 characters before the file extension of the fileName,
        /// or a random string when there is no file.
        /// This is the note string
        /// </summary>
        internal static byte[] GetNoteId(FileListResponse fileListResponse)
        {
            int numberOfBytes = 8;
            string toRet = "";
            if (fileListResponse != null)
            {
                toRet = fileListResponse.fileName.Substring(fileListResponse.fileName.Length - numberOfBytes - 4, numberOfBytes);

            } else
            {
                toRet = Helper.RandomString(numberOfBytes);
            }
            return UTF8Encoding.UTF8.GetBytes(toRet);
        }

        /// <summary>
        /// Check if a 'NoteItem' contains a valid length title and body.
        /// </summary>
        internal static bool CheckValidNote(NoteItem noteToCheck)
        {
            bool wrongTitle = false;
            if (noteToCheck.title.Length > 0 && noteToCheck.title.Length <= 70)
            {
                wrongTitle = true;
            }
            else
            {
                AlertManager.INSTANCE.AddAlert("Error", "Invalid title length", "Note Invalid length", AlertManager.ERROR);
                wrongTitle = false;
            }

            if (noteToCheck.body.Length > 0 && noteToCheck.body.Length <= 750)
            {
                
            }
            else
            {
                AlertManager.INSTANCE.AddAlert("Error", "Invalid body length", "Note Invalid length", AlertManager.ERROR);
                wrongTitle = false;
            }
            return wrongTitle;
        }

        /// <summary>
        /// Check title of note, if the title is not 0 do nothing,
        /// else take first 20 characters of the note and use
        /// that as the new title.
        /// </summary>
        internal static void CheckTitle(NoteItem noteToUpdate)
        {
            if (noteToUpdate.title.Length == 0 && noteToUpdate.body.Length > 0)
            {
                string title = "";
                int lengthOfTitle = 20;
                if (noteToUpdate.body.Length < 20)
                {
                    title = noteToUpdate.body;
                }
                else
                {
                    title =  noteToUpdate.body.Substring(0, lengthOfTitle);
                    title += "...";
                }
                if (!String.IsNullOrWhiteSpace(title))
                {
                    noteToUpdate.title = title;
                }
                
            }
        }
    }
}
