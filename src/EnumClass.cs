/*
 * Nests the MenuState enum, which lists five menu pages, inside a static class.
 */
using UnityEngine;

public static class EnumClass
{
	public enum MenuState
	{
		Main, ThemePage, levelSelectionPage, SettingsPage, StorePage
	}
}
