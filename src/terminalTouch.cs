/*
 * Sets GlobalAction.window_number to 1, 2 or 3 for the matching terminal object name. Other names
 * do nothing.
 */
using UnityEngine;

public class terminalTouch : MonoBehaviour {

	void OnTouchDown() {
		if (gameObject.name == "terminal_1") {
			GlobalAction.window_number = 1;
		} else if (gameObject.name == "terminal_2") {
			GlobalAction.window_number = 2;
		} else if (gameObject.name == "terminal_3") {
			GlobalAction.window_number = 3;
		}
	}
}
