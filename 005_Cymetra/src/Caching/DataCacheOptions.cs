/*
 * Per-call settings for DataCache.Update; the defaults show no progress indicator.
 */
namespace Cymetra.Caching
{
	public class DataCacheOptions
	{
		public bool SupressProgressIndicator;
		public DataCacheProgressIndicator ProgressIndicator;

		public DataCacheOptions ()
		{
		}
	}
}
