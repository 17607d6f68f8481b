/*
 * Holds the five-day reward table and the ip progress count. Testing polls every 0.1 s and adds
 * any rise in ip to ip_acquered, but only while is_next_day holds; a drop in ip just moves the
 * baseline. disp_reward and main_reward map the same indices 0..4 to a label and an effect, and
 * main_reward clears the tally after paying.
 */
using UnityEngine;
using System.Collections;

public class Reward_conditions : MonoBehaviour 
{
	public static int previous_ip;
	public static int ip_acquered = 0;

	void Started()
	{
		previous_ip = Ordi.carac.ip;
		StopCoroutine("Testing");
		StartCoroutine("Testing");
	}

	public static string Disp_condition(int value)
	{
		// Day indices are zero-based, so day 0 needs 1 ip. For example, value 2 with 1 ip acquired
		// shows "1/3\nIp", and the shown count caps at "3/3".
		return ip_cond_string(value + 1);
	}

	static string ip_cond_string(int ip_max)
	{
		if(ip_acquered >= ip_max)
		{
			return ip_max + "/" + ip_max + "\nIp";
		}
		else
		{
			return ip_acquered + "/" + ip_max + "\nIp";
		}
	}

	static bool ip_cond_test(int ip_max)
	{
		if(ip_acquered >= ip_max)
		{
			return true;
		}
		return false;
	}

	public static bool Test_condition(int value)
	{
		return ip_cond_test(value + 1);
	}

	static string ip_reward_disp(int ip_max)
	{
		return "+" + ip_max + " Ip";
	}

	static string bank_reward_disp(int multipliyer)
	{
		return multipliyer + "x Bank";
	}

	static string boost_reward_disp(float sec)
	{
		return "Boost " + sec;
	}

	static string color_reward_disp(int number)
	{
		return "+" + number + " Random";
	}

	static string skin_reward_disp(int number)
	{
		return "+" + number + " Skin";
	}

	public static string disp_reward(int value)
	{
		switch(value)
		{
		case 0:
			return ip_reward_disp(3);

		case 1:
			return bank_reward_disp(5);

		case 2:
			return boost_reward_disp(30f);

		case 3:
			return color_reward_disp(1);

		case 4:
			return skin_reward_disp(1);
		}
		// An index outside 0..4 shows no text, and main_reward pays nothing for it but still
		// resets.
		return string.Empty;
	}

	static void ip_reward(int ip_max)
	{
		Ordi.carac.ip += ip_max;
	}

	static void bank_reward(int multi)
	{
		// This multiplies the balance, so a zero balance stays zero.
		Ordi.carac.money *= multi;
	}

	static void boost_reward(float sec)
	{
		GameObject.Find("Overlock").GetComponent<Overclock>().Start_boost(sec);
	}

	static void color_reward()
	{
		// The integer Range excludes its upper bound, so rd is 0, 1 or 2, each a larger form of
		// one of the first three rewards.
		int rd = Random.Range(0, 3);
		switch(rd)
		{
		case 0:
			ip_reward(6);
			break;
			
		case 1:
			bank_reward(10);
			break;
			
		case 2:
			boost_reward(60f);
			break;
		}
	}

	static void skin_reward()
	{
		Skin_manager.add_random();
	}

	public static void main_reward(int value)
	{
		switch(value)
		{
		case 0:
			ip_reward(3);
			break;

		case 1:
			bank_reward(5);
			break;

		case 2:
			boost_reward(30f);
			break;

		case 3:
			color_reward();
			break;

		case 4:
			skin_reward();
			break;
		}
		// The baseline moves to the new ip so Testing doesn't count ip the reward itself gave.
		previous_ip = Ordi.carac.ip;
		ip_acquered = 0;
	}

	public static void Reset()
	{
		ip_acquered = 0;
	}

	IEnumerator Testing()
	{
		while(true)
		{
			if(Ordi.carac.ip > previous_ip)
			{
				if(Day_manager.is_next_day())
				{
					ip_acquered += Ordi.carac.ip - previous_ip;
				}
				previous_ip = Ordi.carac.ip;
			}
			else
			{
				previous_ip = Ordi.carac.ip;
			}
			yield return new WaitForSeconds(0.1f);
		}
	}
}
