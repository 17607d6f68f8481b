/*
 * Applies the slider hues to the shared Color_list for 50 ip, then unpauses the game and destroys
 * the dialog object.
 */
using UnityEngine;

public class Valid_color : MonoBehaviour {

	public GameObject obj;
	public Slide_color_manager[] colors;
	public Color_list ls;

	// Use this for initialization
	void Start () {
		ls = GameObject.FindGameObjectWithTag ("color_list").GetComponent<Color_list> ();
	}
	
	public void OnTouchDown () {
		if (Ordi.carac.ip >= 50) {
			Ordi.carac.ip -= 50;
			Save_master.Save_def_colors (GlobalAction.slot);
			// Slider j sets color j, so the colors array must be ordered to match Color_list's
			// indices.
			for (int j = 0; j < colors.Length; j++) {
				ls.Set_color (j, colors [j].value);
			}
			// With less than 50 ip none of this runs and the dialog stays paused.
			GlobalAction.paused = false;
			GlobalAction.main_paused = false;
			Destroy (obj);
		}
	}
}
