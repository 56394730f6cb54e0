// Stands in for the Android platform: adapters that make the rows of a list.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public interface IListAdapter
	{
		int Count { get; }

		long GetItemId (int position);

		View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		public abstract int Count { get; }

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
	}

	/// <summary>Rows of one text view each, showing the item's ToString (the layout id is not inflated).</summary>
	public class ArrayAdapter<T> : BaseAdapter<T>
	{
		private readonly Context _context;
		private readonly IList<T> _objects;

		public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects)
		{
			_context = context;
			_objects = objects;
		}

		public override int Count {
			get { return _objects.Count; }
		}

		public override T this [int position] {
			get { return _objects [position]; }
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var view = convertView as TextView ?? new TextView (_context);
			view.Text = _objects [position] == null ? "" : _objects [position].ToString ();
			return view;
		}
	}
}
