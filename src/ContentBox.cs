using UnityEngine;
using UnityEngine.UI;

//-- The box that shows the content.
public class ContentBox : MonoBehaviour
{
	public Toggle helpToggle;

	public virtual void TurnOffHelpToggle ()
	{
		helpToggle.isOn = false;
	}
}
