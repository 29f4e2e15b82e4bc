using UnityEngine;
using UnityEngine.Events;

//-- Tells its listeners when the screen turns: true for landscape.
public class OrientationManager : MonoBehaviour
{
	private static OrientationManager instance;

	public UnityEvent<bool> onOrientationChange = new UnityEvent<bool>();
	private bool isLandscape;

	//-- Makes one when there is none yet: a listener's OnEnable may run before any other object wakes.
	public static OrientationManager Instance ()
	{
		if (instance == null)
			instance = new GameObject("OrientationManager").AddComponent<OrientationManager>();
		return instance;
	}

	public virtual void Awake ()
	{
		isLandscape = Screen.width > Screen.height;
	}

	public virtual void Update ()
	{
		if (isLandscape != (Screen.width > Screen.height))
		{
			isLandscape = !isLandscape;
			onOrientationChange.Invoke(isLandscape);
		}
	}
}
