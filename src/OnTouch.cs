/*
 * Turns raw touch-down and touch-up events into the configurable messages on the same object, each
 * throttled to once per 0.2 s.
 */
using UnityEngine;

public class OnTouch : MonoBehaviour {
	public string messagedown = "OnTouchDowned";
	public string messageup = "OnTouchUped";
	/// <summary>
	/// These are static, so the 0.2 s gap is shared by every OnTouch instance: a press on one
	/// object blocks presses on all others for that time.
	/// </summary>
	public static float previous_time = 0.0f;
	public static float previous_time_2 = 0.0f;
	
	void Start () {
		previous_time = Time.time;
		previous_time_2 = Time.time;
	}
	
	void OnTouchDown() {
		if (Time.time - previous_time >= 0.2f) {
			previous_time = Time.time;
			SendMessage (messagedown, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnTouchUp() {
		if (Time.time - previous_time_2 >= 0.2f) {
			previous_time_2 = Time.time;
			SendMessage (messageup, SendMessageOptions.DontRequireReceiver);
		}
	}
}
