/*
 * Each test builds the example scene for one device, sets some tips shown, and checks the tip
 * table, the dependency and exclusion checks, or the tip objects under helpParent after showing,
 * hiding or turning. Paths name clones under helpParent, and positions are world positions.
 * Dispose removes the Canvas and the orientation manager, so the next Build finds only its own
 * RefMan and a fresh manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

//-- Drives the help tips in the scene that the example builds; each test clears what it made.
public class HelpTipsTests : IDisposable
{
	private HelpTipsManager help;
	private ReferenceManager refMan;

	/// <summary>
	/// Shown flags are set before any showTips call, as a user would have marked them.
	/// </summary>
	private void Build (string device, params ContentFlags[] shown)
	{
		help = HelpScene.Build(device);
		refMan = GameObject.Find("RefMan").GetComponent<ReferenceManager>();
		foreach (ContentFlags flag in shown)
			help.updateStatus(flag, true);
	}

	public void Dispose ()
	{
		// Destroy takes the whole tree out of the scene list, so a later Find("RefMan") cannot
		// return this test's manager.
		UnityEngine.Object.Destroy(GameObject.Find("Canvas"));
		// A destroyed manager compares equal to null, so the next Instance() makes a new one, and
		// no listeners from this test remain on its event.
		UnityEngine.Object.Destroy(OrientationManager.Instance().gameObject);
	}

	/// <summary>
	/// Walks the names one step at a time from helpParent. It gives null when the last name has no
	/// match.
	/// </summary>
	private GameObject Tip (string path)
	{
		Transform found = help.helpParent.transform;
		foreach (string name in path.Split('/'))
			found = found.Find(name);
		return found == null ? null : found.gameObject;
	}

	private Vector3 Position (string path)
	{
		return Tip(path).transform.position;
	}

	/// <summary>
	/// One Update stands for one frame, and it tells listeners only when landscape flips. If no
	/// manager exists yet, Instance makes one whose Awake already reads the swapped size, so that
	/// Update reports nothing.
	/// </summary>
	private void Turn ()
	{
		(Screen.width, Screen.height) = (Screen.height, Screen.width);
		OrientationManager.Instance().Update();
	}

	[Theory]
	[InlineData("iPad", ContentFlags.contentBoxFlag, ContentFlags.mainScreenSelectedFlag)]
	[InlineData("iPhone", ContentFlags.mainScreenSelectedFlag, ContentFlags.contentBoxFlag)]
	public void TheTipTableFollowsTheDevice (string device, ContentFlags held, ContentFlags lacked)
	{
		Build(device);
		Assert.True(help.contentFlags.ContainsKey(held));
		Assert.False(help.contentFlags.ContainsKey(lacked));
		Assert.True(help.contentFlags.ContainsKey(ContentFlags.atlasFlag));
	}

	[Fact]
	public void UpdateStatusSetsATipAndIgnoresAFlagTheDeviceLacks ()
	{
		Build("iPad");
		TipState quickviews = (TipState)help.contentFlags[ContentFlags.atlasQuickviewsFlag];
		Assert.False(help.checkDependencies(quickviews));
		help.updateStatus(ContentFlags.atlasFlag, true);
		Assert.True(help.checkDependencies(quickviews));
		help.updateStatus(ContentFlags.mainScreenSelectedFlag, true);
		Assert.False(help.contentFlags.ContainsKey(ContentFlags.mainScreenSelectedFlag));
	}

	[Fact]
	public void AMissingDependencyBlocksAndAMissingExclusionDoesNot ()
	{
		Build("iPad");
		List<ContentFlags> selected = new List<ContentFlags> { ContentFlags.mainScreenSelectedFlag };
		Assert.False(help.checkDependencies(new TipState(true, "Tip", selected)));
		Assert.True(help.checkDependencies(new TipState(true, "Tip", null, selected)));
		TipState systems = (TipState)help.contentFlags[ContentFlags.mainScreenSystemsFlag];
		Assert.True(help.checkDependencies(systems));
		help.updateStatus(ContentFlags.atlasFlag, true);
		Assert.False(help.checkDependencies(systems));
	}

	[Fact]
	public void CheckExclusionsIsTrueForAnyMissingOrHiddenTip ()
	{
		Build("iPad");
		Assert.False(help.checkExclusions(null));
		Assert.False(help.checkExclusions(new List<ContentFlags> { ContentFlags.mainScreenFlag }));
		Assert.True(help.checkExclusions(new List<ContentFlags> { ContentFlags.mainScreenFlag, ContentFlags.atlasFlag }));
		Assert.True(help.checkExclusions(new List<ContentFlags> { ContentFlags.mainScreenSelectedFlag }));
	}

	[Fact]
	public void ShowTipsOnIPadPlacesEachVisibleTip ()
	{
		Build("iPad", ContentFlags.contentBoxFlag);
		help.showTips(true);
		Assert.Equal(new Vector2(380, -52), Tip("ContentTips(Clone)/UpperPanel").GetComponent<RectTransform>().anchoredPosition);
		Assert.Equal(-547, Position("ContentTips(Clone)/LowerPanel").y);
		Assert.True(Tip("ContentTips(Clone)/LowerPanel").activeSelf);
		Assert.Equal(new Vector3(400, 300, 0), Position("MainScreenSystemTips(Clone)/SystemTrayPanel"));
		Assert.True(Tip("MainScreenSystemTips(Clone)/SystemTrayPanel/SystemIconPanel").activeSelf);
		Assert.True(Tip("MainScreenTouchTips(Clone)/AltPanel L1").activeSelf);
		Assert.False(Tip("MainScreenTouchTips(Clone)/AltPanel P1").activeSelf);
		// The atlas flag was never set, so no atlas tips are made.
		Assert.Null(Tip("AtlasAllTips(Clone)"));
	}

	[Fact]
	public void IPadTipsHidePanelsOutsideTheEyeViewAndAClosedTab ()
	{
		Build("iPad", ContentFlags.contentBoxFlag, ContentFlags.atlasFlag, ContentFlags.atlasSwipableFlag);
		// Any extra scene but "eye", in portrait.
		refMan.guiMenuRef.currExtraScene = "quiz";
		(Screen.width, Screen.height) = (768, 1024);
		help.showTips(true);
		Assert.False(Tip("ContentTips(Clone)/LowerPanel").activeSelf);
		Assert.False(Tip("AtlasMultiscreenTips(Clone)/MultiSelectPanel").activeSelf);
		Assert.True(Tip("MainScreenTouchTips(Clone)/AltPanel P1").activeSelf);
		// The atlas tip is shown, and it excludes the systems tip (see the exclusion test).
		Assert.Null(Tip("MainScreenSystemTips(Clone)"));

		help.showTips(false);
		help.updateStatus(ContentFlags.atlasFlag, false);
		// Closing the tab is expected to hide the icon panel inside the tray panel.
		refMan.systemsTabManagerRef.open = false;
		help.showTips(true);
		Assert.False(Tip("MainScreenSystemTips(Clone)/SystemTrayPanel/SystemIconPanel").activeSelf);
	}

	[Fact]
	public void ShowTipsOnIPhoneLoadsBothOrientationsAndKeepsTheCurrentOne ()
	{
		Build("iPhone", ContentFlags.mainScreenNoSystemFlag);
		help.showTips(true);
		Assert.True(Tip("MainScreenNoSystemTipsPortrait(Clone)").activeSelf);
		Assert.False(Tip("MainScreenNoSystemTipsLandscape(Clone)").activeSelf);
		Assert.Equal(new Vector3(0, 120, 0), Position("MainScreenNoSystemTipsPortrait(Clone)/MovePanel P1"));
		Assert.Equal(new Vector3(120, 0, 0), Position("MainScreenNoSystemTipsLandscape(Clone)/MovePanel L1"));
		Assert.Equal(new Vector3(95, 80, 0), Position("MainScreenSystemTipsPortrait(Clone)/SystemTrayPanel"));
		Assert.Equal(new Vector3(150, -40, 0), Position("MainScreenSystemTipsLandscape(Clone)/SystemTrayPanel"));
		Assert.True(Tip("MainScreenSystemTipsPortrait(Clone)/SystemTrayPanel/SystemIconPanel").activeSelf);
	}

	[Fact]
	public void IPhoneTipsStayDownWithTheBarAndHideIconsOfAClosedWheel ()
	{
		Build("iPhone", ContentFlags.atlasFlag);
		// The bar is down and the wheel closed: the move panel is expected to stay at the origin,
		// and the atlas tip keeps the systems tips out.
		refMan.barControllerRef.barUp = false;
		refMan.systemWheelRef.opened = false;
		help.showTips(true);
		Assert.Equal(new Vector3(0, 0, 0), Position("AtlasAllTipsPortrait(Clone)/MovePanel P1"));
		Assert.Null(Tip("MainScreenSystemTipsPortrait(Clone)"));

		help.showTips(false);
		help.updateStatus(ContentFlags.atlasFlag, false);
		help.showTips(true);
		Assert.False(Tip("MainScreenSystemTipsPortrait(Clone)/SystemTrayPanel/SystemIconPanel").activeSelf);
		Assert.False(Tip("MainScreenSystemTipsLandscape(Clone)/SystemTrayPanel/SystemIconPanel").activeSelf);
	}

	[Theory]
	[InlineData("iPad")]
	[InlineData("iPhone")]
	public void HideTipsRemovesThemAndTurnsOffTheDevicesHelpToggles (string device)
	{
		Build(device);
		help.showTips(true);
		Assert.NotNull(Tip("MainScreenTips(Clone)") ?? Tip("MainScreenTipsPortrait(Clone)"));
		help.showTips(false);
		Assert.Empty(help.helpParent.transform);
		Assert.False(help.helpParent.activeSelf);
		bool iPad = device == "iPad";
		Assert.Equal(!iPad, refMan.uiBarManagerRef.helpToggle.isOn);
		Assert.Equal(iPad, refMan.bottomBarLandRef.helpToggle.isOn);
		Assert.Equal(iPad, refMan.bottomBarPortRef.helpToggle.isOn);
		Assert.Equal(iPad, refMan.contentBoxRef.helpToggle.isOn);
	}

	[Fact]
	public void TurningTheIPhoneSwapsTheTipSetsOnlyWhileTheHelpIsOpen ()
	{
		Build("iPhone");
		help.showTips(true);
		// The wheel moves 100 right of its built place (250, 150), so the landscape tray panel is
		// expected at x 250 rather than the 150 seen with the wheel unmoved.
		refMan.systemWheelRef.GetComponent<RectTransform>().anchoredPosition = new Vector2(350, 150);
		Turn();
		Assert.False(Tip("MainScreenTipsPortrait(Clone)").activeSelf);
		Assert.True(Tip("MainScreenTipsLandscape(Clone)").activeSelf);
		Assert.Equal(new Vector3(250, -40, 0), Position("MainScreenSystemTipsLandscape(Clone)/SystemTrayPanel"));

		// Turned while closed, reopened in portrait, then turned again while open: the landscape
		// set must be the active one.
		help.showTips(false);
		Turn();
		help.showTips(true);
		Turn();
		Assert.True(Tip("MainScreenTipsLandscape(Clone)").activeSelf);
	}

	[Fact]
	public void TurningTheIPadSwapsTheAltPanelsAndReplacesTheContentTips ()
	{
		Build("iPad", ContentFlags.contentBoxFlag, ContentFlags.atlasQuickviewsFlag, ContentFlags.atlasQuickviewsNotFavoritesFlag);
		help.showTips(true);
		Assert.True(Tip("AtlasQuickviewsNotFavTips(Clone)/AltPanel L1").activeSelf);
		Turn();
		// The box moves 100 left of its built x of 100, and the content tips are checked by hand,
		// as Program does on an iPad. The upper panel is expected to follow at x 280.
		refMan.contentBoxRef.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -50);
		help.checkContentTipsForOrientation();
		Assert.True(Tip("AtlasQuickviewsNotFavTips(Clone)/AltPanel P1").activeSelf);
		Assert.False(Tip("AtlasQuickviewsNotFavTips(Clone)/AltPanel L1").activeSelf);
		Assert.Equal(280, Position("ContentTips(Clone)/UpperPanel").x);
	}
}
