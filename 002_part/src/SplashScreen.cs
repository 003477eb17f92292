/*
 * Shows three image buttons and loads Level 10 after five seconds unless a button is clicked
 * first; in web player builds the exit button is left out.
 */
using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {

	public Texture2D playButton;
	public Texture2D optionsButton;
	public Texture2D exitButton;

	public bool isWebPlayer;

	// Use this for initialization
	IEnumerator Start () {
		isWebPlayer = ((Application.platform == RuntimePlatform.WindowsWebPlayer) || (Application.platform == RuntimePlatform.OSXWebPlayer));

		yield return new WaitForSeconds(5);
		Application.LoadLevel("Level 10");
	}

	public void OnGUI(){

		if (!isWebPlayer) {
			// The exit button starts 150 pixels above the bottom edge, so its 100-pixel height
			// leaves it 50 pixels from the bottom.
			if (GUI.Button(new Rect(50, Screen.height - 150, 100, 100), exitButton, "")) 
				Application.Quit ();
		}
		           
		if (GUI.Button(new Rect(50, 50, 100, 100), playButton, "")) 
			Application.LoadLevel ("Level 10");

		if (GUI.Button(new Rect(50, Screen.height / 2 - 50, 100, 100), optionsButton, "")) 
			Application.LoadLevel ("Info");
	}
}
