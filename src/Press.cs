/*
 * Shows a full-screen image for three seconds after the scene starts, then loads the Menu scene.
 */
using UnityEngine;

public class Press : MonoBehaviour {

	public Texture2D fondo;
	private float tiempo;
	
	void Start () {
		tiempo = Time.time;
	}
	
	void OnGUI () {
		if(tiempo > Time.time -3){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fondo, ScaleMode.StretchToFill);
		}else{
			Application.LoadLevel("Menu");
		}
	}
}
