// Stands in for the Android platform: java.io.IOException.
namespace Java.IO
{
	public class IOException : System.Exception
	{
		public IOException (string message) : base (message)
		{
		}
	}
}
