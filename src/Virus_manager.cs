/*
 * Once Started is called, it spawns a PC every 2 s of unpaused time under recip, at a random
 * offset from this object. The PC gets the selected network sprite and targets this object's
 * position. Nothing spawns while no network is selected. get_random_pos picks left or right and
 * above or below, scaled by GlobalScreen.dim.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Virus_manager : MonoBehaviour {
	public GameObject obj;
	public GameObject virus;
	public GameObject pc;
	public GameObject recip;
	public Network_manager net_manager;
	public Virus_protection protection;

	public void Started () {
		StopCoroutine ("create");
		StartCoroutine ("create");
	}

	IEnumerator create (){		
		float timer = 2f;
		// The timer is only reset to 2 when it runs out, so pausing freezes the countdown rather
		// than restarting it.
		while (true) {	
			if (!GlobalAction.paused){
				timer -= Time.deltaTime;
				if (timer <= 0f) {
					timer = 2f;
					Sprite display_sprite = net_manager.get_sprite();
					if (display_sprite != null) {
						GameObject newpc = Instantiate (pc, transform.position + get_random_pos(), Quaternion.identity) as GameObject;
						newpc.transform.parent = recip.transform;
						newpc.GetComponent<SpriteRenderer> ().sprite = display_sprite;
						newpc.GetComponent<Pc_controler> ().target = transform.position;
					}
				}
			}
			yield return new WaitForEndOfFrame();
		}
	}

	private Vector3 get_random_pos (){
		float bx = 0;
		float by = 0;
		int i = UnityEngine.Random.Range (0, 2);
		switch (i) {
		case 0:
			// bx falls within 0.5 to 0.9 of the screen width on either side, keeping a central
			// band clear, so 0.7 on a width of 10 gives an x offset of 7.
			bx = UnityEngine.Random.Range (-0.9f, -0.5f);
			break;
		case 1:
			bx = UnityEngine.Random.Range (0.5f, 0.9f);
			break;
		}

		i = UnityEngine.Random.Range (0, 2);
		switch (i) {
		case 0:
			by = UnityEngine.Random.Range (-0.11f, -0.7f);
			break;
		case 1:
			by = UnityEngine.Random.Range (0.3f, 0.7f);
			break;
		}
		// In the tutorial, y is always taken from the upper band.
		if (GlobalAction.is_tuto) {
			by = UnityEngine.Random.Range (0.3f, 0.7f);
		}

		return new Vector3 (bx * GlobalScreen.dim.x, by*GlobalScreen.dim.y, 0f);
	}
}
