/*
 * Lists serializable screen and atlas view identifiers; with no explicit values, members number 0
 * to 22 in declaration order.
 */
using UnityEngine;

[System.Serializable]
public enum ContentFlags
{
	/// <summary>
	/// Unity saves enum fields as integers, so reordering members remaps saved values.
	/// </summary>
	atlasFlag,
	atlasQuickviewsFlag,
	mainScreenFlag,
	mainScreenNoSystemFlag,
	mainScreenSystemsFlag,
	quizScreenFlag,
	iapScreenFlag,
	contentBoxFlag,
	mainScreenTouchFlag,
	atlasSwipableFlag,
	atlasQuickviewsNotFavoritesFlag,
	atlasQuickviewsFavoritesNoteFlag,
	atlasQuickviewsFavoritesEditFlag,
	atlasQuizzesFlag,
	atlasMediaFlag,
	mainScreenSelectedFlag,
	atlasQuickviewsBubblesFlag,
	atlasQuickviewsScrollMenuFlag,
	atlasFavoritesEditFlag,
	atlasQuizzesScrollMenuFlag,
	atlasQuizzesBubblesFlag,
	atlasMediaScrollMenuFlag,
	atlasMediaBubblesFlag
}
