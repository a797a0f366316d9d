using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds its scene with the example's builders and runs frames through the stand-in's
/// loop, with PlayerPrefs fresh in memory and the scene-to-scene values as on a first start.
/// </summary>
public abstract class GameTest
{
	protected static string scene;

	static GameTest()
	{
		Scenes.Register();
		SceneManager.sceneLoaded += name => scene = name;
	}

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		StaticVariables.sv_themeSelected = "City";
		StaticVariables.sv_goToLvl = StaticVariables.sv_goToStore = StaticVariables.sv_tutorialDone = false;
		MenuHandler.From_TS = false;
	}

	protected static void Load(string name)
	{
		SceneManager.LoadScene(name);
		PlayerLoop.Frame();
	}

	protected static void Wait(float seconds) { PlayerLoop.Run(seconds); }

	protected static GameObject Obj(string name)
	{
		return Object.FindObjectsOfType<GameObject>(true).First(gameObject => gameObject.name == name);
	}

	protected static T Script<T>() where T : Component { return Object.FindObjectsOfType<T>(true).First(); }

	protected static void Click(string name, string method, object argument = null)
	{
		Obj(name).SendMessage(method, argument);
		PlayerLoop.Frame();
	}

	protected static void Press(KeyCode key)
	{
		PlayerLoop.Press(key);
		PlayerLoop.Frame();
	}

	protected static string SpriteOf(string name) { return Obj(name).GetComponent<Image>().sprite.name; }
	protected static string TextOf(string name) { return Obj(name).GetComponent<Text>().text; }
	protected static bool Active(string name) { return Obj(name).activeSelf; }
}
