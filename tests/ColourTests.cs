/*
 * Checks the colour window. Dragging a slider knob picks a hue, and that hue is saved at once.
 * Validating costs 50 Ip, closes the window, unpauses the game and repaints a border; the hue is
 * loaded again after a restart. Under 50 Ip, validation is refused and the window stays open.
 */
using UnityEngine;
using Xunit;

public class ColourTests : Play
{
	/// <summary>
	/// Gives the colour at full saturation and value, which is how the tests expect a hue to be
	/// painted.
	/// </summary>
	static Color Hue(float hue)
	{
		return Color.HSVToRGB(hue, 1f, 1f);
	}

	[Fact]
	public void A_dragged_hue_validated_for_50_Ip_repaints_the_window_and_comes_back_after_a_restart()
	{
		Start();
		Ordi.carac.ip = 60;
		Assert.Equal(Hue(0.33f), Get<SpriteRenderer>("border_0").color);
		Host.Touch("color_button");
		// Dragging knob_0 one unit to the right moves slot 0 from its default 0.33 to about 0.58.
		Host.Drag("knob_0", 1f, 0f);
		float hue = Get<Slide_color_manager>("slider_0").value;
		Assert.InRange(hue, 0.57f, 0.59f);
		Assert.Equal(hue, Save_master.Get_color(0, "ABCDE"));
		GlobalAction.paused = true;
		Host.Touch("color_valid");
		// 60 Ip minus the 50 for validation leaves 10.
		Assert.Equal(10, Ordi.carac.ip);
		Assert.Null(GameObject.Find("color_window(Clone)"));
		Assert.False(GlobalAction.paused);
		Assert.Equal(Hue(hue), Get<SpriteRenderer>("border_3").color);

		Restart();
		Start();
		Assert.Equal(Hue(hue), Get<SpriteRenderer>("border_0").color);
	}

	[Fact]
	public void Validation_is_refused_under_50_Ip_and_an_unset_slot_takes_the_palette_hue()
	{
		Start();
		Save_master.Save_color(1, "ABCDE", 0.9f);
		Ordi.carac.ip = 49;
		Host.Touch("color_button");
		Assert.Equal(0.9f, Get<Slide_color_manager>("slider_1").value);
		// An unset slot falls back to its palette hue: 0 for slot 2 and 0.75 for slot 4.
		Assert.InRange(Get<Slide_color_manager>("slider_2").value, -0.001f, 0.001f);
		Assert.InRange(Get<Slide_color_manager>("slider_4").value, 0.749f, 0.751f);
		Host.Touch("color_valid");
		Assert.Equal(49, Ordi.carac.ip);
		Assert.NotNull(GameObject.Find("color_window(Clone)"));
		Assert.Equal(-1, Save_master.Get_def_color(1, "ABCDE"));
	}
}
