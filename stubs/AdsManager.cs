// Stand-in for the ad service, which is not rebuilt: each call prints the request it stands for.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager ();

	public void ShowInterstitial ()
	{
		Debug.Log ("ad: interstitial");
	}

	public void ShownativeaddLarge ()
	{
		Debug.Log ("ad: large native");
	}

	public void DestroyNativealarge ()
	{
		Debug.Log ("ad: destroy large native");
	}

	public void ShowBannerAtTop ()
	{
		Debug.Log ("ad: banner at top");
	}

	public void ShowUnityAddAndHeyzapp ()
	{
		Debug.Log ("ad: video");
	}
}
