using System;
using System.Reflection;
using System.Windows.Forms;

namespace AlvaZo {
	//Denotes extension methods
	internal static class DoubleBuffer {

		//App instantiated with Double buffered = true, must be removed at anytime custom drawn components are being animated at this form
		internal static void DoubleBuffered(this Control control, bool enable) {

			// DoubleBuffered is protected on Control, so it is reached by reflection with
			// NonPublic rather than set directly.
			var doubleBufferPropertyInfo = control.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
			doubleBufferPropertyInfo.SetValue(control, enable, null);
		}
	}
}
