/*
 * Defines a node with string Id, Scope, Title and Keywords, all readable and writable.
 */
namespace Cymetra.Indexing
{
	public interface INode
	{
		string Id { get; set; }
		string Scope { get; set; }
		string Title { get; set; }
		string Keywords { get; set; }
	}
}
