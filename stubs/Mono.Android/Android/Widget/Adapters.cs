// Stands in for the Android platform: adapters that make the rows of a list.
using Android.Views;

namespace Android.Widget
{
	public interface IListAdapter
	{
		int Count { get; }

		Java.Lang.Object GetItem (int position);

		long GetItemId (int position);

		View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		public abstract int Count { get; }

		public abstract Java.Lang.Object GetItem (int position);

		public abstract long GetItemId (int position);

		public abstract View GetView (int position, View convertView, ViewGroup parent);

		/// <summary>Lists ask the adapter for their rows afresh each time they are shown, so nothing is cached to drop.</summary>
		public void NotifyDataSetChanged ()
		{
		}
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this [int position] { get; }

		public override Java.Lang.Object GetItem (int position)
		{
			object item = this [position];
			return item as Java.Lang.Object ?? (item is string s ? (Java.Lang.Object) s : null);
		}
	}
}
