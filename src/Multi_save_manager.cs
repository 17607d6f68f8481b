/*
 * Returns the current save slot, which is held in GlobalAction, through a static getter.
 */
using UnityEngine;

public class Multi_save_manager : MonoBehaviour 
{
	public static string Get_slot()
	{
		return GlobalAction.slot;
	}
}
