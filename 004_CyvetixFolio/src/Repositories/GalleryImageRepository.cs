/*
 * Loads gallery images from a module's XML, prepares their image files, and presents all of a
 * module's images as one Issue of Image pages for the viewer. LoadItems creates a GalleryImage for
 * each "image" node whose full path resolves. AsPages turns the module's typed items into
 * zero-based pages that carry hotspot assets and a pin menu. ProcessItems reuses AsPages and
 * queues one image-processing job per page on a four-worker pool.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using Cymetra;
using Cymetra.Assets;
using Cymetra.Viewer;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Repositories
{
	public class GalleryImageRepository : ModuleItemRepository
	{
		#region Constructor

		public GalleryImageRepository()
		{
		}

		#endregion

		#region Helpers
		
		public static Issue AsPages(Module module)
		{
			Issue images				= new Issue();
			// The collection covers the whole module, so its id, title and path come from the
			// module rather than from any single image.
			images.Collection			= new Collection(module.Id);
			images.Collection.Title		= module.Title;
			images.Collection.Path		= module.Path;

			images.ModuleId				= module.Id;
			images.Id					= "UNKNOWN-ID";
			images.ModuleType 			= module.Type;
			images.PackageId 			= module.PackageId;
			images.Key 					= "UNKNOWN-KEY";

			PinItemContext pinItemContext	= new PinItemContext();
			pinItemContext.AddType(PinItemType.OneToSlides, "Current image");
			// "All images" for slides is only offered when there is more than one image; both
			// gallery options are always added.
			if(module.GetTypedItems<GalleryImage>().Count() > 1) pinItemContext.AddType(PinItemType.AllToSlides, "All images");
			pinItemContext.AddType(PinItemType.OneToGallery, "Current image");
			pinItemContext.AddType(PinItemType.AllToGallery, "All images");
			pinItemContext.Resolver	= new Action<PinItemType, List<PinItem>>((type, pinItems) => {
				// Both single-item options resolve to the module's current image, not to a page
				// index.
				if(type == PinItemType.OneToSlides || type == PinItemType.OneToGallery) {
					pinItems.Add(new PinItem(module.GetCurrentTypedItem<GalleryImage>()));
					return;
				}
				if(type == PinItemType.AllToSlides || type == PinItemType.AllToGallery) {
					for(int index=0; index < module.GetTypedItems<GalleryImage>().Count(); index++) {
						pinItems.Add(new PinItem(module.GetTypedItems<GalleryImage>()[index]));
					}
					return;
				}
			});
			images.PinItemContext	= pinItemContext;

			List<GalleryImage> items	= module.GetTypedItems<GalleryImage>();

			int i 				= 0;
			foreach(GalleryImage image in items) {
				// Pages are numbered from 0 in list order, so the third image gets id and
				// Definition "2".
				Page page			= new Page(i.ToString(), images.Collection);
				page.Type			= PageContentType.Image;
				page.Title 			= image.Description;
				page.Data			= image;
				page.Definition		= i.ToString();
				page.UseProgressiveLoading = true;
				page.SetSourceImagePathComponents(image.GetImagePath(ImagePathType.Full), image.GetImagePath(ImagePathType.Full), image.GetImagePath(ImagePathType.Progressive));
				images.Collection.Pages.Add(page);

				// Module-level hotspot assets are attached to every page, followed by the image's
				// own; a hotspot whose AssetId is not found in the shell's assets is skipped.
				foreach(var hotspot in module.Hotspots) {
					var asset = AppManager.Content.Shell.Assets.Find(hotspot.AssetId);
					if(asset != null) {
						page.Assets.Add(asset);
					}
				}

				foreach(var hotspot in image.Hotspots) {
					var asset = AppManager.Content.Shell.Assets.Find(hotspot.AssetId);
					if(asset != null) {
						page.Assets.Add(asset);
					}
				}
				i++;
			}
			return images;
		}

		protected override bool ProcessItems(Module module, ref ProcessingStatus status)
		{
			status.WriteLogMessage("Processing {0}...", module.Title);

			ProcessingPool<Page> pool	= new ProcessingPool<Page>(4);
			// Pages come from AsPages, so processing uses the same image paths that the viewer
			// pages carry.
			Issue issue					= AsPages(module);
			foreach(Page page in issue.Collection.Pages) {
				pool.AddJob(page, (obj) => {
					obj.ProcessImages();
				});
			}
			// A ref parameter cannot be captured by the lambda, so the handler uses this local
			// copy of status.
			var currentStatus			= status;
			pool.ProgressUpdate += (object sender, ProgressUpdateEventArgs data) => {
					currentStatus.WriteStatusChange(data.PercentComplete);
				};
			pool.ProcessJobs();
			return true;
		}

		protected override ModuleItem GetDefaultItem(Module module)
		{
			return new Models.GalleryImage();
		}

		protected override List<ModuleItem> LoadItems(Module module)
		{
			List<ModuleItem> items = new List<ModuleItem>();

			try
			{
				this.TrackParsingBegin(module);

				foreach (var node in this.TryParseItems(module.XmlNode.Element("images"), "image", false)) {
					var image 			= new GalleryImage();
					image.ImagePath		= this.LoadAttribute(node, "full", true, "");
					image.ImagePath		= this.MakeFileValue(module.Path, image.ImagePath, "", true);
					// Images whose full path resolves to empty are dropped; nothing else is read
					// for them.
					if(!string.IsNullOrEmpty(image.ImagePath)) {
						image.Description	= this.LoadAttribute(node, "name", false, "");
						// "title" is only a fallback, used when "name" is missing or empty.
						if(string.IsNullOrEmpty(image.Description)) {
							image.Description	= this.LoadAttribute(node, "title", false, "");
						}
						image.ThumbPath		= this.LoadAttribute(node, "thumb", false, "");
						image.ThumbPath		= this.MakeFileValue(module.Path, image.ThumbPath, "", false);
						image.ThumbPath		= this.ResolveThumbnail(image.ThumbPath, image.ImagePath, false);
						image.Group			= this.LoadAttribute(node, "group", false, "");
						this.LoadOptions(node, ref image.Options);
						this.LoadCommands(node, module.Id, module.Path, image);

						// Id is only the file name: /m/img/a.jpg gives a.jpg, so images with the
						// same name in different folders share an Id.
						image.Id			= System.IO.Path.GetFileName(image.ImagePath);
						image.Key			= this.LoadAttribute(node, "key", false, "");
						image.ModuleId		= module.Id;
						image.PackageId		= module.PackageId;
						image.ModuleType = module.Type;

						this.GatherTagsForItem(node, image);

						items.Add(image);
					}
				}
			}
			catch(Exception x) {
				Diagnostics.WriteWarning("'{0}' threw exception '{1}'", this.GetParsingName(), x.Message);
			}

			return items;
		}
		#endregion
	}
}
