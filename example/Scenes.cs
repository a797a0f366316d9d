/*
 * Registers a builder for each scene name and lays out each scene's objects, wiring script fields
 * directly or by reflection on field names. Builders run while the scene loader holds scripts
 * asleep, so every Awake and OnEnable comes after the whole scene exists. Fill runs after the
 * explicit assignments in each builder, so only the fields left null get placeholders.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene the scripts load with the objects they find or are handed, as the scene holds
/// them. A public reference a script leaves unassigned gets a blank placeholder object named after
/// the field (the art is not here).
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		SceneManager.Register("MenuScene", BuildMenu);
		SceneManager.Register("Loading", () => new GameObject("Loading").AddComponent<Loading>());
		SceneManager.Register("Garage_Select", BuildGarage);
		// The three themes share one builder, so each level scene has the same layout.
		foreach (string theme in new[] { "City", "Snow", "Desert" }) SceneManager.Register(theme, BuildLevel);
	}

	static T Fill<T>(T script) where T : MonoBehaviour
	{
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Already assigned fields are kept; value-type fields are never null, and array or
			// other field types are left as they are.
			if (field.GetValue(script) != null) continue;
			if (field.FieldType == typeof(GameObject)) field.SetValue(script, new GameObject(field.Name));
			else if (field.FieldType == typeof(Sprite)) field.SetValue(script, new Sprite { name = field.Name });
			else if (typeof(Component).IsAssignableFrom(field.FieldType)) field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
		}
		return script;
	}

	static Sprite[] Sprites(string name, int count)
	{
		// Names are the prefix plus an index from zero: ("Btn_Buy", 2) gives Btn_Buy0 and
		// Btn_Buy1.
		return Enumerable.Range(0, count).Select(index => new Sprite { name = name + index }).ToArray();
	}

	static GameObject Place(string name, float x, float y, float z, bool active = true)
	{
		GameObject placed = new GameObject(name);
		placed.transform.position = new Vector3(x, y, z);
		placed.SetActive(active);
		return placed;
	}

	static void BuildMenu()
	{
		MenuHandler menu = new GameObject("Menu").AddComponent<MenuHandler>();
		menu.script_menuUI = new GameObject("Menu_Page").AddComponent<UIparent>();
		menu.script_settingsUI = new GameObject("Setting_Page").AddComponent<UIparent>();
		menu.script_storeUI = new GameObject("Store_Page").AddComponent<UIparent>();
		menu.scriptLevelUI = new GameObject("LevelSelection_Page").AddComponent<UIparent>();
		// The page fields point to the same objects that carry the UIparent scripts, so scaling a
		// page and activating it act on one object.
		menu.Menu_Page = menu.script_menuUI.gameObject;
		menu.Setting_Page = menu.script_settingsUI.gameObject;
		menu.Store_Page = menu.script_storeUI.gameObject;
		menu.LevelSelection_Page = menu.scriptLevelUI.gameObject;
		menu.OnOff_Btns = Sprites("OnOff_Btns", 2);
		menu.btn_moreGames = new GameObject("btn_moreGames");
		menu.btn_moreGames.AddComponent<RectTransform>();
		menu.btn_home = new GameObject("btn_home");
		menu.btn_home.AddComponent<RectTransform>();
		LevelSelectionManager levels = new GameObject("Levels").AddComponent<LevelSelectionManager>();
		levels.mg_levelButtons = new GameObject[18];
		levels.mg_locks = new GameObject[18];
		for (int index = 0; index < 18; index++)
		{
			levels.mg_levelButtons[index] = Place("mg_lvl" + (index + 1), index * 100, 0, 0);
			// Each button also goes into MenuHandler's field mg_lvl1 to mg_lvl18 by name; button i
			// and its lock share the position (i × 100, 0, 0).
			typeof(MenuHandler).GetField("mg_lvl" + (index + 1)).SetValue(menu, levels.mg_levelButtons[index]);
			levels.mg_locks[index] = Place("Lock" + (index + 1), index * 100, 0, 0);
		}
		// Filled after the loop so the arrays and buttons just set are kept.
		Fill(levels);
		Fill(menu);
		new GameObject("Menu_BG").AddComponent<AudioSource>();
		new GameObject("LS_BG").AddComponent<AudioSource>();

		MenuTruckCollide truck = new GameObject("MenuTruck").AddComponent<MenuTruckCollide>();
		truck.Front_Engine = Place("Front_Engine", 0, 2.42f, 0);
		truck.Back_Trailer = Place("Back_Trailer", 0, 1.4f, -6);
		truck.Goods = Place("Goods", 0, 1002.4f, -6);
		// Setting the parent keeps each part's world position, and the truck is at the origin, so
		// the placed coordinates stay as local offsets too.
		foreach (GameObject part in new[] { truck.Front_Engine, truck.Back_Trailer, truck.Goods }) part.transform.parent = truck.transform;
		Place("FallObject", 2, 0, 0).tag = "FallObjects";
		GameObject car = Place("AICar", -3, 0, 4);
		car.tag = "AICars";
		car.AddComponent<wpobstacle>();
	}

	static void BuildGarage()
	{
		TruckSelectionManager garage = new GameObject("Garage").AddComponent<TruckSelectionManager>();
		garage.mg_truckArray = new GameObject[5];
		for (int index = 0; index < 5; index++)
		{
			garage.mg_truckArray[index] = Place("Truck" + (index + 1), index * 20, 0, 0);
			// Camera positions go into Truck1_CamPos to Truck5_CamPos, which CamForTS reads; truck
			// i stands at x = i × 20 with its camera at (x, 3, -10).
			typeof(TruckSelectionManager).GetField("Truck" + (index + 1) + "_CamPos").SetValue(garage, Place("Truck" + (index + 1) + "_CamPos", index * 20, 3, -10));
		}
		garage.Btn_Buy = Sprites("Btn_Buy", 2);
		Fill(garage);
		foreach (string sound in new[] { "MoveCam_Sound", "Bg_Sound", "Rain_Sound" }) new GameObject(sound).AddComponent<AudioSource>();
		Place("Camera", 0, 3, -10).AddComponent<CamForTS>();
	}

	static void BuildLevel()
	{
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		// Built inactive, so the trailer stage stays hidden until GameManager activates it.
		manager.mg_trailerStage = Place("TrailerStage", 0, 0, 30, false);
		GameObject truck = Place("Truck", 0, 0, -20);
		truck.tag = "Vehicle";
		truck.AddComponent<Rigidbody>();
		foreach (string end in new[] { "CarFront", "CarBack" })
		{
			GameObject collider = new GameObject(end);
			collider.AddComponent<BoxCollider>();
			// The child colliders are made at the origin; parenting keeps that world position, so
			// their local offset is (0, 0, 20) from the truck.
			collider.transform.parent = truck.transform;
		}
		GameObject zone = Place("ParkingZone", 0, 0, 0);
		zone.AddComponent<BoxCollider>().isTrigger = true;
		zone.AddComponent<ParkingTrigger>();

		GameObject pointer = new GameObject("Tutorial");
		// Adding a RectTransform replaces the object's Transform, so the tutorial pointer is
		// positioned as a UI element.
		pointer.AddComponent<RectTransform>();
		pointer.AddComponent<Image>();
		TutorialHandler tutorial = pointer.AddComponent<TutorialHandler>();
		tutorial.gearSlidePosi = new Vector2(-55, 300);
		tutorial.steerSlidePosi = new Vector2(-860, 100);
		Fill(tutorial);

		WareHouseLoad warehouses = new GameObject("Warehouses").AddComponent<WareHouseLoad>();
		warehouses.mg_arrayWarehouse = new[] { Place("Warehouse1", 40, 0, 0, false), Place("Warehouse2", 60, 0, 0, false) };

		bridgeCreator bridge = Place("Bridge", 100, 0, 0).AddComponent<bridgeCreator>();
		bridge.gameObject.AddComponent<Rigidbody>();
		bridge.total = 10;
		bridge.refObject = new GameObject("BridgeLink");
		bridge.bridgeEnd = Place("BridgeEnd", 110, 0, 0);
		// The bridge end carries the hinge joint; its connectedBody is left unset here.
		bridge.bridgeEnd.AddComponent<HingeJoint>();
		Place("Plate", 0, 1, 10).AddComponent<PlateReset>();
	}
}
