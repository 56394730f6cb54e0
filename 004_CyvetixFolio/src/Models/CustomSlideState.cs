using System;
using System.IO;
using Cymetra;
using Cymetra.UI;
using System.Xml.Linq;
using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Models
{
    public class CustomSlideState : IDisposable
    {
        /// <summary>
        /// Placeholder order differs from property order ({6} is textSize, {8} is textBackAlpha),
        /// so the arguments in WriteToDisk must follow these indices. Title and body sit in CDATA
        /// so markup characters in them are kept as text.
        /// </summary>
        const string _slideFormat =
                                    @"<?xml version=""1.0""?>
                                    <slide version=""1"">
                                        <id>{0}</id>
                                        <title><![CDATA[{1}]]></title>
                                        <body><![CDATA[{2}]]></body>
                                        <textCentered>{3}</textCentered>
                                        <textForeColor>{4}</textForeColor>
                                        <textBackColor>{5}</textBackColor>
										<textSize>{6}</textSize>
										<backgroundColor>{7}</backgroundColor>
										<textBackAlpha>{8}</textBackAlpha>
										<canEdit>{9}</canEdit>
                                    </slide>";

        private Image _generatedImage;

		#region "constructors"

		/// <summary>
		/// These defaults also stand in for fields absent from a stored spec; a spec without
		/// canEdit keeps CanEdit true.
		/// </summary>
		CustomSlideState()
		{
			Title = "Title";
			Body = "Content";
			TextCentered = false;
			TextForeColor = Color.Black;
			TextBackColor = Color.White;
			TextBackAlpha = 0.7f;
			TextSize = 36;
			BackgroundColor = Color.White;
			CanEdit = true;
		}

		~CustomSlideState()
		{
			// Do not re-create Dispose clean-up code here.
			// Calling Dispose(false) is optimal in terms of
			// readability and maintainability.
			Dispose(false);
		}

		#endregion

		#region "properties"

		/// <summary>
		/// Each slide gets its own subfolder, named by Id, under this folder.
		/// </summary>
		public static string RootFolderPath
		{
			get
			{
				return Path.Combine(Cymetra.FileSystem.Path.GetSpecialFolder(Cymetra.FileSystem.SpecialFolder.Document), "custom-slides");
			}
		}

		public string FolderPath
		{
			get
			{
				return Path.Combine(RootFolderPath, this.Id);
			}
		}

		public string GeneratedImagePath
		{
			get
			{
				return Path.Combine(FolderPath, "generated.jpg");
			}
		}

		public string BackgroundImagePath
		{
			get
			{
				return Path.Combine(FolderPath, "bg.jpg");
			}
		}

		public string SpecPath
		{
			get
			{
				return Path.Combine(FolderPath, "spec.xml");
			}
		}

		public string Id
		{
			get;
			private set;
		}

		public string Title
		{
			get;
			set;
		}

		public string Body
		{
			get;
			set;
		}

		public bool TextCentered
		{
			get;
			set;
		}

		public Color TextForeColor
		{
			get;
			set;
		}

		public Color TextBackColor
		{
			get;
			set;
		}

		public float TextSize
		{
			get;
			set;
		}

		public float TextBackAlpha
		{
			get;
			set;
		}

		public Color BackgroundColor
		{
			get;
			set;
		}

		public Image BackgroundImage
		{
			get;
			set;
		}

		public bool CanEdit
		{
			get;
			set;
		}

		#endregion

		public static CustomSlideState NewState()
		{
			return NewState("");
		}

		public static CustomSlideState NewState(string id)
		{
			var state = new CustomSlideState();
			// A null or empty id gets a fresh GUID, so a new slide never shares a folder with an
			// existing one.
			if (string.IsNullOrEmpty(id))
			{
				state.Id = Guid.NewGuid().ToString();
			}
			else
				state.Id = id;

			return state;
		}

		/// <summary>
		/// Returns null when the spec is missing or unreadable, so callers must check.
		/// </summary>
		public static CustomSlideState FromId(string stateId)
		{
			var state = new CustomSlideState();
			state.Id = stateId;
			if (!state.ReadFromDisk())
			{
				return null;
			}

			return state;
		}

		public bool Save()
		{
			return WriteToDisk();
		}

		public void SetGeneratedImage(Image image)
		{
			_generatedImage = image;
		}

		/// <summary>
		/// Removes the whole slide folder with its images and spec; an absent folder is a no-op.
		/// </summary>
		public static void Delete(string id)
		{
			string path = Path.Combine(CustomSlideState.RootFolderPath, id);
			if (Directory.Exists(path))
				Directory.Delete(path, true);
		}

		#region IDisposable implementation

		// Implement IDisposable.
		// Do not make this method virtual.
		// A derived class should not be able to override this method.
		public void Dispose()
		{
			Dispose(true);
			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SupressFinalize to
			// take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		// Dispose(bool disposing) executes in two distinct scenarios.
		// If disposing equals true, the method has been called directly
		// or indirectly by a user's code. Managed and unmanaged resources
		// can be disposed.
		// If disposing equals false, the method has been called by the
		// runtime from inside the finalizer and you should not reference
		// other objects. Only unmanaged resources can be disposed.
		protected virtual void Dispose(bool disposing)
		{
			// The image is released only on an explicit Dispose; the finalizer path touches
			// nothing.
			if (disposing)
			{
				// Dispose managed resources.
				// release image
				if (_generatedImage != null)
					_generatedImage.Dispose();
				_generatedImage = null;
			}
		}

		#endregion

		#region "private methods"

		/// <summary>
		/// A missing element throws NullReferenceException inside the try, so any incomplete spec
		/// makes this return false.
		/// </summary>
		bool ReadFromDisk()
		{
			try
			{
				var doc = XDocument.Load(SpecPath);
				this.Title = doc.Element("slide").Element("title").Value;
				this.Body = doc.Element("slide").Element("body").Value;
				// bool.ToString writes "True", hence the lower-case comparison.
				this.TextCentered = doc.Element("slide").Element("textCentered").Value.ToLower() == "true";
				this.TextForeColor = Parsing.TryParseColor(doc.Element("slide").Element("textForeColor").Value, Color.Black);
				this.TextBackColor = Parsing.TryParseColor(doc.Element("slide").Element("textBackColor").Value, Color.White);
				this.TextBackAlpha = (float)Convert.ToDecimal(doc.Element("slide").Element("textBackAlpha").Value);
				this.TextSize = (float)Convert.ToDecimal(doc.Element("slide").Element("textSize").Value);
				this.BackgroundColor = Parsing.TryParseColor(doc.Element("slide").Element("backgroundColor").Value, Color.White);
				this.BackgroundImage = Image.FromFile(BackgroundImagePath);
				if (doc.Element("slide").Element("canEdit") != null)
				{
					// Any value other than "false" counts as editable.
					this.CanEdit = doc.Element("slide").Element("canEdit").Value.ToLower() != "false";
				}
				return true;
			}
			catch (Exception ex)
			{
				TrackingManager.TrackException(ex, "Reading state from disk: state id=" + this.Id);
			}
			return false;
		}

		/// <summary>
		/// SetGeneratedImage must be called first; a null image throws here and lands in the catch
		/// below. On failure a slide folder that this save created is deleted; an earlier save's
		/// folder keeps its files.
		/// </summary>
		bool WriteToDisk()
		{
			bool isNew = !Directory.Exists(this.FolderPath);
			try
			{
				if (isNew)
				{
					Directory.CreateDirectory(this.FolderPath);
				}

				//save generated image
				_generatedImage.SaveAsJpeg(GeneratedImagePath, 0.8f);
				// Deleting a stale bg.jpg keeps a removed background from lingering on disk.
				if (this.BackgroundImage != null)
				{
					// save bg image
					BackgroundImage.SaveAsJpeg(BackgroundImagePath, 0.8f);
				}
				else
				{
					// make sure it's deleted
					if (File.Exists(BackgroundImagePath))
						File.Delete(BackgroundImagePath);
				}
				// save spec
				var spec = string.Format(_slideFormat,
				                         this.Id,
				                         this.Title,
				                         this.Body,
				                         this.TextCentered.ToString(),
				                         this.TextForeColor.ToComponentString(),
				                         this.TextBackColor.ToComponentString(),
				                         this.TextSize.ToString(),
				                         this.BackgroundColor.ToComponentString(),
				                         this.TextBackAlpha.ToString(),
				                         this.CanEdit ? "true" : "false");

				// The spec is written last, after both images.
				File.WriteAllText(SpecPath, spec);
				return true;
			}
			catch (Exception ex)
			{
				TrackingManager.TrackException(ex, "Writing state to disk: state id=" + Id);
				if (isNew && Directory.Exists(FolderPath))
				{
					Directory.Delete(FolderPath, true);
				}
			}
			return false;
		}


		#endregion
	}
}
