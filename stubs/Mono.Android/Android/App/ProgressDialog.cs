// Stands in for the Android platform: a dialog with a progress bar and a message; the device shows its progress.
using Android.Content;

namespace Android.App
{
	public class ProgressDialog : AlertDialog
	{
		public ProgressDialog (Context context) : base (context)
		{
			Indeterminate = true;
			Max = 100;
		}

		/// <summary>True (the default) while the bar shows no amount.</summary>
		public bool Indeterminate { get; set; }

		public int Max { get; set; }

		public int Progress { get; set; }
	}
}
