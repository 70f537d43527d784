/*
 * Pins a box in place, except while a pushing trigger touches it and for two seconds after that
 * trigger leaves.
 */
using UnityEngine;

public class Caja : MonoBehaviour {

	private bool permitir;
	private Vector3 actual;
	private float tiempo;

	void Start () {
		actual = transform.position;
	}
	
	void Update () {
		if(permitir){
			actual = transform.position;
			if(tiempo < Time.time - 2){
				permitir = false;
			}
		}else{
			// While pushing is not allowed, the box is snapped back to the last position recorded
			// while it was allowed, which undoes any physics movement.
			transform.position=actual;
		}
	}	
	
	void OnTriggerEnter(Collider obj){
		if(obj.tag == "Empujar")
			permitir = true;		
	}
	
	void OnTriggerStay(Collider obj){
		if(obj.tag == "Empujar")
			permitir = true;		
	}
	
	void OnTriggerExit(Collider obj){
		if(obj.tag == "Empujar")
			tiempo = Time.time;
	}
}
