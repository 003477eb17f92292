// Stand-in for the engine (UnityEngine): the frame loop that the host drives, and the messages it
// sends to the scripts. Not the engine's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Host: runs frames of 0.02 s over the scene's objects.
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyed = new List<Object>();
		internal static List<MonoBehaviour> awakeLater;
		internal static string levelToLoad;
		internal static double now;
		private static long mFrames;
		private static readonly Dictionary<string, MethodInfo> mMethods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// Host: the objects in the scene, prefabs left out.
		/// </summary>
		public static IEnumerable<GameObject> scene
		{
			get { return Engine.objects; }
		}

		/// <summary>
		/// Host: one frame. Time advances; Start runs once on new behaviours; then FixedUpdate,
		/// Update, the due coroutines and invokes, and OnGUI with the click given (GUI
		/// coordinates, or null); then the frame's Destroy calls and a pending LoadLevel.
		/// </summary>
		public static void RunFrame(Vector2? click)
		{
			Engine.mFrames += 1;
			Engine.now = Engine.mFrames * (double)Engine.FrameTime;
			foreach (MonoBehaviour behaviour in Engine.Behaviours())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					IEnumerator routine = Engine.Send(behaviour, "Start", null) as IEnumerator;
					if (routine != null)
					{
						behaviour.StartCoroutine(routine);
					}
				}
			}
			Engine.Broadcast("FixedUpdate");
			Engine.Broadcast("Update");
			foreach (MonoBehaviour behaviour in Engine.Behaviours())
			{
				foreach (Routine routine in behaviour.routines.ToArray())
				{
					if (routine.frame != Engine.mFrames && !routine.Step())
					{
						behaviour.routines.Remove(routine);
					}
				}
				foreach (Invocation invocation in behaviour.invocations.ToArray())
				{
					while (behaviour.invocations.Contains(invocation) && Engine.now >= invocation.next - 0.0001)
					{
						invocation.next += Math.Max(invocation.rate, Engine.FrameTime);
						Engine.Send(behaviour, invocation.methodName, null);
					}
				}
			}
			GUI.drawn.Clear();
			GUI.click = click;
			Engine.Broadcast("OnGUI");
			GUI.click = null;
			Engine.EndFrame();
		}

		private static void EndFrame()
		{
			foreach (Object obj in Engine.destroyed)
			{
				GameObject gameObject = obj as GameObject;
				if (gameObject != null)
				{
					Engine.objects.Remove(gameObject);
				}
				else
				{
					((Component)obj).gameObject.components.Remove((Component)obj);
				}
			}
			Engine.destroyed.Clear();
			if (Engine.levelToLoad == null)
			{
				return;
			}
			string level = Engine.levelToLoad;
			Engine.levelToLoad = null;
			Engine.objects.RemoveAll(delegate(GameObject gameObject) { return !gameObject.keep; });
			Application.loadedLevelName = level;
			// Awake waits until the loader has built every object and set every field.
			List<MonoBehaviour> awake = new List<MonoBehaviour>();
			Engine.awakeLater = awake;
			try
			{
				if (Application.sceneLoader != null)
				{
					Application.sceneLoader(level);
				}
			}
			finally
			{
				Engine.awakeLater = null;
			}
			foreach (MonoBehaviour behaviour in awake)
			{
				if (behaviour.gameObject.active && !behaviour.gameObject.isPrefab)
				{
					Engine.Send(behaviour, "Awake", null);
				}
			}
		}

		/// <summary>
		/// Host: an empty scene and a fresh start at time 0: no objects, settings, input, quit or
		/// load.
		/// </summary>
		public static void Reset()
		{
			Engine.mFrames = 0;
			Engine.now = 0;
			Engine.objects.Clear();
			Engine.destroyed.Clear();
			Engine.levelToLoad = null;
			PlayerPrefs.values.Clear();
			Input.touch = null;
			Input.buttonsHeld.Clear();
			Physics.ignored.Clear();
			Application.quitCalled = false;
			Application.loadedLevelName = null;
			Application.platform = RuntimePlatform.WindowsPlayer;
			GUI.drawn.Clear();
		}

		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = (GameObject)source.Copy();
			copy.name = source.name + "(Clone)";
			copy.isPrefab = false;
			copy.keep = false;
			copy.components = new List<Component>();
			Object counterpart = copy;
			foreach (Component component in source.components)
			{
				Component copied = (Component)component.Copy();
				copied.gameObject = copy;
				MonoBehaviour behaviour = copied as MonoBehaviour;
				if (behaviour != null)
				{
					behaviour.started = false;
					behaviour.routines = new List<Routine>();
					behaviour.invocations = new List<Invocation>();
				}
				copy.components.Add(copied);
				if (component == original)
				{
					counterpart = copied;
				}
			}
			copy.transform.parent = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.objects.Add(copy);
			foreach (Component component in copy.components.ToArray())
			{
				if (component is MonoBehaviour && copy.active)
				{
					Engine.Send((MonoBehaviour)component, "Awake", null);
				}
			}
			return counterpart;
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in Engine.objects.ToArray())
			{
				foreach (Component component in gameObject.components)
				{
					if (gameObject.active && component is MonoBehaviour && ((MonoBehaviour)component).enabled)
					{
						behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			return behaviours;
		}

		private static void Broadcast(string methodName)
		{
			foreach (MonoBehaviour behaviour in Engine.Behaviours())
			{
				if (behaviour.gameObject.active && behaviour.enabled)
				{
					Engine.Send(behaviour, methodName, null);
				}
			}
		}

		/// <summary>
		/// Calls the named method, of any access level, with the argument when it takes one. An
		/// exception is printed in one line, as the engine's console shows it.
		/// </summary>
		internal static object Send(MonoBehaviour behaviour, string methodName, object value)
		{
			Type type = behaviour.GetType();
			string key = type.FullName + "." + methodName;
			MethodInfo method;
			if (!Engine.mMethods.TryGetValue(key, out method))
			{
				method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy, null, Type.EmptyTypes, null);
				if (method == null)
				{
					foreach (MethodInfo candidate in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
					{
						if (candidate.Name == methodName && candidate.GetParameters().Length == 1)
						{
							method = candidate;
						}
					}
				}
				Engine.mMethods[key] = method;
			}
			if (method == null)
			{
				return null;
			}
			try
			{
				return method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				Engine.Report(e.InnerException, type.Name + "." + methodName);
				return null;
			}
		}

		private static void Report(Exception e, string where)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message + " (at " + where + ")");
		}

		internal sealed class Routine
		{
			private readonly MonoBehaviour mOwner;
			private readonly IEnumerator mBody;
			private double mResumeAt;
			internal long frame;

			internal Routine(MonoBehaviour owner, IEnumerator body)
			{
				this.mOwner = owner;
				this.mBody = body;
			}

			/// <summary>
			/// Runs on to the next yield when due; false once the routine has ended.
			/// </summary>
			internal bool Step()
			{
				this.frame = Engine.mFrames;
				if (Engine.now < this.mResumeAt - 0.0001)
				{
					return true;
				}
				try
				{
					if (!this.mBody.MoveNext())
					{
						return false;
					}
				}
				catch (Exception e)
				{
					Engine.Report(e, this.mOwner.GetType().Name + " coroutine");
					return false;
				}
				WaitForSeconds wait = this.mBody.Current as WaitForSeconds;
				this.mResumeAt = wait == null ? 0 : Engine.now + wait.seconds;
				return true;
			}
		}

		internal sealed class Invocation
		{
			internal readonly string methodName;
			internal double next;
			internal readonly float rate;

			internal Invocation(string methodName, double next, float rate)
			{
				this.methodName = methodName;
				this.next = next;
				this.rate = rate;
			}
		}
	}
}
