//-- A plain stand-in for the Unity engine, not Unity: its objects and components.
using System;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		//-- As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b)
		{
			bool aGone = ReferenceEquals(a, null) || a.destroyed;
			bool bGone = ReferenceEquals(b, null) || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static Object Instantiate (Object original)
		{
			GameObject copy = ((GameObject)original).Copy();
			copy.name += "(Clone)";
			return copy;
		}

		public static void Destroy (Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			gameObject.transform.SetParent(null, false);
			gameObject.Remove(true);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}
}
