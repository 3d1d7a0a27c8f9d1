// A stand-in of Unity's Input, Screen and Time, for running the scripts of src/ here: the host sets the
// devices between frames, and Down and Up are the change since the last frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { E, Q, X, Escape, Mouse0 = 323, Mouse2 = 325 }

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<string> buttons = new HashSet<string>(), lastButtons = new HashSet<string>();
		static HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();

		/// <summary>In pixels from the bottom left.</summary>
		public static Vector3 mousePosition { get; set; }

		/// <summary>
		/// An axis that was never set reads as 0 in this stub, unlike Unity, which throws for an
		/// axis name not set up in its input settings.
		/// </summary>
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
		public static bool GetButtonDown(string buttonName) => buttons.Contains(buttonName) && !lastButtons.Contains(buttonName);
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !lastKeys.Contains(key);
		public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));
		public static bool GetKeyUp(KeyCode key) => !keys.Contains(key) && lastKeys.Contains(key);
		public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);

		// The host's side.
		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		public static void SetButton(string buttonName, bool down)
		{
			if (down) buttons.Add(buttonName); else buttons.Remove(buttonName);
		}

		public static void SetKey(KeyCode key, bool down)
		{
			if (down) keys.Add(key); else keys.Remove(key);
		}

		internal static void EndFrame()
		{
			lastButtons = new HashSet<string>(buttons);
			lastKeys = new HashSet<KeyCode>(keys);
		}

		internal static void Reset()
		{
			axes.Clear();
			buttons.Clear();
			keys.Clear();
			EndFrame();
			mousePosition = Vector3.zero;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Plain fields that the host may set, whereas in Unity the screen size is read-only.
		/// </summary>
		public static int width = 1024, height = 768;
		public static bool lockCursor;
	}

	public static class Time
	{
		static double now;

		public static float time => (float)now;
		public static float deltaTime { get; private set; }
		public static float timeScale = 1;

		internal static void Advance(float step)
		{
			deltaTime = step * timeScale;
			now += deltaTime;
		}

		internal static void Reset()
		{
			now = 0;
			deltaTime = 0;
			timeScale = 1;
		}
	}
}
