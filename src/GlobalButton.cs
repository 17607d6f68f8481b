using UnityEngine;

/// <summary>
/// A button with a label: pressed it shrinks a little, Up restores it.
/// </summary>
public class GlobalButton : MonoBehaviour {
	public GlobalText mytext;
	Vector3 init_size;

	void Start () {
		init_size = transform.localScale;
	}

	void OnTouchDown () {
		transform.localScale = init_size * 0.95f;
	}

	void OnTouchUp () {
		Up ();
	}

	public void Up () {
		transform.localScale = init_size;
	}
}
