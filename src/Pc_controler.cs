/*
 * A spawned PC grows from zero scale and lives a random 1 to 4 s of unpaused time. At a random
 * point in that span it sends one virus toward target if wifi is active. It then refuses further
 * Virus and File calls, shrinks and destroys itself. Virus and File create their object at the
 * PC's position and assign target before calling appear, because appear starts the coroutines that
 * read it.
 */
using UnityEngine;
using System.Collections;

public class Pc_controler : MonoBehaviour {
	public Vector3 target;
	public GameObject virus;
	public GameObject file;
	private Vector3 init_size;
	private float appear_speed = 7.0f;

	private bool activated = true;
	public void Start() {
		init_size = transform.localScale;
		StopCoroutine ("size");
		StartCoroutine ("size");
		StopCoroutine ("life");
		StartCoroutine ("life");
	}
	public void Virus() {
		if (!activated) {
			return;
		}
		// Only Virus depends on wifi being active, while File spawns regardless.
		if (!Ordi.carac.wifi_actif) {
			return;
		}

		GameObject v = Instantiate (virus, transform.position, Quaternion.identity) as GameObject;
		v.GetComponent<Virus_attack> ().target = target;
		v.GetComponent<Virus_attack> ().appear ();
	}
	public void File() {
		if (!activated) {
			return;
		}

		GameObject v = Instantiate (file, transform.position, Quaternion.identity) as GameObject;
		v.GetComponent<File_manager> ().target = target;
		v.GetComponent<File_manager> ().appear ();
	}

	IEnumerator life (){
		// For example, life 3.0 with virus_spawn 1.2 sends the virus once 1.8 s of unpaused time
		// has passed.
		float life = Random.Range (1.0f, 4.0f);
		float virus_spawn = Random.Range (0f, life);
		bool spawned = false;
		while (life >= 0f) {
			if (!GlobalAction.paused){
				life -= Time.deltaTime;
				if (life <= virus_spawn && !spawned){
					spawned = true;
					Virus ();
				}
			}
			yield return new WaitForEndOfFrame ();
		}
		// Cleared before shrinking, so a Virus or File call on a vanishing PC does nothing.
		activated = false;
		StopCoroutine ("disap");
		StartCoroutine ("disap");
	}

	IEnumerator size (){
		transform.localScale = Vector3.zero;			
		while (Vector3.Distance(transform.localScale, init_size) > 0.01f) {			
			transform.localScale = Vector3.Lerp(transform.localScale, init_size, Time.deltaTime*appear_speed);
			yield return new WaitForEndOfFrame();
		}		
	}

	IEnumerator disap (){
		// The loop ends at distance 0.5, because Lerp only approaches zero, and for a uniform
		// scale that leaves about 0.29 per axis before Destroy.
		while (Vector3.Distance(transform.localScale, Vector3.zero) > 0.5f) {						
			transform.localScale = Vector3.Lerp(transform.localScale, Vector3.zero, Time.deltaTime*appear_speed);
			yield return new WaitForEndOfFrame();
		}		
		Destroy (gameObject);
	}
}
