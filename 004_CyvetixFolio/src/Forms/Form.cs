/*
 * Builds a data-entry form from an ordered list of FormField definitions. Heading fields start or
 * rename FormSection groups. Every other recognised field is wrapped in a FormElement subclass,
 * whose Element is added to the current section and also kept in _fieldElements. Initial values
 * come from the optional value dictionary and are empty without one. Validate, GetValue and
 * Dispose only walk that list, so until LoadStartupFields has run they return or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Forms
{
    public class Form : RootElement
    {
        private IEnumerable<FormField>    _fields;
        private List<FormElement>         _fieldElements;
        private FormsSettings             _formsSettings;
        /// <summary>
        /// Only the settings constructor sets this, so forms built straight from a field list start
        /// with empty values.
        /// </summary>
        private IFormValueDictionary      _valueDictionary;

        public void Validate()
        {
            if (_fieldElements == null)
                return;

            foreach (var element in _fieldElements)
            {
                element.Validate();
            }
        }

        public string GetValue(string id)
        {
            if (_fieldElements == null)
                return "";

            // Only the first element with a matching Id counts, and its Value is returned even
            // when empty, without searching linked forms.
            var entry = _fieldElements.Where(e => e.Id == id).FirstOrDefault();
            if (entry == null)
            {
                //-- We didn't find it so now recurse through any links
                var links = _fieldElements.Where(e => e.GetType() == typeof(FormLinkElement));
                foreach (var link in links)
                {
                    var value = ((Form)link.Element).GetValue(id);
                    if (!String.IsNullOrWhiteSpace(value))
                        return value;
                }

                return "";
            }

            return entry.Value;
        }

        public Form(FormsSettings settings) : this(settings, null) { }

        public Form(FormsSettings settings, IFormValueDictionary values) : base("root")
        {
            _formsSettings  = settings;
            _valueDictionary = values;
            var form = settings.GetStartupForm();
            if (form != null)
                LoadStartupFields(form.Fields);
        }

        public Form(List<FormField> fields) : base("root")
        { 
            LoadStartupFields(fields);
        }

        public Form(string name, List<FormField> fields) : base(name)
        { 
            LoadStartupFields(fields);
        }

        protected void LoadStartupFields(IEnumerable<FormField> fields)
        {
            _fields = fields;
            _fieldElements = new List<FormElement>();
            // An untitled first section catches fields that appear before any heading.
            var currentSection = new FormSection("");
            Add(currentSection);

            foreach (var field in _fields)
            {
                if (field.Type == FormFieldType.Heading)
                {
                    // A heading opens a new section only when the current one holds elements, and
                    // otherwise renames it, so no empty sections are made. For Heading A, field x,
                    // Heading B, Heading C, field y, the result is section A with x and section C
                    // with y, because B is renamed to C.
                    if (currentSection.Elements.Count > 0)
                    {
                        currentSection = new FormSection(field.Label);
                        Add(currentSection);
                    }
                    else
                    {
                        currentSection.Caption = field.Label;
                    }
                }
                else if (field.Type == FormFieldType.Form)
                {
                    //-- A form is a special field that contains another form
                    var element = new FormLinkElement(field, "", _formsSettings);
                    // Linked forms get an empty value instead of a dictionary lookup, and keeping
                    // them in _fieldElements lets GetValue search into them.
                    currentSection.Add(element.Element);
                    _fieldElements.Add(element);
                }
                else if (field.Type == FormFieldType.List)
                {
                    var element = new FormListElement(field, LookupValue(field.Id));
                    currentSection.Add(element.Element);
                    _fieldElements.Add(element);
                }
                else if (field.Type == FormFieldType.Memo)
                {
                    var element = new FormMemoElement(field, LookupValue(field.Id));
                    currentSection.Add(element.Element);
                    _fieldElements.Add(element);
                }
                else if (field.Type == FormFieldType.Emails)
                {
                    var element = new FormEmailsElement(field, LookupValue(field.Id));
                    currentSection.Add(element.Element);
                    _fieldElements.Add(element);
                }
                else if (!String.IsNullOrEmpty(field.Id))
                {
                    // Any other type becomes a plain entry, but only when it has an Id; fields
                    // without one are dropped.
                    var element = new FormFieldElement(field, LookupValue(field.Id));
                    currentSection.Add(element.Element);
                    _fieldElements.Add(element);
                }
            }
        }

        protected string LookupValue(string id)
        {
            if (_valueDictionary == null)
                return "";

            return _valueDictionary.GetValue(id);
        }

        protected override void Dispose(bool disposing)
        {
            // Each view is disposed and the list cleared, so a second Dispose finds nothing left
            // in it.
            if (disposing && _fieldElements != null)
            {
                foreach (var element in _fieldElements)
                {
                    element.Element.Dispose();
                }
                _fieldElements.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
