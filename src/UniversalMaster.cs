using UnityEngine;

public class UniversalMaster : MonoBehaviour
{
	//-- "IPAD" on an iPad, else "IPHONE".
	public virtual string getActiveVersion ()
	{
		return SystemInfo.deviceModel.StartsWith("iPad") ? "IPAD" : "IPHONE";
	}
}
