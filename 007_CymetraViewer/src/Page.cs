/*
 * Models one page of a collection and produces its images at three sizes: the source, a
 * screen-scaled copy and a small progressive copy. GetImagePath resolves each path through the
 * optional static resolver, then through explicitly set paths, then by adding a suffix to the
 * source path. The image getters load a cached file, generate it through the Process methods when
 * loading fails, and fall back to the source image or the shared missing-page image. Generation
 * either rescales the source bitmap or renders a page of the collection's PDF, saving the result
 * as JPEG.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using Cymetra.UI;
using Cymetra.Assets;
using Cymetra.Services.Pdf;

namespace Cymetra.Viewer
{
	public enum PageImageType {
		PageSource,
		PageScaled,
		PageProgressive,
		Source = PageSource, Screen = PageScaled, Thumb = PageProgressive
	}
	
	public class Page : IDisposable
	{
		/// <summary>
		/// When set, this static hook overrides path resolution for every page and every image
		/// type.
		/// </summary>
		public static Func<Page, PageImageType, string>	SourceImagePathResolver { get; set; }

		/// <summary>
		/// Held weakly so the page does not keep its collection alive; Collection returns null once
		/// the collection has been collected.
		/// </summary>
		WeakReference									_collectionRef;

		string											_sourceImagePath;
		string											_scaledImagePath;				
		string											_progressiveImagePath;				
		
		public Page () : this("remove-this", null)
		{
		}
		
		public Page (string id, Collection collection)
		{
			Id = id;
			Assets = new List<Asset> ();
			
			_collectionRef				= new WeakReference (collection);
			
			SourceImageScaledPathSuffix = ".scaled";
			SourceImageProgressivePathSuffix = ".progressive";
			UseProgressiveLoading		= true;
		}
		
		public void Dispose ()
		{
			if (Assets != null) {
				foreach (var v in Assets)
					v.Dispose ();
					
				Assets.Clear ();
			}
		}
		
		public Collection Collection {
			get {
				return _collectionRef.Target as Collection;
			}
		}
		
		public string							Id					{ get; private set; }

		public PageContentType					Type				{ get; set; }
		
		public string							Title				{ get; set; }
		public string							Thumb				{ get; set; }
		public string							Definition			{ get; set; }
		
		public object							Data				{ get; set; }
		
		public List<Asset>						Assets				{ get; private set; }

		public float							EditorWidth			{ get; set;}

		public string							SourceImageScaledPathSuffix		{ get; private set; }
		public string							SourceImageProgressivePathSuffix{ get; private set; }

		public bool								UseProgressiveLoading{ get; set; }

		public bool								HasSeeAlsos {
			get {
				return Assets.Where (a => a.HasSeeAlsos).Count () > 0;
			}
		}


		/// <summary>
		/// Example with no resolver and no explicit paths except a source of pages/p1.jpg:
		/// PageScaled gives pages/p1.jpg.scaled and PageProgressive gives pages/p1.jpg.progressive.
		/// </summary>
		public string GetImagePath (PageImageType type)
		{
			if (SourceImagePathResolver != null)
				return SourceImagePathResolver (this, type);
			
			// A PageSource request with no explicit source path falls through to Definition, so
			// the derived paths are then built on Definition.
			if (type == PageImageType.PageSource) {
						
				if (!string.IsNullOrEmpty (_sourceImagePath))
					return _sourceImagePath;
						
			} else if (type == PageImageType.PageScaled) {
				
				if (!string.IsNullOrEmpty (_scaledImagePath))
					return _scaledImagePath;
						
				return GetImagePath (PageImageType.PageSource) + SourceImageScaledPathSuffix;
				
			} else if (type == PageImageType.PageProgressive) {
				
				if (!string.IsNullOrEmpty (_progressiveImagePath))
					return _progressiveImagePath;
						
				return GetImagePath (PageImageType.PageSource) + SourceImageProgressivePathSuffix;
			}
			
			return Definition;			
		}

		/// <summary>
		/// Null or empty arguments leave that image type on its derived path, because GetImagePath
		/// only uses non-empty stored values.
		/// </summary>
		public void SetSourceImagePathComponents (string sourceImagePath, string scaledImagePath, string progressiveImagePath)
		{
			_sourceImagePath = sourceImagePath;
			_scaledImagePath = scaledImagePath;
			_progressiveImagePath = progressiveImagePath;

		}
		
		public Image GetSourceImage ()
		{
			var bitmap = Image.FromFile (GetImagePath (PageImageType.PageSource));
			
			if (bitmap == null) {
				
				bitmap = Image.FromFile (GetImagePath (PageImageType.PageSource));
				
				if (bitmap == null)
					bitmap = Defaults.MissingPage;
			}
			
			return bitmap;
		}

		public Cymetra.UI.Image GetSourceImageScaled ()
		{
			if (string.IsNullOrEmpty (GetImagePath(PageImageType.PageSource)))
				return Defaults.MissingPage;
			
			string	asFileName = GetImagePath (PageImageType.PageScaled);
			Image	bitmap = Image.FromFile (asFileName);
		
			if (bitmap == null) {

				Tracing.Trace ("Creating scaled page: {0}", asFileName);
				// Generation writes the file at asFileName so the second load can pick it up; if
				// that load still fails, the unscaled source is tried.
				ProcessScaledImage (); 

				bitmap = Cymetra.UI.Image.FromFile (asFileName);
				
				if (bitmap == null) {
				
					bitmap = Cymetra.UI.Image.FromFile (GetImagePath (PageImageType.PageSource));
					
					if (bitmap == null)
						bitmap = Defaults.MissingPage;
				}
			}
				
			return bitmap;
		}  
		public Image GetSourceImageProgressive ()
		{
			// Returns null rather than a placeholder when progressive loading is off, so callers
			// must handle null.
			if (!UseProgressiveLoading)
				return null;
			
			if (string.IsNullOrEmpty (GetImagePath (PageImageType.PageSource)))
				return Defaults.MissingPage;
			
			string	asFileName = GetImagePath (PageImageType.PageProgressive);
			Image	bitmap = Image.FromFile (asFileName);
		
			if (bitmap == null) {

				Tracing.Trace ("Creating progressive page: {0}", asFileName);
				ProcessProgressiveImage (); 

				bitmap = Cymetra.UI.Image.FromFile (asFileName);
				
				if (bitmap == null) {
				
					bitmap = Cymetra.UI.Image.FromFile (GetImagePath (PageImageType.PageSource));
					
					if (bitmap == null)
						bitmap = Defaults.MissingPage;
				}
			}
				
			return bitmap;
		}  
		
		public void ProcessImages ()
		{
				ProcessScaledImage (); 		// image display resolution
				ProcessProgressiveImage ();
		}
		
		protected void ProcessScaledImage ()
		{	
			string	asFileName = GetImagePath (PageImageType.PageScaled);
			
			if (!System.IO.File.Exists (asFileName)) {
				
				// The target width is the device's landscape width adjusted for retina; JPEG
				// quality is 0.6 on low-memory devices and 0.9 otherwise.
				var width = Device.BoundsForOrientation (Orientation.Landscape).Width;

				// We want a width that is appropriate for retina
				if (Type == PageContentType.Image) {
					
					GeneratePageImage (GetImagePath (PageImageType.PageSource), Device.AdjustForRetina (width), Device.IsLowMemory ? 0.6f : 0.9f, asFileName);

				} else if (Type == PageContentType.BuiltIn) {

					// For built-in pages Definition holds the PDF page number; a non-numeric value
					// makes Convert.ToInt32 throw.
					GeneratePagePdfImage (Convert.ToInt32 (Definition), Device.AdjustForRetina (width), Device.IsLowMemory ? 0.6f : 0.9f, asFileName);

				}
			}
		}
		
		protected void ProcessProgressiveImage ()
		{
			string	asFileName = GetImagePath (PageImageType.PageProgressive);

			// Only Image and BuiltIn pages get a file; for other types nothing is written and the
			// caller falls back to the source or placeholder.
			if (!System.IO.File.Exists (asFileName)) {

				if (Type == PageContentType.Image) {
					
					// Progressive copies use a fixed width of 300 and JPEG quality 0.5, whatever
					// the device.
					GeneratePageImage (GetImagePath (PageImageType.PageSource), 300, 0.5f, asFileName);
					
				} else if (Type == PageContentType.BuiltIn) {

					GeneratePagePdfImage (Convert.ToInt32 (Definition), 300, .5f, asFileName);

				}
			}
		}
	
		// This method scales the given bitmap proportionately to the requested width and
		// saves the result as a JPEG.
		protected bool GeneratePageImage (string fileName, float newWidth, float quality, string asFileName = "")
		{
			// Returns false for an empty source path or an unreadable file; an empty target path
			// makes the result overwrite the source file.
			if (string.IsNullOrEmpty (fileName))
				return false;

			if (string.IsNullOrEmpty (asFileName))
				asFileName = fileName;
				
			var bitmap = Image.FromFile (fileName);

			if (bitmap == null)
				return false;
			
			Tracing.Trace ("Generating page image: {0}, {1}", Path.GetFileName (asFileName), newWidth);

			// Keeps the aspect ratio: a 2000 by 3000 source at width 1024 gives height
			// 1024*3000/2000 = 1536, because the factors of 100 cancel out.
			float newHeight = (newWidth * 100 * (bitmap.Size.Height * 100) / (bitmap.Size.Width * 100)) / 100;

			var resized = bitmap.Scale (new Size (newWidth, newHeight));
			
			// The full-size bitmap is released before the JPEG is encoded, so it is not held in
			// memory while saving.
			bitmap.Dispose ();
			bitmap = null;
			
			var success = resized.SaveAsJpeg (asFileName, quality);

			resized.Dispose ();
			
			return success;
		}

		// This method create a image of the given pdf file
		protected bool GeneratePagePdfImage (int pageNumber, float newWidth, float quality, string asFileName)
		{
			bool success = false;
			DateTime started = DateTime.Now;

			Tracing.Trace ("Generating PDF Image: {0}, {1}, {2}", Path.GetFileName (asFileName), pageNumber, newWidth);
			
			if (string.IsNullOrEmpty (asFileName))
				return success;
				
			string fileName = Collection.GetPdfSourcePath ();
			
			if (string.IsNullOrEmpty (fileName))
				return success;
				
			// Reuses the collection's shared PDF document when one is available and opens the file
			// only when it is not.
			Document pdfDoc = Collection.PDFDocumentHelper;
			
			if (pdfDoc == null)
				pdfDoc = Document.FromFile (fileName);
				
			if (pdfDoc == null)
				return success;
			
			var page = pdfDoc.GetPage (pageNumber);
			
			Image image = page.AsImage (newWidth);
			
			if (image == null)
				return false;
			
			success = image.SaveAsJpeg (asFileName, quality);
			
			image.Dispose ();

			Tracing.Trace ("Finishing PDF Image: {0}, {1}", Path.GetFileName (asFileName), (DateTime.Now - started).TotalSeconds);
				
			return success;
		}
	}
}
