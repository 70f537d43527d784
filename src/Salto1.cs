/*
 * Foot trigger whose pisando flag is read by Movimiento1 and Animar1. It is set on entering or
 * staying in ground and push tags, and cleared on leaving them. Each frame it also checks whether
 * its player, chosen by esJugador1, has fallen below y = -5. If so, it calls Suicidio1.Comun,
 * takes a life from VS on "General", and moves the respawn hold point. "Empujar1" or "Empujar2"
 * marks "PJ1" or "PJ2" as mareado.
 */
using UnityEngine;

public class Salto1 : MonoBehaviour {
	
	public bool pisando;
	public AudioClip golpe;
	public AudioClip boing;
	public bool esJugador1;

	void Start () {
	
	}
	
	void Update () {
		if(esJugador1){
			// Comun stores the current position in actual, and Suicidio1 pins the character there
			// for 3 s. Lifting actual to y -4 keeps it above -5, so the fall is counted once
			// instead of every frame.
			if(GameObject.Find("PJ1").transform.position.y < -5){
				GameObject.Find("PJ1").GetComponent<Suicidio1>().Comun();
				GameObject.Find("General").GetComponent<VS>().vidas1 -= 1;
				GameObject.Find("PJ1").GetComponent<Suicidio1>().actual = new Vector3(GameObject.Find("PJ1").transform.position.x , -4.0f , GameObject.Find("PJ1").transform.position.z );
				}
			}else{
			if(GameObject.Find("PJ2").transform.position.y < -5){
				GameObject.Find("PJ2").GetComponent<Suicidio1>().Comun();
				GameObject.Find("General").GetComponent<VS>().vidas2 -= 1;
				GameObject.Find("PJ2").GetComponent<Suicidio1>().actual = new Vector3(GameObject.Find("PJ2").transform.position.x , -4.0f , GameObject.Find("PJ2").transform.position.z );
				}
		}
	}
	void OnTriggerEnter(Collider obj){
		//Pasar a pisando
		if(obj.tag == "Piso" || obj.tag == "Empujar1" || obj.tag == "Empujar2" || obj.tag == "Caja"){
			pisando = true;
			}
		
		//Sonido Golpe
		if(obj.tag == "Empujar1"){
			// The push tag picks which character gets mareado, not esJugador1, so either foot can
			// mark either player.
			GameObject.Find("PJ1").GetComponent<Suicidio1>().t_mareo = Time.time;
			GameObject.Find("PJ1").GetComponent<Suicidio1>().mareado = true;
			audio.clip = golpe;
			audio.pitch = Random.Range(0.85f , 1.15f);
			audio.Play();
			}
		if(obj.tag == "Empujar2"){
			GameObject.Find("PJ2").GetComponent<Suicidio1>().t_mareo = Time.time;
			GameObject.Find("PJ2").GetComponent<Suicidio1>().mareado = true;
			audio.clip = golpe;
			audio.pitch = Random.Range(0.85f , 1.15f);
			audio.Play();
			}
	}
	void OnTriggerStay(Collider obj){
		//Pasar a pisando
		if(obj.tag == "Piso" || obj.tag == "Caja" || obj.tag == "Empujar" || obj.tag == "Empujar1" || obj.tag == "Empujar2"){
			pisando = true;
			}
		}


	void OnTriggerExit(Collider obj){
		//Pasar a pisando
		if(obj.tag == "Piso" || obj.tag == "Caja" || obj.tag == "Empujar" || obj.tag == "Empujar1" || obj.tag == "Empujar2"){
			pisando = false;
			//Sonido Salto
			if(Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)){
				audio.clip = boing;
				audio.pitch = Random.Range(0.85f , 1.15f);
				audio.Play();
				}
			}
		}



}
