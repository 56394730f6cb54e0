/*
 * A module item holding just a title and a URL, nothing more.
 */
using System;

using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Models
{
	public class Link : ModuleItem
	{
		public string Title { get; set; }

		public string Url { get; set; }
	}
}
