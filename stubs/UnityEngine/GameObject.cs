// Stand-in for the Unity engine's GameObject: the objects of the scene that is loaded, found by
// name or tag among the active ones, with their components and Unity's message sending.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool mb_active = true;

		public Transform transform { get; private set; }
		public string tag = "Untagged";

		/// <summary>
		/// A new object joins the scene that is loaded, active, with a Transform.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			Attach(new Transform());
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return mb_active; } }

		/// <summary>
		/// Deactivating sends OnDisable to the scripts and stops their coroutines; activating wakes
		/// them (Awake the first time, then OnEnable), and Start comes before their next Update.
		/// </summary>
		public void SetActive(bool value)
		{
			if (mb_active == value) return;
			if (!value)
			{
				foreach (MonoBehaviour behaviour in Scripts())
				{
					behaviour.Sleep();
					behaviour.StopAllCoroutines();
				}
			}
			mb_active = value;
			if (value) foreach (MonoBehaviour behaviour in Scripts()) behaviour.Wake();
		}

		internal List<MonoBehaviour> Scripts()
		{
			return components.OfType<MonoBehaviour>().ToList();
		}

		/// <summary>
		/// A RectTransform takes the place of the Transform, as on a UI object.
		/// </summary>
		internal Component Attach(Component component)
		{
			component.gameObject = this;
			component.destroyed = false;
			if (component is Transform newTransform)
			{
				if (transform != null) components.Remove(transform);
				transform = newTransform;
			}
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				behaviour.Reset();
				behaviour.Wake();
			}
			return component;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Attach(new T());
		}

		public Component AddComponent(Type componentType)
		{
			return Attach((Component)Activator.CreateInstance(componentType));
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(gameObject => gameObject.mb_active && gameObject.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return all.FirstOrDefault(gameObject => gameObject.mb_active && gameObject.tag == tag);
		}

		/// <summary>
		/// Calls the named method, public or private, on every script of this object, with the value
		/// when one is given. Logs an error when no script has it.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			int count = value == null ? 0 : 1;
			bool received = false;
			foreach (MonoBehaviour behaviour in Scripts())
			{
				MethodInfo method = behaviour.GetType().GetMethods(MonoBehaviour.AnyInstance)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == count);
				if (method == null) continue;
				received = true;
				behaviour.Run(method, value == null ? null : new object[] { value });
			}
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}
}
