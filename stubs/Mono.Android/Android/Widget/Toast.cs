// Stands in for the Android platform: a short message that shows for a moment; the device reports each one shown.
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
	public enum ToastLength
	{
		Short = 0,
		Long = 1
	}

	public class Toast : Java.Lang.Object
	{
		private readonly string _text;

		private Toast (string text)
		{
			_text = text;
		}

		public static Toast MakeText (Context context, string text, ToastLength duration)
		{
			return new Toast (text);
		}

		public void Show ()
		{
			AppRuntime.AddToast (_text);
		}

		/// <summary>The message has already been shown to the device, so there is nothing left to take away.</summary>
		public void Cancel ()
		{
		}
	}
}
