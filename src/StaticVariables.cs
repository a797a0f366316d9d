/// <summary>
/// Values handed from one scene to the next. Every scene change sets sv_LoadScene first and then
/// loads the "Loading" scene, which loads it.
/// </summary>
public static class StaticVariables
{
	public static bool sv_tutorialDone;
	public static bool sv_goToLvl;
	public static bool sv_goToStore;
	public static string sv_LoadScene;
	public static string sv_themeSelected = "City";
	public static string sv_truckSelected;
	public static int sv_lvlViewed;
	public static int sv_truckViewed;
}
