/*
 * Sets the device's model and screen size, then builds a Canvas with one child holder per part,
 * each wired into the ReferenceManager fields that the help code and tests read. The bars and the
 * content box get help toggles that start on. The content box, systems tab and wheel get fixed
 * places. The help manager is added last, and its Start runs only after its helpParent is set.
 */
using UnityEngine;
using UnityEngine.UI;

//-- Does the engine's part: builds the objects the app's scene holds, as Unity's loader and Inspector would.
public static class HelpScene
{
	//-- "iPad" stands for an iPad, any other device for an iPhone. Everything hangs under the object named "Canvas".
	public static HelpTipsManager Build (string device)
	{
		bool iPad = device == "iPad";
		// UniversalMaster reads only the model's prefix, so "iPad13,1" gives "IPAD". The iPad
		// starts landscape (1024 wide, 768 high) and the iPhone portrait (390 wide, 844 high).
		SystemInfo.deviceModel = iPad ? "iPad13,1" : "iPhone14,2";
		Screen.width = iPad ? 1024 : 390;
		Screen.height = iPad ? 768 : 844;

		GameObject canvas = new GameObject("Canvas", typeof(RectTransform));
		ReferenceManager refMan = Add<ReferenceManager>(canvas, "RefMan");
		refMan.universalMaster = Add<UniversalMaster>(canvas, "UniversalMaster");
		refMan.uiBarManagerRef = Add<UIBarManager>(canvas, "UIBar");
		refMan.uiBarManagerRef.helpToggle = HelpToggle(refMan.uiBarManagerRef);
		refMan.bottomBarLandRef = Add<BottomBarControl>(canvas, "BottomBarLand");
		refMan.bottomBarLandRef.helpToggle = HelpToggle(refMan.bottomBarLandRef);
		refMan.bottomBarPortRef = Add<BottomBarControl>(canvas, "BottomBarPort");
		refMan.bottomBarPortRef.helpToggle = HelpToggle(refMan.bottomBarPortRef);
		refMan.barControllerRef = Add<BottomBarControl>(canvas, "EyeViewBar");
		refMan.barControllerRef.barUp = true;
		refMan.contentBoxRef = Add<ContentBox>(canvas, "ContentBox");
		refMan.contentBoxRef.helpToggle = HelpToggle(refMan.contentBoxRef);
		// The Canvas has no parent and sits at the origin, so this anchored place is also the
		// box's world centre: (100, -50), 400 wide and 600 high.
		Place(refMan.contentBoxRef, new Vector2(100, -50), new Vector2(400, 600));
		refMan.guiMenuRef = Add<GUIMenu>(canvas, "GUIMenu");
		refMan.systemsTabManagerRef = Add<SystemsTabManager>(canvas, "SystemsTab");
		refMan.systemsTabManagerRef.open = true;
		Place(refMan.systemsTabManagerRef, new Vector2(200, 300), new Vector2(200, 400));
		refMan.systemWheelRef = Add<SystemWheel>(canvas, "SystemWheel");
		refMan.systemWheelRef.opened = true;
		Place(refMan.systemWheelRef, new Vector2(250, 150), new Vector2(100, 200));

		GameObject helpParent = new GameObject("HelpParent", typeof(RectTransform));
		helpParent.transform.SetParent(canvas.transform, false);
		helpParent.SetActive(false);
		// AddComponent sends Awake and OnEnable at once, while helpParent is still unset, so Start
		// is called by hand here instead.
		HelpTipsManager help = Add<HelpTipsManager>(canvas, "HelpTips");
		help.helpParent = helpParent;
		help.Start();
		return help;
	}

	/// <summary>
	/// The holder is parented without keeping its world position, so its local offset stays zero
	/// and it sits on its parent's position. The component gets Awake, and OnEnable too, before
	/// this returns.
	/// </summary>
	private static T Add<T> (GameObject parent, string name) where T : Component, new()
	{
		GameObject holder = new GameObject(name, typeof(RectTransform));
		holder.transform.SetParent(parent.transform, false);
		return holder.AddComponent<T>();
	}

	/// <summary>
	/// The toggle starts on, so a later read shows whether TurnOffHelpToggle ran.
	/// </summary>
	private static Toggle HelpToggle (Component bar)
	{
		Toggle toggle = Add<Toggle>(bar.gameObject, "HelpToggle");
		toggle.isOn = true;
		return toggle;
	}

	private static void Place (Component holder, Vector2 anchoredPosition, Vector2 sizeDelta)
	{
		RectTransform rect = holder.GetComponent<RectTransform>();
		rect.anchoredPosition = anchoredPosition;
		rect.sizeDelta = sizeDelta;
	}
}
