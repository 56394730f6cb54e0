/*
 * An empty static class that declares no members.
 */
namespace Cymetra
{
	public static class Porting
	{
	}
}
