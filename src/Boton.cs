/*
 * A floor button. While a foot or box is on its trigger, each linked object steps toward its pos
 * entry every physics step; otherwise it steps back toward its regresar entry. The trigger
 * callbacks only set the mover flag that FixedUpdate reads.
 */
using UnityEngine;

public class Boton : MonoBehaviour {
	
	bool mover;
	float x, y, z;
	
	/// <summary>
	/// These are parallel arrays read by the same index, so pos and regresar need at least as many
	/// entries as objeto.
	/// </summary>
	public GameObject[] objeto = new GameObject[1];
	public Vector3 [] pos = new Vector3[1];
	public Vector3 [] regresar = new Vector3[1];
	
	void Start () {
		
	}
	
	void FixedUpdate() {
		if(mover){
			for(int i = 0;i < objeto.Length;i++){
				// Each axis moves 0.1 per step toward the target and stops once it is within 0.1
				// of it. For example, x at 2.0 with a target of 2.5 steps through 2.1 and 2.2 and
				// stops at about 2.4.
				if (objeto[i].transform.position.x < pos[i].x - 0.1f)
					x = 0.1f;
				else if (objeto[i].transform.position.x > pos[i].x + 0.1f)
					x = -0.1f;
				else
					x = 0;
				
				if (objeto[i].transform.position.y < pos[i].y - 0.1f)
					y = 0.1f;
				else if (objeto[i].transform.position.y > pos[i].y + 0.1f)
					y = -0.1f;
				else
					y = 0;
				
				if (objeto[i].transform.position.z < pos[i].z - 0.1f)
					z = 0.1f;
				else if (objeto[i].transform.position.z > pos[i].z + 0.1f)
					z = -0.1f;
				else
					z = 0;
		  
				objeto[i].transform.Translate(x,y,z);
			}
		}else{
			for(int i = 0;i < objeto.Length;i++){
				if (objeto[i].transform.position.x < regresar[i].x - 0.1f)
					x = 0.1f;
				else if (objeto[i].transform.position.x > regresar[i].x + 0.1f)
					x = -0.1f;
				else
					x = 0;
				
				if (objeto[i].transform.position.y < regresar[i].y - 0.1f)
					y = 0.1f;
				else if (objeto[i].transform.position.y > regresar[i].y + 0.1f)
					y = -0.1f;
				else
					y = 0;
				
				if (objeto[i].transform.position.z < regresar[i].z - 0.1f)
					z = 0.1f;
				else if (objeto[i].transform.position.z > regresar[i].z + 0.1f)
					z = -0.1f;
				else
					z = 0;

				objeto[i].transform.Translate(x,y,z);
			}
		}
		
	}
	
	void OnTriggerEnter(Collider obj){
		if(obj.tag == "Pies" || obj.tag == "Caja"){	
			audio.pitch = Random.Range(.85f,1.15f);
			audio.Play();
			// Only the first linked object plays a sound, so objeto[0] needs an AudioSource.
			objeto[0].audio.Play();
			mover = true;
		}
	}
	
	void OnTriggerExit(Collider obj){
		if(obj.tag == "Pies" || obj.tag == "Caja"){
			mover = false;
		}
	}
	
	/// <summary>
	/// Stay sets the flag again on every step. If one of two pressing objects leaves, the one still
	/// on the button presses it again.
	/// </summary>
	void OnTriggerStay(Collider obj){
		if(obj.tag == "Pies" || obj.tag == "Caja"){
			mover = true;
		}
	}
}
