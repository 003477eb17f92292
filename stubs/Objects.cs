// Stand-in for the engine (UnityEngine): objects, components and the behaviours' services, written
// from what the scripts call. Not the engine's code: no physics, no renderer, no sound output.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private string mName = string.Empty;

		public virtual string name
		{
			get { return this.mName; }
			set { this.mName = value; }
		}

		/// <summary>
		/// A copy of the original's game object and its components, in the scene, awake.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate(original, position, rotation);
		}

		/// <summary>
		/// The object leaves the scene at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.keep = true;
		}

		internal Object Copy()
		{
			return (Object)this.MemberwiseClone();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		/// <summary>
		/// Host: an inactive object gets no messages and no ray hits it.
		/// </summary>
		public bool active = true;
		internal bool keep;
		internal bool isPrefab;
		internal List<Component> components = new List<Component>();

		/// <summary>
		/// A new object in the scene, with its Transform.
		/// </summary>
		public GameObject(string name) : this(name, false)
		{
		}

		private GameObject(string name, bool prefab)
		{
			this.name = name;
			this.isPrefab = prefab;
			this.AddComponent(typeof(Transform));
			if (!prefab)
			{
				Engine.objects.Add(this);
			}
		}

		/// <summary>
		/// Host: an object kept out of the scene, to be copied with Instantiate.
		/// </summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, true);
		}

		/// <summary>
		/// Host: the first active object in the scene of that name, else null.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in Engine.objects)
			{
				if (gameObject.active && gameObject.name == name)
				{
					return gameObject;
				}
			}
			return null;
		}

		public Transform transform
		{
			get { return (Transform)this.components[0]; }
		}

		public Collider collider
		{
			get { return (Collider)this.GetComponent(typeof(Collider)); }
		}

		public Rigidbody rigidbody
		{
			get { return (Rigidbody)this.GetComponent(typeof(Rigidbody)); }
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			this.components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				if (Engine.awakeLater != null)
				{
					Engine.awakeLater.Add(behaviour);
				}
				else if (this.active && !this.isPrefab)
				{
					Engine.Send(behaviour, "Awake", null);
				}
			}
			return component;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in this.components)
			{
				if (type.IsInstanceOfType(component))
				{
					return component;
				}
			}
			return null;
		}

		/// <summary>
		/// Host: every component of that type or a subtype.
		/// </summary>
		public Component[] GetComponents(Type type)
		{
			return this.components.FindAll(delegate(Component component) { return type.IsInstanceOfType(component); }).ToArray();
		}

		/// <summary>
		/// Host: calls the named method with its argument on each enabled behaviour of this
		/// object, as the engine does for a trigger entry or a collision.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			if (!this.active)
			{
				return;
			}
			foreach (Component component in this.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && behaviour.enabled)
				{
					Engine.Send(behaviour, methodName, value);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public override string name
		{
			get { return this.gameObject.name; }
			set { this.gameObject.name = value; }
		}

		public string tag
		{
			get { return this.gameObject.tag; }
		}

		public AudioSource audio
		{
			get { return (AudioSource)this.GetComponent(typeof(AudioSource)); }
		}

		public Collider collider
		{
			get { return this.gameObject.collider; }
		}

		public Rigidbody rigidbody
		{
			get { return this.gameObject.rigidbody; }
		}

		public Component GetComponent(Type type)
		{
			return this.gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		private Vector3 mLocalPosition;
		private Quaternion mLocalRotation = Quaternion.identity;

		/// <summary>
		/// Host: a child moves and turns with its parent.
		/// </summary>
		public Transform parent;

		public Vector3 position
		{
			get { return this.parent == null ? this.mLocalPosition : this.parent.position + this.parent.rotation * this.mLocalPosition; }
			set { this.mLocalPosition = this.parent == null ? value : Quaternion.Inverse(this.parent.rotation) * (value - this.parent.position); }
		}

		public Quaternion rotation
		{
			get { return this.parent == null ? this.mLocalRotation : this.parent.rotation * this.mLocalRotation; }
			set { this.mLocalRotation = this.parent == null ? value : Quaternion.Inverse(this.parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return this.rotation.eulerAngles; }
			set { this.rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Transform root
		{
			get { return this.parent == null ? this : this.parent.root; }
		}

		/// <summary>
		/// Turns by those Euler degrees about its own axes.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			this.rotation = this.rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		/// <summary>
		/// Moves along its own axes.
		/// </summary>
		public void Translate(float x, float y, float z)
		{
			this.position = this.position + this.rotation * new Vector3(x, y, z);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return this.rotation * direction;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<Engine.Routine> routines = new List<Engine.Routine>();
		internal List<Engine.Invocation> invocations = new List<Engine.Invocation>();

		/// <summary>
		/// Runs the routine to its first yield now, then on later frames.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.Routine running = new Engine.Routine(this, routine);
			if (running.Step())
			{
				this.routines.Add(running);
			}
			return new Coroutine();
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			this.invocations.Add(new Engine.Invocation(methodName, Engine.now + time, repeatRate));
		}

		public void CancelInvoke(string methodName)
		{
			this.invocations.RemoveAll(delegate(Engine.Invocation invocation) { return invocation.methodName == methodName; });
		}
	}

	public sealed class Coroutine
	{
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// An orthographic camera looking along +z from its position; its rotation is not used.
	/// </summary>
	public class Camera : Behaviour
	{
		/// <summary>
		/// Host: world units from the screen's centre to its top edge.
		/// </summary>
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (GameObject gameObject in Engine.objects)
				{
					Camera camera = (Camera)gameObject.GetComponent(typeof(Camera));
					if (gameObject.active && camera != null && camera.enabled)
					{
						if (gameObject.tag == "MainCamera")
						{
							return camera;
						}
						first = first ?? camera;
					}
				}
				return first;
			}
		}

		private float pixelsPerUnit
		{
			get { return Screen.height / (2f * this.orthographicSize); }
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = this.transform.position;
			return new Vector3((position.x - eye.x) * this.pixelsPerUnit + Screen.width / 2f, (position.y - eye.y) * this.pixelsPerUnit + Screen.height / 2f, position.z - eye.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = this.transform.position;
			return new Vector3((position.x - Screen.width / 2f) / this.pixelsPerUnit + eye.x, (position.y - Screen.height / 2f) / this.pixelsPerUnit + eye.y, position.z + eye.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(this.ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), new Vector3(0f, 0f, 1f));
		}
	}

	/// <summary>
	/// A box centred on its transform, not turned with it.
	/// </summary>
	public class Collider : Component
	{
		/// <summary>
		/// Host: the box's size.
		/// </summary>
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class CharacterController : Collider
	{
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Kept as set; nothing moves the body.
		/// </summary>
		public Vector3 velocity;
	}

	public static class Physics
	{
		/// <summary>
		/// Host: the pairs that IgnoreCollision was given.
		/// </summary>
		public static readonly List<KeyValuePair<Collider, Collider>> ignored = new List<KeyValuePair<Collider, Collider>>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Physics.Raycast(ray, out hitInfo, Mathf.Infinity);
		}

		/// <summary>
		/// The nearest active box that the ray passes through within maxDistance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			float nearest = maxDistance;
			foreach (GameObject gameObject in Engine.objects)
			{
				Collider box = gameObject.collider;
				if (!gameObject.active || box == null)
				{
					continue;
				}
				float enter = 0f;
				float exit = Mathf.Infinity;
				Vector3 centre = gameObject.transform.position;
				float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
				float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] low = { centre.x - box.size.x / 2f, centre.y - box.size.y / 2f, centre.z - box.size.z / 2f };
				float[] high = { centre.x + box.size.x / 2f, centre.y + box.size.y / 2f, centre.z + box.size.z / 2f };
				for (int axis = 0; axis < 3; axis++)
				{
					if (direction[axis] == 0f)
					{
						if (origin[axis] < low[axis] || origin[axis] > high[axis])
						{
							exit = -1f;
						}
						continue;
					}
					float t1 = (low[axis] - origin[axis]) / direction[axis];
					float t2 = (high[axis] - origin[axis]) / direction[axis];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter <= nearest)
				{
					nearest = enter;
					found = true;
					hitInfo.collider = box;
					hitInfo.rigidbody = gameObject.rigidbody;
					hitInfo.point = ray.origin + ray.direction * enter;
				}
			}
			return found;
		}

		public static void IgnoreCollision(Collider collider1, Collider collider2)
		{
			Physics.ignored.Add(new KeyValuePair<Collider, Collider>(collider1, collider2));
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;

		/// <summary>
		/// Host: made when the host delivers a collision.
		/// </summary>
		public Collision(GameObject gameObject, ContactPoint[] contacts)
		{
			this.gameObject = gameObject;
			this.contacts = contacts;
		}
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Host: seconds.
		/// </summary>
		public float length;

		/// <summary>
		/// Host: a blank clip of that name and length.
		/// </summary>
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake;
		public float volume = 1f;
		public float pitch = 1f;
		private bool mPlaying;
		private float mStartTime;

		public void Play()
		{
			this.mPlaying = true;
			this.mStartTime = Time.time;
		}

		public void Stop()
		{
			this.mPlaying = false;
		}

		/// <summary>
		/// From Play until Stop, or until the clip's length has passed unless it loops.
		/// </summary>
		public bool isPlaying
		{
			get { return this.mPlaying && this.clip != null && (this.loop || Time.time < this.mStartTime + this.clip.length - 0.0001f); }
		}
	}

	public class AnimationClip : Object
	{
		public WrapMode wrapMode;

		/// <summary>
		/// Host: a blank clip of that name.
		/// </summary>
		public AnimationClip(string name)
		{
			this.name = name;
		}
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> mStates = new Dictionary<string, AnimationState>();

		/// <summary>
		/// Host: the name of the clip playing.
		/// </summary>
		public string playing;

		public void CrossFade(string animation)
		{
			this.playing = animation;
		}

		public AnimationState this[string name]
		{
			get
			{
				if (!this.mStates.ContainsKey(name))
				{
					this.mStates[name] = new AnimationState();
				}
				return this.mStates[name];
			}
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}
