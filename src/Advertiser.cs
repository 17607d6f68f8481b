/*
 * Receives ad results from AdsCreator by message, granting 2 ip and counting the ad on a finished
 * view. On every physics step it maps the GlobalAction ad flags to a state from 1 to 5 and updates
 * the button text only when that state changes.
 */
using UnityEngine;

public class Advertiser : MonoBehaviour {
	public GlobalButton mybutton;

	/// <summary>
	/// Both arrays need at least six entries, since state reaches index 5.
	/// </summary>
	public string[] texts_fr;
	public string[] texts_en;	
	public int state = 0;
	private int previous_state = 0;

		
	void ShowReward(){
		Ordi.carac.ip+=2;
		Ads_counter.new_ad();
	}

	void ShowError(){
		Debug.Log("ERROR");
	}

	void FixedUpdate(){
		// GlobalAction.ready takes priority over the connection flags.
		if (GlobalAction.ready) {
			state = 1;
		} else if (GlobalAction.internet) {
			if (GlobalAction.init) {
				state = 2;
			} else {
				if (GlobalAction.hasinitialised) {
					state = 3;
				} else {
					state = 4;
				}
			}
		} else {
			state = 5;
		}
		if (previous_state != state) {
			previous_state = state;
			SetText(state);
		}
	}

	public void SetText(int state){
		if (GlobalAction.lang == "francais") {
			mybutton.mytext.Set (texts_fr[state]);
		}
		else {
			mybutton.mytext.Set (texts_en[state]);
		}
		mybutton.Up ();
	}
}
