/*
 * Counts CanDown messages. Once the count reaches the number of objects tagged can, it saves this
 * scene's index and loads the next scene.
 */
using UnityEngine;

public class ScoreCounter : MonoBehaviour
{
  
	int cansDown;
	bool done;
	public GUISkin guiskin;

	void Start ()
	{
		// Saving on start lets LoadButton resume this level.
		PlayerPrefs.SetInt("savedgame", Application.loadedLevel);
		PlayerPrefs.Save();

	}
  
	void Update ()
	{
		if (cansDown >= GameObject.FindGameObjectsWithTag("can").Length)
		{
			PlayerPrefs.SetInt("savedgame", Application.loadedLevel);
			PlayerPrefs.Save();
			Application.LoadLevel(Application.loadedLevel + 1);
			done = true;
		}
	}
  
	void CanDown()
	{
		cansDown++;
    
		Debug.Log(cansDown);
	}
  
	void OnGUI ()
	{
		GUI.skin = guiskin;
		GUI.Label(new Rect(20, 140, 500, 60), "Cans down: " + cansDown.ToString());
		if (done) 
		{
			GUI.Label(new Rect(20, 200, 500, 60), "You beat the level!");
		}
	}
}
