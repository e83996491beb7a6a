/*
 * Raises mySlider by 0.2 times timeScale per frame while SliderInc is set. The Slider clamps its
 * value at maxValue, so the equality check is met and time and audio freeze. maxVal holds a third
 * of maxValue for ParkingScrpt.
 */
using UnityEngine;
using UnityEngine.UI;

public class MySlider : MonoBehaviour 
{
	
	public Slider mySlider;
	public bool SliderInc;
	public float maxVal;
	
	// Use this for initialization
	void Start () 
	{
		maxVal = mySlider.maxValue/3;
		Debug.LogError ("Max Value = " + mySlider.maxValue);
		mySlider.value = mySlider.minValue;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(SliderInc)
		{
			mySlider.value+= Time.timeScale*0.2f;
			
			if(mySlider.value == mySlider.maxValue) 
			{
				Time.timeScale = 0;
				AudioListener.pause  = true;
				Debug.Log("Level Compelete");
			}
		}
	}	
}
