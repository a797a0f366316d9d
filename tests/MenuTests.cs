/*
 * Checks the menu scene: first-start defaults and saved prefs, the sound switch, the pages that
 * Play, Store, Settings and a theme or level choice open, Escape handling, the level-selection
 * viewport and pointer, and the bobbing menu truck and its collisions. The menu state changes at
 * once, but the pages take time to swap, so tests wait a little longer than each transition before
 * asserting which pages are active.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Looked up again on each use, so after a reload it reads the handler of the new scene.
	/// </summary>
	MenuHandler Menu { get { return Script<MenuHandler>(); } }

	[Fact]
	public void FirstStartShowsTheTitleWithSoundOnAndOnlyLevelOneOpen_AndASavedOffIsKept()
	{
		Load("MenuScene");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("OnOff_Btns0", SpriteOf("Btn_Sound"));
		// A first start writes 1 to each level key and to the truck key, so only level one is
		// open.
		foreach (string key in new[] { GameSaveData.prefs_cityLvl, GameSaveData.prefs_snowLvl, GameSaveData.prefs_desertLvl, GameSaveData.prefs_trucks })
			Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.True(Active("Menu_Page"));
		Assert.Equal(EnumClass.MenuState.Main, Menu.stateMenu);
		Assert.False(Active("Lock1"));
		for (int level = 2; level <= 18; level++) Assert.True(Active("Lock" + level));

		// Set before the second load to check that a saved Off survives start-up.
		PlayerPrefs.SetString("Sound", "Off");
		Load("MenuScene");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("OnOff_Btns1", SpriteOf("Btn_Sound"));
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
	}

	[Fact]
	public void SoundSwitchTurnsSoundOffAndOnAgain()
	{
		Load("MenuScene");
		Click("Menu", "SwitchSound");
		Assert.Equal(("Off", 0f, "OnOff_Btns1"), (PlayerPrefs.GetString("Sound"), AudioListener.volume, SpriteOf("Btn_Sound")));
		Click("Menu", "SwitchSound");
		Assert.Equal(("On", 1f, "OnOff_Btns0"), (PlayerPrefs.GetString("Sound"), AudioListener.volume, SpriteOf("Btn_Sound")));
	}

	[Fact]
	public void SettingsPageOpensAndEscapeGoesBackToTheTitle()
	{
		Load("MenuScene");
		Click("Menu", "SettingsMenu");
		Assert.Equal(EnumClass.MenuState.SettingsPage, Menu.stateMenu);
		// The state is already SettingsPage, but the page is only active after the 1.1 second
		// wait.
		Wait(1.1f);
		Assert.True(Active("Setting_Page"));
		Assert.False(Active("Menu_Page"));
		Assert.True(Obj("integer").GetComponent<UnityEngine.UI.Image>().enabled);

		// Escape changes the state at once, and the pages swap within 0.3 seconds.
		Press(KeyCode.Escape);
		Assert.Equal(EnumClass.MenuState.Main, Menu.stateMenu);
		Wait(0.3f);
		Assert.True(Active("Menu_Page"));
		Assert.False(Active("Setting_Page"));
		Assert.False(Obj("integer").GetComponent<UnityEngine.UI.Image>().enabled);
	}

	[Fact]
	public void StorePageOpensAndEscapeGoesBackToTheTitle()
	{
		Load("MenuScene");
		Click("Menu", "Store");
		Assert.Equal(EnumClass.MenuState.StorePage, Menu.stateMenu);
		Wait(1.6f);
		Assert.True(Active("Store_Page"));
		// After 1.6 seconds Buy1k has grown to 0.8 and the viewport sits at x 3000.75.
		Assert.Equal(new Vector3(0.8f, 0.8f, 1), Obj("Buy1k").transform.localScale);
		Assert.Equal(3000.75f, Obj("Store_ViewPort").transform.localPosition.x);

		Press(KeyCode.Escape);
		Wait(0.6f);
		Assert.Equal(EnumClass.MenuState.Main, Menu.stateMenu);
		Assert.True(Active("Menu_Page"));
		Assert.False(Active("Store_Page"));
		// Leaving the store scales Buy1k back to 0 in x.
		Assert.Equal(0f, Obj("Buy1k").transform.localScale.x);
	}

	[Fact]
	public void PlayOpensLevelSelectionAtTheCityProgress()
	{
		PlayerPrefs.SetInt(GameSaveData.prefs_cityLvl, 5);
		Load("MenuScene");
		Click("Menu", "Play");
		Assert.Equal(EnumClass.MenuState.levelSelectionPage, Menu.stateMenu);
		Assert.True(Active("LevelSelection_Page"));
		// With city progress 5 the viewport is at x 4092 straight away; the pointer reaches level
		// 5 only after the wait.
		Assert.Equal(new Vector3(4092, -20, 0), Obj("LS_ViewPort").transform.localPosition);
		Wait(1.1f);
		Assert.True(Active("mg_pointer"));
		Assert.Equal(Obj("mg_lvl5").transform.position, Obj("mg_pointer").transform.position);
		Assert.False(Active("Lock5"));
		Assert.True(Active("Lock6"));
		Assert.True(Obj("LS_BG").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ThemeChoiceOpensThatThemesLevels_AndAnotherNumberChangesNothing()
	{
		PlayerPrefs.SetInt(GameSaveData.prefs_snowLvl, 2);
		PlayerPrefs.SetInt(GameSaveData.prefs_desertLvl, 3);
		Load("MenuScene");
		// Theme numbers 1, 2 and 3 select Snow, City and Desert, while 4 leaves the theme on City
		// and the state on Main.
		Click("Menu", "ThemeSelected", 4);
		Assert.Equal(("City", EnumClass.MenuState.Main), (StaticVariables.sv_themeSelected, Menu.stateMenu));

		Click("Menu", "ThemeSelected", 1);
		Assert.Equal(("Snow", EnumClass.MenuState.levelSelectionPage), (StaticVariables.sv_themeSelected, Menu.stateMenu));
		// Snow progress 2 opens the locks up to level 2, so Lock3 stays on.
		Assert.Equal((false, true), (Active("Lock2"), Active("Lock3")));
		Assert.Equal(Obj("mg_lvl2").transform.position, Obj("mg_pointer").transform.position);
		Click("Menu", "ThemeSelected", 3);
		Assert.Equal("Desert", StaticVariables.sv_themeSelected);
		Assert.Equal((false, true), (Active("Lock3"), Active("Lock4")));
		Click("Menu", "ThemeSelected", 2);
		Assert.Equal("City", StaticVariables.sv_themeSelected);
		Assert.True(Active("Lock2"));
	}

	[Fact]
	public void AnUnlockedLevelGoesToTheGarageThroughLoading_ALockedOneStays()
	{
		Load("MenuScene");
		Click("Menu", "Play");
		// Level 2 is still locked on a first start, so the game stays in the menu.
		Click("Levels", "LevelSelected", 2);
		Wait(0.1f);
		Assert.Equal("MenuScene", scene);
		Click("Levels", "LevelSelected", 1);
		// Level 1 goes to Loading first, and the next frame moves on to the garage.
		Assert.Equal("Loading", scene);
		PlayerLoop.Frame();
		Assert.Equal("Garage_Select", scene);
	}

	[Fact]
	public void UnlockAllOpensEveryLevelAndTruck()
	{
		Load("MenuScene");
		Click("Menu", "UnlockAll");
		// UnlockAll writes 18 city levels and 5 for the other themes and for the trucks.
		Assert.Equal((18, 5, 5, 5), (PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl), PlayerPrefs.GetInt(GameSaveData.prefs_snowLvl),
			PlayerPrefs.GetInt(GameSaveData.prefs_desertLvl), PlayerPrefs.GetInt(GameSaveData.prefs_trucks)));
		Click("Menu", "Play");
		Assert.False(Active("Lock18"));
		Assert.Equal(Obj("mg_lvl18").transform.position, Obj("mg_pointer").transform.position);
	}

	/// <summary>
	/// The cases come in pairs on each side of a boundary: 2 and 3 differ, as do 6 and 7, 10 and
	/// 11, and 14 and 15; 15 and 18 share 10920, and 19, past level 18, gives 6518 just as 2 does.
	/// </summary>
	[Theory]
	[InlineData(2, 6518)]
	[InlineData(3, 5711)]
	[InlineData(6, 4092)]
	[InlineData(7, 4104)]
	[InlineData(10, 3313.5f)]
	[InlineData(11, 2515)]
	[InlineData(14, 1709)]
	[InlineData(15, 10920)]
	[InlineData(18, 10920)]
	[InlineData(19, 6518)]
	public void LevelSelectionPlacesTheViewportByCityProgressRange(int cityLevels, float x)
	{
		PlayerPrefs.SetInt(GameSaveData.prefs_cityLvl, cityLevels);
		Load("MenuScene");
		Click("Menu", "Play");
		Assert.Equal(new Vector3(x, -20, 0), Obj("LS_ViewPort").transform.localPosition);
	}

	[Fact]
	public void SavedProgressIsKeptOnStart_AndAnUnexpectedSoundValueCountsAsOff()
	{
		PlayerPrefs.SetInt(GameSaveData.prefs_cityLvl, 7);
		// Set together with the other keys; with them, the saved city progress 7 is kept and the
		// unsaved snow progress is written as 1.
		PlayerPrefs.SetInt("OneTimeSoundCheck", 1);
		PlayerPrefs.SetString("Sound", "on");
		Load("MenuScene");
		Assert.Equal((7, 1), (PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl), PlayerPrefs.GetInt(GameSaveData.prefs_snowLvl)));
		Assert.False(Active("Lock7"));
		// A lowercase on matches neither On nor Off and counts as Off, giving volume 0 and the off
		// sprite; the switch then writes On.
		Assert.Equal((0f, "OnOff_Btns1"), (AudioListener.volume, SpriteOf("Btn_Sound")));
		Click("Menu", "SwitchSound");
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
	}

	[Fact]
	public void EscapeOnTheTitleDoesNothing_AndOnLevelSelectionGoesBackToTheTitle()
	{
		Load("MenuScene");
		// Escape on the title changes neither the state nor the pages.
		Press(KeyCode.Escape);
		Wait(0.3f);
		Assert.Equal(EnumClass.MenuState.Main, Menu.stateMenu);
		Assert.True(Active("Menu_Page"));
		Click("Menu", "ThemeSelected", 1);
		// From Snow's level selection, Escape returns to Main and the chosen theme stays Snow.
		Press(KeyCode.Escape);
		Assert.Equal(("Snow", EnumClass.MenuState.Main), (StaticVariables.sv_themeSelected, Menu.stateMenu));
	}

	[Fact]
	public void MenuTruckBobsWithoutMultiplyingItsTweens()
	{
		Load("MenuScene");
		Wait(5 + 1.2f);
		// The precision of 2 compares to two decimal places, at 6.2 seconds here and at 7.4
		// seconds below.
		Assert.Equal(2.49f, Obj("Front_Engine").transform.localPosition.y, 2);
		Assert.Equal(1.34f, Obj("Back_Trailer").transform.localPosition.y, 2);
		Wait(1.2f);
		Assert.Equal(2.42f, Obj("Front_Engine").transform.localPosition.y, 2);
		Assert.Equal(1.4f, Obj("Back_Trailer").transform.localPosition.y, 2);
		Wait(6);
		// After 6 more seconds each part still holds a single iTween, because a new tween replaces
		// the running one of its kind.
		foreach (string part in new[] { "Front_Engine", "Back_Trailer", "Goods" }) Assert.Single(Obj(part).GetComponents<iTween>());
	}

	[Fact]
	public void MenuTruckKnocksFallObjectsAndTrafficAway()
	{
		Load("MenuScene");
		// The collision is sent as a message with a Collision built from the struck object.
		Obj("MenuTruck").SendMessage("OnCollisionEnter", new Collision(Obj("FallObject")));
		Rigidbody fallen = Obj("FallObject").GetComponent<Rigidbody>();
		// A fall object is lightened to mass 0.1 and pushed towards +x.
		Assert.Equal(0.1f, fallen.mass);
		Assert.True(fallen.velocity.x > 0);

		Obj("MenuTruck").SendMessage("OnCollisionEnter", new Collision(Obj("AICar")));
		Rigidbody car = Obj("AICar").GetComponent<Rigidbody>();
		// A traffic car gets mass 0.3, a push towards -x and +z, and its obstacle script disabled.
		Assert.Equal(0.3f, car.mass);
		Assert.True(car.velocity.x < 0 && car.velocity.z > 0);
		Assert.False(Obj("AICar").GetComponent<wpobstacle>().enabled);
	}
}
