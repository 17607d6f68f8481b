/*
 * On start, pauses the game through GlobalAction.paused and activates the object's first child.
 */
using UnityEngine;


public class Main_tutorial : MonoBehaviour {
	public GameObject tutorial_demand;
	
	void Start () {
		Demande_tuto ();
	}
	
	void Demande_tuto (){
		GlobalAction.paused = true;
		transform.GetChild (0).gameObject.SetActive (true);
	}
}
