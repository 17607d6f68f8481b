/*
 * Shows the wifi speed, or the item-4 price in shop mode. A touch toggles wifi on and off, and Buy
 * doubles wifi_puissance when the player can afford it.
 */
using UnityEngine;

public class Wifi : MonoBehaviour {
	private double dowload_data;
	public double data_buffer;
	public Component compo;

	void Ordi_update () {
		Ordi_text_update ();
	}

	public void Ordi_text_update () {
		if (!Ordi.carac.shop_mode) {
			if (Ordi.carac.wifi_actif) {
				compo.affiche (Ordi.carac.wifi_puissance," b/s",1);
			} else {
				compo.mytext.Set ("0 b/s");
			}
		} else {
			/*	Utilisation de Price	*/
			compo.affiche (Price.Get(4),"K ",0);
		}
	}

	private void OnTouchDown() {
		// SendMessage sends Activate or Desactivate to every component on this GameObject, and the
		// shared flag flips after.
		if (!Ordi.carac.wifi_actif) {
			transform.SendMessage ("Activate");
			Ordi.carac.wifi_actif = true;
		} else {
			transform.SendMessage ("Desactivate");
			Ordi.carac.wifi_actif = false;
		}
		Ordi_text_update ();
	}
	public void Buy() {
		// Utilisation de Price
		double price = Price.Get(4);
		if (Ordi.carac.money >= price) {
			Ordi.carac.money -= price;
			// Each purchase doubles the speed, so 100 b/s becomes 200.
			Ordi.carac.wifi_puissance *= 2;
			Ordi_text_update ();
		}
	}
}
