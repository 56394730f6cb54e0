using Cymetra;
using Cymetra.SQLite;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Stores
{
	/// <summary>
	/// Domain-specific store source.
	/// </summary>
	/// <remarks>
	/// Manages creation of the local SQLite database and its tables.
	/// </remarks>
	public class FolioSource : StoreSource
	{
		#region Private instance fields

		/// <summary>
		/// Static, so tables are created once per process however many sources are built.
		/// </summary>
		static bool _initialized = false;
		#endregion

		#region Public instance constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Cyvetix.Folio.Stores.FolioSource"/> class.
		/// </summary>
		public FolioSource() : base("cyvetix.ios.folio", 2)
		{
		}
		#endregion

		#region Protected instance methods

		/// <summary>
		/// Occurs just before the store is opened.
		/// </summary>
		/// <remarks>
		/// <para>Overrides the base method in order to create the tables for the domain models.</para>
		/// </remarks>
		protected override void OnTableInit()
		{
			if (!_initialized)
			{
				CreateTable<Presentation>();
				CreateTable<PresentationItem>();
				CreateTable<Cyvetix.Folio.Models.Credential>();

				CreateTable<Cyvetix.Folio.Models.User>();
				CreateTable<Cyvetix.Folio.Models.Session>();

				_initialized = true;
			}
		}
		#endregion
	}
}
