using UnityEngine;

/// <summary>
/// On the keyboard: the typed name becomes the profile, and the game starts.
/// </summary>
public class computer_name_manager : MonoBehaviour 
{
	public static string computer_name;

	public void Continue()
	{
		GlobalAction.slot = computer_name;
		Save_master.Import(GlobalAction.slot);
		Save_master.loaded = true;
		gameObject.SetActive(false);
		foreach(GameObject obj in FindObjectsOfType<GameObject>())
		{
			obj.SendMessage("Started", SendMessageOptions.DontRequireReceiver);
		}
	}
}
