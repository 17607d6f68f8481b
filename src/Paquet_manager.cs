/*
 * A shop tile for one skin. Start writes the ip and k prices on the second child, one per line. A
 * touch on a closed tile buys the skin if both balances cover it: it deducts both prices, records
 * the skin and opens the tile. A touch on an open tile equips the skin for its type.
 */
using UnityEngine;
using UnityEngine.UI;

public class Paquet_manager : MonoBehaviour 
{
	bool is_open;

	public int ip_price;
	public double k_price;
	public int number;

	public int type;

	void Start()
	{
		string price = string.Empty;
		if(ip_price != 0)
		{
			price = ip_price + " Ip";
		}
		if(k_price != 0)
		{
			if(price != string.Empty)
			{
				price += "\n";
			}
			// If both prices are zero, the label is set to an empty string.
			price += Display.Pars(k_price, Display.main_size, 10);
		}

		transform.GetChild(1).GetComponent<GlobalText>().Set(price);
	}

	public void Open()
	{
		// Hides the price and cover children and shows child 2, whose sprite is used when the skin
		// is equipped.
		transform.GetChild(0).gameObject.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(false);
		transform.GetChild(2).gameObject.SetActive(true);

		is_open = true;
	}
	
	void OnTouchDown()
	{
		if(!is_open)
		{
			if(Ordi.carac.ip >= ip_price && Ordi.carac.money >= k_price)
			{
				Ordi.carac.ip -= ip_price;
				Ordi.carac.money -= k_price;

				Skin_manager.add_skin(number);

				Open();
			}
		}
		else
		{
			Set_skin();
		}
	}

	void Set_skin()
	{
		Skin_manager.chosen_skins_list[type] = number;
		Ordi.carac.Replace_skin(transform.GetChild(2).GetComponent<SpriteRenderer>().sprite, type);
	}
}
