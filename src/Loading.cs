using UnityEngine;

/// <summary>
/// Script of the "Loading" scene: loads the scene that the last scene change named.
/// </summary>
public class Loading : MonoBehaviour
{
	void Start()
	{
		Application.LoadLevel(StaticVariables.sv_LoadScene);
	}
}
