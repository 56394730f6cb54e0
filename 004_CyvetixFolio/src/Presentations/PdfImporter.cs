/*
 * Imports a PDF file as a new presentation in which each PDF page becomes a pre-rendered,
 * non-editable custom slide. Import first checks that the file exists, then does the work inside a
 * progress popup. It builds a temporary collection with one page per PDF page and queues one
 * image-processing job per page in a ProcessingPool. Those jobs fill a shared list of presentation
 * items and record a thumbnail path. After the pool finishes, it stores the presentation and its
 * items, deletes the temporary image folder and the source PDF, and reports success through a
 * status popup and the optional callback.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Cymetra;
using Viewer = Cymetra.Viewer;
using Services = Cymetra.Services;
using Assets = Cymetra.Assets;
using UI = Cymetra.UI;

using Cyvetix.Folio.Presentations;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;

namespace Cyvetix.Folio.Presentations
{
    public static class PdfImporter
    {
        public static void Import(string filePath, Action<bool> callback)
        {
            var fileName = Path.GetFileName (filePath);

            // A missing file fails at once, before any popup or temporary folder is created, and
            // the failure message is shown on the main thread.
            if (!File.Exists (filePath))
            {
                Threading.InvokeOnMainThread (() => AppManager.UI.StatusPopup.ShowFailed(string.Format("PDF '{0}' was invalid", fileName)));
                if (callback != null)
                {
                    callback (false);
                }

                return;
            }

            var tempPath = Path.GetTempPath ();
            var box = AppManager.UI.GetNewProgressPopup ();
            box.Mode = PopupProgressMode.Pulsing;
            box.TitleText = "Importing '" + fileName + "'";
            box.DetailText = "Initializing...";

            box.ShowWhileExecuting (() => {
                try
                {
                    var pool = new ProcessingPool<Viewer.Page>(1);
                    var issue = new Cyvetix.Folio.Models.Issue();

                    // The collection exists only to drive page rendering; it is released with the
                    // issue once all pages are processed.
                    issue.Collection = new Viewer.Collection("tmp");
                    issue.Collection.Options.Add("pdfSourceDocument", filePath);
                    issue.Collection.PDFDocumentHelper = Services.Pdf.Document.FromFile(filePath);

                    // If the PDF cannot be opened the helper is null, so no pages, presentation or
                    // items are created.
                    if (issue.Collection.PDFDocumentHelper != null)
                    {
                        // PDF pages are numbered from 1, so a three-page file gives pages pg1, pg2
                        // and pg3 with Definitions "1" to "3".
                        for (int i = 1; i <= issue.Collection.PDFDocumentHelper.PageCount; i++)
                        {
                            var page = new Viewer.Page("pg" + i.ToString(), issue.Collection);
                            page.Type = Cymetra.Assets.PageContentType.Pdf;
                            page.Definition = i.ToString();

                            var fileNameNoExt = Path.GetFileNameWithoutExtension(filePath);
                            // Image paths are built by plain concatenation: with a temp path of
                            // /tmp/ and a file named deck.pdf, page 2 renders to
                            // /tmp/r/deck.pdf2.jpg and its thumbnail to
                            // /tmp/r/deck.pdf-thumb2.jpg.
                            page.SetSourceImagePathComponents(tempPath + "r",
                                tempPath + "r/" + fileNameNoExt + ".pdf" + i.ToString() + ".jpg",
                                tempPath + "r/" + fileNameNoExt + ".pdf-thumb" + i.ToString() + ".jpg");

                            // The shared r folder is removed and recreated on every pass of the
                            // loop, so it exists and is empty when the jobs start.
                            if (Directory.Exists (tempPath + "r")) {
                                Directory.Delete(tempPath + "r", true);
                            }
                            Directory.CreateDirectory (tempPath + "r");

                            issue.Collection.Pages.Add(page);
                        }

                        var pres = new Presentation();
                        pres.Imported = false;
                        pres.Title = fileName;
                        pres.Description = "Imported from external PDF file";
                        pres.Category = "None";
                        pres.Username = AppManager.Users.CurrentUser.UserName;

                        // presItems and thumbPath are captured by the page jobs and read only
                        // after ProcessJobs returns.
                        var presItems = new List<PresentationItem>();
                        var thumbPath = "";

                        Action<Viewer.Page> processPage = null;
                        foreach (var p in issue.Collection.Pages)
                        {
                            // One delegate is built on the first pass and reused for every job;
                            // each job's status text reads like "Page 2 of 3".
                            pool.AddJob(p, "Page " + p.Definition + " of " + issue.Collection.Pages.Count, processPage ?? (processPage = obj => {
                                obj.ProcessImages ();

                                // The first page to reach this point supplies the thumbnail that
                                // later becomes the presentation icon.
                                if (string.IsNullOrEmpty (thumbPath)) {
                                    thumbPath = obj.GetImagePath (Viewer.PageImageType.Thumb);
                                }
                                var imagePath = obj.GetImagePath (Viewer.PageImageType.Screen);

                                // Each page becomes a custom slide whose background and generated
                                // image are the rendered screen image, with empty transparent text
                                // and CanEdit false, which keeps the Edit Slide command disabled
                                // for it.
                                var customSlideState = CustomSlideState.NewState();
                                customSlideState.Title = "";
                                customSlideState.Body = "";
                                customSlideState.CanEdit = false;
                                customSlideState.TextBackAlpha = 0f;
                                customSlideState.TextForeColor = UI.Color.Clear;
                                customSlideState.BackgroundImage = UI.Image.FromFile (imagePath);
                                customSlideState.SetGeneratedImage (customSlideState.BackgroundImage);
                                customSlideState.Save ();

                                // Items are appended in the order the jobs run, and every one gets
                                // Order -1 when stored.
                                presItems.Add(CustomSlide.FromState (customSlideState).AsPresentationItem ());
                            }));
                        }

                        pool.ProgressUpdate += (sender, data) => {
                            // PercentComplete runs from 0 to 100, so 50 becomes 0.5 on the popup.
                            box.Progress = data.PercentComplete / 100f;

                            if (!string.IsNullOrWhiteSpace(data.StatusText))
                            {
                                box.DetailText = data.StatusText;
                            }
                        };
                        pool.ProcessJobs();

                        box.Mode = PopupProgressMode.Determinate;
                        box.DetailText = "Finalizing...";

                        // Rendering is done at this point, so the PDF helper and the temporary
                        // issue are released before the stores are written.
                        issue.Collection.PDFDocumentHelper.Dispose();
                        issue.Dispose();

                        pres.IconImage = UI.Image.FromFile(thumbPath);

                        // If the thumbnail gave no usable icon, the default large package icon is
                        // used instead.
                        if (pres.Icon == null) {
                            pres.IconImage = PresentationPackager.DefaultIconLarge;
                        }

                        // The presentation is added first and pres.ID is read only after that, so
                        // each item is linked to the stored presentation.
                        using (var presentations = new Stores.Presentations())
                        {
                            presentations.Add(pres);
                        }

                        using (var presItemsStore = new PresentationItems())
                        {
                            foreach (var presItem in presItems)
                            {
                                presItem.PresentationID = pres.ID;
                                presItem.Order = -1;
                                presItemsStore.AddWithoutNotification(presItem);
                            }
                        }

                        if (Directory.Exists (tempPath + "r")) {
                            Directory.Delete(tempPath + "r", true);
                        }

                        // The source PDF is deleted after a successful import, so the caller's
                        // file does not survive it.
                        File.Delete(filePath);

                        Threading.InvokeOnMainThread(() => AppManager.UI.StatusPopup.ShowCreated(string.Format("Presentation '{0}' created", fileName)));
                        if (callback != null)
                        {
                            callback(true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from rendering or storing lands here and is shown as a failure
                    // popup with the exception message.
                    Threading.InvokeOnMainThread(() => AppManager.UI.StatusPopup.ShowFailed(string.Format("Importing PDF '{0}' failed: {1}", fileName, ex.Message)));
                }
            }, true);
        }
    }
}
