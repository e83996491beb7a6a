using UnityEngine;
using System.Collections;

/// <summary>
/// Resets the time scale, then after one second loads scene index 1.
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
		// The timeScale of 0 set by a finished level carries over until it is reset here, before
		// the wait, because WaitForSeconds counts scaled time.
		Time.timeScale = 1;
		yield return new WaitForSeconds (1f);
		Application.LoadLevel (1);
	}
}
