/*
 * Serializable menu category identifiers, numbered 0 to 4 in declaration order.
 */
using UnityEngine;

[System.Serializable]
public enum MenuCategory
{
	QUICKVIEW,

	FAVORITES,

	QUIZ,

	ACTION,

	ANIMATION,
}
