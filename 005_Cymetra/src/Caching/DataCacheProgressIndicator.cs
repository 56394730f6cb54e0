/*
 * Progress display that DataCache.Update shows before a fill and hides afterwards.
 */
namespace Cymetra.Caching
{
	public abstract class DataCacheProgressIndicator
	{
		#region Methods

		public abstract void Show ();
		public abstract void Hide ();

		#endregion
	}
}
