using UnityEngine;

/// <summary>
/// The palette (tag "color_list"); entry 0 is the windows' colour, GlobalAction.affichage_color.
/// </summary>
public class Color_list : MonoBehaviour {
	public Color[] color_set;

	void Awake () {
		GlobalAction.affichage_color = color_set [0];
	}

	/// <summary>
	/// Takes back the validated hues; -1 is none.
	/// </summary>
	void Started () {
		for (int i = 0; i < color_set.Length; i++) {
			float hue = Save_master.Get_def_color (i, GlobalAction.slot);
			if (hue != -1) {
				Set_color (i, hue);
			}
		}
	}

	public void Set_color (int num, float hue) {
		color_set [num] = Color.HSVToRGB (hue, 1, 1);
		if (num == 0) {
			GlobalAction.affichage_color = color_set [0];
		}
	}
}
