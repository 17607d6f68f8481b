/*
 * Pauses the game on start, and a touch unpauses it and destroys the deleter object.
 */
using UnityEngine;

public class QuitAndPause : MonoBehaviour {
	public GameObject deleter;
	void Start () {
		GlobalAction.paused = true;
	}
	void OnTouchDowned() {		
		Quit ();
	}
	void Quit(){		
		GlobalAction.paused = false;
		foreach ( Transform myChild in gameObject.transform.parent.GetComponentInChildren<Transform>() )
		{					
		}
		Destroy (deleter);	
	}
}
