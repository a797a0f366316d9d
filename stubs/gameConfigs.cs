// Stand-in for the ad configuration: mee stays null unless a scene adds one, and its actions are only
// logged; no ad is shown.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public static string MENU_page = "MENU_page";

	void Awake()
	{
		mee = this;
	}

	public void runActions(string page, int a, int b)
	{
		Debug.Log("gameConfigs: " + page + " " + a + " " + b + " (no ad is shown)");
	}
}
