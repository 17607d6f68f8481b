using UnityEngine;


public class OnTouchInstan : MonoBehaviour {
	public GameObject instant;
	
	/// <summary>
	/// Each touch creates an instance; if it has a ScreenOffset, it is tied to the current screen.
	/// </summary>
	void OnTouchDown() {		
		GameObject truc = Instantiate(instant) as GameObject;
		ScreenOffset tru = truc.GetComponent<ScreenOffset> ();
		if (tru != null) {
			tru.offset = GlobalAction.screen_index;
		}
	}
}
