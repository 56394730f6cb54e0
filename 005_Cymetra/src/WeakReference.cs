using System;

namespace Cymetra
{
	/// <summary>
	/// A typed weak reference: Target is null once the object has been collected.
	/// </summary>
	public class WeakReference<T> where T : class
	{
		private readonly System.WeakReference _reference;

		public WeakReference (T target)
		{
			_reference = new System.WeakReference (target);
		}

		public T Target {
			get {
				return _reference.Target as T;
			}
		}
	}
}
