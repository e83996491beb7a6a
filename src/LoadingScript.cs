using UnityEngine;
using System.Collections;

/// <summary>
/// After one second this resets the time scale and loads scene index 1.
/// </summary>
public class LoadingScript : MonoBehaviour 
{
	public GameObject LoadingScreen;
	// Use this for initialization
	void Start () 
	{
		StartCoroutine (LoadingScr ());
	}

	// Update is called once per frame
	void Update () 
	{

	}

	IEnumerator LoadingScr()
	{
		// WaitForSeconds counts scaled time, so this wait never ends while timeScale is 0.
		yield return new WaitForSeconds (1f);
		// The timeScale of 0 set by a finished level carries over until it is reset here.
		Time.timeScale = 1;
		Application.LoadLevel (1);
	}
}
