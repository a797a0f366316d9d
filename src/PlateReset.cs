/*
 * Stores its starting world position, and PichiArrange tweens it over one second to a random
 * position (integer coordinates 0–14) and a random rotation.
 */
using UnityEngine;

public class PlateReset : MonoBehaviour {

	Vector3  StartPos, StartRot;

	void Start () {
		StartPos = transform.position;
	}

	void PichiArrange(){

		iTween.MoveTo(gameObject,iTween.Hash("x",Random.Range(0,15),"y",Random.Range(0,15),"z",Random.Range(0,15),"time",1f));
		iTween.RotateTo(gameObject,iTween.Hash("x",Random.Range(0,50),"y",Random.Range(0,50),"z",Random.Range(0,5),"time",1f));


	}

	void ResetMyPos(){

	}

}
