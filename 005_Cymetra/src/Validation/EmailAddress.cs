using System;
using System.Text.RegularExpressions;

namespace Cymetra.Validation
{
	public static class EmailAddress
	{
		private static readonly Regex _pattern = new Regex (@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

		/// <summary>
		/// True for a single address of the form name@domain.tld, surrounding spaces ignored.
		/// </summary>
		public static bool TryValidate (string address)
		{
			return address != null && _pattern.IsMatch (address.Trim ());
		}
	}
}
