// A plain stand-in for the Unity engine: only the members that the scripts call and that example/ needs to play the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode
	{
		None, Q, W, E, A, D, F, G, H, V, B, P, O, I, M, N
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public static readonly Vector3 down = new Vector3(0, -1, 0);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float f)
		{
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public static class Time
	{
		/// <summary>
		/// This stub fixes deltaTime at 0.02, unlike Unity, where it is each frame's measured
		/// length.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int height = 480;
	}

	public static class Input
	{
		// the key pressed in this frame: the engine sets it before the frame and clears it after
		public static KeyCode keyDown;

		public static bool GetKeyDown(KeyCode key)
		{
			// Only one key can be down per frame here, unlike Unity, where several keys can each
			// report GetKeyDown in the same frame.
			return key == keyDown;
		}
	}

	public class Texture
	{
		public string name;
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate(Vector3 angles)
		{
			eulerAngles = new Vector3(eulerAngles.x + angles.x, eulerAngles.y + angles.y, eulerAngles.z + angles.z);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class LensFlare : Component
	{
		public bool enabled = true;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GameObject
	{
		static readonly List<GameObject> all = new List<GameObject>();
		readonly List<Component> components = new List<Component>();

		public string name;
		public string tag = "Untagged";
		public bool active = true;
		public readonly Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// This stub also returns inactive objects, unlike Unity, which returns only active
			// ones.
			return all.FindAll(o => o.tag == tag).ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		// calls the method of that name, public or not, on each of the object's behaviours
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (Component component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (component is MonoBehaviour && method != null)
				{
					method.Invoke(component, new object[] { value });
					received = true;
				}
			}
			if (!received)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}
}
