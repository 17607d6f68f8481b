using UnityEngine;

/// <summary>
/// Places a new instance on screen offset; screens stand 2.05 screen widths apart.
/// </summary>
public class ScreenOffset : MonoBehaviour {
	public int offset;

	void Start () {
		Vector3 pos = transform.position;
		transform.position = new Vector3 (pos.x + 2.05f * GlobalAction.screen_l * offset, pos.y, pos.z);
	}
}
