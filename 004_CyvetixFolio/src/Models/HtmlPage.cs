using System;

using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Models
{
	public class HtmlPage : ModuleItem
	{
	}
}
