//-- A plain stand-in for the Unity engine, not Unity: events that call their listeners.
namespace UnityEngine.Events
{
	public delegate void UnityAction<T0> (T0 arg0);

	public class UnityEvent<T0>
	{
		private UnityAction<T0> calls;

		public void AddListener (UnityAction<T0> call)
		{
			calls += call;
		}

		//-- Matches by method and target.
		public void RemoveListener (UnityAction<T0> call)
		{
			calls -= call;
		}

		public void Invoke (T0 arg0)
		{
			if (calls != null)
				calls(arg0);
		}
	}
}

namespace UnityEngine.UI
{
	public class Toggle : MonoBehaviour
	{
		public bool isOn;
	}
}
