// A stand-in for the Unity engine, which does not run here: only what the game's scripts call, and Engine,
// the frame loop the host drives. It draws nothing, but prints each change as "<time>s <object>: <what>".
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y);
public record struct Vector3(float x, float y, float z);
public record struct Touch(Vector2 position, TouchPhase phase);
public enum TouchPhase { Began, Stationary }
public record WaitForSeconds(float seconds);

public class Object {
	public virtual string name { get; set; }
	public static void Destroy(GameObject obj) { Engine.objects.Remove(obj); Engine.Print(obj, "removed"); }
}

public class GameObject : Object {
	public GameObject parent;
	public List<Component> components = new();
	public bool activeSelf = true;
	public GameObject(string name, GameObject parent = null) { this.name = name; this.parent = parent; Engine.objects.Add(this); }
	public void SetActive(bool value) => Engine.Print(this, (activeSelf = value) ? "shown" : "hidden");

	public T AddComponent<T>() where T : Component, new() {
		var component = new T { gameObject = this };
		components.Add(component);
		(component as MonoBehaviour)?.Wake();
		return component;
	}
}

public class Component : Object {
	public GameObject gameObject;
	public override string name => gameObject.name;
	public Animation animation => GetComponent<Animation>();
	public Collider2D collider2D => GetComponent<Collider2D>();
	public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
	public T GetComponentInChildren<T>() => GetComponentsInChildren<T>(false).FirstOrDefault();
	public IEnumerable<T> GetComponentsInChildren<T>(bool includeInactive) => Engine.objects
		.Where(o => (o == gameObject || o.parent == gameObject) && (includeInactive || o.activeSelf))
		.SelectMany(o => o.components.OfType<T>());
}

public class MonoBehaviour : Component {
	// Awake now, Start before the next Update.
	internal void Wake() { Message("Awake"); Engine.At(0, this, () => Run(Message("Start") as IEnumerator)); }

	// Calls a message method by name, private ones too, as Unity does.
	internal object Message(string method) => GetType()
		.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

	// Resumes a coroutine after each WaitForSeconds.
	void Run(IEnumerator routine) {
		if(routine?.MoveNext() == true) Engine.At(((WaitForSeconds)routine.Current).seconds, this, () => Run(routine));
	}

	public void Invoke(string methodName, float time) => Engine.At(time, this, () => Message(methodName));
}

public class Sprite : Object {}

public class SpriteRenderer : Component { public Sprite sprite { get; set => Engine.Print(this, (field = value).name); } }

public class TextMesh : Component { public string text { set => Engine.Print(this, value); } }

public class AnimationState { public float speed = 1; }

public class Animation : Component {
	Dictionary<string, AnimationState> states = new();
	public AnimationState this[string clip] { get { states.TryAdd(clip, new()); return states[clip]; } }
	public void Play(string clip) => Engine.Print(this, "plays " + clip);
}

// A box one world unit wide around its centre.
public class Collider2D : Component { public Vector2 center; }

public static class Physics2D {
	public static Collider2D OverlapPoint(Vector2 point) => Engine.All<Collider2D>()
		.FirstOrDefault(c => Math.Max(Math.Abs(c.center.x - point.x), Math.Abs(c.center.y - point.y)) <= .5f);
}

// Orthographic: 800 by 600 pixels, 60 to a world unit, centred on the origin.
public class Camera : Component {
	public static IEnumerable<Camera> allCameras => Engine.All<Camera>();
	public Vector3 ScreenToWorldPoint(Vector2 p) => new((p.x - 400) / 60, (p.y - 300) / 60, 0);
}

public static class Input {
	public static List<Touch> touches = new();
	public static int touchCount => touches.Count;
	public static Touch GetTouch(int index) => touches[index];
}

public static class Random {
	public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

// Each key is a file of that name in the working folder.
public static class PlayerPrefs {
	public static int GetInt(string key, int defaultValue) => File.Exists(key) ? int.Parse(File.ReadAllText(key)) : defaultValue;
	public static void SetInt(string key, int value) => File.WriteAllText(key, value.ToString());
}

// Not a Unity type: the host's handle.
public static class Engine {
	record Call(double due, MonoBehaviour by, Action run);
	static List<Call> calls = new();
	public static List<GameObject> objects = new();
	public static double time;
	internal static void At(float delay, MonoBehaviour by, Action run) => calls.Add(new(time + delay, by, run));
	internal static IEnumerable<T> All<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>());
	internal static void Print(Object o, string what) => Console.WriteLine($"{time}s {o.name}: {what}");

	// Runs what is due (Starts, Invokes, coroutines), then each Update, then moves time on.
	public static void Step(float deltaTime) {
		for(Call call; (call = calls.Where(c => c.due <= time).MinBy(c => c.due)) != null;)
		{
			calls.Remove(call);
			if(objects.Contains(call.by.gameObject)) call.run();
		}
		All<MonoBehaviour>().ToList().ForEach(b => b.Message("Update"));
		time = Math.Round(time + deltaTime, 3);
	}
}
