// Stand-in for the Unity engine's Object, Component, Behaviour and Transform: only the members the
// game's scripts call, with Unity's rules for them (a destroyed object tests false).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// False for null and for what the end of its scene has destroyed, as in Unity.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// Copies a GameObject with its components' field values; the copy is named "(Clone)".
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				copy.Attach(clone);
			}
			return copy;
		}

		/// <summary>
		/// Removes a component from its object at once (a destroyed one gets no more calls).
		/// </summary>
		public static void Destroy(Object obj)
		{
			Component component = (Component)obj;
			if (component is MonoBehaviour behaviour) behaviour.Sleep();
			component.gameObject.components.Remove(component);
			component.destroyed = true;
		}

		/// <summary>
		/// Every object of type T in the scene, inactive ones too when asked.
		/// </summary>
		public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
		{
			List<Object> found = new List<Object>();
			foreach (GameObject gameObject in GameObject.all)
			{
				if (!includeInactive && !gameObject.activeSelf) continue;
				found.Add(gameObject);
				found.AddRange(gameObject.components);
			}
			return found.OfType<T>().ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool mb_enabled = true;

		/// <summary>
		/// A script turned off gets OnDisable and no more Update; turned on, OnEnable.
		/// </summary>
		public bool enabled
		{
			get { return mb_enabled; }
			set
			{
				if (mb_enabled == value) return;
				if (this is MonoBehaviour behaviour && !value) behaviour.Sleep();
				mb_enabled = value;
				if (this is MonoBehaviour woken && value) woken.Wake();
			}
		}
	}

	/// <summary>
	/// Position is kept relative to the parent; rotation and scale of parents are not modelled.
	/// </summary>
	public class Transform : Component
	{
		Transform mt_parent;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return mt_parent; }
			set { Vector3 world = position; mt_parent = value; position = world; }
		}

		public Vector3 position
		{
			get { return mt_parent ? mt_parent.position + localPosition : localPosition; }
			set { localPosition = mt_parent ? value - mt_parent.position : value; }
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition
		{
			get { return localPosition; }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}
	}
}
