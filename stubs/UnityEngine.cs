// A plain stand-in for the Unity engine: only the members that PlayerMain calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public bool destroyed;

		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string tag;
		Dictionary<Type, Component> components = new Dictionary<Type, Component> ();

		public T GetComponent<T> () where T : Component, new ()
		{
			// This stub adds a missing component on first request; Unity returns null instead.
			if (!components.ContainsKey (typeof (T)))
				components[typeof (T)] = new T { gameObject = this };
			return (T)components[typeof (T)];
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public bool enabled = true;

		public Transform transform { get { return GetComponent<Transform> (); } }

		public T GetComponent<T> () where T : Component, new ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine (IEnumerator routine)
		{
			// This stub runs the coroutine to its end at once and ignores what it yields; Unity
			// resumes it across frames.
			while (routine.MoveNext ()) {
			}
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds)
		{
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class Animator : Component
	{
		Dictionary<string, int> integers = new Dictionary<string, int> ();

		public void SetInteger (string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger (string name)
		{
			return integers[name];
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip played;

		public void PlayOneShot (AudioClip clip)
		{
			played = clip;
		}
	}

	public class SpriteRenderer : Component
	{
	}

	public class Collider2D : Component
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class CanvasRenderer : Component
	{
		public float alpha;

		public void SetAlpha (float alpha)
		{
			this.alpha = alpha;
		}
	}

	public class CanvasGroup : Component
	{
		public float alpha;
		public bool blocksRaycasts;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> integers = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue)
		{
			return integers.GetValueOrDefault (key, defaultValue);
		}

		public static void SetInt (string key, int value)
		{
			integers[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Component
	{
		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale)
		{
			// This stub sets the alpha at once and ignores the duration; Unity fades it over time.
			GetComponent<CanvasRenderer> ().SetAlpha (alpha);
		}
	}

	public class Text : Graphic
	{
		public string text;
	}

	public class Image : Graphic
	{
	}

	public class Button : Component
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static Action<int> loader;

		public static Scene GetActiveScene ()
		{
			return new Scene ();
		}

		public static void LoadSceneAsync (int buildIndex)
		{
			// This stub runs the load synchronously through loader; Unity loads the scene in the
			// background.
			loader (buildIndex);
		}
	}
}
