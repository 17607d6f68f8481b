/*
 * Each frame, places up to four children at fractional screen positions given in pos. A tap on
 * this object sets screen_index to 1.
 */
using UnityEngine;

public class menu : MonoBehaviour {

	public Vector2[] pos = new Vector2[4];
	private Vector2[] pos_changed = new Vector2[4];
	private Vector2[] images = new Vector2[4];
	
	void Start () {	}
	
	void Update () {
		for (int i = 0; i <= gameObject.transform.childCount - 1; i++) {
			// pos holds fractions measured from the top-left corner. For example, (0.5, 0.5)
			// becomes (screen_l, screen_h), then (0, 0) after the offset below, which is the
			// screen centre.
			pos_changed[i] = new Vector2 (2 * GlobalAction.screen_l * pos[i].x,
			                              2 * GlobalAction.screen_h * pos[i].y);
			images[i] =  new Vector2 (- GlobalAction.screen_l + pos_changed[i].x,
			                          GlobalAction.screen_h - pos_changed[i].y);
			gameObject.transform.GetChild(i).transform.position =
				 new Vector3 (images[i].x,images[i].y,-1f);
		}
	}

	void OnTouchDown() {
		GlobalAction.screen_index = 1;
	}
}
