/*
 * Draws the main menu as invisible buttons over a background image, with every rectangle sized as
 * a fraction of the screen. The first screen offers play, credits and quit, and play switches to a
 * second screen that picks tutorial, versus or level. A choice sets nivel and cargar, and the next
 * OnGUI pass shows the loading image and loads that scene.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	public Texture2D fondo1,fondo2;
	private bool cambio;
	public GUISkin piel;
	public Texture2D cargando;
	private bool cargar;
	private int nivel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	void OnGUI(){
		GUI.skin = piel;
		// Loading runs on an OnGUI pass after the click, so the loading image is drawn first.
		// nivel values 1 to 4 map to Creditos, Tutorial, VS and Nivel.
		if(cargar){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),cargando, ScaleMode.StretchToFill);
			if(nivel == 1)
				Application.LoadLevel("Creditos");
			if(nivel == 2)
				Application.LoadLevel("Tutorial");
			if(nivel == 3)
				Application.LoadLevel("VS");
			if(nivel == 4)
				Application.LoadLevel("Nivel");
		}else if(!cambio){
			// Si no hemos comenzado a jugar se muestra el menú principal			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fondo1, ScaleMode.StretchToFill);
			// Button labels are empty. The rectangles are fractions of the screen, so the
			// clickable areas scale with the stretched fondo1 image.
			if(GUI.Button(new Rect(Screen.width*0.83f,Screen.height*0.55f,Screen.width*0.09f,Screen.height*0.03f),"")){
				audio.Play();
				cambio = true;
			}
			if(GUI.Button(new Rect(Screen.width*0.83f,Screen.height*0.585f,Screen.width*0.13f,Screen.height*0.03f),"")){
				audio.Play();
				nivel = 1;
				cargar = true;
			}
			if(GUI.Button(new Rect(Screen.width*0.83f,Screen.height*0.625f,Screen.width*0.08f,Screen.height*0.03f),"")){
				//Salir del juego
				audio.Play();
				Application.Quit();
			}
		}else{
			// Escape on the second screen returns to the first.
			if(Input.GetKeyDown(KeyCode.Escape)){
				audio.Play();
				cambio = false;
			}
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fondo2, ScaleMode.StretchToFill);
			if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.43f,Screen.width*0.3f,Screen.height*0.085f),"")){
				audio.Play();
				nivel = 2;
				cargar = true;
			}
			if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.51f,Screen.width*0.3f,Screen.height*0.07f),"")){
				audio.Play();
				nivel = 3;
				cargar = true;
			}
			if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.58f,Screen.width*0.3f,Screen.height*0.07f),"")){
				audio.Play();
				nivel = 4;
				cargar = true;
			}
		}
	}
}
