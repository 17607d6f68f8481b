using UnityEngine;

/// <summary>
/// Plain state shared by the scripts.
/// </summary>
public class GlobalAction : MonoBehaviour {
	// Profile name; empty until one is chosen.
	public static string slot = string.Empty;
	public static bool paused;
	public static bool main_paused;
	public static bool is_tuto;
	public static int screen_index;
	public static int window_number;
	// Half width and half height of the camera's view, in world units.
	public static float screen_l;
	public static float screen_h;
	public static bool internet;
	public static bool ready;
	public static bool init;
	public static bool hasinitialised;
	public static bool isshowing;
	// "francais" for French, anything else for English.
	public static string lang = "english";
	public static Color affichage_color = new Color (1f, 1f, 1f);
}
