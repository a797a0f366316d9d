// Stand-in for the Unity engine's player loop, Time, Input and Application: the host advances time in
// fixed frames of 1/60 s, presses keys for one frame and registers a builder for each scene.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static bool building;
		internal static string pendingScene;

		/// <summary>
		/// One frame: Start for scripts that have not started, Update for all live ones, the due
		/// invokes and coroutines, then the scene a script asked for is loaded.
		/// </summary>
		public static void Frame()
		{
			Time.frameCount++;
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour behaviour in scripts)
			{
				if (!behaviour.Live || behaviour.started) continue;
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (MonoBehaviour behaviour in scripts)
			{
				if (behaviour.Live) behaviour.Call("Update");
			}
			foreach (MonoBehaviour behaviour in Scripts()) behaviour.RunTimers();
			Input.keysDown.Clear();
			if (pendingScene != null) SceneManager.LoadScene(pendingScene);
		}

		public static void Run(float seconds)
		{
			for (int frame = (int)Math.Round(seconds * 60); frame > 0; frame--) Frame();
		}

		/// <summary>
		/// The key is down in the next frame only.
		/// </summary>
		public static void Press(KeyCode key)
		{
			Input.keysDown.Add(key);
		}

		static List<MonoBehaviour> Scripts()
		{
			return GameObject.all.SelectMany(gameObject => gameObject.Scripts()).ToList();
		}
	}

	public static class Time
	{
		public static int frameCount;
		public static float deltaTime { get { return 1f / 60; } }
		public static float time { get { return frameCount / 60f; } }

		internal static int Frames(float seconds)
		{
			return Math.Max(1, (int)Math.Ceiling(seconds * 60 - 0.001));
		}
	}

	public enum KeyCode { None = 0, Return = 13, Escape = 27, Space = 32 }

	public static class Input
	{
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class Application
	{
		/// <summary>
		/// The scene is loaded at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			PlayerLoop.pendingScene = name;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static Dictionary<string, Action> builders = new Dictionary<string, Action>();

		/// <summary>
		/// Called with the scene's name once its objects are awake.
		/// </summary>
		public static event Action<string> sceneLoaded;

		public static void Register(string name, Action build)
		{
			builders[name] = build;
		}

		/// <summary>
		/// Ends the objects of the scene that is loaded (OnDisable), builds the named one and wakes
		/// its scripts: every Awake and OnEnable before any Start.
		/// </summary>
		public static void LoadScene(string name)
		{
			PlayerLoop.pendingScene = null;
			if (!builders.ContainsKey(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded: it has no builder.");
				return;
			}
			foreach (GameObject gameObject in GameObject.all.ToArray())
			{
				foreach (MonoBehaviour behaviour in gameObject.Scripts()) behaviour.Sleep();
				foreach (Component component in gameObject.components) component.destroyed = true;
				gameObject.destroyed = true;
			}
			GameObject.all.Clear();
			PlayerLoop.building = true;
			try
			{
				builders[name]();
			}
			finally
			{
				PlayerLoop.building = false;
			}
			foreach (GameObject gameObject in GameObject.all.ToArray())
			{
				foreach (MonoBehaviour behaviour in gameObject.Scripts()) behaviour.Wake();
			}
			if (sceneLoaded != null) sceneLoaded(name);
		}
	}
}
