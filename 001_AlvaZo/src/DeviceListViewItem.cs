/*
 * Carries one row change for a device list view. command says whether to add, remove or update the
 * row, and the fields supply up to five texts and colors, an image, a guid, pat values and status
 * flags.
 */
using System.Drawing;

namespace AlvaZo {
    class DeviceListViewItem {
        /// <summary>
        /// The values used for command.
        /// </summary>
        internal const byte ADD = 0;
        internal const byte REMOVE = 1;
        internal const byte UPDATE = 2;

        internal byte type;
        internal byte command;

        internal Image image;
        internal int imageIndex;

        internal string guid;
        internal string patId;
        internal string patFirst;
        internal string patLast;

        internal string text1;
        internal string text2;
        internal string text3;
        internal string text4;
        internal string text5;

        internal Color color1;
        internal Color color2;
        internal Color color3;
        internal Color color4;
        internal Color color5;

        internal bool switchToHR = false;
        internal bool uploading = false;
        internal bool isLocal = false;
        internal bool isLpm = false;
    }
}
