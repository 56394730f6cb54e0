/*
 * Gives every Folio parser the content manager's diagnostics.
 */
namespace Cyvetix.Folio.Parsers
{
	public class ParserBase : ContentParsers.Parserbase
	{
		public ParserBase()
			: base(AppManager.Content.Diagnostics)
		{
		}
	}
}
