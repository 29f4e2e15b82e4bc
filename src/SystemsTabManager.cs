using UnityEngine;

//-- The iPad's systems tab; the system tray tip points at its RectTransform.
public class SystemsTabManager : MonoBehaviour
{
	public bool open;

	public virtual bool isOpen ()
	{
		return open;
	}
}
