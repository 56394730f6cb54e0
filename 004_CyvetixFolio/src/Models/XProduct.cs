/*
 * Data shapes for a product module item: a product adds a group, an image path, recycled content,
 * sizes and thicknesses, and each thickness is a name with a highlight flag.
 */
using System.Collections.Generic;

using Cymetra.UI;

using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Models
{
	public class ProductThickness
	{
		public string Name { get; set; }
		public bool Hilite { get; set; }
	}
	
	public class XProduct : ModuleItem
	{
		public XProduct()
		{
			
		}
		
		public string Group { get; set; }
		public string ImagePath { get; set; }
		public string RecycledContent { get; set; }
		public List<string> Sizes { get; set; }
		public List<ProductThickness> Thicknesses { get; set; }
	}
}
