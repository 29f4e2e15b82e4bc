using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[Serializable]
public class HelpTipsManager : MonoBehaviour
{
	public Hashtable contentFlags;
	public GameObject helpParent;	//-- Containing panel for the inserted panels. disabling this will remove all help tips.	

	private List<GameObject> loadedScreens;					//-- The objects that have been loaded for this instance. Destroyed on closing help tips.
	private List<GameObject> loadedScreensLandscape;

	private ReferenceManager	refMan;
	private float		scaleFactor;

	public virtual void Awake ()
	{
		// A GameObject named "RefMan" carrying a ReferenceManager must exist when this Awake runs.
		refMan = GameObject.Find("RefMan").GetComponent("ReferenceManager") as ReferenceManager;

		contentFlags = new Hashtable();

		//--	We need to have references to the tips that have to move with the content box and others to determine if they have to be shown.
		List<ContentFlags> refList;
		List<ContentFlags> depList;

		//--	These two will be the same for iPad and iPhone.
		contentFlags.Add(ContentFlags.atlasFlag,			new TipState(false, "AtlasAllTips", null));
		refList = new List<ContentFlags>();
		refList.Add(ContentFlags.atlasFlag);
		// Each TipState gets its own copy of the list, so later reuse of refList cannot change
		// tips already added.
		contentFlags.Add(ContentFlags.atlasQuickviewsFlag,	new TipState(false, "AtlasQuickviewsTips", new List<ContentFlags>(refList)));
		contentFlags.Add(ContentFlags.mainScreenFlag,		new TipState(true, "MainScreenTips", null));
		contentFlags.Add(ContentFlags.mainScreenNoSystemFlag,	new TipState(false, "MainScreenNoSystemTips", null));
		depList = new List<ContentFlags>();
		depList.Add(ContentFlags.atlasFlag);
		depList.Add(ContentFlags.mainScreenSelectedFlag);
		contentFlags.Add(ContentFlags.mainScreenSystemsFlag, new TipState(true, "MainScreenSystemTips", null, new List<ContentFlags>(depList)));

		//--	These ones may differ depending on orientation/device. iPad has separate ones for switching sizes. The iPhone will use the Landscape <--> Portrait switch.
		if (refMan.universalMaster.getActiveVersion() == "IPAD")
		{
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.mainScreenFlag);
			contentFlags.Add(ContentFlags.contentBoxFlag,					new TipState(false, "ContentTips", new List<ContentFlags>(refList)));
			contentFlags.Add(ContentFlags.mainScreenTouchFlag,				new TipState(true, "MainScreenTouchTips", new List<ContentFlags>(refList)));

			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasFlag);
			contentFlags.Add(ContentFlags.atlasSwipableFlag,				new TipState(false, "AtlasMultiscreenTips", new List<ContentFlags>(refList)));
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasQuickviewsFlag);
			contentFlags.Add(ContentFlags.atlasQuickviewsNotFavoritesFlag,	new TipState(false, "AtlasQuickviewsNotFavTips", new List<ContentFlags>(refList)));
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasFlag);
			contentFlags.Add(ContentFlags.atlasQuickviewsFavoritesNoteFlag,	new TipState(false, "AtlasQuickviewsFavNotesTips", new List<ContentFlags>(refList)));
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasFlag);
			contentFlags.Add(ContentFlags.atlasQuickviewsFavoritesEditFlag,	new TipState(false, "AtlasQuickviewsFavEditTips", new List<ContentFlags>(refList)));
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasFlag);
			contentFlags.Add(ContentFlags.atlasQuizzesFlag,					new TipState(false, "AtlasQuizzesTips", new List<ContentFlags>(refList)));
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasFlag);
			contentFlags.Add(ContentFlags.atlasMediaFlag,					new TipState(false, "AtlasMediaTips", new List<ContentFlags>(refList)));
		}
		else
		{
			contentFlags.Add(ContentFlags.mainScreenSelectedFlag,			new TipState(false, "MainScreenSelected", null));

			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasFlag);
			contentFlags.Add(ContentFlags.atlasQuickviewsBubblesFlag,		new TipState(true, "AtlasQuickviewsBubblesTips", new List<ContentFlags>(refList)));
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasFlag);
			contentFlags.Add(ContentFlags.atlasQuickviewsScrollMenuFlag,		new TipState(false, "AtlasQuickviewsScrollTips", new List<ContentFlags>(refList)));
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasQuickviewsFlag);
			contentFlags.Add(ContentFlags.atlasFavoritesEditFlag,			new TipState(false, "AtlasQuickviewFavEditTips", new List<ContentFlags>(refList)));
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasQuickviewsFlag);
			contentFlags.Add(ContentFlags.atlasQuickviewsFavoritesNoteFlag,	new TipState(false, "AtlasQuickviewsFavNotesTips", new List<ContentFlags>(refList)));
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasFlag);
			contentFlags.Add(ContentFlags.atlasQuizzesScrollMenuFlag,		new TipState(false, "AtlasQuizzesScrollTips", new List<ContentFlags>(refList)));
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasFlag);
			contentFlags.Add(ContentFlags.atlasQuizzesBubblesFlag,		new TipState(false, "AtlasQuizzesBubblesTips", new List<ContentFlags>(refList)));
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasFlag);
			contentFlags.Add(ContentFlags.atlasMediaScrollMenuFlag	,		new TipState(false, "AtlasMediaScrollTips", new List<ContentFlags>(refList)));
			refList = new List<ContentFlags>();
			refList.Add(ContentFlags.atlasFlag);
			contentFlags.Add(ContentFlags.atlasMediaBubblesFlag,			new TipState(false, "AtlasMediaBubblesTips", new List<ContentFlags>(refList)));
		}
	}

	public virtual void Start ()
	{
		// Deactivating fires OnDisable, which removes the orientation listener that OnEnable just
		// added. The tips stay hidden and ignore rotation until showTips(true).
		gameObject.SetActive(false);

		scaleFactor = 1.0f;
	}
	
	// functions to update the status of dynamic help tips	
	public virtual void updateStatus (ContentFlags flag, bool state)
	{
		// A flag never added for this device, such as mainScreenSelectedFlag on iPad, reads back
		// as null from the Hashtable, so the update is silently ignored.
		if (contentFlags[flag] != null)
			((TipState)contentFlags[flag]).showState = state;
	} 
	
	public virtual void showTips (bool shouldShow)
	{
		// Activating before the tips are built lets OnEnable register the orientation listener.
		// When hiding, OnDisable removes it before removeTips runs.
		gameObject.SetActive(shouldShow);

		if (shouldShow) {
			if (refMan.universalMaster.getActiveVersion() == "IPAD")
                addTipsIPad();
            else
                addTipsIPhone();
		}
		else
		{
			removeTips();

			if (refMan.universalMaster.getActiveVersion() == "IPAD")
			{
				refMan.uiBarManager().TurnOffHelpToggle();
            }
			else
			{
				refMan.bottomBarLand().TurnOffHelpToggle();
				refMan.bottomBarPort().TurnOffHelpToggle();
				refMan.contentBox().TurnOffHelpToggle();
            }
        }
    }

	//-- Check out if this tiptool should show regarding other (dependencies, exclusions)
	public virtual bool checkDependencies(TipState tipState)
	{
		List<ContentFlags> dependencies = tipState.dependencies;
		List<ContentFlags> exclusions = tipState.exclusions;
		TipState currState = null;

		// A dependency missing from the table counts as hidden and blocks the tip.
		if (dependencies != null) {
			foreach (ContentFlags key in dependencies) {
				currState = contentFlags[key] as TipState;
				if (currState == null || !currState.showState) {
					return false;
				}
			}
		}
		// A missing exclusion is ignored, unlike a missing dependency.
		if (exclusions != null) {
			foreach (ContentFlags key in exclusions) {
				currState = contentFlags[key] as TipState;
				if (currState != null && currState.showState) {
					return false;
				}
			}
		}

		return true;
	}

	/// <summary>
	/// Returns true as soon as any listed tip is missing or hidden. A null or empty list returns
	/// false.
	/// </summary>
	public virtual bool checkExclusions(List<ContentFlags> excList)
	{
		if (excList != null)
		{
			for (int i = 0; i < excList.Count; i++)
			{
				TipState tempTip = contentFlags[excList[i]] as TipState;
				if (tempTip == null || !tempTip.showState)
					return true;
			}
		}
		return false;
	}
	
	public virtual void RepositionContentBoxTips (GameObject screen)
	{
		RectTransform refTab = screen.transform.Find("UpperPanel").GetComponent<RectTransform>();
		RectTransform tabsTab = screen.transform.Find("LowerPanel").GetComponent<RectTransform>();
		RectTransform contentTransform = refMan.contentBox().transform.GetComponent<RectTransform>();

		//-- Get the boundaries for the box...
		Rect contentBounds = new Rect(
			contentTransform.anchoredPosition.x,
			contentTransform.anchoredPosition.y,
			contentTransform.sizeDelta.x,
			contentTransform.sizeDelta.y
			);

		//-- For this screen, we have to move the boxes' positions to match where in the Content Box they are supposed to be pointing at.
		Rect refTransform = new Rect(
			contentBounds.x + contentBounds.width - refTab.rect.width,
			contentBounds.y - 2,
			refTab.rect.width,
			refTab.rect.height
			);
		// With the same box and a 60-high tabs tip, y = -50 - 600 + 60 + 43 = -547.
		Rect tabTransform = new Rect(
			contentBounds.x + 3,
			contentBounds.y - contentBounds.height + tabsTab.rect.height + 43,
			tabsTab.rect.width,
			tabsTab.rect.height
			);

		// The reference tip's right edge meets the box's right edge. For a box at (100,-50) sized
		// 400x600, a 120-wide tip sits at x 380, y -52.
		refTab.anchoredPosition = new Vector2(refTransform.x, refTransform.y);
		refTab.sizeDelta = new Vector2(refTransform.width, refTransform.height);
		tabsTab.anchoredPosition = new Vector2(tabTransform.x, tabTransform.y);
		tabsTab.sizeDelta = new Vector2(tabTransform.width, tabTransform.height);

		//-- Hide the tabs tip if we are not in eye view
		if (refMan.guiMenu().GetCurrExtraScene() != string.Empty && refMan.guiMenu().GetCurrExtraScene() != "eye")
			tabsTab.gameObject.SetActive(false);
	}

	public virtual void addTipsIPad ()
	{
		helpParent.SetActive(true);	//-- It needs to be active so we can add stuff to it.

		//-- Create an empty container list of active screens.
		if (loadedScreens == null)
			loadedScreens = new List<GameObject>();
		loadedScreens.Clear();	//-- Just in case we forgot to reset it.

		GameObject tempHolder = null;
		// Hashtable enumeration does not follow insertion order, so tips are created and stacked
		// under helpParent in hash order. Do not rely on a later tip drawing over an earlier one.
		foreach (DictionaryEntry currTip in contentFlags)
		{
			TipState refTip = currTip.Value as TipState;

			//-- Check for active screens
			if (refTip.showState && checkDependencies(refTip))
			{
				// Resources.Load returns null when no prefab of that name exists under a Resources
				// folder, and such a tip is skipped without error.
				tempHolder = (GameObject)(Resources.Load("helpbox_prefabs/ipad/" + refTip.prefabName));

				//-- Add the given screen to the container using the appropriate anchor points with respect to the canvas.
				if (tempHolder != null)
				{
					GameObject refScreen = Instantiate(tempHolder) as GameObject;
					loadedScreens.Add(refScreen);
					// Passing false keeps the prefab's local layout rather than its world
					// position, so its anchors apply against helpParent.
					loadedScreens[loadedScreens.Count - 1].transform.SetParent(helpParent.transform, false);

					//-- Manual placement
					if ((ContentFlags)currTip.Key == ContentFlags.contentBoxFlag)
					{
						RepositionContentBoxTips(refScreen);
					}
					else if ((ContentFlags)currTip.Key == ContentFlags.mainScreenSystemsFlag)
					{
						Vector3[] points = new Vector3[4];
						refMan.systemsTabManager().GetComponent<RectTransform>().GetWorldCorners(points);

						RectTransform rTabContainer = refScreen.transform.Find("SystemTrayPanel") as RectTransform;

						// GetWorldCorners fills bottom-left, top-left, top-right, bottom-right, so
						// this is the midpoint of the tab's right edge. Corners (300,500) and
						// (300,100) give (300,300).
						Vector3 refTab = new Vector3(points[2].x, (points[2].y - points[3].y) / 2 + points[3].y, points[2].z);

						// scaleFactor is always 1 here, so the multiplications below leave the
						// result unchanged.
						scaleFactor = 1;

						// Shifting by half the width puts a centre-pivoted panel's left edge on
						// that point. With width 200 the centre lands at x 400.
						rTabContainer.transform.position = new Vector3(refTab.x + (rTabContainer.rect.width / 2) * scaleFactor, refTab.y, refTab.z);

						//-- Hide the system icons if it's closed
						if (!refMan.systemsTabManager().isOpen())
							rTabContainer.Find("SystemIconPanel").gameObject.SetActive(false);
						else
							rTabContainer.Find("SystemIconPanel").gameObject.SetActive(true);
					}
					else if ((ContentFlags)currTip.Key == ContentFlags.mainScreenTouchFlag)
					{
						GameObject portraitPanel = refScreen.transform.Find("AltPanel P1").gameObject;
						GameObject landscapePanel = refScreen.transform.Find("AltPanel L1").gameObject;
						// Landscape applies only when the screen is strictly wider than tall, so a
						// square screen takes the portrait panel.
						if (Screen.width > Screen.height)
						{
							portraitPanel.SetActive(false);
							landscapePanel.SetActive(true);
						}
						else
						{
							landscapePanel.SetActive(false);
							portraitPanel.SetActive(true);
						}
					}
					else if ((ContentFlags)currTip.Key == ContentFlags.atlasSwipableFlag)
					{
						//-- Hide the move tip if we are not in eye view
						if (refMan.guiMenu().GetCurrExtraScene() != string.Empty && refMan.guiMenu().GetCurrExtraScene() != "eye")
						{
							GameObject moveTips = refScreen.transform.Find("MultiSelectPanel").gameObject;
							moveTips.SetActive(false);
						}
					}
				}
			}
		}
	}

	//-- iPhone's variant that adds the correct screens to the landscape and portrait objects.
	public virtual void addTipsIPhone ()
	{
		helpParent.SetActive(true);	//-- It needs to be active so we can add stuff to it.
		//-- Create an empty container list of active screens.
		if (loadedScreens == null)
			loadedScreens = new List<GameObject>();
		loadedScreens.Clear();	//-- Just in case we forgot to reset it.
		if (loadedScreensLandscape == null)
			loadedScreensLandscape = new List<GameObject>();
		loadedScreensLandscape.Clear();	//-- Just in case we forgot to reset it.

		GameObject refPortrait = null;
		GameObject refLandscape = null;
		foreach (DictionaryEntry currTip in contentFlags)
		{
			TipState refTip = currTip.Value as TipState;

			//-- Check for active screens
			if (refTip.showState && checkDependencies(refTip))
			{
				refPortrait = (GameObject)(Resources.Load("helpbox_prefabs/iphone/" + refTip.prefabName + "Portrait"));

				//-- Add the given screen to the container using the appropriate anchor points with respect to the canvas.
				RectTransform rTabBMovePanel = null;
				RectTransform rTabEMovePanel = null;
				RectTransform rTabInfoPanel = null;
				RectTransform rTabAltPanel = null;
				RectTransform rTabContainer = null;
				Vector3 refTab = new Vector3();
				// A tip may have a portrait prefab, a landscape prefab or both. A missing one is
				// skipped, so the two lists need not match in length or index.
				if (refPortrait != null)
				{
					GameObject refPortraitObj = Instantiate(refPortrait) as GameObject;
					loadedScreens.Add(refPortraitObj);
					loadedScreens[loadedScreens.Count - 1].transform.SetParent(helpParent.transform, false);

					if ((ContentFlags)currTip.Key == ContentFlags.atlasFlag || (ContentFlags)currTip.Key == ContentFlags.mainScreenNoSystemFlag) {
						//-- Move the moveControls section up (if the eyeview bar is up)
						if (refMan.barController().isBarUP())
						{
							rTabBMovePanel = refPortraitObj.transform.Find("MovePanel P1") as RectTransform;
							rTabEMovePanel = refPortraitObj.transform.Find("MovePanel P2") as RectTransform;
							rTabInfoPanel = refPortraitObj.transform.Find("MovePanel P3") as RectTransform;
							rTabAltPanel = refPortraitObj.transform.Find("MovePanel P4") as RectTransform;
							// When the bar is raised, portrait move panels shift up 120 world
							// units. Any panel the prefab lacks is skipped.
							if (rTabBMovePanel != null) rTabBMovePanel.position = new Vector3(rTabBMovePanel.position.x, rTabBMovePanel.position.y + 120, rTabBMovePanel.position.z);
							if (rTabEMovePanel != null) rTabEMovePanel.position = new Vector3(rTabEMovePanel.position.x, rTabEMovePanel.position.y + 120, rTabEMovePanel.position.z);
							if (rTabInfoPanel != null) rTabInfoPanel.position = new Vector3(rTabInfoPanel.position.x, rTabInfoPanel.position.y + 120, rTabInfoPanel.position.z);
							if (rTabAltPanel != null) rTabAltPanel.position = new Vector3(rTabAltPanel.position.x, rTabAltPanel.position.y + 120, rTabAltPanel.position.z);
						}
					}
					else if ((ContentFlags)currTip.Key == ContentFlags.mainScreenSystemsFlag)
					{
						Vector3[] points = new Vector3[4];
						refMan.systemWheel().GetComponent<RectTransform>().GetWorldCorners(points);

						rTabContainer = refPortraitObj.transform.Find("SystemTrayPanel") as RectTransform;

						// points[1] and points[0] are the top-left and bottom-left corners, so
						// this is the midpoint of the wheel's left edge.
						refTab = new Vector3(points[1].x, (points[1].y - points[0].y) / 2 + points[0].y, points[1].z);
						scaleFactor = 1;

						// For a 200-wide tray the centre sits 105 left of and 70 below that point,
						// a 5-unit gap to the wheel for a centred pivot. Keep this in step with
						// the portrait loop of checkScreensForOrientation.
						rTabContainer.transform.position = new Vector3(refTab.x - ((rTabContainer.rect.width / 2 + 5) * scaleFactor), refTab.y - (70 * scaleFactor), refTab.z * scaleFactor);

						//-- Hide the system icons if it's closed
						if (!refMan.systemWheel().isOpened())
							rTabContainer.Find("SystemIconPanel").gameObject.SetActive(false);
						else
							rTabContainer.Find("SystemIconPanel").gameObject.SetActive(true);
					}
				}

				refLandscape = (GameObject)(Resources.Load("helpbox_prefabs/iphone/" + refTip.prefabName + "Landscape"));

				if (refLandscape != null)
				{
					GameObject refLandscapeObj = Instantiate(refLandscape) as GameObject;
					loadedScreensLandscape.Add(refLandscapeObj);
					loadedScreensLandscape[loadedScreensLandscape.Count - 1].transform.SetParent(helpParent.transform, false);

					if ((ContentFlags)currTip.Key == ContentFlags.atlasFlag || (ContentFlags)currTip.Key == ContentFlags.mainScreenNoSystemFlag) {
						//-- Move the moveControls section up (if the eyeview bar is up)
						if (refMan.barController().isBarUP())
						{
							rTabBMovePanel = refLandscapeObj.transform.Find("MovePanel L1") as RectTransform;
							rTabEMovePanel = refLandscapeObj.transform.Find("MovePanel L2") as RectTransform;
							rTabInfoPanel = refLandscapeObj.transform.Find("MovePanel L3") as RectTransform;
							rTabAltPanel = refLandscapeObj.transform.Find("MovePanel L4") as RectTransform;
							// Landscape applies the same 120-unit clearance along x instead of y.
							if (rTabBMovePanel != null) rTabBMovePanel.position = new Vector3(rTabBMovePanel.position.x + 120, rTabBMovePanel.position.y, rTabBMovePanel.position.z);
							if (rTabEMovePanel != null) rTabEMovePanel.position = new Vector3(rTabEMovePanel.position.x + 120, rTabEMovePanel.position.y, rTabEMovePanel.position.z);
							if (rTabInfoPanel != null) rTabInfoPanel.position = new Vector3(rTabInfoPanel.position.x + 120, rTabInfoPanel.position.y, rTabInfoPanel.position.z);
							if (rTabAltPanel != null) rTabAltPanel.position = new Vector3(rTabAltPanel.position.x + 120, rTabAltPanel.position.y, rTabAltPanel.position.z);
						}
					}
					else if ((ContentFlags)currTip.Key == ContentFlags.mainScreenSystemsFlag)
					{
						Vector3[] points = new Vector3[4];
						refMan.systemWheel().GetComponent<RectTransform>().GetWorldCorners(points);
						rTabContainer = refLandscapeObj.transform.Find("SystemTrayPanel") as RectTransform;

						refTab = new Vector3(points[1].x, (points[1].y - points[0].y) / 2 + points[0].y, points[1].z);
						scaleFactor = 1;

						// The landscape offset differs: a 200-wide tray is centred 50 left of and
						// 190 below the edge point. Keep this in step with the landscape loop of
						// checkScreensForOrientation.
						rTabContainer.transform.position = new Vector3(refTab.x - ((rTabContainer.rect.width / 2 - 50) * scaleFactor), refTab.y - (190 * scaleFactor), refTab.z * scaleFactor);
						Debug.Log("TABPOINT: " + refTab + ", " + scaleFactor);

						//-- Hide the system icons if it's closed
						if (!refMan.systemWheel().isOpened())
							rTabContainer.Find("SystemIconPanel").gameObject.SetActive(false);
						else
							rTabContainer.Find("SystemIconPanel").gameObject.SetActive(true);
					}
				}
			}
		}

		//-- Run through the tips to check what the current screen will be.
		checkScreensForOrientation(Screen.width > Screen.height);
    }

	//-- This may change if we are using the new custom settings.
	public virtual void checkScreensForOrientation (bool isLandscape)
	{
		// On iPad this does nothing.
		if (refMan.universalMaster.getActiveVersion() != "IPAD")
		{
			int i = 0;
			Vector3[] points = null;
			RectTransform rTabContainer = null;
			Vector3 refTab = new Vector3();

			// Both lists exist only after addTipsIPhone has run once, so a rotation before that
			// does nothing.
			if (loadedScreens != null && loadedScreensLandscape != null)
			{
				//-- Make all portrait objects active or hidden
				for (i = 0; i < loadedScreens.Count; i++)
				{
					// Both orientation sets stay loaded and rotation only swaps which one is
					// active.
					loadedScreens[i].SetActive((!isLandscape));

					//-- Reorient the System Icon tray
					if (loadedScreens[i].name.IndexOf((contentFlags[ContentFlags.mainScreenSystemsFlag] as TipState).prefabName) >= 0)
					{
						points = new Vector3[4];
						refMan.systemWheel().GetComponent<RectTransform>().GetWorldCorners(points);

						rTabContainer = loadedScreens[i].transform.Find("SystemTrayPanel") as RectTransform;

						refTab = new Vector3(points[1].x, (points[1].y - points[0].y) / 2 + points[0].y, points[1].z);
						scaleFactor = 1;

						rTabContainer.transform.position = new Vector3(refTab.x - ((rTabContainer.rect.width / 2 + 5) * scaleFactor), refTab.y - (70 * scaleFactor), refTab.z * scaleFactor);

						//-- Hide the system icons if it's closed
						if (!refMan.systemWheel().isOpened())
							rTabContainer.Find("SystemIconPanel").gameObject.SetActive(false);
						else
							rTabContainer.Find("SystemIconPanel").gameObject.SetActive(true);
					}
				}

				//-- Make all landscape objects active or hidden
				for (i = 0; i < loadedScreensLandscape.Count; i++)
				{
					loadedScreensLandscape[i].SetActive(isLandscape);

					//-- Reorient the System Icon tray
					if (loadedScreensLandscape[i].name.IndexOf((contentFlags[ContentFlags.mainScreenSystemsFlag] as TipState).prefabName) >= 0)
					{
						points = new Vector3[4];
						refMan.systemWheel().GetComponent<RectTransform>().GetWorldCorners(points);

						rTabContainer = loadedScreensLandscape[i].transform.Find("SystemTrayPanel") as RectTransform;

						refTab = new Vector3(points[1].x, (points[1].y - points[0].y) / 2 + points[0].y, points[1].z);
						scaleFactor = 1;

						rTabContainer.transform.position = new Vector3(refTab.x - ((rTabContainer.rect.width / 2 - 50) * scaleFactor), refTab.y - (190 * scaleFactor), refTab.z * scaleFactor);

						//-- Hide the system icons if it's closed
						if (!refMan.systemWheel().isOpened())
							rTabContainer.Find("SystemIconPanel").gameObject.SetActive(false);
						else
							rTabContainer.Find("SystemIconPanel").gameObject.SetActive(true);
					}
				}
			}
		}
	}

	public virtual void checkContentTipsForOrientation ()
	{
		int i = 0;
		//-- Make all portrait objects active or hidden (only if there has been a switch in orientation of the device)
		if (refMan.universalMaster.getActiveVersion() == "IPAD" && loadedScreens != null)
		{
			for (i = 0; i < loadedScreens.Count; i++)
			{
				//-- A bit of a patch job to showing the right thing to press...
				if (loadedScreens[i].name.IndexOf((contentFlags[ContentFlags.contentBoxFlag] as TipState).prefabName) >= 0)
					RepositionContentBoxTips(loadedScreens[i]);
				else if (loadedScreens[i].name.IndexOf((contentFlags[ContentFlags.atlasQuickviewsNotFavoritesFlag] as TipState).prefabName) >= 0)
				{
					GameObject portraitPanel = loadedScreens[i].transform.Find("AltPanel P1").gameObject;
					GameObject landscapePanel = loadedScreens[i].transform.Find("AltPanel L1").gameObject;
					if (Screen.width > Screen.height)
					{
						portraitPanel.SetActive(false);
						landscapePanel.SetActive(true);
					}
					else
					{
						landscapePanel.SetActive(false);
						portraitPanel.SetActive(true);
					}
				}
			}
		}
	}

	public virtual void removeTips ()
	{
		// Destroy takes effect at the end of the frame, so the children remain until then. The
		// lists are cleared now so nothing keeps referring to them.
		foreach (Transform screen in helpParent.transform)
		{
			Destroy(screen.gameObject);
		}

		loadedScreens.Clear();
		// The landscape list is only filled on phone layouts.
		if (refMan.universalMaster.getActiveVersion() != "IPAD")
			loadedScreensLandscape.Clear();

		helpParent.SetActive(false);
	}
	
	public virtual void OnEnable ()					//-- Turning on the help box.
	{
		// The event passes the landscape state straight to checkScreensForOrientation. Listening
		// only while enabled means hidden tips ignore rotation.
		OrientationManager.Instance().onOrientationChange.AddListener(checkScreensForOrientation);
	}

	public virtual void OnDisable ()					//-- Closing the help box.
	{
		// RemoveListener matches by method and target, so this undoes the AddListener in OnEnable.
		OrientationManager.Instance().onOrientationChange.RemoveListener(checkScreensForOrientation);
	}
}
