/*
 * Animates a spawned file object: appear() grows it from zero to its current scale while easing it
 * toward target, then destroys it once it is within one unit.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class File_manager : MonoBehaviour {
	public Vector3 target;
	private Vector3 init_size;
	public float speed = 1.0f;
	public float appear_speed = 1.0f;
	
	public void appear(){
		// The scale must be read before size() sets it to zero, or the growth would aim at zero.
		init_size = transform.localScale;
		StopCoroutine ("size");
		StartCoroutine ("size");
		StopCoroutine ("move");
		StartCoroutine ("move");
	}

	IEnumerator move (){
		while (Vector3.Distance(transform.position,target) >= 1.0f) {
			// Each frame covers a deltaTime*speed fraction of the remaining gap, so motion slows
			// near target and needs the 1.0 cutoff to end.
			transform.position = Vector3.Lerp(transform.position, target, Time.deltaTime*speed);
			yield return new WaitForEndOfFrame();
		}
		Destroy (gameObject);
		yield return null;
	}

	IEnumerator size (){
		transform.localScale = Vector3.zero;			
		while (Vector3.Distance(transform.localScale, init_size) > 0.01f) {			
			transform.localScale = Vector3.Lerp(transform.localScale, init_size, Time.deltaTime*appear_speed);
			yield return new WaitForEndOfFrame();
		}		
	}
}
