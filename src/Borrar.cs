/*
 * Destroys its own object once more than retraso seconds have passed since Start.
 */
using UnityEngine;

public class Borrar : MonoBehaviour {

	private float tiempo;
	public float retraso;

	void Start () {
		tiempo = Time.time;
	}
	
	void Update () {
		if(tiempo < Time.time - retraso){
			Destroy(this.gameObject);
		}
	}
}
