/*
 * Lists six transitions among show, fade and hide states, plus camera moves.
 */
using UnityEngine;

[System.Serializable]
public enum HistoryActionType
{
	ShowToFade,

	ShowToHide,

	FadeToShow,

	FadeToHide,

	HideToShow,

	HideToFade,

	CameraMove
}
