// Stand-in for Unity's application, time, input, raycasts, saved preferences, resources and log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Application
	{
		public static int targetFrameRate;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>The scene is loaded at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }

		/// <summary>
		/// The link is only printed, not opened as Unity does.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("[url] " + url); }

		public static void Quit()
		{
			// Only prints and sets a flag; Unity ends the player.
			Console.WriteLine("[quit]");
			Engine.Quitted = true;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Input
	{
		internal static bool mouseDown;
		internal static KeyCode key;
		public static Vector3 mousePosition;

		/// <summary>
		/// Only button 0 can ever report a press here; Unity also reports the other buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

		public static bool GetKeyDown(KeyCode code) { return key == code; }
	}

	public struct Ray
	{
		public Vector3 origin;

		public Ray(Vector3 origin) { this.origin = origin; }
	}

	public class Camera
	{
		public static readonly Camera main = new Camera();

		/// <summary>Screen and world share x and y.</summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position); }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		/// <summary>The nearest (lowest z) enabled collider of an active object whose box holds the ray's point.</summary>
		public static RaycastHit2D GetRayIntersection(Ray ray, float distance)
		{
			// The ray's direction and the distance argument are ignored, unlike Unity, which
			// limits the hit to that length along the ray.
			RaycastHit2D hit = new RaycastHit2D();
			foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && Engine.HasEnabledCollider(o)))
			{
				Vector3 p = o.transform.position;
				Vector2 size = o.collider2D.size;
				if (Math.Abs(ray.origin.x - p.x) <= size.x / 2 && Math.Abs(ray.origin.y - p.y) <= size.y / 2
					&& (hit.collider == null || p.z < hit.collider.transform.position.z))
					hit.collider = o.collider2D;
			}
			return hit;
		}
	}

	/// <summary>Kept in a plain text file, PLAYERPREFS or playerprefs.txt, so values last across runs.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(FilePath)
						? File.ReadAllLines(FilePath).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1))
						: new Dictionary<string, string>();
				return values;
			}
		}

		public static int GetInt(string key) { int value; return int.TryParse(GetString(key), out value) ? value : 0; }

		public static string GetString(string key) { string value; return Values.TryGetValue(key, out value) ? value : ""; }

		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

		public static void SetString(string key, string value)
		{
			Values[key] = value ?? "";
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save() { File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value)); }
	}

	public static class Resources
	{
		/// <summary>The prefab registered under exactly this name, else null.</summary>
		public static Object Load(string path) { return Engine.Load(path); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("[log] " + message); }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
