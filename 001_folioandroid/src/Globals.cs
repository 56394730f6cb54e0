using System.IO;
using Cymetra.And.Packaging;
using Cyvetix.Folio;

namespace folio_android
{
	/// <summary>
	/// App-wide values: the restaurant's locations and the folder that content paths are relative
	/// to.
	/// </summary>
	public static class Globals
	{
		public static readonly Locations Locations = new Locations ();

		/// <summary>
		/// The shell package's contents folder, where the parts of a multi-part package are merged.
		/// </summary>
		public static string ContentPath {
			get { return Path.Combine (Packager.DefaultPackageFolder, AppManager.Config.ShellPackageKey, "contents"); }
		}
	}

	public class Locations
	{
		/// <summary>
		/// The location the guest is at; a new one has no contact details.
		/// </summary>
		public Location Current { get; set; } = new Location ();
	}

	public class Location
	{
		public LocationInfo Info { get; } = new LocationInfo ();
	}

	public class LocationInfo
	{
		public Contact Contact { get; } = new Contact ();
	}

	public class Contact
	{
		public string Phone { get; set; }
	}
}
