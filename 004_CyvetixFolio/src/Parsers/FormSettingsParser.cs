/*
 * Fills a FormSettings from one form element: its id, plus one FormField per field child of its
 * fields element. A field's label starts as the element's own text and can then be replaced
 * through a label child. Type names map case-insensitively to FormFieldType, and unknown names
 * fall back to String. List fields also collect their value children. The method returns true even
 * for a null root and returns false only after a caught, logged exception, in which case fields
 * added before the failure stay in settings.
 */
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using System;

using Cyvetix.Folio.Api;
using Cyvetix.Folio.Forms;
using Cyvetix.Folio.Models;



namespace Cyvetix.Folio.Parsers
{
	public class FormSettingsParser : ParserBase
	{
		public bool LoadFromXml(XElement root, string packageId, string packagePath, ref FormSettings settings)
		{
			try
			{
				if(root != null)
				{
					settings.Id = LoadAttribute(root, "id", false, "");
					
					var fieldEls = TryParseItems(root.Element("fields"), "field");
					foreach(var fieldEl in fieldEls)
					{
						var field = new FormField();
						
						// Only direct text nodes are joined, so text inside child elements is left
						// out; for example, <field>Name<default>x</default></field> gives "Name".
						field.Label = string.Concat(fieldEl.Nodes().OfType<XText>().Select(t => t.Value));
						field.Id = LoadAttribute(fieldEl, "id", false, "");
						field.Optional = LoadAttributeAsBool(fieldEl, "optional", false, false);
						field.Placeholder = LoadAttribute(fieldEl, "placeholder", false, "");
						field.Form = LoadAttribute(fieldEl, "form", false, "");
						// A missing type defaults to "string", which lands in the String case.
						var type = LoadAttribute(fieldEl, "type", false, "string");
						switch(type.ToLower())
						{
							case "capital":
								field.Type = FormFieldType.CapitalString;
								break;
							case "email":
								field.Type = FormFieldType.Email;
								break;
							case "emails":
								field.Type = FormFieldType.Emails;
								break;
							case "phone":
								field.Type = FormFieldType.Phone;
								break;
							case "password":
								field.Type = FormFieldType.Password;
								break;
							case "number":
								field.Type = FormFieldType.Number;
								break;
							case "heading":
								field.Type = FormFieldType.Heading;
								break;
							case "form":
								field.Type = FormFieldType.Form;
								break;
							case "list":
								field.Type = FormFieldType.List;
								break;
							case "memo":
								field.Type = FormFieldType.Memo;
								break;
							default:
								field.Type = FormFieldType.String;
								break;
						}
						
						// The text-derived label is passed as the fallback argument, so it is kept
						// unless a label child supplies a value.
						field.Label = LoadChildValue(fieldEl, "label", false, field.Label);
						field.Default = LoadChildValue(fieldEl, "default", false, "");
						
						if(field.Type == FormFieldType.List)
						{
							// Value children are read only for list fields; for other types they
							// are ignored.
							var valueEls = TryParseItems(fieldEl, "value");
							foreach(var valueEl in valueEls)
							{
								field.Values.Add(valueEl.Value);
							}
						}
						
						settings.Fields.Add(field);
					}
				}
				
				return true;
			}
			catch(Exception ex)
			{
				this.Diagnostics.WriteWarning("FormSettings threw exception '{0}'", ex.Message);
			}
			
			return false;
		}
	}
}
