/*
 * Empty class with only a parameterless constructor and no members.
 */
namespace Cymetra.Viewer.Views
{
	public class Temp
	{
		public Temp ()
		{
		}
	}
}
