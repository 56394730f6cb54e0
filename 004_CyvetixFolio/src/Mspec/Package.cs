/*
 * Wraps a package reference as a disposable package that can be pushed to a package server, and
 * that deletes its file on disposal if it is not installed.
 */
using System;
using System.IO;

using Cymetra.And.Packaging;

namespace Cyvetix.Folio.Mspec
{
    public class Package : PackageRef, IDisposable
    {
        public static Package FromPackageRef(PackageRef packageRef)
        {
            return new Package
            {
                Id = packageRef.Id,
                Version = packageRef.Version,
                Authors = packageRef.Authors,
                Description = packageRef.Description,
                ReleaseNotes = packageRef.ReleaseNotes,
                Tags = packageRef.Tags,
                DatePublished = packageRef.DatePublished,
                TotalBytes = packageRef.TotalBytes,
                IsInstalled = packageRef.IsInstalled,
                Path = packageRef.Path
            };
        }

        public void Publish(string packageServer, string apiKey)
        {
            // A new Packager is created for each call and is disposed after pushing the file at
            // Path.
            using (var packager = new Cymetra.And.Packaging.Packager(packageServer))
            {
                packager.PushPackage(Path, apiKey);
            }
        }

        /// <summary>
        /// Private, so instances come only from FromPackageRef.
        /// </summary>
        private Package() { }

        public void Dispose()
        {
            // Installed packages keep their file; otherwise the file is removed, and a missing
            // file is skipped.
            if (!IsInstalled && System.IO.File.Exists(Path))
            {
                System.IO.File.Delete(Path);
            }
        }
    }
}
