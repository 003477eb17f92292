// Stand-in for the engine (UnityEngine): immediate-mode GUI, screen, time, application, settings
// and input, written from what the scripts call. Not the engine's code: nothing is drawn; each
// control is listed for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public string name = string.Empty;
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle()
		{
		}

		/// <summary>
		/// The style of that name in GUI.skin, or a new style of that name when there is no skin.
		/// </summary>
		public static implicit operator GUIStyle(string str)
		{
			return GUI.skin != null ? GUI.skin.GetStyle(str) : new GUIStyle { name = str };
		}
	}

	public class GUISkin : Object
	{
		private readonly Dictionary<string, GUIStyle> mStyles = new Dictionary<string, GUIStyle>();

		/// <summary>
		/// The style of that name, made on first ask.
		/// </summary>
		public GUIStyle GetStyle(string styleName)
		{
			if (!this.mStyles.ContainsKey(styleName))
			{
				this.mStyles[styleName] = new GUIStyle { name = styleName };
			}
			return this.mStyles[styleName];
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;

		/// <summary>
		/// Host: the controls drawn in the last OnGUI pass: kind, rect, text or texture, style.
		/// </summary>
		public static readonly List<string> drawn = new List<string>();

		/// <summary>
		/// Host: this frame's click, in GUI coordinates (y from the top), or null.
		/// </summary>
		internal static Vector2? click;

		private static bool Draw(string kind, Rect position, string content, GUIStyle style)
		{
			GUI.drawn.Add(kind + " " + position + " \"" + content + "\" [" + (style == null ? string.Empty : style.name) + "]");
			return GUI.click.HasValue && position.Contains(GUI.click.Value);
		}

		public static bool Button(Rect position, string text)
		{
			return GUI.Draw("Button", position, text, null);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return GUI.Draw("Button", position, text, style);
		}

		public static bool Button(Rect position, Texture image)
		{
			return GUI.Draw("Button", position, image == null ? null : image.name, null);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return GUI.Draw("Button", position, image == null ? null : image.name, style);
		}

		public static void Label(Rect position, string text)
		{
			GUI.Draw("Label", position, text, null);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			GUI.Draw("Label", position, text, style);
		}

		public static void Label(Rect position, Texture image)
		{
			GUI.Draw("Label", position, image == null ? null : image.name, null);
		}

		public static void Box(Rect position, string text)
		{
			GUI.Draw("Box", position, text, null);
		}

		public static string TextArea(Rect position, string text)
		{
			GUI.Draw("TextArea", position, text, null);
			return text;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			GUI.Draw("Window", clientRect, text, null);
			func(id);
			return clientRect;
		}

		/// <summary>
		/// The rect is split evenly; the clicked segment's index, else the one given.
		/// </summary>
		public static int Toolbar(Rect position, int selected, string[] texts, GUIStyle style)
		{
			float width = position.width / texts.Length;
			for (int i = 0; i < texts.Length; i++)
			{
				if (GUI.Draw("Toolbar", new Rect(position.x + i * width, position.y, width, position.height), texts[i], style))
				{
					selected = i;
				}
			}
			return selected;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Host: the screen's size in pixels.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
	}

	public static class Time
	{
		public static float time
		{
			get { return (float)Engine.now; }
		}

		public static float deltaTime
		{
			get { return Engine.FrameTime; }
		}
	}

	public static class Application
	{
		/// <summary>
		/// Host: the platform the scripts run on.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;

		/// <summary>
		/// Host: builds the named scene's objects.
		/// </summary>
		public static Action<string> sceneLoader;

		/// <summary>
		/// Host: the scene loaded last.
		/// </summary>
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Host: whether Quit was called.
		/// </summary>
		public static bool quitCalled { get; internal set; }

		/// <summary>
		/// The scene changes at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}

		public static void Quit()
		{
			Application.quitCalled = true;
		}
	}

	/// <summary>
	/// Kept in memory, across scene changes.
	/// </summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Host: every saved key and value.
		/// </summary>
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static int GetInt(string key)
		{
			return PlayerPrefs.GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return PlayerPrefs.values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.values[key] = value;
		}
	}

	public static class Input
	{
		/// <summary>
		/// Host: touch 0, or null when no finger is down.
		/// </summary>
		public static Touch? touch;

		/// <summary>
		/// Host: the buttons held down.
		/// </summary>
		public static readonly HashSet<string> buttonsHeld = new HashSet<string>();

		public static int touchCount
		{
			get { return Input.touch.HasValue ? 1 : 0; }
		}

		public static Touch GetTouch(int index)
		{
			return Input.touch.Value;
		}

		public static bool GetButton(string buttonName)
		{
			return Input.buttonsHeld.Contains(buttonName);
		}
	}
}
