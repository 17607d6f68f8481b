/*
 * Runs a paid timed boost that sets the shared static multiplier Overclock.multi to 10 while its
 * timer counts down, and lets Overclock1's x100 boost take priority. A tap with at least 10 ip and
 * an idle timer opens a confirmation through Certif_sec. valid_0 charges 10 ip, fills the timer
 * and restarts the coroutine. Start_boost adds time to the timer instead.
 */
using UnityEngine;
using System.Collections;

public class Overclock : MonoBehaviour {

	public static float timer;
	public float maxtime = 300;
	public static bool boosting;
	public GlobalText text;

	public void Started() {
		// A timer of exactly 0 also passes this check, so the coroutine skips its loop and only
		// resets multi and the idle text.
		if (timer >= 0) {
			StopCoroutine("boost");
			StartCoroutine("boost");
		}
	}
	
	public static double multi = 1;
	
	void OnTouchDown() {
		if(Ordi.carac.ip >= 10 && timer == 0) {
			Certif_sec.Create_certif(0, gameObject, Lang_text.over_quest_text());
		}
	}
	
	void valid_0() {
		if(Ordi.carac.ip >= 10) {
			Ordi.carac.ip -= 10;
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
		// The check leaves a running x100 boost from Overclock1 in place.
		if (!Overclock1.boosting) {
			multi = 10;
		}
		text.Set (timer.ToString("0.0") + "/" + (int)maxtime);
		while(timer > 0) {
			// While Overclock1 is boosting, this timer is frozen, so any time left resumes after
			// the x100 boost ends.
			if(!Overclock1.boosting) {
				if(!GlobalAction.paused){
				text.Set (timer.ToString("0.0") + "/" + (int)maxtime);
				timer -= 0.1f;
				}
			}
			
			yield return new WaitForSeconds(0.1f);
		}
		// Repeated 0.1f subtraction can end slightly below zero, and OnTouchDown only offers a new
		// purchase when timer is exactly 0.
		timer = 0;
		if (!Overclock1.boosting) {
			multi = 1;
		}
		boosting = false;
		text.Set ("2 Mins\nx10 Boost\n10 IPs");
	}
}
