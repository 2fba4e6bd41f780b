/*
 * Sends CanDown once to the object named __Master__ after the can rotates more than 70 degrees
 * from its starting rotation.
 */
using UnityEngine;

public class Can : MonoBehaviour
{
  
	Quaternion startAngle;
	Quaternion curAngle;
	bool down;
  
	void Start ()
	{
		startAngle = gameObject.transform.rotation;
	}
  
	void Update ()
	{
		curAngle = gameObject.transform.rotation;
    
		if (Quaternion.Angle(startAngle, curAngle) > 70 || Quaternion.Angle(startAngle, curAngle) < -70)
		{
			// Keeps a tipped can from being counted twice.
			if (down == false)
			{
				down = true;
				GameObject.Find("__Master__").SendMessageUpwards("CanDown", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
  
  
}
