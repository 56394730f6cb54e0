// The device stand-in: starts the app, runs typed user actions on the UI thread and renders the screen as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
	/// <summary>
	/// Does what Android does for the app, and no more: creates its [Application], starts its
	/// [Activity(MainLauncher = true)], runs each action on the UI thread, waits for it to go idle
	/// and, as a user would, for as long as the screen shows the app at work (a progress bar or a
	/// progress dialog); toasts shown meanwhile are reported.
	/// Actions: tap &lt;view-id&gt;, tapitem &lt;list-view-id&gt; &lt;row&gt;, type &lt;view-id&gt; &lt;text&gt;,
	/// press &lt;dialog button text&gt;, back (quit is the console's).
	/// </summary>
	public class Device
	{
		/// <summary>How long one step may keep the UI thread busy.</summary>
		public int StepTimeoutMs { get; set; } = 30000;

		private readonly Assembly _app;
		private Exception _lastSeen;
		private bool _started;

		public Device (Assembly app)
		{
			_app = app;
			_lastSeen = Looper.MainLooper.LastException;
		}

		/// <summary>True while the app has an activity on screen.</summary>
		public bool IsRunning {
			get { return !_started || AppRuntime.Activities.Count > 0; }
		}

		/// <summary>The app next to the device: the assembly that uses Mono.Android and has a launcher activity.</summary>
		public static Assembly FindApp ()
		{
			foreach (var file in Directory.GetFiles (AppContext.BaseDirectory, "*.dll").OrderBy (f => f, StringComparer.Ordinal)) {
				try {
					var assembly = Assembly.Load (AssemblyName.GetAssemblyName (file));
					if (assembly.GetReferencedAssemblies ().Any (r => r.Name == "Mono.Android") && FindType<ActivityAttribute> (assembly, a => a.MainLauncher) != null)
						return assembly;
				} catch (Exception) {
				}
			}
			throw new InvalidOperationException ("No app with an [Activity(MainLauncher = true)] is next to the device in " + AppContext.BaseDirectory);
		}

		/// <summary>Creates the Application (OnCreate) and starts the launcher activity; returns messages or null.</summary>
		public string Start ()
		{
			var launcher = FindType<ActivityAttribute> (_app, a => a.MainLauncher);
			if (launcher == null)
				throw new InvalidOperationException (_app.GetName ().Name + " has no [Activity(MainLauncher = true)]");
			var appType = FindType<ApplicationAttribute> (_app, a => true);

			AppRuntime.Reset ();
			_started = true;
			return Step (() => {
				var app = appType != null ? (Application) Activator.CreateInstance (appType) : new Application ();
				AppRuntime.Application = app;
				app.OnCreate ();
				app.StartActivity (new Intent (app, launcher));
				return null;
			});
		}

		/// <summary>Runs one typed action; returns the error or exception lines it gave, or null.</summary>
		public string Execute (string line)
		{
			var words = line.Trim ().Split ((char[]) null, 3, StringSplitOptions.RemoveEmptyEntries);
			string command = words.Length > 0 ? words [0] : "";
			switch (command) {
			case "tap":
				if (words.Length != 2)
					return "error: usage: tap <view-id>";
				return Step (() => Tap (words [1]));
			case "tapitem":
				int row;
				if (words.Length != 3 || !int.TryParse (words [2], out row))
					return "error: usage: tapitem <list-view-id> <row>";
				return Step (() => TapItem (words [1], row));
			case "type":
				if (words.Length < 2)
					return "error: usage: type <view-id> <text>";
				return Step (() => Type (words [1], words.Length == 3 ? words [2] : ""));
			case "press":
				string text = line.Trim ().Substring (command.Length).Trim ();
				if (text.Length == 0)
					return "error: usage: press <dialog button text>";
				return Step (() => Press (text));
			case "back":
				return Step (Back);
			default:
				return "error: unknown command '" + command + "' (tap, tapitem, type, press, back, quit)";
			}
		}

		/// <summary>The screen as text: the activity's title and visible views, then an open dialog.</summary>
		public string Screen ()
		{
			string screen = null;
			OnUiThread (() => screen = Render ());
			return screen;
		}

		// Runs the action on the UI thread and waits for the UI thread to go idle. Exceptions the app
		// throws there are caught by the looper (logged to stderr) and reported here.
		private string Step (Func<string> action)
		{
			string error = null;
			bool idle = OnUiThread (() => error = action ());
			var messages = new List<string> ();
			if (error != null)
				messages.Add ("error: " + error);
			if (idle)
				idle = WaitWhileBusy ();
			foreach (string toast in AppRuntime.TakeToasts ())
				messages.Add ("toast: " + toast);
			foreach (string intent in AppRuntime.TakeIntents ())
				messages.Add ("intent: " + intent);
			var last = Looper.MainLooper.LastException;
			if (last != null && last != _lastSeen) {
				_lastSeen = last;
				messages.Add ("! exception: " + last.GetType ().FullName + ": " + last.Message);
			}
			if (!idle)
				messages.Add ("! the app is still busy after " + StepTimeoutMs / 1000 + " s");
			return messages.Count == 0 ? null : string.Join (System.Environment.NewLine, messages);
		}

		private bool OnUiThread (Action action)
		{
			var done = new ManualResetEventSlim ();
			new Handler (Looper.MainLooper).Post (() => {
				try {
					action ();
				} finally {
					done.Set ();
				}
			});
			return done.Wait (StepTimeoutMs) && Looper.MainLooper.WaitForIdle (StepTimeoutMs);
		}

		// Waits, within the step's time, until no progress bar or progress dialog is on screen.
		private bool WaitWhileBusy ()
		{
			var clock = System.Diagnostics.Stopwatch.StartNew ();
			while (true) {
				bool busy = false;
				OnUiThread (() => busy = IsBusy ());
				if (!busy)
					return true;
				if (clock.ElapsedMilliseconds >= StepTimeoutMs)
					return false;
				Thread.Sleep (20);
			}
		}

		private static bool IsBusy ()
		{
			if (AppRuntime.Dialogs.Any (d => d is ProgressDialog))
				return true;
			var activity = AppRuntime.CurrentActivity;
			return activity != null && Walk (activity.FindViewById (Android.Resource.Id.Content), 0, false).Any (e => e.Key is ProgressBar);
		}

		private string Tap (string id)
		{
			View view;
			string error = FindVisible (id, out view);
			if (error != null)
				return error;
			if (!view.Enabled)
				return "'" + id + "' is disabled";
			view.PerformClick ();
			return null;
		}

		private string TapItem (string id, int row)
		{
			View view;
			string error = FindVisible (id, out view);
			if (error != null)
				return error;
			var list = view as ListView;
			if (list == null)
				return "'" + id + "' is not a list";
			if (list.Adapter == null || row < 0 || row >= list.Adapter.Count)
				return "'" + id + "' has no row " + row;
			var rowView = list.Adapter.GetView (row, null, list);
			list.PerformItemClick (rowView, row, list.Adapter.GetItemId (row));
			return null;
		}

		private string Type (string id, string text)
		{
			View view;
			string error = FindVisible (id, out view);
			if (error != null)
				return error;
			var edit = view as EditText;
			if (edit == null)
				return "'" + id + "' is not a text box";
			if (!edit.Enabled)
				return "'" + id + "' is disabled";
			edit.Text = text;
			return null;
		}

		private string Press (string text)
		{
			var dialog = TopDialog as AlertDialog;
			if (dialog == null)
				return "no dialog is open";
			foreach (int which in new[] { -3, -2, -1 }) {
				var button = dialog.GetButton (which);
				if (button != null && string.Equals (button.Text, text, StringComparison.OrdinalIgnoreCase)) {
					button.PerformClick ();
					return null;
				}
			}
			int item = dialog.Items == null ? -1 : Array.FindIndex (dialog.Items, i => string.Equals (i, text, StringComparison.OrdinalIgnoreCase));
			if (item < 0)
				return "the dialog has no button '" + text + "'";
			dialog.ClickItem (item);
			return null;
		}

		private string Back ()
		{
			var dialog = TopDialog;
			if (dialog != null) {
				dialog.OnBackPressed ();
				return null;
			}
			var activity = AppRuntime.CurrentActivity;
			if (activity == null)
				return "no activity is on screen";
			activity.OnBackPressed ();
			return null;
		}

		private static Dialog TopDialog {
			get { return AppRuntime.Dialogs.LastOrDefault (); }
		}

		// Finds the first visible view with the id (a name from the app's resources, or a number) in
		// the current activity, list rows included; views can't be reached while a dialog is open.
		private static string FindVisible (string id, out View found)
		{
			found = null;
			if (TopDialog != null)
				return "a dialog is open: press one of its buttons, or back";
			var activity = AppRuntime.CurrentActivity;
			if (activity == null)
				return "no activity is on screen";
			int number = ParseId (id);
			if (number == 0)
				return "no view has the id '" + id + "'";
			var content = activity.FindViewById (Android.Resource.Id.Content);
			found = Walk (content, 0, false).Select (e => e.Key).FirstOrDefault (v => v.Id == number);
			if (found != null)
				return null;
			bool hidden = Walk (content, 0, true).Any (e => e.Key.Id == number);
			return hidden ? "'" + id + "' is not visible" : "no view '" + id + "' on screen";
		}

		private static int ParseId (string id)
		{
			int number;
			if (id.StartsWith ("0x") && int.TryParse (id.Substring (2), System.Globalization.NumberStyles.HexNumber, null, out number))
				return number;
			if (int.TryParse (id, out number))
				return number;
			return new Resources ().GetIdentifier (id, "id", null);
		}

		// Depth-first views with their depth (only visible ones unless all); a list's rows follow the
		// list, made afresh by its adapter.
		private static IEnumerable<KeyValuePair<View, int>> Walk (View view, int depth, bool all)
		{
			if (view == null || (!all && view.Visibility != ViewStates.Visible))
				yield break;
			yield return new KeyValuePair<View, int> (view, depth);
			if (view is ListView list) {
				if (list.Adapter != null)
					for (int i = 0; i < list.Adapter.Count; i++)
						foreach (var entry in Walk (list.Adapter.GetView (i, null, list), depth + 1, all))
							yield return entry;
			} else if (view is ViewGroup group) {
				for (int i = 0; i < group.ChildCount; i++)
					foreach (var entry in Walk (group.GetChildAt (i), depth + 1, all))
						yield return entry;
			}
		}

		private static string Render ()
		{
			var sb = new StringBuilder ();
			var activity = AppRuntime.CurrentActivity;
			if (activity == null) {
				sb.AppendLine ("(no activity on screen)");
			} else {
				sb.AppendLine ("== " + activity.Title + " ==");
				var content = (ViewGroup) activity.FindViewById (Android.Resource.Id.Content);
				for (int i = 0; i < content.ChildCount; i++)
					RenderView (sb, content.GetChildAt (i), 0);
			}

			var dialog = TopDialog as AlertDialog;
			if (dialog != null) {
				sb.AppendLine ("-- dialog: " + dialog.Title + " --");
				if (!string.IsNullOrEmpty (dialog.Message))
					sb.AppendLine (dialog.Message);
				if (dialog is ProgressDialog progress && !progress.Indeterminate)
					sb.AppendLine ("progress: " + progress.Progress + " of " + progress.Max);
				if (dialog.Items != null)
					for (int i = 0; i < dialog.Items.Length; i++)
						sb.AppendLine ("  [" + i + "] " + dialog.Items [i]);
				var buttons = new[] { -3, -2, -1 }.Select (dialog.GetButton).Where (b => b != null).Select (b => "[" + b.Text + "]");
				sb.AppendLine ("buttons: " + string.Join (" ", buttons));
			}
			sb.AppendLine ();
			return sb.ToString ();
		}

		// One line per visible view; layouts without an id are not printed (their children are).
		private static void RenderView (StringBuilder sb, View view, int depth)
		{
			if (view.Visibility != ViewStates.Visible)
				return;
			bool print = !(view is ViewGroup) || view.Id != View.NoId || view is ListView;
			int childDepth = depth;
			if (print) {
				sb.Append (new string (' ', depth * 2)).Append (view.GetType ().Name);
				if (view.Id != View.NoId)
					sb.Append (" #").Append (IdName (view.Id));
				if (view is TextView text)
					sb.Append (" \"").Append (Escape (text.Text)).Append ('"');
				if (!view.Enabled)
					sb.Append (" (disabled)");
				childDepth = depth + 1;
			}
			if (view is ListView list) {
				int count = list.Adapter == null ? 0 : list.Adapter.Count;
				sb.AppendLine (" (" + count + " rows)");
				for (int i = 0; i < count; i++) {
					var row = list.Adapter.GetView (i, null, list);
					var texts = Walk (row, 0, false).Select (e => RowText (e.Key)).Where (t => t != null).ToList ();
					sb.Append (new string (' ', childDepth * 2)).Append ("[" + i + "] ").AppendLine (texts.Count > 0 ? string.Join (" | ", texts) : row.GetType ().Name);
				}
				return;
			}
			if (print)
				sb.AppendLine ();
			if (view is ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++)
					RenderView (sb, group.GetChildAt (i), childDepth);
		}

		// A row's text views by their text and image views by their drawable's name, as "(star_gold)".
		private static string RowText (View view)
		{
			if (view is TextView text)
				return Escape (text.Text);
			if (view is ImageView image && image.ResourceId != 0)
				return "(" + IdName (image.ResourceId) + ")";
			return null;
		}

		private static string IdName (int id)
		{
			try {
				return new Resources ().GetResourceEntryName (id);
			} catch (Resources.NotFoundException) {
				return "0x" + id.ToString ("x");
			}
		}

		private static string Escape (string text)
		{
			return (text ?? "").Replace ("\r", "").Replace ("\n", "\\n");
		}

		private static Type FindType<T> (Assembly assembly, Func<T, bool> match) where T : Attribute
		{
			Type[] types;
			try {
				types = assembly.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				types = e.Types.Where (t => t != null).ToArray ();
			}
			return types.FirstOrDefault (t => {
				var attribute = t.GetCustomAttribute<T> ();
				return attribute != null && match (attribute);
			});
		}
	}
}
