/*
 * Thumbnail front end over ImageCache, with one cache per requested size held in a static map
 * keyed by the folder name TNC-WxH. Each thumbnail is identified by its source path. GetThumbnail
 * builds a cache item and asks the matching cache, either asynchronously through Update or
 * synchronously through GetImage. The synchronous form has no load callback, so it returns only
 * memory or disk hits or the cache's default. Purge, the size queries and UncacheThumbnail act
 * only on caches already created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Cymetra.FileSystem;
using Cymetra.UI;

namespace Cymetra.Caching
{
	public static class ThumbnailCache
	{
		#region Private static and consts

		/// <summary>
		/// Created lazily on the first lookup; until then it is null, which the static queries
		/// treat as having no caches.
		/// </summary>
		private static Dictionary<string, ThumbnailCacheImpl> _cacheLookup;

		#endregion

		#region Private CacheItem class

		private class ThumbnailCacheItem
		{
			public string Path;
			public Func<string, Image> LoadCallback;
			public ThumbnailStyle Style;

			/// <summary>
			/// The path is the whole cache key, so requests for one path with different styles or
			/// load callbacks share one entry and one file.
			/// </summary>
			public override string ToString ()
			{
				return this.Path;
			}
		}

		#endregion

		#region Private CacheImpl class

		private class ThumbnailCacheImpl : ImageCache<ThumbnailCacheItem>
		{
			Size _size;
			bool _adjustForRetina;

			public ThumbnailCacheImpl(Size size, int capacity, bool adjustForRetina)
				: base(capacity, ThumbnailCache.CreateCacheFolderName(size))
			{
				this._size = size;
				this._adjustForRetina = adjustForRetina;
			}

			public static int CalcCacheSize (Size size)
			{
				int MB = 16;
				long estSize = Image.CalculateEstimateSizeInBytes(size);
				// Divides 16 MB by the estimated bytes per image, in whole images: an estimate of
				// 40,000 bytes gives 16,777,216 / 40,000 = 419.
				int capacity = (int)Math.Floor((double)(MB * 1024 * 1024 / estSize));
				// Device.IsRetina and IsLowMemory both return false here, so the computed count is
				// used unchanged.
				if (Device.IsRetina) {
					capacity *= 4;
				} else if (Device.IsLowMemory) {
					capacity /= 2;
				}
				return capacity;
			}

			protected override void LoadImage(ThumbnailCacheItem cacheItem, Action<Image> callback)
			{
				// Without a load callback the completion is never called, so Update's caller gets
				// no image.
				if (cacheItem.LoadCallback == null) {
					return;
				}

				callback(cacheItem.LoadCallback(cacheItem.Path));
			}
		}

		#endregion
	
		#region Static methods

		public static void Purge ()
		{
			if (_cacheLookup != null) {
				foreach (var cache in _cacheLookup.Values) {
					cache.DeleteCachedFiles ();
					cache.ReclaimMemory ();
				}
			}
            // Also deletes the whole shared cache folder recursively, including store folders that
            // are not in the lookup.
            if (Directory.Exists (ImageCache<ThumbnailCacheItem>.CacheFolder)) {
                Directory.Delete (ImageCache<ThumbnailCacheItem>.CacheFolder, true);
            }
		}

		public static long GetFileCacheSize ()
		{
			long size = 0;
			if (_cacheLookup != null) {
				foreach (var cache in _cacheLookup.Values) {
					size += cache.GetCachedFilesSize ();
				}
			}
			return size;
		}

		public static long GetMemoryCacheSize ()
		{
			long size = 0;
			if (_cacheLookup != null) {
				foreach (var cache in _cacheLookup.Values) {
					size += cache.GetCachedMemorySize ();
				}
			}
			return size;
		}

		public static void UncacheThumbnail (string path, Size size)
		{
			// The capacity and retina flag matter only if this call creates the cache for this
			// size.
			var cache = GetThumbnailCache (size, ThumbnailCacheImpl.CalcCacheSize (size), false);

			var item = new ThumbnailCacheItem();
			item.Path = path;
			cache.RemoveImage (item);
		}

		public static void GetThumbnail (string path, Size size, bool adjustForRetina, Action<Image> callback)
		{
			GetThumbnail (path, size, ThumbnailCacheImpl.CalcCacheSize (size), adjustForRetina, ThumbnailStyle.FixedHeight, callback);
		}

		public static void GetThumbnail (string path, Size size, bool adjustForRetina, ThumbnailStyle style, Action<Image> callback)
		{
			GetThumbnail (path, size, ThumbnailCacheImpl.CalcCacheSize (size), adjustForRetina, style, callback);
		}

		public static void GetThumbnail (string path, Size size, bool adjustForRetina, ThumbnailStyle style, Action<Image> callback, Func<string, Image> loadCallback)
		{
			GetThumbnail (path, size, ThumbnailCacheImpl.CalcCacheSize (size), adjustForRetina, style, callback, loadCallback);
		}

		public static void GetThumbnail (string path, Size size, int capacity, bool adjustForRetina, Action<Image> callback)
		{
			GetThumbnail (path, size, capacity, adjustForRetina, ThumbnailStyle.FixedHeight, callback);
		}

		public static void GetThumbnail (string path, Size size, int capacity, bool adjustForRetina, ThumbnailStyle style, Action<Image> callback)
		{
			GetThumbnail (path, size, capacity, adjustForRetina, style, callback, null);
		}

		public static void GetThumbnail (string path, Size size, int capacity, bool adjustForRetina, ThumbnailStyle style, Action<Image> callback, Func<string, Image> loadCallback)
		{
			var cache = GetThumbnailCache (size, capacity, adjustForRetina);

			var item = new ThumbnailCacheItem();
			item.Path = path;
			item.LoadCallback = loadCallback;
			item.Style = style;

			cache.Update (item, callback);
		}

		public static Image GetThumbnail (string path, Size size, int capacity, bool adjustForRetina)
		{
			var cache = GetThumbnailCache (size, capacity, adjustForRetina);
			var item = new ThumbnailCacheItem();
			item.Path = path;
			item.LoadCallback = null;
			item.Style = ThumbnailStyle.FixedHeight;

			// Returns null on a miss unless DefaultImage was set, since no load callback is
			// available.
			return cache.GetImage (item);
		}

		#endregion

		#region Private Helper method

		private static ThumbnailCacheImpl GetThumbnailCache (Size size, int capacity, bool adjustForRetina)
		{	
			var key = CreateCacheFolderName (size);

			if (_cacheLookup == null) {
				_cacheLookup = new Dictionary<string, ThumbnailCacheImpl>();
			}

			// Capacity and adjustForRetina come from the first request for a size; later requests
			// with other values get the existing cache.
			if (!_cacheLookup.ContainsKey(key)) {
				_cacheLookup[key] = new ThumbnailCacheImpl(size, capacity, adjustForRetina);
			}

			return _cacheLookup[key];
		}

		static string CreateCacheFolderName (Size size)
		{
			return string.Format ("TNC-{0}x{1}", size.Width, size.Height);
		}

		#endregion
	}
}
