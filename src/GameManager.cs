using UnityEngine;

/// <summary>
/// Script of the level scenes' "GameManager" object.
/// </summary>
public class GameManager : MonoBehaviour
{
	public GameObject mg_trailerStage;

	/// <summary>
	/// Sent by ParkingTrigger once the truck is parked: the trailer's parking stage begins.
	/// </summary>
	void Be_Active_Trailer()
	{
		mg_trailerStage.SetActive(true);
	}
}
