/*
 * Loads PDF documents from a module's XML, renders their page images, and presents a document as
 * an Issue of pages for the viewer. LoadItems sets IsRipped when a folder named after the PDF path
 * plus "r" already exists. For documents not yet ripped, ProcessItems fills that folder by running
 * the page rendering through a processing pool. AsPages then builds one Native page per document
 * page, taking image paths from Document.GetImagePath, and adds a pin menu for sending pages to
 * slides or a gallery.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Cymetra;
using Cymetra.Assets;
using Cymetra.Viewer;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Repositories
{
	public class DocumentRepository : ModuleItemRepository
	{
		#region Helpers

		/// <summary>
		/// Pages are numbered from 1 up to PageCount, so each page id, title and Definition carries
		/// the one-based number.
		/// </summary>
		public static Issue AsPages(Document document) {
			Issue pages				= new Issue();
			pages.Collection		= new Collection(document.Id);
			pages.Collection.Title 	= document.Description;
			pages.Collection.Options.Add("pdfSourceDocument", document.FilePath);

			pages.ModuleId			= document.ModuleId;
			pages.Id				= document.Id;
			pages.ModuleType 		= document.ModuleType;
			pages.PackageId 		= document.PackageId;
			pages.Key 				= document.Key;

			PinItemContext pinItemContext	= new PinItemContext();
			pinItemContext.AddType(PinItemType.OneToSlides, "Current page");
			// "All pages" is only offered for documents with more than one page.
			if(document.PageCount > 1) pinItemContext.AddType(PinItemType.AllToSlides, "All pages");
			pinItemContext.AddType(PinItemType.OneToGallery, "Entire document");
			pinItemContext.Resolver	= new Action<PinItemType, List<PinItem>>((type, items) => {
				if(type == PinItemType.OneToSlides) {
					// SelectedIndex is zero-based while pin page numbers start at 1, so index 0
					// pins page "1".
					items.Add(new PinItem(document, (pages.SelectedIndex + 1).ToString()));
					return;
				}
				if(type == PinItemType.AllToSlides) {
					for(int p=1; p <= document.PageCount; p++) {
						items.Add(new PinItem(document, p.ToString()));
					}
					return;
				}
				if(type == PinItemType.OneToGallery) {
					items.Add(new PinItem(document));
				}
			});
			pages.PinItemContext	= pinItemContext;

			for(int p=1; p <= document.PageCount; p++) {
				Page page 			= new Page(p.ToString(), pages.Collection);
				page.Type			= PageContentType.Native;
				page.Title			= "Page " + p.ToString();
				page.Data			= document;
				page.Definition		= p.ToString();
				page.SetSourceImagePathComponents(document.GetImagePath(ImagePathType.Full, p.ToString()),document.GetImagePath(ImagePathType.Full, p.ToString()), document.GetImagePath(ImagePathType.Progressive, p.ToString()));
				pages.Collection.Pages.Add(page);
			}
			return pages;
		}

		protected override ModuleItem GetDefaultItem(Module module)
		{
			return new Models.Document();
		}

		protected override List<ModuleItem> LoadItems(Module module)
		{
			List<ModuleItem> items = new List<ModuleItem>();

			try
			{
				this.TrackParsingBegin(module);

				foreach (var node in this.TryParseItems(module.XmlNode.Element("documents"), "document", false)) {
					Document doc 			= new Document();
					doc.Group 				= this.LoadAttribute(node, "group", false, "");
					doc.Description			= this.LoadAttribute(node, "name", false, "");
					doc.FilePath			= this.LoadAttribute(node, "pdf", true, "");
					// Without a pdf attribute, FilePath stays empty, no thumbnail is read and
					// IsRipped stays false.
					if(!string.IsNullOrEmpty(doc.FilePath)) {
						//Check first if there's a ripped version
						doc.FilePath		= this.MakePathValue(module.Path, doc.FilePath + "r", "", false);
						if(Directory.Exists(doc.FilePath)) {
							doc.IsRipped	= true;
						}
						else
						{
							// No rendered folder exists, so the PDF file itself is used; the raw
							// attribute is read again because FilePath now holds the probed folder
							// path.
							doc.FilePath	= this.LoadAttribute(node, "pdf", true, "");
							doc.FilePath	= this.MakeFileValue(module.Path, doc.FilePath, "", true);
						}

						doc.ThumbPath 		= this.LoadAttribute(node, "thumb", false, "");
						doc.ThumbPath		= this.MakeFileValue(module.Path, doc.ThumbPath, "", false);
					}
					doc.Url					= this.LoadAttribute(node, "url", false, "");
					this.LoadOptions(node, ref doc.Options);
					this.LoadCommands(node, module.Id, module.Path, doc);

					// Id is the raw pdf attribute text, whereas FilePath holds the resolved path.
					doc.Id					= this.LoadAttribute(node, "pdf", true, "");
					doc.Key					= this.LoadAttribute(node, "key", false, "");
					doc.ModuleId			= module.Id;
					doc.PackageId			= module.PackageId;
					doc.ModuleType = module.Type;

					this.GatherTagsForItem(node, doc);

					items.Add(doc);
				}
			}
			catch(Exception x) {
				Diagnostics.WriteWarning("'{0}' threw exception '{1}'", this.GetParsingName(), x.Message);
			}

			return items;
		}
		#endregion

		protected override bool ProcessItems(Module module, ref ProcessingStatus status)
		{
			status.WriteLogMessage("Processing {0}...", module.Title);

			foreach (Document doc in this.GetItems<Document>(module))
			{
				// Only documents without a rendered folder are processed; each one gets its own
				// four-worker pool holding at most one job.
				if(doc.IsRipped == false)
				{
					ProcessingPool<Issue> pool = new ProcessingPool<Issue>(4);

					Issue pages				= new Issue();
					pages.Collection		= new Collection(doc.Id);
					pages.Collection.Options.Add("pdfSourceDocument", doc.FilePath);

					pages.Collection.PDFDocumentHelper = Cymetra.Services.Pdf.Document.FromFile(doc.FilePath);

					// When the helper is null, no pages and no job are created for this document.
					if(pages.Collection.PDFDocumentHelper != null)
					{
						for(int p=1; p <= pages.Collection.PDFDocumentHelper.PageCount; p++) {
							Page page 			= new Page("pg" + p.ToString(), pages.Collection);
							page.Type			= PageContentType.Native;
							page.Definition		= p.ToString();

							string srcpath = "";

							string docval = Path.GetFileNameWithoutExtension(doc.FilePath);

							srcpath = doc.FilePath + "r";
							// For FilePath /m/a.pdf, page 1 reads from /m/a.pdfr/a.pdf1.jpg with
							// thumbnail /m/a.pdfr/a.pdf-thumb1.jpg, because docval drops only the
							// extension.
							page.SetSourceImagePathComponents(srcpath, doc.FilePath + "r/" + docval + ".pdf" + p + ".jpg", doc.FilePath + "r/" + docval + ".pdf-thumb" + p + ".jpg");

							if(!Directory.Exists(doc.FilePath + "r")) {
								Directory.CreateDirectory(doc.FilePath + "r");
							}

							pages.Collection.Pages.Add(page);
						}
						var desc = string.Format("Processing doc {0}", doc.Description);
						pool.AddJob(pages, desc, (obj) => {
							foreach(Page pag in pages.Collection.Pages) {
								pag.ProcessImages();
							}
							// The PDF helper and the Issue are disposed inside the job after every
							// page is processed, so neither may be used once the pool has run.
							pages.Collection.PDFDocumentHelper.Dispose();
							pages.Dispose();
						});
					}
					// A ref parameter cannot be captured by a lambda, so the handler uses this
					// local copy of status.
					var currentStatus = status;
					pool.ProgressUpdate += (object sender, ProgressUpdateEventArgs data) =>
						{
							currentStatus.WriteStatusChange(data.PercentComplete);
						};
					pool.ProcessJobs();
					doc.IsRipped = true;
				}
			}
			return true;
		} // ProcessItems

	}
}
