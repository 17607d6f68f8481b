/*
 * Tracks owned skins in skins_list and the equipped skin per type in chosen_skins_list, as int
 * lists saved as '|'-joined strings. Ids 0 to 6 are the free defaults, and ids 7 to 41 can be
 * bought or won. A touch spawns the skins panel, and load opens the tile of every owned id.
 */
using UnityEngine;
using System.Collections.Generic;

public class Skin_manager : MonoBehaviour 
{
	public static int skin_number = 42;
	public static List<int> skins_list;

	public static List<int> chosen_skins_list;

	public static void string_to_int(string skins)
	{
		// Empty input gives the defaults 0..6; a piece that is not a number makes int.Parse throw.
		if(skins == string.Empty)
		{
			set_default();
			return;
		}

		string []liste = skins.Split('|'); 
		skins_list = new List<int>();
		for(int i = 0; i < liste.Length; i++)
		{
			skins_list.Add(int.Parse(liste[i]));
		}
	}

	public static void chosen_string_to_int(string skins)
	{
		if(skins == string.Empty)
		{
			chosen_set_default();
			return;
		}
		string []liste = skins.Split('|'); 
		chosen_skins_list = new List<int>();
		for(int i = 0; i < liste.Length; i++)
		{
			chosen_skins_list.Add(int.Parse(liste[i]));
		}
	}

	public static void set_default()
	{
		string_to_int("0|1|2|3|4|5|6");
	}

	public static void chosen_set_default()
	{
		chosen_string_to_int("0|1|2|3|4|5|6");
	}

	public static string to_string()
	{
		string ret = string.Empty;
		for(int i = 0; i < skins_list.Count; i++)
		{
			// No separator follows the last item, so [0,1,7] gives "0|1|7", and an empty list
			// gives an empty string.
			if(i < skins_list.Count-1)
			{
				ret += skins_list[i].ToString() + "|";
			}
			else
			{
				ret += skins_list[i].ToString();
			}
		}
		return ret;
	}

	public static string chosen_to_string()
	{
		string ret = string.Empty;
		for(int i = 0; i < chosen_skins_list.Count; i++)
		{
			if(i < chosen_skins_list.Count-1)
			{
				ret += chosen_skins_list[i].ToString() + "|";
			}
			else
			{
				ret += chosen_skins_list[i].ToString();
			}
		}
		return ret;
	}

	public static void add_random()
	{
		int val = Random.Range(7, skin_number);

		List<int> not_lock = not_in_main();
		int len = not_lock.Count;

		// Nothing is added once every id from 7 up is owned.
		if(len > 0)
		{
			skins_list.Add(not_lock[Random.Range(0, len)]);
		}
	}

	public static void add_skin(int value)
	{
		skins_list.Add(value);
	}
	public static List<int> not_in_main()
	{
		List<int> val = new List<int>();

		// Builds 7..skin_number-1, which is 7..41, then removes owned ids from list position 7 on,
		// assuming the first seven entries are the defaults.
		for(int i = 0; i < skin_number - 7; i ++)
		{
			val.Add(i+7);
		}
		for(int i=7;i<skins_list.Count;i++)
		{
			val.Remove(skins_list[i]);
		}

		return val;
	}

	public GameObject skins;
	GameObject obj;

	void OnTouchDown()
	{
		obj = (GameObject)GameObject.Instantiate(skins);
		load();
	}

	public void load()
	{
		Transform skins_out = obj.transform.GetChild(0).GetChild(0);
		foreach(int val in skins_list)
		{
			// Each id is also the child index of its tile, matching Skins_sorter's numbering.
			skins_out.GetChild(val).GetComponent<Paquet_manager>().Open();
		}
	}
}
