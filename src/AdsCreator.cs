/*
 * Waits until GlobalState reports the game is in play, then starts the ad setup and the connection
 * monitoring. hasInternet flows to GlobalAction.internet through RefreshAds, and InitAds waits on
 * that copy before calling Advertisement.Initialize. Two loops probe the network, every 2 s while
 * offline and every 10 s regardless, and isCheckingConnection stops them starting a second Check
 * while one is pending. ShowAds, reached by SendMessage, freezes time while an ad plays and
 * reports the outcome to the Advertiser by message.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
public class AdsCreator : MonoBehaviour {
	public bool isCheckingConnection = false;
	public bool hasInternet = false;
	public Advertiser advertiser;
	private string key = "YOUR_UNITY_ADS_GAME_ID";
	void Start () {
		StartCoroutine ("Globalstarting");
	}

	private IEnumerator Globalstarting ()
	{
		while (!GlobalState.Is_in_game())
		{
			yield return new WaitForSeconds(0.1f);
		}
		StartCoroutine ("InitAds");
		StartCoroutine ("RefreshAds");
		StartCoroutine ("CheckConnection");
		StartCoroutine ("CheckConnection_long");
	}


	private void ShowAds() {
		if (!Advertisement.isShowing) {
			// WaitForAds is started before Show so Time.timeScale is already zero when the ad
			// opens.
			StartCoroutine("WaitForAds");
			ShowOptions options = new ShowOptions();
			options.resultCallback = AdCallBackHandler;
			if (Advertisement.IsReady(null))
			{
				Advertisement.Show(null,options);
			}
		}
	}

	private void AdCallBackHandler(ShowResult result){
		switch (result)
		{
		case ShowResult.Failed:
			advertiser.SendMessage("ShowError",SendMessageOptions.DontRequireReceiver);
			break;
		case ShowResult.Finished:
			advertiser.SendMessage("ShowReward",SendMessageOptions.DontRequireReceiver);
			break;
		case ShowResult.Skipped:
			advertiser.SendMessage("ShowError",SendMessageOptions.DontRequireReceiver);
			break;
		}
	}


	IEnumerator InitAds() {		
		yield return new WaitForSeconds (2f);
		// GlobalAction.internet is only refreshed once a second by RefreshAds, so initialisation
		// can trail a successful Check by up to a second.
		while (!GlobalAction.internet) {
			yield return new WaitForSeconds (1.0f);		
		}
		Advertisement.Initialize(key, false);
		StartCoroutine ("Chrono_init");
	}

	IEnumerator Chrono_init() {
		yield return new WaitForSeconds (3.0f);		
		// Set three seconds after Initialize is called, whether or not initialisation has
		// completed, and Advertiser uses it to separate state 3 from state 4.
		GlobalAction.hasinitialised = true;
	}

	IEnumerator WaitForAds ()
	{
		// The previous scale is saved so it can be restored after the ad, rather than being forced
		// back to 1.
		float currentTimeScale = Time.timeScale;
		Time.timeScale = 0f;
		// Waiting one frame gives Advertisement.isShowing time to turn true after Show.
		yield return new WaitForEndOfFrame();
		while (Advertisement.isShowing)
		{
			GlobalAction.isshowing = true;
			yield return new WaitForEndOfFrame();
		}
		GlobalAction.isshowing = false;

		Time.timeScale = currentTimeScale;
	}

	IEnumerator RefreshAds() {
		while (true) {	
			GlobalAction.ready = Advertisement.IsReady ();
			GlobalAction.init = Advertisement.isInitialized;
			GlobalAction.internet = hasInternet;
			yield return new WaitForSeconds (1.0f);
		}
	}

	IEnumerator CheckConnection() {
		while (true) {						
			if (!hasInternet && !isCheckingConnection) {
				StartCoroutine ("Check");
			}
			yield return new WaitForSeconds (2f);
		}
	}

	IEnumerator CheckConnection_long() {
		while (true) {						
			if (!isCheckingConnection) {
				StartCoroutine ("Check");
			}
			yield return new WaitForSeconds (10f);
		}
	}

	IEnumerator Check(){
		isCheckingConnection = true;
		WWW www = new WWW("https://www.google.com");
		yield return www;
		
		if (www.error == null) {
			hasInternet = true;
		} else {				
			hasInternet = false;
		}
		
		isCheckingConnection = false;
	}
}
