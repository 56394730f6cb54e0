using System.Collections.Generic;
using System.Linq;
using Cymetra;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Stores
{
	/// <summary>
    /// A persistent store for the <see cref="Credential"/> model.
	/// </summary>
	public class Credentials : Store<Credential>
	{
		#region Public instance constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Cyvetix.Folio.Stores.Credentials"/> class.
		/// </summary>
		public Credentials() : base(new FolioSource())
		{
		}
		#endregion

		#region Public instance methods

		/// <summary>
		/// Gets credentials by identifier.
		/// </summary>
		/// <returns>The credential.</returns>
		/// <param name="id">The credential identifier.</param>
		public Credential GetById(int id)
		{
			// Loads every credential and filters in memory.
			return GetAll().Where(p => p.ID == id).FirstOrDefault();
		}

		public List<Credential> GetByUserId(int userId)
		{
			return GetAll().Where(c => c.UserID == userId).ToList();
		}

		public Credential GetByUserIdAndRealm(int userId, string realm)
		{
			return GetByUserId(userId).Where(c => c.Realm == realm).FirstOrDefault();
		}

		/// <summary>
		/// Keeps at most one credential per user and realm: the older one is deleted before the
		/// insert.
		/// </summary>
		public override long Add(Credential item)
		{
			// delete previous credentials for the realm
			var existing = GetByUserIdAndRealm(item.UserID, item.Realm);
			if (existing != null)
				Delete(existing);

			return base.Add(item);
		}

		/// <summary>
		/// Notifies objects subscribed to the <see cref="Changed"/> event when changes are made to the stored collection of credentials.
		/// </summary>
		protected override void OnStoreChanged()
		{
			base.OnStoreChanged();
		}
		#endregion
	}
}
