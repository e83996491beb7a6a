/*
 * Keeps only the first GloCube marker active at start. Each trigger with a GloCube-tagged collider
 * then hides the current marker and shows the next, and EnableCubes advances through the array.
 */
using UnityEngine;

public class GlowCubeCar2 : MonoBehaviour 
{
	public GameObject[]	GloCube;
	int 				length ;
	int 				DisableCubes ;
	int 				EnableCubes;

	void Start () 
	{
		length = GloCube.Length;
		DisableCubes = 1;
		while(DisableCubes<GloCube.Length)
		{
			GloCube[DisableCubes].SetActive (false);
			DisableCubes++;
		}
	}

	void Update () {

	}

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "GloCube") 
		{
			GloCube [EnableCubes].SetActive (false);
			if (EnableCubes + 1 < length)
			{
				GloCube [EnableCubes + 1].SetActive (true);
			}
			EnableCubes++;
		}
	}}
