/*
 * Runs the stronger boost, which costs 100 ip, sets Overclock.multi to 100 and freezes Overclock's
 * own countdown while it runs. The purchase path and the coroutine follow the same pattern as
 * Overclock: tap, confirm through Certif_sec, then valid_0. When the timer ends, multi falls back
 * to 10 if the smaller boost is still active, or to 1 otherwise.
 */
using UnityEngine;
using System.Collections;

public class Overclock1 : MonoBehaviour {
	
	public static float timer = 0;
	public float maxtime = 300;
	public static bool boosting;
	public GlobalText text;

	public void Started() {
		if (timer >= 0) {
			StopCoroutine("boost");
			StartCoroutine("boost");
		}
	}
	
	void OnTouchDown() {
		if(Ordi.carac.ip >= 100 && timer == 0) {
			Certif_sec.Create_certif(0, gameObject, Lang_text.over_quest_text());
		}
	}
	
	void valid_0() {
		if(Ordi.carac.ip >= 100) {
			Ordi.carac.ip -= 100;
			timer = maxtime;
			StopCoroutine("boost");
			StartCoroutine("boost");
		}
	}
	
	public void Start_boost(float init_val) {
		timer += init_val;
		StopCoroutine("boost");
		StartCoroutine("boost");
	}
	
	IEnumerator boost() {
		boosting = true;
		// This is set without a check, so it overrides a running x10 boost.
		Overclock.multi = 100;
		text.Set (string.Empty);
		while(timer > 0) {
			if(!GlobalAction.paused){
			text.Set (timer.ToString("0.0") + "/" + (int)maxtime);
			timer -= 0.1f;
			}
			yield return new WaitForSeconds(0.1f);
		}
		timer = 0;
		// Overclock's timer was paused during this boost, so its remaining x10 time takes effect
		// again here.
		if (Overclock.boosting) {
			Overclock.multi = 10;
		}else{
			Overclock.multi = 1;
		}
		text.Set ("5 Mins\nx100 Boost\n100 IPs");
		boosting = false;
	}
}
