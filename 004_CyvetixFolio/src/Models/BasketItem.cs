/*
 * Stores a basket entry as an SQLite row. Its product options dictionary is persisted through the
 * Data column as URL-encoded key=value pairs joined by an ampersand.
 */
using System;
using System.Collections.Generic;
using Cymetra.SQLite;
using Cymetra.Network;

namespace Cyvetix.Folio.Models
{
	public class BasketItem
	{
		// properties

		[AutoIncrement, PrimaryKey]
		public int ID { get; set; }
		public int CustomerID { get; set; }

		public string Title { get; set; }
		public string Description { get; set; }

		public string ProductId { get; set; }
		public string ProductName { get; set; }
		public string ProductType { get; set; }

		public string ProductImagePath { get; set; }

		/// <summary>
		/// Data is rebuilt on every read and replaces ProductOptions on every write, which keeps
		/// the stored column and the ignored dictionary in step. For example, size=L and note "a b"
		/// serialize to size=L&amp;note=a+b.
		/// </summary>
		[MaxLength(1024)]
		public string Data
		{
			get
			{
				return SerializeOptions();
			}
			set
			{
				DeserializeOptions(value);
			}
		}

		[Ignore]
		public Dictionary<string, string> ProductOptions { get; private set; }

		public BasketItem()
		{
			ProductOptions = new Dictionary<string, string>();
		}

		protected string SerializeOptions()
		{
			string s = "";
			
			foreach (var pair in ProductOptions)
			{
				if (!string.IsNullOrEmpty(s))
				{
					s += "&";
				}
				s += WebUtility.UrlEncode(pair.Key);
				s += "=";
				s += WebUtility.UrlEncode(pair.Value);
			}

			return s;
		}

		protected void DeserializeOptions(string input)
		{
			ProductOptions.Clear();

			var pairs = input.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);

			foreach (var pair in pairs)
			{
				// Empty parts are removed, so a pair with an empty key or value yields fewer than
				// two parts and is skipped. A repeated key makes Add throw.
				var setting = pair.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);

				if (setting.Length == 2)
				{
					ProductOptions.Add(WebUtility.UrlDecode(setting[0]), WebUtility.UrlDecode(setting[1]));
				}
			}
		}
	}
}
