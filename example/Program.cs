using System;
using UnityEngine;

//-- The start: builds the scene, then plays a user who marks tips shown or hidden, opens the help, turns the screen and closes the help.
public static class Program
{
	public static void Main (string[] args)
	{
		HelpTipsManager help = HelpScene.Build(args.Length > 0 ? args[0] : "iPhone");
		ReferenceManager refMan = GameObject.Find("RefMan").GetComponent<ReferenceManager>();
		Console.WriteLine("Active version: " + refMan.universalMaster.getActiveVersion());
		for (int i = 1; i < args.Length; i++)
			help.updateStatus(Enum.Parse<ContentFlags>(args[i].TrimStart('-')), !args[i].StartsWith("-"));

		help.showTips(true);
		Console.WriteLine("Help open, " + Screen.width + "x" + Screen.height + ":");
		Print(help.helpParent.transform, "");

		//-- The user turns the device; the engine's next frame updates the orientation manager.
		(Screen.width, Screen.height) = (Screen.height, Screen.width);
		OrientationManager.Instance().Update();
		if (refMan.universalMaster.getActiveVersion() == "IPAD")
			help.checkContentTipsForOrientation();
		Console.WriteLine("Turned, " + Screen.width + "x" + Screen.height + ":");
		Print(help.helpParent.transform, "");

		help.showTips(false);
		Console.WriteLine("Help closed. Help toggles on: iPad bar " + refMan.uiBarManager().helpToggle.isOn + ", bottom bars " + refMan.bottomBarLand().helpToggle.isOn + " and " + refMan.bottomBarPort().helpToggle.isOn + ", content box " + refMan.contentBox().helpToggle.isOn);
		Print(help.helpParent.transform, "");
	}

	private static void Print (Transform transform, string indent)
	{
		Console.WriteLine(indent + transform.gameObject.name + " " + transform.position + (transform.gameObject.activeSelf ? "" : " hidden"));
		foreach (Transform child in transform)
			Print(child, indent + "  ");
	}
}
