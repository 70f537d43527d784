/*
 * A button whose targets are scene Transforms rather than fixed vectors, so moving a marker in the
 * scene moves the destination. While a foot or box touches the trigger, each linked object steps
 * 0.1 per axis per physics step toward its final marker; otherwise it steps toward its inicial
 * marker.
 */
using UnityEngine;

public class BotonJ : MonoBehaviour {

	bool mover;
	float x, y, z;
	
	public GameObject [] objeto = new GameObject[1];
	/// <summary>
	/// Read by the same index as objeto, so every entry must be assigned: its position is read on
	/// each physics step.
	/// </summary>
	public Transform [] inicial = new Transform[1];
	public Transform [] final = new Transform[1];
	
	void Start () {
		
	}
	
	void FixedUpdate() {
		// As in Boton: while pressed, objects head to final, and otherwise back to inicial.
		if(!mover){
			for(int i = 0;i < objeto.Length;i++){
				// Logs once per object per physics step, in both branches, for as long as the
				// script runs.
				print("voy a inicial");
				// Below the target minus 0.1 the object moves up 0.1, above the target plus 0.1 it
				// moves down 0.1, and inside that band it holds. An object at z 0 with final at z
				// 1 settles at about 0.9 after nine steps.
				if (objeto[i].transform.position.x < inicial[i].position.x - 0.1f)
					x = 0.1f;
				else if (objeto[i].transform.position.x > inicial[i].position.x + 0.1f)
					x = -0.1f;
				else
					x = 0;
				
				if (objeto[i].transform.position.y < inicial[i].position.y - 0.1f)
					y = 0.1f;
				else if (objeto[i].transform.position.y > inicial[i].position.y + 0.1f)
					y = -0.1f;
				else
					y = 0;
				
				if (objeto[i].transform.position.z < inicial[i].position.z - 0.1f)
					z = 0.1f;
				else if (objeto[i].transform.position.z > inicial[i].position.z + 0.1f)
					z = -0.1f;
				else
					z = 0;
				objeto[i].transform.Translate(x,y,z);
			}
		}else{
			for(int i = 0;i < objeto.Length;i++){
				print("voy a final");
				if (objeto[i].transform.position.x < final[i].position.x - 0.1f)
					x = 0.1f;
				else if (objeto[i].transform.position.x > final[i].position.x + 0.1f)
					x = -0.1f;
				else
					x = 0;
				
				if (objeto[i].transform.position.y < final[i].position.y - 0.1f)
					y = 0.1f;
				else if (objeto[i].transform.position.y > final[i].position.y + 0.1f)
					y = -0.1f;
				else
					y = 0;
				
				if (objeto[i].transform.position.z < final[i].position.z - 0.1f)
					z = 0.1f;
				else if (objeto[i].transform.position.z > final[i].position.z + 0.1f)
					z = -0.1f;
				else
					z = 0;

				objeto[i].transform.Translate(x,y,z);
			}
		}
	}
	
	void OnTriggerEnter(Collider obj){
		if(obj.tag == "Pies" || obj.tag == "Caja"){	
			mover = true;
		}
	}
	
	void OnTriggerExit(Collider obj){
		if(obj.tag == "Pies" || obj.tag == "Caja"){
			mover = false;
		}
	}
	
	/// <summary>
	/// Keeps the flag true while any tagged collider remains, which undoes an Exit caused by
	/// another collider.
	/// </summary>
	void OnTriggerStay(Collider obj){
		if(obj.tag == "Pies" || obj.tag == "Caja"){
			mover = true;
		}
	}
}
