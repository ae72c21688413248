// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): names, the scene's object list, Instantiate, Destroy and component lookup.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Instantiate clones a GameObject hierarchy in two passes: CloneHierarchy builds the copies
	/// and maps each original object and component to its copy, then CopyFields remaps references
	/// through that map, so links inside the copied hierarchy point at the clones while links to
	/// outside objects stay as they were.
	/// </summary>
	public class Object
	{
		string m_name = string.Empty;
		internal bool destroyed;

		public virtual string name { get { return m_name; } set { m_name = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original)
		{
			Transform source = GameObjectOf(original).transform;
			return Instantiate(original, source.position, source.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = GameObjectOf(original);
			var map = new Dictionary<Object, Object>();
			GameObject copy = CloneHierarchy(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var pair in map)
				if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			copy.EnterScene();
			Host.AwakeAll(copy);
			return map[original];
		}

		static GameObject CloneHierarchy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name, false);
			copy.tag = source.tag;
			copy.m_active = source.m_active;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.m_localPosition = source.transform.m_localPosition;
			copy.transform.m_rotation = source.transform.m_rotation;
			copy.transform.localScale = source.transform.localScale;
			if (parent != null) copy.transform.AttachTo(parent);
			foreach (Component c in source.m_components)
			{
				if (c is Transform) continue;
				var clone = (Component)System.Activator.CreateInstance(c.GetType(), true);
				clone.m_gameObject = copy;
				copy.m_components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.m_children)
				CloneHierarchy(child.gameObject, copy.transform, map);
			return copy;
		}

		/// <summary>
		/// Unity copies only serialized fields, so it leaves out a public field marked
		/// NonSerialized or of a type it cannot serialize; this stub copies every public field of a
		/// script class whatever its type.
		/// </summary>
		static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
		{
			if (source is Transform) return;
			for (System.Type t = source.GetType(); t != typeof(Component); t = t.BaseType)
			{
				bool engineField = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && !engineField) continue;
					if (engineField && (f.Name == "awoken" || f.Name == "started")) continue;
					f.SetValue(copy, CopyValue(f.GetValue(source), map));
				}
			}
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if ((object)o != null) return map.ContainsKey(o) ? map[o] : o;
			if (value is Material) return ((Material)value).Copy();
			var array = value as System.Array;
			if (array != null)
			{
				var newArray = (System.Array)array.Clone();
				for (int i = 0; i < array.Length; i++) newArray.SetValue(CopyValue(array.GetValue(i), map), i);
				return newArray;
			}
			var list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				var newList = (IList)System.Activator.CreateInstance(value.GetType());
				foreach (object item in list) newList.Add(CopyValue(item, map));
				return newList;
			}
			return value;
		}

		public static void Destroy(Object obj)
		{
			if ((object)obj != null) Host.QueueDestroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObjectOf(target).keepOnLoad = true;
		}

		static GameObject GameObjectOf(Object o)
		{
			return o is Component ? ((Component)o).gameObject : (GameObject)o;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> m_components = new List<Component>();
		internal bool m_active = true;
		internal bool inScene;
		internal bool keepOnLoad;

		public string tag = "Untagged";

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool enterScene)
		{
			this.name = name;
			var t = new Transform();
			t.m_gameObject = this;
			m_components.Add(t);
			if (enterScene) EnterScene();
		}

		internal void EnterScene()
		{
			foreach (GameObject go in Hierarchy())
				if (!go.inScene) { go.inScene = true; Host.sceneObjects.Add(go); }
		}

		internal IEnumerable<GameObject> Hierarchy()
		{
			yield return this;
			foreach (Transform child in transform.m_children.ToArray())
				foreach (GameObject go in child.gameObject.Hierarchy()) yield return go;
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)m_components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public bool activeSelf { get { return m_active; } }

		public bool activeInHierarchy
		{
			get { return m_active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Unity also calls OnEnable or OnDisable on the object's scripts; this stub only sets the
		/// flag.
		/// </summary>
		public void SetActive(bool value) { m_active = value; }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in m_components)
				if (c is T && !c.destroyed) return (T)c;
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			var c = (T)System.Activator.CreateInstance(typeof(T), true);
			c.m_gameObject = this;
			m_components.Add(c);
			return c;
		}

		/// <summary>
		/// Unity also accepts a path with slashes; this stub compares the whole name only.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.sceneObjects)
				if (go.name == name && !go.destroyed && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var found = new List<GameObject>();
			foreach (GameObject go in Host.sceneObjects)
				if (go.tag == tag && !go.destroyed && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;

		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return m_gameObject.transform; } }
		public Renderer renderer { get { return m_gameObject.renderer; } }
		public Rigidbody rigidbody { get { return m_gameObject.rigidbody; } }
		public GUITexture guiTexture { get { return m_gameObject.guiTexture; } }
		public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
		public override string name { get { return m_gameObject.name; } set { m_gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return m_gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool m_enabled = true;
		internal bool awoken;
		internal bool started;

		public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeTime;
		internal int resumeFrame;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Transform : Component, IEnumerable
	{
		internal Transform m_parent;
		internal List<Transform> m_children = new List<Transform>();
		internal Vector3 m_localPosition;
		internal Quaternion m_rotation = Quaternion.identity;

		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Unlike Unity, the parent's rotation and scale are ignored: the world position is the
		/// parent's position plus the local offset.
		/// </summary>
		public Vector3 position
		{
			get { return m_parent == null ? m_localPosition : m_parent.position + m_localPosition; }
			set { m_localPosition = m_parent == null ? value : value - m_parent.position; }
		}

		public Quaternion rotation { get { return m_rotation; } set { m_rotation = value; } }

		public Transform parent
		{
			get { return m_parent; }
			set
			{
				Vector3 world = position;
				if (m_parent != null) m_parent.m_children.Remove(this);
				m_parent = null;
				if (value != null) AttachTo(value);
				position = world;
			}
		}

		internal void AttachTo(Transform parent)
		{
			m_parent = parent;
			parent.m_children.Add(this);
			if (parent.gameObject.inScene) gameObject.EnterScene();
		}

		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		public IEnumerator GetEnumerator() { return m_children.FindAll(c => !c.destroyed).GetEnumerator(); }
	}
}
