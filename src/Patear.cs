/*
 * On entering a trigger named "Marear", sets mareado and t_mareo on the Suicidio of "PJ1" and
 * plays this object's audio at a random pitch from 0.7 to 0.85. "Marear", or any collider tagged
 * "Caja", also stamps t_pateo on Animar2 of animar.
 */
using UnityEngine;

public class Patear : MonoBehaviour {

	public bool patear;
	public GameObject animar;
	
	void Start () {

	}
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider obj){
		//Patada noob al marear
		if(obj.name == "Marear"){
			GameObject.Find("PJ1").GetComponent<Suicidio>().mareado = true;
			GameObject.Find("PJ1").GetComponent<Suicidio>().t_mareo = Time.time;
			audio.pitch = Random.Range(0.7f , 0.85f);
			audio.Play();
			}
		//Animar pateo
		if(obj.name == "Marear" || obj.tag == "Caja"){
			animar.GetComponent<Animar2>().t_pateo = Time.time;
			}
		// patear is cleared on every enter and exit, whatever the other collider is.
		patear = false;
	}

	void OnTriggerExit(Collider obj){
		patear = false;
		}

}
