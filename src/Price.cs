using UnityEngine;

public class Price : MonoBehaviour {

	/// <summary>
	/// Type 4 is the wifi upgrade: 100 times the current speed.
	/// </summary>
	public static double Get (int type) {
		if (type == 4) {
			return 100 * Ordi.carac.wifi_puissance;
		}
		return 0;
	}
}
