/*
 * Sets pisando while a foot trigger overlaps colliders tagged "Piso", "Empujar" or "Caja".
 * Entering "Empujar" sets mareado and t_mareo on the Suicidio of "PJ2" and plays golpe. Leaving
 * ground while space is held plays boing.
 */
using UnityEngine;

public class Salto : MonoBehaviour {
	
	public bool pisando;
	public AudioClip golpe;
	public AudioClip boing;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnTriggerEnter(Collider obj){
		//Pasar a pisando
		if(obj.tag == "Piso" || obj.tag == "Empujar" || obj.tag == "Caja"){
			pisando = true;
			}
		
		//Sonido Golpe
		if(obj.tag == "Empujar"){
			GameObject.Find("PJ2").GetComponent<Suicidio>().t_mareo = Time.time;
			GameObject.Find("PJ2").GetComponent<Suicidio>().mareado = true;
			audio.clip = golpe;
			// Pitch varies randomly from 0.85 to 1.15 so that repeated sounds differ.
			audio.pitch = Random.Range(0.85f , 1.15f);
			audio.Play();
			}
	}
	void OnTriggerStay(Collider obj){
		//Pasar a pisando
		if(obj.tag == "Piso" || obj.tag == "Caja" || obj.tag == "Empujar"){
			pisando = true;
			}
		}


	void OnTriggerExit(Collider obj){
		//Pasar a pisando
		if(obj.tag == "Piso" || obj.tag == "Caja" || obj.tag == "Empujar"){
			// Exit clears pisando even if another ground collider still overlaps. That collider's
			// OnTriggerStay sets it back on a following physics step.
			pisando = false;
			//Sonido Salto
			if(Input.GetKey("space")){
				audio.clip = boing;
				audio.pitch = Random.Range(0.85f , 1.15f);
				audio.Play();
				}
			}
		}



}
