/*
 * Holds the gift panel's day slots in order. Reward clears the ip tally and starts that slot's
 * animation, returning true in every case, while Affiche marks the first value slots as opened.
 */
using UnityEngine;

public class Gift_manager : MonoBehaviour 
{
	public GameObject[] list;

	public bool Reward(int value)
	{
		Reward_conditions.Reset();
		list[value].GetComponent<Rewarding>().Reward(value);
		return true;
	}

	public void Affiche(int value)
	{
		for(int i = 0;i<value;i++)
		{
			Change(list[i]);
		}
	}

	void Change(GameObject obj)
	{
		obj.GetComponent<Rewarding>().Unlocked();
	}

	bool test_condition(int cond)
	{
		return Reward_conditions.Test_condition(cond);
	}

	void disp_condition(int cond)
	{
		// A slot's third child is its text label.
		GameObject label = list[cond].transform.GetChild(2).gameObject;
		label.GetComponent<GlobalText>().Set(Reward_conditions.Disp_condition(cond));
	}
}
