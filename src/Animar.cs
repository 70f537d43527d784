/*
 * Sets the first player's animation every frame and turns the model toward the WASD direction
 * held. The feet object's Salto component reports ground contact, and PJ1's Suicidio component
 * reports dizziness.
 */
using UnityEngine;

public class Animar : MonoBehaviour {

	public GameObject pies;

	void Start () {
	
	}
	
	void Update () {
		// In the air the jump clip wins. On the ground, dizziness wins over running or idle.
		if(!pies.GetComponent<Salto>().pisando){
			animation.CrossFade("Salto");
		}else{
			if(GameObject.Find("PJ1").GetComponent<Suicidio>().mareado)
				transform.animation.CrossFade("Menso");
			else
				if(Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D))
					animation.CrossFade("Correr");
				else
					animation.CrossFade("Idle");
		}
		if(Input.GetKey(KeyCode.W))
			transform.eulerAngles = new Vector3(0,180,0);
		if(Input.GetKey(KeyCode.S))
			transform.eulerAngles = new Vector3(0,0,0);		
		if(Input.GetKey(KeyCode.A))
			transform.eulerAngles = new Vector3(0,90,0);		
		if(Input.GetKey(KeyCode.D))
			transform.eulerAngles = new Vector3(0,-90,0);
		// The diagonal checks run after the single keys, so they override them: with W and A held,
		// the yaw ends at 135 rather than 90.
		if(Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A))
			transform.eulerAngles = new Vector3(0,135,0);		
		if(Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D))
			transform.eulerAngles = new Vector3(0,225,0);		
		if(Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A))
			transform.eulerAngles = new Vector3(0,45,0);		
		if(Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D))
			transform.eulerAngles = new Vector3(0,-45,0);
	}
}
