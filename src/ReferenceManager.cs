/*
 * Holds one reference per scene part, and each accessor returns its field as it stands. HelpScene
 * fills every field. Tests change state through the Ref fields directly, while Program reads
 * through the accessors.
 */
using UnityEngine;

//-- Sits on the object named "RefMan". The scene fills these fields, as Unity's Inspector would.
public class ReferenceManager : MonoBehaviour
{
	public UniversalMaster universalMaster;
	public UIBarManager uiBarManagerRef;
	public BottomBarControl bottomBarLandRef;
	public BottomBarControl bottomBarPortRef;
	public BottomBarControl barControllerRef;	//-- The eye-view bar.
	public ContentBox contentBoxRef;
	public GUIMenu guiMenuRef;
	public SystemsTabManager systemsTabManagerRef;
	public SystemWheel systemWheelRef;

	public virtual UIBarManager uiBarManager ()
	{
		return uiBarManagerRef;
	}

	public virtual BottomBarControl bottomBarLand ()
	{
		return bottomBarLandRef;
	}

	public virtual BottomBarControl bottomBarPort ()
	{
		return bottomBarPortRef;
	}

	public virtual BottomBarControl barController ()
	{
		return barControllerRef;
	}

	public virtual ContentBox contentBox ()
	{
		return contentBoxRef;
	}

	public virtual GUIMenu guiMenu ()
	{
		return guiMenuRef;
	}

	public virtual SystemsTabManager systemsTabManager ()
	{
		return systemsTabManagerRef;
	}

	public virtual SystemWheel systemWheel ()
	{
		return systemWheelRef;
	}
}
