/*
 * Settings object for the viewer: it holds the asset collection, set once at construction, plus
 * fit mode, view sizes, colours, fonts, start page, help overlay images and a close-pages
 * callback. Every other member is a public mutable field, so callers fill them in after
 * construction.
 */
using System;

using Cymetra.UI;
using Cymetra.Assets;
using Cymetra.Interfaces;

namespace Cymetra.Viewer
{
	public enum ViewFit
	{
		CustomWidth,
		Fill,
		Fit,
		Width,
		Height
	}

	/*
	 * Use Asset Configs to guide how the document is loaded and created
	 */
	public class Config
	{
		public Config (Collection collection)
		{
			this.Collection = collection;
		}
		
		public object			ViewController;
		public IPopupStatus		StatusPopup;
		
		public ViewFit			Fit = ViewFit.Width;
		public float			CustomWidth;

		/// <summary>
		/// The setter is protected, so only this class or a subclass can replace the collection
		/// after construction.
		/// </summary>
		public Collection		Collection { get; protected set; }

		public bool				ShowLabels;
		
		public Size				ViewSizeLandscape;
		public Size				ViewSizePortrait;
		
		public string			StartPageId = "";

		public int				StartPage = 0;

		public string			HelpOverlayImageLandscape = "";

		public string			HelpOverlayImagePortrait = "";

		public Color			BackgroundColor;
		public Color			DockColor;

		public Font				FontForSection;
		public Font				FontForTitle;
		
		public Color			ColorForTextSelected;
		public Color			ColorForTextLight;
		public Color			ColorForTextLightest;
		
		public Color			ColorForAssets;

		public Action			ClosePagesAction;
	}
}
