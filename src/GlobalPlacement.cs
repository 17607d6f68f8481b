using UnityEngine;

/// <summary>
/// Keeps its object at x, y fractions of the screen's half size (GlobalScreen.dim).
/// </summary>
public class GlobalPlacement : MonoBehaviour {
	public float x;
	public float y;

	void Update () {
		transform.localPosition = new Vector3 (x * GlobalScreen.dim.x, y * GlobalScreen.dim.y, transform.localPosition.z);
	}
}
