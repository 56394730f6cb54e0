using System;
using Android.Runtime;
using Com.Google.Analytics.Containertag.Common;
using Com.Google.Analytics.Tracking.Android;
using Com.Google.Tagmanager.Protobuf.Nano;

namespace AnalyticsExample
{
	/// <summary>
	/// Reads constants of the analytics and tag manager binding and calls its members; each call goes
	/// through JNI to the Java VM stand-in and its stand-in of the Java library.
	/// </summary>
	static class Program
	{
		static void Main ()
		{
			Java.Lang.Enum account = Key.Account;
			Console.WriteLine ("Key.Account: {0}, ordinal {1} of {2} keys", account.Name (), account.Ordinal (), Key.Values ().Length);
			Console.WriteLine ("Key.ValueOf (\"ACCOUNT\") is Key.Account: {0}", Key.ValueOf ("ACCOUNT") == Key.Account);
			Console.WriteLine ("FunctionType.Regex: {0} of {1} function types", ((Java.Lang.Enum) FunctionType.Regex).Name (), FunctionType.Values ().Length);
			Console.WriteLine ("WireFormatNano: tag 0x2A is field {0}; EmptyBytes holds {1} bytes",
					WireFormatNano.GetTagFieldNumber (0x2A), WireFormatNano.EmptyBytes.Count);

			GAServiceManager manager = GAServiceManager.Instance;
			manager.SetLocalDispatchPeriod (30);
			manager.SetForceLocalDispatch ();
			manager.DispatchLocalHits ();
			JavaInstance java = JavaVm.InstanceOf (manager);
			Console.WriteLine ("GAServiceManager: dispatch period {0} s, {1} local dispatch(es), same instance: {2}",
					java ["dispatchPeriod"], java ["localDispatches"], manager == GAServiceManager.Instance);
		}
	}
}
