using UnityEngine;

public class GUIMenu : MonoBehaviour
{
	public string currExtraScene = "";	//-- The extra scene shown over the main one: "" for none, "eye" for the eye view.

	/// <summary>
	/// This returns the field as set. The tests write currExtraScene directly to change it.
	/// </summary>
	public virtual string GetCurrExtraScene ()
	{
		return currExtraScene;
	}
}
