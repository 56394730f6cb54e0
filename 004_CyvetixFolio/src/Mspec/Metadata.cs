/*
 * Holds the package fields that MetaBuilder writes into the manifest's metadata section. Each
 * field starts as an empty string, which keeps the XElement.Value setter there from receiving null
 * unless a caller assigns one.
 */
using System;

namespace Cyvetix.Folio.Mspec
{
    // Package metadata
    public class Metadata
    {
        public string Id;
        public string Version;
        public string Authors;
        public string Description;
        public string Summary;
        public string Tags;
        public string ReleaseNotes;

        public Metadata()
        {
            Id = "";
            Version = "";
            Authors = "";
            Description = "";
            Summary = "";
            Tags = "";
            ReleaseNotes = "";
        }
    }
}
