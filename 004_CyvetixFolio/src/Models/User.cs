/*
 * A stored user whose four core fields are columns and whose other form values are kept as XML
 * text in FieldData. All values are read and written by id through one interface. GetValue and
 * SetValue send the ids firstname, lastname, username and password, matched case-insensitively, to
 * the properties, and all other ids to field elements in a lazily parsed copy of FieldData.
 * SetValue writes that copy back and drops it. FormatString builds on both to fill placeholders.
 * Credentials are read and deleted through a separate store, keyed by the user's ID.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using Cymetra.UI;
using Cymetra.SQLite;

using Cyvetix.Folio.Stores;
using Cyvetix.Folio.Forms;

namespace Cyvetix.Folio.Models
{
	public class User : IFormValueDictionary
	{
		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public string FieldData { get; set; }
		public byte[] AvatarData { get; set; }
		
		[Ignore]
		public string FullName { get { return FirstName + " " + LastName; } }
		
		[Ignore]
		public Image Avatar
		{
			get 
			{
				// With no stored bytes, a bundled default image is returned; the setter maps null
				// back to no bytes.
				if(AvatarData == null)
					return Image.FromFile("Images/User/DefaultIconLarge.jpg");
				return Image.FromByteArray(AvatarData);
			}
			set
			{
				if(value != null)
					AvatarData = value.ToByteArray();
				else
					AvatarData = null;
			}
		}
		
		[Ignore]
		public bool IsInitialized
		{
			get { return !string.IsNullOrEmpty(UserName); }
		}
		
		public User()
		{
			FirstName = "";
			LastName = "";
			UserName = "";
		}
		
		
		public List<Credential> GetCredentials()
		{
			var store = new Credentials();
			return store.GetByUserId(this.ID);
		}
		
		public void ClearCredentials()
		{ 
			var store = new Credentials();
			// Credentials are fetched once and then deleted one by one through the store.
			var credentials = GetCredentials();
			foreach(var credential in credentials)
			{
				store.Delete(credential);
			}
		}
		
		
		/// <summary>
		/// Cached parse of FieldData. Null means it must be parsed again before the next lookup.
		/// </summary>
		XDocument _fieldDom;
		
		void EnsureFieldDom()
		{
			if(_fieldDom == null)
			{
				// Empty FieldData is replaced with an empty fields root so Element("fields") below
				// has something to find; this writes FieldData even during a read.
				if(string.IsNullOrEmpty(FieldData))
					FieldData = "<fields />";
				
				_fieldDom = XDocument.Parse(FieldData);
			}
		}
		
		
		public bool HasValue(string id)
		{
			return !string.IsNullOrWhiteSpace(GetValue(id));
		}
		
		public string GetValue(string id)
		{
			// Ids are lowered, and SetValue lowers them too, so "FirstName" and "firstname" reach
			// the same property or field element.
			id = id.ToLower();
			
			switch(id)
			{
				case "firstname":
					return FirstName;
				case "lastname":
					return LastName;
				case "username":
					return UserName;
				case "password":
					return Password;
			}
			
			EnsureFieldDom();
			// The first field whose id attribute equals the lowered id wins; a missing field reads
			// as an empty string.
			var field = _fieldDom.Element("fields").Elements("field").Where(el => el.Attribute("id").Value == id).FirstOrDefault();
			if(field == null)
				return "";
			
			return field.Value;
		}
		
		public void SetValue(string id, string value)
		{
			if(string.IsNullOrEmpty(id))
				return;
			
			id = id.ToLower();

			switch(id)
			{
				case "firstname":
					this.FirstName = value;
					return;
				case "lastname":
					this.LastName = value;
					return;
				case "username":
					this.UserName = value;
					return;
				case "password":
					this.Password = value;
					return;
			}
			
			EnsureFieldDom();
			var field = _fieldDom.Element("fields").Elements("field").Where(el => el.Attribute("id").Value == id).FirstOrDefault();
			if(field == null)
			{
				field = new XElement("field", new XAttribute("id", id));
				_fieldDom.Element("fields").Add(field);
			}
			
			field.Value = value;
			
			// The edited XML is serialized back into FieldData and the cache is cleared, so the
			// next access parses the stored text again.
			FieldData = _fieldDom.ToString();
			_fieldDom = null;
		}
		
		public List<string> GetAdditionalFields()
		{
			var results = new List<string>();
			
			EnsureFieldDom();
			var fieldEls = _fieldDom.Element("fields").Elements("field");
			if(fieldEls != null)
			{
				foreach(var fieldEl in fieldEls)
				{
					var attribute = fieldEl.Attributes().Where(a => a.Name == "id").FirstOrDefault();
					if(attribute != null && !string.IsNullOrWhiteSpace(attribute.Value))
						results.Add(attribute.Value);
				}
			}
			return results;
		}
		
		
		public string FormatString(string input)
		{
			var parameters = new Dictionary<string, string>();
			parameters.Add("firstname", GetValue("firstname"));
			parameters.Add("lastname", GetValue("lastname"));
			parameters.Add("username", GetValue("username"));
			var additional = GetAdditionalFields();
			foreach(var field in additional)
			{
				parameters.Add(field, GetValue(field));
			}
			
			// A placeholder naming no known field is replaced by an empty string, and names are
			// lowered before lookup.
			return Regex.Replace(input, @"\{(.+?)\}", m => { string value; return parameters.TryGetValue(m.Groups[1].Value.ToLower(), out value) ? value : ""; });
		}

	}
}
