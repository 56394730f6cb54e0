using System;
using Cymetra.Assets;
using Cymetra.Assets.ContentHandlers;
using Cymetra.And;

namespace Cyvetix.Folio.Assets
{
	/// <summary>
	/// Handler for Folio URLs
	/// </summary>
	public class FolioUrlHandler : AssetContentHandler
	{
		private static FolioUrlHandler Current = new FolioUrlHandler ();

		/// <summary>
		/// Registers an asset content hook for Folio URLs
		/// </summary>
		public static void Register()
		{
			// Hook is matched case-insensitively, so "Folio-URL" also resolves to the shared
			// handler.
			AssetManager.RegisterHook(delegate(string type)
			{
				if(type.ToLower() == "folio-url")
					return Current;
				return null;
			});
		}

		/// <summary>
		/// Navigates to the URL referenced by the verb. The completed delegate is only called when navigation fails.
		/// </summary>
		/// <param name="provider">An object that provides pages for assets</param>
		/// <param name="asset">The asset whose page is to be handled</param>
		/// <param name="verb">The verb that was invoked by the caller.</param>
		/// <param name="completed">Called with an error result if navigation fails</param>
		public override void Run(IAssetPageProvider provider, Asset asset, AssetVerb verb, Action<AssetResult> completed)
		{
			// Success never calls completed, so a caller waiting on it only hears back on failure.
			// A malformed reference throws from the Uri constructor and is reported through the
			// same error path.
			try
			{
				AppManager.UI.Navigate(new Uri(verb.Reference));
			}
			catch(Exception exc)
			{
				completed(AssetResult.FromError("Navigating to " + verb.Reference + " failed: " +exc.Message));
			}
		}
	}
}
