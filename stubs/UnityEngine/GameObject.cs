//-- A plain stand-in for the Unity engine, not Unity: a scene's object, and the scene that holds it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		private static List<GameObject> scene = new List<GameObject>();
		private List<Component> components = new List<Component>();

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
			Attach(transform);
			scene.Add(this);
		}

		public static GameObject Find (string name)
		{
			return scene.Find(o => o.activeSelf && o.name == name);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			Attach(component);
			Send(component, "Awake");
			if (activeSelf)
				Send(component, "OnEnable");
			return component;
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default(T);
		}

		public Component GetComponent (string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public void SetActive (bool value)
		{
			if (value == activeSelf)
				return;
			activeSelf = value;
			foreach (Component component in components.ToArray())
				Send(component, value ? "OnEnable" : "OnDisable");
		}

		//-- Unity sends its messages by name to any method that has it.
		private static void Send (Component component, string message)
		{
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
			if (method != null)
				method.Invoke(component, null);
		}

		private void Attach (Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		//-- A copy of this object and its children with their layout, in the scene.
		internal GameObject Copy ()
		{
			GameObject copy = new GameObject(name, transform.GetType());
			copy.activeSelf = activeSelf;
			copy.transform.localPosition = transform.localPosition;
			if (transform is RectTransform rect)
				((RectTransform)copy.transform).sizeDelta = rect.sizeDelta;
			foreach (Transform child in transform)
				child.gameObject.Copy().transform.SetParent(copy.transform, false);
			return copy;
		}

		//-- Takes this object and its children out of the scene; destroyed ones then compare equal to null.
		internal void Remove (bool destroy)
		{
			scene.Remove(this);
			destroyed = destroy;
			foreach (Component component in components)
				component.destroyed = destroy;
			foreach (Transform child in transform)
				child.gameObject.Remove(destroy);
		}
	}
}
