// Stand-in for the Pocket PC's soft keyboard, Microsoft.WindowsCE.Forms.InputPanel, which only
// the device has: it shows nothing, and raises EnabledChanged when Enabled changes.
using System;
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel : Component
	{
		private bool enabled;

		public event EventHandler EnabledChanged;

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (enabled == value)
					return;
				enabled = value;
				if (EnabledChanged != null)
					EnabledChanged(this, EventArgs.Empty);
			}
		}
	}
}
