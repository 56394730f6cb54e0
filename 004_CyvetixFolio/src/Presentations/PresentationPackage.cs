/*
 * Wraps package metadata as a disposable presentation package that can be pushed to a package
 * server. Instances come only from FromPackageRef, which copies the reference's fields. Publish
 * uploads the file at Path, and Dispose removes that file unless the package is installed.
 */
using System;
using System.IO;

using Cymetra.And;
using Cymetra.And.Packaging;

namespace Cyvetix.Folio.Presentations
{
    public class PresentationPackage : PackageRef,IDisposable
    {
        public static PresentationPackage FromPackageRef (PackageRef packageRef)
        {
            return new PresentationPackage {
                Id = packageRef.Id,
                Version = packageRef.Version,
                Authors = packageRef.Authors,
                Description = packageRef.Description,
                ReleaseNotes = packageRef.ReleaseNotes,
                Tags = packageRef.Tags,
                DatePublished = packageRef.DatePublished,
                TotalBytes = packageRef.TotalBytes,
                IsInstalled = packageRef.IsInstalled,
                Path = packageRef.Path,
            };
        }

        public void Publish (string packageServer, string apiKey)
        {
            // The packager is disposed as soon as the push returns or throws.
            using(var packager = new Packager(packageServer))
            {
                packager.PushPackage (Path, apiKey);
            }
        }

        PresentationPackage ()
        {
        }

        public void Dispose ()
        {
            // Installed packages keep their file, and a file that is already gone is skipped.
            if (!IsInstalled && File.Exists (Path)) {
                File.Delete (Path);
            }
        }
    }
}
