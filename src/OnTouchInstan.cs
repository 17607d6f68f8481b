/*
 * On touch, instantiates the instant prefab and copies GlobalAction.screen_index into its
 * ScreenOffset when it has one.
 */
using UnityEngine;


public class OnTouchInstan : MonoBehaviour {
	public GameObject instant;
	
	void OnTouchDown() {		
		GameObject instance = Instantiate(instant) as GameObject;
		ScreenOffset screen_offset = instance.GetComponent<ScreenOffset> ();
		if (screen_offset != null) {
			screen_offset.offset = GlobalAction.screen_index;
		}
	}
}
