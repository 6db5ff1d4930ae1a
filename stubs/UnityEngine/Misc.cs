// Stand-in of the Unity engine: time, input, maths, sound, text and the platform. Sound, a browser, a movie
// player and quitting have nothing to drive here, so each prints one line and does no more.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public enum KeyCode { Escape }

	// Answers what the host has set; a key is down for one frame.
	public static class Input {
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttons = new HashSet<string>();
		public static readonly HashSet<string> keys = new HashSet<string>();

		public static float GetAxis(string axisName) {
			return axes.TryGetValue(axisName, out float v) ? Mathf.Clamp(v, -1, 1) : 0;
		}

		public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
		public static bool GetKeyDown(string name) { return keys.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key.ToString()); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		// The bounds may come in either order.
		public static float Range(float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }

		public static float Max(params float[] values) {
			float max = values[0];
			foreach (float v in values) max = Math.Max(max, v);
			return max;
		}
	}

	public struct Color {
		public static Color black { get { return new Color(); } }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Component {
		public float volume = 1;

		public void Play() {
			Console.WriteLine("sound: " + gameObject.name + " volume " + volume.ToString("0.###", CultureInfo.InvariantCulture));
		}
	}

	public class MeshRenderer : Component {
		public bool enabled = true;
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public static class Application {
		public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }
		public static void Quit() { Console.WriteLine("quit"); }
	}

	public enum FullScreenMovieControlMode { CancelOnInput }

	public static class Handheld {
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) {
			Console.WriteLine("movie: " + path);
		}
	}
}
