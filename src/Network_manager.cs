/*
 * Stores a selected network index, and get_sprite returns its sprite from network_list, or null
 * while system is negative, as with the default -1.
 */
using UnityEngine;

public class Network_manager : MonoBehaviour {
	public Sprite[] network_list;
	public int system = -1;

	public void set_system (int number){
		system = number;
	}

	public Sprite get_sprite (){
		if (system >= 0) {
			return network_list [system];
		} else {
			return null;
		}
	}
}
