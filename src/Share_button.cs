/*
 * Touching it calls Fbshare.FacebookShare, which opens a fixed web page.
 */
using UnityEngine;


public class Share_button : MonoBehaviour {
	
	void OnTouchDowned() {
		Run ();
	}

	public void Run() {
		Fbshare.FacebookShare ();
	}
}
