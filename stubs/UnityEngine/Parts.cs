/*
 * Stand-in for the Unity engine (not Unity's code): the plain parts that the scripts use, with no
 * drawing and no audio device. A clip played on an unmuted source is written to the output as one
 * line; PlayerPrefs is kept in a file in the current folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public static Camera main { get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); } }
		// A screen point is taken as the world's x and y.
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward); }
	}

	public class Collider : Component { public bool enabled = true; }
	public class Collider2D : Component { }

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
		public bool flipX;
	}

	public class TextMesh : Component { public string text; }

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool b) && b; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool mute;
		public AudioClip clip;
		public void Play() { PlayOneShot(clip); }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
			if (!mute && clip != null) Engine.Log("sound " + clip.name);
		}
	}

	public class ParticleAnimator : Component { public Color[] colorAnimation; }
	public class ParticleRenderer : Component { public float maxParticleSize; }

	public static class Resources
	{
		// The placeholders that the host registered, else null.
		public static Object Load(string path) { return Engine.resources.TryGetValue(path, out Object o) ? o : null; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message?.ToString()); }
		public static void LogError(object message) { Engine.Log("error: " + message); }
	}

	public static class Application
	{
		public static void OpenURL(string url) { Engine.Log("open " + url); }
		// Saves the player data and ends the run.
		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.quit = true;
		}
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen { public static int sleepTimeout; }

	public static class PlayerPrefs
	{
		internal static string file = "PlayerPrefs.txt";
		internal static Dictionary<string, string> values;

		// Loaded at first use: one key and value a line, split by a tab.
		static Dictionary<string, string> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, string>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
				}
			return values;
		}

		public static bool HasKey(string key) { return Values().ContainsKey(key); }
		public static int GetInt(string key) { return Values().TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0; }
		public static void SetInt(string key, int value) { Values()[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static string GetString(string key) { return Values().TryGetValue(key, out string v) ? v : ""; }
		public static void SetString(string key, string value) { Values()[key] = value; }
		public static void DeleteAll() { values = new Dictionary<string, string>(); }
		public static void Save() { File.WriteAllLines(file, Values().Select(kv => kv.Key + "\t" + kv.Value)); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Carried out at the end of the frame, or after the host's command.
		public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
	}
}
