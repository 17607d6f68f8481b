using UnityEngine;

/// <summary>
/// On the camera: the half width and half height of its view in world units.
/// </summary>
public class GlobalScreen : MonoBehaviour {
	public static Vector2 dim;

	void Awake () {
		Camera cam = GetComponent<Camera> ();
		dim = new Vector2 (cam.orthographicSize * cam.aspect, cam.orthographicSize);
		GlobalAction.screen_l = dim.x;
		GlobalAction.screen_h = dim.y;
	}
}
