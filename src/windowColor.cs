/*
 * Every frame, tints the first four children's sprites with GlobalAction.affichage_color.
 */
using UnityEngine;

public class windowColor : MonoBehaviour {
	void Update () {
		for(int p =0 ; p < 4 ; p++){
			gameObject.transform.GetChild(p).GetComponent<SpriteRenderer>().color = GlobalAction.affichage_color;
		}
	}
}
