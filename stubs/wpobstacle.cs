// Stand-in for the traffic cars' obstacle component of the waypoint system: a script and no more.
using UnityEngine;

public class wpobstacle : MonoBehaviour
{
}
