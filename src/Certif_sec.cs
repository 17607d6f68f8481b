using UnityEngine;

/// <summary>
/// A confirmation: the question with a "yes" and a "no" button. Yes sends valid_num to the caller;
/// both close it.
/// </summary>
public class Certif_sec : MonoBehaviour {
	public int num;
	public GameObject caller;
	public bool yes;

	public static GameObject Create_certif (int num, GameObject caller, string question) {
		GameObject box = new GameObject ("certif");
		GameObject label = new GameObject ("question");
		label.transform.parent = box.transform;
		label.AddComponent<GlobalText> ().Set (question);
		Add_button (box, "yes", num, caller, true);
		Add_button (box, "no", num, caller, false);
		return box;
	}

	static void Add_button (GameObject box, string name, int num, GameObject caller, bool yes) {
		GameObject button = new GameObject (name);
		button.transform.parent = box.transform;
		Certif_sec certif = button.AddComponent<Certif_sec> ();
		certif.num = num;
		certif.caller = caller;
		certif.yes = yes;
	}

	void OnTouchDown () {
		if (yes) {
			caller.SendMessage ("valid_" + num);
		}
		Destroy (transform.parent.gameObject);
	}
}
