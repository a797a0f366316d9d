/*
 * At Start, builds a chain of total copies of refObject, spaced one unit apart along x from this
 * object and placed under the same parent. Each link gets a Rigidbody with gravity off and z
 * position frozen, plus a sprung HingeJoint. Link 0 hinges to this object's Rigidbody, each later
 * link hinges to the one before it, and bridgeEnd's hinge connects to the last link. MoveObj can
 * then shift bridgeEnd along x.
 */
using UnityEngine;

public class bridgeCreator : MonoBehaviour {
    public GameObject refObject;
    public int total;
    public GameObject bridgeEnd;
    GameObject[] bridgeObjs;
    void Start()
    {
        bridgeObjs = new GameObject[total];
        for (int i = 0; i < total; i++)
        {
            GameObject temp = (GameObject)Instantiate(refObject);
            temp.transform.parent = transform.parent;
            // For example, link 3 sits 3 units to the right of this object in world space.
            temp.transform.position = transform.position + new Vector3(i, 0, 0);
            temp.AddComponent<Rigidbody>();
            temp.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;
            temp.GetComponent<Rigidbody>().useGravity = false;
            temp.GetComponent<Rigidbody>().mass = 550;
            temp.GetComponent<Rigidbody>().drag = 10;
            temp.GetComponent<Rigidbody>().angularDrag = 5;
            temp.AddComponent<HingeJoint>();
            temp.GetComponent<HingeJoint>().useSpring = true;
            // JointSpring is a struct, so this copy is edited and written back below; editing the
            // copy alone would not change the joint.
            JointSpring js = temp.GetComponent<HingeJoint>().spring;
            js.spring = 5;
            js.targetPosition = -200;
            js.damper = 2;
            temp.GetComponent<HingeJoint>().spring = js;
            bridgeObjs[i] = temp;

            if (i <= 0)
            {
                temp.GetComponent<HingeJoint>().connectedBody = gameObject.GetComponent<Rigidbody>();
            }
            else
            {
                GameObject prev = bridgeObjs[i - 1];
                temp.GetComponent<HingeJoint>().connectedBody = prev.GetComponent<Rigidbody>();
                if(i == total - 1)
                {
                    // The end piece is hinged to the last link. This runs only when total is at
                    // least 2.
                    bridgeEnd.GetComponent<HingeJoint>().connectedBody = temp.GetComponent<Rigidbody>();
                    print(temp.name+"lastObj");
                }
            }
            temp.name = "Brick" + i;
        }
    }
    void MoveObj(string str)
    {
        for(int i=0; i< bridgeObjs.Length; i++)
        {
           
            if (str == "right")
            {
                // This runs once per link, so "right" moves bridgeEnd 50 units for each link, for
                // example 500 units with 10 links; "left" only logs.
                bridgeEnd.transform.position = new Vector3(bridgeEnd.transform.position.x+50, bridgeEnd.transform.position.y, bridgeEnd.transform.position.z);
                print("Move rope right");
            }
            if (str == "left")
            {

                print("Move rope left");

            }
        }
    }
    void Update()
    {

    }
}
