/*
 * Serializable commands for showing, fading or hiding a button.
 */
using UnityEngine;

[System.Serializable]
public enum TrackedCommand
{
	ShowButton,

	FadeButton,

	HideButton
}
