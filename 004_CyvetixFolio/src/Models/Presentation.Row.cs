using System;

namespace Cyvetix.Folio.Models
{
	public class Presentation
	{
	}

	public class PresentationItem
	{
	}
}
