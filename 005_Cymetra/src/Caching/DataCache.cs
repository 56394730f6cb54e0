/*
 * Base for one cached object that a subclass loads through FillCache. Update takes a one-permit
 * semaphore and clears the data when offline, timed out or not authenticated. It then refills when
 * the data is empty or a reload is forced. The permit stays taken during the fill and is released
 * when the fill's completion runs on the main thread. The callback gets true after a fill or when
 * offline, and false when the existing data was kept or the wait for the permit timed out.
 */
using System;
using System.Threading;

namespace Cymetra.Caching
{
	public abstract class DataCache<DataT> where DataT : class
	{
		protected DateTime _cachedTime;
		protected DataT _data = null;
		protected Semaphore _sem;
		protected bool _isUpdating;

		#region Constructor

		public DataCache()
			: this(false)
		{
		}

		public DataCache(bool requiresAuthentication)
            : this(requiresAuthentication, 60)
		{			
		}

		public DataCache(bool requiresAuthentication, int timeoutSeconds)
		{
			RequiresAuthentication = requiresAuthentication;
			CacheTimeout = timeoutSeconds;
			// With one permit, only one Update runs its body at a time, and the permit stays taken
			// across the asynchronous fill.
			_sem = new Semaphore(1, 1);
		}

		#endregion

		#region Properties

		public DataT Data {
			get {
				return _data;
			}
		}

		public bool HasData {
			get {
				return _data != null;
			}
		}

		#endregion

		#region Methods

		public void Clear()
		{
			_data = null;
		}

		protected abstract void FillCache (Action<DataT> callback);

		public bool IsConnected {
			get {
				return Network.Availability.HasInternet;
			}
		}

		#endregion

		#region Protected properties

		protected int CacheTimeout {
			get;
			set;
		}

		protected bool IsTimedOut {
			get {
				// With the default 60-second timeout, data cached 61 seconds ago counts as
				// expired. Before any fill, _cachedTime is DateTime.MinValue, so it counts as
				// expired too.
				return (DateTime.Now - this._cachedTime).TotalSeconds > CacheTimeout;
			}
		}

		protected bool RequiresAuthentication {
			get;
			set;
		}

		protected virtual bool IsAuthenticated {
			get {
				return false;
			}
		}

		#endregion

		#region Overloaded Update methods

		public void Update ()
		{
			// The parameterless overload forces a reload, unlike Update(callback), which passes
			// false.
			Update(true, null, null);
		}

		public void Update (bool forceReload)
		{
			Update(forceReload, null, null);
		}

		public void Update (Action<bool> callback)
		{
			Update(false, callback);
		}

		public void Update (bool forceReload, Action<bool> callback)
		{
			Update(forceReload, callback, null);
		}

		public virtual void Update (bool forceReload, Action<bool> callback, DataCacheOptions options)
		{
			if (!_sem.WaitOne(5000)) {
				if (callback != null) {
					callback(false);
				}
				return;
			}

			// A call that arrives while a fill is in progress returns without invoking its
			// callback.
			if (_isUpdating) {
				_sem.Release();
				return;
			}

			_isUpdating = true;

			if (options == null) {
                options = new DataCacheOptions();
			}

			if (!IsConnected || IsTimedOut || (RequiresAuthentication && !IsAuthenticated)) {
				Clear();
			}
			                
			if (!IsConnected) {
				this._isUpdating = false;
				_sem.Release();
				if (callback!= null) {
					callback(true);
				}
				return;
			}

			// Data cleared above, or forceReload, leads to a fill; otherwise the cached data stays
			// and the callback gets false.
			if ((!HasData) || forceReload) {
				if ((!options.SupressProgressIndicator) && options.ProgressIndicator != null) {
					options.ProgressIndicator.Show();
				}

				this.FillCache(data =>
				{
					this._data = data;
					this._cachedTime = DateTime.Now;

					Threading.InvokeOnMainThread(() =>
					{
						this._isUpdating = false;
						_sem.Release();
						if (callback!= null) {
							callback(true);
						}
						if ((!options.SupressProgressIndicator) && options.ProgressIndicator != null) {
							options.ProgressIndicator.Hide();
						}
					});
				});
			} else {
				this._isUpdating = false;
				this._sem.Release();
				if (callback!= null) {
					callback(false);
				}
			}
		}

		#endregion
	}
}
