using UnityEngine;

/// <summary>
/// Advances the glowing markers along the route of the second car, in the same way ParkingScrpt
/// does for the first.
/// </summary>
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
			// Entering the last marker reads one slot past the end of the array.
			GloCube [EnableCubes].SetActive (false);
			GloCube [EnableCubes + 1].SetActive (true);
			EnableCubes++;
		}
	}}
