// Stands in for the Android platform: builds views from the app's layout XML (Resources/layout/*.xml).
using System;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
	/// <summary>
	/// Element names are Android.Widget/Android.Views classes, or full class names found by
	/// reflection (made with a (Context) constructor); android:id, android:text (literal or
	/// @string/) and android:visibility are applied.
	/// </summary>
	public class LayoutInflater : Java.Lang.Object
	{
		private LayoutInflater (Context context)
		{
			Context = context;
		}

		public Context Context { get; private set; }

		public static LayoutInflater From (Context context)
		{
			return new LayoutInflater (context);
		}

		public View Inflate (int resource, ViewGroup root)
		{
			return Inflate (resource, root, root != null);
		}

		/// <summary>With a root and attachToRoot the layout is added to root and root is returned.</summary>
		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			string type, name;
			string file = AppRuntime.Resources.TryGetName (resource, out type, out name) && type == "layout"
				? AppRuntime.Resources.FindFile ("layout", name) : null;
			if (file == null)
				throw new Resources.NotFoundException ("Layout resource ID #0x" + resource.ToString ("x"));

			var view = Create (XDocument.Load (file).Root);
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		private View Create (XElement element)
		{
			var view = (View) Activator.CreateInstance (FindType (element.Name.LocalName), Context);
			var ns = AppRuntime.AndroidNs;

			string id = (string) element.Attribute (ns + "id");
			if (id != null) {
				int slash = id.IndexOf ('/');
				if (id.StartsWith ("@") && !id.StartsWith ("@android:") && slash > 0)
					view.Id = AppRuntime.Resources.GetId ("id", id.Substring (slash + 1));
			}

			string text = (string) element.Attribute (ns + "text");
			if (text != null && view is TextView textView)
				textView.Text = AppRuntime.Resources.ResolveString (text);

			switch ((string) element.Attribute (ns + "visibility")) {
			case "invisible": view.Visibility = ViewStates.Invisible; break;
			case "gone": view.Visibility = ViewStates.Gone; break;
			}

			if (view is ViewGroup group)
				foreach (var child in element.Elements ())
					group.AddView (Create (child));
			return view;
		}

		private static Type FindType (string name)
		{
			Type type = null;
			if (name.IndexOf ('.') < 0) {
				var platform = typeof (View).Assembly;
				type = platform.GetType ("Android.Widget." + name) ?? platform.GetType ("Android.Views." + name);
			} else {
				foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
					type = assembly.GetType (name, false, true);
					if (type != null)
						break;
				}
			}
			if (type == null || !typeof (View).IsAssignableFrom (type) || type.IsAbstract)
				throw new InvalidOperationException ("Error inflating class " + name);
			return type;
		}
	}
}
