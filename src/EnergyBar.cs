using UnityEngine;

/// <summary>
/// Parking progress bar of the level scenes.
/// </summary>
public class EnergyBar : MonoBehaviour
{
	/// <summary>
	/// Set by ParkingTrigger: 0 to 85.
	/// </summary>
	public static int ValuePassed;
}
