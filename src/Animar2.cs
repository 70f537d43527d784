/*
 * Animates the second player with the same scheme as the first player, but on the arrow keys and
 * with no jump state. The order of precedence is dazed, then the press clip, then running or idle.
 */
using UnityEngine;

public class Animar2 : MonoBehaviour {

	public GameObject patear;
	/// <summary>
	/// The press clip plays while under 0.9 s has passed since this time. Start sets it to the load
	/// time, so the clip plays during the first 0.9 s.
	/// </summary>
	public float t_pateo;

	void Start () {
		t_pateo=Time.time;
	}
	
	void Update () {
		// GameObject.Find searches by name on every frame, so the scene needs an object named
		// exactly PJ2.
		if(GameObject.Find("PJ2").GetComponent<Suicidio>().mareado)
			transform.animation.CrossFade("Menso");
		else		
			if(t_pateo>Time.time-0.9f){				
				animation.CrossFade("Press");
			}else{
				if(Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.RightArrow))
					animation.CrossFade("Correr");
				else
					animation.CrossFade("Idle");
			}
		// Uses the same yaw table as the WASD version; a diagonal pair overrides the single-key
		// angle set just before it.
		if(Input.GetKey(KeyCode.UpArrow))
			transform.eulerAngles = new Vector3(0,180,0);
		if(Input.GetKey(KeyCode.DownArrow))
			transform.eulerAngles = new Vector3(0,0,0);		
		if(Input.GetKey(KeyCode.LeftArrow))
			transform.eulerAngles = new Vector3(0,90,0);		
		if(Input.GetKey(KeyCode.RightArrow))
			transform.eulerAngles = new Vector3(0,-90,0);
		if(Input.GetKey(KeyCode.UpArrow) && Input.GetKey(KeyCode.LeftArrow))
			transform.eulerAngles = new Vector3(0,135,0);		
		if(Input.GetKey(KeyCode.UpArrow) && Input.GetKey(KeyCode.RightArrow))
			transform.eulerAngles = new Vector3(0,225,0);		
		if(Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.LeftArrow))
			transform.eulerAngles = new Vector3(0,45,0);		
		if(Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.RightArrow))
			transform.eulerAngles = new Vector3(0,-45,0);
	}
}
