using UnityEngine;

//-- The iPhone's system wheel; the system tray tip points at its RectTransform.
public class SystemWheel : MonoBehaviour
{
	public bool opened;

	public virtual bool isOpened ()
	{
		return opened;
	}
}
