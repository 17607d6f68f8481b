using UnityEngine;

/// <summary>
/// One key of the keyboard: a touch types its name.
/// </summary>
public class keyboard_key : MonoBehaviour 
{
	void OnTouchDown()
	{
		transform.parent.GetComponent<keyboard_manager>().keyed(gameObject.name);
	}
}
