/*
 * A virus grows from zero scale and eases toward target while the game is unpaused. Getting within
 * 2.3 times its x scale calls Virus_protection.carac.Attack. A touch stops the movement, calls
 * Defend, sets clicked and destroys the virus instead.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class Virus_attack : MonoBehaviour {
	public Vector3 target;
	private Vector3 init_size;
	public float speed = 1.0f;
	public float appear_speed = 7.0f;
	
	public void appear(){
		init_size = transform.localScale;
		StopCoroutine ("size");
		StartCoroutine ("size");
		StopCoroutine ("move");
		StartCoroutine ("move");
	}

	void OnTouchStay () {
		// move is stopped first so a defended virus cannot still arrive and call Attack.
		StopCoroutine ("move");
		Deblock ();
		Destroy (gameObject);
	}
	
	void OnTouchDown () {
		StopCoroutine ("move");
		Deblock ();
		Destroy (gameObject);
	}

	public void Deblock() {
		Virus_protection.carac.Defend ();
		Virus_protection.carac.clicked = true;
	}

	
	IEnumerator move (){
		// The arrival radius follows the scale, so at scale 0.5 the virus stops 1.15 units away,
		// and the radius stays small while size() is still growing it.
		while (Vector3.Distance(transform.position,target) >= 2.3f * transform.localScale.x) {
			if (!GlobalAction.paused){
				transform.position = Vector3.Lerp(transform.position, target, Time.deltaTime*speed);
			}
			yield return new WaitForEndOfFrame();
		}
		// A virus that arrives while the game is paused vanishes without attacking.
		if (!GlobalAction.paused){
			Virus_protection.carac.Attack ();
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
