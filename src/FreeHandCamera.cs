/*
 * Declares enums for movement direction and camera mode; only the direction enum is marked
 * serializable.
 */
using UnityEngine;

[System.Serializable]
public enum eMovementDirection {Up, Down, Left, Right};
public enum eCAMERA_MODE {FreeHand, Static};
