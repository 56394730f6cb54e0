using System;
using System.Collections.Generic;

namespace Cymetra.Validation
{
	/// <summary>
	/// Checks on user input that throw a ValidationException with the given message.
	/// </summary>
	public static class Input
	{
		/// <summary>
		/// The message may hold {0}, which is replaced by the key.
		/// </summary>
		public static void ValidateDictionaryHasKey<TValue> (IDictionary<string, TValue> values, string key, string message)
		{
			if (values == null || !values.ContainsKey (key)) {
				throw new ValidationException (string.Format (message, key));
			}
		}

		public static void ValidateStringNullOrNotEmpty (string value, string message)
		{
			if (string.IsNullOrWhiteSpace (value)) {
				throw new ValidationException (message);
			}
		}

		public static void ValidateStringAsEmail (string value, string message)
		{
			if (!EmailAddress.TryValidate (value)) {
				throw new ValidationException (message);
			}
		}
	}
}
