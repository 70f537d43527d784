/*
 * Tracks whether this trigger touches a Piso-tagged collider. Movimiento reads tocando to decide
 * whether the second player falls.
 */
using UnityEngine;

public class Patas : MonoBehaviour {

	public bool tocando;
	
	void OnTriggerEnter(Collider obj){
		if(obj.tag == "Piso"){
			tocando = true;
		}
	}

	void OnTriggerStay(Collider obj){
		if(obj.tag == "Piso"){
			tocando = true;
		}
	}
	
	void OnTriggerExit(Collider obj){
		if(obj.tag == "Piso"){
			tocando = false;
		}
	}
}
