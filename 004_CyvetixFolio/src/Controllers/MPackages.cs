/*
 * Keeps the app's local data packages in step with a remote package feed.
 * EnsurePackagesAreInstalled is the entry point. With nothing installed, it installs bundled asset
 * packages through CopyFileFromAssetsToPath and InstallPackageFromFile, or else downloads the main
 * package (the one whose ID ends in "-v2") and then the client-download dependencies listed in
 * that package's content.xml. With packages already present, it fetches only the missing
 * dependencies. Installed packages live in the app's files directory under "packages", one
 * subfolder per package ID, and every non-main package's "contents" folder is merged into the main
 * package's "contents". The constructor must be given an Android Context, because the file and
 * asset methods reach the files directory through it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using Android.Content;
using Android.Net;
using Java.Util.Zip;

namespace Cyvetix.Folio.Controllers
{
    /// <summary>
    /// One package as read from the feed or from a local spec file. Feed entries fill ID, Version,
    /// URL and PackageSize, while GetLocalAllPackagesInfo fills only ID and Version, leaving URL
    /// null and PackageSize 0.
    /// </summary>
    public class PackageInfo
    {
        public string ID { get; set; }
        public string Version{ get; set; }
        public string URL  { get; set; }
        public long PackageSize  { get; set; }

        public bool ClientDownload  { get; set; }
    }
    /// <summary>
    /// One asyncDependency element from a package's content.xml. ClientDownload is true only when
    /// its clientDownload attribute reads "true" in any letter case.
    /// </summary>
    public class AsyncDependency
    {
        public string ID { get; set; }
        public bool ClientDownload  { get; set; }
    }
	public class MPackages
	{
        /// <summary>
        /// Both defaults are always overwritten by the constructor, which is the class's only
        /// constructor.
        /// </summary>
        string sPackageServer = "http://stagingpackages.example";
        string sMainPackageID = "samplepackage0001";
        /// <summary>
        /// The constructor casts whatever object it receives, so a non-Context argument throws
        /// InvalidCastException there. A null argument is accepted, but every method that reads the
        /// files directory or assets then needs it non-null.
        /// </summary>
        Android.Content.Context m_context;

        /// <summary>
        /// When non-empty, a first install uses these bundled files instead of the server. Each
        /// entry's Path must name a file at the root of the APK assets, and its Id names the
        /// package folder it is installed into.
        /// </summary>
        public List<PreinstallPackage> PreinstalledPackages;
        
        public MPackages(string sPackageServer, string sMainPackageID, Object context = null)
		{
            // Only the scheme is checked here; the PackageServer setter skips this check and
            // rejects only null or empty values.
            if (!sPackageServer.StartsWith("http://") && !sPackageServer.StartsWith("https://"))
            {
                throw new Exception("The Package Server must start with http:// or https://");
            }
            this.sPackageServer = sPackageServer;
            this.sMainPackageID = sMainPackageID;
            m_context = (Android.Content.Context) context;
        }

        /// <summary>
        /// A null or empty value is ignored and the previous server is kept.
        /// </summary>
        public string PackageServer
        {
            get { return sPackageServer; }
            set { if (!string.IsNullOrEmpty(value)) sPackageServer = value; }
        }

        /// <summary>
        /// A null or empty value is ignored and the previous main ID is kept.
        /// </summary>
        public string MainPackageID
        {
            get { return sMainPackageID; }
            set { if (!string.IsNullOrEmpty(value)) sMainPackageID = value; }
        }
        /// <summary>
        /// Returns true when the device has a connected active network. sHost is only tested for
        /// null or empty, which returns false, and is not contacted. context must be an Android
        /// Context, since it is cast without a check.
        /// </summary>
        public static bool IsHostReachable(string sHost, Object context = null)
        {
            if (string.IsNullOrEmpty(sHost))
                return false;

            ConnectivityManager connectivityManager = (ConnectivityManager)((Android.Content.Context)context).GetSystemService(Context.ConnectivityService);
            NetworkInfo activeConnection = connectivityManager.ActiveNetworkInfo;
            if ((activeConnection != null) && activeConnection.IsConnected)
                return true;
            return false;

        }

        public List<PackageInfo> GetRemoteAllPackagesInfo()
        {
            string sURL = sPackageServer + "/api/v2/Packages()?$filter=substringof(%27" + sMainPackageID + "%27,Id)%20and%20IsLatestVersion";
            WebClient wc = new WebClient();
            // DownloadString throws on network or HTTP failure and nothing here catches it, so
            // callers get the exception rather than an empty list.
            string sResult = wc.DownloadString(sURL);
            List<PackageInfo> info = new List<PackageInfo>();
            if (!string.IsNullOrEmpty(sResult))
            {
                XmlDocument doc = new XmlDocument();
                // With the resolver cleared, LoadXml fetches no external DTDs or entities.
                doc.XmlResolver = null;
                doc.LoadXml(sResult);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                // The prefixes map the Atom feed and the OData data and metadata namespaces,
                // because Version and PackageSize sit under m:properties in each entry.
                nsmgr.AddNamespace("ns", "http://www.w3.org/2005/Atom");
                nsmgr.AddNamespace("d", "http://schemas.microsoft.com/ado/2007/08/dataservices");
                nsmgr.AddNamespace("m", "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata");
                XmlNodeList xnPackages = doc.SelectNodes("/ns:feed/ns:entry",nsmgr);
                foreach (XmlNode xn in xnPackages)
                {
                    PackageInfo pi = new PackageInfo();
                    XmlNode xt = xn.SelectSingleNode("ns:title",nsmgr);
                    if (xt != null)
                        pi.ID = xt.InnerText;

                    xt = xn.SelectSingleNode("m:properties/d:Version", nsmgr);
                    if (xt != null)
                        pi.Version = xt.InnerText;

                    // A missing PackageSize node, or text that does not parse as Int64, leaves the
                    // size at 0, so the completeness check below drops that entry.
                    xt = xn.SelectSingleNode("m:properties/d:PackageSize", nsmgr);
                    if (xt != null)
                    {
                        string s = xt.InnerText;

                        long n;
                        if (!Int64.TryParse(s, out n))
                        {
                            pi.PackageSize = 0;
                        }
                        else
                        {
                            pi.PackageSize = n;
                        }
                    }
                    // The download URL is the src attribute of the entry's content element. An
                    // entry lacking either makes this line throw instead of being skipped.
                    xt = xn.SelectSingleNode("ns:content",nsmgr);
                    pi.URL = xt.Attributes["src"].Value;
                    // Only complete entries are kept. For example, an entry whose PackageSize
                    // reads "abc" gets size 0 and is left out.
                    if (!string.IsNullOrEmpty(pi.ID) && !string.IsNullOrEmpty(pi.Version) && !string.IsNullOrEmpty(pi.URL) && pi.PackageSize!=0)
                        info.Add(pi);

                }
            }
            return info;
        }
        /// <summary>
        /// Scans each subfolder of files/packages for a spec file named *.mspec (before
        /// InstallPackage renames it) or *.mpkg.1.xml (after), and reads id and version from its
        /// nuspec metadata. Returns an empty list when the packages folder does not exist, and
        /// skips subfolders without such a file.
        /// </summary>
        public List<PackageInfo> GetLocalAllPackagesInfo()
        {
            List<PackageInfo> info = new List<PackageInfo>();
            string sAppDataFolder = m_context.ApplicationContext.FilesDir.AbsolutePath;
            string sPackageFolder = Path.Combine(sAppDataFolder, "packages");
            if (!Directory.Exists(sPackageFolder))
            {
                return info;
            }
            string[] tmpDir = Directory.GetDirectories(sPackageFolder);

            foreach (string sDir in tmpDir)
            {
                
                string[] tmpFile = Directory.GetFiles(sDir, "*.mspec").Concat(Directory.GetFiles(sDir, "*.mpkg.1.xml")).ToArray();
                if (tmpFile.Length > 0)
                {
                    PackageInfo pi = new PackageInfo();

                    XmlDocument doc = new XmlDocument();
                    // Only the first match is read. The .mspec names come first in the
                    // concatenation, so a .mspec wins over a .mpkg.1.xml in the same folder.
                    doc.Load(tmpFile[0]);

                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                    nsmgr.AddNamespace("nuspec", "http://schemas.microsoft.com/packaging/2010/07/nuspec.xsd");

                    // A spec without an id or version element makes SelectSingleNode return null,
                    // and this line throws.
                    pi.ID = doc.SelectSingleNode("/nuspec:package/nuspec:metadata/nuspec:id", nsmgr).InnerText;
                    pi.Version = doc.SelectSingleNode("/nuspec:package/nuspec:metadata/nuspec:version", nsmgr).InnerText;
                    info.Add(pi);
                }
            }
            return info;
        }
        /// <summary>
        /// Downloads the package to files/packages/&lt;ID&gt;/&lt;ID&gt;.zip and extracts it there.
        /// It then keeps the archive renamed to .mpkg, moves a non-main package's contents into the
        /// main package's contents folder, and renames &lt;ID&gt;.mspec to &lt;ID&gt;.mpkg.1.xml.
        /// Returns the extraction result; a failed download returns false after only creating the
        /// folder.
        /// </summary>
        public bool InstallPackage(PackageInfo pi)
        {
            bool result = false;
            string sAppDataFolder = m_context.ApplicationContext.FilesDir.AbsolutePath;
            string sPackageFolder = Path.Combine(sAppDataFolder, "packages", pi.ID);
            if (!Directory.Exists(sPackageFolder))
            {
                Directory.CreateDirectory(sPackageFolder);
            }   
            string sFilename = DownloadPackage(pi,sPackageFolder);
            if (sFilename != null)
            {   
                result = DecompressPackage(sFilename, sPackageFolder);
                // Deleting the old file first lets a reinstall rename the archive, because
                // File.Move without overwrite throws when the target exists. For example, abc.zip
                // becomes abc.mpkg.
                if (File.Exists(sFilename.Replace(".zip", ".mpkg")))
                    File.Delete(sFilename.Replace(".zip", ".mpkg"));
                File.Move(sFilename,sFilename.Replace(".zip",".mpkg"));
                // Every package other than the main ID plus "-v2" has its contents merged into the
                // main package. DirectoryCopy deletes each file and subfolder it moves, so the
                // non-recursive Directory.Delete then finds the folder empty.
                if (pi.ID != sMainPackageID + "-v2")
                {
                    string sPackageExportFolder = Path.Combine(sAppDataFolder, "packages",sMainPackageID + "-v2","contents");
                    string sPackageImportFolder = Path.Combine(sPackageFolder, "contents");
                    MPackages.DirectoryCopy(sPackageImportFolder,sPackageExportFolder,true);
                    Directory.Delete(sPackageImportFolder);
                }
                // The spec must have been extracted under exactly this name, since File.Move
                // throws when the source is missing. After the rename, GetLocalAllPackagesInfo
                // still finds it through the *.mpkg.1.xml pattern.
                string sOldFile = Path.Combine(sPackageFolder, pi.ID + ".mspec");
                string sNewFile = Path.Combine(sPackageFolder, pi.ID + ".mpkg.1.xml");
                File.Move(sOldFile, sNewFile, true);
            }

            return result;
        }
        /// <summary>
        /// Runs the same extraction and contents merge as InstallPackage, but from an archive
        /// already on disk, and leaves the spec under its extracted name. Returns false without
        /// touching the disk when the path is null, empty or does not exist.
        /// </summary>
        public bool InstallPackageFromFile(string sID,string sFilename)
        {
            bool result = false;
            if (string.IsNullOrEmpty(sFilename))
            {
                return false;
            }
            if (!File.Exists(sFilename))
            {
                return false;
            }   
            
            string sAppDataFolder = m_context.ApplicationContext.FilesDir.AbsolutePath;
            string sPackageFolder = Path.Combine(sAppDataFolder, "packages", sID);
            if (!Directory.Exists(sPackageFolder))
            {
                Directory.CreateDirectory(sPackageFolder);
            }   
            result = DecompressPackage(sFilename, sPackageFolder);
            // The source archive is removed whether or not extraction succeeded.
            File.Delete(sFilename);
            if (sID != sMainPackageID + "-v2")
            {
                string sPackageExportFolder = Path.Combine(m_context.ApplicationContext.FilesDir.AbsolutePath, "packages",sMainPackageID + "-v2", "contents");
                string sPackageImportFolder = Path.Combine(sPackageFolder, "contents");
                MPackages.DirectoryCopy(sPackageImportFolder,sPackageExportFolder,true);
                Directory.Delete(sPackageImportFolder);
            }
            return result;
        }
        /// <summary>
        /// Saves the package to &lt;sPackagePath&gt;/&lt;ID&gt;.zip and returns that path, or null
        /// when anything in the try throws. This includes an unparsable URL, because the Uri
        /// constructor runs inside the try.
        /// </summary>
        public string DownloadPackage(PackageInfo pi,string sPackagePath)
        {
            string sFilename = null;
            
            sFilename = Path.Combine(sPackagePath, pi.ID + ".zip");

            WebClient client = new WebClient();
            try
            {
                client.DownloadFile(new System.Uri(pi.URL), sFilename);
            }
            catch (Exception)
            {
                sFilename = null;
            }
            return sFilename;
        }
        /// <summary>
        /// Reads entries in order through a ZipInputStream, creating folders for directory entries
        /// and writing out file entries. An entry whose resolved path falls outside sOutputPath is
        /// skipped and turns the result false, while the remaining entries are still extracted.
        /// </summary>
        public bool DecompressPackage(string sFilename, string sOutputPath)
        {
            bool result = true;
            var zipFile = new ZipFile(sFilename);
            int count = zipFile.Size();
            Stream fin = File.OpenRead(sFilename);
            var zis = new ZipInputStream(fin);
            ZipEntry entry = null;
            while ((entry = zis.NextEntry) != null)  
            {
                if (entry.IsDirectory)
                {
                    string sDirectory = Path.Combine(sOutputPath, entry.Name);
                    if (!IsInsideFolder(sOutputPath, sDirectory))
                    {
                        result = false;
                        continue;
                    }
                    Directory.CreateDirectory(sDirectory);
                }
                else
                {
                    //Android zip library reports spaces as %20 that's why we use string replace here
                    string sName = entry.Name.Replace(" ", "+").Replace("%20", "+");
                    string sOutputFile = Path.Combine(sOutputPath, sName);
                    if (!IsInsideFolder(sOutputPath, sOutputFile))
                    {
                        result = false;
                        continue;
                    }
                    string sFiles = Path.GetFileName(sOutputFile);
                    string sPath = Path.GetDirectoryName(sOutputFile);
                    // Parent folders are created here because an archive may list files without
                    // separate directory entries for their folders.
                    if (!Directory.Exists(sPath))
                    {
                        Directory.CreateDirectory(sPath);
                    }
                    // The buffer matches the entry size but is capped at 512 KiB, and an unknown
                    // size (-1) or zero size also gets 512 KiB. For example, a 10,000-byte entry
                    // uses a 10,000-byte buffer, and a 2 MB entry uses 524,288 bytes.
                    int size = (int) entry.Size;
                    if (size <= 0 || size > 512 * 1024)
                    {
                        size = 512 * 1024;
                    }
                    byte[] buffer = new byte[size];

                    Java.IO.FileOutputStream writer = new Java.IO.FileOutputStream(sOutputFile);
                    int n = 0;
                    // ZipInputStream.Read returns -1 at the end of the current entry, not the end
                    // of the archive, so this loop writes exactly one entry.
                    while ((n = zis.Read(buffer, 0, size)) != -1)
                    {
                        writer.Write(buffer, 0, n);
                    }
                    writer.Flush();
                    writer.Close();
                }
            }
            zis.Close();
            fin.Close();
            
            return result;

        }
        /// <summary>
        /// Keeps extracted paths within the base folder. Both paths are made absolute, the base
        /// gets exactly one trailing separator, and the test is an ordinal prefix match. For
        /// example, base /data/pkg accepts /data/pkg/a.txt but rejects /data/pkg/../x, which
        /// resolves to /data/x. It also rejects /data/pkgX/y, which the added separator stops from
        /// matching.
        /// </summary>
        private static bool IsInsideFolder(string sBaseFolder, string sPath)
        {
            string sFullBase = Path.GetFullPath(sBaseFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string sFullPath = Path.GetFullPath(sPath);
            return sFullPath.StartsWith(sFullBase, StringComparison.Ordinal);
        }
        /// <summary>
        /// Reads files/packages/&lt;sBaseID&gt;/content.xml and returns one AsyncDependency per
        /// asyncDependency element under /content/asyncDependencies. Returns null when the file is
        /// missing. When reading or parsing throws, the catch ends the scan and the list built so
        /// far is returned, possibly empty.
        /// </summary>
        public List<AsyncDependency> GetAsyncDependencies(string sBaseID)
        {
            string sAppDataFolder = m_context.ApplicationContext.FilesDir.AbsolutePath;
            string sContentFile = Path.Combine(sAppDataFolder, "packages", sBaseID, "content.xml");
            if (!File.Exists(sContentFile))
            {
                return null;
            }
            List<AsyncDependency> dependencies = new List<AsyncDependency>();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                string sContent = File.ReadAllText(sContentFile);
                if (!string.IsNullOrEmpty(sContent))
                {
                    // Every character outside 7-bit ASCII is stripped before parsing, so an id of
                    // "café" is read as "caf".
                    doc.LoadXml(System.Text.RegularExpressions.Regex.Replace(sContent, @"[^\u0000-\u007F]", string.Empty));
                    XmlNode dependenciesNode = doc.SelectSingleNode("/content/asyncDependencies");
                    if (dependenciesNode != null)
                    {
                        XmlNodeList dependencyNodes = dependenciesNode.SelectNodes("asyncDependency");
                        foreach (XmlNode dependencyNode in dependencyNodes)
                        {
                            // An element without an id attribute throws here, and the catch below
                            // then ends the whole scan.
                            string sID = dependencyNode.Attributes["id"].Value;
                            var xa = dependencyNode.Attributes["clientDownload"];
                            string sClientDownload;
                            // A missing clientDownload attribute counts as "false", so such a
                            // dependency is kept with ClientDownload false.
                            if (xa == null)
                            {
                                sClientDownload = "false";
                            }
                            else
                            {
                                sClientDownload = dependencyNode.Attributes["clientDownload"].Value;
                            }
                            if (!string.IsNullOrEmpty(sID) && !string.IsNullOrEmpty(sClientDownload))
                            {
                                AsyncDependency ad = new AsyncDependency();
                                ad.ID = sID;
                                ad.ClientDownload = (sClientDownload.ToLower().Equals("true") ) ? true : false;
                                dependencies.Add(ad);
                            }
                
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //ignored
            }   
            return dependencies;
        }

        /// <summary>
        /// Moves rather than copies. Each file is copied with overwrite into destDirName and then
        /// deleted from the source. With copySubDirs, each subfolder is handled recursively and
        /// then removed. Throws DirectoryNotFoundException when the source is missing. The source
        /// folder itself is left in place, empty when copySubDirs is true, for the caller to
        /// delete.
        /// </summary>
        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }
            DirectoryInfo[] dirs = dir.GetDirectories();

            // If the destination directory doesn't exist, create it. 
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the file contents of the directory to copy.
            FileInfo[] files = dir.GetFiles();

            foreach (FileInfo file in files)
            {
                // Create the path to the new copy of the file.
                string temppath = Path.Combine(destDirName, file.Name);

                // Copy the file. 
                file.CopyTo(temppath, true);
                file.Delete();
            }

            // If copySubDirs is true, copy the subdirectories.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    // Create the subdirectory.
                    string temppath = Path.Combine(destDirName, subdir.Name);

                    // Copy the subdirectories.
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                    // The non-recursive delete succeeds because the recursive call has just
                    // emptied this subfolder.
                    Directory.Delete(subdir.FullName);
                }
            }
        }
		/// <summary>
		/// Returns true once the main package and its client-download dependencies are in place.
		/// updateCallback receives a status text, the current index and the total, with 0 and 0 for
		/// steps that have no count.
		/// </summary>
		public bool EnsurePackagesAreInstalled(Action<string, int, int> updateCallback = null)
		{
            bool result = false;
            List<PackageInfo> piLocal = GetLocalAllPackagesInfo();
            // No local packages means a first install, which prefers bundled assets over the
            // server.
            if (piLocal.Count == 0)
            {
                if (updateCallback != null)
                {
                    updateCallback("Installing data packages", 0, 0);
                }
                if (PreinstalledPackages != null && PreinstalledPackages.Count > 0)
                {
                    result = true;
                    // Stops at the first bundled package that fails to install and returns false.
                    // An entry whose asset is not found is skipped and does not change the result.
                    for (int i = 0; i < PreinstalledPackages.Count; i++)
                    {
                        if (updateCallback != null)
                        {
                            updateCallback("Installing " + PreinstalledPackages[i].Id, i, PreinstalledPackages.Count);
                        }
                        // The asset is copied to the root of the files directory, and
                        // InstallPackageFromFile deletes that copy after extracting it.
                        string sFile = CopyFileFromAssetsToPath(PreinstalledPackages[i].Path, m_context.ApplicationContext.FilesDir.AbsolutePath, m_context);
                        if (sFile != null)
                        {
                            bool innerResult = InstallPackageFromFile(PreinstalledPackages[i].Id, sFile);
                            if (!innerResult)
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                    return result;
                }
                else
                {
                    string strippedSourceUrl = PackageServer.Substring(PackageServer.IndexOf("://") + 3);
                    if (!IsHostReachable(strippedSourceUrl, m_context))
                    {
                        return false;
                    }
                    List<PackageInfo> piRemote = GetRemoteAllPackagesInfo();
                    if (piRemote != null)
                    {
                        // The first remote entry whose ID ends in "-v2" is treated as the main
                        // package, without being compared to sMainPackageID.
                        PackageInfo piRemoteMain = piRemote.Where(o => o.ID.EndsWith("-v2")).FirstOrDefault();
                        if (piRemoteMain != null)
                        {
                            if (updateCallback != null)
                            {
                                updateCallback("Installing main package", 0, 0);
                            }
                            if (InstallPackage(piRemoteMain))
                            {
                                // Dependencies come from the content.xml just extracted. A null
                                // list (no file) is treated as empty, and only ClientDownload
                                // entries are installed here.
                                List<AsyncDependency> lst2 = (List<AsyncDependency>) GetAsyncDependencies(piRemoteMain.ID);
                                List<AsyncDependency> lst = (lst2 ?? new List<AsyncDependency>()).Where(o => o.ClientDownload == true).ToList();
                                if (lst != null)
                                {
                                    int n = lst.Count;
                                    int nInstalled = 0;
                                    foreach (AsyncDependency dependency in lst)
                                    {
                                        if (updateCallback != null)
                                        {
                                            updateCallback("Installing " + dependency.ID, nInstalled,n);
                                        }
                                        PackageInfo d = piRemote.Where(q => (q.ID.Equals(dependency.ID))).FirstOrDefault();
                                        if (d != null)
                                        {
                                            if (InstallPackage(d))
                                            {
                                                nInstalled++;
                                            }
                                        }
                                        
                                    }
                                    // Every client-download dependency must install, and one
                                    // missing from the feed counts as a failure. With no
                                    // dependencies, n and nInstalled are both 0 and the result is
                                    // true. A failed main install leaves the result false.
                                    if (nInstalled == n)
                                    {
                                        result = true;
                                    }
                                }   

                            }

                        }
                    }

                }
            }
            else
            {
                // When packages exist but none ends in "-v2", the packages folder is wiped and the
                // method calls itself. The now empty folder sends that call into the first-install
                // branch.
                PackageInfo piLocalMain = piLocal.Where(o => o.ID.EndsWith("-v2")).FirstOrDefault();
                if (piLocalMain == null)
                {
                    //RE-INSTALL EVERYTHING!!!
                    string sAppDataFolder = m_context.ApplicationContext.FilesDir.AbsolutePath;
                    string sPackageFolder = Path.Combine(sAppDataFolder, "packages");
                    Directory.Delete(sPackageFolder, true);
                    Directory.CreateDirectory(sPackageFolder);
                    return EnsurePackagesAreInstalled(updateCallback);
                }
                List<AsyncDependency> lst2 = (List<AsyncDependency>)GetAsyncDependencies(piLocalMain.ID);
                List<AsyncDependency> lst = (lst2 ?? new List<AsyncDependency>()).Where(o => o.ClientDownload == true).ToList();
                bool bDownloadMissingPackages = false;
                // Compares counts only: the main package plus one folder per client-download
                // dependency. For example, 3 dependencies with 4 local packages fetches nothing,
                // while 3 with 2 local packages goes on to check each dependency by ID.
                if (lst.Count + 1 != piLocal.Count)
                {
                    bDownloadMissingPackages = true;
                }
                if (bDownloadMissingPackages)
                {
                    string strippedSourceUrl = PackageServer.Substring(PackageServer.IndexOf("://") + 3);
                    if (!IsHostReachable(strippedSourceUrl, m_context))
                    {
                        return false;
                    }
                    List<PackageInfo> piRemote = GetRemoteAllPackagesInfo();
                    if (piRemote != null)
                    {
                        result = true;
                        // Only dependencies without a local package of that ID are installed. One
                        // absent from the feed is skipped without failing, and the first failed
                        // install stops the loop with false.
                        foreach (AsyncDependency dependency in lst)
                        {
                            PackageInfo piLocatInner1 = piLocal.Where(q => (q.ID.Equals(dependency.ID))).FirstOrDefault();
                            if (piLocatInner1 == null)
                            {
                                if (updateCallback != null)
                                {
                                    updateCallback("Installing " + dependency.ID, 0, 0);
                                }
                                PackageInfo d = piRemote.Where(q => (q.ID.Equals(dependency.ID))).FirstOrDefault();
                                if (d != null)
                                {
                                    bool installed = InstallPackage(d);
                                    if (!installed)
                                    {
                                        result = false;
                                        break;
                                    }
                                    
                                }

                            }
                        }
                        

                    }
                }
                else
                {
                    result = true;
                }
            }  
            return result;
		}
        
        /// <summary>
        /// Returns the remote entry for each local package whose version string differs in any way
        /// from the local one, so a lower remote version is reported too. Local packages missing
        /// from the feed are left out.
        /// </summary>
        public List<PackageInfo> CheckForPackageUpdates()
        {
            List<PackageInfo> updatesAvailable = new List<PackageInfo>();
            List<PackageInfo> localPackages = GetLocalAllPackagesInfo();
            if (localPackages != null)
            {
                List<PackageInfo> remotePackages = GetRemoteAllPackagesInfo();
                if (remotePackages != null)
                {
                    foreach (PackageInfo localPackage in localPackages)
                    {
                        PackageInfo remotePackage = remotePackages.Where(o => o.ID.Equals(localPackage.ID)).FirstOrDefault();
                        if (remotePackage != null && !remotePackage.Version.Equals(localPackage.Version))
                        {
                            updatesAvailable.Add(remotePackage);
                        }
                    }
                }
            }
            return updatesAvailable;
        }
        /// <summary>
        /// Copies the asset sFile from the root of the APK assets to sPath/sFile, creating sPath if
        /// needed and overwriting any existing file, and returns that path. Returns null when no
        /// root-level asset has that name; for example, "pkgs/a.zip" is not listed at the root.
        /// </summary>
        public string CopyFileFromAssetsToPath(string sFile, string sPath, Context context)
        {
            if (context.Assets.List("").Contains(sFile))
            {
                if (!Directory.Exists(sPath))
                {
                    Directory.CreateDirectory(sPath);
                }
                string sOutputFullPath = Path.Combine(sPath, sFile);
                using (Stream oSrc = context.Assets.Open(sFile))
                {
                    using (Stream oDest = System.IO.File.Create(sOutputFullPath))
                    {
                        oSrc.CopyTo(oDest);
                        oDest.Close();
                    }
                    oSrc.Close();
                }
                return sOutputFullPath;
            }   
            return null;
        }
	}
}
