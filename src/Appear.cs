using UnityEngine;
using System.Collections;

/// <summary>
/// Grows its object from zero to its size; ready once it is there.
/// </summary>
public class Appear : MonoBehaviour {
	public bool ready = false;
	public float speed = 10f;

	void Start () {
		StartCoroutine ("grow");
	}

	IEnumerator grow () {
		Vector3 init_size = transform.localScale;
		transform.localScale = Vector3.zero;
		while (Vector3.Distance (transform.localScale, init_size) > 0.01f) {
			transform.localScale = Vector3.Lerp (transform.localScale, init_size, Time.deltaTime * speed);
			yield return new WaitForEndOfFrame ();
		}
		transform.localScale = init_size;
		ready = true;
	}
}
