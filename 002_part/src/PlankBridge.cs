/*
 * Runs a plank-bridge puzzle in Unity. Each level's data lays out pairs of poles, and the player
 * must press the button for the right plank length to bridge the next pair. Wrong presses,
 * switching to the overhead camera and a 180-second timeout each cost lives, up to five. setUp
 * loads the saved level's arrays, spawns its poles and starting plank, and resets the player,
 * cameras and counters. addPlank checks each press against arrPlank, places the plank, compares
 * segment directions to build an eight-value move list for the player's RemoteMove, and on a
 * level's last plank saves the next level (five wraps to one), lights the glow for three seconds,
 * then calls detroyPlanks and setUp. OnGUI draws the buttons and timer; FixedUpdate turns Android
 * touch drags into camera moves.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Holds all level state in fields shared by the Unity callbacks and the addPlank coroutine. The
/// level arrays are reallocated by the getLevel...Data methods on every setUp, so values put into
/// them in the Inspector are replaced when a level is built.
/// </summary>
public class PlankBridge : MonoBehaviour {
	/// <summary>
	/// Current level, 1 to 5. Awake reads it from PlayerPrefs and addPlank advances it on
	/// completion. setUp, OnGUI and addPlank all branch on it. Any value other than 2 to 5 makes
	/// setUp build level one.
	/// </summary>
	public int levelReached = 0;

	/// <summary>
	/// Prefab cloned by createPoles once for every pole coordinate.
	/// </summary>
	public Transform pole;
	/// <summary>
	/// Plank prefabs. The digit matches the "plank N" names in arrPlank and the button that places
	/// that plank.
	/// </summary>
	public Transform plank1;
	public Transform plank2;
	public Transform plank3;
	public Transform plank4;
	public Transform plank5; 
	/// <summary>
	/// Played through errorSoundAudio, which Awake creates, whenever addPlank rejects a wrong
	/// plank.
	/// </summary>
	public AudioClip errorSound;
	public float errorSoundVolume = 1.0f;
	private AudioSource errorSoundAudio;
	/// <summary>
	/// At most one of these is active at a time after setUp. setUp and every accepted plank force
	/// the main camera back on.
	/// </summary>
	public Camera mainCamera; 		
	public Camera overheadCamera; 		
	/// <summary>
	/// setUp puts the player on pole 0 at each level start; addPlank sends move lists to the
	/// RemoteMove component on it.
	/// </summary>
	public Transform player;
	/// <summary>
	/// Moved to the same start position as the player in setUp.
	/// </summary>
	public Transform trackPlayer;
	/// <summary>
	/// Index into the level arrays of the last plank placed. 0 means only setUp's starting plank is
	/// down. addPlank increments it on each correct press, detroyPlanks uses it to know how many
	/// planks to destroy, and setUp resets it to 0.
	/// </summary>
	public int iCurrentPosition;
	/// <summary>
	/// Lives lost, from 0 to 5. It rises by one per wrong plank and per switch to the overhead
	/// camera, and is set straight to 5 on timeout. At 5, FixedUpdate ignores touches and OnGUI
	/// replaces the plank buttons with Game Over.
	/// </summary>
	private int iNumberOfErrors =0;
	
	/// <summary>
	/// Pole coordinates, two per plank: plank n bridges poles 2n and 2n+1. The segment from pole
	/// 2n+1 to pole 2n+2 joins one plank's end to the next plank's start.
	/// </summary>
	public float[] arrX;
	public float[] arrZ;
	/// <summary>
	/// Yaw in degrees that addPlank applies to each plank after cloning it.
	/// </summary>
	public int[] arrRot;
	/// <summary>
	/// Plank name per position. addPlank compares the pressed button's string with the next entry
	/// and switches on it to pick the prefab, so names must match exactly, e.g. "plank 4".
	/// </summary>
	public string[] arrPlank;
	/// <summary>
	/// Offset from pole 2n to the plank's centre. Level one plank 1 spans poles at x 4 and 7 with z
	/// 5, so offset 1.5 puts it at x 5.5, the midpoint.
	/// </summary>
	public float[] arrPlankX;
	public float[] arrPlankZ; //need to know where to position each plank taken too
	/// <summary>
	/// Slot n holds the clone for position n, so detroyPlanks can remove slots 0 to
	/// iCurrentPosition.
	/// </summary>
	public Transform[] arrPlanks; //old planks placed around the poles
	/// <summary>
	/// Filled by createPoles, one entry per pole coordinate.
	/// </summary>
	public Transform[] arrPoles ;//poles which hold the string
	
	/// <summary>
	/// Countdown images that OnGUI chooses by elapsed time in 15-second bands. Index 0 is drawn
	/// once the 180-second limit passes.
	/// </summary>
	public Texture[] arrTimeLeft = new Texture[14];
	/// <summary>
	/// Images for the plank 5 to plank 1 buttons along the bottom of the screen.
	/// </summary>
	public Texture btnTexture5;
	public Texture btnTexture4;
	public Texture btnTexture3; 
	public Texture btnTexture2; 
	public Texture btnTexture1;
	
	/// <summary>
	/// Lives display: btnLivesN is shown when N lives remain, i.e. 5 minus iNumberOfErrors.
	/// </summary>
	public Texture btnLives5;
	public Texture btnLives4;
	public Texture btnLives3; 
	public Texture btnLives2; 
	public Texture btnLives1;
	public Texture btnLives0;

	/// <summary>
	/// Images for the scene-change and quit buttons at the top right.
	/// </summary>
	public Texture2D backButton;
	public Texture2D exitButton;
	
	/// <summary>
	/// Direction arrows that OnGUI draws from the touchMoving flags FixedUpdate sets.
	/// </summary>
	public Texture2D moveButtonUp;
	public Texture2D moveButtonDown;
	public Texture2D moveButtonBack;
	public Texture2D moveButtonForward;
	/// <summary>
	/// Each drag branch in FixedUpdate clears the other three, so at most one is true. All four are
	/// cleared when the touch ends.
	/// </summary>
	public bool touchMovingUp = false;	
	public bool touchMovingDown = false;
	public bool touchMovingBack = false;
	public bool touchMovingForward = false;
	
	/// <summary>
	/// Reset when the first plank of a level is placed and again on timeout. OnGUI measures elapsed
	/// time from it.
	/// </summary>
	public float startTime;
	
	/// <summary>
	/// Awake hides it, setUp moves it onto the level's last pole, and addPlank lights it for three
	/// seconds when a level is completed.
	/// </summary>
	public Light glow;
	
	/// <summary>
	/// When true, OnGUI hides the Quit button.
	/// </summary>
	private bool isWebPlayer;
	private Camera theCamera;
	/// <summary>
	/// True while the main camera is active. It also decides which label the camera toggle button
	/// shows.
	/// </summary>
	private bool blnMainCamera = true;
	/// <summary>
	/// Previous touch sample in screen pixels. FixedUpdate compares the current sample (curY, curX)
	/// against it and then overwrites it, so each move reacts only to motion since the last handled
	/// sample.
	/// </summary>
	public int pcurY;
	public int pcurX;	
	public int curY;
	public int curX;
	/// <summary>
	/// Set when a touch begins and cleared when it ends. Drags move the camera only while it is
	/// set.
	/// </summary>
	public bool blnTouchDown; 
	public string forwardBackFeedback;
	public string upDownFeedback;
	
	/// <summary>
	/// Awake sets this to Screen.height minus an eighth, using integer division: 480 gives 420.
	/// OnGUI uses it as the GUI y of the plank buttons, counted from the top.
	/// </summary>
	public float touchAboveY; //how far up on the screen can the touch be made, so that the menu item for planks is not engaged
	public float moveButtonX;
	public float moveButtonY;
	
	/// <summary>
	/// FixedUpdate sets it when a touch begins and clears it when the touch ends.
	/// </summary>
	public bool showMoveButton = false;//we only show the move button once the touch starts to reduce the user being pestered by having the move button on screen all the time.
	//which pole are we to place the planks around
	public int firstPole;
	//what is the angle of the string at this pole
	
	public string vertOrHorP;
	/// <summary>
	/// addPlank fills these for three segments. The ...P fields describe the previous plank (poles
	/// firstPole-2 to firstPole-1), the unsuffixed ones the joining gap (firstPole-1 to firstPole),
	/// and the ...C fields the new plank (firstPole to firstPole+1). "h" means both poles share z;
	/// anything else is "v".
	/// </summary>
	public string vertOrHor;
	public string vertOrHorC;
	
	/// <summary>
	/// True when z increases along the segment.
	/// </summary>
	public bool movingUpP = false;
	public bool movingUp = false;
	public bool movingUpC = false;
	
	/// <summary>
	/// True when x decreases along the segment.
	/// </summary>
	public bool movingLeftP = false;
	public bool movingLeft = false;
	public bool movingLeftC = false;
	
	/// <summary>
	/// Runs before Start, so levelReached is loaded before Start calls setUp.
	/// </summary>
	public virtual void  Awake (){	        
		touchAboveY = Screen.height - (Screen.height/8);//height ok
		// Scales whatever volume the Inspector set to 40 percent: the default 1.0 becomes 0.4.
		errorSoundVolume *= 0.4f;
		// The error sound gets its own AudioSource, added at runtime and set not to loop or play
		// on awake.
		errorSoundAudio = (AudioSource) this.gameObject.AddComponent(typeof(AudioSource));
		errorSoundAudio.loop = false;
		errorSoundAudio.playOnAwake = false;
		errorSoundAudio.clip = errorSound;
		errorSoundAudio.volume = errorSoundVolume;
		glow.enabled = false;
		
		// A missing key returns 0, which is mapped to level 1, so a first run starts at the
		// beginning.
		levelReached =  PlayerPrefs.GetInt("currentLevelEdge", 0);
		if (levelReached == 0)
		{	
			levelReached = 1;					
		}
		isWebPlayer =(Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer);
	} 
	/// <summary>
	/// Android-only camera control. A drag moves the main camera 0.2 units per fixed step within
	/// set bounds and records the drag direction for OnGUI's arrows.
	/// </summary>
	public virtual void  FixedUpdate (){
		bool blnTrue = true;		
		// No camera movement once all five lives are lost; even touch-end resets are skipped here.
		if (iNumberOfErrors == 5)
		{
				return;			
		}
		
		// Other platforms get no camera movement from this method.
		if (Application.platform == RuntimePlatform.Android)
		{
			if (Input.touchCount == 0)
			{
				return;
			}
		  	// Only the first finger is tracked. A new touch records its starting point and makes
		  	// the arrows eligible to show.
		  	if (Input.GetTouch(0).phase == TouchPhase.Began)
		  	{ //we are starting to move planks
		  			blnTouchDown = true;		  			
					pcurY = (int) Input.GetTouch(0).position.y;
					pcurX = (int) Input.GetTouch(0).position.x;				
					showMoveButton = true;
		  	}
		  	else if (Input.GetTouch(0).phase == TouchPhase.Ended)
		  	{	//we have stopped moving planks
				// Lifting the finger clears every direction flag and hides the arrows. This runs
				// before the position test below, so it happens wherever the finger lifts.
				touchMovingForward = false;
		  		touchMovingBack = false;
		  		touchMovingUp = false;
		  		touchMovingDown = false;
		  		blnTouchDown = false;
		  		forwardBackFeedback = string.Empty;
		  		upDownFeedback = string.Empty;
		  		showMoveButton = false;
		  		
		  		return;
		  	}
		  	
		  	// Touch.position counts y up from the bottom of the screen, so this ignores touches in
		  	// the lowest 120 pixels. OnGUI draws the plank buttons there, so tapping one does not
		  	// also move the camera.
		  	if (Input.GetTouch(0).position.y >= 20 * 6)
		  	{//dont respond to a touch up above this point - but we will respond to a touch end event - touch end event applies when finger goes up
		  	   // Only a touch whose start was seen can move the camera.
		  	   if (blnTouchDown == blnTrue)
		  	   {
			  		  	curY = (int) Input.GetTouch(0).position.y;
			  		  	curX = (int) Input.GetTouch(0).position.x;			  		  	
			  		  	// Vertical drag moves the camera along z with a 1-pixel dead zone. From
			  		  	// pcurY 300, a sample of 302 moves forward, 301 does nothing and 298 moves
			  		  	// back.
			  		  	if (curY>(pcurY + 1))
				    	{       
				  			touchMovingForward = true;
				  			touchMovingBack = false;
				  			touchMovingUp = false;
				  			touchMovingDown = false;
			  				// z grows only while it is at most 7, so it can end up to 0.2 past 7.
			  				if (this.mainCamera.transform.position.z <= 7)
			  				{
			  				  this.mainCamera.transform.position = new Vector3(this.mainCamera.transform.position.x, this.mainCamera.transform.position.y, this.mainCamera.transform.position.z + 0.2f); 
			  				}
				    	}
				   		else if (curY<(pcurY - 1))
				   		{	  	
			  				touchMovingForward = false;
				  			touchMovingBack = true;
				  			touchMovingUp = false;
				  			touchMovingDown = false;
				  			// Same 0.2 step backwards, stopping once z drops below -1.
				  			if (this.mainCamera.transform.position.z >= -1)
			  				{				  					
								this.mainCamera.transform.position = new Vector3(this.mainCamera.transform.position.x, this.mainCamera.transform.position.y, this.mainCamera.transform.position.z + -0.2f);	
							}	  					
						}
				  		// Horizontal drag needs more than 2 pixels and moves the camera in y, not
				  		// x: rightward raises it, leftward lowers it. This check runs after the
				  		// vertical one and clears the forward/back flags, so a diagonal drag shows
				  		// only the up/down arrow even though both axes move.
				  		if (curX > (this.pcurX + 2))
				  		{			  						  			
				  			touchMovingUp = true;
				  			touchMovingDown = false;
				  			touchMovingForward = false;
				  			touchMovingBack = false;
				  			// Height rises only while it is at most 8.
				  			if (this.mainCamera.transform.position.y <= 8)
			  				{				  					
			  					this.mainCamera.transform.position = new Vector3(this.mainCamera.transform.position.x, this.mainCamera.transform.position.y + 0.2f, this.mainCamera.transform.position.z);	
			  				}
				  		}
				  		else if (this.curX < (this.pcurX - 2))
				  		{			  				
							touchMovingUp = false;
					  		touchMovingDown = true;
					  		touchMovingForward = false;
					  		touchMovingBack = false;
					  		// Height falls only while it is at least 2.5.
					  		if (this.mainCamera.transform.position.y >= 2.5f)
			  				{				  					
			  					this.mainCamera.transform.position = new Vector3(this.mainCamera.transform.position.x, this.mainCamera.transform.position.y + -0.2f, this.mainCamera.transform.position.z);	
			  				}
				  		}
				    pcurY = this.curY;//do not want to change direction based on previous action - only the current one
				    pcurX = this.curX;
				  }
				}
	  	}		
	}	
	/// <summary>
	/// Immediate-mode GUI drawn on every GUI event. It shows navigation, the camera toggle, the
	/// timer and lives, plus plank buttons and drag arrows while lives remain. Clicks here drive
	/// the game: plank presses start addPlank, and Game Over rebuilds the level.
	/// </summary>
	public virtual void  OnGUI (){
		int dim =0;
		int div= 0;
		
		// dim is the screen height and div the screen width in pixels; all layout below is
		// computed from them.
		dim = Screen.height;
		div = Screen.width;
		
		string cam = "";
		
		// Back button 120 pixels in from the right edge; it loads the "Splash Edge" scene.
		if (GUI.Button(new Rect(div - 4 * 30, 15 , 100, 100), this.backButton, string.Empty))
		    Application.LoadLevel("Splash Edge");
		if (isWebPlayer == false)
		{ 
			if (GUI.Button(new Rect(div - 4 * 30, 25 * 5 , 100, 100), this.exitButton, string.Empty))
		    	Application.Quit();
		}
		// The toggle button names the camera it will switch to. While the overhead camera is
		// active, a warning label about the life cost is drawn as well.
		if (this.blnMainCamera == true)
			cam = "Overhead Camera";
		else
		{
			cam = "Main Camera";
			GUI.Label(new Rect((div/2) - (30 * 5), dim - 50 * 3, 30 * 10, 20 * 4), "USING THE OVERHEAD CAMERA COSTS 'ONE' LIFE");		 			 	
		}
		// The camera can be toggled only while lives remain. Each switch to overhead costs one
		// life; switching back is free.
		if ((this.iNumberOfErrors < 5 ) )
		{
				if (GUI.Button(new Rect(10, 10, 50 * 2.8f, 20 * 2), cam))
		    	{			    	  					    		
		    			if (blnMainCamera == true)
		    			{
		    				this.blnMainCamera = false;
		    				this.mainCamera.gameObject.active = false;
		    				this.overheadCamera.gameObject.active = true;
		    				this.theCamera = this.overheadCamera;
		    				iNumberOfErrors +=1;
		    			}
		    			else
		    			{
		    				this.blnMainCamera = true;
		    				this.overheadCamera.gameObject.active = false;
		    				this.mainCamera.gameObject.active = true;
		    				this.theCamera = this.mainCamera;
		    			}
				}
		}
		
	  	// Holds seconds elapsed since startTime, which addPlank resets when a level's first plank
	  	// is placed.
	  	float fimeLeft = Time.time - this.startTime;
		// && binds tighter than ||, so the timer shows for level 3 unless at position 23, level 1
		// unless at 17, and level 2 unless at 20. Levels 4 and 5 show no timer and have no
		// timeout.
		if (iCurrentPosition != 23 && this.levelReached == 3 || (iCurrentPosition != 17 && this.levelReached == 1 || iCurrentPosition != 20 && this.levelReached == 2))
		{
			// Bands of 15 seconds step through arrTimeLeft. For example, 100 s elapsed passes the
			// > 90 test and shows index 6, while 10 s falls to the final else and shows index 13.
			if (fimeLeft > 180)
				{
					 GUI.Label(new Rect(div - 80, dim - dim/4 - 50, 40, 20 * 10), arrTimeLeft[0]);
					 // Timing out loses every remaining life at once. Restarting startTime means
					 // the next GUI event measures from zero instead of hitting this branch again.
					 iNumberOfErrors = 5;
					 startTime = Time.time;
				}
				else if (fimeLeft > 165)
					GUI.Label(new Rect(div - 80, dim - dim/4 - 70, 40, 20 * 10), arrTimeLeft[1]);			
				else if (fimeLeft > 150)
					GUI.Label(new Rect(div - 80, dim - dim/4 - 70, 40, 20 * 10), arrTimeLeft[2]);			
				else if (fimeLeft > 135)
					GUI.Label(new Rect(div - 80, dim - dim/4 - 70, 40, 20 * 10), arrTimeLeft[3]);			
				else if (fimeLeft > 120)
					GUI.Label(new Rect(div - 80, dim - dim/4 - 70, 40, 20 * 10), arrTimeLeft[4]);			
				else if (fimeLeft > 105)
					GUI.Label(new Rect(div - 80, dim - dim/4 - 70, 40, 20 * 10), arrTimeLeft[5]);
				else if (fimeLeft > 90)
					GUI.Label(new Rect(div - 80, dim - dim/4 - 70, 40, 20 * 10), arrTimeLeft[6]);		
				else if (fimeLeft > 75)
					GUI.Label(new Rect(div- 80, dim - dim/4 - 70, 40, 20 * 10), arrTimeLeft[7]);		
				else if (fimeLeft > 60)
					GUI.Label(new Rect(div- 80, dim - dim/4 - 70, 40, 20 * 10), arrTimeLeft[8]);		
				else if (fimeLeft > 45)
					GUI.Label(new Rect(div- 80, dim - dim/4 - 70, 40, 20 * 10), arrTimeLeft[9]);		
				else if (fimeLeft > 30)
					GUI.Label(new Rect(div- 80, dim - dim/4 - 70, 40, 20 * 10), arrTimeLeft[10]);					
				else if (fimeLeft > 15)
					GUI.Label(new Rect(div- 80, dim - dim/4 - 70, 40, 20 * 10), arrTimeLeft[11]);		
				else
					GUI.Label(new Rect(div- 80, dim - dim/4 - 70, 40, 20 * 10), arrTimeLeft[13]);		
		}
		// The count is boxed and concatenated with an empty string, so the comparisons are on
		// text: 5 becomes "5".
		if (((object) this.iNumberOfErrors + string.Empty) == "5" )	
		{		
	  			if( GUI.Button(new Rect(Screen.width/2 - 90, Screen.height/2 - (30), 180, 20 * 3), "Game Over"))		  			
		    	{
		    		// detroyPlanks must run before setUp, because setUp replaces arrPlanks and
		    		// arrPoles and zeroes iCurrentPosition, which detroyPlanks needs to find the
		    		// current level's objects. setUp also restores all lives.
		    		detroyPlanks();			    		
		    		setUp();		    			
		    	}
		  	// Buttons with empty handlers serve only as images for the lives display.
		  	if (GUI.Button(new Rect(5, dim/2 - 150, 50, 20 * 9), btnLives0, string.Empty))
		    {
		    }
		}
		else
		{		
			// Remaining lives are 5 minus the errors, so 4 errors shows btnLives1; the final
			// branch covers 0 errors.
			if (((object) this.iNumberOfErrors + string.Empty) == "4" )	
			{
				if (GUI.Button(new Rect(5, dim/2 - 150, 50, 20 * 9), btnLives1, string.Empty))
		    {
		    }
			}
			else if (((object) this.iNumberOfErrors + string.Empty) == "3" )	
			{
				if (GUI.Button(new Rect(5, dim/2 - 150, 50, 20 * 9), btnLives2, string.Empty))
		    {
		    }
			}
			else if (((object) this.iNumberOfErrors + string.Empty) == "2" )	
			{
				if (GUI.Button(new Rect(5, dim/2 - 150, 50, 20 * 9), btnLives3, string.Empty))
		    {
		    }
			}
			else if (((object) this.iNumberOfErrors + string.Empty) == "1" )	
			{
				if (GUI.Button(new Rect(5, dim/2 - 150, 50, 20 * 9), btnLives4, string.Empty))
		    {
		    }
			}
			else//0
			{     	
				if (GUI.Button(new Rect(5, dim/2 - 150, 50, 20 * 9), btnLives5, string.Empty))
		    {
		    }		
		  }
			RemoteMove tpc = (RemoteMove)this.player.transform.GetComponent(typeof(RemoteMove));
			// Plank buttons sit at x = 15 + width - (width/5)*k. On an 800-pixel-wide screen,
			// plank 5 is at 15, plank 4 at 175 and so on down to plank 1 at 655, each 120 by 40 at
			// touchAboveY. The else-if chain handles at most one press per GUI event.
			if (GUI.Button(new Rect(15 + (div - (div/5)*5), this.touchAboveY, 20 * 6, 20 * 2), btnTexture5))
			{
				// addPlank is started as a coroutine because completing a level waits three
				// seconds. The string must match the arrPlank entries exactly.
				StartCoroutine(this.addPlank("plank 5"));//plank 5
			}
			else if (GUI.Button(new Rect(15 + (div - (div/5)*4), this.touchAboveY, 20 * 6, 20 * 2), btnTexture4))
			{			    	
				StartCoroutine(this.addPlank("plank 4"));//plank 4
			}
			else if (GUI.Button(new Rect(15 + (div - (div/5)*3), this.touchAboveY, 20 * 6, 20 * 2), btnTexture3))
			{			    	
				StartCoroutine(this.addPlank("plank 3"));//plank 3
			}
			else if (GUI.Button(new Rect(15 + (div - (div/5)*2), this.touchAboveY, 20 * 6, 20 * 2), btnTexture2))
			{			    	
				StartCoroutine(this.addPlank("plank 2"));//plank 2
			}
			else if (GUI.Button(new Rect(15 + (div - (div/5)*1), this.touchAboveY, 20 * 6, 20 * 2), btnTexture1))
			{			    	
				StartCoroutine(this.addPlank("plank 1"));//plank 1
			}
			else if (showMoveButton && curY > (30 * 5))
			{//I added plus 20 because if the finger is lifted before we get to move the plank then the planked gets placed even though we did not want it
				// Arrows are drawn only while a touch is held and its last sample had y above 150.
				// Forward/back and up/down are chosen independently, and all have empty click
				// handlers.
				if (touchMovingForward == true)
				{
					if (GUI.Button(new Rect(div/2 - moveButtonForward.width/2,  Screen.height/8 , 20 * 10 , 20 * 5), moveButtonForward, string.Empty))
						{}		    		
				}
				else if (touchMovingBack == true)	
				{
					if (GUI.Button(new Rect(div/2 - moveButtonBack.width/2,  Screen.height - Screen.height/3 , 20 * 10, 20 * 5), moveButtonBack, string.Empty))
						{}
				}
				if (touchMovingUp == true)
				{
					if (GUI.Button(new Rect(div - (div/6 + moveButtonDown.width/2 + 2 * 10), Screen.height / 2 - moveButtonDown.height /2 , 20 * 10, 20 * 5), moveButtonUp, string.Empty))
						{}
				}
				else if (touchMovingDown == true)
				{
					if (GUI.Button(new Rect((2 * 10) + div/6 - moveButtonDown.width/2,  Screen.height / 2 - moveButtonDown.height /2 , 20 * 10, 20 * 5), moveButtonDown, string.Empty))
						{}
				}			    		
			}
		}	
	} 
	/// <summary>
	/// Empty handler; pausing changes no game state here.
	/// </summary>
	public virtual void OnApplicationPause()
	{    
	} 
	
	/// <summary>
	/// Runs after Awake, so the saved level is already in levelReached when setUp builds it.
	/// </summary>
	public virtual void  Start (){
		isWebPlayer =(Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer);
		theCamera = mainCamera;
		setUp();
	} 

	/// <summary>
	/// Builds the level for levelReached from scratch. It loads the level's arrays and poles,
	/// places the starting plank and the player on pole 0, moves the glow to the last pole, and
	/// resets cameras, lives and position. The previous level's objects must already be destroyed,
	/// as addPlank and the Game Over button do before calling it.
	/// </summary>
	public virtual void  setUp ()
	{		
		Vector3 pos = new Vector3();
		Transform thePlank = null;
	  
		int iCameraHeight = 7;
		// The overhead camera's z is reset to 7 each build; addPlank later nudges it with
		// Translate.
		overheadCamera.transform.position = new Vector3(overheadCamera.transform.position.x, overheadCamera.transform.position.y, iCameraHeight);
		
		// Every level branch follows one pattern: a fixed main-camera pose, the level data, a
		// starting plank that matches arrPlank[0] placed at pole 0 plus its offset, and the player
		// on pole 0. Level 5's pole 0 is (2, 1) with offset (0, 1), so its plank3 clone goes to
		// (2, 0, 2).
		if (this.levelReached == 5)
		{
			mainCamera.transform.position = new Vector3(5.5f, mainCamera.transform.position.y, mainCamera.transform.position.z); 	
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, 6.3f, mainCamera.transform.position.z);  
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, mainCamera.transform.position.y, -2.0f);   
			// Data must load before the plank is stored, because getLevelFiveData allocates a
			// fresh arrPlanks.
			this.getLevelFiveData();
			pos.x = 2; 
			pos.y = 0; 
			pos.z = 2; 
			
			thePlank = (Transform)UnityEngine.Object.Instantiate(this.plank3, pos, this.transform.rotation);				
			this.arrPlanks[0] = thePlank; //need to add new planks to here so that they can be destroyed when we clear them to start a new level	
			player.transform.position = new Vector3(2, player.transform.position.y, player.transform.position.z); 	
			player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, 1.0f); 
			// Clears any turns that RemoteMove applied during the previous attempt.
			player.rotation = Quaternion.identity;
			
			trackPlayer.position = new Vector3(2, trackPlayer.position.y, trackPlayer.position.z);	//calculated position			
			trackPlayer.position = new Vector3(trackPlayer.position.x, trackPlayer.position.y, 1.0f);							 
		}
		else if (this.levelReached == 4)
		{
			mainCamera.transform.position = new Vector3(5.5f, mainCamera.transform.position.y, mainCamera.transform.position.z); 	
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, 6.3f, mainCamera.transform.position.z);  
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, mainCamera.transform.position.y, -2.0f);   
			this.getLevelFourData();
			pos.x = 3; 
			pos.y = 0; 
			pos.z = 1.5f; 			
			thePlank = (Transform)UnityEngine.Object.Instantiate(this.plank2, pos, this.transform.rotation);				
			this.arrPlanks[0] = thePlank; //need to add new planks to here so that they can be destroyed when we clear them to start a new level	
			player.transform.position = new Vector3(3, player.transform.position.y, player.transform.position.z); 	
			player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, 1.0f); 
			player.rotation = Quaternion.identity;
			trackPlayer.position = new Vector3(3, trackPlayer.position.y, trackPlayer.position.z);	//calculated position			
			trackPlayer.position = new Vector3(trackPlayer.position.x, trackPlayer.position.y, 1.0f);							 
		}
		else if (this.levelReached == 3)
		{
			mainCamera.transform.position = new Vector3(7.5f, mainCamera.transform.position.y, mainCamera.transform.position.z); 	
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, 7.3f, mainCamera.transform.position.z);  
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, mainCamera.transform.position.y, -1.0f);   
			this.getLevelThreeData();
			pos.x = 13; 
			pos.y = 0; 
			pos.z = 2.5f; 			
			thePlank = (Transform)UnityEngine.Object.Instantiate(this.plank2, pos, this.transform.rotation);				
			this.arrPlanks[0] = thePlank; //need to add new planks to here so that they can be destroyed when we clear them to start a new level	
			player.transform.position = new Vector3(13, player.transform.position.y, player.transform.position.z); 	
			player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, 2.0f); 
			player.rotation = Quaternion.identity;
			trackPlayer.position = new Vector3(13, trackPlayer.position.y, trackPlayer.position.z);	//calculated position			
			trackPlayer.position = new Vector3(trackPlayer.position.x, trackPlayer.position.y, 2.0f);							 
		}
		else if (this.levelReached == 2)
		{
			mainCamera.transform.position = new Vector3(4.0f, mainCamera.transform.position.y, mainCamera.transform.position.z); 	
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, 6.3f, mainCamera.transform.position.z);  
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, mainCamera.transform.position.y, -2.0f);   
			this.getLevelTwoData();
			pos.x = 3; 
			pos.y = 0; 
			pos.z = 1.5f; 			
			thePlank = (Transform)UnityEngine.Object.Instantiate(this.plank2, pos, this.transform.rotation);				
			this.arrPlanks[0] = thePlank; //need to add new planks to here so that they can be destroyed when we clear them to start a new level	
			player.transform.position = new Vector3(3, player.transform.position.y, player.transform.position.z); 	
			player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, 1.0f); 
			player.rotation = Quaternion.identity;
			trackPlayer.position = new Vector3(3, trackPlayer.position.y, trackPlayer.position.z);	//calculated position			
			trackPlayer.position = new Vector3(trackPlayer.position.x, trackPlayer.position.y, 1.0f);							 
		}
		else
		{
			// Level one and any unmatched levelReached: plank5 goes to (3, 0, 3), the midpoint of
			// poles (3, 1) and (3, 5).
			mainCamera.transform.position = new Vector3(4.0f, mainCamera.transform.position.y, mainCamera.transform.position.z); 	
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, 6.3f, mainCamera.transform.position.z);  
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, mainCamera.transform.position.y, -2.0f);   
			this.getLevelOneData();
			pos.x = 3; 
			pos.y = 0; 
			pos.z = 3;
			thePlank = (Transform)UnityEngine.Object.Instantiate(this.plank5, pos, this.transform.rotation);				
			this.arrPlanks[0] = thePlank; //need to add new planks to here so that they can be destroyed when we clear them to start a new level	
			player.transform.position = new Vector3(3, player.transform.position.y, player.transform.position.z); 	
			player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, 1.0f); 
			player.rotation = Quaternion.identity;
			trackPlayer.position = new Vector3(3, trackPlayer.position.y, trackPlayer.position.z);	//calculated position			
			trackPlayer.position = new Vector3(trackPlayer.position.x, trackPlayer.position.y, 1.0f);							 
		}
		
		// The glow marks the last pole; for level one that is (10, 16). The z is 16 in every
		// level's data.
		glow.transform.position = new Vector3(this.arrX[this.arrX.Length - 1], glow.transform.position.y, glow.transform.position.z);
		glow.transform.position = new Vector3(glow.transform.position.x, glow.transform.position.y, this.arrZ[this.arrZ.Length - 1]);		
		
		// Forces the main camera and clears lost lives and progress. iCurrentPosition 0 means only
		// the starting plank counts as placed.
		this.blnMainCamera = true;
		this.overheadCamera.gameObject.active = false;
		this.mainCamera.gameObject.active = true;
		this.theCamera = this.mainCamera;
		this.iNumberOfErrors = 0;	
		this.iCurrentPosition = 0;
	} 
	/// <summary>
	/// Coroutine run for each plank button press. It checks the press against the next planned
	/// plank, places and rotates the plank between its poles, and classifies the surrounding
	/// segments to build the player's move list for RemoteMove. It then applies per-level camera
	/// nudges, and on a level's last plank saves progress and rebuilds the next level after a
	/// three-second glow.
	/// </summary>
	public virtual IEnumerator addPlank (object iPlankID)
	{
		// 23 is level five's final index, so once it is reached no more planks are taken.
		if (this.iCurrentPosition == 23 )
		{
			yield break;
		}
		
		//before we respond to add a plank we should check to see if it is the right plank
		if (!Equals(iPlankID, this.arrPlank[this.iCurrentPosition + 1]))
		{			
			// A press is right only when its string equals arrPlank[iCurrentPosition + 1],
			// compared by value through static Equals; the array must have an entry at that index.
			// A wrong press costs a life and plays the error sound without advancing.
			this.iNumberOfErrors += 1;
			errorSoundAudio.Play();
			yield break;
		}
		
		//we increment the counter to track position
		this.iCurrentPosition += 1;
		
		//get the new position
		Vector3 plankPosition = new Vector3();		
		// Plank n bridges poles 2n and 2n+1, so its placement starts from pole 2n plus the
		// per-plank offset. In level one with n = 2, pole 4 is (7, 6) and the offset is (0, 1),
		// giving (7, 7), the midpoint of (7, 6) and (7, 8).
		this.firstPole = this.iCurrentPosition * 2; 
		plankPosition.x = this.arrX[this.firstPole]  + this.arrPlankX[this.iCurrentPosition] ;
		plankPosition.y = 0;
		plankPosition.z = this.arrZ[this.firstPole] + this.arrPlankZ[this.iCurrentPosition];
		//place the plank
		Transform thePlank = null;		
		float  moveAlongPlank = new float();
		// The name picks both the prefab and moveAlongPlank, which is the plank number minus one:
		// plank 4 gives 3.
		switch(this.arrPlank[this.iCurrentPosition])
		{
			case "plank 1":
				thePlank = (Transform)UnityEngine.Object.Instantiate(this.plank1, plankPosition, this.transform.rotation);
				moveAlongPlank = 0; 
				break;
			case "plank 2":
				thePlank = (Transform)UnityEngine.Object.Instantiate(this.plank2, plankPosition, this.transform.rotation);
				moveAlongPlank = 1; 
				break;
			case "plank 3":
				thePlank = (Transform)UnityEngine.Object.Instantiate(this.plank3, plankPosition, this.transform.rotation);		
				moveAlongPlank = 2; 		
				break;
			case "plank 4":
				thePlank = (Transform)UnityEngine.Object.Instantiate(this.plank4, plankPosition, this.transform.rotation);
				moveAlongPlank = 3; 
				break;
			case "plank 5":
				thePlank = (Transform)UnityEngine.Object.Instantiate(this.plank5, plankPosition, this.transform.rotation);
				moveAlongPlank = 4; 
				break;
		}
		/* the main camera			*/		    	  					    		
			this.blnMainCamera = true;
			// Each accepted plank returns to the main camera without costing a life, ending any
			// overhead view paid for earlier.
			this.overheadCamera.gameObject.active = false;
			this.mainCamera.gameObject.active = true;
			this.theCamera =null;
			this.theCamera = this.mainCamera;
		this.arrPlanks[this.iCurrentPosition] = thePlank; //need to add new planks to here so that they can be destroyed when we clear them to start a new level		
		// Turns the clone by arrRot degrees around its own y axis after it was created with this
		// object's rotation.
		thePlank.Rotate(0, this.arrRot[this.iCurrentPosition], 0);
		// The creak plays through a SoundControllerB component on this same GameObject.
		SoundControllerB soundController = (SoundControllerB)this.transform.GetComponent(typeof(SoundControllerB));
		soundController.playCreak();
		//rotate the player
		RemoteMove remoteMove = (RemoteMove)this.player.transform.GetComponent(typeof(RemoteMove));
		
		// Defaults used when no pattern below matches: no turns, step 1 and null timing labels.
		float rotateA = 0; float rotateB = 0;
		object rotateBeforeOrAfterA = null;
		object rotateBeforeOrAfterB = null;
		// Sign of the step sent to RemoteMove. Several patterns set it to -1, and some also negate
		// moveAlongPlank.
		int stepOne = 1;
	//to find which way to rotate the player we want to first consider which way the string is coming from and then compare that to which way the next plank placed
		if (arrZ[firstPole - 2] == arrZ[firstPole - 1])//TOP plank p
			 vertOrHorP = "h"; else vertOrHorP = "v"; 			
		// Each segment gets three facts: "h" if both poles share z, otherwise "v" even if x also
		// differs; left if x decreases; up if z increases. In level one at position 2, the
		// previous plank (4,5)-(7,5) is h and rightward, the gap (7,5)-(7,6) is v and up, and the
		// new plank (7,6)-(7,8) is v and up.
		if (arrX[firstPole - 2] > arrX[firstPole - 1])//moving left or not
			movingLeftP = true; else movingLeftP = false;		
		if (arrZ[firstPole -2] < arrZ[firstPole - 1])
			movingUpP = true; else movingUpP = false;		
		
		if (arrZ[firstPole - 1] == arrZ[firstPole]) //MIDDLE plank pm
			vertOrHor = "h"; else vertOrHor = "v";		
		if (arrX[firstPole - 1] > arrX[firstPole])//moving left or not
			movingLeft = true; else movingLeft = false;			
		if (arrZ[firstPole - 1] < arrZ[firstPole])
			movingUp = true; else movingUp = false;			
		
		if (arrZ[firstPole] == arrZ[firstPole + 1])//BOTTOM plank c
			vertOrHorC = "h"; else vertOrHorC = "v";		
		if (arrX[firstPole] > arrX[firstPole + 1])//moving left or not
			movingLeftC = true; else movingLeftC = false;			
		if (arrZ[firstPole] < arrZ[firstPole + 1])
			movingUpC = true; else movingUpC = false;				

		// Patterns are tested in order and the first match wins. The example above fails this test
		// and the next, then matches the third: turn -90 at first, then 0 at end, step 1.
		if (vertOrHorP == "h" && movingLeftP == false && vertOrHor == "h" && movingLeft == false && vertOrHorC == "v" && movingUpC == true)
		{
			rotateA = 0; 
			rotateBeforeOrAfterA = "Rotate at end";
			rotateB = -90;
			rotateBeforeOrAfterB = "Rotate at first";
			}
		else if (vertOrHorP == "v" && movingUpP == true && vertOrHor == "h" && movingLeft == false && vertOrHorC == "h" && movingLeftC == false)
			{
			rotateA = 90; 
			rotateBeforeOrAfterA = "Rotate at first";
			rotateB = 0;
			rotateBeforeOrAfterB = "Rotate at end";
			}
		else if (vertOrHorP == "h" && movingLeftP == false && vertOrHor == "v" && movingUp == true && vertOrHorC == "v" && movingUpC == true)
			{ 
				rotateA = -90;
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = 0; 
				rotateBeforeOrAfterB = "Rotate at end";
			}
		//start of right hand circle
		else if (vertOrHorP == "v" && movingUpP == true && vertOrHor == "h" && movingLeft == true && vertOrHorC == "h" && movingLeftC == true)
			{ //YES right hand side starting clockwise
				rotateA = -90; 
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = 0;
				rotateBeforeOrAfterB = "Rotate at end";
				// Negating flips the plank distance sent to RemoteMove; plank 3's 2 becomes -2.
				moveAlongPlank = -moveAlongPlank;
				stepOne = -1;
			}
		else if (vertOrHorP == "h" && movingLeftP == true && vertOrHor == "v" && movingUp == true && vertOrHorC == "v" && movingUpC == true)
			{ //YES right hand side starting anticlockwise
				rotateA = 90; 
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = 0; 
				rotateBeforeOrAfterB = "Rotate at end";				
			}
		else if (vertOrHorP == "v" && movingUpP == true && vertOrHor == "h" && movingLeft == true && vertOrHorC == "v" && movingUpC == true)
			{ //GOOD
				rotateA = -90; 
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = 90; 
				rotateBeforeOrAfterB = "Rotate at first";
				stepOne = -1;
			}
		else if (vertOrHorP == "h" && movingLeftP == false && vertOrHor == "h" && movingLeft == false && vertOrHorC == "v" && movingUpC == false)
			{
				rotateA = 90; 
				rotateBeforeOrAfterA = "Rotate at end";
				rotateB = 0; 
				rotateBeforeOrAfterB = "Rotate at end";
				moveAlongPlank = -moveAlongPlank;
			}
		else if (vertOrHorP == "v" && movingUpP == false && vertOrHor == "h" && movingLeft == false && vertOrHorC == "h" && movingLeftC == false)
			{//GOOD
				stepOne = 1;
				rotateA = -90;
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = 0; 
				rotateBeforeOrAfterB = "Rotate at end";				
				
			}
		else if (vertOrHorP == "h" && movingLeftP == false && vertOrHor == "v" && movingUp == false && vertOrHorC == "h" && movingLeftC == false)
			{//GOOD
				stepOne = -1;
				rotateA = 90;
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = -90;
				rotateBeforeOrAfterB = "Rotate at end";
				
			}
		else if (vertOrHorP == "h" && movingLeftP == false && vertOrHor == "v" && movingUp == false && vertOrHorC == "v" && movingUpC == false)
			{
				stepOne = -1;
				rotateA = 90;
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = 0; 
				rotateBeforeOrAfterB = "Rotate at end";
				moveAlongPlank = -moveAlongPlank;
			}
		else if (vertOrHorP == "h" && movingLeftP == true && vertOrHor == "v" && movingUp == true && vertOrHorC == "h" && movingLeftC == true)
			{//GOOD
				rotateA = 90; 
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = -90; 
				rotateBeforeOrAfterB = "Rotate at first";
				moveAlongPlank = -moveAlongPlank;
			}
		else if (vertOrHorP == "h" && movingLeftP == true && vertOrHor == "v" && movingUp == false && vertOrHorC == "h" && movingLeftC == true)
			{
				stepOne = -1;
				rotateA = -90; 
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = 90; 
				rotateBeforeOrAfterB = "Rotate at first";
				moveAlongPlank = -moveAlongPlank;
			}
		else if (vertOrHorP == "h" && movingLeftP == true && vertOrHor == "v" && movingUp == true && vertOrHorC == "h" && movingLeftC == true)
			{//GOOD
				rotateA = 90; 
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = 0; 
				rotateBeforeOrAfterB = "Rotate at end";
			}
		else if (vertOrHorP == "h" && movingLeftP == false && vertOrHor == "h" && movingLeft == true && vertOrHorC == "v" && movingUpC == true)
			{
			 stepOne = -1;
			 rotateA = 0;
			 rotateBeforeOrAfterA = "Rotate at end";
			 rotateB = 90;
			 rotateBeforeOrAfterB = "Rotate at first";
			}
			else if (vertOrHorP == "h" && movingLeftP == true && vertOrHor == "h" && movingLeft == true && vertOrHorC == "v" && movingUpC == false)
			{
				stepOne = -1;
			 rotateA = -90;
			 rotateBeforeOrAfterA = "Rotate at end";
			 rotateB = 0;
			 rotateBeforeOrAfterB = "Rotate at end";
			 moveAlongPlank = -moveAlongPlank;
			}
		else if (vertOrHorP == "v" && movingUpP == false && vertOrHor == "h" && movingLeft == true && vertOrHorC == "h" && movingLeftC == true)
			{
				stepOne = -1;
				rotateA = 90; 
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = 0; 
				rotateBeforeOrAfterB = "Rotate at end";
				moveAlongPlank = -moveAlongPlank;
			} 
		else if (vertOrHorP == "v" && movingUpP == false && vertOrHor == "h" && movingLeft == true && vertOrHorC == "v" && movingUpC == false)
			{
				stepOne = -1;
				rotateA = 90; 
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = -90; 
				rotateBeforeOrAfterB = "Rotate at first";
				moveAlongPlank = -moveAlongPlank;
			}
		else if (vertOrHorP == "v" && movingUpP == true && vertOrHor == "h" && movingLeft == false && vertOrHorC == "v" && movingUpC == true)
			{//YES middle restricted space
				rotateA = 90; 
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = -90; 
				rotateBeforeOrAfterB = "Rotate at first";
			}
		else if (vertOrHorP == "h" && movingLeftP == false && vertOrHor == "v" && movingUp == true && vertOrHorC == "h" && movingLeftC == false)
			{//YES middle restricted space
				rotateA = -90;
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = 90;
				rotateBeforeOrAfterB = "Rotate at first";
			} 
		else if (vertOrHorP == "v" && movingLeftP == false && vertOrHor == "v" && movingUp == true && vertOrHorC == "h" && movingLeftC == false)
			{
				rotateA = 90;
				rotateBeforeOrAfterA = "Rotate at first";
				rotateB = 0;
				rotateBeforeOrAfterB = string.Empty;
			}
		else if (vertOrHorP == "h" && movingLeftP == true && vertOrHor == "h" && movingUpC == true && vertOrHorC == "v" && movingLeftC == false)
		{
			stepOne = -1;
				rotateA = 90; 
				rotateBeforeOrAfterA = "Rotate at end";
				rotateB = 0; 
				rotateBeforeOrAfterB = string.Empty;
		}
		// Move list for RemoteMove, always eight entries in this order: step, gap orientation,
		// first turn timing, first turn angle, plank distance, new plank orientation, second turn
		// timing, second turn angle.
		UnityScript.Lang.Array moveArray = new UnityScript.Lang.Array();
		switch(this.iCurrentPosition)
				{
					// The first placed plank uses a fixed per-level list instead of the pattern
					// results, and its placement starts the level timer.
					case 1:		
						startTime = Time.time;
							if (this.levelReached == 5 )
							{
								moveArray.Push(3);
						  	moveArray.Push("v");
						  	moveArray.Push("Rotate at end");
						  	moveArray.Push(90);
						  	moveArray.Push(moveAlongPlank);
						  	moveArray.Push("h");
						  	moveArray.Push("Rotate at end");
						  	moveArray.Push(0);
							}
						
						else if (this.levelReached == 4 )
							{
								moveArray.Push(1);
						  	moveArray.Push("v");
						  	moveArray.Push("Rotate at end");
						  	moveArray.Push(90);
						  	moveArray.Push(5);
						  	moveArray.Push("h");
						  	moveArray.Push("Rotate at first");
						  	moveArray.Push(0);
							}
						else if (this.levelReached == 3 )
							{
								moveArray.Push(2);
						  	moveArray.Push("v");
						  	moveArray.Push("Rotate at end");
						  	moveArray.Push(-90);
						  	moveArray.Push(-moveAlongPlank);
						  	moveArray.Push("h");
						  	moveArray.Push("Rotate at end");
						  	moveArray.Push(0);
							}
						else if (this.levelReached == 2 )
							{
								moveArray.Push(2);
						  	moveArray.Push("v");
						  	moveArray.Push("Rotate at end");
						  	moveArray.Push(90);
						  	moveArray.Push(moveAlongPlank);
						  	moveArray.Push("h");
						  	moveArray.Push(string.Empty);
						  	moveArray.Push(0);
							}
						else
							{
								// Level one's opening list uses a literal distance of 4 rather
								// than moveAlongPlank.
								moveArray.Push(4);
						  	moveArray.Push("v");
						  	moveArray.Push("Rotate at end");
						  	moveArray.Push(90);
						  	moveArray.Push(4);
						  	moveArray.Push("h");
						  	moveArray.Push(string.Empty);
						  	moveArray.Push(0);
							}
						    remoteMove.sendArray(moveArray);
						break; 
					
					default:
					    // Continuing the example, this pushes 1, "v", "Rotate at first", -90, 2,
					    // "v", "Rotate at end", 0.
					    moveArray.Push(stepOne);
					    	moveArray.Push(vertOrHor);
					    	moveArray.Push(rotateBeforeOrAfterA);
					    	moveArray.Push(rotateA);
					    	moveArray.Push(moveAlongPlank);
					    	moveArray.Push(vertOrHorC);
					    	moveArray.Push(rotateBeforeOrAfterB);
					    	moveArray.Push(rotateB);
						    remoteMove.sendArray(moveArray);
					    break;
					}
		// Per-position camera nudges. Translate with no space argument moves along the camera's
		// own axes, so these offsets are relative to its current orientation.
		switch(this.iCurrentPosition)
		{					  
		    case 1:
		    	if (this.levelReached == 4)
		        {
		            mainCamera.transform.Translate(1.5f, 1, 1); 
		        }
		        else if (this.levelReached == 2)
				    {
				    		mainCamera.transform.Translate(2.5f,1,2);
					  }
		        else if (this.levelReached == 1)
		        {
		        	mainCamera.transform.Translate(2.5f,2,3); 
		        }
				  else
				    {
				    		mainCamera.transform.Translate(1.5f,0,2);
					  } 
				 break;
		    case 2:
		        if (this.levelReached == 4)
		        {
		            mainCamera.transform.Translate(1.5f, 1, 2); 
		        }
		        break;
		     case 3:
		        if (this.levelReached == 1)
				    {
				    		mainCamera.transform.Translate(2,2,2);
					  }
					  else if (this.levelReached == 2)
				    {
				    		mainCamera.transform.Translate(4,2,0);
					  }
					  else if (this.levelReached == 5)
				    {
				    		mainCamera.transform.Translate(0,2,2);
					  }
				    else
				    {
				      	mainCamera.transform.Translate(1,0,1);
				    } 
				 break;
		    case 5:
		    		overheadCamera.transform.Translate(0,2,0);
						if (this.levelReached == 1)
						 {
						 		mainCamera.transform.Translate(2, 2, 3);
						 }
						 break;				
		    case 6:		    
		    		if (this.levelReached == 2)
						 {
						 		mainCamera.transform.Translate(0, 0, 2); 
						 }
						else if (this.levelReached == 3)
						 {
						 		mainCamera.transform.Translate(0, 2, 1);
						 }
						 break;
		    case 7:
		    		if (this.levelReached == 2)
						 {
						 		mainCamera.transform.Translate(0, 2, 3);
						 }
						 else if (this.levelReached == 5)
						 {
						 		mainCamera.transform.Translate(0,1,1);
						 }
						 break;
		    case 8:
		    		if (this.levelReached == 3)
						 {
						 		mainCamera.transform.Translate(-1,-2,-3);
						 }
						 break;
		    case 9:
		    		if (this.levelReached == 4)
						 {
						 		mainCamera.transform.Translate(-2, 0, 0); 
						 }
						
						 // A level ends at its last arrPlank index: 9, 10, 16, 19 and 23 for
						 // levels one to five. Adding or removing planks in a level's data means
						 // moving its finishing case to match.
						 if (this.levelReached == 1)
						 {
						 		// Progress is saved and levelReached advanced before the wait, so
						 		// setUp afterwards builds the next level, while detroyPlanks still
						 		// sees the old arrays and position.
						 		PlayerPrefs.SetInt("currentLevelEdge", 2);						
						 		glow.enabled = true;
						 		levelReached = 2;
						 		// The coroutine pauses here with the glow lit, then resumes to
						 		// tear down and rebuild.
						 		yield return new WaitForSeconds(3);
						 		glow.enabled = false;
						 		detroyPlanks();
						 		setUp();
						 }
						 break;			 		
		    case 10:
		    		if (this.levelReached == 3)
						 {
						 		mainCamera.transform.Translate(-1,1,-1); 
						 }
						 
						 if (this.levelReached == 2)
						 {
						 		PlayerPrefs.SetInt("currentLevelEdge", 3);						
						 		glow.enabled = true;
						 		levelReached = 3;
						 		yield return new WaitForSeconds(3);
						 		glow.enabled = false;
						 		detroyPlanks();
						 		setUp();
						 }
						 break;		
		     case 12:
		     		if (this.levelReached == 3)
						 {
						 		mainCamera.transform.Translate(0, 0, 5);
						 } 
						 else if (this.levelReached == 2)
						 {
						 		mainCamera.transform.Translate(-1, 0, 0); 
						 }
						 else if (this.levelReached == 3)
						 {
						 		mainCamera.transform.Translate(2,0,-1);
						 }
					   // Applied at position 12 on every level that reaches it.
					   overheadCamera.transform.Translate(0,1,0);
						 break;
		    case 14:
		    		if (this.levelReached == 3)
						 {
						 		mainCamera.transform.Translate(0, 3, 3);
						 } 
						 break;
		    case 16:
		    		if (this.levelReached == 3)
						 {
						 		PlayerPrefs.SetInt("currentLevelEdge", 4);						
						 		glow.enabled = true;
						 		levelReached = 4;
						 		yield return new WaitForSeconds(3);
						 		glow.enabled = false;
						 		detroyPlanks();
						 		setUp();
						 }
						 break;
		    case 17:
		    		if (this.levelReached == 4)
		        {
		            mainCamera.transform.Translate(0, 2, 1);  
		        }
		        else
		        {
		            mainCamera.transform.Translate(-1, 2, 0);   
		        }
		        break;
		    case 19:
		        if (this.levelReached == 4)
						 {
						 		PlayerPrefs.SetInt("currentLevelEdge", 5);						
						 		glow.enabled = true;
						 		levelReached = 5;
						 		yield return new WaitForSeconds(3);
						 		glow.enabled = false;
						 		detroyPlanks();
						 		setUp();
						 }  
		        break;
		    // Level five's end first puts the camera at a fixed pose, then saves level 1 so play
		    // wraps back to the start.
		    case 23:
		    		mainCamera.transform.position = new Vector3(6.5f, mainCamera.transform.position.y, mainCamera.transform.position.z); 	
						mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, 7.3f, mainCamera.transform.position.z);  
						mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, mainCamera.transform.position.y, -2.0f); 
						if (this.levelReached == 5)
						 {
						 		PlayerPrefs.SetInt("currentLevelEdge", 1);						
						 		glow.enabled = true;
						 		levelReached = 1;
						 		yield return new WaitForSeconds(3);
						 		glow.enabled = false;
						 		detroyPlanks();
						 		setUp();
						 }     
						 break;
		}
	}
	/// <summary>
	/// Removes the current level's planks in slots 0 to iCurrentPosition (the starting plank plus
	/// each placed one) and every pole in arrPoles.
	/// </summary>
	public virtual void  detroyPlanks ()
	{		
		for(int i = 0; i <= this.iCurrentPosition; i += 1)
		{
		    UnityEngine.Object.Destroy(this.arrPlanks[i].gameObject);			
		}
		for(int i = 0; i <= this.arrPoles.Length - 1; i += 1)
		{
		    UnityEngine.Object.Destroy(this.arrPoles[i].gameObject);			
		}
	} 		
	/// <summary>
	/// Level one: 10 planks on 20 poles. Every level method follows the same layout: plank arrays
	/// sized N and pole arrays sized 2N, replaced rather than cleared, with createPoles called last
	/// because it reads arrX, arrZ and arrPoles.
	/// </summary>
	public virtual void  getLevelOneData ()
	{
		arrX = new float[20]; //the position for each plank
		arrZ = new float[20];
		arrRot = new int[10];//the rotation of each plank
		arrPlank = new string[10];//the type of plank
		arrPlankX = new float[10]; //how to adjust the plank back to center on pole
		arrPlankZ = new float[10];
		
		arrPlanks = new Transform[10]; //old planks placed around the poles
		arrPoles = new Transform[20];//poles which hold the string
		
		// Poles 0 and 1 at (3, 1) and (3, 5) hold the starting plank; poles 18 and 19 end at (10,
		// 16), where setUp puts the glow.
		this.arrX[0] = 3;
		this.arrX[1] = 3;
		this.arrX[2] = 4;
		this.arrX[3] = 7;
		this.arrX[4] = 7;
		this.arrX[5] = 7;
		this.arrX[6] = 7;
		this.arrX[7] = 9;
		this.arrX[8] = 9;
		this.arrX[9] = 10;
		this.arrX[10] = 10;
		this.arrX[11] = 10;
		this.arrX[12] = 11;
		this.arrX[13] = 14;
		this.arrX[14] = 14;
		this.arrX[15] = 14;
		this.arrX[16] = 13;
		this.arrX[17] = 11;
		this.arrX[18] = 10;
		this.arrX[19] = 10;
		
		this.arrZ[0] = 1;
		this.arrZ[1] = 5;
		this.arrZ[2] = 5;
		this.arrZ[3] = 5;
		this.arrZ[4] = 6;
		this.arrZ[5] = 8;
		this.arrZ[6] = 9;
		this.arrZ[7] = 9;
		this.arrZ[8] = 10;
		this.arrZ[9] = 10;
		this.arrZ[10] = 11;
		this.arrZ[11] = 12;
		this.arrZ[12] = 12;
		this.arrZ[13] = 12;
		this.arrZ[14] = 13;
		this.arrZ[15] = 15;
		this.arrZ[16] = 15;
		this.arrZ[17] = 15;
		this.arrZ[18] = 15;
		this.arrZ[19] = 16;
		
		//order is important and but when direction changes we want 0
		this.arrRot[0] = 0;          //5
		this.arrRot[1] = 90;          //4			
		this.arrRot[2] = 0;          //3
		this.arrRot[3] = 90;          //3
		this.arrRot[4] = 90;          //2
		this.arrRot[5] = 0;          //2	
		this.arrRot[6] = 90; 		 // 4 	
		this.arrRot[7] = 0;          //3
		this.arrRot[8] = -90;         //3
		this.arrRot[9] = 0;         //2
		
		// Entry 0 must name the prefab setUp clones for this level (plank5 here). Entries 1 to 9
		// are what the player must press, in order.
		this.arrPlank[0] = "plank 5";          //5
		this.arrPlank[1] = "plank 4";          //4			
		this.arrPlank[2] = "plank 3";          //3
		this.arrPlank[3] = "plank 3";          //3
		this.arrPlank[4] = "plank 2";          //2
		this.arrPlank[5] = "plank 2";          //2	
		this.arrPlank[6] = "plank 4"; 		 // 4 	
		this.arrPlank[7] = "plank 3";          //3		
		this.arrPlank[8] = "plank 3";         //3
		this.arrPlank[9] = "plank 2";         //2
		
		// Entry 0 is (0, 2): half of the 4-unit span from z 1 to z 5, measured from pole 0.
		this.arrPlankX[0] = 0;          //5
		this.arrPlankX[1] = 1.5f;   //4 
		this.arrPlankX[2] = 0;          //3
		this.arrPlankX[3] = 1;          //3
		this.arrPlankX[4] = 0.5f;          //2
		this.arrPlankX[5] = 0;          //2
		this.arrPlankX[6] = 1.5f; 		 // 4 	
		this.arrPlankX[7] = 0;          //3				
		this.arrPlankX[8] = -1;         //3
		this.arrPlankX[9] = 0;         //2
		
		this.arrPlankZ[0] = 2;          //5
		this.arrPlankZ[1] = 0;          //4			
		this.arrPlankZ[2] = 1;          //3
		this.arrPlankZ[3] = 0;          //3
		this.arrPlankZ[4] = 0;          //2
		this.arrPlankZ[5] = 0.5f;          //2	
		this.arrPlankZ[6] = 0;		 // 4 			
		this.arrPlankZ[7] = 1;          //3
		this.arrPlankZ[8] = 0;         //3
		this.arrPlankZ[9] = 0.5f;         //2
		
		this.createPoles();
	}
	
	/// <summary>
	/// Level two: 11 planks on 22 poles; addPlank finishes it at position 10.
	/// </summary>
	public virtual void  getLevelTwoData ()
	{
		arrX = new float[22]; //the position for each plank
		arrZ = new float[22];
		arrRot = new int[11];//the rotation of each plank
		arrPlank = new string[11];//the type of plank
		arrPlankX = new float[11]; //how to adjust the plank back to center on pole
		arrPlankZ = new float[11];
		
		arrPlanks = new Transform[11]; //old planks placed around the poles
		arrPoles = new Transform[22];//poles which hold the string
		
		// Poles 0 and 1 at (3, 1) and (3, 2) give the starting plank 2 an offset of (0, 0.5),
		// matching setUp's (3, 0, 1.5).
		this.arrX[0] = 3;   
		this.arrX[1] = 3;   
		this.arrX[2] = 3;    
		this.arrX[3] = 7;      
		this.arrX[4] = 7;     
		this.arrX[5] = 7;     
		this.arrX[6] = 7;          	  
		this.arrX[7] = 11;      	
		this.arrX[8] = 11;        	
		this.arrX[9] = 14;      
		this.arrX[10] = 15;    
		this.arrX[11] = 15;  
		this.arrX[12] = 14;  
		this.arrX[13] = 13;  
		this.arrX[14] = 13;  
		this.arrX[15] = 13;  
		this.arrX[16] = 12; 		   
		this.arrX[17] = 8; 
		this.arrX[18] = 8; 
		this.arrX[19] = 7;
		this.arrX[20] = 6;
		this.arrX[21] = 6;
		
		this.arrZ[0] = 1; 
		this.arrZ[1] = 2;  
		this.arrZ[2] = 3;     
		this.arrZ[3] = 3;   
		this.arrZ[4] = 4;        
		this.arrZ[5] = 6;          
		this.arrZ[6] = 7;         	  
		this.arrZ[7] = 7;        	
		this.arrZ[8] = 6;         	
		this.arrZ[9] = 6;      
		this.arrZ[10] = 6;    
		this.arrZ[11] = 9; 	       		
		this.arrZ[12] = 9;  
		this.arrZ[13] = 9;  
		this.arrZ[14] = 10;  
		this.arrZ[15] = 13;  
		this.arrZ[16] = 13; 		   
		this.arrZ[17] = 13; 
		this.arrZ[18] = 12; 
		this.arrZ[19] = 12;
		this.arrZ[20] = 12;
		this.arrZ[21] = 16;
		
		this.arrRot[0] = 0; 
		this.arrRot[1] = 90;  
		this.arrRot[2] = 0;     
		this.arrRot[3] = 90;    
		this.arrRot[4] = 90;
		this.arrRot[5] = 0;
		this.arrRot[6] = 90;
		this.arrRot[7] = 0;
		this.arrRot[8] = -90;
		this.arrRot[9] = -90;
		this.arrRot[10] = 0;
		
		this.arrPlank[0] = "plank 2"; 
		this.arrPlank[1] = "plank 5";  
		this.arrPlank[2] = "plank 3";     
		this.arrPlank[3] = "plank 5";    
		this.arrPlank[4] = "plank 4";
		this.arrPlank[5] = "plank 4";
		this.arrPlank[6] = "plank 2";
		this.arrPlank[7] = "plank 4";
		this.arrPlank[8] = "plank 5";
		this.arrPlank[9] = "plank 2";
		this.arrPlank[10] = "plank 5";
		
		this.arrPlankX[0] = 0; 
		// Plank 1 spans poles 2 (3, 3) and 3 (7, 3), so its x offset of 2 centres it at x 5.
		this.arrPlankX[1] = 2;  
		this.arrPlankX[2] = 0;     
		this.arrPlankX[3] = 2;    
		this.arrPlankX[4] = 1.5f;   
		this.arrPlankX[5] = 0;    
		this.arrPlankX[6] = -0.5f;    
		this.arrPlankX[7] = 0;
		this.arrPlankX[8] = -2;    
		this.arrPlankX[9] = -0.5f;   
		this.arrPlankX[10] = 0;
		
		this.arrPlankZ[0] = 0.5f; 
		this.arrPlankZ[1] = 0;  
		this.arrPlankZ[2] = 1;     
		this.arrPlankZ[3] = 0;    
		this.arrPlankZ[4] = 0;    
		this.arrPlankZ[5] = 1.5f;   
		this.arrPlankZ[6] = 0;
		this.arrPlankZ[7] = 1.5f; 
		this.arrPlankZ[8] = 0;
		this.arrPlankZ[9] = 0;
		this.arrPlankZ[10] = 2;
		this.createPoles();
	}
	
	/// <summary>
	/// Level three: 17 planks on 34 poles, finishing at position 16. Pole 0 is (13, 2), which is
	/// why setUp puts the player at x 13, z 2.
	/// </summary>
	public virtual void  getLevelThreeData ()
	{
		arrX = new float[34]; //the position for each plank
		arrZ = new float[34];
		arrRot = new int[17];//the rotation of each plank
		arrPlank = new string[17];//the type of plank
		arrPlankX = new float[17]; //how to adjust the plank back to center on pole
		arrPlankZ = new float[17];
		
		arrPlanks = new Transform[17]; //old planks placed around the poles
		arrPoles = new Transform[34];//poles which hold the string
		
		this.arrX[0] = 13; 
		this.arrX[1] = 13;  
		this.arrX[2] = 13;     
		this.arrX[3] = 10;    
		this.arrX[4] = 10;    
		this.arrX[5] = 10;   
		this.arrX[6] = 11;    
		this.arrX[7] = 12;    
		this.arrX[8] = 12;   
		this.arrX[9] = 14; 	       		
		this.arrX[10] = 15;  
		this.arrX[11] = 15;  
		this.arrX[12] = 14;  
		this.arrX[13] = 10;  
		this.arrX[14] = 10;  
		this.arrX[15] = 8; 		   
		this.arrX[16] = 7; 
		this.arrX[17] = 7; 
		this.arrX[18] = 6; 
		this.arrX[19] = 6; 
		this.arrX[20] = 5; 
		this.arrX[21] = 2; 
		this.arrX[22] = 2; 
		this.arrX[23] = 2; 
		this.arrX[24] = 3; 
		this.arrX[25] = 3; 
		this.arrX[26] = 4; 
		this.arrX[27] = 5; 
		this.arrX[28] = 5; 
		this.arrX[29] = 5; 
		this.arrX[30] = 6; 
		this.arrX[31] = 9; 
		this.arrX[32] = 9; 
		this.arrX[33] = 9; 
		
		this.arrZ[0] = 2; 
		this.arrZ[1] = 3;  
		this.arrZ[2] = 4;     
		this.arrZ[3] = 4;    
		this.arrZ[4] = 5;    
		this.arrZ[5] = 8;   
		this.arrZ[6] = 8;    
		this.arrZ[7] = 8;    
		this.arrZ[8] = 7;   
		this.arrZ[9] = 7; 	       		
		this.arrZ[10] = 7;  
		this.arrZ[11] = 10;  
		this.arrZ[12] = 10;  
		this.arrZ[13] = 10;  
		this.arrZ[14] = 11;  
		this.arrZ[15] = 11; 		   
		this.arrZ[16] = 11; 
		this.arrZ[17] = 8; 
		this.arrZ[18] = 8; 
		this.arrZ[19] = 4;
		this.arrZ[20] = 4;
		this.arrZ[21] = 4;
		this.arrZ[22] = 5;
		this.arrZ[23] = 8;
		this.arrZ[24] = 8;
		this.arrZ[25] = 12;
		this.arrZ[26] = 12;
		this.arrZ[27] = 12;
		this.arrZ[28] = 13;
		this.arrZ[29] = 14;
		this.arrZ[30] = 14;
		this.arrZ[31] = 14;
		this.arrZ[32] = 15;
		this.arrZ[33] = 16;
		
		this.arrRot[0] = 0; 
		this.arrRot[1] = -90;  
		this.arrRot[2] = 0;     
		this.arrRot[3] = 90;    
		this.arrRot[4] = 90;    
		this.arrRot[5] = 0;   
		this.arrRot[6] = -90;    
		this.arrRot[7] = -90;    
		this.arrRot[8] = 0;   
		this.arrRot[9] = 0; 	       		
		this.arrRot[10] = -90;  
		this.arrRot[11] = 0;  
		this.arrRot[12] = 0;  
		this.arrRot[13] = 90;  
		this.arrRot[14] = 0;  
		this.arrRot[15] = 90; 		   
		this.arrRot[16] = 0; 
		
		this.arrPlank[0] = "plank 2"; 
		this.arrPlank[1] = "plank 4";  
		this.arrPlank[2] = "plank 4";     
		this.arrPlank[3] = "plank 2";    
		this.arrPlank[4] = "plank 3";    
		this.arrPlank[5] = "plank 4";   
		this.arrPlank[6] = "plank 5";    
		this.arrPlank[7] = "plank 3";    
		this.arrPlank[8] = "plank 4";   
		this.arrPlank[9] = "plank 5"; 	       		
		this.arrPlank[10] = "plank 4";  
		this.arrPlank[11] = "plank 4";  
		this.arrPlank[12] = "plank 5";  
		this.arrPlank[13] = "plank 2";  
		this.arrPlank[14] = "plank 2";  
		this.arrPlank[15] = "plank 4"; 		   
		this.arrPlank[16] = "plank 2"; 
		
		this.arrPlankX[0] = 0; 
		// Plank 1 runs from pole 2 (13, 4) to pole 3 (10, 4), so the negative offset centres it at
		// x 11.5.
		this.arrPlankX[1] = - 1.5f;  
		this.arrPlankX[2] = 0;     
		this.arrPlankX[3] = 0.5f;    
		this.arrPlankX[4] = 1;    
		this.arrPlankX[5] = 0;   
		this.arrPlankX[6] = -2;    
		this.arrPlankX[7] = -1;    
		this.arrPlankX[8] = 0;   
		this.arrPlankX[9] = 0; 	       		
		this.arrPlankX[10] = -1.5f;  
		this.arrPlankX[11] = 0;  
		this.arrPlankX[12] = 0;  
		this.arrPlankX[13] = 0.5f;  
		this.arrPlankX[14] = 0;  
		this.arrPlankX[15] = 1.5f; 		   
		this.arrPlankX[16] = 0; 
		
		this.arrPlankZ[0] = 0.5f; 
		this.arrPlankZ[1] = 0;  
		this.arrPlankZ[2] = 1.5f;     
		this.arrPlankZ[3] = 0;    
		this.arrPlankZ[4] = 0;    
		this.arrPlankZ[5] = 1.5f;   
		this.arrPlankZ[6] = 0;    
		this.arrPlankZ[7] = 0;    
		this.arrPlankZ[8] = -1.5f;   
		// Plank 9 runs from pole 18 (6, 8) down to pole 19 (6, 4), so -2 centres it at z 6.
		this.arrPlankZ[9] = -2; 	       		
		this.arrPlankZ[10] = 0;  
		this.arrPlankZ[11] = 1.5f;  
		this.arrPlankZ[12] = 2;  
		this.arrPlankZ[13] = 0;  
		this.arrPlankZ[14] = 0.5f;  
		this.arrPlankZ[15] = 0; 		   
		this.arrPlankZ[16] = 0.5f; 
		this.createPoles();
	}
	
	/// <summary>
	/// Clones the pole prefab at every (arrX[i], arrZ[i]) with y fixed at -8.125 and stores each
	/// clone in arrPoles[i]. arrPoles must be at least as long as arrX; each level method sizes
	/// them equally.
	/// </summary>
	public virtual void  createPoles ()
	{	
		for(int i = 0; i < this.arrX.Length; i += 1)
		{
		    // All three components are overwritten below, so only the rotation comes from this
		    // object.
		    Vector3 test = this.transform.position;		    
		    test.x = this.arrX[i];		    
		    test.y = -8.125f;		    
		    test.z = this.arrZ[i];
		    
		    Transform tempObj4 = (Transform)UnityEngine.Object.Instantiate(this.pole, test, this.transform.rotation);
		   
		    this.arrPoles[i] = tempObj4;
		}	
	}	
	
	/// <summary>
	/// Level four: 20 planks on 40 poles, finishing at position 19.
	/// </summary>
	public virtual void  getLevelFourData ()
	{
		arrX = new float[40]; //the position for each plank
		arrZ = new float[40];
		arrRot = new int[20];//the rotation of each plank
		arrPlank = new string[20];//the type of plank
		arrPlankX = new float[20]; //how to adjust the plank back to center on pole
		arrPlankZ = new float[24];
		arrPlanks = new Transform[20]; //old planks placed around the poles
		arrPoles = new Transform[40];//poles which hold the string
		
		// Plank 1 spans pole 2 (4, 2) to pole 3 (8, 2); arrPlankX[1] of 2 centres it at x 6.
		arrX[0] = 3;
		arrX[1] = 3;
		arrX[2] = 4;
		arrX[3] = 8;
		arrX[4] = 8;
		arrX[5] = 8;
		arrX[6] = 9;
		arrX[7] = 10;
		arrX[8] = 10;
		arrX[9] = 10;
		arrX[10] = 11;
		arrX[11] = 15;
		arrX[12] = 15;
		arrX[13] = 15;
		arrX[14] = 14;
		arrX[15] = 13;
		arrX[16] = 12;
		arrX[17] = 12;
		arrX[18] = 11;
		arrX[19] = 8;
		arrX[20] = 8;
		arrX[21] = 5;
		arrX[22] = 4;
		arrX[23] = 4;
		arrX[24] = 3;
		arrX[25] = 2;
		arrX[26] = 2;
		arrX[27] = 2;
		arrX[28] = 3;
		arrX[29] = 3;
		arrX[30] = 4;
		arrX[31] = 4;
		arrX[32] = 5;
		arrX[33] = 8;
		arrX[34] = 9;
		arrX[35] = 9;
		arrX[36] = 10;
		arrX[37] = 11;
		arrX[38] = 12;
		arrX[39] = 12;
		
		arrZ[0] = 1;
		arrZ[1] = 2;
		arrZ[2] = 2;
		arrZ[3] = 2;
		arrZ[4] = 3;
		arrZ[5] = 5;
		arrZ[6] = 5;
		arrZ[7] = 5;
		arrZ[8] = 6;
		arrZ[9] = 7;
		arrZ[10] = 7;
		arrZ[11] = 7;
		arrZ[12] = 8;
		arrZ[13] = 11;
		arrZ[14] = 11;
		arrZ[15] = 11;
		arrZ[16] = 11;
		arrZ[17] = 10;
		arrZ[18] = 10;
		arrZ[19] = 10;
		arrZ[20] = 11;
		arrZ[21] = 11;
		arrZ[22] = 11;
		arrZ[23] = 9;
		arrZ[24] = 9;
		arrZ[25] = 9;
		arrZ[26] = 10;
		arrZ[27] = 13;
		arrZ[28] = 13;
		arrZ[29] = 13;
		arrZ[30] = 13;
		arrZ[31] = 14;
		arrZ[32] = 14;
		arrZ[33] = 14;
		arrZ[34] = 14;
		arrZ[35] = 13;
		arrZ[36] = 13;
		arrZ[37] = 13;
		arrZ[38] = 13;
		arrZ[39] = 16;	
		
		arrRot[0] = 0; 
		arrRot[1] = 90;  
		arrRot[2] = 0;     
		arrRot[3] = 90;    
		arrRot[4] = 0;  
		arrRot[5] = 90;  
		arrRot[6] = 0;  
		arrRot[7] = 90;  
		arrRot[8] = 0;  
		arrRot[9] = 90;  
		arrRot[10] = 90;  
		arrRot[11] = 0;  
		arrRot[12] = 90;  
		arrRot[13] = 0;  
		arrRot[14] = 0; 
		arrRot[15] = 0; 
		arrRot[16] = 90; 
		arrRot[17] = 0; 
		arrRot[18] = 90; 
		arrRot[19] = 0; 
		
		this.arrPlank[0] = "plank 2";
		this.arrPlank[1] = "plank 5";
		this.arrPlank[2] = "plank 3";
		this.arrPlank[3] = "plank 2";
		this.arrPlank[4] = "plank 2";
		this.arrPlank[5] = "plank 5";
		this.arrPlank[6] = "plank 4";
		this.arrPlank[7] = "plank 2";
		this.arrPlank[8] = "plank 2";
		this.arrPlank[9] = "plank 4";
		
		this.arrPlank[10] = "plank 4";
		this.arrPlank[11] = "plank 3";
		this.arrPlank[12] = "plank 2";
		this.arrPlank[13] = "plank 4";
		// Plank 1 at entry 14 sits on poles 28 and 29, which share (3, 13), so both of its offsets
		// are 0.
		this.arrPlank[14] = "plank 1";
		this.arrPlank[15] = "plank 2";
		this.arrPlank[16] = "plank 4";
		this.arrPlank[17] = "plank 2";
		this.arrPlank[18] = "plank 2";
		this.arrPlank[19] = "plank 4";
	
		//how to adjust the plank back to center on pole
		arrPlankX[0] = 0; 
		arrPlankX[1] = 2;  
		arrPlankX[2] = 0;     
		arrPlankX[3] = 0.5f;    
		arrPlankX[4] = 0;  
		arrPlankX[5] = 2f;  
		arrPlankX[6] = 0;  
		arrPlankX[7] =  -0.5f;  
		arrPlankX[8] = 0;  
		arrPlankX[9] = -1.5f;  
		
		arrPlankX[10] = -1.5f;  
		arrPlankX[11] = 0;  
		arrPlankX[12] = -0.5f;  
		arrPlankX[13] = 0;  
		arrPlankX[14] = 0; 
		arrPlankX[15] = 0; 
		arrPlankX[16] = 1.5f; 
		arrPlankX[17] = 0; 
		arrPlankX[18] = 0.5f; 
		arrPlankX[19] = 0;
		
		//how to adjust the plank back to center on pole
		
		arrPlankZ[0] = 0.5f; 
		arrPlankZ[1] = 0;  
		arrPlankZ[2] = 1;     
		arrPlankZ[3] = 0;    
		arrPlankZ[4] = 0.5f;  
		arrPlankZ[5] = 0;  
		arrPlankZ[6] = 1.5f;  
		arrPlankZ[7] = 0;  
		arrPlankZ[8] = -0.5f;  
		arrPlankZ[9] = 0;  
		
		arrPlankZ[10] = 0;  
		arrPlankZ[11] = -1;  
		arrPlankZ[12] = 0;  
		arrPlankZ[13] = 1.5f;  
		arrPlankZ[14] = 0;  
		arrPlankZ[15] = 0.5f; 		   
		arrPlankZ[16] = 0; 
		arrPlankZ[17] = -0.5f; 
		arrPlankZ[18] = 0; 
		arrPlankZ[19] = 1.5f;
		this.createPoles();
	}	
	
	/// <summary>
	/// Level five: 24 planks on 48 poles, finishing at position 23, the index at which addPlank
	/// stops taking planks.
	/// </summary>
	public virtual void  getLevelFiveData ()
	{
		arrX = new float[48]; //the position for each plank
		arrZ = new float[48];
		arrRot = new int[24];//the rotation of each plank
		arrPlank = new string[24];//the type of plank
		arrPlankX = new float[24]; //how to adjust the plank back to center on pole
		arrPlankZ = new float[24];
		arrPlanks = new Transform[24]; //old planks placed around the poles
		arrPoles = new Transform[48];//poles which hold the string
		
		// Pole 0 at (2, 1) is where setUp places the player; pole 47 at (3, 16) takes the glow.
		arrX[0] = 2;
		arrX[1] = 2;
		arrX[2] = 2;
		arrX[3] = 5;
		arrX[4] = 6;
		arrX[5] = 6;
		arrX[6] = 7;
		arrX[7] = 9;
		arrX[8] = 9;
		arrX[9] = 9;

		arrX[10] = 8;
		arrX[11] = 4;
		arrX[12] = 4;
		arrX[13] = 4;
		arrX[14] = 3;
		arrX[15] = 3;
		arrX[16] = 4;
		arrX[17] = 5;
		arrX[18] = 6;
		arrX[19] = 6;

		arrX[20] = 7;
		arrX[21] = 8;
		arrX[22] = 8;
		arrX[23] = 8;
		arrX[24] = 9;
		arrX[25] = 10;
		arrX[26] = 10;
		arrX[27] = 11;
		arrX[28] = 11;
		arrX[29] = 11;

		arrX[30] = 12;
		arrX[31] = 13;
		arrX[32] = 14;
		arrX[33] = 14;
		arrX[34] = 13;
		arrX[35] = 13;
		arrX[36] = 12;
		arrX[37] = 12;
		arrX[38] = 11;
		arrX[39] = 9;
		
		arrX[40] = 9;
		arrX[41] = 7;
		arrX[42] = 7;
		arrX[43] = 4;
		arrX[44] = 4;
		arrX[45] = 4;
		arrX[46] = 3;
		arrX[47] = 3;

		arrZ[0] = 1;
		arrZ[1] = 3;
		arrZ[2] = 4;
		arrZ[3] = 4;
		arrZ[4] = 4;
		arrZ[5] = 5;
		arrZ[6] = 5;
		arrZ[7] = 5;
		arrZ[8] = 6;
		arrZ[9] = 7;
		
		arrZ[10] = 7;
		arrZ[11] = 7;
		arrZ[12] = 8;
		arrZ[13] = 9;
		arrZ[14] = 9;
		arrZ[15] = 11;
		arrZ[16] = 11;
		arrZ[17] = 11;
		arrZ[18] = 11;
		arrZ[19] = 9;
		
		arrZ[20] = 9;
		arrZ[21] = 9;
		arrZ[22] = 10;
		arrZ[23] = 11;
		arrZ[24] = 11;
		arrZ[25] = 11;
		arrZ[26] = 10;
		arrZ[27] = 10;
		arrZ[28] = 9;
		arrZ[29] = 7;
		
		arrZ[30] = 7;
		arrZ[31] = 7;
		arrZ[32] = 7;
		arrZ[33] = 10;
		arrZ[34] = 10;
		arrZ[35] = 12;
		arrZ[36] = 12;
		arrZ[37] = 13;
		arrZ[38] = 13;
		arrZ[39] = 13;
		
		arrZ[40] = 14;
		arrZ[41] = 14;
		arrZ[42] = 13;
		arrZ[43] = 13;
		arrZ[44] = 14;
		arrZ[45] = 14;
		arrZ[46] = 14;
		arrZ[47] = 16;

		arrRot[0] = 0; 
		arrRot[1] = 90;  
		arrRot[2] = 0;     
		arrRot[3] = 90;    
		arrRot[4] = 0;  
		arrRot[5] = -90;  
		arrRot[6] = 0;  
		arrRot[7] = 0;  
		arrRot[8] = 90;  
		arrRot[9] = 0;  
		
		arrRot[10] = 90;  
		arrRot[11] = 0;  
		arrRot[12] = 90;  
		arrRot[13] = 90;  
		arrRot[14] = 0; 
		arrRot[15] = 90; 
		arrRot[16] = 0; 
		arrRot[17] = 0; 
		arrRot[18] = 0; 
		arrRot[19] = 90; 
		
		arrRot[20] = 90; 
		arrRot[21] = -90; 
		arrRot[22] = 0; 
		arrRot[23] = 0; 

		this.arrPlank[0] = "plank 3";
		this.arrPlank[1] = "plank 4";
		this.arrPlank[2] = "plank 2";
		this.arrPlank[3] = "plank 3";
		this.arrPlank[4] = "plank 2";
		this.arrPlank[5] = "plank 5";
		this.arrPlank[6] = "plank 2";
		this.arrPlank[7] = "plank 3";
		this.arrPlank[8] = "plank 2";
		this.arrPlank[9] = "plank 3";
		
		this.arrPlank[10] = "plank 2";
		this.arrPlank[11] = "plank 2";
		this.arrPlank[12] = "plank 2";
		this.arrPlank[13] = "plank 2";
		this.arrPlank[14] = "plank 3";
		this.arrPlank[15] = "plank 2";
		this.arrPlank[16] = "plank 4";
		this.arrPlank[17] = "plank 3";
		this.arrPlank[18] = "plank 2";
		this.arrPlank[19] = "plank 3";
		
		this.arrPlank[20] = "plank 3";
		this.arrPlank[21] = "plank 4";
		// Plank 1 at entry 22 sits on poles 44 and 45, which share (4, 14), so both of its offsets
		// are 0.
		this.arrPlank[22] = "plank 1";
		this.arrPlank[23] = "plank 3";
		
		//how to adjust the plank back to center on pole
		arrPlankX[0] = 0; 
		arrPlankX[1] = 1.5f;  
		arrPlankX[2] = 0;     
		arrPlankX[3] = 1f;    
		arrPlankX[4] = 0;  
		arrPlankX[5] = -2f;  
		arrPlankX[6] = 0;  
		arrPlankX[7] = 0;  
		arrPlankX[8] = 0.5f;  
		arrPlankX[9] = 0;  
		
		arrPlankX[10] = 0.5f;  
		arrPlankX[11] = 0;  
		arrPlankX[12] = 0.5f;  
		arrPlankX[13] = 0.5f;  
		arrPlankX[14] = 0; 
		arrPlankX[15] = 0.5f; 
		arrPlankX[16] = 0; 
		arrPlankX[17] = 0; 
		arrPlankX[18] = 0; 
		arrPlankX[19] = -1; 
		
		arrPlankX[20] = -1; 
		arrPlankX[21] = -1.5f; 
		arrPlankX[22] = 0; 
		arrPlankX[23] = 0; 
	
		//how to adjust the plank back to center on pole
		arrPlankZ[0] = 1f; 
		arrPlankZ[1] = 0;  
		arrPlankZ[2] = 0.5f;     
		arrPlankZ[3] = 0;    
		arrPlankZ[4] = 0.5f;  
		arrPlankZ[5] = 0;  
		arrPlankZ[6] = 0.5f;  
		arrPlankZ[7] = 1f;  
		arrPlankZ[8] = 0;  
		arrPlankZ[9] = -1;  
		
		arrPlankZ[10] = 0;  
		arrPlankZ[11] = 0.5f;  
		arrPlankZ[12] = 0;  
		arrPlankZ[13] = 0;  
		arrPlankZ[14] = -1; 
		arrPlankZ[15] = 0; 
		arrPlankZ[16] = 1.5f; 
		arrPlankZ[17] = 1; 
		arrPlankZ[18] = 0.5f; 
		arrPlankZ[19] = 0;
		
		arrPlankZ[20] = 0; 
		arrPlankZ[21] = 0; 
		arrPlankZ[22] = 0; 
		arrPlankZ[23] = 1;
		this.createPoles();
	}  
}
