// Stands in for the Android platform: lists; their rows come from the adapter whenever they are shown.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView (Context context) : base (context)
		{
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		/// <summary>Raises ItemClick; false when nothing listens.</summary>
		public bool PerformItemClick (View view, int position, long id)
		{
			var handler = ItemClick;
			if (handler == null)
				return false;
			handler (this, new ItemClickEventArgs (this, view, position, id));
			return true;
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id)
			{
				Position = position;
			}

			public int Position { get; private set; }
		}
	}

	public class ListView : AdapterView
	{
		public ListView (Context context) : base (context)
		{
		}

		public IListAdapter Adapter { get; set; }
	}
}
