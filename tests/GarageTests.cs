/*
 * Checks the truck garage: browsing with NextTruck and PrevTruck, buying a locked truck with saved
 * cash, and where TruckToStart, the store and BackToLevelSelection send the player. Purchases are
 * read back through the five-flag IngameTrucks array that PlayerPrefsX keeps under StoreManager's
 * key. Waits of a tenth of a second let a requested scene change show up in scene before the
 * asserts.
 */
using UnityEngine;
using Xunit;

public class GarageTests : GameTest
{
	/// <summary>
	/// Sets one truck index to 1 in the saved flag array and leaves the other flags as they were;
	/// index 0, the first truck, plays without any flag.
	/// </summary>
	static void Unlock(int truck)
	{
		int[] flags = PlayerPrefsX.GetIntArray(StoreManager.IngameTrucks, 0, 5);
		flags[truck] = 1;
		PlayerPrefsX.SetIntArray(StoreManager.IngameTrucks, flags);
	}

	/// <summary>
	/// Selects truck index 1 and presses play; the tests below show that 2000 cash buys it and
	/// leaves 0, while 1999 opens the store instead.
	/// </summary>
	static void PlayOnTheSecondTruckWith(int cash)
	{
		PlayerPrefs.SetInt("Cash", cash);
		Load("Garage_Select");
		Click("Garage", "NextTruck");
		Click("Garage", "TruckToStart");
		Wait(0.1f);
	}

	[Fact]
	public void BrowsingGoesToTheLastTruckAndBackToTheFirst()
	{
		Load("Garage_Select");
		Assert.Equal(("This Truck is Available", "CASH: 0"), (TextOf("mtext_locks"), TextOf("Cash_Avail")));
		Assert.False(Obj("Btn_Prev").GetComponent<UnityEngine.UI.Image>().enabled);
		// Five presses from index 0 end on 4, so a press past the last truck does not move
		// further.
		for (int press = 0; press < 5; press++) Click("Garage", "NextTruck");
		Assert.Equal(4, TruckSelectionManager.mi_truckNumber);
		Assert.Equal(Obj("Truck5_CamPos").transform.position, Obj("Camera").transform.position);
		Assert.False(Obj("Btn_Next").GetComponent<UnityEngine.UI.Image>().enabled);
		Assert.True(Obj("Btn_Prev").GetComponent<UnityEngine.UI.Image>().enabled);
		// The last truck's price reads 20000 and the one before it 10000; locked trucks show the
		// Btn_Buy0 sprite and available ones Btn_Buy1.
		Assert.Equal("Unlock Truck for 20000 cash", TextOf("mtext_locks"));
		Assert.Equal("Btn_Buy0", SpriteOf("Btn_Play"));

		Click("Garage", "PrevTruck");
		Assert.Equal("Unlock Truck for 10000 cash", TextOf("mtext_locks"));
		Assert.Equal(Obj("Truck4_CamPos").transform.position, Obj("Camera").transform.position);
		for (int press = 0; press < 4; press++) Click("Garage", "PrevTruck");
		Assert.Equal(0, TruckSelectionManager.mi_truckNumber);
		Assert.Equal(Obj("Truck1_CamPos").transform.position, Obj("Camera").transform.position);
		Assert.False(Obj("Btn_Prev").GetComponent<UnityEngine.UI.Image>().enabled);
		Assert.Equal(("This Truck is Available", "Btn_Buy1"), (TextOf("mtext_locks"), SpriteOf("Btn_Play")));
		// The camera move sound is checked only after 0.4 seconds of frames, not straight after
		// the click.
		Wait(0.4f);
		Assert.True(Obj("MoveCam_Sound").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void PlayOnTheFreeTruckLoadsTheThemeLevelWithIt()
	{
		StaticVariables.sv_themeSelected = "Snow";
		Load("Garage_Select");
		Click("Garage", "TruckToStart");
		Wait(0.1f);
		Assert.Equal(("Snow", "T1"), (scene, StaticVariables.sv_truckSelected));
		// Starting the free truck takes no cash.
		Assert.Equal(0, StoreManager.GetCash());
	}

	[Fact]
	public void PlayOnALockedTruckWithEnoughCashBuysItAndStays()
	{
		PlayOnTheSecondTruckWith(2000);
		Assert.Equal("Garage_Select", scene);
		Assert.Equal(0, StoreManager.GetCash());
		// Only the bought index, 1, is set; the first truck never needs a flag.
		Assert.Equal(new[] { 0, 1, 0, 0, 0 }, PlayerPrefsX.GetIntArray(StoreManager.IngameTrucks, 0, 5));
		Assert.Equal(("This Truck is Available", "Btn_Buy1"), (TextOf("mtext_locks"), SpriteOf("Btn_Play")));

		// A second press on the now-bought truck starts the City level, which is the theme the
		// test base sets.
		Click("Garage", "TruckToStart");
		Wait(0.1f);
		Assert.Equal(("City", "T2"), (scene, StaticVariables.sv_truckSelected));
	}

	[Fact]
	public void PlayOnALockedTruckWithoutCashOpensTheStore_WhoseHomeGoesBackToTheGarage()
	{
		PlayOnTheSecondTruckWith(1999);
		Assert.Equal("MenuScene", scene);
		Assert.Equal(EnumClass.MenuState.StorePage, Script<MenuHandler>().stateMenu);
		Assert.True(Active("Store_Page"));
		Assert.Equal(1999, StoreManager.GetCash());
		// The store request flag is expected back at false once the menu has opened the store.
		Assert.False(StaticVariables.sv_goToStore);

		// GameTitle, pressed in a store that the garage opened, leads back to the garage.
		Click("Menu", "GameTitle");
		Wait(0.1f);
		Assert.Equal("Garage_Select", scene);
		Assert.False(MenuHandler.From_TS);
	}

	[Fact]
	public void BackToLevelSelectionOpensTheMenuOnLevelSelection()
	{
		Load("Garage_Select");
		Click("Garage", "BackToLevelSelection");
		Wait(0.1f);
		Assert.Equal("MenuScene", scene);
		Assert.Equal(EnumClass.MenuState.levelSelectionPage, Script<MenuHandler>().stateMenu);
		Assert.False(StaticVariables.sv_goToLvl);
		// Loading the menu again opens the title, because the level-selection request was already
		// consumed.
		Load("MenuScene");
		Assert.Equal(EnumClass.MenuState.Main, Script<MenuHandler>().stateMenu);
	}

	[Fact]
	public void EachBoughtTruckStartsTheLevelWithItsOwnId()
	{
		// Prefs are not cleared between passes, so unlocks build up; truck index n starts with id
		// T(n+1), for example index 3 gives T4.
		for (int truck = 1; truck < 5; truck++)
		{
			Unlock(truck);
			Load("Garage_Select");
			for (int press = 0; press < truck; press++) Click("Garage", "NextTruck");
			Click("Garage", "TruckToStart");
			Wait(0.1f);
			Assert.Equal(("City", "T" + (truck + 1)), (scene, StaticVariables.sv_truckSelected));
		}
	}
}
