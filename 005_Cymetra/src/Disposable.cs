using System;

namespace Cymetra
{
	/// <summary>
	/// Base for classes that release resources: Dispose runs Dispose(true) once and suppresses
	/// finalization; subclasses override Dispose(bool).
	/// </summary>
	public abstract class Disposable : IDisposable
	{
		private bool _disposed;

		public void Dispose ()
		{
			if (!_disposed) {
				_disposed = true;
				Dispose (true);
				GC.SuppressFinalize (this);
			}
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}
}
