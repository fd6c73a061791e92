using System;

namespace AlvaZo
{
    /// <summary>
    /// Description:
    ///     Paces the drawing of one waveform: from the time passed since the last draw it works out how many
    ///     points to draw now, so that pointsPerSecond points are drawn each second however often the timer
    ///     ticks (UIHelper.HandleWaveformHelperUpdates).
    ///
    /// Class Fields:
    ///     panelWidth - width of the draw buffer the waveform is drawn across.
    ///     pointsPerSecond - points the waveform holds per second.
    ///     pointsPerPanel - points shown across the panel.
    ///     xStep - distance on the panel between two points.
    ///     lastDrawTime, totalDrawTime - tick count of the last draw, ms passed in the current second.
    ///     timePercent - the part of the current second that has passed, in percent.
    ///     totalDrawn - points drawn in the current second.
    ///     pointsToDraw - points to draw at this tick.
    /// </summary>
    internal class WaveformHelper
    {
        internal uint panelWidth;
        internal float pointsPerSecond;
        internal float pointsPerPanel;
        internal int lastDrawTime = Environment.TickCount & Int32.MaxValue;
        internal int totalDrawTime = 0;
        internal double timePercent = 0;
        internal int totalDrawn = 0;
        internal int pointsToDraw = 0;

        internal float xStep
        {
            get { return panelWidth / pointsPerPanel; }
        }

        internal WaveformHelper(uint panelWidthIn, float pointsPerSecondIn, float pointsPerPanelIn)
        {
            panelWidth = panelWidthIn;
            pointsPerSecond = pointsPerSecondIn;
            pointsPerPanel = pointsPerPanelIn;
        }

        internal void UpdateWaveformTimePercent()
        {
            timePercent = UIHelper.UpdateWaveformTimes(ref lastDrawTime, ref totalDrawTime);
        }

        internal void UpdateWaveformPointsToDraw()
        {
            pointsToDraw = UIHelper.GetTotalPointsToDraw(timePercent, pointsPerSecond, ref totalDrawn, ref totalDrawTime);
        }
    }
}
