// Stands in for the Android platform: a view keeps its state (id, visibility, tag, enabled, parent, click handlers); nothing is drawn.
using System;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	public interface IViewParent
	{
		IViewParent Parent { get; }
	}

	public class View : Java.Lang.Object
	{
		public const int NoId = -1;

		private static int _nextGeneratedId;

		private Color _backgroundColor;

		public View (Context context)
		{
		}

		/// <summary>A fresh id for a view made in code (1, 2, ...; below the ids aapt gives).</summary>
		public static int GenerateViewId ()
		{
			return System.Threading.Interlocked.Increment (ref _nextGeneratedId);
		}

		public virtual int Id { get; set; } = NoId;

		public virtual ViewStates Visibility { get; set; } = ViewStates.Visible;

		public virtual Java.Lang.Object Tag { get; set; }

		public virtual bool Enabled { get; set; } = true;

		public virtual bool Selected { get; set; }

		public IViewParent Parent { get; internal set; }

		public event EventHandler Click;

		/// <summary>Raises Click; false when nothing listens.</summary>
		public virtual bool PerformClick ()
		{
			var handler = Click;
			if (handler == null)
				return false;
			handler (this, EventArgs.Empty);
			return true;
		}

		public virtual void SetBackgroundColor (Color color)
		{
			_backgroundColor = color;
		}

		/// <summary>This view or the first descendant with the id, or null.</summary>
		public View FindViewById (int id)
		{
			return FindViewTraversal (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T) FindViewTraversal (id);
		}

		internal virtual View FindViewTraversal (int id)
		{
			return Id == id ? this : null;
		}
	}
}
