/*
 * Two-level image cache for each store: an in-memory LRU map keyed by the id's string form, backed
 * by JPEG files in a per-store folder under Library/Caches/ImageCache. GetImage looks in memory,
 * then in the file, then calls LoadImageSync, and falls back to DefaultImage. Update does the same
 * lookup asynchronously and ends with the subclass's LoadImage. Any image found on disk or loaded
 * is stored in memory and is written to disk if no file exists yet. Every access to the LRU map
 * happens under a lock on that map.
 */
using Cymetra.FileSystem;
using Cymetra.UI;
using System;
using System.Collections.Generic;
using System.IO;
using Path = System.IO.Path;

namespace Cymetra.Caching
{
	public abstract class ImageCache<TKey>
	{
		#region Private static and consts

		/// <summary>
		/// Parent folder of the platform's personal folder, computed once per closed generic type.
		/// </summary>
		private static readonly string _baseDir;

		private string _picDir;
		private LRUCache<string, Image> _cache;

		#endregion

		#region Static constructor

		static ImageCache()
		{
			DirectoryInfo d = new DirectoryInfo (FileSystem.Path.GetSpecialFolder (FileSystem.SpecialFolder.Personal));
			ImageCache<TKey>._baseDir =  d.Parent.FullName;
		}

		#endregion

		#region Overridden methods

		protected abstract void LoadImage (TKey id, Action<Image> callback);

		#endregion

		#region Properties

		public delegate Image ProcessImageDelegate (Image img, TKey id);

		public static string CacheFolder {
			get {
				return Path.Combine (ImageCache<TKey>._baseDir, "Library/Caches/ImageCache/");
			}
		}

		public ProcessImageDelegate ProcessImage { get; private set; }
		public int Capacity { get; private set; }
		public Image DefaultImage { get; set; }
		public string StoreName { get; private set; }

		#endregion
	
		#region Methods

		public ImageCache (int capacity, string storeName)
			: this(capacity, storeName, null)
		{
		}

		public ImageCache (int capacity, string storeName, ProcessImageDelegate processImage)
		{
			Capacity = capacity;
			StoreName = storeName;
			ProcessImage = processImage;
			DefaultImage = null;
			_cache = new LRUCache<string, Image> (capacity);
			_picDir = Path.Combine(CacheFolder, storeName);

			// Creates the store folder at construction so later JPEG writes have a target.
			if (!Directory.Exists(_picDir)) {
				Directory.CreateDirectory(_picDir);
			}
		}

		public void DeleteCachedFiles ()
		{
			// Errors while listing or deleting are swallowed, so a missing folder or a locked file
			// just leaves files in place.
			string[] files = new string[0];
			try {
				files = Directory.GetFiles(_picDir);
			} catch {
			}
			foreach (var file in files) {
				try {
					System.IO.File.Delete(file);
				} catch {
				}
			}
		}

		public long GetCachedFilesSize ()
		{
			long sum = 0;
			string[] files = new string[0];
			try {
				files = Directory.GetFiles(_picDir);
			} catch {
			}

			foreach (var file in files) {
				FileInfo fi = new FileInfo (file);
				sum += fi.Length;
			}

			return sum;
		}

		public long GetCachedMemorySize ()
		{
			long sum = 0;

			lock (_cache) {
				foreach (var pair in _cache) {
					sum += pair.Value.EstimateSizeInBytes;
				}
			}

			return sum;
		}

		public void RemoveImage (TKey id)
		{
			string cacheKey = GetCacheKeyFromId (id);

            lock(_cache) {
				_cache.Remove (cacheKey);
			}

			string path = GetCachedImagePath (id);
			System.IO.File.Delete (path);
		}

		public Image GetImage (TKey id)
		{
			string cacheKey = GetCacheKeyFromId (id);
			Image img = null;

			Trace ("Getting: {0}", cacheKey.Right (30));

			lock (_cache) {
				if (_cache.ContainsKey (cacheKey)) {
					img = _cache [cacheKey];
					Trace ("Found in MEMORY cache: {0} (size={1}x{2})", cacheKey.Right (30), img.Size.Width, img.Size.Height);

					// A memory entry with an empty size counts as a miss, and the lookup falls
					// through to disk.
					if (img.Size != UI.Size.Empty) {
						return img;
					}
				}
			}

			Trace ("NOT found in MEMORY cache: {0}", cacheKey.Right (30));
			string path = GetCachedImagePath (id);
			if (System.IO.File.Exists(path)) {
				try {
					img = Image.FromFile (path);
				} catch {
				}
				if (img != null && img.Size != UI.Size.Empty) {
					AddToCache (id, img);
					Trace ("Found in FILE cache: {0} (size={1}x{2})", cacheKey.Right (30), img.Size.Width, img.Size.Height);
					return img;
				}
			}
			Trace ("NOT found in FILE cache: {0}", cacheKey.Right (30));
			// LoadImageSync returns DefaultImage unless overridden, so a non-null default also
			// gets cached and written under this id.
			img = LoadImageSync (id);
			if (img != null) {
				AddToCache (id, img);
				return img;
			} else {
				return DefaultImage;
			}
		}

		public void Update (TKey id, Action<Image> callback)
		{
			string cacheKey = GetCacheKeyFromId (id);
			Image img = null;

			// This first check runs on the caller's thread; the worker thread checks again under the
			// lock.
			lock (_cache) {
				if (_cache.ContainsKey(cacheKey)) {
					img = _cache[cacheKey];
				}
			}

			// Fast path: a usable memory hit calls back synchronously on the caller's thread.
			if (img != null && img.Size != UI.Size.Empty) {
				callback (img);
				return;
			}
		
			Threading.InvokeOnWorkerThread (() => {
				Image imgFromMemCache = null;

				string ck = GetCacheKeyFromId (id);
				lock (_cache) {

					if (_cache.ContainsKey(ck)) {
						imgFromMemCache = _cache[ck];
					}
				}

				if (imgFromMemCache != null && imgFromMemCache.Size != UI.Size.Empty) {
					callback(imgFromMemCache);
					return;
				}

				Trace ("NOT found in MEMORY cache: {0}", ck.Right (30));
				string path = GetCachedImagePath (id);
				if (System.IO.File.Exists (path)) {
					Image fileImg = null;
					try {
						fileImg = Image.FromFile (path);
					} catch {
					}
					if (fileImg != null && fileImg.Size != UI.Size.Empty) {
						AddToCache(id, fileImg);
						callback(fileImg);
						Trace ("Found in FILE cache: {0} (size={1}x{2})", ck.Right (30), fileImg.Size.Width, fileImg.Size.Height);
						return;
					}
				}

				Trace ("NOT found in file cache: {0}", ck.Right (30));
				// The callback runs only when LoadImage delivers a non-null image; otherwise the
				// caller is never called back.
				LoadImage (id, img2 => {
					if (img2 != null) {
						AddToCache (id, img2);
						callback(img2);
					}
				}
				);
			}, null);
		}

		protected virtual Image LoadImageSync (TKey id)
		{
			return DefaultImage;
		}

		public void ReclaimMemory ()
		{
			lock (_cache) {
				// Passes the current entry count to the LRU map's reclaim method.
				_cache.ReclaimLRU(_cache.Count);
			}
		}

		void AddToCache (TKey id, Image img)
		{
			string key = GetCacheKeyFromId (id);
			Trace ("Caching: {0} (size={1}x{2})", key.Right (30), img.Size.Width, img.Size.Height);

			lock (_cache) {
				// An existing memory entry for the key is kept rather than replaced.
				if (!_cache.ContainsKey(key)) {
					_cache.Add (key, img);
				}
			}

			string path = GetCachedImagePath (id);
			if (!System.IO.File.Exists(path)) {
				try {					
					// Saves as JPEG at quality 0.7; a write failure is only traced and leaves the
					// memory entry in place.
					img.SaveAsJpeg (path, 0.7f);
				} catch (Exception e) {
					Tracing.TraceException (e, "Couldn't write file to ImageCache");
				}
			}
		}

		string GetCacheKeyFromId (TKey id)
		{
			// All null ids share this placeholder key, so they share one memory entry.
			if (id == null) {
				Tracing.Trace ("GetCacheKeyFromId got null id in {0}", this.StoreName);
				return "--missing--";
			}

			string key = id.ToString ();

			// Keys longer than 255 characters keep only their last 254: a 300-character string
			// becomes characters 46 through 299.
			if (key.Length > 255) {
				key = key.Substring (key.Length - 254);
			}

			return key;
		}

		string GetCachedImagePath (TKey id)
		{
			if (id == null) {
				Tracing.Trace ("GetCacheKeyFromId got null id in {0}", this.StoreName);
				return Path.Combine (_picDir, "--missing--");
			} 

			string key = id.ToString ();

			if (key.Length > 255) {
				key = key.Substring (key.Length - 254);
			}

			// Uses the same truncation as the memory key, with slashes replaced by dashes so a
			// path-like id stays one file name in the store folder.
			return Path.Combine (_picDir, key.Replace ("/", "-"));
		}

		void Trace (string format, params object[] args)
		{
			Tracing.Trace (string.Format ("IMAGECACHE({0}): ", StoreName) + format, args);
		}

		#endregion
	}
}
