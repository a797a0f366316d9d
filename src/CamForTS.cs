/*
 * Moves the garage camera to a truck's camera position; each of the five public methods reads its
 * position object from the garage manager's static instance.
 */
using UnityEngine;

/// <summary>
/// Garage camera: moves to the camera position of the truck being viewed.
/// </summary>
public class CamForTS : MonoBehaviour
{
	public static CamForTS Instance;

	void Awake()
	{
		// The instance is set in Awake, which runs only once the whole scene is built.
		Instance = this;
	}

	public void At_FirstTruck() { MoveTo(TruckSelectionManager.static_truckManager.Truck1_CamPos); }
	public void At_SecTruck() { MoveTo(TruckSelectionManager.static_truckManager.Truck2_CamPos); }
	public void At_ThirdTruck() { MoveTo(TruckSelectionManager.static_truckManager.Truck3_CamPos); }
	public void At_ForthTruck() { MoveTo(TruckSelectionManager.static_truckManager.Truck4_CamPos); }
	public void At_FifthTruck() { MoveTo(TruckSelectionManager.static_truckManager.Truck5_CamPos); }

	void MoveTo(GameObject camPos)
	{
		transform.position = camPos.transform.position;
	}
}
