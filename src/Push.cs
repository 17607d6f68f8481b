using UnityEngine;
using System.Collections;

/// <summary>
/// Press animation of a button: shrinks a little for a moment.
/// </summary>
public class Push : MonoBehaviour {
	Vector3 init_size;

	void Start () {
		init_size = transform.localScale;
	}

	public void OnTouchDown () {
		StopCoroutine ("press");
		StartCoroutine ("press");
	}

	IEnumerator press () {
		transform.localScale = init_size * 0.9f;
		yield return new WaitForSeconds (0.1f);
		transform.localScale = init_size;
	}
}
