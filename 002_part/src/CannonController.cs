/*
 * Runs one cannon level: it slides the cannon in from the left, counts down a 60-second limit
 * drawn with digit textures, and turns touches or the Fire1 button into barrel pitch, cannon drags
 * and shots. When the level is finished or time runs out, it moves the cannon off and loads
 * another scene. FixedUpdate drives the movement and input, OnGUI draws the buttons and the clock,
 * and the two share mStartTime, elapsedTime, mblnTimeUp and mblnLevelCompleted. Start reads the
 * stored level number, which picks the best-time key, the restart scene and the next level. The
 * crate tally kept by DestroyCrate is reset before each scene change.
 */
using System;

[System.Serializable]
public class CannonController : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin menuSkin;
	public UnityEngine.GameObject cannon;
	public UnityEngine.GameObject barrel;
	public UnityEngine.Camera theCamera;
	public UnityEngine.Transform volumeSlider;
	public UnityEngine.Transform slider;
	public UnityEngine.Vector3 currentSliderTouchAsVector3;
	public UnityEngine.Vector3 previousSliderTouchAsVector3;
	public float sliderLeft;
	public float sliderRight;
	public UnityEngine.Quaternion startRot;
	public float distanceSliderTouchXMoved;
	public string mstrSliderMoveDirection;
	private float spherePosX;
	public string mstrFeedback;
	public string mstrFeedbackB;
	public string mstrFeedbackC;
	public UnityEngine.Texture backTex;
	public UnityEngine.Texture playTex;
	public bool cannonTouchBegin;
	public bool mblnTimeUp;
	public bool mblnLevelCompleted;
	public int mFastestTime;
	public int time1;
	public int time2;
	public int time3;
	public int time4;
	public UnityEngine.Texture[] digitsTex;
	public UnityEngine.Texture colonTex;
	public bool mCannonMovedIntoPostion;
	public int mLevelLoaded;
	public float mStartTime;
	public float elapsedTime;
	public int mButtonWidth;
	public int mButtonHeight;
	public string mPlayButtonStyle;
	public string mBackButtonStyle;
	public UnityEngine.Rigidbody projectile;
	public int speed;
	public UnityEngine.Transform launcher;
	public float touchCannonBegin;
	public float holdDownTime;
	public float fireRate;
	private float nextFire;

	public CannonController()
	{
		// Holds one texture per decimal digit; time1 to time4 index into it, so each must stay
		// between 0 and 9.
		this.digitsTex = new UnityEngine.Texture[10];
		this.mButtonWidth = 100;
		this.mButtonHeight = 100;
		this.mPlayButtonStyle = "Play Button";
		this.mBackButtonStyle = "Back Button";
		this.speed = 20;
		// holdDownTime is how many seconds a cannon touch must be held before a drag moves the
		// cannon; fireRate is the minimum gap in seconds between Fire1 shots.
		this.holdDownTime = 1f;
		this.fireRate = 0.5f;
	}

	public virtual void Awake()
	{
		// Screens narrower than 500 pixels get 64-pixel buttons and the smaller style names, which
		// OnGUI looks up in menuSkin.
		if (UnityEngine.Screen.width < 500)
		{
			this.mButtonWidth = 64;
			this.mButtonHeight = 64;
			this.mPlayButtonStyle = "Play S Button";
			this.mBackButtonStyle = "Back S Button";
		}
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = this.menuSkin;
		// Play restarts the current level after clearing the crate tally; only levels 9 and 7 are
		// named, so any other level number reloads Level Four.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(10f, 10f, (float)this.mButtonWidth, (float)this.mButtonHeight), string.Empty, UnityEngine.GUI.skin.GetStyle(this.mPlayButtonStyle)))
		{
			DestroyCrate.setNumberOfDestroyedCrates(0);
			DestroyCrate.resetArray();
			this.mCannonMovedIntoPostion = false;
			if (this.mLevelLoaded == 9)
			{
				UnityEngine.Application.LoadLevel("Level Nine");
			}
			else
			{
				if (this.mLevelLoaded == 7)
				{
					UnityEngine.Application.LoadLevel("Level Seven");
				}
				else
				{
					UnityEngine.Application.LoadLevel("Level Four");
				}
			}
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(10f, (float)(UnityEngine.Screen.height - 110), (float)this.mButtonWidth, (float)this.mButtonHeight), string.Empty, UnityEngine.GUI.skin.GetStyle(this.mBackButtonStyle)))
		{
			DestroyCrate.setNumberOfDestroyedCrates(0);
			DestroyCrate.resetArray();
			UnityEngine.Application.LoadLevel("Splash");
		}
		// Once time is up, the clock is no longer drawn and only the two buttons remain.
		if (this.mblnTimeUp)
		{
			return;
		}
		string digitText = null;
		// mStartTime stays zero until moveCannonIntoPlace first moves the cannon, so the clock
		// shows 00:00 until then.
		if (this.mStartTime == 0f)
		{
			this.time1 = 0;
			this.time2 = 0;
			this.time3 = 0;
			this.time4 = 0;
		}
		else
		{
			if (!this.mblnLevelCompleted)
			{
				// elapsedTime holds the seconds left, not the seconds used: mStartTime is set 60
				// seconds ahead, so a value of 45.3 means 45.3 seconds remain.
				this.elapsedTime = this.mStartTime - UnityEngine.Time.time;
				if (this.elapsedTime <= 0f)
				{
					// removeCannon takes the first step here; FixedUpdate moves the cannon on
					// once mblnTimeUp is set.
					this.removeCannon();
					this.mblnTimeUp = true;
					return;
				}
				if (this.elapsedTime < 60f)
				{
					this.time1 = 0;
					this.time2 = 0;
					if (this.elapsedTime < 10f)
					{
						this.time3 = 0;
						// Below ten seconds the cast truncates, so 7.8 shows as 07.
						this.time4 = (int)this.elapsedTime;
					}
					else
					{
						// For 10 to 60 seconds, the tens and units come from the first two
						// characters of the number's text: 23.41 becomes "23.41", which gives 2
						// and 3.
						digitText = this.elapsedTime.ToString().Substring(0, 1);
						this.time3 = UnityScript.Lang.UnityBuiltins.parseInt(digitText);
						digitText = this.elapsedTime.ToString().Substring(1, 1);
						this.time4 = UnityScript.Lang.UnityBuiltins.parseInt(digitText);
					}
				}
			}
		}
		// The digits and the colon are drawn as empty-style buttons so only the textures show;
		// clicking them does nothing.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(130f, (float)(UnityEngine.Screen.height - 80), 30f, 40f), this.digitsTex[this.time1], (UnityEngine.GUIStyle)string.Empty))
		{
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(172f, (float)(UnityEngine.Screen.height - 80), 30f, 40f), this.digitsTex[this.time2], (UnityEngine.GUIStyle)string.Empty))
		{
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(215f, (float)(UnityEngine.Screen.height - 80), 30f, 40f), this.colonTex, (UnityEngine.GUIStyle)string.Empty))
		{
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(260f, (float)(UnityEngine.Screen.height - 80), 30f, 40f), this.digitsTex[this.time3], (UnityEngine.GUIStyle)string.Empty))
		{
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(302f, (float)(UnityEngine.Screen.height - 80), 30f, 40f), this.digitsTex[this.time4], (UnityEngine.GUIStyle)string.Empty))
		{
		}
	}

	public virtual void Start()
	{
		this.mLevelLoaded = UnityEngine.PlayerPrefs.GetInt("currentLevel");
		this.startRot = this.barrel.transform.rotation;
		if (this.mLevelLoaded == 9)
		{
			this.mFastestTime = UnityEngine.PlayerPrefs.GetInt("level9Time");
		}
		else
		{
			if (this.mLevelLoaded == 7)
			{
				this.mFastestTime = UnityEngine.PlayerPrefs.GetInt("level7Time");
			}
			else
			{
				this.mFastestTime = UnityEngine.PlayerPrefs.GetInt("level4Time");
			}
		}
		// Caches the slider's screen x and the screen x of world points 0.5 and 6.5, the ends of
		// the slider's travel; the touch code itself works in world units.
		UnityEngine.Vector3 spherePoint = this.theCamera.WorldToScreenPoint(this.volumeSlider.position);
		this.spherePosX = spherePoint.x;
		UnityEngine.Vector3 leftPoint = this.theCamera.WorldToScreenPoint(new UnityEngine.Vector3(0.5f, 0f, 0f));
		this.sliderLeft = leftPoint.x;
		UnityEngine.Vector3 rightPoint = this.theCamera.WorldToScreenPoint(new UnityEngine.Vector3(6.5f, 0f, 0f));
		this.sliderRight = rightPoint.x;
	}

	/// <summary>
	/// Slides the cannon right at 1.5 units per second until x reaches -18.14, then latches
	/// mCannonMovedIntoPostion so later calls, including those made while the cannon is being
	/// dragged, return at once.
	/// </summary>
	public virtual void moveCannonIntoPlace()
	{
		if (this.mCannonMovedIntoPostion)
		{
			return;
		}
		if (this.cannon.transform.position.x >= -18.14f)
		{
			this.mCannonMovedIntoPostion = true;
		}
		else
		{
			float newX = this.cannon.transform.position.x + 1.5f * UnityEngine.Time.deltaTime;
			UnityEngine.Vector3 newPosition = this.cannon.transform.position;
			newPosition.x = newX;
			this.cannon.transform.position = newPosition;
			// The deadline is reset on every moving step, so the 60-second countdown effectively
			// starts from the last step of the slide-in.
			this.mStartTime = UnityEngine.Time.time + 60f;
		}
	}

	/// <summary>
	/// Slides the cannon left at 1.5 units per second and stops at x -34.
	/// </summary>
	public virtual void removeCannon()
	{
		if (this.cannon.transform.position.x <= -34f)
		{
			return;
		}
		float newX = this.cannon.transform.position.x - 1.5f * UnityEngine.Time.deltaTime;
		UnityEngine.Vector3 newPosition = this.cannon.transform.position;
		newPosition.x = newX;
		this.cannon.transform.position = newPosition;
	}

	/// <summary>
	/// Computes, in world x, the signed step between the last two slider touches; the direction
	/// string is left unchanged when the touch did not move. A step of 0.4 or more either way, such
	/// as 0.5, is treated as a jump and zeroed.
	/// </summary>
	public virtual void setDistanceSliderTouchMoved()
	{
		float distance = this.currentSliderTouchAsVector3.x - this.previousSliderTouchAsVector3.x;
		this.distanceSliderTouchXMoved = distance;
		if (this.currentSliderTouchAsVector3.x > this.previousSliderTouchAsVector3.x)
		{
			this.mstrSliderMoveDirection = "right";
		}
		else
		{
			if (this.currentSliderTouchAsVector3.x < this.previousSliderTouchAsVector3.x)
			{
				this.mstrSliderMoveDirection = "left";
			}
		}
		if (this.distanceSliderTouchXMoved >= 0.4f || this.distanceSliderTouchXMoved <= -0.4f)
		{
			this.distanceSliderTouchXMoved = 0f;
		}
	}

	public virtual void setCurrentSliderTouchAsVector3(float touchX)
	{
		// Converts the touch's screen x with y and depth set to zero, then recomputes the step
		// from the previous touch straight away.
		this.currentSliderTouchAsVector3 = this.theCamera.ScreenToWorldPoint(new UnityEngine.Vector3(touchX, 0f, 0f));
		this.setDistanceSliderTouchMoved();
	}

	public virtual void setPreviousSliderTouchAsVector3(float touchX)
	{
		this.previousSliderTouchAsVector3 = this.theCamera.ScreenToWorldPoint(new UnityEngine.Vector3(touchX, 0f, 0f));
	}

	public virtual void FixedUpdate()
	{
		// After time is up, only the exit slide runs, so touches and shots are ignored.
		if (this.mblnTimeUp == true)
		{
			this.removeCannon();
			return;
		}
		// On completion, the remaining whole seconds are saved if they beat the stored value,
		// since more time left means a faster finish. currentLevel is then advanced: 9 goes to 1,
		// 7 to 8, and any other level to 5.
		if (DestroyCrate.getLevelOver() == true)
		{
			this.mblnLevelCompleted = true;
			DestroyCrate.setNumberOfDestroyedCrates(0);
			DestroyCrate.resetArray();
			if (this.mFastestTime < UnityScript.Lang.UnityBuiltins.parseInt(this.elapsedTime))
			{
				if (this.mLevelLoaded == 9)
				{
					UnityEngine.PlayerPrefs.SetInt("level9Time", UnityScript.Lang.UnityBuiltins.parseInt(this.elapsedTime));
				}
				else
				{
					if (this.mLevelLoaded == 7)
					{
						UnityEngine.PlayerPrefs.SetInt("level7Time", UnityScript.Lang.UnityBuiltins.parseInt(this.elapsedTime));
					}
					else
					{
						UnityEngine.PlayerPrefs.SetInt("level4Time", UnityScript.Lang.UnityBuiltins.parseInt(this.elapsedTime));
					}
				}
			}
			if (this.mLevelLoaded == 9)
			{
				UnityEngine.PlayerPrefs.SetInt("currentLevel", 1);
				UnityEngine.Application.LoadLevel("Level One");
			}
			else
			{
				if (this.mLevelLoaded == 7)
				{
					UnityEngine.PlayerPrefs.SetInt("currentLevel", 8);
					UnityEngine.Application.LoadLevel("Level Eight");
				}
				else
				{
					UnityEngine.PlayerPrefs.SetInt("currentLevel", 5);
					UnityEngine.Application.LoadLevel("Level Five");
				}
			}
			this.removeCannon();
			return;
		}
		this.moveCannonIntoPlace();
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
		{
			if (UnityEngine.Input.touchCount <= 0)
			{
				return;
			}
			UnityEngine.Touch touch = UnityEngine.Input.GetTouch(0);
			// Lifting the finger recentres the slider at world x 3.5, midway between its ends at
			// 0.5 and 6.5, whatever was touched.
			if (touch.phase == UnityEngine.TouchPhase.Ended)
			{
				float endedX = 3.5f;
				UnityEngine.Vector3 endedPosition = this.volumeSlider.position;
				endedPosition.x = endedX;
				this.volumeSlider.position = endedPosition;
			}
			string touchedName = string.Empty;
			UnityEngine.RaycastHit hit = default(UnityEngine.RaycastHit);
			UnityEngine.Vector3 touchPoint = new UnityEngine.Vector3(UnityEngine.Input.GetTouch(0).position.x, UnityEngine.Input.GetTouch(0).position.y, 0f);
			// Picking uses Camera.main, while the slider and drag conversions use theCamera.
			UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(touchPoint);
			if (UnityEngine.Physics.Raycast(ray, out hit) && hit.rigidbody != null)
			{
				// This reads the rigidbody of the object hit, so a collider without one counts as a
				// touch on anything else.
				touchedName = hit.rigidbody.gameObject.name;
			}
			if (touchedName == "Volume Slider")
			{
				this.cannonTouchBegin = false;
				// While the barrel is inside its 280 to 320 degree window, holding the slider at
				// the right end (6.25 or more) turns the barrel by -0.6 degrees each step, and
				// holding it at the left end (0.75 or less) turns it by +0.6.
				if ((((this.barrel.transform.eulerAngles.x < 320f) && (this.barrel.transform.eulerAngles.x > 280f)) && (this.volumeSlider.position.x >= 6.25f)))
				{
					this.barrel.transform.Rotate(-0.6f, 0f, 0f);
					return;
				}
				if ((((this.barrel.transform.eulerAngles.x < 320f) && (this.barrel.transform.eulerAngles.x > 280f)) && (this.volumeSlider.position.x <= 0.75f)))
				{
					this.barrel.transform.Rotate(0.6f, 0f, 0f);
					return;
				}
				// A new touch on the slider records the start point and snaps the slider to the
				// centre, so the drag is measured from there.
				if (touch.phase == UnityEngine.TouchPhase.Began)
				{
					this.setPreviousSliderTouchAsVector3(UnityEngine.Input.GetTouch(0).position.x);
					float beganX = 3.5f;
					UnityEngine.Vector3 beganPosition = this.volumeSlider.position;
					beganPosition.x = beganX;
					this.volumeSlider.position = beganPosition;
					return;
				}
				else
				{
					if (touch.phase == UnityEngine.TouchPhase.Moved)
					{
						// If the barrel has gone past the window, it is set just inside, to 319.8
						// or 280.2 degrees, and no turning happens this step.
						if (this.barrel.transform.eulerAngles.x > 320f)
						{
							float maxAngle = 319.8f;
							UnityEngine.Vector3 maxAngles = this.barrel.transform.eulerAngles;
							maxAngles.x = maxAngle;
							this.barrel.transform.eulerAngles = maxAngles;
						}
						else
						{
							if (this.barrel.transform.eulerAngles.x < 280f)
							{
								float minAngle = 280.2f;
								UnityEngine.Vector3 minAngles = this.barrel.transform.eulerAngles;
								minAngles.x = minAngle;
								this.barrel.transform.eulerAngles = minAngles;
							}
							else
							{
								if (this.barrel.transform.eulerAngles.x <= 320f && this.barrel.transform.eulerAngles.x >= 280f)
								{
									// The slider moves by the filtered step, while the barrel
									// turns a fixed 0.8 degrees in the drag direction, so turn
									// speed does not depend on how far the finger moved.
									this.setCurrentSliderTouchAsVector3(UnityEngine.Input.GetTouch(0).position.x);
									float sliderX = this.volumeSlider.position.x + this.distanceSliderTouchXMoved;
									UnityEngine.Vector3 sliderPosition = this.volumeSlider.position;
									sliderPosition.x = sliderX;
									this.volumeSlider.position = sliderPosition;
									if (this.previousSliderTouchAsVector3.x < this.currentSliderTouchAsVector3.x)
									{
										this.barrel.transform.Rotate(-0.8f, 0f, 0f);
									}
									else
									{
										if (this.previousSliderTouchAsVector3.x > this.currentSliderTouchAsVector3.x)
										{
											this.barrel.transform.Rotate(0.8f, 0f, 0f);
										}
									}
									// Saving this touch as the previous one makes the next step
									// measure only new movement.
									this.setPreviousSliderTouchAsVector3(UnityEngine.Input.GetTouch(0).position.x);
								}
							}
						}
						return;
					}
				}
			}
			else
			{
				// A cannon touch fires once, on its Began frame. Holding it longer than
				// holdDownTime then lets the finger drag the cannon along x until the touch ends.
				if (touchedName == "Cannon")
				{
					if (this.cannonTouchBegin)
					{
						if (UnityEngine.Time.time > this.touchCannonBegin + this.holdDownTime)
						{
							UnityEngine.Vector3 worldTouch = this.theCamera.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.GetTouch(0).position.x, 0f, 0f));
							float cannonX = worldTouch.x;
							UnityEngine.Vector3 cannonPosition = this.cannon.transform.position;
							cannonPosition.x = cannonX;
							this.cannon.transform.position = cannonPosition;
						}
						if (touch.phase == UnityEngine.TouchPhase.Ended)
						{
							this.cannonTouchBegin = false;
						}
					}
					else
					{
						if (touch.phase == UnityEngine.TouchPhase.Began)
						{
							this.touchCannonBegin = UnityEngine.Time.time;
							this.audio.Play();
							// The shot starts at the launcher, travels along the launcher's
							// forward axis at speed units per second, and is set to ignore
							// collisions with the collider on the launcher's root object.
							UnityEngine.Rigidbody firedProjectile = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.projectile, this.launcher.transform.position, this.launcher.transform.rotation);
							UnityEngine.Vector3 projectileVelocity = this.launcher.transform.TransformDirection(new UnityEngine.Vector3(0f, 0f, (float)this.speed));
							firedProjectile.velocity = projectileVelocity;
							UnityEngine.Physics.IgnoreCollision(firedProjectile.collider, this.launcher.transform.root.collider);
							this.cannonTouchBegin = true;
						}
					}
					return;
				}
				else
				{
					// Touching anything else, or nothing, recentres the slider and ends any cannon
					// hold.
					float otherX = 3.5f;
					UnityEngine.Vector3 otherPosition = this.volumeSlider.position;
					otherPosition.x = otherX;
					this.volumeSlider.position = otherPosition;
					this.cannonTouchBegin = false;
					return;
				}
			}
		}
		else
		{
			// GetButton is true in every physics step while the button is held, so a shot is
			// fired at most once every fireRate seconds.
			if (UnityEngine.Input.GetButton("Fire1") && UnityEngine.Time.time > this.nextFire)
			{
				this.nextFire = UnityEngine.Time.time + this.fireRate;
				this.audio.Play();
				// Fires the same way as a cannon touch on Android.
				UnityEngine.Rigidbody clickedProjectile = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(this.projectile, this.launcher.transform.position, this.launcher.transform.rotation);
				UnityEngine.Vector3 clickedVelocity = this.launcher.transform.TransformDirection(new UnityEngine.Vector3(0f, 0f, (float)this.speed));
				clickedProjectile.velocity = clickedVelocity;
				UnityEngine.Physics.IgnoreCollision(clickedProjectile.collider, this.launcher.transform.root.collider);
			}
		}
	}
}
