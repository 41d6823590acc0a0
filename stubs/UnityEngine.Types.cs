// Stand-in for the rest of the Unity engine that the game's scripts call (UnityEngine,
// UnityEngine.UI): vectors, time, input, scenes, screen and camera, PlayerPrefs kept in a file,
// animators, 2-D bodies and triggers, sprites, a blank screen to capture, and sound sources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using StbImageWriteSharp;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator *(Vector2 v, float f) { return new Vector2(v.x * f, v.y * f); }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public enum KeyCode { Mouse0 }

	// A tap is the mouse button (a touch) going down for one frame and up the next.
	public static class Input
	{
		internal static int tapFrame = -1;
		public static bool GetKeyDown(KeyCode key) { return Engine.frame == tapFrame; }
		public static bool GetKeyUp(KeyCode key) { return Engine.frame == tapFrame + 1; }
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static int targetFrameRate;
		static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "cricket");

		public static string persistentDataPath
		{
			get { Directory.CreateDirectory(dataPath); return dataPath; }
			set { dataPath = value; }
		}

		// The scene changes at the end of the frame.
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main { get { return Engine.Live<Camera>().FirstOrDefault(); } }
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * orthographicSize * aspect, c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
		}
	}

	// Kept in a file under persistentDataPath, one "key=value" a line.
	public static class PlayerPrefs
	{
		static string FilePath() { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }

		static Dictionary<string, int> Load()
		{
			if (!File.Exists(FilePath())) return new Dictionary<string, int>();
			return File.ReadAllLines(FilePath()).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}

		public static int GetInt(string key)
		{
			int value;
			return Load().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(FilePath(), prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool value; return bools.TryGetValue(name, out value) && value; }

		// Nothing is drawn, so playback changes nothing.
		public void StartPlayback() { }
		public void StopPlayback() { }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;

		// Unity's default force mode: the force acts for one fixed step of 0.02 s.
		public void AddForce(Vector2 force) { velocity = velocity + force * (0.02f / mass); }
	}

	// A box trigger of the given size around its object's position.
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Overlaps(Collider2D other)
		{
			if (destroyed || other.destroyed) return false;
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
		}
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		int width, height;
		byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		// The screen is blank: what it reads is black.
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { Array.Clear(pixels); }

		public byte[] EncodeToPNG()
		{
			using (MemoryStream png = new MemoryStream())
			{
				new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, png);
				return png.ToArray();
			}
		}
	}

	// No speaker: a source that starts and can be heard says so on the console.
	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			if (!mute && !AudioListener.pause) Debug.Log("(sound) " + name);
		}

		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static bool pause;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
