// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform): only the members the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string own_name;
		public virtual string name { get { return own_name; } set { own_name = value; } }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject copy = source.Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.WakeUp();
			if (original is GameObject) return copy as T;
			return (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)];
		}

		public static void Destroy(Object obj)
		{
			// Given a component, this stub queues its whole GameObject for destruction, unlike
			// Unity, where Destroy on a component removes only that component.
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			if (!Engine.doomed.Contains(go)) Engine.doomed.Add(go);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active_self = true, kept, in_scene;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool in_scene)
		{
			this.name = name;
			this.in_scene = in_scene;
			transform = new Transform();
			Attach(transform);
			if (in_scene) Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy
		{
			get { return active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			if (in_scene && activeInHierarchy) WakeUp();
			return c;
		}

		void Attach(Component c)
		{
			c.game_object = this;
			components.Add(c);
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			if (value == active_self) return;
			List<GameObject> affected = Engine.objects.Where(o => o.activeInHierarchy && o.IsUnder(this)).ToList();
			active_self = value;
			// Activation runs only Awake here, while Unity also calls OnEnable on each enabled
			// behaviour that becomes active; on deactivation, OnDisable goes to every
			// MonoBehaviour, even disabled ones, whereas Unity calls it only on enabled ones.
			if (value) { WakeUp(); return; }
			foreach (GameObject o in affected)
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>()) Engine.Call(b, "OnDisable");
		}

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				received |= Engine.Call(b, methodName);
			if (!received) Engine.Print("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		internal bool IsUnder(GameObject root)
		{
			for (Transform t = transform; t != null; t = t.parent)
				if (t.gameObject == root) return true;
			return false;
		}

		// Awake for components that have not had it yet, here and in the children, once active.
		internal void WakeUp()
		{
			foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && o.IsUnder(this)).ToList())
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().Where(b => !b.awake).ToList())
				{
					b.awake = true;
					Engine.Call(b, "Awake");
				}
		}

		// Copies this object and its children into the scene, as Instantiate does.
		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name, true) { tag = tag, active_self = active_self };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component c in components.Skip(1))
				copy.Attach(c.Copy());
			foreach (GameObject child in Engine.objects.Where(o => o.transform.parent == transform).ToList())
				child.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject game_object;
		public GameObject gameObject { get { return game_object; } }
		public Transform transform { get { return game_object.transform; } }
		public string tag { get { return game_object.tag; } }
		public override string name { get { return game_object.name; } set { game_object.name = value; } }
		public T GetComponent<T>() where T : class { return game_object.GetComponent<T>(); }
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public static void print(object message) { Debug.Log(message); }

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine { owner = this, body = routine, frame = Engine.frame };
			if (r.Advance()) Engine.routines.Add(r);
		}

		internal override Component Copy()
		{
			MonoBehaviour b = (MonoBehaviour)base.Copy();
			b.awake = b.started = false;
			return b;
		}
	}

	public class Transform : Component
	{
		Transform parent_transform;
		public Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		// Set by the host when it builds a scene.
		public Transform parent
		{
			get { return parent_transform; }
			// Only the world position is kept here; Unity's parent setter also keeps world
			// rotation, while this one leaves localRotation as it was.
			set { Vector3 p = position; parent_transform = value; position = p; }
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : parent.rotation.inverse * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : parent.rotation.inverse * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public void Rotate(Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler(eulers);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
