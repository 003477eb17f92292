using UnityEngine;

[System.Serializable]
public class MainMenu2 : MonoBehaviour {
	
	public GUISkin menuSkin;
	// holder for active tab
	private int mintToolbar;
	
	public Texture mtexBackground1;
	
	//texture rectangles
	private Rect rectWindowSize;
	
	//column and row sizes
	public int iColumnWidth;
	public int iColumnHeight;
	private string[] marrTabName = new string[2]{"Level Times", "Information"};
	
	//button rectangles
	private Rect mrecExitBtn;		//button rectangle
	
	//tabs in menu
	private Rect rectTabBtn;
	
	//background rectangles
	private Rect mrecBackground1;		//background rectangle
	
	
	//Best times strings
		string mstrLevel1Time;
		string mstrLevel2Time;
		string mstrLevel3Time;
		string mstrLevel4Time;
		string mstrLevel5Time;
		string mstrLevel6Time;
		string mstrLevel7Time;
		string mstrLevel8Time;
		string mstrLevel9Time;
	
	string mstrMusicInfo = "Track 1.   Never Be Apart - sung by Maria Holt\n\rTrack 2.   Reached The End - sung by Lena Brooks\n\rTrack 3.   Flow More Than Red - sung by Tessa\n\r\n\rMusic written and produced by Jordan Mills";
	
	public int iButtonWidth = 160;
	public int iButtonHeight = 80;
	public int iOffsetWidth = 70;
	public int iOffsetHeight = 130;
	public int iOffsetInfo = 20;
	public int iOffsetInfoB;
	
	public virtual void Awake(){
		// Screen is split into three columns and rows after margins, e.g. width 800 gives (800 -
		// 80) / 3 = 240 per column.
		iColumnWidth = (Screen.width - 80) / 3;
		iColumnHeight = (Screen.height - 150) / 3;
	
		// Narrow screens shrink the level boxes and shift the info areas so the three-by-three
		// grid still fits.
		if(Screen.width < 500){
			iButtonWidth = 70;
			iButtonHeight = 40;
			iOffsetWidth = 75;
			iOffsetHeight = 120;
			iOffsetInfo = 0;
			iOffsetInfoB = 11;
		}
	}
	
	
	// Use this for initialization
	public virtual void Start () {
		rectWindowSize = new Rect(0, 0,Screen.width,Screen.height);
	
		rectTabBtn = new Rect (50,30,350,40);
		
		mrecExitBtn = new Rect((Screen.width - 80),20,50,50);
		
		mrecBackground1 = new Rect((Screen.width/2) - 75, (Screen.height/2) - 75, 150, 50);
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so a level never finished shows "00.00".
		mstrLevel1Time = getTime(PlayerPrefs.GetInt("level1Time"));
		mstrLevel2Time = getTime(PlayerPrefs.GetInt("level2Time"));
		mstrLevel3Time = getTime(PlayerPrefs.GetInt("level3Time"));
		mstrLevel4Time = getTime(PlayerPrefs.GetInt("level4Time"));
		mstrLevel5Time = getTime(PlayerPrefs.GetInt("level5Time"));
		mstrLevel6Time = getTime(PlayerPrefs.GetInt("level6Time"));
		mstrLevel7Time = getTime(PlayerPrefs.GetInt("level7Time"));
		mstrLevel8Time = getTime(PlayerPrefs.GetInt("level8Time"));
		mstrLevel9Time = getTime(PlayerPrefs.GetInt("level9Time"));
	}
	
	
	//Screen controller
	public virtual void OnGUI () {
		GUI.skin = menuSkin;
		
		// The window fills the whole screen; GUI.Window returns the possibly dragged rect, which
		// is stored back for the next frame.
		rectWindowSize = GUI.Window (0, rectWindowSize, DoMyWindow, string.Empty);
		
		// Don't allow windows to be dragged annoyingly far off the screen
		rectWindowSize.x = Mathf.Clamp (rectWindowSize.x, 0, Screen.width - rectWindowSize.width);
		rectWindowSize.y = Mathf.Clamp (rectWindowSize.y, 0, Screen.height - rectWindowSize.height);
	}
	
	
	// Window called from OnGUI
	void DoMyWindow (int windowID) {
		//tabs for different windows
		mintToolbar = GUI.Toolbar(rectTabBtn, mintToolbar, marrTabName, GUI.skin.GetStyle("Tab Button"));
		switch (mintToolbar) {
			case 0:
				LevelsWindow();			//displays the level times window
				break;
			case 1:
				InformationWindow();		//displays the secondary window
				break;
		}
		
		// The exit button is drawn after the tab content so it stays on top in either tab.
		if(GUI.Button(mrecExitBtn,string.Empty,GUI.skin.GetStyle("Exit Button"))){
			// Plays the sound on this object's audio source before the splash scene loads.
			audio.Play();
			Application.LoadLevel("Splash");
		}
		
	}
	
	//Information Window
	void InformationWindow(){
		
		//how to play
		GUI.TextArea (new Rect(50, 110, (Screen.width - 100), ((Screen.height - 150)/3)-iOffsetInfo), "Drag the handle to move. Drag the slider button, located at the bottom right to rotate handle. Fastest times are briefly shown at the top of the screen. Press the play button to restart a level.\n\r\n\rLevels 4, 7 and 9, press the cannon to fire, drag the cannon to move left or right.");
		
		//music credits
		GUI.TextArea (new Rect(50, 105+ ((Screen.height - 150)/3) + iOffsetInfoB, (Screen.width - 100), ((Screen.height - 150)/3)), this.mstrMusicInfo);
		
		// Sits in the third row, below the music credits.
		GUI.TextArea (new Rect(50, 120+(((Screen.height - 150)/3)*2), (Screen.width - 100), ((Screen.height - 150)/3)-20), "Game developed by Jordan Mills");
	}
	
	
	//Level times window
	void LevelsWindow(){
		
		//Level Box 1
		GUI.Box(new Rect(iOffsetWidth,iOffsetHeight,iButtonWidth,iButtonHeight), this.mstrLevel1Time);
		
		//Level Box 2
		GUI.Box(new Rect(iOffsetWidth, iOffsetHeight + iColumnHeight, iButtonWidth,iButtonHeight), this.mstrLevel2Time);
		
		//Level Box 3
		GUI.Box(new Rect(iOffsetWidth, iOffsetHeight + (iColumnHeight * 2), iButtonWidth, iButtonHeight), this.mstrLevel3Time);
		
		//Level Box 4
		GUI.Box(new Rect(iOffsetWidth + iColumnWidth, iOffsetHeight, iButtonWidth, iButtonHeight), this.mstrLevel4Time);
		
		//Level Box 5
		GUI.Box(new Rect(iOffsetWidth + iColumnWidth, iOffsetHeight + iColumnHeight , iButtonWidth, iButtonHeight), this.mstrLevel5Time);
		
		//Level Box 6
		GUI.Box(new Rect(iOffsetWidth + iColumnWidth , iOffsetHeight + (iColumnHeight * 2), iButtonWidth, iButtonHeight), this.mstrLevel6Time);
		
		//Level Box 7
		GUI.Box(new Rect(iOffsetWidth + (iColumnWidth*2), iOffsetHeight, iButtonWidth, iButtonHeight), this.mstrLevel7Time);
		
		//Level Box 8
		GUI.Box(new Rect(iOffsetWidth + (iColumnWidth*2), iOffsetHeight + iColumnHeight , iButtonWidth, iButtonHeight), this.mstrLevel8Time);
		
		//Level Box 9
		GUI.Box(new Rect(iOffsetWidth + (iColumnWidth*2), iOffsetHeight + (iColumnHeight*2), iButtonWidth, iButtonHeight), this.mstrLevel9Time);
		
	}
	
	//converts seconds to minutes.seconds
	public virtual string getTime(int seconds){
		
		
		int iMinutesTens = 0;
		int iMinutesSingleNum = 0;
		
		int iSecondsTens = 0;
		int iSecondsSingleNum = 0;
		
		// Under a minute the minute digits stay at 0, so 42 gives "00.42".
		if(seconds < 60){
			if(seconds < 10){
				iSecondsTens = 0;
				iSecondsSingleNum = seconds;			//easy calculations back
			} else {
				//tens character format
				string strTemp1 = seconds.ToString().Substring(0,1);			//gets first character of string
				iSecondsTens = int.Parse(strTemp1);
		
				//single character format
				strTemp1 = seconds.ToString().Substring(1,1);			//gets 2nd character of string
				iSecondsSingleNum = int.Parse(strTemp1);
			}
		} else { // it's over 59 seconds
			// Whole minutes and leftover seconds, e.g. 125 gives 2 and 5.
			int miltemp = (int)seconds/60;
			int secondstemp = seconds % 60;
			
			
			if(secondstemp < 10){
				iSecondsTens = 0;
				iSecondsSingleNum = secondstemp;			//easy calculations back
			} else {
				//tens character format
				string strTemp1 = secondstemp.ToString().Substring(0,1);			//gets first character of string
				iSecondsTens = int.Parse(strTemp1);
		
				//single character format
				strTemp1 = secondstemp.ToString().Substring(1,1);			//gets 2nd character of string
				iSecondsSingleNum = int.Parse(strTemp1);
			}
			
			// Minutes of 10 or more are split by taking the first two characters of their text.
			if(miltemp < 10){
				iMinutesTens = 0;
				iMinutesSingleNum = miltemp;			//easy calculations back
			} else {
				//tens character format
				string strTemp1 = miltemp.ToString().Substring(0,1);			//gets first character of string
				iMinutesTens = int.Parse(strTemp1);
		
				//single character format
				strTemp1 = miltemp.ToString().Substring(1,1);			//gets 2nd character of string
				iMinutesSingleNum = int.Parse(strTemp1);
			}
			
		}
		
		// Output is always two minute digits, a dot and two second digits, e.g. 75 gives "01.15"
		// and 9 gives "00.09".
		return iMinutesTens.ToString() + iMinutesSingleNum.ToString() + "." + iSecondsTens.ToString() + iSecondsSingleNum.ToString();
	}
	
	public virtual void Main(){}
	
}
