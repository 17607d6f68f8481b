using UnityEngine;

/// <summary>
/// The computer: its values, its tiles (children told Ordi_update each frame) and its seven skin
/// parts, children 0 to 6.
/// </summary>
public class Ordi : MonoBehaviour {
	public static Ordi carac;

	public double money;
	public int ip;
	public double cpu_frequence;
	public double cpu_frequence_max;
	public double disk;
	public double disk_max;
	public double ram;
	public double ram_max;
	public double wifi_puissance;
	public double max_ventil;
	public double ventilassion;
	public float temperature;
	public bool wifi_actif;
	public bool shop_mode;

	void Awake () {
		carac = this;
	}

	void Update () {
		foreach (Transform child in transform) {
			child.SendMessage ("Ordi_update", SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Puts the sprite on part type (0..6).
	/// </summary>
	public void Replace_skin (Sprite sprite, int type) {
		transform.GetChild (type).GetComponent<SpriteRenderer> ().sprite = sprite;
	}
}
