/*
 * Escape toggles a pause that sets Time.timeScale to 0 and draws a full-screen texture. Over it
 * sit three unlabeled buttons: reload the current level, load "Menu", or resume.
 */
using UnityEngine;

public class Pausa : MonoBehaviour {
	
	bool pause;
	public Texture2D fondo;
	public GUISkin piel;

	void OnGUI(){
		GUI.skin = piel;
		if(pause){
			GUI.DrawTexture(new Rect(0 , 0 , Screen.width , Screen.height), fondo);
			// Button rects are fractions of the screen size, so they stay over the same parts of
			// fondo at any resolution. Each path restores timeScale to 1, because the value
			// persists across level loads.
			if(GUI.Button(new Rect(Screen.width * 0.37f , Screen.height * 0.49f , Screen.width * 0.28f , Screen.height * 0.07f), string.Empty)){
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
				}
			if(GUI.Button(new Rect(Screen.width * 0.37f , Screen.height * 0.565f , Screen.width * 0.28f , Screen.height * 0.07f), string.Empty)){
				Time.timeScale = 1;
				Application.LoadLevel("Menu");
				}
			if(GUI.Button(new Rect(Screen.width * 0.37f , Screen.height * 0.645f , Screen.width * 0.28f , Screen.height * 0.07f), string.Empty)){
				Time.timeScale = 1;
				pause = false;
				}
			}
		}
	

	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			pause = !pause;
			if(pause){
				Time.timeScale = 0;
				}else{
				Time.timeScale = 1;
				}
			}
	}
}
