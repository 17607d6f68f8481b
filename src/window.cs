/*
 * Builds the four border bars of a screen-sized window panel from its first four children. Window
 * offset is placed 2.05 * screen_l to the right of the origin, so neighbouring windows leave a
 * small gap. Children 0 and 1 are the left and right vertical bars, and 2 and 3 are the bottom and
 * top horizontal bars.
 */
using UnityEngine;

public class window : MonoBehaviour {

	private float height;
	private float width;
	public int offset;
	private float epaisseur = 1f;
	private float screen_l;
	private float screen_h;

	void Start ()
	{
		screen_l = GlobalAction.screen_l;
		screen_h = GlobalAction.screen_h;
		//PROGRAMMATION DES BIORDS

		if(gameObject.transform.GetChild(0) != null) {
		// With screen_l 5 and offset 1, the centre is at 10.25, this left bar at 5.25 and the
		// right bar at 15.25.
		gameObject.transform.GetChild(0).transform.position = new Vector3(2.05f * screen_l * offset - screen_l, 0 ,0);
		// Vertical bars are epaisseur wide and span the full screen height.
		gameObject.transform.GetChild (0).transform.localScale = new Vector3 (epaisseur, 2f* screen_h, 1f);
		}

		if(gameObject.transform.GetChild(1) != null) {
		gameObject.transform.GetChild(1).transform.position = new Vector3(2.05f * screen_l * offset + screen_l, 0 ,0);
		gameObject.transform.GetChild (1).transform.localScale = new Vector3 (epaisseur, 2f* screen_h, 1f);
		}

		if(gameObject.transform.GetChild(2) != null) {
		// Horizontal bars sit at -screen_h and +screen_h, centred on the same x.
		gameObject.transform.GetChild(2).transform.position = new Vector3(2.05f * screen_l * offset,-screen_h ,0);
		gameObject.transform.GetChild (2).transform.localScale = new Vector3 (2f * screen_l,epaisseur, 1f);
		}

		if(gameObject.transform.GetChild(3) != null) {
		gameObject.transform.GetChild(3).transform.position = new Vector3(2.05f * screen_l * offset,screen_h ,0);
		gameObject.transform.GetChild (3).transform.localScale = new Vector3 (2f * screen_l,epaisseur, 1f);
		}
	}
}
