// A stand-in of Unity's immediate-mode GUI, for running the scripts of src/ here: nothing is painted;
// each control adds its kind, text and screen rect to this frame's list, which the host reads.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public record Control(string kind, string text, Rect rect);

		/// <summary>This frame's controls, for the host; rects count y from the top.</summary>
		public static readonly List<Control> controls = new List<Control>();
		static readonly Stack<Rect> groups = new Stack<Rect>();
		static Rect offset;

		internal static void NewFrame()
		{
			controls.Clear();
			groups.Clear();
			offset = default;
			GUILayout.next = 0;
		}

		internal static Rect Add(string kind, Rect position, string text)
		{
			var placed = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
			controls.Add(new Control(kind, text, placed));
			return placed;
		}

		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = Add("Group", position, null);
		}

		public static void EndGroup() => offset = groups.Pop();

		public static void Box(Rect position, string text) => Add("Box", position, text);

		public static void Label(Rect position, string text) => Add("Label", position, text);

		/// <summary>True in the frame in which mouse button 0 goes down inside its rect.</summary>
		public static bool Button(Rect position, string text)
		{
			Rect r = Add("Button", position, text);
			float mx = Input.mousePosition.x, my = Screen.height - Input.mousePosition.y;
			return Input.GetKeyDown(KeyCode.Mouse0) && mx >= r.x && mx < r.x + r.width && my >= r.y && my < r.y + r.height;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			Add("TextField", position, text);
			return text;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			groups.Push(offset);
			offset = Add("Window", clientRect, text);
			func(id);
			offset = groups.Pop();
			return clientRect;
		}
	}

	public static class GUILayout
	{
		internal static float next;

		/// <summary>Stacked from the top left.</summary>
		public static void Label(string text)
		{
			GUI.Add("Label", new Rect(0, next, Screen.width, 20), text);
			next += 20;
		}
	}
}
