/*
 * Reads one pointer each frame: the mouse on Windows, the first touch on Android. At most once per
 * second it raycasts from the main camera through that point. A hit on anything not tagged button
 * launches a ball while shots remain. Any other hit, including every hit once shots run out, is
 * sent Clicked.
 */
using UnityEngine;

public class BallThrower : MonoBehaviour
{
  
	public bool actived;
	public GameObject ball;
	private bool aTouch;
	private Vector2 aPos = Vector2.zero;
	/// <summary>
	/// Seconds until the next action is accepted; starting at 1 ignores input for the first second.
	/// </summary>
	private float curCoolDown = 1;
	public GUISkin guitex;
	public string levelText;
	public int shotsAllowed;
	private int shotsLeft;
  
	void Start ()
	{
		shotsLeft = shotsAllowed;
	}

	void Update () {
		curCoolDown -= Time.deltaTime;
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor) {
			if (Input.GetButton("Fire1")) {
				aTouch = true;
				aPos = Input.mousePosition;
			} else {
				aTouch = false;
			}
		}
		
		if (Application.platform == RuntimePlatform.Android) 
		{
			if (Input.touches.Length > 0)
			{
				aTouch = true;
				aPos = Input.touches[0].position;
			}
			else
			{
				aTouch = false;
			}
		}
		
		// The cooldown resets on every attempt, hit or miss, so holding the pointer acts once per
		// second.
		if (aTouch && curCoolDown <= 0)
		{
			curCoolDown = 1;
			RaycastHit hit;
			if (Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(aPos.x, aPos.y, 1)), out hit, 1000))
			{
				if (hit.collider.tag != "button" && shotsLeft > 0)
				{
					shotsLeft--;
					// Spawns 5 units ahead of the camera and aims at the hit point; force scales
					// with mass, so launch speed is the same for any ball mass.
					GameObject thrownBall = Instantiate(ball, Camera.main.transform.position + Camera.main.transform.forward * 5, Camera.main.transform.rotation) as GameObject;
					thrownBall.transform.LookAt(hit.point);
					thrownBall.rigidbody.AddForce(thrownBall.transform.forward * thrownBall.rigidbody.mass * 3000);
				}
				else
				{
					hit.collider.SendMessageUpwards("Clicked", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
  
	void OnGUI ()
	{
		GUI.skin = guitex;
		if (actived) {
			GUI.Label(new Rect(20, 20, 500, 60), levelText);
			GUI.Label(new Rect(20, 80, 500, 60), "Shots left: " + shotsLeft.ToString() + "/" + shotsAllowed.ToString());
		}
    
	}
}
