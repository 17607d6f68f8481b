/*
 * Keeps two static counts, ads and ip, that any script can raise through the static methods; Start
 * loads each one from its PlayerPrefs key when that key exists.
 */
using UnityEngine;
using ChartboostSDK;

public class Ads_counter : MonoBehaviour 
{
	public static int ip_counter;
	public static int ads_counter = 0;

	void Start()
	{
		if(PlayerPrefs.HasKey("ads_counter"))
		{
			ads_counter = PlayerPrefs.GetInt("ads_counter");
		}

		if(PlayerPrefs.HasKey("ip_counter"))
		{
			ip_counter = PlayerPrefs.GetInt("ip_counter");
		}
	}
	
	public static void new_ad()
	{
		ads_counter ++;
	}

	public static void new_ip()
	{
		ip_counter ++;
	}
}
