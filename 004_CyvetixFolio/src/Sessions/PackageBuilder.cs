/*
 * Prepares a scratch folder for building a package and works out the next package version. The
 * constructor creates a folder named after the metadata id under the system temp path, wiping any
 * earlier folder of that name. Dispose deletes the folder again, so one builder owns it from
 * construction to disposal. GetNextVersion asks the package server for the latest version on a
 * thread-pool task.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Cymetra;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Mspec;
using Cyvetix.Folio.Stores;
using Cymetra.And.Packaging;

namespace Cyvetix.Folio.Sessions
{
    public class PackageBuilder : Disposable
    {
        /// <summary>
        /// Bumps the major number and resets the rest: a latest version of 2.3 gives "3.0", and a
        /// package with no published version starts at "1.0".
        /// </summary>
        public static Task<SemanticVersion> GetNextVersion(string packageServer, string packageId)
        {
            return Task.Run(() =>
            {
                using (var packager = new Packager(packageServer))
                {
                    var version = packager.GetLatestVersion(packageId);
                    if (version == null)
                    {
                        return new SemanticVersion("1.0");
                    }
    
                    string versionString = String.Format("{0}.0", version.Version.Major + 1);
                    return new SemanticVersion(versionString);
                }
            });
        }

        public string _buildFolderPath;
        private Metadata _meta;
        private MetaBuilder _builder;

        public PackageBuilder(Metadata meta, bool includeFiles)
        {
            _meta = meta;
            InitBuildFolder();
        }

        protected override void Dispose(bool disposing)
        {
            // The folder is removed only on explicit disposal, not on the finalizer path.
            if (disposing)
            {
                CleanupBuildFolder();
            }
            base.Dispose(disposing);
        }

        private void InitBuildFolder()
        {
            try
            {
                // The folder name is only the metadata id, so two builders for the same id use and
                // wipe the same folder.
                _buildFolderPath = Path.Combine(Path.GetTempPath(), _meta.Id);
                if (Directory.Exists(_buildFolderPath))
                {
                    Directory.Delete(_buildFolderPath, true);
                }
                Directory.CreateDirectory(_buildFolderPath);
                _builder = new MetaBuilder(_meta, _buildFolderPath);
            }
            catch (Exception exception)
            {
                // Failures are tracked with the id and version and then rethrown, so construction
                // fails instead of yielding a builder without a folder.
                TrackingManager.TrackException(exception, "Failed in PackageBuilder.InitBuildFolder: " + _meta.Id + " " + _meta.Version);
                throw;
            }
        }

        private void CleanupBuildFolder()
        {
            try
            {
                if (Directory.Exists(_buildFolderPath))
                {
                    Directory.Delete(_buildFolderPath, true);
                }
            }
            catch (Exception exception)
            {
                TrackingManager.TrackException(exception, "Failed in PackageBuilder.CleanupBuildFolder: " + _meta.Id + " " + _meta.Version);
                // Rethrowing here makes a failed cleanup surface from Dispose.
                throw;
            }
        }
    }
}
