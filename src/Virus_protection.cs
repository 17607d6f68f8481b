/*
 * Tracks a protection percentage and exposes it through the static carac reference, which is
 * assigned in Awake. A coroutine started by Started refills it every frame unless the game is
 * paused, and updates the boost label. Defend raises the value and Attack lowers it and pushes the
 * virus object. Set is the only writer that also refreshes both percentage texts.
 */
using UnityEngine;
using System.Collections;

public class Virus_protection : MonoBehaviour {
	
	public static Virus_protection carac;
	public float protection_life;
	public bool clicked;
	public GameObject virus;
	public GlobalText txt;
	public GlobalText txt_view;
	public GlobalText boost_txt;
	float reload_speed = 0.2f;
	float attack_damage = 5f;

	public void Awake() {
		carac = GetComponent<Virus_protection> ();
	}

	public void Started() {
		StopCoroutine ("reloading");
		StartCoroutine ("reloading");
	}

	IEnumerator reloading() {
		while (true) {
			if(!GlobalAction.paused){
				if(protection_life < 100){
					// Growth per frame is deltaTime * 0.2 * multi. At 60 fps with multi 10, that
					// is about 0.033 per frame, or 2% per second. One step can go slightly past
					// 100, and the next frame clamps it.
					Set(protection_life + (Time.deltaTime * reload_speed * (float) Overclock.multi));
				}else{
					Set(100);
				}
			}
			Set_boost_text();
			yield return new WaitForEndOfFrame();
		}
	}

	public void Set_boost_text() {
		boost_txt.Set ("Boost x" + get_multiplier().ToString ("0"));
	}

	public void Defend () {
		// Adds a random 5 to 10 points, capped at 100.
		Set (protection_life + Random.Range (attack_damage,2 * attack_damage));
		if (protection_life > 100) {
			Set(100);
		}
	}

	public void Attack () {
		// Removes a random 2.5 to 5 points. The value is floored at -9.9 so it cannot reach -10.
		Set (protection_life - Random.Range (attack_damage / 2, attack_damage));
		virus.GetComponent<Push> ().OnTouchDown();
		if (protection_life <= -10) {
			Set(-9.9f);
		}

	}

	public void Set_default() {
		Set (100);
	}

	public void Set (float num) {
		protection_life = num;
		txt.Set (protection_life.ToString ("0.0") + "%");
		txt_view.Set (((int)protection_life).ToString ("0") + "%");
	}

	public float get() {
		return protection_life;
	}

	public double get_multiplier() {
		// Any positive protection triples the multiplier shown on the boost label.
		if (protection_life > 0f) {
			return 3;
		}else{
		     return 1;
		}
	}
}
