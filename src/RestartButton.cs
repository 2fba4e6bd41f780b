/*
 * On Clicked, reloads the current scene.
 */
using UnityEngine;

public class RestartButton : MonoBehaviour
{
  
	void Clicked ()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
}
