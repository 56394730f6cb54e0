/*
 * Hands out UI objects from a platform implementation. Callers must assign Implementation before
 * any Create call, or NotImplementedException is thrown.
 */
using Interfaces = Cymetra.Interfaces;

namespace Cymetra.UI
{
	public static class Factory
	{
		public static Interfaces.IUIFactory Implementation { get; set; }
		
		public static Interfaces.IPopupMenu CreatePopupMenu ()
		{
			EnsureImpl ();
			return Implementation.NewPopupMenu ();
		}
		
		private static void EnsureImpl ()
		{
			if (Implementation == null)
				throw new System.NotImplementedException ();
		}
	}
}
