/*
 * Bounces a menu truck's engine, trailer and cargo up and down forever and flings tagged objects
 * it hits. Start waits five seconds and calls Down. Down and Up each tween the three parts to a
 * local height and then call the other through iTween's oncomplete callbacks, which keeps the loop
 * going. On a collision, the object gets a Rigidbody if it has none, is made lighter and is pushed
 * away from the truck.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuTruckCollide : MonoBehaviour {

    public static MenuTruckCollide Instance;
    public GameObject Front_Engine , Back_Trailer , Goods;

    void Start()
    {
        // Invoke finds the method by its name string, so renaming Down stops the loop without a
        // compile error.
        Invoke("Down", 5);
    }




    public void Down()
    {

        // Because islocal is true, these y values are heights relative to the parent. The engine
        // moves between 2.49 here and 2.42 in Up.
        iTween.MoveTo(Front_Engine.gameObject, iTween.Hash("y", 2.49f, "time", 1.2f, "delay", 0f, "easeType", iTween.EaseType.easeInBounce, "islocal", true, "oncomplete", "Up", "oncompletetarget", this.gameObject));
        iTween.MoveTo(Back_Trailer.gameObject, iTween.Hash("y", 1.34f, "time", 1.2f, "delay", 0f, "easeType", iTween.EaseType.easeInBounce, "islocal", true, "oncomplete", "Up", "oncompletetarget", this.gameObject));

        // The 0.2 s delay makes the cargo move a little after the engine and trailer.
        iTween.MoveTo(Goods.gameObject, iTween.Hash("y", 1002.20f, "time", 1.2f, "delay", 0.2f, "easeType", iTween.EaseType.easeInBounce, "islocal", true, "oncomplete", "Up", "oncompletetarget", this.gameObject));


    }

    void Up()
    {
       
        iTween.MoveTo(Front_Engine.gameObject, iTween.Hash("y", 2.42f, "time", 1.2f, "delay", 0, "easeType", iTween.EaseType.easeInBounce, "islocal", true, "oncomplete", "Down", "oncompletetarget", this.gameObject));

        iTween.MoveTo(Back_Trailer.gameObject, iTween.Hash("y", 1.4f, "time", 1.2f, "delay", 0, "easeType", iTween.EaseType.easeInBounce, "islocal", true, "oncomplete", "Down", "oncompletetarget", this.gameObject));

        iTween.MoveTo(Goods.gameObject, iTween.Hash("y", 1002.40f, "time", 1.2f, "delay", 0.2f, "easeType", iTween.EaseType.easeInBounce, "islocal", true, "oncomplete", "Down", "oncompletetarget", this.gameObject));
        
        
    }



	void Update () {
	
	}
	
	void OnCollisionEnter (Collision other)
	{

			if(other.gameObject.tag == "FallObjects")
			{
				// Collision.rigidbody is null when the hit object has no Rigidbody, so one is
				// added before the force is applied.
				if(!other.rigidbody)
				{
					other.gameObject.AddComponent<Rigidbody>();

				}
						other.gameObject.GetComponent<Rigidbody>().mass = 0.1f;
						other.gameObject.GetComponent<Rigidbody>().angularDrag = 0;
						
						// A force of 20 inside a radius of 10, with an upwards modifier of 10,
						// lifts the 0.1-mass object up and away.
						other.gameObject.GetComponent<Rigidbody>().AddExplosionForce(20f , this.transform.position , 10 , 10f);

			}

            if (other.gameObject.tag == "AICars")
            {
                if (!other.rigidbody)
                {
                    other.gameObject.AddComponent<Rigidbody>();

                }
                other.gameObject.GetComponent<Rigidbody>().mass = 0.3f;

                // Cars get a stronger push than falling objects: force 80, radius 50, with a mass
                // of 0.3.
                other.gameObject.GetComponent<Rigidbody>().AddExplosionForce(80f, this.transform.position, 50, 10f);
                other.gameObject.GetComponent<wpobstacle>().enabled = false;

            }

		
	}
}
