using UnityEngine;

/// <summary>
/// The knob of a hue slider: its x from -width to width is the hue from 0 to 1. Dragged, it gives
/// Slide_action(hue) to the Slide_color_manager of its parent.
/// </summary>
public class ButtonSlider : MonoBehaviour {
	public float width = 2f;
	float init_x;
	Vector3 init_point;

	public void set_pos (float hue) {
		transform.localPosition = new Vector3 (-width + 2 * width * hue, transform.localPosition.y, transform.localPosition.z);
	}

	void OnTouchDown (Vector3 point) {
		init_x = transform.localPosition.x;
		init_point = point;
	}

	void OnTouchStay (Vector3 point) {
		float x = System.Math.Min (width, System.Math.Max (-width, init_x + point.x - init_point.x));
		transform.localPosition = new Vector3 (x, transform.localPosition.y, transform.localPosition.z);
		transform.parent.GetComponent<Slide_color_manager> ().Slide_action ((x + width) / (2 * width));
	}
}
