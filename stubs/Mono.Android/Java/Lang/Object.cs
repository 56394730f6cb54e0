// Stands in for the Android platform: the base class of every Java-backed type (Java.Lang.Object).
using System;

namespace Java.Lang
{
	public class Object : IDisposable
	{
		public static implicit operator Object (string value)
		{
			return value == null ? null : new String (value);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}

	/// <summary>A Java string; what a C# string becomes when assigned to a Java.Lang.Object.</summary>
	public sealed class String : Object
	{
		private readonly string _value;

		public String (string value)
		{
			_value = value ?? "";
		}

		public override string ToString ()
		{
			return _value;
		}

		public override bool Equals (object obj)
		{
			return obj is String s && s._value == _value;
		}

		public override int GetHashCode ()
		{
			return _value.GetHashCode ();
		}
	}
}
