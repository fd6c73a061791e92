using System.Drawing;

namespace AlvaZo
{
    /// <summary>
    /// A text to show with the color to show it in (a vital sign against its alarm limits, the device id).
    /// </summary>
    internal class ColorText
    {
        internal Color color;
        internal string text;
    }
}
