/*
 * Sets GlobalAction.screen_index from the tapped object's name to 2, 1, -2 or -1. Any other name
 * leaves it unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class change : MonoBehaviour {

	static Dictionary<string, int> ca;

	void OnTouchDown() {
		switch (gameObject.name) {
			case "black_main": GlobalAction.screen_index = 2; break;
			case "network_main": GlobalAction.screen_index = 1; break;
			case "recherche_main": GlobalAction.screen_index = -2; break;
			case "craft_main": GlobalAction.screen_index = -1;  break;
		}
	}
}
