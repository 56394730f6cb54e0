using Cyvetix.Folio.Api;
using Cymetra;

namespace Cyvetix.Folio.Forms
{
	/// <summary>
	/// Binds a FormField to a platform Element, creating the Element lazily from the initial value;
	/// once the Element exists, Value reads the entered text from it.
	/// </summary>
	public abstract class FormElement
	{
		public virtual string Id { get; private set; }
		public virtual FormField Field { get; private set; }
		private Element _element;
		private string _value;

		protected abstract Element CreateElement(string value);

		public virtual string Value 
		{ 
			get 
			{ 
				return _element != null ? _element.Value : _value;
			}
		}

		/// <summary>
		/// Built on first access and cached; later reads return the same instance even if the value
		/// changes.
		/// </summary>
		public virtual Element Element
		{ 
			get 
			{
				if (_element == null)
				{
					_element = CreateElement(_value);
				}

				return _element;
			}
		}

		public virtual void Validate()
		{
		}


		/// <summary>
		/// Throws on a null field, since Id is read from it.
		/// </summary>
		public FormElement(FormField field, string value)
		{
			_value = value;
			Field = field;
			Id = field.Id;
		}

	}
}
