// Stand-in for the Unity engine's components and services (not the engine): they keep the state
// that scripts set and that the host reads; nothing is drawn, simulated or played aloud.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }
	public class ParticleRenderer : Component { public bool enabled = true; }
	public class GUITexture : Behaviour { }
	public class Light : Behaviour { public float intensity = 1; }
	public class Animator : Behaviour { public RuntimeAnimatorController runtimeAnimatorController; }
	public class RuntimeAnimatorController : Object { }
	public class AnimationClip : Object { }
	public class Texture : Object { }

	public class Collision
	{
		internal Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		public void SetVector(string propertyName, Vector4 vector) { vectors[propertyName] = vector; }
		public Vector4 GetVector(string propertyName) { Vector4 v; vectors.TryGetValue(propertyName, out v); return v; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public int particleCount { get; private set; }
		public void Play() { isPlaying = true; }
		public void Emit(int count) { particleCount += count; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
		internal AnimationClip clip;
		internal int firstFrame, lastFrame;
		internal AnimationState Copy() { return (AnimationState)MemberwiseClone(); }
	}

	public class Animation : Behaviour
	{
		List<AnimationState> states = new List<AnimationState>();
		AnimationState playing;

		internal override void Cloned() { states = states.Select(s => s.Copy()).ToList(); }

		/// <summary>A state of the same name is replaced.</summary>
		public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame)
		{
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState { name = newName, clip = clip, firstFrame = firstFrame, lastFrame = lastFrame });
		}

		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }

		/// <summary>Plays the first state added, the default clip.</summary>
		public bool Play() { playing = states.FirstOrDefault(); return playing != null; }
		public bool Play(string animation) { playing = this[animation]; return playing != null; }
		public void Stop() { playing = null; }
		public bool IsPlaying(string name) { return playing != null && playing.name == name; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return World.objects.Where(g => g.activeInHierarchy && g.CompareTag("MainCamera")).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled); }
		}

		/// <summary>For an orthographic camera looking down its z axis.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			// Unlike Unity, which applies the camera's full projection, rotation and rect, this
			// stub ignores rotation and rect and treats every camera as orthographic.
			Vector3 d = position - transform.position;
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3((d.x / (orthographicSize * aspect) + 1) / 2 * Screen.width, (d.y / orthographicSize + 1) / 2 * Screen.height, d.z);
		}
	}

	public class WWW
	{
		/// <summary>No network here: the download is done at once, a texture named after the url.</summary>
		public WWW(string url) { this.url = url; texture = new Texture { name = url }; }
		public string url { get; private set; }
		public Texture texture { get; private set; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		internal int level;
		public bool allowSceneActivation = true;
		public bool isDone { get; internal set; }
	}

	public static class Time
	{
		internal static float unscaledTime, unscaledDeltaTime;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> before = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		internal static Touch[] touchList = new Touch[0];

		internal static void NextFrame()
		{
			down = new HashSet<KeyCode>(held.Except(before));
			before = new HashSet<KeyCode>(held);
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		/// <summary>Only on the first frame the key is held.</summary>
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static Vector3 mousePosition { get; internal set; }
		public static Touch[] touches { get { return touchList; } }
	}

	public static class Screen
	{
		public static int width { get; set; } = 720;
		public static int height { get; set; } = 1280;
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static NetworkReachability internetReachability { get; set; }
		public static void LoadLevel(int index) { World.pendingLevel = index; }
		public static AsyncOperation LoadLevelAsync(int index) { return World.pendingAsync = new AsyncOperation { level = index }; }
		public static void Quit() { EngineHost.QuitRequested = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key, float defaultValue = 0) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static void SetFloat(string key, float value) { values[key] = value; }
	}

	/// <summary>The sign-in and leaderboard service is not rebuilt: nobody is signed in, so each report answers false.</summary>
	public static class Social
	{
		/// <summary>What was asked, for the host to read.</summary>
		public static readonly List<string> requests = new List<string>();
		public static void ReportScore(long score, string board, Action<bool> callback) { requests.Add("score " + board + " " + score); callback(false); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { requests.Add("progress " + achievementID + " " + progress); callback(false); }
		public static void ShowLeaderboardUI() { requests.Add("leaderboard UI"); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	/// <summary>
	/// Only six keys exist here, while Unity's KeyCode has many more. Enum.Parse in the host fails
	/// on any other key name.
	/// </summary>
	public enum KeyCode { A, Escape, LeftArrow, RightArrow, DownArrow, Mouse0 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public sealed class ExecuteInEditMode : Attribute { }
}
