/*
 * Declares an image-update callback interface keyed by TKey, and thumbnail layout styles.
 */
namespace Cymetra.Caching
{
	public interface IImageUpdated<TKey>
	{
		void ImageUpdated(TKey id);
	}

	public enum ThumbnailStyle
	{
		FixedHeight,
		VariableHeight,
		Fill
	}
}
