/*
 * Panel that skips background painting unless redrawBackground is set, which allows exactly one
 * background paint before the flag clears itself.
 */
using System.Windows.Forms;

namespace AlvaZo
{
    internal class CustomPanel : Panel
    {
        internal bool redrawBackground = false;

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (redrawBackground)
            {
                redrawBackground = false;
                base.OnPaintBackground(e);
            }
        }
    }
}
