/*
 * Builds a package folder: a contents subfolder for files, and a Package.mspec XML manifest whose
 * package element holds metadata, files and content sections. The constructor writes the skeleton
 * manifest, reloads it into Xml and fills the metadata section. AddFile, AddFileAsPNG and
 * AddContent then place files or nodes, and each rewrites the whole manifest to MspecFile through
 * Update. Metadata elements added in the constructor reach disk only at the first such call.
 */
using System;
using System.IO;
using System.Xml.Linq;

using Cymetra.UI;

namespace Cyvetix.Folio.Mspec
{
    public class MetaBuilder
    {
        public string Folder { get; private set; }

        public string ContentsFolder { get; private set; }
        public string MspecFile { get; private set; }

        public Metadata Metadata { get; private set; } // a reference

        /// <summary>
        /// The skeleton has no format placeholders, so the string.Format call in the constructor
        /// writes it unchanged; metadata values enter as elements after the reload.
        /// </summary>
        private const string _mspecFormat =
            "<?xml version=\"1.0\"?>\n" +
            "                                    <package>\n" +
            "                                        <metadata />\n" +
            "                                        <files />\n" +
            "                                        <content />\n" +
            "                                    </package>";

        public XDocument Xml { get; private set; }
        /// <summary>
        /// Cached files section that WriteFileElement appends to; it is set at the end of the
        /// constructor.
        /// </summary>
        private XElement _filesNode = null;

        public void AddFileAsPNG(Image image, string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException("filename");
            }
            if (image == null) 
            {
                throw new ArgumentNullException("image");
            }
            // The image is saved directly under ContentsFolder, so its manifest entry gets target
            // "contents".
            image.SaveAsPng(Path.Combine(ContentsFolder, filename));
            WriteFileElement(filename);
        }

        public void AddFile(string filename, string destPath)
        {
            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException("filename");
            }
            if (!File.Exists(filename))
            {
                throw new ArgumentException("Does not exist", "filename");
            }
            // Only the file name is kept. For example, source "C:/in/a.png" with destPath "img"
            // lands at ContentsFolder/img/a.png and is recorded with src "contents\img\a.png" and
            // target "contents\img".
            var file = new FileInfo(filename).Name;
            var destFolder = Path.Combine(ContentsFolder, destPath);
            Directory.CreateDirectory(destFolder); 
            // File.Copy without overwrite throws if the destination file already exists.
            File.Copy(filename, Path.Combine(destFolder, file));
            WriteFileElement(Path.Combine(destPath, file), destPath);
        }

        public void AddContent(XElement node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            // Content nodes are appended in call order to the package/content section and saved at
            // once.
            var content = Xml.Element("package").Element("content");
            content.Add(node);
            Update();
        }

        public MetaBuilder(Metadata metadata, string folder)
        {
            Folder = folder;
            Metadata = metadata;
            // setup folder
            if (string.IsNullOrEmpty(folder))
            {
                throw new ArgumentNullException("folder");
            }
            if (metadata == null)
            {
                throw new ArgumentNullException("metadata");
            }
            if (!Directory.Exists(Folder))
            {
                throw new Exception(String.Format("Build folder doesn't exist: {0}", folder));
            }
            // The contents folder is created if missing; CreateDirectory does nothing when it
            // already exists.
            ContentsFolder = Folder + "/contents";
            Directory.CreateDirectory(ContentsFolder);

            // setup folder with skeleton structure
            MspecFile = Path.Combine(Folder, "Package.mspec");
            string spec = string.Format(_mspecFormat, Metadata.Id, Metadata.Version, Metadata.Authors, Metadata.Description,
                                                    Metadata.Summary, Metadata.Tags, Metadata.ReleaseNotes);
            File.WriteAllText(MspecFile, spec);

            // setup meta xml
            Xml = new XDocument();
            // Reloads the written skeleton; later changes are written back to MspecFile by
            // Update.
            using (var file = File.OpenRead(Folder + "/Package.mspec"))
            {
                Xml = XDocument.Load(file);
            }
            XElement node = null;
            // Elements are appended in a fixed order: id, version, authors, description, summary,
            // tags, releaseNotes. A null field would throw from the XElement.Value setter.
            var metadataNode = Xml.Element("package").Element("metadata");
            node = new XElement("id");
            node.Value = Metadata.Id;
            metadataNode.Add(node);
            node = new XElement("version");
            node.Value = Metadata.Version;
            metadataNode.Add(node);
            node = new XElement("authors");
            node.Value = Metadata.Authors;
            metadataNode.Add(node);
            node = new XElement("description");
            node.Value = Metadata.Description;
            metadataNode.Add(node);
            node = new XElement("summary");
            node.Value = Metadata.Summary;
            metadataNode.Add(node);
            node = new XElement("tags");
            node.Value = Metadata.Tags;
            metadataNode.Add(node);
            node = new XElement("releaseNotes");
            node.Value = Metadata.ReleaseNotes;
            metadataNode.Add(node);

            _filesNode = Xml.Element("package").Element("files");
        }

        private void Update()
        {
            Xml.Save(MspecFile);
        }

        private void WriteFileElement(string srcPath, string destPath = "", string placeholderPath = "")
        {
            XElement node = new XElement("file");
            // Paths are prefixed with "contents" and forward slashes become backslashes, so
            // manifest paths use backslash separators whatever the caller passed.
            node.Add(new XAttribute("src", Path.Combine("contents", srcPath).Replace("/", "\\")));
            node.Add(new XAttribute("target", Path.Combine("contents", destPath).Replace("/", "\\")));
            if (!string.IsNullOrEmpty(placeholderPath)) {
                node.Add(new XAttribute("placeholder", placeholderPath));
            }
            _filesNode.Add(node);
            Update();
        }
    }
}
