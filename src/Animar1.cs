/*
 * Each frame, picks one animation clip for a character and turns it to face the held direction
 * keys. The arrow keys drive it when esJugador1 is false, and W, A, S and D drive it when true.
 * The "Salto" clip has first priority, while the Salto1 component on pies reports no ground
 * contact. Next comes "Menso", while the other character's Suicidio1 has mareado set. Otherwise
 * "Correr" or "Idle" plays, depending on whether any movement key is held.
 */
using UnityEngine;

public class Animar1 : MonoBehaviour {
	
	public GameObject pies;
	public bool esJugador1;

	void Start () {
	}
	
	void Update () {
		// The else-if chain allows only one CrossFade call per frame, and being airborne wins over
		// the mareado flag read from the object named "PJ2".
		if(!esJugador1){
			//SALTO
			if(!pies.GetComponent<Salto1>().pisando){
				animation.CrossFade("Salto");
				}else if(GameObject.Find("PJ2").GetComponent<Suicidio1>().mareado){
				transform.animation.CrossFade("Menso");
				}else
			//Detenido o Corriendo
			if(Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.RightArrow)){
				animation.CrossFade("Correr");
				}else{
				animation.CrossFade("Idle");
				}
			//Direccion
			if(Input.GetKey(KeyCode.UpArrow)){
				// Single keys map to a world yaw: up gives 180, down 0, left 90 and right -90.
				transform.eulerAngles = new Vector3(0 , 180 , 0);
				}
			// With up and down both held, the down check runs later and wins, leaving yaw 0.
			if(Input.GetKey(KeyCode.DownArrow)){
				transform.eulerAngles = new Vector3(0 , 0 , 0);
				}
			if(Input.GetKey(KeyCode.LeftArrow)){
				transform.eulerAngles = new Vector3(0 , 90 , 0);
				}
			if(Input.GetKey(KeyCode.RightArrow)){
				transform.eulerAngles = new Vector3(0 , -90 , 0);
				}
			//Esquinas
			if(Input.GetKey(KeyCode.UpArrow) && Input.GetKey(KeyCode.LeftArrow)){
				// Diagonals are tested after the single keys, so they overwrite them. For example,
				// with up and left held, yaw goes 180, then 90, then 135 here.
				transform.eulerAngles = new Vector3(0 , 135 , 0);
				}
			if(Input.GetKey(KeyCode.UpArrow) && Input.GetKey(KeyCode.RightArrow)){
				transform.eulerAngles = new Vector3(0 , 225 , 0);
				}
			if(Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.LeftArrow)){
				transform.eulerAngles = new Vector3(0 , 45 , 0);
				}
			if(Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.RightArrow)){
				transform.eulerAngles = new Vector3(0 , -45 , 0);
				}
		
		
		}else{
		
		//SALTO
			if(!pies.GetComponent<Salto1>().pisando){
				// Same priority chain as the arrow branch, but mareado is read from "PJ1" and the
				// movement keys are W, A, S and D.
				animation.CrossFade("Salto");
				}else if(GameObject.Find("PJ1").GetComponent<Suicidio1>().mareado){
				transform.animation.CrossFade("Menso");
				}else
			//Detenido o Corriendo
			if(Input.GetKey("w") || Input.GetKey("a") || Input.GetKey("s") || Input.GetKey("d")){
				animation.CrossFade("Correr");
				}else{
				animation.CrossFade("Idle");
				}
			//Direccion
			if(Input.GetKey("w")){
				// W, S, A and D reuse the arrow branch's angles, including the diagonal overrides
				// below.
				transform.eulerAngles = new Vector3(0 , 180 , 0);
				}
			if(Input.GetKey("s")){
				transform.eulerAngles = new Vector3(0 , 0 , 0);
				}
			if(Input.GetKey("a")){
				transform.eulerAngles = new Vector3(0 , 90 , 0);
				}
			if(Input.GetKey("d")){
				transform.eulerAngles = new Vector3(0 , -90 , 0);
				}
			//Esquinas
			if(Input.GetKey("w") && Input.GetKey("a")){
				transform.eulerAngles = new Vector3(0 , 135 , 0);
				}
			if(Input.GetKey("w") && Input.GetKey("d")){
				transform.eulerAngles = new Vector3(0 , 225 , 0);
				}
			if(Input.GetKey("s") && Input.GetKey("a")){
				transform.eulerAngles = new Vector3(0 , 45 , 0);
				}
			if(Input.GetKey("s") && Input.GetKey("d")){
				transform.eulerAngles = new Vector3(0 , -45 , 0);
				}
		
		}
	}
}
