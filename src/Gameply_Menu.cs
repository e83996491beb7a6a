/*
 * Shows exactly one of twelve level objects when the gameplay scene starts, chosen by the static
 * MainMenu.LevelSelected that the menu sets before it loads this scene. Each branch turns the
 * matching Lev_ object on and the other eleven off, so only the chosen one stays active whatever
 * the scene saved. Nothing runs after Start.
 */
using UnityEngine;

public class Gameply_Menu : MonoBehaviour 
{
	/// <summary>
	/// Lev_1 to Lev_12 are assigned in the Inspector, and Lev_n is shown when LevelSelected is n.
	/// Every one must be assigned, because each branch calls SetActive on all twelve.
	/// </summary>
	public GameObject Lev_1;
	public GameObject Lev_2;
	public GameObject Lev_3;
	public GameObject Lev_4;
	public GameObject Lev_5;
	public GameObject Lev_6;
	public GameObject Lev_7;
	public GameObject Lev_8;
	public GameObject Lev_9;
	public GameObject Lev_10;
	public GameObject Lev_11;
	public GameObject Lev_12;
	// Use this for initialization
	void Start () 
	{
	
		// LevelSelected is static, so it keeps the value MainMenu gave it across the scene load. A
		// value outside 1 to 12, such as the default 0 when this scene is opened without the menu,
		// matches no branch and leaves every Lev_ object as the scene saved it.
		if (MainMenu.LevelSelected == 1) 
		{
			// For example, LevelSelected 1 turns Lev_1 on and Lev_2 through Lev_12 off, and each
			// later branch follows the same pattern with its own index.
			Lev_1.SetActive (true);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
		} 
		else if (MainMenu.LevelSelected == 2) 
		{
			Lev_1.SetActive (false);
			Lev_2.SetActive (true);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
		} 
		else if (MainMenu.LevelSelected == 3) 
		{
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (true);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
		} 
		else if (MainMenu.LevelSelected == 4)
		{
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			// Each object gets exactly one SetActive call per branch, so the order inside a branch
			// does not change the end state. Adding a level needs a new field, a line in every
			// branch, a new branch, and matching cases in MainMenu and ParkingScrpt.
			Lev_4.SetActive (true);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
		} 
		else if (MainMenu.LevelSelected == 5)
		{
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (true);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
		} 
		else if (MainMenu.LevelSelected == 6)
		{
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (true);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
		} 
		else if (MainMenu.LevelSelected == 7)
		{
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (true);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
		} 
		else if (MainMenu.LevelSelected == 8) 
		{
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (true);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
		}
		else if (MainMenu.LevelSelected == 9) 
		{
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (true);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
		}
		else if (MainMenu.LevelSelected == 10) 
		{
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (true);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
		}
		else if (MainMenu.LevelSelected == 11) 
		{
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (true);
			Lev_12.SetActive (false);
		}
		else if (MainMenu.LevelSelected == 12) 
		{
			// The tested values are distinct, so at most one branch runs for each scene start.
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (true);
		}		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
