// Stand-in for the Unity engine (UnityEngine): objects, components, the scene and the life cycle
// that the game's scripts call, written from their calls; not Unity's code. No rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Takes effect at the end of the frame, as in Unity.</summary>
		public static void Destroy(Object obj)
		{
			if (!(obj is null)) Host.doomed.Add(obj);
		}

		public static Object Instantiate(Object original)
		{
			GameObject copy = Host.Clone((GameObject)original, null);
			Host.Wake(copy);
			return copy;
		}

		public static Object FindObjectOfType(Type type)
		{
			return Host.Live<Component>().FirstOrDefault(type.IsInstanceOfType);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject ?? ((Component)target).gameObject;
			g.transform.root.gameObject.kept = true;
		}

		/// <summary>A destroyed object equals null, as Unity's objects do.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab, kept;
		readonly Transform ownTransform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			Attach(ownTransform);
			Host.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }
		public bool activeSelf { get; internal set; } = true;
		internal bool inScene { get { return !destroyed && !transform.root.gameObject.prefab; } }
		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal void Attach(Component c) { c.owner = this; components.Add(c); }

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value) Host.Wake(this);
		}

		/// <summary>The host's call: adds a component, running Awake at once on an active scene object.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && inScene && activeInHierarchy) Host.Awake(b);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		/// <summary>Calls the method on every behaviour of an active object, with value where it takes one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Host.Call(b, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(g => g.name == name && g.inScene && g.activeInHierarchy);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Animation animation { get { return owner.animation; } }
		public Rigidbody rigidbody { get { return owner.GetComponent<Rigidbody>(); } }

		/// <summary>A copy for Instantiate: fields as they are, state that is the engine's own made anew.</summary>
		internal virtual Component Copy()
		{
			Component c = (Component)MemberwiseClone();
			c.destroyed = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component Copy()
		{
			MonoBehaviour b = (MonoBehaviour)base.Copy();
			b.awoken = b.started = false;
			return b;
		}

		/// <summary>Calls the method by name after time seconds of game time.</summary>
		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add(new Host.Pending { owner = this, method = methodName, due = Host.now + time });
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Host.coroutines.Add(c);
			c.Step();
			return c;
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			return StartCoroutine((IEnumerator)Host.Call(this, methodName, value));
		}

		public static void print(object message) { Console.Error.WriteLine(message); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int resumeFrame;
		internal bool done;

		/// <summary>Runs to the next yield: null or 0 waits a frame, WaitForSeconds that long.</summary>
		internal void Step()
		{
			if (!routine.MoveNext()) { done = true; return; }
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeFrame = Host.frame + 1;
			resumeAt = wait == null ? 0 : Host.now + wait.seconds;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>World position and rotation; a parent does not move its children.</summary>
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return (parent == null ? rotation : Quaternion.Multiply(Quaternion.Inverse(parent.rotation), rotation)).eulerAngles; }
			set { rotation = parent == null ? Quaternion.Euler(value) : Quaternion.Multiply(parent.rotation, Quaternion.Euler(value)); }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			position = position + Quaternion.Rotate(rotation, new Vector3(x, y, z));
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			return Quaternion.Rotate(Quaternion.Inverse(rotation), point - position);
		}

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}
}
