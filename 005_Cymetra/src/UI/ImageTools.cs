/*
 * Declares an internal helper class, visible only within this assembly, with no members.
 */
using Android.Graphics;

namespace Cymetra.UI
{
	internal class ImageTools
	{
	}
}
