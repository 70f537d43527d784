/*
 * Holds both life counts, starting at 20, and draws the HUD. Salto1 lowers vidas1 or vidas2 on
 * each fall. Once either count drops below 1, OnGUI freezes time and shows victoria naming the
 * other player. A left click then restores time and loads "Menu".
 */
using UnityEngine;

public class VS : MonoBehaviour {

	public int vidas1;
	public int vidas2;
	public GUISkin piel;
	public Texture2D fondo;
	public Texture2D victoria;

	void Start () {
		vidas1 = 20;
		vidas2 = 20;
	}
	

	void OnGUI(){
		// Font size follows screen height, so 1080 px gives 54.
		piel.box.fontSize = (int) (Screen.height * 0.05f);
		GUI.skin = piel;
		//VICTORIA
		if(vidas1 < 1 || vidas2 < 1){
			// Freezes play on victory; the click sets timeScale back to 1 before loading the menu.
			Time.timeScale = 0;
			GUI.DrawTexture(new Rect(0 , 0 , Screen.width , Screen.height), victoria);
			if(vidas1 < 1){
				GUI.Box(new Rect(0 , Screen.height / 4 , Screen.width , Screen.height * 0.2f), ("Jugador 2"));
				}
			// If both counts drop below 1 in the same frame, both names are drawn in the same
			// rect.
			if(vidas2 < 1){
				GUI.Box(new Rect(0 , Screen.height / 4 , Screen.width , Screen.height * 0.2f), ("Jugador 1"));
				}
			// Input polling is unaffected by timeScale, so the click is still seen while frozen.
			if(Input.GetMouseButtonDown(0)){
				Time.timeScale = 1;
				Application.LoadLevel("Menu");
				}
			}else{
			//FONDO Y VIDAS
			GUI.DrawTexture(new Rect(0 , 0 , Screen.width , Screen.height), fondo);
			// The counts are drawn as text built by concatenating an empty string with each int.
			GUI.Box(new Rect(Screen.width * 0.245f , Screen.height * 0.02f, Screen.width * 0.06f , Screen.height * 0.1f), (string.Empty+ vidas1));
			GUI.Box(new Rect(Screen.width * 0.94f , Screen.height * 0.015f, Screen.width * 0.06f , Screen.height * 0.1f), (string.Empty + vidas2));
			}
		
		
		}


}
