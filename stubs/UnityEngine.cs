// Stand-in for the Unity engine: what src/ and the start call; Engine.Step() is a frame.
using System.Collections;
using System.Collections.Generic;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class MonoBehaviour {
	public GameObject gameObject;

	public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);

	/// <summary>
	/// The rotation argument is ignored in this stub, while Unity applies it to the copy.
	/// </summary>
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		var copy = new GameObject { tag = original.tag, transform = { position = position } };
		foreach (var s in original.scripts)
			copy.Add((MonoBehaviour)s.MemberwiseClone());
		return copy;
	}

	/// <summary>
	/// Removal is immediate in this stub, while Unity destroys the object at the end of the frame.
	/// </summary>
	public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);
}

public class GameObject {
	public string tag;
	public Transform transform = new();
	public bool activeSelf = true;
	internal List<MonoBehaviour> scripts = new();

	public GameObject() => Engine.objects.Add(this);
	public void SetActive(bool value) => activeSelf = value;
	public T AddComponent<T>() where T : MonoBehaviour, new() => Add(new T());

	internal T Add<T>(T script) where T : MonoBehaviour
	{
		script.gameObject = this;
		scripts.Add(script);
		return script;
	}

	public void SendMessage(string name, object value)
	{
		foreach (var s in scripts)
			Engine.Call(s, name, value);
	}
}

public static class Engine {
	public static List<GameObject> objects = new();
	static HashSet<MonoBehaviour> started = new();
	static List<(IEnumerator routine, float due)> waiting = new();

	public static void Step()
	{
		foreach (var o in objects.ToArray())
			foreach (var s in o.scripts)
			{
				if (started.Add(s))
				{
					Call(s, "Awake");
					Call(s, "Start");
				}
				Call(s, "Update");
			}
		foreach (var r in waiting.ToArray())
			if (r.due <= Time.time && waiting.Remove(r))
				Run(r.routine);
		Time.time += Time.deltaTime;
	}

	internal static void Run(IEnumerator routine)
	{
		if (routine.MoveNext())
			waiting.Add((routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
	}

	internal static void Call(MonoBehaviour s, string name, params object[] args) =>
		s.GetType().GetMethod(name, Instance | Public | NonPublic)?.Invoke(s, args);
}

public class Transform {
	public Vector3 position;
	public Vector3 localScale = new(1, 1, 1);
}

public record struct Vector3(float x, float y, float z);

public struct Quaternion { public static Quaternion identity; }

public record WaitForSeconds(float seconds);

public record Collision2D(GameObject gameObject);

public class AudioSource {
	public bool isPlaying;
	public void Play() => isPlaying = true;
}

public class Animator { }

public static class Time {
	public static float time;
	/// <summary>
	/// Every step advances a fixed 0.02 s in this stub, while Unity's deltaTime varies per frame.
	/// </summary>
	public const float deltaTime = 0.02f;
}

public static class Random {
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class PlayerPrefs {
	static Dictionary<string, string> prefs = new();
	public static string GetString(string key) => prefs.GetValueOrDefault(key, "");
	public static void SetString(string key, string value) => prefs[key] = value;
}
