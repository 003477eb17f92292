using System.Reflection;
using UnityEngine;

/// <summary>
/// Test helper: a fresh start with the example's scene loader, driven by the example's commands.
/// </summary>
internal static class Play
{
	public static void Fresh(params string[] lines)
	{
		Engine.Reset();
		Application.sceneLoader = Scenes.Load;
		// The scripts' static state lasts for the whole run, as it would in one session.
		CheckCollision.setShownShockOnStartUp(false);
		CheckCollision.setCollision(false);
		CheckCollision.setGameCompleted(false);
		DestroyCrate.resetArray();
		DestroyCrate.setNumberOfDestroyedCrates(0);
		typeof(SoundController).GetField("mblnRanOnce", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Play.Run(lines);
	}

	public static void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			Program.Run(line);
		}
	}

	public static Transform Find(string name)
	{
		GameObject found = GameObject.Find(name);
		return found == null ? null : found.transform;
	}

	public static T Get<T>(string name) where T : Component
	{
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}

	public static int Count(string name)
	{
		int count = 0;
		foreach (GameObject gameObject in Engine.scene)
		{
			count += gameObject.name == name ? 1 : 0;
		}
		return count;
	}

	/// <summary>
	/// Whether a control drawn in the last frame holds the text.
	/// </summary>
	public static bool Drawn(string text)
	{
		return GUI.drawn.Exists(delegate(string control) { return control.Contains(text); });
	}

	public static bool Playing(string clip)
	{
		foreach (GameObject gameObject in Engine.scene)
		{
			foreach (AudioSource source in gameObject.GetComponents(typeof(AudioSource)))
			{
				if (source.isPlaying && source.clip.name == clip)
				{
					return true;
				}
			}
		}
		return false;
	}
}
