/*
 * Forwards a touch to AdsCreator.ShowAds, ignoring touches within 0.2 s of the last one it
 * accepted.
 */
using UnityEngine;

public class AdsWant : MonoBehaviour {
	private float previoustime;
	public AdsCreator adscreator;

	// Use this for initialization
	void Start () {
		previoustime = Time.time;
	}
	

	private void OnTouchDown()
	{
		if (Time.time - previoustime>0.200f)
		{
			previoustime = Time.time;
			adscreator.SendMessage("ShowAds");
		}
	}
}
