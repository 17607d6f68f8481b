/*
 * Runs a daily gift streak against the static saved_time, comparing whole days only. is_today
 * means a claim was made today, and is_next_day means the last claim was exactly yesterday. A
 * touch spawns the gift panel and passes it the screen offset. Get_reward then either redraws the
 * days already unlocked, grants the next day or restarts the streak at zero. Once a save slot is
 * set, a coroutine refreshes the badge every ten seconds.
 */
using UnityEngine;
using System.Collections;

public class Day_manager : MonoBehaviour 
{
	public static System.DateTime saved_time;
	public static int counter;

	public GlobalText text;
	public int ct;

	public GameObject gift;

	public GameObject myobj;

	void Update()
	{
		ct = counter;
	}

	void OnTouchDown()
	{
		gift = (GameObject)GameObject.Instantiate(myobj);

		ScreenOffset script = gift.GetComponent<ScreenOffset>();
		if(script != null)
		{
			script.offset = GlobalAction.screen_index;
		}

		Get_reward();
		notif();
	}

	void Start()
	{
		StartCoroutine("check");
	}

	void Started()
	{
		notif();
		if(!is_next_day() && !is_today())
		{
			counter = 0;
			Reward_conditions.ip_acquered = 0;
			set_last_day();
		}
	}

	IEnumerator check()
	{
		while(true)
		{
			if(GlobalAction.slot != string.Empty)
			{
				notif();
			}
			yield return new WaitForSeconds(10f);
		}
	}

	void notif()
	{
		// The badge is empty after today's claim and shows "1" while a gift is waiting.
		if(is_today())
		{			
			text.Set(string.Empty);
		}
		else
		{
			text.Set("1");
		}
	}

	public void Get_reward()
	{
		if(is_next_day())
		{
			// A streak past the fifth day wraps back to the first day.
			if(counter >= 5)
			{
				counter = 0;
			}
			Affiche(counter);
			Reward(counter);
		}
		else if(!is_today())
		{
			// When a day or more was missed, the streak restarts. set_last_day makes the saved
			// date look like yesterday, and the reward below then moves it to today.
			counter = 0;
			set_last_day();
			Reward(counter);
		}
		else
		{
			// The gift was already claimed today, so only the unlocked days are shown.
			Affiche(counter);
		}
		
	}

	void Reward(int value)
	{
		if(gift.GetComponent<Gift_manager>().Reward(value))
		{
			Counter_up();
			save_the_date();
		}
	}

	void Affiche(int value)
	{
		if(counter >= 5)
		{
			gift.GetComponent<Gift_manager>().Affiche(5);
		}
		else
		{
			gift.GetComponent<Gift_manager>().Affiche(value);
		}
	}

	void Counter_up()
	{
		// counter stays within 0..5; Get_reward wraps 5 to 0 before using it as a slot index.
		if(counter < 5)
		{
			counter ++;
		}
		else
		{
			counter = 0;
		}
	}
	public static void save_the_date()
	{
		saved_time = System.DateTime.Today;
		saved_time = new System.DateTime(saved_time.Year, saved_time.Month, saved_time.Day);
	}

	public static bool is_next_day()
	{
		// With saved day D, this is true only when today is D+1; on D itself or on D+2 and later
		// it is false.
		System.DateTime nowDate = saved_time.AddDays(1);
		if(System.DateTime.Today >= nowDate)
		{
			nowDate = saved_time.AddDays(2);
			if(System.DateTime.Today < nowDate)
			{
				return true;
			}
			return false;
		}
		return false;
	}

	public static void set_last_day()
	{
		System.DateTime newDate = System.DateTime.Today;
		
		// The date is rebuilt from year, month and day so its time is midnight, then moved back
		// one day so is_next_day holds.
		newDate = new System.DateTime (newDate.Year, newDate.Month, newDate.Day);
		newDate = newDate.AddDays (-1);
		saved_time = newDate;
	}

	public static bool is_today()
	{
		System.DateTime newDate = new System.DateTime (System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
		
		if(saved_time == newDate)
		{
			return true;
		}
		return false;
	}
}
