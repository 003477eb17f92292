/*
 * Runs the main menu: three skinned buttons resume the saved level, open Options or quit the app.
 * On the first visit, a timed lightning effect also plays. The Play button and the effect share a
 * static flag on CheckCollision, so once either sets it, the effect is skipped on later visits.
 */
using System;

[System.Serializable]
public class MainMenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin menuSkin;
	public UnityEngine.Texture playTex;
	public UnityEngine.Texture optionsTex;
	public UnityEngine.Texture exitTex;
	public float mStartTime;
	public bool mblnShownShock;
	public bool mblnActivatedShock;
	public UnityEngine.Transform lightn1;
	public UnityEngine.Transform lightn2;
	public UnityEngine.Transform lightn3;
	public int mLevelLoaded;
	public int mButtonWidth;
	public int mButtonHeight;
	public string mPlayButtonStyle;
	public string mExitButtonStyle;
	public string mOptionsButtonStyle;

	public MainMenu()
	{
		this.mButtonWidth = 100;
		this.mButtonHeight = 100;
		this.mPlayButtonStyle = "Play Button";
		this.mExitButtonStyle = "Exit Button Splash";
		this.mOptionsButtonStyle = "Options Button";
	}

	public virtual void Awake()
	{
		// Screens narrower than 500 pixels switch to 64-pixel buttons and the smaller style names
		// in menuSkin.
		if (UnityEngine.Screen.width < 500)
		{
			this.mButtonWidth = 64;
			this.mButtonHeight = 64;
			this.mPlayButtonStyle = "Play S Button";
			this.mExitButtonStyle = "Exit S Button";
			this.mOptionsButtonStyle = "Options S Button";
		}
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = this.menuSkin;
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(10f, 10f, (float)this.mButtonWidth, (float)this.mButtonHeight), string.Empty, UnityEngine.GUI.skin.GetStyle(this.mPlayButtonStyle)))
		{
			// The saved currentLevel picks the scene: values 2 to 9 load their own level, and
			// anything else, including the zero PlayerPrefs returns for an unset key, loads Level
			// One.
			this.mLevelLoaded = UnityEngine.PlayerPrefs.GetInt("currentLevel");
			// Setting the flag before leaving stops the startup lightning from replaying when the
			// menu is shown again.
			CheckCollision.setShownShockOnStartUp(true);
			if (this.mLevelLoaded == 9)
			{
				UnityEngine.Application.LoadLevel("Level Nine");
			}
			else
			{
				if (this.mLevelLoaded == 8)
				{
					UnityEngine.Application.LoadLevel("Level Eight");
				}
				else
				{
					if (this.mLevelLoaded == 7)
					{
						UnityEngine.Application.LoadLevel("Level Seven");
					}
					else
					{
						if (this.mLevelLoaded == 6)
						{
							UnityEngine.Application.LoadLevel("Level Six");
						}
						else
						{
							if (this.mLevelLoaded == 5)
							{
								UnityEngine.Application.LoadLevel("Level Five");
							}
							else
							{
								if (this.mLevelLoaded == 4)
								{
									UnityEngine.Application.LoadLevel("Level Four");
								}
								else
								{
									if (this.mLevelLoaded == 3)
									{
										UnityEngine.Application.LoadLevel("Level Three");
									}
									else
									{
										if (this.mLevelLoaded == 2)
										{
											UnityEngine.Application.LoadLevel("Level Two");
										}
										else
										{
											UnityEngine.Application.LoadLevel("Level One");
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Options is placed 50 pixels above mid-height to centre a 100-pixel button; Exit sits 110
		// pixels above the bottom.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(10f, (float)(UnityEngine.Screen.height / 2 - 50), (float)this.mButtonWidth, (float)this.mButtonHeight), string.Empty, UnityEngine.GUI.skin.GetStyle(this.mOptionsButtonStyle)))
		{
			UnityEngine.Application.LoadLevel("Options");
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(10f, (float)(UnityEngine.Screen.height - 110), (float)this.mButtonWidth, (float)this.mButtonHeight), string.Empty, UnityEngine.GUI.skin.GetStyle(this.mExitButtonStyle)))
		{
			UnityEngine.Application.Quit();
		}
	}

	public virtual void Start()
	{
		this.mStartTime = UnityEngine.Time.time;
	}

	public virtual void FixedUpdate()
	{
		if (CheckCollision.getShownShockOnStartUp())
		{
			return;
		}
		if (this.mblnShownShock)
		{
			return;
		}
		// Timed from Start: after 2 seconds the three lightning objects are switched on and the
		// sound plays once, guarded by mblnActivatedShock. After 4 seconds they are switched off
		// and both flags are set, so the effect ends for good.
		if (UnityEngine.Time.time > this.mStartTime + 4f)
		{
			this.lightn1.gameObject.active = false;
			this.lightn2.gameObject.active = false;
			this.lightn3.gameObject.active = false;
			this.mblnShownShock = true;
			CheckCollision.setShownShockOnStartUp(true);
		}
		else
		{
			if (UnityEngine.Time.time > this.mStartTime + 2f && !this.mblnActivatedShock)
			{
				this.lightn1.gameObject.active = true;
				this.lightn2.gameObject.active = true;
				this.lightn3.gameObject.active = true;
				this.mblnActivatedShock = true;
				this.audio.Play();
			}
		}
	}

}
