// The host side of the stand-in of Unity, for running the scripts of src/ here: the player loop and
// its coroutines, which the Unity player would run. Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal readonly float until;
		public WaitForSeconds(float seconds) => until = Time.time + seconds;
	}

	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
		}

		/// <summary>The live GameObjects of the scene.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frameCount;

		/// <summary>Empties the scene and sets the devices, the clock and the records back.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroys.Clear();
			routines.Clear();
			frameCount = 0;
			Time.Reset();
			Input.Reset();
			Screen.width = 1024;
			Screen.height = 768;
			Screen.lockCursor = false;
			Application.Reset();
			Debug.lines.Clear();
		}

		/// <summary>One frame: Start, FixedUpdate, Update, the coroutines, LateUpdate, OnGUI, then the due Destroys.</summary>
		public static void Frame(float deltaTime = 0.02f)
		{
			frameCount++;
			Time.Advance(deltaTime);
			List<MonoBehaviour> behaviours = objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			bool Live(MonoBehaviour b) => b && b.enabled && b.gameObject.active;
			foreach (MonoBehaviour b in behaviours.Where(Live).Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start", null);
			}
			void Each(string message)
			{
				foreach (MonoBehaviour b in behaviours.Where(b => b.started && Live(b)))
					Call(b, message, null);
			}
			Each("FixedUpdate");
			Each("Update");
			foreach (Routine routine in routines.ToArray()) {
				if (!routine.owner)
					routines.Remove(routine);
				else if (Ready(routine) && !Step(routine))
					routines.Remove(routine);
			}
			Each("LateUpdate");
			GUI.NewFrame();
			Each("OnGUI");
			foreach (var due in destroys.Where(d => d.due <= Time.time).ToList()) {
				destroys.Remove(due);
				Remove(due.target);
			}
			Input.EndFrame();
		}

		static void Remove(Object target)
		{
			target.destroyed = true;
			if (target is GameObject gameObject)
				objects.Remove(gameObject);
			else
				((Component)target).gameObject.components.Remove((Component)target);
		}

		/// <summary>Calls the named method, public or not, with or without its one argument; an IEnumerator runs as a coroutine.</summary>
		internal static void Call(Component component, string name, object value)
		{
			MethodInfo method = component.GetType()
				.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			if (method == null)
				return;
			object result = method.Invoke(component, method.GetParameters().Length == 1 ? new[] { value } : null);
			if (result is IEnumerator routine && component is MonoBehaviour behaviour)
				Run(behaviour, routine);
		}

		/// <summary>Runs the coroutine to its first yield at once.</summary>
		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			if (Step(routine))
				routines.Add(routine);
		}

		static bool Step(Routine routine)
		{
			routine.frame = frameCount;
			return routine.body.MoveNext();
		}

		static bool Ready(Routine routine) => routine.body.Current switch {
			WaitForSeconds wait => Time.time >= wait.until,
			WWW www => www.isDone,
			_ => frameCount > routine.frame,
		};
	}
}
