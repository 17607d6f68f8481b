/*
 * Offers a one-time 5 ip reward keyed by the PlayerPrefs name in pref. The reward object is shown
 * only while that key is absent. A touch waits one second, then stores the key, adds the ip and
 * hides the object.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class Link_reward_manager : MonoBehaviour {
	public string pref;
	public GameObject obj;

	private bool checking = false;

	void Start() {		
		if (!PlayerPrefs.HasKey(pref)) {
			if (pref == "cybexp_rate"){
				obj.GetComponent<GlobalText>().Set(Lang_text.Get(30)+"\n+ 5 Ips");
			}
			else {
				obj.GetComponent<GlobalText>().Set("Like\n+ 5 Ips");
			}
			obj.SetActive(true);
		}
	}

	void OnTouchDown() {	
		// checking is never cleared, so each instance accepts only its first touch.
		if (!checking) {
			checking = true;
			StopCoroutine ("launching");
			StartCoroutine ("launching");
		}
	}

	IEnumerator launching (){
		float timer = 1.0f;
		while (timer > 0f) {
			timer -= Time.deltaTime;
			yield return null;
		}
		if (!PlayerPrefs.HasKey (pref)) {
			PlayerPrefs.SetInt (pref, 1);
			PlayerPrefs.Save ();
			Ordi.carac.ip+=5;
			obj.SetActive(false);
		}
	}

}
