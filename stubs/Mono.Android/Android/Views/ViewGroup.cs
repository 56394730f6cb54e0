// Stands in for the Android platform: a view holding child views.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
	/// <summary>
	/// Children are kept in insertion order, and the search checks this group first, then each
	/// child depth-first. Unlike Android, adding or removing a child triggers no layout or redraw.
	/// Adding a child that already has a parent throws InvalidOperationException here, where
	/// Android throws IllegalStateException.
	/// </summary>
	public abstract class ViewGroup : View, IViewParent
	{
		private readonly List<View> _children = new List<View> ();

		protected ViewGroup (Context context) : base (context)
		{
		}

		public int ChildCount {
			get { return _children.Count; }
		}

		/// <summary>Null when the index is out of range, as on Android.</summary>
		public View GetChildAt (int index)
		{
			return index >= 0 && index < _children.Count ? _children [index] : null;
		}

		public virtual void AddView (View child)
		{
			if (child.Parent != null)
				throw new InvalidOperationException ("The specified child already has a parent. You must call RemoveView() on the child's parent first.");
			_children.Add (child);
			child.Parent = this;
		}

		public virtual void RemoveView (View view)
		{
			if (_children.Remove (view))
				view.Parent = null;
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var child in _children)
				child.Parent = null;
			_children.Clear ();
		}

		internal override View FindViewTraversal (int id)
		{
			if (Id == id)
				return this;
			foreach (var child in _children) {
				var found = child.FindViewTraversal (id);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
