/*
 * On Clicked, loads the scene index stored under savedgame.
 */
using UnityEngine;

public class LoadButton : MonoBehaviour
{
  
	void Clicked ()
	{
		Application.LoadLevel(PlayerPrefs.GetInt("savedgame"));
	}
}
