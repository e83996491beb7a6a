/*
 * Runs a parking level in which control passes from car1 to car2 to car3 as this object collides
 * with objects tagged cube and cube1. GloCube triggers advance a trail of markers one at a time.
 * Each tagged collision sets sliderRising, and Update then steps MySlider1 up toward its maxVal. A
 * Cube2 collision ends the level: it stops time and audio, shows Levelcomp and stores the level's
 * PlayerPrefs flag.
 */
using UnityEngine;

public class ParkingScrpt : MonoBehaviour 
{

	public GameObject	Levelcomp;
	public GameObject	GlassBreak;
	public GameObject	LevelFail;
	public GameObject[]	GloCube;
	int 				length ;
	int 				DisableCubes ;
	int 				EnableCubes;
	bool				ad;
	public RCCCarCamera obj;

	public GameObject cube0;
	public GameObject cube;
	public GameObject cub1;
   
	public RCCCarControllerV2 car1;

	public RCCCarControllerV2 car2;

	public RCCCarControllerV2 car3;
	float maxVal;
	public MySlider MySlider1;
	/// <summary>
	/// Set by each cube, cube1 and Cube2 collision; Update clears it once the slider reaches
	/// MySlider1.maxVal.
	/// </summary>
	bool sliderRising;

	void Awake()
	{

	}

	void Start () 
	{
		sliderRising = false;
		length = GloCube.Length;
		DisableCubes = 1;
		// The loop starts at index 1, so element 0 keeps its saved state and is the first marker
		// to be hit.
		while(DisableCubes<GloCube.Length)
		{
			GloCube[DisableCubes].SetActive (false);
			DisableCubes++;
		}
		car2.GetComponent<RCCCarControllerV2>().enabled = false;
		car3.GetComponent<RCCCarControllerV2>().enabled = false;
		cube.SetActive (false);

		cub1.SetActive (false);

	}

	void Update () 
	{

		if(sliderRising)
		{
			// Steps the slider by 1 per frame toward the target. For example, with maxValue 90,
			// MySlider sets maxVal to 30; a cube1 hit doubles it to 60, so the slider climbs from
			// 30 to 60 over 30 frames.
			if(MySlider1.mySlider.value < MySlider1.maxVal)
			{
				MySlider1.mySlider.value++;
			}
			else 
			{
				sliderRising = false;
			}
		}
	}

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "GloCube") 
		{
			// EnableCubes starts at 0 and moves one marker forward per trigger; the last marker
			// lights none after it.
			GloCube [EnableCubes].SetActive (false);
			if (EnableCubes + 1 < length)
			{
				GloCube [EnableCubes + 1].SetActive (true);
			}
			EnableCubes++;
		}
	}

	public void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag == "cube")
		{
			// Hands control to car2 by enabling only its controller and pointing obj.playerCar at
			// its transform.
			sliderRising = true;
			car1.GetComponent<RCCCarControllerV2>().enabled = false;
			car2.GetComponent<RCCCarControllerV2>().enabled = true;
			obj.playerCar = car2.transform;
			cube.SetActive (true);
			cube0.SetActive (false);
		}
		if(other.gameObject.tag == "cube1")
		{
			// Adding maxVal to itself doubles the target, for example from a third to two thirds
			// of the slider's maxValue.
			MySlider1.maxVal = MySlider1.maxVal + MySlider1.maxVal;
			sliderRising = true;
			car2.GetComponent<RCCCarControllerV2>().enabled = false;
			car3.GetComponent<RCCCarControllerV2>().enabled = true;
			obj.playerCar = car3.transform;
			cub1.SetActive (true);
			cube0.SetActive (false);
			cube.SetActive (false);
		}
		if(other.gameObject.tag == "Cube2")
		{
			car2.GetComponent<RCCCarControllerV2>().enabled = false;
			car3.GetComponent<RCCCarControllerV2>().enabled = false;
			MySlider1.maxVal = MySlider1.maxVal + MySlider1.maxVal;
			sliderRising = true;
			cube.SetActive (false);
			cub1.SetActive (false);
			// With timeScale at 0, scaled motion stops until MainMenu's coroutine or LoadingScript
			// sets it back to 1.
			Time.timeScale = 0;
			AudioListener.pause = true;
			Levelcomp.SetActive(true);
			// Stores levelN = 1 for the level chosen in MainMenu, which MainMenu's Start reads to
			// hide lockImages[N-1]. A LevelSelected outside 1 to 12 stores nothing.
			if (MainMenu.LevelSelected == 1) 
			{
				PlayerPrefs.SetInt ("level1", 1);
			}
			else if (MainMenu.LevelSelected == 2) 
			{
				PlayerPrefs.SetInt ("level2", 1);
			} 
			else if (MainMenu.LevelSelected == 3) 
			{
				PlayerPrefs.SetInt ("level3", 1);
			} 
			else if (MainMenu.LevelSelected == 4) 
			{
				PlayerPrefs.SetInt ("level4", 1);
			} 
			else if (MainMenu.LevelSelected == 5) 
			{
				PlayerPrefs.SetInt ("level5", 1);
			} 
			else if (MainMenu.LevelSelected == 6) 
			{
				PlayerPrefs.SetInt ("level6", 1);
			} 
			else if (MainMenu.LevelSelected == 7) 
			{
				PlayerPrefs.SetInt ("level7", 1);
			}
			else if (MainMenu.LevelSelected == 8) 
			{
				PlayerPrefs.SetInt ("level8", 1);
			}
			else if (MainMenu.LevelSelected == 9) 
			{
				PlayerPrefs.SetInt ("level9", 1);
			}
			else if (MainMenu.LevelSelected == 10) 
			{
				PlayerPrefs.SetInt ("level10", 1);
			}
			else if (MainMenu.LevelSelected == 11) 
			{
				PlayerPrefs.SetInt ("level11", 1);
			}
			else if (MainMenu.LevelSelected == 12) 
			{
				PlayerPrefs.SetInt ("level12", 1);
			}
			if (PlayerPrefs.GetString ("ADSREMOVE") != "yes") 
			{
				AdsManager.Instance.ShowBannerAtTop ();
				AdsManager.Instance.ShownativeaddLarge ();
				AdsManager.Instance.ShowUnityAddAndHeyzapp ();
			}
		}
	}
}
