/*
 * Runs the level-select screen. On start it shows a banner and one interstitial (Admob if
 * available, else Chartboost), then unlocks level buttons from the saved "Level" progress. Button
 * handlers show an ad and then load a scene by build index.
 */
using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;
using UnityEngine.Advertisements;
/// <summary>
/// Level selection.
/// </summary>
public class level_selection : MonoBehaviour {

	public GameObject[] btnns;

	// Use this for initialization
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {

		GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowBanner();

		if ( GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().IsInterstitialAvailable())
		{
			GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
		}

		else 
		{
			Chartboost.showInterstitial (CBLocation.locationFromName (Application.loadedLevelName));
		}
		int count = PlayerPrefs.GetInt ("Level", 0);
		Debug.Log(count);
		// The loop below is inclusive, so a saved value of 3 unlocks buttons 0 to 3. Capping at 10
		// unlocks at most 11, and btnns needs at least count+1 entries.
		if (count > 10) {

			count = 10 ;

		}
		for(int i= 0; i <=count; i ++)
		{

			Debug.Log (i);

			btnns [i].gameObject.GetComponent<Button> ().interactable = true;

		}
	
	}


	/// <summary>
	/// a is used directly as the build index of the scene to load.
	/// </summary>
	public void level_click(int a)
	{

		Chartboost.showInterstitial (CBLocation.locationFromName (Application.loadedLevelName));

		Application.LoadLevel (a);

	}

	public void Back()
	{
		// Ads are tried in order: Unity Ads, then Admob, then Chartboost. Scene 1 loads whichever
		// one shows.
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else if (!Advertisement.IsReady ())
		{
			if ( GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().IsInterstitialAvailable())
			{
				GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
			}
			
			else 
			{
				Chartboost.showInterstitial (CBLocation.locationFromName (Application.loadedLevelName));
			}

		}

			Application.LoadLevel (1);



	}

	// Update is called once per frame
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
		
	}
}
