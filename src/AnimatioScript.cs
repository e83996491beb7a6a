/*
 * Rocks the object about its local z axis by 0.3 degrees per frame, turning negative while
 * stepCount climbs to 280 and positive until it falls back to 12.
 */
using UnityEngine;

public class AnimatioScript : MonoBehaviour 
{
	int stepCount ;
	int direction ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{

				if (direction == 0) 
				{
						transform.Rotate (new Vector3 (0, 0, -0.3f));
				
						stepCount++;
						if (stepCount == 280) {
								direction = 1;
						}
				}
				if (direction == 1) 
				{
						transform.Rotate (new Vector3 (0, 0, 0.3f));
						stepCount--;
						if (stepCount == 12) {
								direction = 0;
						}
				}
		}
}
