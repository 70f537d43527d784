/*
 * Moves a floor tile. While a Player-tagged collider is in its trigger the tile sinks toward
 * altura; when left alone it rises toward 50 after a short wait.
 */
using UnityEngine;

public class Cubo : MonoBehaviour {

	private bool subir;
	public int altura;
	private int checkSegundaVes;

	void Start () {
		checkSegundaVes = 0;
	}
	
	void FixedUpdate () {
		if(subir){
			checkSegundaVes = 0;
			// Above 6 the tile drops 5 per step and below that 0.25, then it snaps to altura once
			// it is at or under it.
			if(transform.position.y > altura){
				if(transform.position.y<6)
					transform.Translate(0,-.25f,0);
				else
					transform.Translate(0,-5f,0);
			}else{
				transform.position = new Vector3(transform.position.x,altura,transform.position.z);
			}
		}else{
			// Rising starts only after three physics steps in a row without a player; any step
			// with subir resets the count.
			if(checkSegundaVes < 3){
				checkSegundaVes++;
			}else{
				if(transform.position.y<50){
					if(transform.position.y < .05f)
						transform.Translate(0,0.1f,0);
					else
						transform.Translate(0,1f,0);
				}
			}
		}
	}
	
	void OnTriggerEnter(Collider obj){
		if(obj.tag == "Player"){
			subir = true;
		}
	}
	
	void OnTriggerStay(Collider obj){
		if(obj.tag == "Player"){
			subir = true;
		}
	}
	
	void OnTriggerExit(Collider obj){
		if(obj.tag == "Player")
			subir = false;
	}
}
