using UnityEngine;

/// <summary>
/// Level selection page: a lock on each level above the unlocked count of the chosen theme, a
/// pointer on the newest unlocked level, and the level buttons' handler.
/// </summary>
public class LevelSelectionManager : MonoBehaviour
{
	public static LevelSelectionManager static_levelmgr = null;
	public GameObject[] mg_levelButtons;
	public GameObject[] mg_locks;
	public GameObject mg_pointer;
	private int mi_unlockedLevels;

	public void OnEnable()
	{
		if(static_levelmgr == null) static_levelmgr = this;
	}

	public void OnDisable()
	{
		if(static_levelmgr == this) static_levelmgr = null;
	}

	/// <summary>
	/// Reads the unlocked count of StaticVariables.sv_themeSelected and shows the locks for it.
	/// </summary>
	public void ThemeSelected()
	{
		LockCheck();
	}

	/// <summary>
	/// MenuHandler.Start calls this before any theme is chosen, so it reads the count itself.
	/// </summary>
	public void LockCheck()
	{
		if(StaticVariables.sv_themeSelected == "Snow")
		{
			mi_unlockedLevels = PlayerPrefs.GetInt(GameSaveData.prefs_snowLvl);
		}
		else if(StaticVariables.sv_themeSelected == "Desert")
		{
			mi_unlockedLevels = PlayerPrefs.GetInt(GameSaveData.prefs_desertLvl);
		}
		else
		{
			mi_unlockedLevels = PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl);
		}
		for(int index = 0; index < mg_locks.Length; index++)
		{
			mg_locks[index].SetActive(index >= mi_unlockedLevels);
		}
	}

	public void ThemePointer()
	{
		mg_pointer.transform.position = mg_levelButtons[mi_unlockedLevels - 1].transform.position;
		mg_pointer.SetActive(true);
	}

	public void RemovePointers()
	{
		mg_pointer.SetActive(false);
	}

	/// <summary>
	/// A level button (1 to 18): an unlocked level goes to the garage, a locked one does nothing.
	/// </summary>
	public void LevelSelected(int level)
	{
		if(level > mi_unlockedLevels)
		{
			return;
		}
		StaticVariables.sv_LoadScene = "Garage_Select";
		Application.LoadLevel("Loading");
	}
}
