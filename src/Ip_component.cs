/*
 * Displays Ordi.carac.ip through compo, labelled "Ips: ", whenever Ordi_update runs.
 */
using UnityEngine;

public class Ip_component : MonoBehaviour {
	public Component compo;

	public void Ordi_update () {
		Ordi_text_update ();
	}
	public void Ordi_text_update () {
		compo.affiche (Ordi.carac.ip, "Ips: ",0);
	}
}
