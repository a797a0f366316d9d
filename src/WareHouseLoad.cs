/*
 * At Start, activates every object in mg_arrayWarehouse, in array order.
 */
using UnityEngine;

public class WareHouseLoad : MonoBehaviour
{
	public GameObject[]	mg_arrayWarehouse;
	
	void Start()
	{
		for(int index = 0; index < mg_arrayWarehouse.Length; index++)
		{
			mg_arrayWarehouse[index].SetActive(true);
		}
	}
}
