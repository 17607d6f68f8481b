using UnityEngine;

/// <summary>
/// A tile's display: its label, and child 0 shown while the tile is active.
/// </summary>
public class Component : MonoBehaviour {
	public GlobalText mytext;

	/// <summary>
	/// Side 0 writes the unit first ("Ips: 4"), side 1 the value first ("2 b/s").
	/// </summary>
	public void affiche (double value, string unit, int side) {
		string val = Display.Pars (value, Display.main_size, 2);
		if (side == 0) {
			mytext.Set (unit + val);
		} else {
			mytext.Set (val + unit);
		}
	}

	void Activate () {
		transform.GetChild (0).gameObject.SetActive (true);
	}

	void Desactivate () {
		transform.GetChild (0).gameObject.SetActive (false);
	}
}
