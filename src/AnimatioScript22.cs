using UnityEngine;

public class AnimatioScript22 : MonoBehaviour 
{
	int stepCount ;
	int direction ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		// The same swing as in AnimatioScript, but it turns at step 230, which gives 218 steps, or
		// about 65 degrees.
		if (direction == 0) 
		{
			transform.Rotate (new Vector3 (0, 0, -0.3f));
			
			stepCount++;
			if (stepCount == 230) 
			{
				direction = 1;
			}
		}
		if (direction == 1) 
		{
			transform.Rotate (new Vector3 (0, 0, 0.3f));
			stepCount--;
			if (stepCount == 12) 
			{
				direction = 0;
			}
		}
	}
}
