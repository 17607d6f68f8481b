/*
 * Checks profile creation, saving and loading through Save_master under a five-letter slot name. A
 * name typed on the on-screen keyboard becomes GlobalAction.slot. Save writes the profile under
 * that name and Import reads it back. set_to_default or Restart clear the live state in between,
 * so the asserts can tell loaded values from leftovers. Colour values are stored by index and
 * prefix, with -1 meaning unset.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play
{
	[Fact]
	public void Save_then_import_restores_the_profile()
	{
		Start();
		Ordi.carac.money = 1234.5;
		Ordi.carac.ip = 42;
		Ordi.carac.wifi_puissance = 8;
		Overclock.timer = 12f;
		Day_manager.counter = 3;
		Skin_manager.add_skin(9);
		Virus_protection.carac.Set(40f);
		Save_master.Save("ABCDE");
		// Resetting between Save and Import makes each assert below prove that its value came from
		// the saved profile.
		Save_master.set_to_default();
		Save_master.Import("ABCDE");
		Assert.Equal(1234.5, Ordi.carac.money);
		Assert.Equal(42, Ordi.carac.ip);
		Assert.Equal(8, Ordi.carac.wifi_puissance);
		Assert.Equal(12f, Overclock.timer);
		Assert.Equal(3, Day_manager.counter);
		Assert.Equal("0|1|2|3|4|5|6|9", Skin_manager.to_string());
		Assert.Equal(40f, Virus_protection.carac.get());
	}

	[Fact]
	public void A_new_name_starts_a_game_that_quit_saves_and_the_same_name_loads()
	{
		Assert.False(GlobalState.Is_in_game());
		Start();
		Assert.Equal("ABCDE", GlobalAction.slot);
		Assert.True(GlobalState.Is_in_game());
		Assert.Null(GameObject.Find("keyboard"));
		Assert.Equal(4, Ordi.carac.ip);
		Assert.Equal("Thanks for your purchase", Text("thanks_text"));
		Ordi.carac.money = 777;
		Ads_counter.new_ad();
		Ads_counter.new_ip();
		Ads_counter.new_ip();
		// Restart leaves no slot and zero money. The second Start, using the same name, must load
		// the 777 money and both ad counters.
		Restart();
		Assert.Equal(string.Empty, GlobalAction.slot);
		Assert.Equal(0, Ordi.carac.money);
		Start();
		Assert.Equal(777, Ordi.carac.money);
		Assert.Equal(1, Ads_counter.ads_counter);
		Assert.Equal(2, Ads_counter.ip_counter);
	}

	[Fact]
	public void Keyboard_deletes_takes_five_letters_and_refuses_OK_before()
	{
		foreach (string key in new[] { "A", "B", "OK" })
			Host.Touch(key);
		// OK is refused with only two letters, so the slot stays empty; places without a letter
		// show as dashes.
		Assert.Equal("A B - - -", Text("keyboard_code"));
		Assert.Equal(string.Empty, GlobalAction.slot);
		// Three deletes on two letters must leave all five places empty, with the extra delete
		// doing nothing.
		Host.Touch("<<");
		Host.Touch("<<");
		Host.Touch("<<");
		Assert.Equal("- - - - -", Text("keyboard_code"));
		foreach (string key in new[] { "V", "W", "X", "Y", "Z", "Q" })
			Host.Touch(key);
		// The sixth letter, Q, is ignored once five letters are in.
		Assert.Equal("V W X Y Z", Text("keyboard_code"));
		Host.Touch("OK");
		Assert.Equal("VWXYZ", GlobalAction.slot);
	}

	[Fact]
	public void Save_without_last_time_keeps_hardware_and_resets_gifts_and_skins()
	{
		Start();
		Ordi.carac.wifi_puissance = 4;
		Day_manager.counter = 2;
		Score_manager.rewards[1] = 3;
		Skin_manager.add_skin(8);
		Save_master.Save("ABCDE");
		// Keys are the slot name followed by a field name. Without ABCDElast_time, Import keeps
		// hardware such as wifi_puissance but resets the day counter, gift rewards and skins to
		// their defaults.
		PlayerPrefs.DeleteKey("ABCDElast_time");
		Save_master.Import("ABCDE");
		Assert.Equal(4, Ordi.carac.wifi_puissance);
		Assert.Equal(0, Day_manager.counter);
		Assert.Equal(0, Score_manager.rewards[1]);
		Assert.Equal("0|1|2|3|4|5|6", Skin_manager.to_string());

		// After Clear, Import finds nothing saved, and wifi_puissance falls back to 1 instead of
		// keeping the 4 set just before.
		Save_master.Clear("ABCDE");
		Ordi.carac.wifi_puissance = 4;
		Save_master.Import("ABCDE");
		Assert.Equal(1, Ordi.carac.wifi_puissance);
	}

	[Fact]
	public void Colour_slots_read_minus_one_when_unset_and_defaults_copy_them()
	{
		Assert.Equal(-1, Save_master.Get_color(2, "P"));
		Save_master.Save_color(2, "P", 0.4f);
		// Copies the current colours under prefix P into the default slots. Index 3 was never set,
		// so its default reads -1. Del_colors removes both kinds.
		Save_master.Save_def_colors("P");
		Assert.Equal(0.4f, Save_master.Get_def_color(2, "P"));
		Assert.Equal(-1, Save_master.Get_def_color(3, "P"));
		Save_master.Del_colors("P");
		Assert.Equal(-1, Save_master.Get_color(2, "P"));
		Assert.Equal(-1, Save_master.Get_def_color(2, "P"));
	}
}
