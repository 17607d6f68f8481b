/*
 * Numbers the shop tiles by child order: type cycles 0..6, the first seven tiles are free, and
 * each later tile costs 1000 times the one before, starting at 1000.
 */
using UnityEngine;

public class Skins_sorter : MonoBehaviour 
{
	void Start()
	{
		double k_price = 1000f;
		for(int i=0;i<transform.childCount;i++)
		{
			Paquet_manager manager = transform.GetChild(i).GetComponent<Paquet_manager>();
			manager.type = i%7;
			manager.number = i;
			manager.ip_price = 0;
			if(i < 7)
			{
				manager.k_price = 0;
			}
			else
			{
				manager.k_price = k_price;
				// Tile 7 costs 1000, tile 8 costs 1000000, and so on.
				k_price *= 1000;
			}
		}
	}
}
