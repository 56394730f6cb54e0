/*
 * Builds a Collection from an issue XML document in a fixed order: header fields, metadata and
 * options, directory options, assets, sections, index nodes, pages and then articles. The order
 * matters because later stages use earlier results: pages link to parsed assets by id, index nodes
 * and articles take section titles, and articles pick pages from the list already collected. A
 * stage name is updated before each step so the single catch block can report where parsing
 * stopped. On failure the partly filled Collection is still returned, and IsValid is set only once
 * every stage has finished.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Cymetra.Assets;
using Cymetra.Viewer;
using Cymetra.UI;

using System.Linq;
using Cymetra;

namespace Cyvetix.ContentParsers
{
	/// <summary>
	/// This is a parser for the Issue content file format
	/// </summary>
	public class IssueParser : Parserbase
	{
        public IssueParser()
        {
        }

        public IssueParser(Diagnostics diagnostics) : base(diagnostics)
        {
        }

        public Collection ParseIssue(string id, string path, XElement root)
        {
           Collection issue = null;

			string stage = "details";
			try
			{
                // A null root returns null without a warning, unlike a later failure, which
                // returns the partial issue.
                if (root == null)
                    return null;

				issue = new Collection(id);
				issue.Version = LoadAttribute(root, "version", true);
	
				issue.Title = LoadChildValue(root, "title", true);
				issue.Image = LoadChildValue(root, "image", true);
				issue.Thumb = LoadChildValue(root, "thumb", false);
				issue.Path = path;

				stage = "meta";
				foreach (XElement xe in TryParseItems(root.Element("metadata"), "meta", false))
				{
					string k = LoadAttribute(xe, "key", true);
					string v = xe.Value;
					issue.MetaData.Add(k,v);
				}

                stage = "options";
                foreach (XElement xe in TryParseItems(root.Element("options"), "option", false))
                {
                    string k = LoadAttribute(xe, "key", true);
                    string v = xe.Value;
                    issue.Options.Add(k, v);
                }

				// issue options
				stage = "params";
				
				// The directory options are lowercased and become empty when the option is missing
				// or empty.
				string imagesDir = GetOption(issue.Options, "imagesDir", false, "").ToLower();
				string thumbsDir = GetOption(issue.Options, "thumbsDir", false, "").ToLower();
				string htmlDir = GetOption(issue.Options, "htmlDir", false, "").ToLower();

				// parse images
				issue.Image = MakeFileValue(path, issue.Image, imagesDir, false);
				// With no thumb given, the already resolved image path is reused as the thumbnail.
				if (string.IsNullOrEmpty(issue.Thumb))
					issue.Thumb = issue.Image;
				else
					issue.Thumb = MakeFileValue(path, issue.Thumb, thumbsDir, false);

				// parse assets
				stage = "assets";
				List<Asset> assets = new List<Asset>();

                {
				AssetsParser ap = new AssetsParser(Diagnostics);
			    // The asset parser shares this parser's Diagnostics, so its warnings land in the
			    // same list.
			    assets.AddRange(ap.ParseAssets(id, path, root, imagesDir));
                }

				// parse sections
				stage = "sections";
				Dictionary<string, Section> sections = new Dictionary<string, Section>();
				foreach (XElement xe in TryParseItems(root.Element("sections"), "section", false))
				{
					string sid = LoadAttribute(xe, "id", true);
					Section sec = new Section(sid);
					sec.Title = LoadChildValue(xe, "title", true);
					sec.Thumb = LoadChildValue(xe, "thumb", false);
					sec.Thumb = MakeFileValue(path, sec.Thumb, thumbsDir, false);

                    // The first section with a given id wins; its title and thumb are what nodes
                    // and articles see.
                    if(sections.ContainsKey(sid))
                    {
                        Diagnostics.WriteWarning("Duplicate section ignored: id={0}", sid);
                    }
                    else
                    {
					    sections.Add(sid, sec);
                    }
				}
			
				// parse index
				stage = "index";
				foreach (XElement xe in TryParseItems(root.Element("index"), "node", false))
				{
					string nid = LoadAttribute(xe, "id", true);
					IndexNode n = new IndexNode(nid, issue.Id);
					n.PageId = LoadAttribute(xe, "pageId", true);
					n.Title = LoadChildValue(xe, "title", true);
					n.Keywords = LoadChildValue(xe, "keywords", false);
					// Nodes without a sectionId, or with one that names no parsed section, keep
					// the placeholder id "-1" and section "None".
					n.SectionId = "-1";
					n.Section = "None";
					string secid = LoadAttribute(xe, "sectionId", false);
					if (!string.IsNullOrEmpty(secid) && sections.ContainsKey(secid))
					{
						n.SectionId = secid;
						n.Section = sections[secid].Title;
					}
                    foreach (XElement x in xe.Elements())
                    {
                        if(x.Name != "title" && x.Name != "keywords")
                        {
                            n.Elements.Add(x.Name.ToString(), x.Value);
                        }
                    }
					issue.IndexNodes.Add(n);
				}

                // parse pages
                stage = "pages";
                foreach (XElement xe in TryParseItems(root.Element("pages"), "page", false))
                {
                    string pid = LoadAttribute(xe, "id", true);

                    Page p = new Page(pid, issue);
                    p.Title = LoadChildValue(xe, "title", false);
                    p.Definition = LoadChildValue(xe, "ref", true);
                    p.Thumb = LoadChildValue(xe, "thumb", false);
                    p.Thumb = MakeFileValue(path, p.Thumb, thumbsDir, false);
                    // The type is lowercased, so "Image" and "IMAGE" both select the image branch;
                    // any other value leaves the page Unknown and its ref unresolved.
                    var type = LoadAttribute(xe, "type", true).ToLower();

			        switch (type)
			        {
			            case "image":
			                p.Type = PageContentType.Image;
                            // Page refs are required here, so a missing image or html file throws
                            // and ends the whole issue at the pages stage.
                            p.Definition = MakeFileValue(path, p.Definition, imagesDir, true);
			                break;
			            case "html":
			                p.Type = PageContentType.Html;
                            p.Definition = MakeFileValue(path, p.Definition, htmlDir, true);
			                break;
			            default:
			                p.Type = PageContentType.Unknown;
			                break;
			        }

                    // An asset entry with no assetId, or with one not among the parsed assets, is
                    // skipped without a warning; otherwise the first asset with that id is linked.
                    foreach (var item in TryParseItems(xe.Element("assets"), "asset", false))
                    {
                        {
                            var assetid = LoadAttribute(item, "assetId", false);
                            if (!string.IsNullOrEmpty(assetid))
                            {
                                var a = assets.Where(a2 => a2.Id == assetid).FirstOrDefault();
                                if(a != null)
                                {
                                    p.Assets.Add(a);
                                }
                            }
                        }
                    }

			        // Pages are deduplicated by their resolved Definition, not by id, so two ids
			        // pointing to the same file keep only the first.
			        if (issue.Pages.Where(pg => pg.Definition == p.Definition).Count() > 0)
                    {
                        Diagnostics.WriteWarning("Ignoring duplicate page ref '{0}' found on page id '{1}'", p.Definition, pid);
                    }
                    else
                    {
                        issue.Pages.Add(p);
                    }

                }

                // parse groups
                stage = "articles";
                // Items are required here: a missing articles element, or one with no article
                // children, throws, and the issue comes back without IsValid being set.
                foreach (XElement xe in TryParseItems(root.Element("articles"), "article", true))
                {
                    var o = new Cymetra.Viewer.Group();
                    o.Title = LoadChildValue(xe, "title", true);
                    o.Thumbnail = LoadChildValue(xe, "thumb", false);
                    o.Thumbnail = MakeFileValue(path, o.Thumbnail, thumbsDir, false);
                    // An article is marked Indexed only when its sectionId names a parsed section,
                    // which also supplies a fallback thumbnail.
                    o.Indexed = false;
					string secid = LoadAttribute(xe, "sectionId", false);
					if (!string.IsNullOrEmpty(secid) && sections.ContainsKey(secid))
					{
						o.Section = sections[secid].Title;
						if (string.IsNullOrEmpty(o.Thumbnail))
							o.Thumbnail = sections[secid].Thumb;
						o.Indexed = true;
					}

                    // Each article must list at least one page, otherwise the whole issue fails at
                    // this stage.
                    foreach (XElement xe2 in TryParseItems(xe.Element("pages"), "page", true))
                    {
                        {
                            var pageid = LoadAttribute(xe2, "pageId", true);
                            if (!string.IsNullOrEmpty(pageid))
                            {
                                // Ids matching no collected page, including pages dropped as
                                // duplicates, only raise a warning.
                                var p = issue.Pages.Where(pg => pg.Id == pageid).FirstOrDefault();
                                if (p == null)
                                {
                                    Diagnostics.WriteWarning("Article '{0}' contains invalid page id '{1}'", o.Title, pageid);
                                }
                                else
                                {
                                    // An untitled page takes the title of the first article that
                                    // lists it.
                                    if (string.IsNullOrEmpty(p.Title))
                                        p.Title = o.Title;
                                    o.Pages.Add(p);
                                }
                            }
                        }
                    }
                    issue.Groups.Add(o);
                }

				issue.IsValid = true;
			}
			catch (Exception ex)
			{
				Diagnostics.WriteWarning("Couldn't parse issue '{0}' stage '{1}': {2}", id, stage, ex.Message);
			}

			return issue;
		}
	}

}
