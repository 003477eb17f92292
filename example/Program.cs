/*
 * Drives the scripts from text commands. Main installs Scenes.Load as the scene loader and passes
 * each standard-input line to Run. Run splits the line into words and picks a case by command name
 * and argument count. That case sets engine state (screen, platform, prefs, input), delivers a
 * trigger or collision message, runs frames, or prints the scene with Show. Only Step advances
 * time, so a stored click has no effect until a later load, step or wait runs a frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The host's part: registers the scene loader, reads a player's input from standard input, one
/// command a line, and runs the frames.
/// </summary>
public static class Program
{
	/// <summary>
	/// A click waiting for the next frame, in GUI coordinates; Step hands it to one frame and then
	/// clears it.
	/// </summary>
	private static Vector2? mClick;

	public static void Main()
	{
		// Set before the first line is read, so a load command builds the named scene.
		Application.sceneLoader = Scenes.Load;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Program.Run(line);
		}
	}

	/// <summary>
	/// Runs one command; an unknown command or object prints one line and is skipped.
	/// </summary>
	public static void Run(string line)
	{
		List<string> words = new List<string>();
		// A quoted run keeps its spaces and loses its quotes; anything else splits on whitespace.
		// Example: trigger "Handle Smaller" Wire gives three words, the middle one Handle Smaller.
		foreach (Match match in Regex.Matches(line, "\"([^\"]*)\"|(\\S+)"))
		{
			words.Add(match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value);
		}
		if (words.Count == 0 || words[0].StartsWith("#"))
		{
			return;
		}
		try
		{
			// The key joins the name with the argument count, so "screen 800" becomes "screen 1",
			// matches no case and is reported as unknown.
			switch (words[0] + " " + (words.Count - 1))
			{
				case "screen 2":
					Screen.width = int.Parse(words[1]);
					Screen.height = int.Parse(words[2]);
					break;
				case "platform 1":
					Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), words[1], true);
					break;
				case "pref 2":
					PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
					break;
				case "load 1":
					// LoadLevel only records the name, and the scene is swapped at the end of a
					// frame. One frame runs here to build the scene, and its behaviours first get
					// Start on the frame after.
					Application.LoadLevel(words[1]);
					Program.Step(1);
					break;
				case "click 2":
					Program.mClick = new Vector2(Program.Number(words[1]), Program.Number(words[2]));
					break;
				case "touch 1":
				case "touch 3":
					Input.touch = null;
					// "touch none" only clears the touch. A phase given without coordinates fails
					// on words[2] with ArgumentOutOfRangeException, an ArgumentException, so it is
					// reported as not understood.
					if (words[1] != "none")
					{
						Touch touch = new Touch();
						touch.phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), words[1], true);
						touch.position = new Vector2(Program.Number(words[2]), Program.Number(words[3]));
						Input.touch = touch;
					}
					break;
				case "hold 1":
					Input.buttonsHeld.Add(words[1]);
					break;
				case "release 1":
					Input.buttonsHeld.Remove(words[1]);
					break;
				case "trigger 2":
					Program.Find(words[1]).SendMessage("OnTriggerEnter", Program.Find(words[2]).collider);
					break;
				case "collide 2":
					GameObject first = Program.Find(words[1]);
					GameObject second = Program.Find(words[2]);
					// Both collisions share one contact at the second object's position with an
					// upward normal, and each side sees the other as collision.gameObject; the
					// first object's handlers run first.
					ContactPoint[] contacts = { new ContactPoint(second.transform.position, Vector3.up) };
					first.SendMessage("OnCollisionEnter", new Collision(second, contacts));
					second.SendMessage("OnCollisionEnter", new Collision(first, contacts));
					break;
				case "step 1":
					Program.Step(int.Parse(words[1]));
					break;
				case "wait 1":
					// Seconds become whole frames of FrameTime each: wait 1 runs 50 frames, wait
					// 0.5 runs 25.
					Program.Step((int)Math.Round(Program.Number(words[1]) / Engine.FrameTime));
					break;
				case "show 0":
					Program.Show();
					break;
				default:
					Console.WriteLine("Unknown command: " + line.Trim());
					break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is KeyNotFoundException)
		{
			Console.WriteLine("Not understood (" + e.Message + "): " + line.Trim());
		}
	}

	private static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	private static GameObject Find(string name)
	{
		// GameObject.Find sees only active objects, so an inactive one is reported as not found.
		GameObject found = GameObject.Find(name);
		if (found == null)
		{
			throw new KeyNotFoundException("no object named " + name);
		}
		return found;
	}

	/// <summary>
	/// Runs frames; a click goes to the first of them only.
	/// </summary>
	private static void Step(int frames)
	{
		// With step 0 no frame runs and the click stays pending.
		for (int i = 0; i < frames; i++)
		{
			Engine.RunFrame(Program.mClick);
			Program.mClick = null;
		}
	}

	private static void Show()
	{
		Console.WriteLine("scene: " + Application.loadedLevelName + ", time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
		foreach (string control in GUI.drawn)
		{
			Console.WriteLine("  gui " + control);
		}
		List<string> playing = new List<string>();
		foreach (GameObject gameObject in Engine.scene)
		{
			if (!gameObject.active)
			{
				continue;
			}
			Rigidbody body = gameObject.rigidbody;
			Animation animation = (Animation)gameObject.GetComponent(typeof(Animation));
			// Velocity is printed only when its text differs from (0, 0, 0), and animation only
			// for objects that have one.
			Console.WriteLine("  object " + gameObject.name + " at " + gameObject.transform.position + " turned " + gameObject.transform.eulerAngles + (body == null || body.velocity.ToString() == "(0, 0, 0)" ? string.Empty : " velocity " + body.velocity) + (animation == null ? string.Empty : " animation " + animation.playing));
			foreach (AudioSource source in gameObject.GetComponents(typeof(AudioSource)))
			{
				if (source.isPlaying)
				{
					// A clip that does not loop drops out of this list once its length has passed
					// since Play.
					playing.Add(source.clip.name);
				}
			}
		}
		List<string> prefs = new List<string>();
		// values is a SortedDictionary, so prefs print in key order.
		foreach (KeyValuePair<string, int> pref in PlayerPrefs.values)
		{
			prefs.Add(pref.Key + "=" + pref.Value);
		}
		Console.WriteLine("  prefs " + string.Join(", ", prefs));
		Console.WriteLine("  playing " + string.Join(", ", playing));
		Console.WriteLine("  quit " + (Application.quitCalled ? "yes" : "no"));
	}
}
