/*
 * Drives one hue slider for the color at index offset_color. On start it reads the saved hue for
 * the current slot, or derives one from the default color in Color_list. Each change tints render
 * with a fully saturated color and saves the hue right away.
 */
using UnityEngine;

public class Slide_color_manager : MonoBehaviour {
	
	public int offset_color;
	public float value;
	public SpriteRenderer render;
	public SpriteRenderer basic_render;
	public Color_list list;

	public ButtonSlider slider;
	
	void Start () {
		float saved_color = Save_master.Get_color (offset_color,GlobalAction.slot);
		list = GameObject.FindGameObjectWithTag("color_list").GetComponent<Color_list>();
		
		// -1 marks a slot with no stored hue, so the default color's hue is used.
		if (saved_color == -1) {
			float h = 0;
			float s;
			float v;
			Color.RGBToHSV (list.color_set [offset_color], out h, out s, out v);
			
			change_color_and_set (h);
		} else {
			change_color_and_set (saved_color);
		}
		basic_render.color = list.color_set [offset_color];
	}
	
	public void Slide_action(float val) {
		change_color (val);
	}
	
	public void change_color_and_set(float val) {
		change_color (val);
		slider.set_pos (val);
	}
	
	public void change_color(float val) {
		value = val;
		// Saturation and value are fixed at 1. For example, a gray default gives hue 0 and shows
		// as pure red.
		render.color = Color.HSVToRGB(val,1,1);
		// The save also runs from Start, so opening the screen writes the current hue at once.
		Save_master.Save_color(offset_color,GlobalAction.slot,val);
	}
}
