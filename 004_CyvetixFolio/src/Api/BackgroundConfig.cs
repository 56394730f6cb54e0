using System;

namespace Cyvetix.Folio.Api
{
	/// <summary>
	/// Holds one background layer: optional solid color, optional alpha and optional
	/// per-orientation image paths; empty path, Clear color or alpha of -1 mean "not set".
	/// </summary>
	public class BackgroundConfig
	{
		private Cymetra.UI.Image _imagePortrait, _imageLandscape;

		/// <summary>
		/// Portrait background image. Size is device width, screen height. Can return null if no image set.
		/// </summary>
		/// <value>The image portrait.</value>
		public Cymetra.UI.Image ImagePortrait
		{
			// Reloads and refills the image from disk on every get while a path is set; with an
			// empty path it returns whatever was cached, which is null until a path was once set.
			get 
			{
				if (!String.IsNullOrEmpty(ImagePortraitPath))
				{
					_imagePortrait = Cymetra.UI.Image.FromFile(ImagePortraitPath)
						.Fill (Cymetra.Device.BoundsForOrientation(Cymetra.Orientation.Portrait).Size);
				}
				return _imagePortrait;
			}
		}

		/// <summary>
		/// Landscape background image. Size is device width, screen height. Can return null if no image set.
		/// </summary>
		/// <value>The image landscape.</value>
		public Cymetra.UI.Image ImageLandscape
		{
			get 
			{
				if (!String.IsNullOrEmpty(ImageLandscapePath))
				{
					_imageLandscape = Cymetra.UI.Image.FromFile(ImageLandscapePath)
						.Fill (Cymetra.Device.BoundsForOrientation(Cymetra.Orientation.Landscape).Size);
				}
				return _imageLandscape;
			}
		}

		public Cymetra.UI.Color Color = Cymetra.UI.Color.Clear;
		public string ImageLandscapePath = "";
		public string ImagePortraitPath = "";
		/// <summary>
		/// -1 is the "no alpha" sentinel tested by HasAlpha, so a real alpha must never be -1.
		/// </summary>
		public float Alpha = -1;

		public BackgroundConfig ()
		{
		}

		public bool HasColor
		{
			get
			{
				return Color != Cymetra.UI.Color.Clear;
			}
		}

		public bool HasAlpha
		{
			get
			{
				return Alpha != -1;
			}
		}

		public bool HasImagePortrait
		{
			get
			{
				return !String.IsNullOrEmpty(ImagePortraitPath);
			}
		}

		public bool HasImageLandscape
		{
			get 
			{
				return !String.IsNullOrEmpty(ImageLandscapePath);
			}
		}
	}
}
