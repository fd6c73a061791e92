using System.Drawing;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Description:
    ///     Base of the device panels (live, multi-view and historical) that LiveDataPanel and
    ///     LiveMultiViewPanel show one at a time or side by side.
    ///
    /// Class Fields:
    ///     stopGraphThreads - when set, every panel's timers switch themselves off.
    ///     pauseGraphThreads - when set, every panel's waveform/graph timers skip their work.
    ///     guid - the guid of the device the panel shows.
    ///     state - the device's current color (red/yellow/green), updated by the panel's timer.
    /// Class Methods:
    ///     Pause() - called when the panel is taken off the screen: the panel is disabled, so its
    ///         timer, which only updates while the panel can take the focus, leaves it alone.
    ///     UnPause() - called before the panel is put back on the screen.
    /// </summary>
    internal class LiveDataPanelControl : UserControl
    {
        internal static bool stopGraphThreads = false;
        internal static bool pauseGraphThreads = false;

        internal string guid = "";
        internal Color state;

        internal void Pause()
        {
            Enabled = false;
        }

        internal void UnPause()
        {
            Enabled = true;
        }
    }
}
