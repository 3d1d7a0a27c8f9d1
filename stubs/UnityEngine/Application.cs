// A stand-in of Unity's Application and Debug, for running the scripts of src/ here. No browser, web
// page or scene is here: each call is logged and kept in a plain record that the host reads.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, OSXWebPlayer, WindowsWebPlayer }

	public static class Application
	{
		/// <summary>A desktop player unless the host sets a web player.</summary>
		public static RuntimePlatform platform { get; set; }

		/// <summary>What was asked, a line each: "OpenURL url", "ExternalEval script", "LoadLevel 2", "Quit".</summary>
		public static readonly List<string> record = new List<string>();

		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }

		public static void OpenURL(string url) => Note("OpenURL " + url);

		public static void ExternalEval(string script) => Note("ExternalEval " + script);

		public static void ExternalCall(string functionName, params object[] args) =>
			Note("ExternalCall " + functionName + "(" + string.Join(", ", args) + ")");

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Note("LoadLevel " + index);
		}

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Note("LoadLevel " + name);
		}

		public static void Quit() => Note("Quit");

		static void Note(string call)
		{
			record.Add(call);
			Console.WriteLine("[Application] " + call);
		}

		internal static void Reset()
		{
			platform = RuntimePlatform.LinuxPlayer;
			record.Clear();
			loadedLevel = 0;
			loadedLevelName = null;
		}
	}

	public static class Debug
	{
		/// <summary>The lines logged, for the host.</summary>
		public static readonly List<string> lines = new List<string>();

		public static void Log(object message)
		{
			string line = message?.ToString() ?? "Null";
			lines.Add(line);
			Console.WriteLine(line);
		}
	}
}
