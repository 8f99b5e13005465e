// Stands in for the Unity engine: what the scripts call, and Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Color(float r, float g, float b, float a) {
	public static Color white => new(1, 1, 1, 1);
	public static Color Lerp(Color x, Color y, float t) => new(Mathf.Lerp(x.r, y.r, t), Mathf.Lerp(x.g, y.g, t), Mathf.Lerp(x.b, y.b, t), Mathf.Lerp(x.a, y.a, t));
}

public static class Mathf {
	public static float Lerp(float a, float b, float t) => a + (b - a) * t;
	public static float PingPong(float t, float length) => length - Math.Abs(t % (2 * length) - length);
}

public static class Time {
	/// <summary>
	/// These are plain settable fields here, unlike Unity, where deltaTime and timeSinceLevelLoad
	/// are read-only and set by the engine.
	/// </summary>
	public static float deltaTime, timeScale = 1, timeSinceLevelLoad;
}

public static class Debug {
	public static void Log(object message) => Console.WriteLine(message);
}

public record WaitForSeconds(float seconds);

public class Object {
	/// <summary>
	/// Removes the component at once, unlike Unity, which delays destruction until the end of the
	/// current frame.
	/// </summary>
	public static void Destroy(Component component) {
		component.Send("OnDisable");
		component.gameObject.components.Remove(component);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public void Send(string message) {
		if(GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null) is IEnumerator routine){
			((MonoBehaviour)this).StartCoroutine(routine);
		}
	}
}

public class Transform : Component {
	public List<Transform> children = new();
	public IEnumerator GetEnumerator() => children.GetEnumerator();
}

public class GameObject {
	public List<Component> components = new();
	public Transform transform;
	/// <summary>
	/// This is a settable field here, unlike Unity, where activeInHierarchy is read-only and
	/// follows SetActive on the object and its parents.
	/// </summary>
	public bool activeInHierarchy = true;
	public GameObject(Transform parent = null) {
		transform = AddComponent<Transform>();
		parent?.children.Add(transform);
	}
	public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
	public T AddComponent<T>() where T : Component, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		component.Send("Awake");
		Engine.routines.Add(() => { component.Send("Start"); return false; });
		return component;
	}
}

public class Renderer : Component {
	public Material material = new();
	public bool enabled = true;
}

public class Material {
	public Color color;
	Dictionary<string, float> floats = new();
	public void SetFloat(string name, float value) => floats[name] = value;
	public float GetFloat(string name) => floats.GetValueOrDefault(name);
}

public class MonoBehaviour : Component {
	public void StartCoroutine(IEnumerator routine) {
		var steps = Run(routine);
		steps.MoveNext();
		Engine.routines.Add(() => gameObject.components.Contains(this) && steps.MoveNext());
	}
	static IEnumerator Run(IEnumerator routine) {
		while(routine.MoveNext()){
			float until = routine.Current is WaitForSeconds wait ? Time.timeSinceLevelLoad + wait.seconds : 0;
			do {
				yield return null;
			} while(Time.timeSinceLevelLoad < until);
		}
	}
}

public static class Engine {
	public static List<Func<bool>> routines = new();
	public static void Frame(float seconds) {
		Time.deltaTime = seconds * Time.timeScale;
		Time.timeSinceLevelLoad += Time.deltaTime;
		foreach(var step in routines.ToArray()){
			if(!step()){
				routines.Remove(step);
			}
		}
	}
}
