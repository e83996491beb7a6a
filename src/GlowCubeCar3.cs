/*
 * Hides every GloCube marker except element 0 in Start. Each GloCube-tagged trigger then hides the
 * marker at EnableCubes and activates the following one, if there is one.
 */
using UnityEngine;

public class GlowCubeCar3 : MonoBehaviour 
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
