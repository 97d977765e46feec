// Stand-in for the engine's UnityEngine.Object: the destroyed-object null rule, Instantiate (a deep
// copy with the serializer's rules), Destroy at the end of the frame, and the scene-wide searches.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int nextId = 1;
		readonly int id = nextId++;
		internal bool destroyed;
		internal bool dying;
		string objectName = string.Empty;

		public virtual string name { get { return objectName; } set { objectName = value ?? string.Empty; } }

		// A destroyed object equals null and is false as a bool, as the game's scripts rely on.
		static bool isNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (isNull(a) || isNull(b)) return isNull(a) && isNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !isNull(o); }
		public override bool Equals(object o) { return this == (o as Object); }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static Object Instantiate(Object original) { return Cloner.Clone(original, null, null, null); }
		public static Object Instantiate(Object original, Transform parent) { return Cloner.Clone(original, null, null, parent); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, position, rotation, null); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Cloner.Clone(original, position, rotation, null); }

		/// <summary>Takes effect at the end of the frame, or after t seconds of game time.</summary>
		public static void Destroy(Object obj, float t = 0f) { EngineHost.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { EngineHost.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type)
		{
			foreach (Object o in EngineHost.FindAll(type)) return o;
			return null;
		}
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> r = new List<T>();
			foreach (Object o in EngineHost.FindAll(typeof(T))) r.Add((T)o);
			return r.ToArray();
		}
		public static Object[] FindObjectsOfType(Type type) { return new List<Object>(EngineHost.FindAll(type)).ToArray(); }
	}

	/// <summary>Copies a hierarchy the way the engine's serializer does: public and [SerializeField] fields
	/// of serializable types; references into the copied hierarchy point at the copy.</summary>
	static class Cloner
	{
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
		{
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null)
				return original; // assets (sprites, clips, materials) are shared, not copied

			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Component[]> pairs = new List<Component[]>();
			GameObject copy = copyObject(src, map, pairs);
			foreach (Component[] p in pairs)
				copyFields(p[0], p[1], p[0].GetType(), map);

			copy.name = src.name + "(Clone)";
			if (parent != null) copy.transform.SetParent(parent, position.HasValue);
			// Without a place or parent given, the copy stands where the original stands in the world.
			if (position.HasValue || parent == null) copy.transform.position = position ?? src.transform.position;
			if (rotation.HasValue || parent == null) copy.transform.rotation = rotation ?? src.transform.rotation;
			EngineHost.Awaken(copy);
			return original is Component ? (Object)map[original] : copy;
		}

		static GameObject copyObject(GameObject src, Dictionary<object, object> map, List<Component[]> pairs)
		{
			GameObject go = new GameObject(src.name);
			go.layer = src.layer;
			go.activeSelfRaw = src.activeSelfRaw;
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed || c is INotCloned) continue;
				Component n = go.addComponentRaw(c.GetType());
				if (c is Behaviour) ((Behaviour)n).isEnabled = ((Behaviour)c).isEnabled;
				map[c] = n;
				pairs.Add(new Component[] { c, n });
			}
			foreach (Transform child in src.transform)
			{
				GameObject cc = copyObject(child.gameObject, map, pairs);
				cc.transform.SetParent(go.transform, false);
			}
			return go;
		}

		static void copyFields(object from, object to, Type type, Dictionary<object, object> map)
		{
			foreach (var f in Serializer.Fields(type))
				f.SetValue(to, copyValue(f.GetValue(from), f.FieldType, map));
		}

		static object copyValue(object v, Type t, Dictionary<object, object> map)
		{
			if (v == null) return null;
			if (v is Object)
			{
				object m;
				return map.TryGetValue(v, out m) ? m : v;
			}
			if (t.IsValueType || v is string) return v;
			if (t.IsArray)
			{
				Array a = (Array)v;
				Array r = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) r.SetValue(copyValue(a.GetValue(i), t.GetElementType(), map), i);
				return r;
			}
			if (Serializer.IsList(t))
			{
				System.Collections.IList l = (System.Collections.IList)v;
				System.Collections.IList r = (System.Collections.IList)Activator.CreateInstance(t);
				Type et = t.GetGenericArguments()[0];
				foreach (object e in l) r.Add(copyValue(e, et, map));
				return r;
			}
			object o = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			copyFields(v, o, t, map);
			return o;
		}
	}

	/// <summary>The serializer's view of a script: which fields it stores and what it gives a new one.</summary>
	static class Serializer
	{
		static readonly Dictionary<Type, List<System.Reflection.FieldInfo>> cache = new Dictionary<Type, List<System.Reflection.FieldInfo>>();

		internal static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

		static bool serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && serializable(t.GetElementType());
			if (IsList(t)) return serializable(t.GetGenericArguments()[0]);
			if (t.IsValueType) return t.Namespace == "UnityEngine" || t.IsDefined(typeof(SerializableAttribute), false);
			return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t);
		}

		internal static List<System.Reflection.FieldInfo> Fields(Type type)
		{
			List<System.Reflection.FieldInfo> r;
			if (cache.TryGetValue(type, out r)) return r;
			r = new List<System.Reflection.FieldInfo>();
			var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
			            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly;
			// Engine components keep all their own state; scripts keep what the serializer stores.
			for (Type t = type; t != null && t != typeof(object) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(flags))
					if (t.Namespace == "UnityEngine" ? !f.IsInitOnly
					    : !f.IsInitOnly && (f.Attributes & System.Reflection.FieldAttributes.NotSerialized) == 0 && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && serializable(f.FieldType))
						r.Add(f);
			cache[type] = r;
			return r;
		}

		/// <summary>Null strings, lists and arrays of a new script become empty, as in a scene object.</summary>
		internal static void Defaults(Component c)
		{
			foreach (var f in Fields(c.GetType()))
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, string.Empty);
				else if (IsList(f.FieldType)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
				else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
		}
	}

	/// <summary>Marks components that a copy leaves out (running tweens).</summary>
	interface INotCloned { }
}
