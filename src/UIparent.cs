using UnityEngine;

/// <summary>
/// Brings a menu page's widgets in and out by scaling this object, their parent.
/// </summary>
public class UIparent : MonoBehaviour
{
	public void MoveInGUI()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
	}

	public void MoveOutGUI()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
	}
}
