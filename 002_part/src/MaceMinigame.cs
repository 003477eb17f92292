/*
 * Runs a touch-driven level where the player drags a handle through the scene and turns it with a
 * slider, while new handle positions are recorded into xPos and yPos. Once the timer starts,
 * moveMace replays that recorded path every 0.075 seconds after a delay of mMaceStart. FixedUpdate
 * ends the run when the mace's read index catches up with the recording index. FixedUpdate also
 * polls CheckCollision for lightning hits and level completion, saves progress and best times in
 * PlayerPrefs, and loads the next level after a pause. setupUI resets all of this shared state,
 * and OnGUI draws the buttons and a mm:ss timer.
 */
using UnityEngine;

[System.Serializable]
public class MaceMinigame: MonoBehaviour
{
	public GUISkin menuSkin;
	public GameObject handle; 
	public Camera theCamera;
	public Transform volumeSlider;
	public Transform slider;
	public Transform mace;
	public Transform pointLight;
	public string feedback;
	public Transform lightn1;
	public Transform lightn2;
	public Transform lightn3;
	public  float startTime;
	public  float sliderLeft;
	public  float sliderRight;	
	public  Quaternion startRot;
	public int mLevelLoaded;
	public float mStartXPosition;
	public float mStartYPosition;
	/// <summary>
	/// Seconds before the mace starts moving: it is the InvokeRepeating delay for moveMace, and the
	/// mace can only end the game once elapsedTime is past it.
	/// </summary>
	public float mMaceStart;	
	public AudioClip AudioClipLightning;
	public float AudioVolumeLightning=1;
	public AudioClip AudioClipMetalGrind;
	public float AudioVolumeMetalGrind=1;
	private AudioSource AudioSourceLightning;
	private AudioSource AudioSourceMetalGrind; 
	private float previousX;
	private float previousY;
	private float spherePosX;
	public Texture backTex;
	public Texture playTex;
	/// <summary>
	/// Indexed directly by digit value, so slot n must hold the image for digit n.
	/// </summary>
	public Texture[] digitsTex = new Texture[10];
	public Texture colonTex;
	public float mStartTime;
	public float elapsedTime;
	public float completedLevelElapsedTime;
	/// <summary>
	/// Recorded handle path: written at mCurrentPosInArray by recordHandleMovement and read at
	/// incrementMace by moveMace, with yPos kept index-aligned.
	/// </summary>
	public float[] xPos;
	public float[] yPos;
	/// <summary>
	/// Number of recorded path points, which is also the next write index.
	/// </summary>
	public int mCurrentPosInArray;
	public bool mblnLevelCompleted;
	public bool mblnMaceEndsGame;
	public bool mblnCollided;
	/// <summary>
	/// Next path index the mace moves to; when it equals mCurrentPosInArray the mace has reached
	/// the newest recorded point.
	/// </summary>
	public int incrementMace;
	public float incrementMaceFloat;
	/// <summary>
	/// Timer digits shown as time1 time2 : time3 time4, meaning minutes then seconds.
	/// </summary>
	public int time1;
	public int time2;
	public int time3;
	public int time4;
	public bool mSmallButtons;
	public int mButtonWidth = 100;
	public int mButtonHeight = 100;
	public string mPlayButtonStyle = "Play Button";
	public string mBackButtonStyle = "Back Button";
	public float distanceXFromOrigin;
	public float distanceYFromOrigin;
	public Vector3 currentTouchAsVector3;
	public Vector3 previousTouchAsVector3;
	public float distanceTouchXMoved;
	public float distanceTouchYMoved;	
	public float distanceSliderXFromOrigin;
	public float distanceSliderYFromOrigin;
	public Vector3 currentSliderTouchAsVector3;
	public Vector3 previousSliderTouchAsVector3;
	public float distanceSliderTouchXMoved;
	public float distanceSliderTouchYMoved;
	public string mstrSliderMoveDirection;	
	
	
	public virtual void Awake ()
	{
		
		// On narrow screens this picks smaller button styles and gives the player 30 extra seconds
		// before the mace moves.
		if (Screen.width < 500)
		{
			mButtonWidth = 64;
			mButtonHeight = 64;	
			mPlayButtonStyle = "Play S Button";
			mBackButtonStyle = "Back S Button";	
			mMaceStart += 30;		
		}
		
		// An unset key reads as 0, so a first run starts at level 1.
		mLevelLoaded = PlayerPrefs.GetInt("currentLevel");
		if (mLevelLoaded == 0)
		{
			mLevelLoaded = 1;
		}
		
		// Each sound gets its own AudioSource, so a shock and a grind can play at the same time.
		AudioSourceLightning = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        AudioSourceLightning.loop = false;
        AudioSourceLightning.playOnAwake = false;
        AudioSourceLightning.clip = AudioClipLightning;
        AudioSourceLightning.volume = AudioVolumeLightning;		
		
		AudioSourceMetalGrind = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        AudioSourceMetalGrind.loop = false;
        AudioSourceMetalGrind.playOnAwake = false;
        AudioSourceMetalGrind.clip = AudioClipMetalGrind;
        AudioSourceMetalGrind.volume = AudioVolumeMetalGrind;
	}
	
	
	public virtual void  Start (){	
			
		// The rotation must be captured before setupUI, because setupUI restores the handle to
		// startRot.
		startRot = handle.transform.rotation;	
			
		setupUI();
		
		var tmpVect = theCamera.WorldToScreenPoint(volumeSlider.position);
		spherePosX = tmpVect.x;	
			
		// World x 0.5 and 6.5 are the same slider limits that FixedUpdate checks, converted here
		// to screen x.
		tmpVect = theCamera.WorldToScreenPoint(new Vector3(0.5f, 0, 0));
		sliderLeft = tmpVect.x;
		
		tmpVect = theCamera.WorldToScreenPoint(new Vector3(6.5f, 0, 0));
		sliderRight = tmpVect.x;
	}
	

	
	/// <summary>
	/// A sound that is still playing is not restarted, so calling this every physics step does not
	/// stutter the audio.
	/// </summary>
	public virtual void  playSoundFx (string soundName){	
		if (soundName == "grind")
		{
			if (AudioSourceMetalGrind.isPlaying == false)
			{
				AudioSourceMetalGrind.Play();	
			}	
		}
		else if (soundName == "shock")
		{
			if (AudioSourceLightning.isPlaying == false)
			{
				AudioSourceLightning.Play();
			}	
		}			
	}

	public virtual void  OnGUI (){
		GUI.skin = menuSkin;	
		
		// The play button restarts the current level by resetting all state through setupUI.
		if (GUI.Button(new Rect(10,10,mButtonWidth,mButtonHeight), string.Empty, GUI.skin.GetStyle(mPlayButtonStyle)))
		{
			setupUI();
		}	
		if (GUI.Button(new Rect(10,Screen.height-110,mButtonWidth,mButtonHeight), string.Empty, GUI.skin.GetStyle(mBackButtonStyle)))
		{			
			Application.LoadLevel("Splash");	
		}	
		
		var tempStr = "";
		// mStartTime stays 0 until the handle is first touched, and the display stays at 00:00
		// until then.
		if (mStartTime == 0)//Not started yet.
		{
			time1 = 0;
			time2 = 0;
			time3 = 0;
			time4 = 0;
		}	
		else//Timer has been started.
		{	
			// After a finish, a hit or a mace catch, the digits are left as they were, so the
			// display freezes at that time.
			if (mblnLevelCompleted == false && mblnCollided == false && mblnMaceEndsGame == false)//if level has not been completed or collision with lightning.
			{	
				elapsedTime = Time.time - mStartTime;
				if (elapsedTime < 3600)//Execute this block only as long as the Level time limit of 60 minutes has not been exceeded.
				{		
					if (elapsedTime < 60)
					{		
						time1 = 0;
						time2 = 0;	
						if (elapsedTime < 10)
						{
							time3 = 0;
							time4 = (int)elapsedTime;									
						}	
						else
						{								
							// Tens and units are taken from the text of the seconds value; for
							// example, 12.34 gives "1" and "2".
							tempStr = elapsedTime.ToString().Substring(0,1);						
							time3 = UnityScript.Lang.UnityBuiltins.parseInt(tempStr);
								
							tempStr = elapsedTime.ToString().Substring(1,1);						
							time4 = UnityScript.Lang.UnityBuiltins.parseInt(tempStr);							
						}
					}
					else
					{					
						// For example, 754 seconds gives firstVar 12 and secondVar 34, so the
						// display shows 12:34.
						var firstVar = (int)(elapsedTime/60);//If 90s, should be 1min.
						var secondVar = (int)(elapsedTime % 60);
					
						if (secondVar < 10)
						{
							time3 = 0;
							time4 = secondVar;																					
						}	
						else
						{								
							tempStr = secondVar.ToString().Substring(0,1);						
							time3 = UnityScript.Lang.UnityBuiltins.parseInt(tempStr);
								
							tempStr = secondVar.ToString().Substring(1,1);						
							time4 = UnityScript.Lang.UnityBuiltins.parseInt(tempStr);							
						}			
					
						if (firstVar < 10)
						{
							time1 = 0;
							time2 = firstVar;
										
						}	
						else
						{								
							tempStr = firstVar.ToString().Substring(0,1);						
							time1 = UnityScript.Lang.UnityBuiltins.parseInt(tempStr);
								
							tempStr = firstVar.ToString().Substring(1,1);						
							time2 = UnityScript.Lang.UnityBuiltins.parseInt(tempStr);							
						}				
					}					
				}	
				else
				{
					// Past one hour the method returns here, so the timer digits are not drawn.
					return;
				}
			}
		}	
		//Draw time.
		if (GUI.Button(new Rect(130,Screen.height-80,30,40), digitsTex[time1],""))
		{
			
		}		
		// These buttons have empty bodies; they only draw the digit textures.
		if (GUI.Button(new Rect(172,Screen.height-80,30,40), digitsTex[time2],""))
		{
			
		}
		if (GUI.Button(new Rect(215,Screen.height-80,30,40), colonTex,""))
		{
			
		}
		{
			if (GUI.Button(new Rect(260,Screen.height-80,30,40), digitsTex[time3],""))
				{
					
				}
		}
		{
			if (GUI.Button(new Rect(302,Screen.height-80,30,40), digitsTex[time4],""))
			{
					
			}
		}	
	}	



	/// <summary>
	/// Updates the current drag point and then recomputes the step, so call it after
	/// setPreviousTouchAsVector3 has stored the last point.
	/// </summary>
	public virtual void  setCurrentTouchAsVector3 (float touchX, float touchY){

		currentTouchAsVector3 = theCamera.ScreenToWorldPoint(new Vector3(touchX, touchY, 0));	
		setDistanceTouchMoved();
	}
	
	public virtual void  setPreviousTouchAsVector3 (float touchX, float touchY){
				
		previousTouchAsVector3 = theCamera.ScreenToWorldPoint(new Vector3(touchX,touchY,0));
			
	}
	
	/// <summary>
	/// A previous point at exactly world (0,0) is treated as unset, which makes the first step
	/// zero.
	/// </summary>
	public virtual void  setDistanceTouchMoved (){
	
		if ((previousTouchAsVector3.x == 0) && (previousTouchAsVector3.y == 0))	
		{		
			previousTouchAsVector3.x = currentTouchAsVector3.x;
			previousTouchAsVector3.y = currentTouchAsVector3.y;
		}
	
		distanceTouchXMoved = currentTouchAsVector3.x - previousTouchAsVector3.x;
		distanceTouchYMoved = currentTouchAsVector3.y - previousTouchAsVector3.y;		
		
		// A jump of 0.4 world units or more is dropped to 0. For example, a 0.5 step moves
		// nothing, so a sudden touch jump cannot teleport the handle.
		if (distanceTouchXMoved >= 0.4f || distanceTouchXMoved <= -0.4f)
		{
			distanceTouchXMoved = 0;			
		}
		if (distanceTouchYMoved >= 0.4f || distanceTouchYMoved <= -0.4f)
		{
			distanceTouchYMoved = 0;			
		}
		
	}
	
	
	
	public virtual void  setCurrentSliderTouchAsVector3 (float touchX){

		currentSliderTouchAsVector3 = theCamera.ScreenToWorldPoint(new Vector3(touchX, 0, 0));	
		setDistanceSliderTouchMoved();
	}
	
	public virtual void  setPreviousSliderTouchAsVector3 (float touchX){
				
		previousSliderTouchAsVector3 = theCamera.ScreenToWorldPoint(new Vector3(touchX, 0, 0));
			
	}	


	
	/// <summary>
	/// Only x is tracked for the slider; the screen y is fixed at 0 when the touch is converted.
	/// </summary>
	public virtual void  setDistanceSliderTouchMoved (){
	
		
		distanceSliderTouchXMoved = currentSliderTouchAsVector3.x - previousSliderTouchAsVector3.x;		

		// With no change in x, the previous direction is kept.
		if (currentSliderTouchAsVector3.x > previousSliderTouchAsVector3.x)
		{
			mstrSliderMoveDirection = "right";	
		}
		else if (currentSliderTouchAsVector3.x < previousSliderTouchAsVector3.x)
		{
			mstrSliderMoveDirection = "left";	
		}
		
		// This uses the same 0.4 jump cutoff as the handle drag.
		if (distanceSliderTouchXMoved >= 0.4f || distanceSliderTouchXMoved <= -0.4f)
		{
			distanceSliderTouchXMoved = 0;			
		}
		
	}
	
	

	
	

	
	public virtual void  FixedUpdate (){
		
		if (mblnLevelCompleted == true)
		{		
				// Completion waits 4 seconds with the point light on before loading the next
				// scene.
				if (Time.time > completedLevelElapsedTime + 4)
				{
					mblnLevelCompleted = false;
					
					CheckCollision.setGameCompleted(false);
					
					pointLight.gameObject.active = false;
					
					// mLevelLoaded was already advanced when the level was completed, so this
					// loads the next level. Any value outside 1 to 9 loads nothing.
					switch (mLevelLoaded) 
					{
						case 1: 
							Application.LoadLevel("Level One"); 
							break;
						case 2: 
							Application.LoadLevel("Level Two"); 
							break;
						case 3: 
							Application.LoadLevel("Level Three"); 
							break;
						case 4: 
							Application.LoadLevel("Level Four"); 
							break;
						case 5: 
							Application.LoadLevel("Level Five"); 
							break;
						case 6: 
							Application.LoadLevel("Level Six"); 
							break;
						case 7: 
							Application.LoadLevel("Level Seven"); 
							break;
						case 8: 
							Application.LoadLevel("Level Eight"); 
							break;
						case 9: 
							Application.LoadLevel("Level Nine"); 
							break;
					}					
				}
		}	
		
		
		if (mblnLevelCompleted == true)
		{	
			return;
		}
		
					
		
		if (mblnMaceEndsGame == true)
		{	
			return;
		}


				
		//Check whether game is completed.
		if (CheckCollision.getGameCompleted() == true)
		{	
			
			// Keeps the level's fastest whole-second time.
			setFastestTime();
			
			
			// After level 9 play wraps back to level 1, and the value saved here is what Awake
			// reads on the next load.
			if (mLevelLoaded < 9)//Still levels available.
			{		
				mLevelLoaded += 1;
			}	
			else//No more levels available.
			{	
				mLevelLoaded = 1;
			}
			PlayerPrefs.SetInt("currentLevel", mLevelLoaded);	
			
			mblnLevelCompleted = true;
			pointLight.gameObject.active = true;
			
			completedLevelElapsedTime = Time.time;
			
			return;
		}	

		
		//Check whether collision with lightning.
		if (CheckCollision.getCollision() == true)
		{	
			// The first physics step of a hit records its start time and plays the shock. Later
			// steps only drive the 2-second lightning display.
			if (mblnCollided == false)
			{
				startTime = Time.time;
				mblnCollided = true;
				
				feedback = (CheckCollision.getContactObject());
				
				playSoundFx("shock");
				
			}
			
			// The three bolts follow the handle at fixed offsets for 2 seconds and are then
			// hidden.
			if (Time.time < startTime + 2)
			{
				var lightPos = lightn1.position;
				lightPos.x = handle.transform.position.x + 2.2f;
				lightPos.y = handle.transform.position.y - 0.7f;
				lightn1.position = lightPos;
				lightn1.gameObject.active = true;
				lightPos = lightn2.position;
				lightPos.x = handle.transform.position.x + 0.6f;
				lightPos.y = handle.transform.position.y + 2.0f;
				lightn2.position = lightPos;
				lightn2.gameObject.active = true;
				lightPos = lightn3.position;
				lightPos.x = handle.transform.position.x - 1.0f;
				lightPos.y = handle.transform.position.y - 1.8f;
				lightn3.position = lightPos;
				lightn3.gameObject.active = true;
			}		
			else
			{
				lightn1.gameObject.active = false;	
				lightn2.gameObject.active = false;	
				lightn3.gameObject.active = false;			
			}			
		}
		
		//Check whether Mace meets you - end of game.		
		else if (elapsedTime > mMaceStart && incrementMace == mCurrentPosInArray)
		{	
				// The mace has reached the newest recorded point, so the run ends; moveMace stops
				// and the timer freezes.
				mblnMaceEndsGame = true;					
				playSoundFx("grind");						
		}
		
		//Normal game play.
		else if (Application.platform == RuntimePlatform.Android)
		{		
			Touch touch;	
			
			var objectName = "";
			var hit = new RaycastHit();

			if (Input.touchCount > 0)
			{
				touch = Input.GetTouch(0);	
				
				// Releasing the screen snaps the slider back to its centre at x 3.5.
				if (touch.phase == TouchPhase.Ended)
				{
					var sliderPos = volumeSlider.position;
					sliderPos.x = 3.5f;
					volumeSlider.position = sliderPos;
				}
	
				
				
				objectName = "";
				hit = new RaycastHit();
				
				var pos2 = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0);
				var ray = Camera.main.ScreenPointToRay (pos2);
				// Only bodies with a rigidbody count; objectName stays empty otherwise, and the
				// touch does nothing.
				if (Physics.Raycast(ray, out hit, Mathf.Infinity) && hit.rigidbody != null)
				{
					objectName = hit.rigidbody.gameObject.name;
				}									
				
				if (objectName == "Handle Smaller") 
				{	
				
					// The first touch on the handle starts both the timer and the repeating mace
					// movement.
					if (mStartTime == 0)//Timer not started.
	            	{
	                	mStartTime = Time.time;
						// moveMace first runs mMaceStart seconds from now and then every 0.075
						// seconds.
						InvokeRepeating("moveMace",mMaceStart, 0.075f);						                
	            	}	
					
					// A new touch only sets the reference point. Moves add the filtered step to
					// the handle and then make the current point the new reference.
					if (touch.phase == TouchPhase.Began)	
					{
						setPreviousTouchAsVector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);  
					}
					else
					{
						setCurrentTouchAsVector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
						
						var handlePos = handle.transform.position;
						handlePos.x = handle.transform.position.x + distanceTouchXMoved;
						handlePos.y = handle.transform.position.y + distanceTouchYMoved;	
						handle.transform.position = handlePos;
						
						setPreviousTouchAsVector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
						
						// The handle's new position is offered to the path that the mace will
						// follow.
						recordHandleMovement(handle.transform.position.x, handle.transform.position.y);						
					}					
				}
				else	if (objectName == "Volume Slider") 
				{	
					// At either end of its travel the slider no longer moves but still turns the
					// handle 1 degree in that direction.
					if (volumeSlider.position.x >= 6.5f)//Check whether slider can be moved to the right any more.
					{
						handle.transform.Rotate(0, 0, 1);//Don't let Volume Slider move any further.
					}	
					else if (volumeSlider.position.x <= 0.5f)//Check whether slider can be moved to the left any more.
					{
						handle.transform.Rotate(0,0,-1);//Don't let Volume Slider move any further.
					}
					else	if (touch.phase == TouchPhase.Began)
					{
						setPreviousSliderTouchAsVector3(Input.GetTouch(0).position.x);
						var sliderPos = volumeSlider.position;
						sliderPos.x = 3.5f;
						volumeSlider.position = sliderPos;
					}
					else//Handle user touch and movement on Volume Slider.
					{
						setCurrentSliderTouchAsVector3(Input.GetTouch(0).position.x);
						var sliderPos = volumeSlider.position;
						sliderPos.x = volumeSlider.position.x + distanceSliderTouchXMoved;
						volumeSlider.position = sliderPos;
						
						// Each slider step turns the handle 1.2 degrees, with the sign following
						// the drag direction.
						if (previousSliderTouchAsVector3.x < currentSliderTouchAsVector3.x)
						{
							handle.transform.Rotate(0, 0, 1.2f);
						}
						else if (previousSliderTouchAsVector3.x > currentSliderTouchAsVector3.x)
						{
							handle.transform.Rotate(0, 0, -1.2f);
						}
						
						
						setPreviousSliderTouchAsVector3(Input.GetTouch(0).position.x);
										
					}
				}				
			}
			else//Player does is not pressing screen.
			{
				// With no touch the slider stays centred.
				var sliderPos = volumeSlider.position;
				sliderPos.x = 3.5f;	
				volumeSlider.position = sliderPos;
			}			
		}
	}
	
	public virtual void  recordHandleMovement (float currentXPos, float currentYPos){
		var blnMatchFound = false;
		var x = 0;
		
		// Positions are rounded to one decimal place; for example, 1.234 becomes 1.2.
		currentXPos = Mathf.Round(currentXPos*10)/10;
		currentYPos = Mathf.Round(currentYPos*10)/10;
		
		var firstOccuranceOfValueInArray = 0;		
		// The search window is capped at the 40 most recent points.
		if (mCurrentPosInArray >= 40)
		{
			firstOccuranceOfValueInArray = 40;//xposition and yposition not tested for match more than 40 frame ago.
		}
		else
		{
			firstOccuranceOfValueInArray = mCurrentPosInArray;
		}
		
		
		// All points are searched while fewer than 40 exist, and only the last 40 once 40 or more
		// do, so a revisit older than that is recorded again.
		for (x=mCurrentPosInArray - firstOccuranceOfValueInArray;x<mCurrentPosInArray;x++)
    	{	
      		// An x match is any window point within ±0.3 in steps of 0.1. The y search below is
      		// separate, so the two matches may come from different points.
      		if ((xPos[x] == currentXPos) || (xPos[x] + 0.1f == currentXPos) || (xPos[x] - 0.1f == currentXPos) || 
				(xPos[x] + 0.2f == currentXPos) || (xPos[x] - 0.2f == currentXPos) || (xPos[x] + 0.3f == currentXPos) ||
				(xPos[x] - 0.3f == currentXPos))
      		{
        		blnMatchFound = true;
    			break;
      		}
    	}
		
		var blnMatchFoundY = false;
		
    	if (blnMatchFound)
    	{					
      		for (x=mCurrentPosInArray - firstOccuranceOfValueInArray;x<mCurrentPosInArray;x++)
      		{
        		if ((yPos[x] == currentYPos) || (yPos[x] + 0.1f == currentYPos) || (yPos[x] - 0.1f == currentYPos) || 
					(yPos[x] + 0.2f == currentYPos) || (yPos[x] - 0.2f == currentYPos) || (yPos[x] + 0.3f == currentYPos) ||
					(yPos[x] - 0.3f == currentYPos))
        		{
            		blnMatchFoundY = true;
          			break;
        		}
      		}
			
      		// A point is recorded unless both an x match and a y match were found in the window.
      		if (!blnMatchFoundY)
      		{
	        	xPos[mCurrentPosInArray] = currentXPos;
    	    	yPos[mCurrentPosInArray] = currentYPos;          
        
	        	mCurrentPosInArray += 1;
      		}			
    	}
    	else
    	{
      		xPos[mCurrentPosInArray] = currentXPos;
      		yPos[mCurrentPosInArray] = currentYPos;          
			
      		mCurrentPosInArray += 1;
    	}	
		
		// A full path buffer doubles, so a long run keeps every point.
		if (mCurrentPosInArray == xPos.Length)
		{
			System.Array.Resize(ref xPos, xPos.Length * 2);
			System.Array.Resize(ref yPos, yPos.Length * 2);
		}
	}

	public virtual void  moveMace (){
		
		// These guards keep the mace still before the start and after a finish, a hit or a catch.
		if (mStartTime == 0)
		{
			return;	
		}
		
		if (mblnLevelCompleted == true)
		{
			return;	
		}	
		
		if (mblnCollided == true)
		{
			return;	
		}
		
		if (mblnMaceEndsGame == true)
		{			
			return;
				
		}	
		
		var macePos = mace.position;
		// Reads the next recorded point. The end-of-game check in FixedUpdate fires once
		// incrementMace reaches mCurrentPosInArray.
		macePos.x = xPos[incrementMace];
		macePos.y = yPos[incrementMace];
		mace.position = macePos;
		incrementMace += 1;						
	}
	
	public virtual void  setFastestTime (){
	
		// The saved best is replaced when the new time is lower. A stored 0 means no best yet, and
		// then the second branch saves the new time.
		if (UnityScript.Lang.UnityBuiltins.parseInt(elapsedTime.ToString()) < PlayerPrefs.GetInt(("level" + mLevelLoaded) + "Time"))	
		{
			PlayerPrefs.SetInt(("level" + mLevelLoaded) + "Time", UnityScript.Lang.UnityBuiltins.parseInt(elapsedTime.ToString()));			
		}
		else if (PlayerPrefs.GetInt(("level" + mLevelLoaded) + "Time") == 0)
		{
			PlayerPrefs.SetInt(("level" + mLevelLoaded) + "Time", UnityScript.Lang.UnityBuiltins.parseInt(elapsedTime.ToString()));
		}
	}



	public virtual void  setupUI (){

		// Setting mStartTime to 0 returns the timer to "not started", so OnGUI shows 00:00 and the
		// next handle touch restarts the timer.
		mStartTime = 0;
		elapsedTime = 0;

		incrementMace = 0;
		incrementMaceFloat = 0;
		
		mCurrentPosInArray = 0;
		
		mblnLevelCompleted = false;
		mblnMaceEndsGame = false;
		
		// This stops any mace movement still scheduled from an earlier run.
		CancelInvoke("moveMace");
		lightn1.gameObject.active = false;
		lightn2.gameObject.active = false;
		lightn3.gameObject.active = false;
		pointLight.gameObject.active = false;

		CheckCollision.setCollision(false);		
		CheckCollision.setGameCompleted(false);
		
		var handlePos = handle.transform.position;
		handlePos.x = mStartXPosition;
		handlePos.y = mStartYPosition;
		handlePos.z = 0;		
		handle.transform.position = handlePos;
		// startRot comes from Start, so this undoes any turning done with the slider.
		handle.transform.rotation = startRot;
			
		// The mace returns to a fixed starting spot until its first scheduled move.
		var macePos = mace.transform.position;
		macePos.x = -4.35f;
		macePos.y = -6.15f;
		mace.transform.position = macePos;
		
		var sliderPos = volumeSlider.position;
		sliderPos.x = 3.5f;
		volumeSlider.position = sliderPos;
		pointLight.gameObject.active = false;
	
		// Path buffers start with 5000 points; recordHandleMovement doubles them when full.
		xPos = new float[5000];
		yPos = new float[5000];	
		
		mblnCollided = false;				
	}


}
