namespace AlvaZo
{
    /// <summary>
    /// Description:
    ///     Where the drawing of one waveform panel stands (see UIHelper.WaveformHelper): the x step per point,
    ///     the running x position (floatX, and X in whole pixels), the last point drawn and the current y.
    /// </summary>
    internal class WaveformCoordinatesHelper
    {
        internal int X;
        internal float Y;
        internal float floatX;
        internal float xStep;
        internal float lastX;
        internal float lastY;
        internal bool firstDraw = true;
    }
}
