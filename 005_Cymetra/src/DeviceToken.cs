/*
 * An empty token type that holds no data and has only a default constructor.
 */
using Android.OS;

namespace Cymetra
{
	public class DeviceToken
	{
		public DeviceToken()
		{
		}
	}
}
