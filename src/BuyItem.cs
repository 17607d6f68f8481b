/*
 * Manages the Want_to_shop components on this object's direct children, each of which must carry
 * one, and adds type 0 rewards to Ordi.carac.ip.
 */
using UnityEngine;

public class BuyItem : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		for (int i = 0; i < this.transform.childCount; i++)
		{
			this.gameObject.transform.GetChild (i).GetComponent<Want_to_shop>().is_buying = false;
		}
	}

	/// <summary>
	/// Any type other than 0 is ignored.
	/// </summary>
	public void Recompense(int type, int win)
	{
		if (type == 0) 
		{
			Ordi.carac.ip += win;
			Ads_counter.new_ip();
		}
	}

	public bool isloading()
	{
		for (int i = 0; i < this.transform.childCount; i++)
		{
			if (this.gameObject.transform.GetChild (i).GetComponent<Want_to_shop> ().is_buying) 
			{
				return true;
			}
		}
		return false;
	}
}
