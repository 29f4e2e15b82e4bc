using UnityEngine;
using UnityEngine.UI;

//-- A bottom bar: the iPhone's two, and the eye-view bar, which may be raised.
public class BottomBarControl : MonoBehaviour
{
	public Toggle helpToggle;
	public bool barUp;

	public virtual void TurnOffHelpToggle ()
	{
		helpToggle.isOn = false;
	}

	public virtual bool isBarUP ()
	{
		return barUp;
	}
}
