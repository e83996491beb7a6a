/*
 * Runs the main menu scene. Start hides the lock images of levels whose completion flag is stored
 * in PlayerPrefs. Button handlers and Escape switch between the main, level-selection and quit
 * panels. Each level button stores its number in the static LevelSelected and loads scene 1, where
 * Gameply_Menu and ParkingScrpt read it. Every handler first plays the AudioSource on this object.
 */
using UnityEngine;
using System.Collections;


public class MainMenu : MonoBehaviour 
{
	public GameObject MainPanel;
	public GameObject LevelSelection;
	public GameObject Quitpanel;
	public GameObject Loading;
	public GameObject SOundOn;
	public GameObject SOundOff;
	/// <summary>
	/// This is static so it outlives this scene. The level buttons set it, and after the load
	/// Gameply_Menu uses it to pick the level object and ParkingScrpt uses it to pick which levelN
	/// flag to store.
	/// </summary>
	public static int LevelSelected;

	/// <summary>
	/// Index i pairs with the PlayerPrefs key level(i+1), so Start reads up to index 11 when those
	/// flags are set.
	/// </summary>
	public GameObject[]lockImages;

	// Use this for initialization
	void Start () 
	{
		// Unpauses audio on every menu load, because a finished level leaves AudioListener.pause
		// set. The SOundOn and SOundOff buttons keep whatever visibility the scene saved.
		AudioListener.pause = false;

		// GetInt returns 0 for a missing key, so a lock stays visible until ParkingScrpt stores 1
		// for that level. For example, level3 = 1 hides lockImages[2].
		if (PlayerPrefs.GetInt ("level1") == 1) {
			lockImages [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level2") == 1) {
			lockImages [1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level3") == 1) {
			lockImages [2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level4") == 1) {
			lockImages [3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level5") == 1) {
			lockImages [4].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level6") == 1) {
			lockImages [5].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level7") == 1) {
			lockImages [6].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level8") == 1) {
			lockImages [7].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level9") == 1) {
			lockImages [8].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level10") == 1) {
			lockImages [9].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level11") == 1) {
			lockImages [10].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("level12") == 1) {
			lockImages [11].SetActive (false);
		}

	}
	
	// Update is called once per frame
	void Update () 
	{

		// Escape moves one step back per press. The else-if chain checks level selection, then the
		// main panel, then the quit panel, so only the first visible panel reacts.
		if (Input.GetKeyDown (KeyCode.Escape) ) 
		{
			if (LevelSelection.activeSelf == true)
			{
				LevelSelection.SetActive (false);
				MainPanel.SetActive (true);
			} 
			else if (MainPanel.activeSelf == true) 
			{
				Quitpanel.SetActive (true);
				MainPanel.SetActive (false);
				// Ads are skipped only when the stored ADSREMOVE string is exactly yes. The same
				// check guards the ad call in Play and the ad calls in ParkingScrpt.
				if (PlayerPrefs.GetString ("ADSREMOVE") != "yes") 
				{
					AdsManager.Instance.ShownativeaddLarge ();
					AdsManager.Instance.ShowInterstitial ();
				}
			} 
			else if (Quitpanel.activeSelf == true) 
			{
				Quitpanel.SetActive (false);
				MainPanel.SetActive (true);
				// The native ad is destroyed without the ADSREMOVE check, both here and in No, so
				// this call runs even when the show call was skipped.
				AdsManager.Instance.DestroyNativealarge();
			}
		}
	}

	public void Play()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		MainPanel.SetActive (false);
		LevelSelection.SetActive (true);
		if (PlayerPrefs.GetString ("ADSREMOVE") != "yes") 
		{
			AdsManager.Instance.ShowInterstitial ();
		}
	}
	public void Back()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		LevelSelection.SetActive (false);
		MainPanel.SetActive (true);
	}
	public void SoundOn()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		// Despite the method name, this pauses all audio and swaps which button is visible;
		// SoundOff reverses both.
		AudioListener.pause = true;
		SOundOn .SetActive (false);
		SOundOff .SetActive (true);
	}

	public void SoundOff()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		AudioListener.pause = false;
		SOundOff .SetActive (false);
		SOundOn .SetActive (true);
	}
	public void More()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void Yes()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		Application.Quit ();
	}
	public void No()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		Quitpanel.SetActive (false);
		MainPanel.SetActive (true);
		AdsManager.Instance.DestroyNativealarge();
	}

	public void LevelOne()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		// Only LevelOne resets count to 0; the other level buttons leave it as stored.
		PlayerPrefs.SetInt ("count", 0);
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		StartCoroutine (LoadingScr ());
		Application.LoadLevel (1);
		LevelSelected = 1;
	}
	public void LevelTwo()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		StartCoroutine (LoadingScr ());
		Application.LoadLevel (1);
		// The level buttons differ only in the number they store. All of them load scene 1, where
		// Gameply_Menu turns on the matching Lev_ object.
		LevelSelected = 2;
	}
	public void LevelThree()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		StartCoroutine (LoadingScr ());
		Application.LoadLevel (1);
		LevelSelected = 3;
	}
	public void LevelFour()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		StartCoroutine (LoadingScr ());
		Application.LoadLevel (1);
		LevelSelected = 4;
	}
	public void LevelFive()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		StartCoroutine (LoadingScr ());
		Application.LoadLevel (1);
		LevelSelected = 5;
	}
	public void LevelSix()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		StartCoroutine (LoadingScr ());
		Application.LoadLevel (1);
		LevelSelected = 6;
	}
	public void LevelSeven()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		StartCoroutine (LoadingScr ());
		Application.LoadLevel (1);
		LevelSelected = 7;
	}
	public void LevelEight()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		StartCoroutine (LoadingScr ());
		Application.LoadLevel (1);
		LevelSelected = 8;
	}
	public void LevelNine()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		StartCoroutine (LoadingScr ());
		Application.LoadLevel (1);
		LevelSelected = 9;
	}
	public void LevelTen()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		StartCoroutine (LoadingScr ());
		Application.LoadLevel (1);
		LevelSelected = 10;
	}
	public void LevelEleven()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		StartCoroutine (LoadingScr ());
		Application.LoadLevel (1);
		LevelSelected = 11;
	}
	public void LevelTwelve()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		LevelSelection.SetActive (false);
		Loading.SetActive (true);
		StartCoroutine (LoadingScr ());
		Application.LoadLevel (1);
		LevelSelected = 12;
	}
	IEnumerator LoadingScr()
	{
		// WaitForSeconds counts scaled time, so time is restored and Loading hidden only after one
		// second at the current time scale. The coroutine belongs to this object and stops if the
		// object is destroyed.
		yield return new WaitForSeconds (1f);
		Time.timeScale = 1;
		Loading.SetActive (false);
	}
}
