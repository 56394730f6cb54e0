// Stands in for the Android platform: dialog interfaces and click arguments.
using System;

namespace Android.Content
{
	public interface IDialogInterface
	{
	}

	public interface IDialogInterfaceOnCancelListener
	{
		void OnCancel (IDialogInterface dialog);
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		/// <summary>The button (-1 positive, -2 negative, -3 neutral) or the item index.</summary>
		public int Which { get; private set; }
	}
}
