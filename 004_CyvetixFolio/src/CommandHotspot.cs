/*
 * A hotspot definition that, like a command button, can inherit from another hotspot in
 * Reference.Hotspots through Base; FromReference copies the base chain first and then this
 * hotspot's own non-blank title, asset id and reference.
 */
namespace Cyvetix.Folio
{
	/*
	 * 
		<hotspot
			id="app2"
			title="App Store"
			assetId="app2"
			ref="folio.command.button.apps" />

				<hotspot
		id="manual2"
		title="Back to Manual"
		assetId="manual2"
		ref="folio.command.button.manual" />

				<hotspot
		id="product"
		title="Back to Products"
		assetId="product"
		ref="folio.command.button.products" />
	   */
	public class CommandHotspot
	{
		public static CommandHotspot FromReference(CommandHotspot hotspot)
		{
			var newButton = new CommandHotspot();
			CopyPropertiesFromBase(hotspot, ref newButton);
			return newButton;
		}

		/// <summary>
		/// Values closer to the source hotspot win because its base is applied before them; Ref and
		/// RefPath move together, and an unknown Base id is ignored.
		/// </summary>
		private static void CopyPropertiesFromBase(CommandHotspot sourceSpot, ref CommandHotspot destSpot)
		{
			// Apply base properties first
			if (!string.IsNullOrWhiteSpace(sourceSpot.Base))
			{
				CommandHotspot baseSpot = Reference.Hotspots.Find(sourceSpot.Base);
				if (baseSpot != null)
				{
					CopyPropertiesFromBase(baseSpot, ref destSpot);
				}
			}

			// Now set any properties specified in this button

			if (!string.IsNullOrWhiteSpace(sourceSpot.Title))
			{
				destSpot.Title = sourceSpot.Title;
			}

			if (!string.IsNullOrWhiteSpace(sourceSpot.AssetId))
			{
				destSpot.AssetId = sourceSpot.AssetId;
			}

			if (!string.IsNullOrWhiteSpace(sourceSpot.Ref))
			{
				destSpot.Ref = sourceSpot.Ref;
				destSpot.RefPath = sourceSpot.RefPath;
			}
		}

		public string Id { get; set; }
		public string Title { get; set; }
		public string AssetId { get; set; }
		public string Ref { get; set; }
		public string RefPath { get; set; }
		public string Base { get; set; }

		/// <summary>
		/// Every string starts empty, so the blank checks in CopyPropertiesFromBase treat unset
		/// values as not given.
		/// </summary>
		public CommandHotspot()
		{
			Id = "";
			Title = "";
			AssetId = "";
			Ref = "";
			RefPath = "";
			Base = "";
		}

		public override string ToString()
		{
			return
				string.Format(
					"[CommandHotpsot: Id={0}, Title={1}, AssetId={2}, Ref={3}, Base={4}]",
					Id,
					Title,
					AssetId,
					Ref,
					Base);
		}
	}
}
