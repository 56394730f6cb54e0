// Stands in for the Android platform: a context that hands its activity starts on to another.
namespace Android.Content
{
	public class ContextWrapper : Context
	{
		public ContextWrapper (Context baseContext)
		{
			BaseContext = baseContext;
		}

		public Context BaseContext { get; private set; }

		public override void StartActivity (Intent intent)
		{
			BaseContext.StartActivity (intent);
		}
	}
}
