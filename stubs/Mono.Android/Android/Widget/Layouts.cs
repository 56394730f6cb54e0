// Stands in for the Android platform: layout containers (they only hold children; nothing is measured or drawn).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context)
		{
		}

		public Orientation Orientation { get; set; }
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context)
		{
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context)
		{
		}
	}
}
