// Stand-in for the Unity engine: objects, components and the script lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// ToString gives only the name here, while Unity's ToString also appends the object's type in
	/// parentheses.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		public string name;

		static bool IsNull (Object o)
		{
			return (object)o == null || o.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			if (IsNull (a) || IsNull (b))
				return IsNull (a) && IsNull (b);
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object o)
		{
			return !IsNull (o);
		}

		public override bool Equals (object o)
		{
			return o is Object && this == (Object)o;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public override string ToString ()
		{
			return name;
		}

		/// <summary>Takes the object out at the end of the frame.</summary>
		public static void Destroy (Object obj)
		{
			if (obj)
				Host.Destroy (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject g = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (g == null)
				return;
			// Detaches a child object from its parent and then keeps it. Unity keeps only root
			// objects and logs a warning when given any other object.
			g.transform.parent = null;
			g.kept = true;
		}

		public static Object Instantiate (Object original)
		{
			GameObject g = original is Component ? ((Component)original).gameObject : (GameObject)original;
			GameObject copy = g.Copy (null, new Dictionary<object, object> ());
			copy.Wake ();
			return original is Component ? (Object)copy.GetComponent (original.GetType ()) : copy;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate (original);
			Transform t = copy is Component ? ((Component)copy).transform : ((GameObject)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelf_ = true;
		internal bool kept;
		internal bool asset;
		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			components.Add (new Transform { gameObject = this });
			Host.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components [0]; } }
		public bool activeSelf { get { return activeSelf_; } }

		public bool activeInHierarchy {
			get {
				if (!activeSelf_ || asset || destroyed)
					return false;
				Transform p = transform.parent;
				return p == null || p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive (bool value)
		{
			if (activeSelf_ == value)
				return;
			List<GameObject> tree = Tree ();
			bool[] was = tree.ConvertAll (g => g.activeInHierarchy).ToArray ();
			activeSelf_ = value;
			for (int i = 0; i < tree.Count; i++) {
				if (was [i] == tree [i].activeInHierarchy)
					continue;
				foreach (MonoBehaviour b in tree [i].Behaviours ()) {
					if (!value) {
						if (b.enabled_ && b.awoken)
							b.Message ("OnDisable");
					} else if (tree [i].activeInHierarchy) {
						b.Wake ();
					}
				}
			}
		}

		/// <summary>This object and all below it, parents first.</summary>
		internal List<GameObject> Tree ()
		{
			List<GameObject> list = new List<GameObject> { this };
			for (int i = 0; i < list.Count; i++)
				foreach (Transform c in list [i].transform.children)
					list.Add (c.gameObject);
			return list;
		}

		internal List<MonoBehaviour> Behaviours ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour && !c.destroyed)
					list.Add ((MonoBehaviour)c);
			return list;
		}

		/// <summary>Gives Awake and OnEnable to every behaviour that is now active and lacks them.</summary>
		internal void Wake ()
		{
			foreach (GameObject g in Tree ())
				if (g.activeInHierarchy)
					foreach (MonoBehaviour b in g.Behaviours ())
						if (!b.awoken)
							b.Wake ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			c.Added ();
			if (c is MonoBehaviour && activeInHierarchy)
				((MonoBehaviour)c).Wake ();
			return c;
		}

		public T GetComponent<T> ()
		{
			return (T)(object)GetComponent (typeof(T));
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c) && !c.destroyed)
					return c;
			return null;
		}

		/// <summary>Calls the method on every behaviour of this object; the host fires animation events this way.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			// A method name that no behaviour has is ignored here. Unity's default SendMessage
			// logs an error when nothing receives the message.
			foreach (MonoBehaviour b in Behaviours ())
				b.Message (methodName, value);
		}

		/// <summary>
		/// Only a whole name matches here. Unity's Find also accepts a path of names split by
		/// slashes.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject g in Host.objects)
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			foreach (GameObject g in Host.objects)
				if (g.tag == tag && g.activeInHierarchy)
					return g;
			return null;
		}

		/// <summary>Copies this object, its components and children; references inside the copied tree point at the copies.</summary>
		internal GameObject Copy (Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject (parent == null ? name + "(Clone)" : name);
			copy.tag = tag;
			copy.activeSelf_ = activeSelf_;
			map [this] = copy;
			for (int i = 1; i < components.Count; i++) {
				Component c = (Component)Activator.CreateInstance (components [i].GetType ());
				c.gameObject = copy;
				copy.components.Add (c);
				map [components [i]] = c;
			}
			map [transform] = copy.transform;
			copy.transform.parent_ = parent;
			if (parent != null)
				parent.children.Add (copy.transform);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			foreach (Transform child in transform.children)
				child.gameObject.Copy (copy.transform, map);
			if (parent == null)
				copy.CopyFields (this, map);
			return copy;
		}

		void CopyFields (GameObject from, Dictionary<object, object> map)
		{
			for (int i = 1; i < components.Count; i++) {
				Component src = from.components [i];
				if (src is Behaviour)
					((Behaviour)components [i]).enabled_ = ((Behaviour)src).enabled_;
				// Copies every instance field, public or private, declared below the engine
				// classes. Unity's Instantiate copies only serialized fields and leaves the others
				// as a new instance has them.
				for (Type t = src.GetType (); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue (components [i], CopyValue (f.GetValue (src), map));
			}
			for (int i = 0; i < transform.children.Count; i++)
				transform.children [i].gameObject.CopyFields (from.transform.children [i].gameObject, map);
		}

		static object CopyValue (object v, Dictionary<object, object> map)
		{
			if (v != null && map.ContainsKey (v))
				return map [v];
			if (v is Array) {
				Array a = (Array)((Array)v).Clone ();
				for (int i = 0; i < a.Length; i++)
					if (a.GetValue (i) is Object && map.ContainsKey (a.GetValue (i)))
						a.SetValue (map [a.GetValue (i)], i);
				return a;
			}
			if (v is ICollection)
				return Activator.CreateInstance (v.GetType (), v);
			return v;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		internal virtual void Added ()
		{
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (Type type)
		{
			return gameObject.GetComponent (type);
		}

		public void SendMessage (string methodName, object value = null)
		{
			gameObject.SendMessage (methodName, value);
		}
	}

	public class Behaviour : Component
	{
		internal bool enabled_ = true;

		public bool enabled {
			get { return enabled_; }
			set {
				if (enabled_ == value)
					return;
				enabled_ = value;
				MonoBehaviour b = this as MonoBehaviour;
				if (b != null && b.awoken && gameObject.activeInHierarchy)
					b.Message (value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		internal void Wake ()
		{
			if (!awoken) {
				awoken = true;
				Message ("Awake");
			}
			if (enabled_ && gameObject.activeInHierarchy && !destroyed)
				Message ("OnEnable");
		}

		/// <summary>Calls a message by name, as Unity does: private or public, with no argument or one. An exception is logged.</summary>
		internal bool Message (string methodName, object value = null)
		{
			MethodInfo m = Find (GetType (), methodName);
			if (m == null)
				return false;
			try {
				m.Invoke (this, m.GetParameters ().Length == 0 ? null : new object[] { value });
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
			}
			return true;
		}

		static MethodInfo Find (Type type, string methodName)
		{
			string key = type.FullName + "." + methodName;
			MethodInfo found;
			if (methods.TryGetValue (key, out found))
				return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == methodName && m.GetParameters ().Length <= 1)
						found = m;
			methods [key] = found;
			return found;
		}

		public void Invoke (string methodName, float time)
		{
			Host.invokes.Add (new Host.Call { target = this, method = methodName, at = Time.time + time, repeat = -1f });
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Host.invokes.Add (new Host.Call { target = this, method = methodName, at = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke (string methodName)
		{
			Host.invokes.RemoveAll (c => c.target == this && c.method == methodName);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public enum Space
	{
		World,
		Self
	}

	/// <summary>World position through the parent chain; translation only.</summary>
	public class Transform : Component
	{
		internal Transform parent_;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get { return parent_ == null ? localPosition : parent_.position + localPosition; }
			set { localPosition = parent_ == null ? value : value - parent_.position; }
		}

		public Vector3 lossyScale {
			get {
				Vector3 s = parent_ == null ? Vector3.one : parent_.lossyScale;
				return new Vector3 (s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent {
			get { return parent_; }
			set {
				Vector3 world = position;
				if (parent_ != null)
					parent_.children.Remove (this);
				parent_ = value;
				if (value != null)
					value.children.Add (this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public void Translate (Vector3 translation, Space relativeTo = Space.Self)
		{
			// The relativeTo argument is ignored and rotation plays no part here. With Space.Self,
			// Unity moves the object along its own rotated axes.
			position = position + translation;
		}
	}
}
