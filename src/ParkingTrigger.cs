/*
 * Tracks whether colliders named CarFront and CarBack are inside this trigger and reports progress
 * through EnergyBar.ValuePassed. OnTriggerStay sets the flags, and OnTriggerExit clears them. When
 * both flags are set, the vehicle's Rigidbody is frozen and CarParked runs. CarParked checks both
 * flags again after a delay, then disables the trigger, messages GameManager, unfreezes the
 * vehicle and deactivates this object.
 */
using UnityEngine;
using System.Collections;

public class ParkingTrigger : MonoBehaviour {

	private bool CarFront , CarBack;
	private GameObject ManageContainer;
	private Transform Father;
	private Rigidbody Front_Engine;

	float _Value = 0.2f; 
	void Start () {
		ManageContainer = GameObject.Find("GameManager");
		// Needs an object tagged "Vehicle" with a Rigidbody to exist when Start runs.
		Front_Engine = GameObject.FindGameObjectWithTag ("Vehicle").gameObject.GetComponent<Rigidbody> ();
	}

	void OnTriggerStay (Collider ParkPosition){

		if (ParkPosition.gameObject.name == "CarFront") {
			if (CarBack ==false)
			{
									// Front alone shows 25. Once the back is inside, the back's 45
									// takes priority.
									EnergyBar.ValuePassed = 25;

			}
			  CarFront = true;


		}

	

		if (ParkPosition.gameObject.name == "CarBack") {

			EnergyBar.ValuePassed = 45;
			
			CarBack = true;
		}

	

		if (CarFront == true && CarBack == true) {

			EnergyBar.ValuePassed = 75;

			// This runs on every physics step while both are inside, so several CarParked
			// coroutines can start. Deactivating the object at the end of the first one stops the
			// rest.
			StartCoroutine(CarParked(1));
			Front_Engine.isKinematic = true;



		
		} 
	
}

	void OnTriggerExit (Collider ParkPosition)
	{
		if (ParkPosition.gameObject.name == "CarFront") {
						if (CarBack == false) {

								EnergyBar.ValuePassed = 0;



			
			} else{
				
				// For example, if the front leaves while the back stays, the value drops from 75
				// to 25.
				EnergyBar.ValuePassed = 25;
			} 
			CarFront  = false;
			
		}
		
		
		
		if (ParkPosition.gameObject.name == "CarBack") {

						if(CarFront == false)
						{
					
							EnergyBar.ValuePassed = 0;
			
						}else{
				
						EnergyBar.ValuePassed = 25;
			
			}

			CarBack = false;
		} 
		
			
		
		if (CarFront == false && CarBack == false) {
			
			EnergyBar.ValuePassed = 0;
		}

	}


		
		
		IEnumerator CarParked (float ParkedSec)
	{

		EnergyBar.ValuePassed = 85;
		
		yield return new WaitForSeconds(ParkedSec);
		// Rechecks the flags so that leaving during the wait cancels the parking.
		if (CarFront == true && CarBack == true) {
			
			
			
			Debug.Log ("Result");
			
			
			gameObject.GetComponent<BoxCollider> ().isTrigger = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			
			
			ManageContainer.SendMessage ("Be_Active_Trailer");
			
			
			Front_Engine.isKinematic = false;
			
			gameObject.SetActive (false);
			


			
		}
		}


	IEnumerator Parked (float ParkedSec)
	{

		yield return new WaitForSeconds(ParkedSec);

		if (CarFront == true && CarBack == true) {
			
			

			
			Debug.Log ("Result");
			
			
			gameObject.GetComponent<BoxCollider> ().isTrigger = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
		
			
			
			
		}
		
	}




}
