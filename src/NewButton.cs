/*
 * On Clicked, clears the saved index and loads scene 1.
 */
using UnityEngine;

public class NewButton : MonoBehaviour
{
  
	void Clicked()
	{
		PlayerPrefs.DeleteKey("savedgame");
		Application.LoadLevel(1);
	}
}
