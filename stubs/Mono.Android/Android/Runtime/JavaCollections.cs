// Stands in for the Android platform: Java lists, maps and arrays as .NET collections (JavaList, JavaDictionary, JavaArray).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime
{
	/// <summary>A java.util.List seen as an IList: reads and writes go to the Java list.</summary>
	[Register ("java/util/ArrayList", DoNotGenerateAcw=true)]
	public class JavaList : Java.Lang.Object, IList
	{
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		internal List<object> Items {
			get { return (List<object>) JavaVm.Resolve (Handle).Value; }
		}

		public object this [int index] {
			get { return JavaVm.ToManaged (Items [index], typeof (object)); }
			set { Items [index] = JavaVm.ToJava (value); }
		}

		public int Count {
			get { return Items.Count; }
		}

		public bool IsFixedSize {
			get { return false; }
		}

		public bool IsReadOnly {
			get { return false; }
		}

		public bool IsSynchronized {
			get { return false; }
		}

		public object SyncRoot {
			get { return this; }
		}

		public int Add (object item)
		{
			Items.Add (JavaVm.ToJava (item));
			return Items.Count - 1;
		}

		public void Clear ()
		{
			Items.Clear ();
		}

		public bool Contains (object item)
		{
			return IndexOf (item) >= 0;
		}

		public int IndexOf (object item)
		{
			var value = JavaVm.ToJava (item);
			return Items.FindIndex (x => JavaVm.SameValue (x, value));
		}

		public void Insert (int index, object item)
		{
			Items.Insert (index, JavaVm.ToJava (item));
		}

		public void Remove (object item)
		{
			int i = IndexOf (item);
			if (i >= 0)
				Items.RemoveAt (i);
		}

		public void RemoveAt (int index)
		{
			Items.RemoveAt (index);
		}

		public void CopyTo (Array array, int index)
		{
			for (int i = 0; i < Count; i++)
				array.SetValue (this [i], index + i);
		}

		public IEnumerator GetEnumerator ()
		{
			for (int i = 0; i < Count; i++)
				yield return this [i];
		}

		/// <summary>The Java list itself for a JavaList, else a new java.util.ArrayList with the items.</summary>
		public static IntPtr ToLocalJniHandle (IList items)
		{
			if (items == null)
				return IntPtr.Zero;
			if (items is JavaList list)
				return JNIEnv.NewLocalRef (list.Handle);
			var array = JavaVm.NewObject (JavaVm.FindClass ("java/util/ArrayList"));
			array.Value = items.Cast<object> ().Select (JavaVm.ToJava).ToList ();
			return JavaVm.NewRef (array, false);
		}

		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<JavaList> (handle, transfer);
		}
	}

	public class JavaList<T> : JavaList, IList<T>
	{
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public new T this [int index] {
			get { return (T) JavaVm.ToManaged (Items [index], typeof (T)); }
			set { Items [index] = JavaVm.ToJava (value); }
		}

		public void Add (T item)
		{
			base.Add (item);
		}

		public bool Contains (T item)
		{
			return base.Contains (item);
		}

		public void CopyTo (T[] array, int index)
		{
			for (int i = 0; i < Count; i++)
				array [index + i] = this [i];
		}

		public int IndexOf (T item)
		{
			return base.IndexOf (item);
		}

		public void Insert (int index, T item)
		{
			base.Insert (index, item);
		}

		public bool Remove (T item)
		{
			int i = IndexOf (item);
			if (i >= 0)
				RemoveAt (i);
			return i >= 0;
		}

		public new IEnumerator<T> GetEnumerator ()
		{
			for (int i = 0; i < Count; i++)
				yield return this [i];
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			return JavaList.ToLocalJniHandle (items == null ? null : items as IList ?? items.ToList ());
		}

		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<JavaList<T>> (handle, transfer);
		}
	}

	/// <summary>A java.util.Map seen as an IDictionary: reads and writes go to the Java map.</summary>
	[Register ("java/util/HashMap", DoNotGenerateAcw=true)]
	public class JavaDictionary : Java.Lang.Object, IDictionary
	{
		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		private Dictionary<object, object> Map {
			get { return (Dictionary<object, object>) JavaVm.Resolve (Handle).Value; }
		}

		public object this [object key] {
			get { return Map.TryGetValue (JavaVm.ToJava (key), out object value) ? JavaVm.ToManaged (value, typeof (object)) : null; }
			set { Map [JavaVm.ToJava (key)] = JavaVm.ToJava (value); }
		}

		public ICollection Keys {
			get { return Map.Keys.Select (k => JavaVm.ToManaged (k, typeof (object))).ToList (); }
		}

		public ICollection Values {
			get { return Map.Values.Select (v => JavaVm.ToManaged (v, typeof (object))).ToList (); }
		}

		public int Count {
			get { return Map.Count; }
		}

		public bool IsFixedSize {
			get { return false; }
		}

		public bool IsReadOnly {
			get { return false; }
		}

		public bool IsSynchronized {
			get { return false; }
		}

		public object SyncRoot {
			get { return this; }
		}

		public void Add (object key, object value)
		{
			Map.Add (JavaVm.ToJava (key), JavaVm.ToJava (value));
		}

		public void Clear ()
		{
			Map.Clear ();
		}

		public bool Contains (object key)
		{
			return Map.ContainsKey (JavaVm.ToJava (key));
		}

		public void Remove (object key)
		{
			Map.Remove (JavaVm.ToJava (key));
		}

		public void CopyTo (Array array, int index)
		{
			foreach (DictionaryEntry entry in this)
				array.SetValue (entry, index++);
		}

		/// <summary>Enumerates a snapshot of the entries.</summary>
		public IDictionaryEnumerator GetEnumerator ()
		{
			var entries = new Hashtable ();
			foreach (var pair in Map)
				entries [JavaVm.ToManaged (pair.Key, typeof (object))] = JavaVm.ToManaged (pair.Value, typeof (object));
			return entries.GetEnumerator ();
		}

		IEnumerator IEnumerable.GetEnumerator ()
		{
			return GetEnumerator ();
		}

		/// <summary>The Java map itself for a JavaDictionary, else a new java.util.HashMap with the entries.</summary>
		public static IntPtr ToLocalJniHandle (IDictionary dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			if (dictionary is JavaDictionary map)
				return JNIEnv.NewLocalRef (map.Handle);
			var hash = JavaVm.NewObject (JavaVm.FindClass ("java/util/HashMap"));
			var entries = new Dictionary<object, object> (JavaVm.ValueComparer);
			foreach (DictionaryEntry entry in dictionary)
				entries [JavaVm.ToJava (entry.Key)] = JavaVm.ToJava (entry.Value);
			hash.Value = entries;
			return JavaVm.NewRef (hash, false);
		}

		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<JavaDictionary> (handle, transfer);
		}
	}

	/// <summary>Java arrays handed over as managed copies of their elements.</summary>
	public static class JavaArray<T>
	{
		/// <summary>
		/// This stub returns a managed T[] copy, so writes to it never reach the Java array, unlike
		/// Mono.Android, where FromJniHandle returns a JavaArray&lt;T&gt; peer that reads and
		/// writes through the Java array's handle.
		/// </summary>
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return (T[]) JNIEnv.GetArray (handle, transfer, typeof (T));
		}

		public static IntPtr ToLocalJniHandle (IList<T> value)
		{
			return JavaVm.NewRef (JavaVm.NewArray (typeof (T), value == null ? null : value.ToList ()), false);
		}
	}
}
