// Stands in for the Android platform: the binder interfaces (IInterface, IBinder) that bound service interfaces extend.
using Android.Runtime;

namespace Android.OS
{
	public interface IInterface : IJavaObject
	{
		IBinder AsBinder ();
	}

	public interface IBinder : IJavaObject
	{
	}
}
