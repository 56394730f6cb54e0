/*
 * Handles user-made slides that live under CustomSlideState.RootFolderPath and carry module id
 * "custom". They convert from presentation items and from CustomSlideState, and back to
 * presentation items. PackageId holds the image path relative to the root folder. Editability
 * round-trips through ModuleItemKey, where "no-edit" marks a slide as read-only.
 */
using System;
using System.IO;
using Cymetra;
using Cymetra.UI;
using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Models
{
	public class CustomSlide : Slide
	{
		// properties 

		public bool CanEdit { get; set; }

		// constructors

		private CustomSlide()
		{
			ModuleType = "slides";
			ModuleId = "custom";
		}

		// static functions

		public static ModuleItem ResolvePresentationItem(PresentationItem presentationItem)
		{
			// Any other module id returns null.
			if (presentationItem.ModuleId == "custom")
			{
				var state = new CustomSlide();
				state.Id = presentationItem.ModuleItemId;
				state.Description = presentationItem.Description;
				state.CanEdit = presentationItem.ModuleItemKey != "no-edit";

				string packageId = presentationItem.PackageId;
				int slidesRootIndex = packageId.IndexOf("/custom-slides");

				if (slidesRootIndex >= 0)
				{
					// 14 is the length of "/custom-slides", so "x/custom-slides/a.png" becomes
					// "/a.png". The shortened id is also written back to the presentation item.
					packageId = packageId.Substring(slidesRootIndex +14);
					presentationItem.PackageId = packageId;
				}
				state.ImagePath = CustomSlideState.RootFolderPath + packageId;

				return state;
			}

			return null;
		}

		/// <summary>
		/// For a custom slide, copies the spec, the generated image and any background image into a
		/// new state folder, and returns an item for the copy, which has its own files. Other items
		/// come back unchanged.
		/// </summary>
		public static ModuleItem ProcessItemForClipping(ModuleItem item)
		{
			if (item.ModuleId == "custom")
			{
				// this is a custom slide, we need to copy the files over to a new slide

				var oldSlide = CustomSlideState.FromId(item.Id);
				var newState = CustomSlideState.NewState();
				
				Directory.CreateDirectory(newState.FolderPath);
				
				File.Copy(oldSlide.SpecPath, newState.SpecPath);
				File.Copy(oldSlide.GeneratedImagePath, newState.GeneratedImagePath);

				if (File.Exists(oldSlide.BackgroundImagePath))
				{
					File.Copy(oldSlide.BackgroundImagePath, newState.BackgroundImagePath);
				}

				return FromState(CustomSlideState.FromId(newState.Id));
			}

			return item;
		}

		public static CustomSlide FromState(CustomSlideState state)
		{
			var item = new CustomSlide();

			item.Id = state.Id;
			item.Description = state.Title;
			item.ImagePath = state.GeneratedImagePath;
			item.PackageId = CreatePackageId(item.ImagePath);
			item.CanEdit = state.CanEdit;
			
			return item;
		}

		private static string CreatePackageId(string imagePath)
		{
			// Expects imagePath to start with the root folder path, and cuts that prefix off by
			// its length.
			return imagePath.Substring(CustomSlideState.RootFolderPath.Length);
		}

		// functions

		public void SetState(CustomSlideState state)
		{
			Id = state.Id;
			Description = state.Title;
			ImagePath = state.GeneratedImagePath;
			PackageId = CreatePackageId(ImagePath);
		}

		public PresentationItem AsPresentationItem()
		{
			var item = new PresentationItem();

			item.PresentationID = -1;

			item.ModuleType = this.ModuleType;
			item.ModuleId = this.ModuleId;
			item.PackageId = CreatePackageId(ImagePath);

			item.ModuleItemId = this.Id;
			item.ModuleItemPosition = "1";
			item.ModuleItemKey = CanEdit ? "" : "no-edit";

			item.Description = this.Description;

			item.IsSlide = true;

			return item;
		}
	}
}
