// A plain stand-in for the Unity engine's API, not the engine: only what src/ and the example host use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 up => new Vector2 (0, 1);
		public static Vector2 operator * (Vector2 v, float f) => new Vector2 (v.x * f, v.y * f);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max) => Math.Clamp (value, min, max);
	}

	public enum KeyCode { Space, E }

	// The host sets this state each frame.
	public static class Input
	{
		public static float horizontal;
		public static HashSet<KeyCode> keysDown = new ();
		/// <summary>
		/// The axis name is ignored, unlike Unity, which reads the named axis.
		/// </summary>
		public static float GetAxis (string axisName) => horizontal;
		public static bool GetKeyDown (KeyCode key) => keysDown.Contains (key);
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.1 seconds, unlike Unity, where it is the measured time of the last frame.
		/// </summary>
		public static float deltaTime = 0.1f;
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool quitAsked;
		/// <summary>
		/// Only records the name, unlike Unity, which loads that scene.
		/// </summary>
		public static void LoadLevel (string name) => loadedLevelName = name;
		public static void Quit () => quitAsked = true;
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class GameObject
	{
		public string tag = "Untagged";
		public bool activeSelf = true, destroyed;
		public Transform transform = new ();
		List<Component> components = new ();

		public bool CompareTag (string tag) => this.tag == tag;
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public void SendMessage (string methodName, object value = null)
		{
			foreach (var component in components)
				component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke (component, value == null ? null : new[] { value });
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public static void print (object message) => Console.WriteLine (message);
		/// <summary>
		/// Only sets a flag, unlike Unity, which removes the object from the scene.
		/// </summary>
		public static void Destroy (GameObject obj) => obj.destroyed = true;
	}

	public class MonoBehaviour : Component { }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collider2D : Component { }
}
