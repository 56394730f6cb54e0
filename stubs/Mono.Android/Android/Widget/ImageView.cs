// Stands in for the Android platform: image views hold their image; progress bars only show.
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
	public class ImageView : View
	{
		private int _resourceId;
		private Bitmap _bitmap;

		public ImageView (Context context) : base (context)
		{
		}

		/// <summary>Stand-in only: the drawable set by SetImageResource, else 0.</summary>
		public int ResourceId {
			get { return _resourceId; }
		}

		public virtual void SetImageResource (int resId)
		{
			_resourceId = resId;
			_bitmap = null;
		}

		public virtual void SetImageBitmap (Bitmap bm)
		{
			_bitmap = bm;
			_resourceId = 0;
		}
	}

	public class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context)
		{
		}
	}
}
