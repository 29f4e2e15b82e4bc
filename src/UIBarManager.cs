/*
 * The iPad's bar: TurnOffHelpToggle switches its help toggle off.
 */
using UnityEngine;
using UnityEngine.UI;

//-- The iPad's bar.
public class UIBarManager : MonoBehaviour
{
	public Toggle helpToggle;

	public virtual void TurnOffHelpToggle ()
	{
		helpToggle.isOn = false;
	}
}
