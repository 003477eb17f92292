/*
 * Builds the named scene when the engine calls Load at the end of a frame. Each case creates game
 * objects through the small helpers below, adds components and fills their public fields, and
 * several level names share one builder. The engine holds back Awake until the loader returns, so
 * every field set here is already in place when the behaviours wake. An unknown name prints one
 * line and leaves the scene holding only the objects kept across loads.
 */
using System;
using UnityEngine;

/// <summary>
/// The host's scene loader: builds each scene's objects, names, components and inspector values.
/// Art and sound are blank placeholders with plain names.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// One skin serves every menuSkin.
	/// </summary>
	private static readonly GUISkin mSkin = new GUISkin();

	public static void Load(string name)
	{
		switch (name)
		{
			case "Splash":
				MainMenu mainMenu = (MainMenu)Scenes.Make("Main Menu", typeof(MainMenu));
				mainMenu.menuSkin = Scenes.mSkin;
				// Inactive, so GameObject.Find, Raycast and Show skip these objects while they
				// stay that way.
				mainMenu.lightn1 = Scenes.Hidden("Lightning 1");
				mainMenu.lightn2 = Scenes.Hidden("Lightning 2");
				mainMenu.lightn3 = Scenes.Hidden("Lightning 3");
				// The menu object's own AudioSource, found through the behaviour's audio property;
				// it stays silent until something calls Play.
				Scenes.Sound(mainMenu.gameObject, "Thunder", 2f);
				Scenes.Music();
				break;
			case "Options":
				MainMenu2 optionsMenu = (MainMenu2)Scenes.Make("Options Menu", typeof(MainMenu2));
				optionsMenu.menuSkin = Scenes.mSkin;
				Scenes.Sound(optionsMenu.gameObject, "Click", 1f);
				Scenes.Music();
				break;
			case "Level One":
			case "Level Two":
			case "Level Three":
			case "Level Five":
			case "Level Six":
			case "Level Eight":
				Scenes.WireLevel();
				break;
			case "Level Four":
			case "Level Seven":
			case "Level Nine":
				Scenes.CannonLevel();
				break;
			case "Splash Edge":
				// The object is named Splash although the scene is Splash Edge; commands must use
				// the object name.
				SplashScreen splash = (SplashScreen)Scenes.Make("Splash", typeof(SplashScreen));
				splash.playButton = Scenes.Texture("play");
				splash.optionsButton = Scenes.Texture("options");
				splash.exitButton = Scenes.Texture("exit");
				break;
			case "Info":
				ShowInfo info = (ShowInfo)Scenes.Make("Info", typeof(ShowInfo));
				info.backdrop = Scenes.Texture("backdrop");
				info.playButton = Scenes.Texture("play");
				info.gameOverShadow = new GUIStyle();
				break;
			case "Level 10":
				Scenes.BridgeLevel();
				break;
			default:
				Console.WriteLine("No scene named " + name);
				break;
		}
	}

	private static void WireLevel()
	{
		// Size 8 on the default 480-pixel-high screen gives 480 / 16 = 30 pixels per world unit.
		Camera camera = Scenes.MainCamera(8f, new Vector3(0f, 0f, -10f));
		// Starts at (-4, -5), the same point that mStartXPosition and mStartYPosition are given
		// below.
		GameObject handle = Scenes.Box("Handle Smaller", new Vector3(-4f, -5f, 0f), true);
		handle.AddComponent(typeof(CheckCollision));
		Transform slider = new GameObject("Slider").transform;
		GameObject volumeSlider = Scenes.Box("Volume Slider", new Vector3(3.5f, -7f, 0f), true);
		// Slider sits unturned at the origin, so after parenting the box still reports (3.5, -7,
		// 0), and moving Slider carries it along.
		volumeSlider.transform.parent = slider;
		MaceMinigame game = (MaceMinigame)Scenes.Make("Game", typeof(MaceMinigame));
		game.menuSkin = Scenes.mSkin;
		game.handle = handle;
		game.theCamera = camera;
		game.volumeSlider = volumeSlider.transform;
		game.slider = slider;
		game.mace = new GameObject("Mace").transform;
		game.pointLight = Scenes.Make("Point Light", typeof(Light)).transform;
		game.pointLight.gameObject.active = false;
		game.lightn1 = Scenes.Hidden("Lightning 1");
		game.lightn2 = Scenes.Hidden("Lightning 2");
		game.lightn3 = Scenes.Hidden("Lightning 3");
		// These are not stored in any field; their colliders let Raycast hit them, and the trigger
		// and collide commands reach them by name.
		Scenes.Box("Wire", new Vector3(0f, 0f, 0f), false);
		Scenes.Box("Game Completed", new Vector3(0f, 0f, 0f), false);
		game.digitsTex = Scenes.Digits();
		game.colonTex = Scenes.Texture(":");
		game.mStartXPosition = -4f;
		game.mStartYPosition = -5f;
		game.mMaceStart = 5f;
		game.AudioClipLightning = new AudioClip("Lightning", 2f);
		game.AudioClipMetalGrind = new AudioClip("Grind", 2f);
		Scenes.Make("Lava", typeof(moveLava));
		Scenes.Make("Pendulum", typeof(PendulumSway));
		Scenes.Make("Spinner", typeof(Rotate));
		Scenes.Music();
	}

	private static void CannonLevel()
	{
		// Size 10 gives 480 / 20 = 24 pixels per unit on the default screen, with the view centred
		// at x = -10.
		Camera camera = Scenes.MainCamera(10f, new Vector3(-10f, 0f, -10f));
		GameObject cannon = Scenes.Box("Cannon", new Vector3(-34f, -6f, 0f), true);
		cannon.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		GameObject barrel = new GameObject("Barrel");
		barrel.transform.parent = cannon.transform;
		// Set after parenting, so the barrel's local offset is zero and it stays on the cannon's
		// centre however either turns.
		barrel.transform.position = cannon.transform.position;
		barrel.transform.rotation = Quaternion.Euler(300f, 90f, 0f);
		Transform launcher = new GameObject("Launcher").transform;
		launcher.parent = barrel.transform;
		// Two units along the barrel's own z axis, and parented to it, so the launch point follows
		// the barrel's aim.
		launcher.position = barrel.transform.position + barrel.transform.TransformDirection(new Vector3(0f, 0f, 2f));
		launcher.rotation = barrel.transform.rotation;
		// A prefab stays out of the scene. Its behaviours are queued for Awake like any others,
		// but EndFrame skips prefabs, so only an Instantiate copy (Cannon Ball(Clone)) wakes.
		GameObject ball = GameObject.Prefab("Cannon Ball");
		ball.AddComponent(typeof(Collider));
		((Projectile)ball.AddComponent(typeof(Projectile))).explosion = GameObject.Prefab("Explosion");
		CannonController controller = (CannonController)Scenes.Make("Cannon Controller", typeof(CannonController));
		controller.menuSkin = Scenes.mSkin;
		controller.cannon = cannon;
		controller.barrel = barrel;
		controller.theCamera = camera;
		controller.slider = new GameObject("Slider").transform;
		controller.volumeSlider = Scenes.Box("Volume Slider", new Vector3(3.5f, -8f, 0f), true).transform;
		controller.volumeSlider.parent = controller.slider;
		controller.launcher = launcher;
		controller.digitsTex = Scenes.Digits();
		controller.colonTex = Scenes.Texture(":");
		// The prefab's own Rigidbody; Instantiate given a component returns the matching component
		// of the copy.
		controller.projectile = (Rigidbody)ball.AddComponent(typeof(Rigidbody));
		Scenes.Sound(controller.gameObject, "Shot", 1f);
		// Three crates at x = 2, 4 and 6; each DestroyCrate's Awake adds its crate to the shared
		// crate list once the loader returns.
		for (int i = 1; i <= 3; i++)
		{
			GameObject crate = Scenes.Box("Crate " + i, new Vector3(2f * i, 0f, 0f), false);
			crate.tag = "Crate";
			crate.AddComponent(typeof(DestroyCrate));
		}
		NumberWheel number = (NumberWheel)Scenes.Make("Number", typeof(NumberWheel));
		// Number gets two barrel transforms and Wheel none; the loop then gives both the same
		// step, turn and clip.
		number.mBarrels = new Transform[] { new GameObject("Barrel 1").transform, new GameObject("Barrel 2").transform };
		NumberWheel wheel = (NumberWheel)Scenes.Make("Wheel", typeof(NumberWheel));
		wheel.mBarrels = new Transform[0];
		foreach (NumberWheel spinner in new NumberWheel[] { number, wheel })
		{
			spinner.mIncrementBy = 10;
			spinner.mRotateAmount = 360;
			spinner.AudioClipSpinning = new AudioClip("Spin", 2f);
		}
		Scenes.Music();
	}

	private static void BridgeLevel()
	{
		PlankBridge bridge = (PlankBridge)Scenes.Make("Bridge", typeof(PlankBridge));
		((SoundControllerB)bridge.gameObject.AddComponent(typeof(SoundControllerB))).wood = new AudioClip("Creak", 1f);
		bridge.pole = GameObject.Prefab("Pole").transform;
		bridge.plank1 = GameObject.Prefab("Plank 1").transform;
		bridge.plank2 = GameObject.Prefab("Plank 2").transform;
		bridge.plank3 = GameObject.Prefab("Plank 3").transform;
		bridge.plank4 = GameObject.Prefab("Plank 4").transform;
		bridge.plank5 = GameObject.Prefab("Plank 5").transform;
		bridge.errorSound = new AudioClip("Error", 1f);
		// Only this camera is tagged MainCamera, so Camera.main returns it and not the overhead
		// camera.
		bridge.mainCamera = Scenes.MainCamera(5f, new Vector3(4f, 6.3f, -2f));
		bridge.overheadCamera = (Camera)Scenes.Make("Overhead Camera", typeof(Camera));
		bridge.overheadCamera.transform.position = new Vector3(8f, 20f, 7f);
		bridge.trackPlayer = new GameObject("Track Player").transform;
		bridge.glow = (Light)Scenes.Make("Glow", typeof(Light));
		RemoteMove player = (RemoteMove)Scenes.Make("Player", typeof(RemoteMove));
		player.gameObject.AddComponent(typeof(Animation));
		// CharacterController is a Collider, so Raycast can hit the player's default 1x1x1 box.
		player.gameObject.AddComponent(typeof(CharacterController));
		player.idleAnimation = new AnimationClip("idle");
		player.walkAnimation = new AnimationClip("walk");
		player.trackPlayer = bridge.trackPlayer;
		player.haloLight = (Light)Scenes.Make("Halo", typeof(Light));
		bridge.player = player.transform;
		// One texture per slot of arrTimeLeft, named time 0, time 1 and so on.
		for (int i = 0; i < bridge.arrTimeLeft.Length; i++)
		{
			bridge.arrTimeLeft[i] = Scenes.Texture("time " + i);
		}
		bridge.btnTexture1 = Scenes.Texture("plank 1");
		bridge.btnTexture2 = Scenes.Texture("plank 2");
		bridge.btnTexture3 = Scenes.Texture("plank 3");
		bridge.btnTexture4 = Scenes.Texture("plank 4");
		bridge.btnTexture5 = Scenes.Texture("plank 5");
		bridge.btnLives0 = Scenes.Texture("lives 0");
		bridge.btnLives1 = Scenes.Texture("lives 1");
		bridge.btnLives2 = Scenes.Texture("lives 2");
		bridge.btnLives3 = Scenes.Texture("lives 3");
		bridge.btnLives4 = Scenes.Texture("lives 4");
		bridge.btnLives5 = Scenes.Texture("lives 5");
		bridge.backButton = Scenes.Texture("back");
		bridge.exitButton = Scenes.Texture("exit");
		bridge.moveButtonUp = Scenes.Texture("up");
		bridge.moveButtonDown = Scenes.Texture("down");
		bridge.moveButtonBack = Scenes.Texture("move back");
		bridge.moveButtonForward = Scenes.Texture("forward");
	}

	/// <summary>
	/// The background music, in each scene of the wire game.
	/// </summary>
	private static void Music()
	{
		// Blank clips of 20, 25 and 30 seconds; a source playing one without loop stops counting
		// as playing after that time.
		SoundController music = (SoundController)Scenes.Make("Music", typeof(SoundController));
		music.AudioClipTrackOne = new AudioClip("Track 1", 20f);
		music.AudioClipTrackTwo = new AudioClip("Track 2", 25f);
		music.AudioClipTrackThree = new AudioClip("Track 3", 30f);
	}

	/// <summary>
	/// The new object joins the scene at once; the caller casts the returned component to its type.
	/// </summary>
	private static Component Make(string name, Type component)
	{
		return new GameObject(name).AddComponent(component);
	}

	private static Camera MainCamera(float orthographicSize, Vector3 position)
	{
		Camera camera = (Camera)Scenes.Make("Main Camera", typeof(Camera));
		// The tag makes Camera.main pick this camera; for example, size 5 on a 480-pixel-high
		// screen gives 48 pixels per unit.
		camera.gameObject.tag = "MainCamera";
		camera.orthographicSize = orthographicSize;
		camera.transform.position = position;
		return camera;
	}

	/// <summary>
	/// An object with a 1x1x1 box, and a Rigidbody when asked.
	/// </summary>
	private static GameObject Box(string name, Vector3 position, bool withRigidbody)
	{
		GameObject box = new GameObject(name);
		box.transform.position = position;
		// The Collider keeps its default size. A Rigidbody only holds a velocity, which Show
		// prints when it is nonzero.
		box.AddComponent(typeof(Collider));
		if (withRigidbody)
		{
			box.AddComponent(typeof(Rigidbody));
		}
		return box;
	}

	private static Transform Hidden(string name)
	{
		GameObject hidden = new GameObject(name);
		hidden.active = false;
		return hidden.transform;
	}

	/// <summary>
	/// Each call adds another AudioSource, which stays silent until Play is called on it.
	/// </summary>
	private static void Sound(GameObject gameObject, string clip, float length)
	{
		((AudioSource)gameObject.AddComponent(typeof(AudioSource))).clip = new AudioClip(clip, length);
	}

	private static Texture2D Texture(string name)
	{
		// The GUI lists a texture by its name, so Show prints play, exit and the like.
		Texture2D texture = new Texture2D(64, 64);
		texture.name = name;
		return texture;
	}

	private static Texture[] Digits()
	{
		Texture[] digits = new Texture[10];
		for (int i = 0; i < 10; i++)
		{
			// Slot i holds the texture named i, so digits[7] is named 7.
			digits[i] = Scenes.Texture(i.ToString());
		}
		return digits;
	}
}
