/*
 * Saves, loads and deletes game state in PlayerPrefs, with every key prefixed by a save name.
 * Import copies the stored values into the static fields of other classes, and falls back to
 * set_to_default when no save exists under that name. Save writes those fields back only after the
 * static loaded flag has been set, so it cannot overwrite a save before one has been imported or
 * defaulted. Clear deletes the keys so that the next Import starts from defaults. The color
 * helpers keep five float slots per name, each with a stored default copy, and use -1 to mean "not
 * set".
 */
using UnityEngine;
using UnityEngine.UI;

public class Save_master : MonoBehaviour {

	/// <summary>
	/// Must be set to true by other code before Save writes anything.
	/// </summary>
	public static bool loaded = false;

	/// <summary>
	/// Save writes the name+"loaded" marker, so only a name saved before is read here. Doubles are
	/// stored as strings, and double.Parse throws on the empty string GetString returns for a
	/// missing key.
	/// </summary>
	public static void Import(string name)
	{
		if (PlayerPrefs.HasKey (name + "loaded")) 
		{
			Ordi.carac.money = double.Parse (PlayerPrefs.GetString (name + "bank"));
			Ordi.carac.ip = PlayerPrefs.GetInt (name + "oc");
			Ordi.carac.cpu_frequence = double.Parse (PlayerPrefs.GetString (name + "cpufrec"));
			Ordi.carac.cpu_frequence_max = double.Parse (PlayerPrefs.GetString (name + "cpufrecmax"));
			Ordi.carac.disk = double.Parse (PlayerPrefs.GetString (name + "disk"));
			Ordi.carac.disk_max = double.Parse (PlayerPrefs.GetString (name + "disk_max"));
			// RAM usage is not stored and always starts at 0 after a load.
			Ordi.carac.ram = 0;
			Ordi.carac.ram_max = double.Parse (PlayerPrefs.GetString (name + "ram_max"));
			Ordi.carac.wifi_puissance = double.Parse (PlayerPrefs.GetString (name + "wifi"));
			Ordi.carac.max_ventil = double.Parse (PlayerPrefs.GetString (name + "maxvent"));
			Ordi.carac.ventilassion = double.Parse (PlayerPrefs.GetString (name + "vent"));
			Ordi.carac.temperature = PlayerPrefs.GetFloat (name + "temp");
			Want_to_shop.timer = PlayerPrefs.GetFloat (name + "shop_chrono");

			Overclock.timer = PlayerPrefs.GetFloat (name + "overclock_time");
			Overclock1.timer = PlayerPrefs.GetFloat (name + "overclock_time_1");


			// Saves without "last_time" get the same daily, reward and skin defaults that
			// set_to_default uses.
			if (PlayerPrefs.HasKey (name + "last_time")) 
			{
				Day_manager.saved_time = System.DateTime.Parse( PlayerPrefs.GetString (name + "last_time"));
				Day_manager.counter = PlayerPrefs.GetInt (name + "gift_counter");
				Reward_conditions.ip_acquered = PlayerPrefs.GetInt (name + "ip_acquered");
				// Slot i is stored under reward(i+1), so keys run from reward1 to reward5.
				for (int i = 0; i < 5; i++) 
				{
					Score_manager.rewards [i] = PlayerPrefs.GetInt (name + "reward" + (i + 1));
				}

				Skin_manager.string_to_int (PlayerPrefs.GetString (name + "skin_list"));
				Skin_manager.chosen_string_to_int (PlayerPrefs.GetString (name + "chosen_skin_list"));
			}
			else 
			{
				Day_manager.saved_time = System.DateTime.MinValue;
				Day_manager.counter = 0;
				Reward_conditions.ip_acquered = 0;
				for (int i = 0; i < 5; i++) {
					Score_manager.rewards [i] = 0;
				}
				Skin_manager.set_default ();
				Skin_manager.chosen_set_default ();
			}

			// The protection value has its own marker check, so a save can contain the rest of the
			// data without it.
			if (PlayerPrefs.HasKey (name + "protect")) {
				Virus_protection.carac.Set (PlayerPrefs.GetFloat (name + "protect"));
			} else {
				Virus_protection.carac.Set_default ();
			}
		}
		else
			set_to_default ();
	}

	/// <summary>
	/// Sets fresh-game values in memory only. Nothing is written to PlayerPrefs, and loaded is not
	/// changed.
	/// </summary>
	public static void set_to_default()
	{
		Ordi.carac.money = 0;
		Ordi.carac.ip = 4;
		Ordi.carac.cpu_frequence = 0;
		Ordi.carac.cpu_frequence_max = 10;
		Ordi.carac.disk = 0;
		Ordi.carac.disk_max = 100;
		Ordi.carac.ram = 0;
		Ordi.carac.ram_max = 10;
		Ordi.carac.wifi_puissance = 1;
		Ordi.carac.max_ventil = 1;
		Ordi.carac.ventilassion = 1;
		Ordi.carac.temperature = 35f;
		Want_to_shop.timer = 0;
		Overclock.timer = 0;
		Overclock1.timer = 0;
		Day_manager.saved_time =  System.DateTime.MinValue;
		Day_manager.counter = 0;
		Reward_conditions.ip_acquered = 0;

		for (int j = 0; j < 5; j++) {
			Score_manager.rewards [j] = 0;
		}

		Skin_manager.set_default ();
		Skin_manager.chosen_set_default ();
		Virus_protection.carac.Set_default ();
	}

	public static void Save(string name)
	{
		// An empty name is skipped, so no keys are written without a prefix.
		if(loaded && name != string.Empty)
		{
			PlayerPrefs.SetString (name + "loaded", "ok");
			PlayerPrefs.SetString (name + "bank", Ordi.carac.money.ToString ());
			PlayerPrefs.SetInt (name + "oc", Ordi.carac.ip);
			PlayerPrefs.SetString (name + "cpufrec", Ordi.carac.cpu_frequence.ToString ());
			PlayerPrefs.SetString (name + "cpufrecmax", Ordi.carac.cpu_frequence_max.ToString ());
			PlayerPrefs.SetString (name + "ram_max", Ordi.carac.ram_max.ToString ());
			PlayerPrefs.SetString (name + "disk", Ordi.carac.disk.ToString ());
			PlayerPrefs.SetString (name + "disk_max", Ordi.carac.disk_max.ToString ());
			PlayerPrefs.SetString (name + "wifi", Ordi.carac.wifi_puissance.ToString ());
			PlayerPrefs.SetString (name + "maxvent", Ordi.carac.max_ventil.ToString ());
			PlayerPrefs.SetString (name + "vent", Ordi.carac.ventilassion.ToString ());
			PlayerPrefs.SetFloat (name + "temp", Ordi.carac.temperature);

			PlayerPrefs.SetFloat (name + "shop_chrono", Want_to_shop.timer);

			PlayerPrefs.SetFloat (name + "overclock_time", Overclock.timer);
			PlayerPrefs.SetFloat (name + "overclock_time_1", Overclock1.timer);


			// Written with DateTime.ToString and read back in Import with DateTime.Parse.
			PlayerPrefs.SetString (name + "last_time", Day_manager.saved_time.ToString ());
			PlayerPrefs.SetInt (name + "gift_counter", Day_manager.counter);
			PlayerPrefs.SetInt (name + "ip_acquered", Reward_conditions.ip_acquered);

			for (int i = 0; i < 5; i++) {
				PlayerPrefs.SetInt (name + "reward" + (i + 1), Score_manager.rewards [i]);
			}

			PlayerPrefs.SetString (name + "skin_list", Skin_manager.to_string ());
			PlayerPrefs.SetString (name + "chosen_skin_list", Skin_manager.chosen_to_string ());

			// These two keys have no name prefix, so every save name shares them and Clear leaves
			// them in place.
			PlayerPrefs.SetInt ("ads_counter", Ads_counter.ads_counter);
			PlayerPrefs.SetInt ("ip_counter", Ads_counter.ip_counter);

			PlayerPrefs.SetFloat (name + "protect", Virus_protection.carac.get());

			// Flushes all the pending PlayerPrefs writes to storage at once.
			PlayerPrefs.Save ();

		}
		
	}

	/// <summary>
	/// Removing the "loaded" marker is enough to make the next Import use defaults. The other
	/// deletions clear the remaining keys for this name.
	/// </summary>
	public static void Clear(string name)
	{
		PlayerPrefs.DeleteKey (name + "loaded");
		PlayerPrefs.DeleteKey (name + "bank");
		PlayerPrefs.DeleteKey (name + "oc");
		PlayerPrefs.DeleteKey (name + "cpufrec");
		PlayerPrefs.DeleteKey (name + "cpufrecmax");
		PlayerPrefs.DeleteKey (name + "disk");
		PlayerPrefs.DeleteKey (name + "disk_max");
		PlayerPrefs.DeleteKey (name + "ram_max");
		PlayerPrefs.DeleteKey (name + "wifi");
		PlayerPrefs.DeleteKey (name + "maxvent");
		PlayerPrefs.DeleteKey (name + "vent");
		PlayerPrefs.DeleteKey (name + "temp");
		PlayerPrefs.DeleteKey (name + "overclock_time");
		PlayerPrefs.DeleteKey (name + "last_time");
		PlayerPrefs.DeleteKey (name + "gift_counter");
		PlayerPrefs.DeleteKey (name + "shop_chrono");
		PlayerPrefs.DeleteKey (name + "ip_acquered");
		PlayerPrefs.DeleteKey (name + "protect");

		for (int i = 0; i < 5; i++) 
		{
			PlayerPrefs.DeleteKey (name + "reward" + (i + 1));
		}
				
		PlayerPrefs.DeleteKey (name + "skin_list");
		PlayerPrefs.DeleteKey (name + "chosen_skin_list");

		Del_colors (name);
	}

	public static void Save_color(int num, string name, float value)
	{
		// The key is the name followed by "color_" and the slot number; for example, name "A" and
		// slot 2 give "Acolor_2".
		PlayerPrefs.SetFloat (name + "color_" + num, value);
	}

	/// <summary>
	/// Returns -1 when the slot was never saved, so callers can tell an unset slot from a stored
	/// value.
	/// </summary>
	public static float Get_color(int num, string name)
	{
		string n = name + "color_" + num;
		if (PlayerPrefs.HasKey (n)) {
			return PlayerPrefs.GetFloat (n);
		} else
			return -1;
	}

	public static void Del_colors(string name)
	{
		// Clears slots 0 to 4, both the current and the default key for each slot.
		for (int i = 0; i < 5; i++) 
		{
			PlayerPrefs.DeleteKey (name + "color_def_" + i);
			PlayerPrefs.DeleteKey (name + "color_" + i);
		}
	}

	/// <summary>
	/// Copies the current colors into the default slots. An unset slot is copied as -1, so
	/// Get_def_color returns -1 for it as well.
	/// </summary>
	public static void Save_def_colors(string name)
	{
		for (int i = 0; i < 5; i++) 
		{
			float val = Get_color (i, name);
			PlayerPrefs.SetFloat (name + "color_def_" + i, val);
		}
	}

	/// <summary>
	/// Returns -1 if Save_def_colors has not run for this name.
	/// </summary>
	public static float Get_def_color(int num, string name)
	{
		string n = name + "color_def_" + num;
		if (PlayerPrefs.HasKey (n)) {
			return PlayerPrefs.GetFloat (n);
		} else
			return -1;
	}
}
