// Stands in for the Android platform: a dialog; showing it puts it on the device's screen.
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		private bool _cancelable = true;
		private IDialogInterfaceOnCancelListener _cancelListener;

		public Dialog (Context context)
		{
			Context = context;
		}

		public Context Context { get; private set; }

		public bool IsShowing {
			get { return AppRuntime.IsShowing (this); }
		}

		public virtual void Show ()
		{
			AppRuntime.AddDialog (this);
		}

		public virtual void Dismiss ()
		{
			AppRuntime.RemoveDialog (this);
		}

		/// <summary>Tells the cancel listener, then dismisses.</summary>
		public virtual void Cancel ()
		{
			if (_cancelListener != null)
				_cancelListener.OnCancel (this);
			Dismiss ();
		}

		public void SetCancelable (bool flag)
		{
			_cancelable = flag;
		}

		public void SetOnCancelListener (IDialogInterfaceOnCancelListener listener)
		{
			_cancelListener = listener;
		}

		/// <summary>The back key: cancels the dialog if it is cancelable.</summary>
		public virtual void OnBackPressed ()
		{
			if (_cancelable)
				Cancel ();
		}
	}
}
