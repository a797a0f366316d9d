// Stand-in for the Unity engine's MonoBehaviour: Awake, OnEnable, Start, Update and OnDisable found
// by name and called as Unity does, Invoke, and coroutines that wait with WaitForSeconds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal bool awoken, started;
		List<Coroutine> routines = new List<Coroutine>();
		List<KeyValuePair<int, string>> invokes = new List<KeyValuePair<int, string>>();

		/// <summary>
		/// Live scripts get Start and Update: enabled, on an active object of the scene.
		/// </summary>
		internal bool Live { get { return enabled && !destroyed && gameObject.activeSelf && awoken; } }

		internal void Reset()
		{
			awoken = started = false;
			routines = new List<Coroutine>();
			invokes = new List<KeyValuePair<int, string>>();
		}

		/// <summary>
		/// Awake the first time, then OnEnable when enabled; a scene being built wakes all at the end.
		/// </summary>
		internal void Wake()
		{
			if (PlayerLoop.building || !gameObject.activeSelf || destroyed) return;
			if (!awoken)
			{
				awoken = true;
				Call("Awake");
			}
			if (enabled) Call("OnEnable");
		}

		/// <summary>
		/// OnDisable when it was on. Its coroutines go on, as in Unity.
		/// </summary>
		internal void Sleep()
		{
			if (awoken && enabled && gameObject.activeSelf) Call("OnDisable");
		}

		public void StopAllCoroutines()
		{
			routines.Clear();
		}

		MethodInfo Method(string methodName)
		{
			return GetType().GetMethod(methodName, AnyInstance, null, Type.EmptyTypes, null);
		}

		internal void Call(string methodName)
		{
			MethodInfo method = Method(methodName);
			if (method != null) Run(method, null);
		}

		/// <summary>
		/// An exception in a script is logged and the frame goes on, as in Unity.
		/// </summary>
		internal object Run(MethodInfo method, object[] arguments)
		{
			try
			{
				return method.Invoke(this, arguments);
			}
			catch (TargetInvocationException exception)
			{
				Debug.LogError(exception.InnerException.GetType().Name + ": " + exception.InnerException.Message);
				return null;
			}
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time)
		{
			if (Method(methodName) == null)
			{
				Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			invokes.Add(new KeyValuePair<int, string>(Time.frameCount + Time.Frames(time), methodName));
		}

		/// <summary>
		/// Runs the routine to its first yield now; the rest runs in the frames after its waits.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { routine = routine };
			routines.Add(coroutine);
			Advance(coroutine);
			return coroutine;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo method = Method(methodName);
			if (method == null || method.ReturnType != typeof(IEnumerator))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return StartCoroutine((IEnumerator)Run(method, null));
		}

		void Advance(Coroutine coroutine)
		{
			bool more;
			try
			{
				more = coroutine.routine.MoveNext();
			}
			catch (Exception exception)
			{
				Debug.LogError(exception.GetType().Name + ": " + exception.Message);
				more = false;
			}
			if (!more)
			{
				routines.Remove(coroutine);
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeFrame = Time.frameCount + (wait == null ? 1 : Time.Frames(wait.seconds));
		}

		/// <summary>
		/// Runs the invokes and coroutine steps that are due in this frame.
		/// </summary>
		internal void RunTimers()
		{
			foreach (KeyValuePair<int, string> invoke in invokes.ToArray())
			{
				if (invoke.Key > Time.frameCount || destroyed) continue;
				invokes.Remove(invoke);
				Call(invoke.Value);
			}
			foreach (Coroutine coroutine in routines.ToArray())
			{
				if (coroutine.resumeFrame <= Time.frameCount && routines.Contains(coroutine)) Advance(coroutine);
			}
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal int resumeFrame;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
