/*
 * Holds customer contact and project details as an SQLite row. Form-description attributes mark
 * each field, and Validate records the first missing required value. The attribute classes
 * declared above the namespace accept their arguments and keep none of them.
 */
using System;
using Cymetra.SQLite;

class EntryAttribute : System.Attribute
{
	public EntryAttribute()
	{
	}

	public EntryAttribute(string p1)
	{
	}
}

class SectionAttribute : System.Attribute
{
	public SectionAttribute(string p1)
	{
	}

	public SectionAttribute(string p1, string p2)
	{
	}
}

class CaptionAttribute : System.Attribute
{
	public CaptionAttribute(string p1)
	{
	}
}

class MultilineAttribute : System.Attribute
{
	public MultilineAttribute()
	{
	}
}

class SkipAttribute : System.Attribute
{
	public SkipAttribute()
	{
	}
}

namespace Cyvetix.Folio.Models
{
	public class Customer
	{
		// properties

		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }

		/// <summary>
		/// The Section, Entry, Caption and Multiline attributes only mark properties, because their
		/// constructors store none of their arguments.
		/// </summary>
		[Section("Personal Info"), Entry]
		public string FirstName { get; set; }
		
		[Entry]
		public string LastName { get; set; }
		
		[Entry]
		public string EmailAddress { get; set; }
		
		[Entry]
		public string PhoneNumber { get; set; }
		
		[Section("Project Details"), Caption("Size"), Entry]
		public string ProjectSize { get; set; }
		
		[Entry, Caption("Description"), Multiline]
		public string ProjectDescription { get; set; }
		
		[Section("Address", "Please do not use PO boxes\n\n\n\n\n\n\n\n\n\n\n\n\n\n"), Caption("Street 1"), Entry]
		public string Street1 { get; set; }
		
		/// <summary>
		/// Street2 is the only address field that Validate does not check.
		/// </summary>
		[Entry("Optional"), Caption("Street 2")]
		public string Street2 { get; set; }
		
		[Entry]
		public string City { get; set; }
		
		[Entry]
		public string State { get; set; }
		
		[Entry]
		public string Zip { get; set; }

		[Skip]
		string _error = "";

	
		/// <summary>
		/// Checks fields in order and stops at the first empty one, keeping its message for
		/// GetError and returning false. A later success does not clear an earlier message.
		/// </summary>
		public bool Validate()
		{
			try
			{
				ValidateNotNullOrEmpty ("First Name", FirstName);
				ValidateNotNullOrEmpty ("Last Name", LastName); 
				ValidateNotNullOrEmpty ("Email Address", EmailAddress);
				ValidateNotNullOrEmpty ("Phone Number", PhoneNumber);
				ValidateNotNullOrEmpty ("Project Size", ProjectSize);
				ValidateNotNullOrEmpty ("Project Description", ProjectDescription);
				ValidateNotNullOrEmpty ("Street 1", Street1);
				ValidateNotNullOrEmpty ("City", City);
				ValidateNotNullOrEmpty ("State", State);
				ValidateNotNullOrEmpty ("Zip", Zip);
			}
			catch(Exception e)
			{
				_error = e.Message;
				return false; 
			}

			return true;
		}

		/// <summary>
		/// With no errMsg, the message is built from propName. For example, "City" gives "City is a
		/// required field."
		/// </summary>
		protected void ValidateNotNullOrEmpty(string propName, string val,  string errMsg = "")
		{
			if (string.IsNullOrEmpty(val))
			{
				if (errMsg == "")
				{
					errMsg = string.Format("{0} is a required field.", propName);
				}
					
				throw new System.Exception(errMsg);
			}
		}

		public string GetError()
		{
			return _error;
		}
	}
}
