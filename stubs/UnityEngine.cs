// Stands in for the Unity engine with only what src/ and Program.cs call. Its rules: an 800 x 600
// screen looking along +z; a ray hits a Collider it passes within 1 unit of; a thrown ball flies
// straight and tips over what it hits; a PlayerPrefs key is a file; RUNTIME_PLATFORM names the platform.
using System.Reflection;

namespace UnityEngine;

public enum RuntimePlatform { WindowsPlayer, WindowsEditor, Android }
public enum SendMessageOptions { DontRequireReceiver }
public struct Rect { public Rect(float x, float y, float width, float height) { } }
public struct Touch { public Vector2 position; }
public struct Ray { public Vector3 origin, direction; }
public struct RaycastHit { public Collider collider; public Vector3 point; }
public class GUISkin { }
public class Collider : Component { }
public class MonoBehaviour : Component { }

/// <summary>
/// This fixed 0.1 differs from Unity, where deltaTime is the measured frame time.
/// </summary>
public static class Time { public static float deltaTime => 0.1f; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public struct Vector2
{
	public float x, y;
	public static Vector2 zero => new();
	public static implicit operator Vector2(Vector3 v) => new() { x = v.x, y = v.y };
}

public struct Vector3(float x, float y, float z)
{
	public float x = x, y = y, z = z;
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion
{
	public float x, y, z, w;
	public static float Angle(Quaternion a, Quaternion b) => MathF.Acos(MathF.Min(MathF.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w), 1)) * 360 / MathF.PI;
}

public class GameObject
{
	public static List<GameObject> scene = [];
	public string name, tag;
	public List<Component> components = [];
	public Transform transform;
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	public T AddComponent<T>() where T : Component, new() { var component = new T { gameObject = this }; components.Add(component); return component; }
	public static GameObject Find(string name) => scene.Find(o => o.name == name);
	public static GameObject[] FindGameObjectsWithTag(string tag) => scene.FindAll(o => o.tag == tag).ToArray();
	public void SendMessageUpwards(string methodName, SendMessageOptions options)
	{
		foreach (var component in components)
			component.GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
	}
}

public class Component
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public void SendMessageUpwards(string methodName, SendMessageOptions options) => gameObject.SendMessageUpwards(methodName, options);
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		// The copy keeps only the original's name and gets a new Rigidbody, unlike Unity, which
		// clones every component and appends "(Clone)" to the name.
		var copy = new GameObject(original.name);
		copy.transform.position = position;
		copy.AddComponent<Rigidbody>();
		return copy;
	}
}

public class Transform : Component
{
	public Vector3 position, forward = new(0, 0, 1);
	public Quaternion rotation = new() { w = 1 };
	public void LookAt(Vector3 target) => forward = target + position * -1;
}

public class Rigidbody : Component
{
	public float mass = 1;
	public void AddForce(Vector3 force)
	{
		if (Physics.Raycast(new Ray { origin = transform.position, direction = force }, out var hit, 1000))
			hit.collider.transform.rotation = new() { x = 1 };
	}
}

public class Camera : Component
{
	public static Camera main;
	public Ray ScreenPointToRay(Vector3 position) => new() { origin = transform.position, direction = new(position.x - 400, position.y - 300, 600) };
}

public static class Physics
{
	public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
	{
		hitInfo = default;
		foreach (var collider in GameObject.scene.SelectMany(o => o.components.OfType<Collider>()))
		{
			var position = collider.transform.position;
			var point = ray.origin + ray.direction * ((position.z - ray.origin.z) / ray.direction.z);
			if (position.z > ray.origin.z && MathF.Abs(point.x - position.x) <= 1 && MathF.Abs(point.y - position.y) <= 1)
			{
				hitInfo = new() { collider = collider, point = point };
				return true;
			}
		}
		return false;
	}
}

public static class GUI
{
	public static GUISkin skin;
	public static void Label(Rect position, string text) => Console.WriteLine(text);
}

public static class Input
{
	public static bool down;
	public static Vector3 mousePosition;
	public static bool GetButton(string buttonName) => down;
	public static Touch[] touches => down ? [new() { position = mousePosition }] : [];
}

public static class Application
{
	public static RuntimePlatform platform = Enum.Parse<RuntimePlatform>(Environment.GetEnvironmentVariable("RUNTIME_PLATFORM") ?? "WindowsPlayer");
	public static int loadedLevel, levelToLoad = -1;
	public static void LoadLevel(int index) => levelToLoad = index;
}

public static class PlayerPrefs
{
	public static void SetInt(string key, int value) => File.WriteAllText(key, value.ToString());
	public static int GetInt(string key) => File.Exists(key) ? int.Parse(File.ReadAllText(key)) : 0;
	public static void DeleteKey(string key) => File.Delete(key);
	/// <summary>
	/// Save is empty here because SetInt already writes the key's file.
	/// </summary>
	public static void Save() { }
}
