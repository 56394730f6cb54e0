using System;

namespace Cymetra.FileSystem
{
    public static class Path
    {
        public static string Combine(string path1, string path2)
        {
            return System.IO.Path.Combine(path1, path2);
        }

        /// <summary>
        /// Maps the library's own folder enum onto System.Environment folders, Cache onto the app's
        /// cache folder. Any unhandled value throws NotSupportedException.
        /// </summary>
        public static string GetSpecialFolder(SpecialFolder folder)
        {
            switch (folder)
            {
                // Personal and Document resolve to the MyDocuments folder.
                case SpecialFolder.Personal:
                case SpecialFolder.Document:
                    return System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

                // The app's cache folder (Context.CacheDir).
                case SpecialFolder.Cache:
                    return App.Current.CacheDir.AbsolutePath;

                case SpecialFolder.InternetCache:
                    return System.Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);

                case SpecialFolder.ApplicationData:
                    return System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                default:
                    throw new NotSupportedException();
            }
        }
    }
}
