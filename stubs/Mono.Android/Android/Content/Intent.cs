// Stands in for the Android platform: an intent naming an activity (by type) or an action, with extras.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
	public class Intent : Java.Lang.Object
	{
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionSendMultiple = "android.intent.action.SEND_MULTIPLE";
		public const string ActionSendto = "android.intent.action.SENDTO";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraStream = "android.intent.extra.STREAM";

		private readonly Bundle _extras = new Bundle ();

		/// <summary>
		/// The context is ignored and only the type is kept, whereas Android takes the package name
		/// from the context to build the component.
		/// </summary>
		public Intent (Context packageContext, Type type)
		{
			ComponentType = type;
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public string Action { get; private set; }

		public Android.Net.Uri Data { get; private set; }

		public string Type { get; private set; }

		public Intent SetType (string type)
		{
			Type = type;
			return this;
		}

		/// <summary>The activity class this intent starts, if it names one.</summary>
		internal Type ComponentType { get; private set; }

		public Intent PutExtra (string name, string value)
		{
			_extras.PutString (name, value);
			return this;
		}

		public Intent PutExtra (string name, int value)
		{
			_extras.PutInt (name, value);
			return this;
		}

		public Intent PutExtra (string name, bool value)
		{
			_extras.PutBoolean (name, value);
			return this;
		}

		public Intent PutExtra (string name, string[] value)
		{
			_extras.Put (name, value);
			return this;
		}

		public Intent PutParcelableArrayListExtra (string name, IList<IParcelable> value)
		{
			_extras.Put (name, value);
			return this;
		}

		public string GetStringExtra (string name)
		{
			return _extras.GetString (name);
		}

		public int GetIntExtra (string name, int defaultValue)
		{
			return _extras.GetInt (name, defaultValue);
		}

		public bool GetBooleanExtra (string name, bool defaultValue)
		{
			return _extras.GetBoolean (name, defaultValue);
		}

		public override string ToString ()
		{
			return "Intent { " + (ComponentType != null ? "cmp=" + ComponentType.FullName : "act=" + Action + (Data != null ? " dat=" + Data : "") + (Type != null ? " typ=" + Type : "")) + (_extras.IsEmpty ? "" : " (has extras)") + " }";
		}
	}
}
