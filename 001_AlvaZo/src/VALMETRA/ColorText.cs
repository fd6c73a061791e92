using System.Drawing;

namespace AlvaZo
{
    /// <summary>
    ///     A value as shown, and the colour it is shown in (Device.GetColorAndText).
    /// </summary>
    internal class ColorText
    {
        internal string text;
        internal Color color;
    }
}
