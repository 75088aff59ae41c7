// A stand-in for Unity's engine: time, input, scenes, screen, GUI and log. The host sets what it reads.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime;
	}

	public static class Input {
		/// <summary>Set by the host for each frame: the mouse buttons and the key pressed in it.</summary>
		public static readonly HashSet<int> buttonsDown = new HashSet<int>();
		public static string keyDown;

		public static bool GetMouseButtonDown(int button) { return buttonsDown.Contains(button); }
		public static bool GetKeyDown(string name) { return name == keyDown; }
	}

	public static class Application {
		/// <summary>The scene index last asked for; the host loads it.</summary>
		public static int? levelAsked;
		public static void LoadLevel(int index) { levelAsked = index; }
	}

	public static class Screen {
		public static int width = 1920, height = 1080;
	}

	public enum TextAnchor { UpperCenter }

	public class Font : Object { }

	public class GUIStyle {
		public int fontSize;
		public Font font;
		public TextAnchor alignment;
	}

	public class GUISkin {
		public GUIStyle label = new GUIStyle();
		public GUIStyle GetStyle(string styleName) { return styleName == "Label" ? label : null; }
	}

	public static class GUI {
		public static Color color;
		public static GUISkin skin = new GUISkin();
		/// <summary>The labels drawn in the current frame; the host clears it before each OnGUI pass.</summary>
		public static readonly List<string> labels = new List<string>();

		public static void Label(Rect position, string text) { Label(position, text, skin.label); }
		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
