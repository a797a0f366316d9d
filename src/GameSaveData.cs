/// <summary>
/// PlayerPrefs key names of the saved progress.
/// </summary>
public static class GameSaveData
{
	public const string prefs_tutDone = "TutorialDone";
	public const string prefs_cityLvl = "CityLevels";
	public const string prefs_snowLvl = "SnowLevels";
	public const string prefs_desertLvl = "DesertLevels";
	public const string prefs_trucks = "Trucks";
}
