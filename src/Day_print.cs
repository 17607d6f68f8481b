/*
 * At start, replaces a placeholder "0" label with the localized day word followed by this object's
 * day number.
 */
using UnityEngine;
using UnityEngine.UI;

public class Day_print : MonoBehaviour 
{
	public int day;
	public GlobalText text;

	void Start()
	{
		if(text.Get() == "0")
		{
			text.Set(Lang_text.Get(2) + " " + day);
		}
	}
}
