/*
 * Draws an instructions screen: a full-screen backdrop, a block of help text inset from the edges,
 * a Play image button that loads "Level 10" and a text button that loads "Splash". All of it is
 * rebuilt on every OnGUI call.
 */
using System;

[System.Serializable]
public class ShowInfo : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUIStyle gameOverText;
	public UnityEngine.GUIStyle gameOverShadow;
	public float gameOverScale;
	public int gameOverShadowScale;
	public UnityEngine.Texture2D backdrop;
	public UnityEngine.Texture2D playButton;

	public ShowInfo()
	{
		this.gameOverScale = 1.5f;
	}

	public virtual void OnGUI()
	{
		// A new style with only a background set makes the label draw just the backdrop texture.
		UnityEngine.GUIStyle backgroundStyle = new UnityEngine.GUIStyle();
		backgroundStyle.normal.background = this.backdrop;
		UnityEngine.GUI.Label(new UnityEngine.Rect(0f, 0f, (float)UnityEngine.Screen.width, (float)UnityEngine.Screen.height), string.Empty, backgroundStyle);
		string info = null;
		info = "THE AIM IS TO GET THE PLAYER TO THE OTHER SIDE OF THE GORGE\r\n" + "BY CHOOSING THE CORRECT SEQUENCE OF PLANKS. THERE ARE 5 DIFFERENT\r\n" + "PLANKS TO CHOOSE FROM, LOCATED AT THE BOTTOM OF THE SCREEEN. USE LOGIC AND\r\n" + "MEMORY TO SELECT THE SEQUENCE. YOU HAVE 5 LIVES.\r\n" + "THERE IS AN OVERHEAD CAMERA TO AID YOUR CHOICE BUT THIS\r\n" + "WILL COST YOU A LIFE. THERE IS ALSO A TIME LIMIT. \r\n" + "'TIME LEFT' IS GRAPHICALLY DISPLAYED ON THE RIGHT HAND SIDE\r\n" + "OF THE SCREEN.\r\n\r\n" + "MOVE THE CAMERA FORWARD/BACK/UP/DOWN BY TOUCHING\r\n" + "AND MOVING YOUR FINGER ON THE SCREEN.";
		int marginX = default(int);
		// The margins are an eighth of the width and a sixth of the height; on an 800 by 480
		// screen they are 100 and 80, giving a 600 by 320 text box.
		marginX = UnityEngine.Screen.width / 8;
		int marginY = default(int);
		marginY = UnityEngine.Screen.height / 6;
		UnityEngine.GUI.Label(new UnityEngine.Rect((float)marginX, (float)marginY, (float)(UnityEngine.Screen.width - marginX * 2), (float)(UnityEngine.Screen.height - marginY * 2)), info, this.gameOverShadow);
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(UnityEngine.Screen.width / 2 - 50), 10f, 100f, 100f), this.playButton, (UnityEngine.GUIStyle)string.Empty))
		{
			UnityEngine.Application.LoadLevel("Level 10");
		}
		// Integer division puts this button at four fifths of the height, so 480 / 5 * 4 gives
		// 384.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)(UnityEngine.Screen.width / 2 - 125), (float)(UnityEngine.Screen.height / 5 * 4), 250f, 50f), "PLAY BONUS GAME - ANGRY WIRES"))
		{
			UnityEngine.Application.LoadLevel("Splash");
		}
	}

}
