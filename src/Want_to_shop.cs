using UnityEngine;

/// <summary>
/// An offer of the Ip shop.
/// </summary>
public class Want_to_shop : MonoBehaviour {
	public static float timer;
	public bool is_buying;
}
