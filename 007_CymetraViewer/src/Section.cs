/*
 * Holds a section's id, fixed at construction, with an editable title and thumbnail.
 */
using System;

namespace Cymetra.Viewer
{
    public class Section
    {
        public String Id { get; private set; }
        public String Title { get; set; }
        public String Thumb { get; set; }

        public Section(String id)
        {
            this.Id = id;
        }
    }
}
