// Plays the scripts of src/ on the engine stand-in and builds the scenes that the project lacks.
using UnityEngine;

static class Program
{
	/// <summary>
	/// Each stdin line is a click as "x y" in screen pixels, and it runs 12 frames with the button
	/// held only on frame 10; for example "280 300" hits the object placed at x = -2.
	/// </summary>
	static void Main()
	{
		Load(0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			var click = line.Split(' ');
			Input.mousePosition = new(float.Parse(click[0]), float.Parse(click[1]), 0);
			for (var frame = 1; frame <= 12; frame++)
			{
				Input.down = frame == 10;
				Send("Update");
				// A level requested during Update still gets its old scene's OnGUI pass before the
				// scene is rebuilt.
				if (Application.levelToLoad >= 0)
				{
					Send("OnGUI");
					Load(Application.levelToLoad);
				}
			}
			Send("OnGUI");
		}
	}

	static void Send(string message)
	{
		// The loop runs over a copy because handlers can add objects to the scene, and changing a
		// list while iterating it would throw.
		foreach (var target in GameObject.scene.ToList())
			target.SendMessageUpwards(message, SendMessageOptions.DontRequireReceiver);
	}

	static void Load(int level)
	{
		GameObject.scene.Clear();
		Application.loadedLevel = level;
		Application.levelToLoad = -1;
		Camera.main = new GameObject("Camera").AddComponent<Camera>();
		var thrower = new GameObject("BallThrower").AddComponent<BallThrower>();
		thrower.ball = new GameObject("Ball");
		if (level == 0)
		{
			Place<NewButton>("button", -2);
			Place<LoadButton>("button", 2);
		}
		else
		{
			thrower.actived = true;
			thrower.levelText = "Level " + level;
			thrower.shotsAllowed = 4;
			new GameObject("__Master__").AddComponent<ScoreCounter>();
			Place<RestartButton>("button", 5);
			for (var x = -2; x <= 2; x += 2)
				Place<Can>("can", x);
		}
		Send("Start");
	}

	static void Place<T>(string tag, int x) where T : MonoBehaviour, new()
	{
		var target = new GameObject(typeof(T).Name) { tag = tag };
		target.transform.position = new(x, 0, 10);
		target.AddComponent<Collider>();
		target.AddComponent<T>();
		// This prints the screen point whose camera ray reaches the object's centre at depth 10:
		// (400 + 60x - 400) * 10 / 600 = x.
		Console.WriteLine(target.name + ": " + (400 + 60 * x) + " 300");
	}
}
