using UnityEngine;

public class GlobalState : MonoBehaviour {

	/// <summary>
	/// True once a profile is loaded.
	/// </summary>
	public static bool Is_in_game () {
		return Save_master.loaded;
	}

	void OnApplicationQuit () {
		Save_master.Save (GlobalAction.slot);
	}
}
