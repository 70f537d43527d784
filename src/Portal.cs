/*
 * Ends the level once both characters stand on the portal. Each frame it checks whether "PJ1" and
 * "PJ2" are within 1 unit of it on X and Z, ignoring height. When both are, it plays
 * "Portal_Cerrar" in reverse, deactivates both characters, and loads "Menu" 2 seconds later.
 */
using UnityEngine;

public class Portal : MonoBehaviour {

	public bool pj1;
	public bool pj2;
	bool salir;
	float tiempo;

	void Start () {
	
	}
	
	void Update () {
		// After salir is set, the lookups stop. GameObject.Find does not return inactive objects,
		// so the deactivated characters would come back null.
		if(salir){
			if(tiempo < Time.time - 2){
				Application.LoadLevel("Menu");
				}
			}else{

				//USUARIO 1
				if (GameObject.Find("PJ1").transform.position.x > transform.position.x - 1 && GameObject.Find("PJ1").transform.position.x < transform.position.x + 1
				    && GameObject.Find("PJ1").transform.position.z > transform.position.z - 1 && GameObject.Find("PJ1").transform.position.z < transform.position.z + 1 ){
					// The bounds are open: with the portal at x = 5, only 4 < x < 6 counts.
					pj1 = true;
					}else{
					pj1 = false;
					}
			
				//USUARIO 2
				if (GameObject.Find("PJ2").transform.position.x > transform.position.x - 1 && GameObject.Find("PJ2").transform.position.x < transform.position.x + 1
				    && GameObject.Find("PJ2").transform.position.z > transform.position.z - 1 && GameObject.Find("PJ2").transform.position.z < transform.position.z + 1 ){
					pj2 = true;
					}else{
					pj2 = false;
					}
					
				if(pj1 && pj2){
					// normalizedTime 1 together with speed -1 plays the clip from its end back to
					// its start.
					animation["Portal_Cerrar"].normalizedTime = 1;
					animation["Portal_Cerrar"].speed = -1;
					animation.CrossFade("Portal_Cerrar");
					GameObject.Find("PJ1").SetActive(false);
					GameObject.Find("PJ2").SetActive(false);
					tiempo = Time.time;
					salir = true;
					}
			}
	}
}
