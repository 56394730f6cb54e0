/*
 * Represents one stored index row that links a node's id and title to a single searchable text
 * field, grouped by scope and ranked by importance.
 */
using System;
using Cymetra.SQLite;

namespace Cymetra.Indexing
{
    internal class IndexRef
    {
        private string _field;

        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public string NodeId { get; set; }

        public string NodeTitle { get; set; }

        [Indexed("IX_Scope_Field_Importance", 1)]
        public string Scope { get; set; }

        [Indexed("IX_Scope_Field_Importance", 3)]
        public int Importance { get; set; }

        [Indexed("IX_Scope_Field_Importance", 2)]
        public string Field { 
            get 
            { 
                return _field;
            }
            set 
            {
                // The field is stored lowercased, so any lookup against it must lowercase its
                // search term too; assigning null throws here.
                _field = value.ToLower ();
            } 
        }
    }
}
