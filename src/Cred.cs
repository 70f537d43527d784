/*
 * Shows a full-screen image and returns to the Menu scene on a left mouse click.
 */
using UnityEngine;

public class Cred : MonoBehaviour {

	public Texture2D fondo;
	
	void Start () {
	
	}
	
	void OnGUI () {
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fondo, ScaleMode.StretchToFill);
		if(Input.GetMouseButtonDown(0)){
			Application.LoadLevel("Menu");
		}
	}
}
