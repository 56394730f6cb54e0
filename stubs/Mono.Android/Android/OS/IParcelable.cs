// Stands in for the Android platform: a value an intent can carry (a URI).
namespace Android.OS
{
	public interface IParcelable
	{
	}
}
