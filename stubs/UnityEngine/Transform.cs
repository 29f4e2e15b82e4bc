//-- A plain stand-in for the Unity engine, not Unity: the object tree and its positions, with no rotation or scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Vector3 localPosition;
		private Transform parent;
		private List<Transform> children = new List<Transform>();

		//-- In world units: the parent's position plus this object's own offset.
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform Find (string childName)
		{
			return children.Find(c => c.gameObject.name == childName);
		}

		public void SetParent (Transform parent, bool worldPositionStays)
		{
			Vector3 world = position;
			if (this.parent != null)
				this.parent.children.Remove(this);
			this.parent = parent;
			if (parent != null)
				parent.children.Add(this);
			if (worldPositionStays)
				position = world;
		}

		//-- Walks a copy of the children, so a loop may destroy them.
		public IEnumerator GetEnumerator ()
		{
			return children.ToArray().GetEnumerator();
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;

		public Vector2 anchoredPosition
		{
			get { return new Vector2(localPosition.x, localPosition.y); }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}

		//-- Centred on the pivot.
		public Rect rect
		{
			get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); }
		}

		//-- Bottom-left, top-left, top-right, bottom-right, as Unity fills them.
		public void GetWorldCorners (Vector3[] corners)
		{
			Vector3 centre = position;
			float left = centre.x - sizeDelta.x / 2, right = centre.x + sizeDelta.x / 2;
			float bottom = centre.y - sizeDelta.y / 2, top = centre.y + sizeDelta.y / 2;
			corners[0] = new Vector3(left, bottom, centre.z);
			corners[1] = new Vector3(left, top, centre.z);
			corners[2] = new Vector3(right, top, centre.z);
			corners[3] = new Vector3(right, bottom, centre.z);
		}
	}
}
