// Stands in for the Android platform: [Register] (the Java name, signature and connector a binding member stands for) and IJavaObject.
using System;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		/// <summary>The connector is "Handler" or "Handler:Type, Assembly": the method that gives the delegate Java calls.</summary>
		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; private set; }

		public string Signature { get; private set; }

		public string Connector { get; private set; }

		/// <summary>Set on a binding of an existing Java class (no Java class is made for it).</summary>
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}
}
