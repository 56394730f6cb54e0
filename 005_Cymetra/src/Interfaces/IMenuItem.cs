/*
 * Describes a menu entry with a read-only Key and Title, and a settable checked flag.
 */
namespace Cymetra.Interfaces
{
	public interface IMenuItem
	{
		string Key { get; }
		string Title { get; }
		bool IsChecked {get;set;}
	}

}
