// Stands in for the Android platform: the Java VM behind JNIEnv (classes found by name, objects behind handles, fields, methods, enums).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Android.Runtime
{
	/// <summary>
	/// Stand-in only: the body of a Java method. It gets the object (null for a static method) and the
	/// arguments (objects as <see cref="JavaInstance"/> or null, primitives as their C# values) and
	/// returns its result the same way (null for void).
	/// </summary>
	public delegate object JavaMethod (JavaInstance self, object[] args);

	/// <summary>
	/// Stand-in only: on a binding assembly, names the class (assembly-qualified) whose public static
	/// Load() defines the Java library that the binding wraps, as a binding project embeds its jar.
	/// </summary>
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class JavaLibraryAttribute : Attribute
	{
		public JavaLibraryAttribute (string loaderType)
		{
			LoaderType = loaderType;
		}

		public string LoaderType { get; private set; }
	}

	/// <summary>
	/// Stand-in only: an object in the Java VM: its class, its instance fields by name, and the value
	/// of a string (string), an array (Array), a list (List&lt;object&gt;), a map or a boxed primitive.
	/// </summary>
	public class JavaInstance
	{
		private readonly Dictionary<string, object> _fields = new Dictionary<string, object> ();
		private JavaClass _class;

		internal JavaInstance (JavaClass cls)
		{
			_class = cls;
		}

		public virtual JavaClass Class {
			get { return _class; }
		}

		public object Value { get; set; }

		/// <summary>An instance field; null until set unless the class declares it.</summary>
		public object this [string field] {
			get {
				lock (JavaVm.Lock)
					return _fields.TryGetValue (field, out object value) ? value : null;
			}
			set {
				lock (JavaVm.Lock)
					_fields [field] = value;
			}
		}

		/// <summary>The managed object that stands for this one (set once one is made or bound).</summary>
		internal IJavaObject Peer;
	}

	/// <summary>Stand-in only: a Java class or interface with its fields and the bodies of its methods.</summary>
	public sealed class JavaClass : JavaInstance
	{
		internal sealed class Field
		{
			public string Name;
			public string Signature;
			public bool IsStatic;
			public object Value;
		}

		internal readonly Dictionary<string, Field> Fields = new Dictionary<string, Field> ();
		internal readonly Dictionary<string, JavaMethod> Methods = new Dictionary<string, JavaMethod> ();
		internal readonly List<JavaClass> Interfaces = new List<JavaClass> ();

		internal JavaClass (string name, JavaClass super) : base (null)
		{
			Name = name;
			Super = super;
		}

		public override JavaClass Class {
			get { return JavaVm.FindClass ("java/lang/Class"); }
		}

		public string Name { get; private set; }

		public JavaClass Super { get; private set; }

		/// <summary>Set for the class made for a managed type (its Java callable wrapper).</summary>
		internal Type ManagedType;

		public JavaClass StaticField (string name, string signature, object value)
		{
			lock (JavaVm.Lock)
				Fields [name] = new Field { Name = name, Signature = signature, IsStatic = true, Value = value };
			return this;
		}

		/// <summary>Declares an instance field; new objects start with its default value.</summary>
		public JavaClass InstanceField (string name, string signature)
		{
			lock (JavaVm.Lock)
				Fields [name] = new Field { Name = name, Signature = signature };
			return this;
		}

		public JavaClass Method (string name, string signature, JavaMethod body)
		{
			lock (JavaVm.Lock)
				Methods [name + signature] = body;
			return this;
		}

		public bool IsAssignableTo (JavaClass other)
		{
			if (this == other)
				return true;
			if (Super != null && Super.IsAssignableTo (other))
				return true;
			return Interfaces.Any (i => i.IsAssignableTo (other));
		}

		internal Field FindField (string name, string signature, bool isStatic)
		{
			for (JavaClass c = this; c != null; c = c.Super) {
				if (c.Fields.TryGetValue (name, out Field f) && f.IsStatic == isStatic && (signature == null || f.Signature == signature))
					return f;
			}
			throw JavaVm.Throw ("java/lang/NoSuchFieldError", name);
		}
	}

	/// <summary>
	/// Stand-in only (Android has no such class): the Java VM that JNIEnv talks to. Classes are found
	/// by name (the Java libraries named by [assembly: JavaLibrary] are loaded on the first miss),
	/// objects live behind handles, static and instance fields are stored, and methods run their
	/// bodies; a method without a body answers its return type's default value. A managed object gets
	/// its Java side on demand, and a Java call on it reaches its managed override through the
	/// connector that the binding's [Register] names.
	/// </summary>
	public static class JavaVm
	{
		internal static readonly object Lock = new object ();

		private struct Ref
		{
			public object Target;
			public bool Global;
		}

		private static readonly Dictionary<string, JavaClass> _classes = new Dictionary<string, JavaClass> ();
		private static readonly Dictionary<IntPtr, Ref> _refs = new Dictionary<IntPtr, Ref> ();
		private static readonly HashSet<string> _libraries = new HashSet<string> ();
		private static readonly Dictionary<string, IntPtr> _ids = new Dictionary<string, IntPtr> ();
		private static readonly Dictionary<string, Delegate> _overrides = new Dictionary<string, Delegate> ();
		private static long _nextRef = 0x1000;

		internal sealed class MethodId
		{
			public JavaClass Class;
			public string Name;
			public string Signature;
		}

		static JavaVm ()
		{
			Define ("java/lang/Object", null);
			Define ("java/lang/Class", "java/lang/Object");
			Define ("java/lang/String", "java/lang/Object");
			Define ("java/lang/Enum", "java/lang/Object")
				.InstanceField ("name", "Ljava/lang/String;")
				.InstanceField ("ordinal", "I")
				.Method ("name", "()Ljava/lang/String;", (self, a) => self ["name"])
				.Method ("ordinal", "()I", (self, a) => self ["ordinal"])
				.Method ("toString", "()Ljava/lang/String;", (self, a) => self ["name"]);
			Define ("java/lang/Throwable", "java/lang/Object")
				.InstanceField ("message", "Ljava/lang/String;")
				.Method ("getMessage", "()Ljava/lang/String;", (self, a) => self ["message"]);
			Define ("java/lang/Exception", "java/lang/Throwable");
			Define ("java/lang/RuntimeException", "java/lang/Exception");
			Define ("java/lang/IllegalArgumentException", "java/lang/RuntimeException");
			Define ("java/lang/Error", "java/lang/Throwable");
			Define ("java/lang/NoClassDefFoundError", "java/lang/Error");
			Define ("java/lang/NoSuchFieldError", "java/lang/Error");
			foreach (string boxed in new [] { "Boolean", "Integer", "Long", "Float", "Double" })
				Define ("java/lang/" + boxed, "java/lang/Object");
			Define ("java/util/List", null);
			Define ("java/util/Map", null);
			Define ("java/util/ArrayList", "java/lang/Object").Interfaces.Add (_classes ["java/util/List"]);
			Define ("java/util/HashMap", "java/lang/Object").Interfaces.Add (_classes ["java/util/Map"]);
		}

		private static JavaClass Define (string name, string superName)
		{
			var cls = new JavaClass (name, superName == null ? null : _classes [superName]);
			_classes [name] = cls;
			return cls;
		}

		#region What the Java libraries' stand-ins call

		public static JavaClass DefineClass (string name, string superName = "java/lang/Object", params string[] interfaces)
		{
			lock (Lock) {
				var cls = _classes [name] = new JavaClass (name, FindClass (superName));
				cls.Interfaces.AddRange (interfaces.Select (FindClass));
				return cls;
			}
		}

		public static JavaClass DefineInterface (string name)
		{
			lock (Lock)
				return Define (name, null);
		}

		/// <summary>
		/// Defines an enum: one static field of its own type per constant, holding a constant with that
		/// name and its ordinal (the order given), and the static values() and valueOf(String).
		/// </summary>
		public static JavaClass DefineEnum (string name, params string[] constants)
		{
			lock (Lock) {
				var cls = DefineClass (name, "java/lang/Enum");
				string type = "L" + name + ";";
				var all = new List<JavaInstance> ();
				for (int i = 0; i < constants.Length; i++) {
					var constant = NewObject (cls);
					constant ["name"] = NewString (constants [i]);
					constant ["ordinal"] = i;
					all.Add (constant);
					cls.StaticField (constants [i], type, constant);
				}
				cls.Method ("values", "()[" + type, (self, a) => NewArray (type, all.ToArray ()));
				cls.Method ("valueOf", "(Ljava/lang/String;)" + type, (self, a) => {
					string wanted = (string) ((JavaInstance) a [0])?.Value;
					var found = all.FirstOrDefault (c => (string) ((JavaInstance) c ["name"]).Value == wanted);
					if (found == null)
						throw Throw ("java/lang/IllegalArgumentException", "No enum constant " + name.Replace ('/', '.') + "." + wanted);
					return found;
				});
				return cls;
			}
		}

		/// <summary>The class of that name; throws NoClassDefFoundError when no library defines it.</summary>
		public static JavaClass FindClass (string name)
		{
			lock (Lock) {
				if (_classes.TryGetValue (name, out JavaClass cls))
					return cls;
				LoadLibraries ();
				if (_classes.TryGetValue (name, out cls))
					return cls;
			}
			throw Throw ("java/lang/NoClassDefFoundError", name);
		}

		/// <summary>A new object of the class, its declared instance fields at their defaults (no constructor runs).</summary>
		public static JavaInstance NewObject (JavaClass cls)
		{
			var obj = new JavaInstance (cls);
			lock (Lock) {
				for (JavaClass c = cls; c != null; c = c.Super) {
					foreach (var f in c.Fields.Values.Where (f => !f.IsStatic))
						obj [f.Name] = Default (f.Signature);
				}
			}
			return obj;
		}

		public static JavaInstance NewString (string value)
		{
			return value == null ? null : new JavaInstance (FindClass ("java/lang/String")) { Value = value };
		}

		/// <summary>A Java array of the element type (a JNI type signature): primitives as their C# array, objects as JavaInstance[].</summary>
		public static JavaInstance NewArray (string elementSignature, Array values)
		{
			JavaClass cls;
			lock (Lock) {
				string name = "[" + elementSignature;
				if (!_classes.TryGetValue (name, out cls))
					cls = Define (name, "java/lang/Object");
			}
			return new JavaInstance (cls) { Value = values };
		}

		/// <summary>Calls a method on an object the way Java does: its class's own (or managed) override first.</summary>
		public static object Call (JavaInstance target, string name, string signature, params object[] args)
		{
			return Invoke (target, target.Class, name, signature, true, args);
		}

		/// <summary>The Java side of a managed object (made on demand).</summary>
		public static JavaInstance InstanceOf (IJavaObject value)
		{
			return value == null ? null : Resolve (value.Handle);
		}

		/// <summary>The managed object for a Java object, made on first use through its binding type.</summary>
		public static T PeerOf<T> (JavaInstance value) where T : class, IJavaObject
		{
			return value == null ? null : (T) GetPeer (value, typeof (T));
		}

		/// <summary>A new Java throwable of that class with the message, as the managed exception to throw.</summary>
		public static Java.Lang.Throwable Throw (string className, string message)
		{
			var throwable = NewObject (FindClass (className));
			throwable ["message"] = NewString (message);
			return (Java.Lang.Throwable) GetPeer (throwable, typeof (Java.Lang.Throwable));
		}

		#endregion

		#region Handles, peers and calls (for JNIEnv)

		internal static IntPtr NewRef (object target, bool global)
		{
			if (target == null)
				return IntPtr.Zero;
			lock (Lock) {
				var handle = new IntPtr (_nextRef++);
				_refs [handle] = new Ref { Target = target, Global = global };
				return handle;
			}
		}

		/// <summary>The one id of a field or method (made on first use; ids are never deleted).</summary>
		internal static IntPtr IdOf (object member, string key)
		{
			lock (Lock) {
				if (!_ids.TryGetValue (key, out IntPtr id))
					_ids [key] = id = NewRef (member, true);
				return id;
			}
		}

		internal static object Target (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (Lock) {
				if (!_refs.TryGetValue (handle, out Ref r))
					throw new ArgumentException ("Not a live JNI handle: 0x" + handle.ToString ("x"));
				return r.Target;
			}
		}

		internal static JavaInstance Resolve (IntPtr handle)
		{
			return (JavaInstance) Target (handle);
		}

		internal static void DeleteRef (IntPtr handle, bool global)
		{
			lock (Lock) {
				if (_refs.TryGetValue (handle, out Ref r) && r.Global == global)
					_refs.Remove (handle);
			}
		}

		/// <summary>Makes the Java side of a managed object that has none yet; returns its global handle.</summary>
		internal static IntPtr NewPeer (IJavaObject peer)
		{
			var obj = NewObject (ClassForType (peer.GetType ()));
			if (peer is Java.Lang.String)
				obj.Value = peer.ToString ();
			lock (Lock) {
				obj.Peer = peer;
				return NewRef (obj, true);
			}
		}

		/// <summary>Makes the managed object stand for the Java object behind the handle; returns a global handle for it.</summary>
		internal static IntPtr Bind (IJavaObject peer, IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return IntPtr.Zero;
			var obj = Resolve (handle);
			IntPtr global;
			lock (Lock) {
				obj.Peer = peer;
				global = NewRef (obj, true);
			}
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteRef (handle, false);
			return global;
		}

		internal static void Unbind (IJavaObject peer, IntPtr handle)
		{
			lock (Lock) {
				if (_refs.TryGetValue (handle, out Ref r) && r.Target is JavaInstance obj && obj.Peer == peer)
					obj.Peer = null;
				_refs.Remove (handle);
			}
		}

		internal static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var peer = GetPeer (Resolve (handle), type);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteRef (handle, false);
			if (!type.IsInstanceOfType (peer))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", peer.GetType (), type));
			return peer;
		}

		/// <summary>
		/// The object's peer, else a new one of the most derived binding type of its class that fits the
		/// wanted type (an abstract type or interface is made through its Invoker).
		/// </summary>
		internal static IJavaObject GetPeer (JavaInstance obj, Type type)
		{
			lock (Lock) {
				if (obj.Peer != null)
					return obj.Peer;
				Type t = null;
				for (JavaClass c = obj.Class; c != null && t == null; c = c.Super) {
					var m = c.ManagedType ?? Java.Interop.TypeManager.GetJavaToManagedType (c.Name);
					if (m != null && type.IsAssignableFrom (m))
						t = m;
				}
				t = t ?? type;
				if (t.IsInterface || t.IsAbstract)
					t = t.Assembly.GetType (t.FullName + "Invoker", true);
				var ctor = t.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
						new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
				if (ctor == null)
					throw new NotSupportedException ("No (IntPtr, JniHandleOwnership) constructor on " + t);
				IntPtr local = NewRef (obj, false);
				try {
					return (IJavaObject) ctor.Invoke (new object [] { local, JniHandleOwnership.DoNotTransfer });
				} catch (TargetInvocationException e) {
					ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
					throw;
				} finally {
					DeleteRef (local, false);
				}
			}
		}

		/// <summary>
		/// The Java class of a managed type: the class its [Register] binds, else its own class (named
		/// after its namespace and name) under the class of its base type, with its bound interfaces.
		/// </summary>
		internal static JavaClass ClassForType (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			if (register != null && register.DoNotGenerateAcw)
				return FindClass (register.Name);
			string name = string.IsNullOrEmpty (type.Namespace) ? type.Name : type.Namespace.ToLowerInvariant ().Replace ('.', '/') + "/" + type.Name;
			lock (Lock) {
				if (_classes.TryGetValue (name, out JavaClass cls))
					return cls;
				cls = new JavaClass (name, ClassForType (type.BaseType)) { ManagedType = type };
				foreach (Type i in type.GetInterfaces ()) {
					var r = i.GetCustomAttribute<RegisterAttribute> (false);
					if (r != null && _classes.TryGetValue (r.Name, out JavaClass ic))
						cls.Interfaces.Add (ic);
				}
				return _classes [name] = cls;
			}
		}

		internal static object Invoke (JavaInstance self, JavaClass start, string name, string signature, bool isVirtual, object[] args)
		{
			if (isVirtual && self != null) {
				start = self.Class;
				for (JavaClass c = start; c != null; c = c.Super) {
					if (c.ManagedType == null)
						continue;
					var handler = FindOverride (c.ManagedType, name, signature);
					if (handler != null)
						return CallManaged (handler, self, args);
					break;
				}
			}
			for (JavaClass c = start; c != null; c = c.Super) {
				JavaMethod body;
				lock (Lock)
					c.Methods.TryGetValue (name + signature, out body);
				if (body != null)
					return body (self, args);
			}
			return Default (ReturnType (signature));
		}

		/// <summary>
		/// The handler delegate of a managed override of the Java method, or null: the [Register] of the
		/// method is found on the type, its bases or its interfaces, and counts when managed code below
		/// the bound class overrides it (or the type implements the interface).
		/// </summary>
		private static Delegate FindOverride (Type type, string name, string signature)
		{
			string key = type.AssemblyQualifiedName + " " + name + signature;
			lock (Lock) {
				if (_overrides.TryGetValue (key, out Delegate cached))
					return cached;
			}
			Delegate handler = null;
			var bases = new List<Type> ();
			for (Type b = type; b != null; b = b.BaseType)
				bases.Add (b);
			foreach (Type b in bases.Concat (type.GetInterfaces ())) {
				var method = b.GetMethods (BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault (m => m.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute r && r.Name == name && r.Signature == signature);
				if (method == null)
					continue;
				if (b.IsInterface || OverriddenBelow (type, b, method))
					handler = Handler (method.GetCustomAttribute<RegisterAttribute> (false).Connector, b);
				break;
			}
			lock (Lock)
				_overrides [key] = handler;
			return handler;
		}

		private static bool OverriddenBelow (Type type, Type bound, MethodInfo method)
		{
			var root = method.GetBaseDefinition ();
			for (Type x = type; x != null && x != bound; x = x.BaseType) {
				var register = x.GetCustomAttribute<RegisterAttribute> (false);
				if (register != null && register.DoNotGenerateAcw)
					continue;
				if (x.GetMethods (BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
						.Any (m => m.GetBaseDefinition () == root))
					return true;
			}
			return false;
		}

		/// <summary>Runs "HandlerName[:Type, Assembly]" from a [Register] connector to get the handler delegate.</summary>
		private static Delegate Handler (string connector, Type declaring)
		{
			if (string.IsNullOrEmpty (connector))
				return null;
			int colon = connector.IndexOf (':');
			Type type = colon < 0 ? declaring : Type.GetType (connector.Substring (colon + 1), true);
			string method = colon < 0 ? connector : connector.Substring (0, colon);
			var get = type.GetMethod (method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return (Delegate) get.Invoke (null, null);
		}

		private static object CallManaged (Delegate handler, JavaInstance self, object[] args)
		{
			var parameters = handler.Method.GetParameters ();
			var locals = new List<IntPtr> ();
			var call = new object [parameters.Length];
			call [0] = IntPtr.Zero;
			for (int i = 1; i < call.Length; i++) {
				object value = i == 1 ? self : args [i - 2];
				if (parameters [i].ParameterType == typeof (IntPtr)) {
					IntPtr local = NewRef (value, false);
					locals.Add (local);
					value = local;
				}
				call [i] = value;
			}
			try {
				object result = handler.DynamicInvoke (call);
				if (!(result is IntPtr handle))
					return result;
				var obj = Resolve (handle);
				DeleteRef (handle, false);
				return obj;
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			} finally {
				foreach (IntPtr local in locals)
					DeleteRef (local, false);
			}
		}

		private static void LoadLibraries ()
		{
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
				foreach (var library in assembly.GetCustomAttributes<JavaLibraryAttribute> ()) {
					if (!_libraries.Add (library.LoaderType))
						continue;
					var load = Type.GetType (library.LoaderType, true).GetMethod ("Load", BindingFlags.Static | BindingFlags.Public);
					load.Invoke (null, null);
				}
			}
		}

		#endregion

		#region Signatures and values

		/// <summary>The parameter types of a JNI method signature, e.g. "(I[BLjava/lang/String;)V" gives I, [B, Ljava/lang/String;.</summary>
		internal static List<string> ParameterTypes (string signature)
		{
			var types = new List<string> ();
			int i = 1;
			while (signature [i] != ')') {
				int start = i;
				while (signature [i] == '[')
					i++;
				i = signature [i] == 'L' ? signature.IndexOf (';', i) + 1 : i + 1;
				types.Add (signature.Substring (start, i - start));
			}
			return types;
		}

		internal static string ReturnType (string signature)
		{
			return signature.Substring (signature.IndexOf (')') + 1);
		}

		internal static object Default (string type)
		{
			switch (type [0]) {
			case 'Z': return false;
			case 'B': return (sbyte) 0;
			case 'C': return '\0';
			case 'S': return (short) 0;
			case 'I': return 0;
			case 'J': return 0L;
			case 'F': return 0f;
			case 'D': return 0d;
			default: return null;
			}
		}

		/// <summary>A managed value as a Java value: strings, byte arrays, boxed primitives and bound objects.</summary>
		internal static object ToJava (object value)
		{
			switch (value) {
			case null:
				return null;
			case string s:
				return NewString (s);
			case byte[] bytes:
				return NewArray ("B", (byte[]) bytes.Clone ());
			case IJavaObject o:
				return InstanceOf (o);
			case bool _: case int _: case long _: case float _: case double _:
				string box = value is bool ? "Boolean" : value is int ? "Integer" : value is long ? "Long" : value is float ? "Float" : "Double";
				return new JavaInstance (FindClass ("java/lang/" + box)) { Value = value };
			default:
				throw new ArgumentException ("No Java value for " + value.GetType ());
			}
		}

		/// <summary>A Java value as the managed type (string, byte[], a primitive, a bound type; object: string or peer).</summary>
		internal static object ToManaged (object value, Type type)
		{
			if (!(value is JavaInstance obj))
				return value;
			if ((obj.Value is string || obj.Value?.GetType ().IsPrimitive == true) && (type == typeof (string) || type == typeof (object)))
				return obj.Value;
			if (type == typeof (byte[]))
				return ((byte[]) obj.Value).Clone ();
			return GetPeer (obj, typeof (IJavaObject).IsAssignableFrom (type) ? type : typeof (Java.Lang.Object));
		}

		/// <summary>Java equals() as the stand-in has it: strings and boxed primitives by value, other objects by identity.</summary>
		internal static bool SameValue (object x, object y)
		{
			return Equals (KeyOf (x), KeyOf (y));
		}

		private static object KeyOf (object value)
		{
			return value is JavaInstance obj && (obj.Value is string || obj.Value?.GetType ().IsPrimitive == true) ? obj.Value : value;
		}

		/// <summary>Compares the keys of a Java map by <see cref="SameValue"/>.</summary>
		internal static readonly IEqualityComparer<object> ValueComparer = new KeyComparer ();

		private sealed class KeyComparer : IEqualityComparer<object>
		{
			public new bool Equals (object x, object y)
			{
				return SameValue (x, y);
			}

			public int GetHashCode (object value)
			{
				return KeyOf (value)?.GetHashCode () ?? 0;
			}
		}

		internal static string TypeSignature (Type type)
		{
			if (type == typeof (bool)) return "Z";
			if (type == typeof (byte)) return "B";
			if (type == typeof (int)) return "I";
			if (type == typeof (long)) return "J";
			if (type == typeof (float)) return "F";
			if (type == typeof (double)) return "D";
			if (type == typeof (string)) return "Ljava/lang/String;";
			if (type.IsArray) return "[" + TypeSignature (type.GetElementType ());
			return "L" + ClassForType (type).Name + ";";
		}

		/// <summary>A new Java array of the managed elements (primitives copied as they are, others as Java values).</summary>
		internal static JavaInstance NewArray (Type elementType, IList items)
		{
			if (items == null)
				return null;
			Array values = elementType.IsPrimitive ? Array.CreateInstance (elementType, items.Count) : new JavaInstance [items.Count];
			for (int i = 0; i < items.Count; i++)
				values.SetValue (elementType.IsPrimitive ? items [i] : ToJava (items [i]), i);
			return NewArray (TypeSignature (elementType), values);
		}

		/// <summary>A managed copy of a Java array with elements of the managed type.</summary>
		internal static Array ToManagedArray (JavaInstance array, Type elementType)
		{
			var values = (Array) array.Value;
			var copy = Array.CreateInstance (elementType, values.Length);
			for (int i = 0; i < values.Length; i++)
				copy.SetValue (ToManaged (values.GetValue (i), elementType), i);
			return copy;
		}

		#endregion
	}
}
