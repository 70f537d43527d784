/*
 * Every frame, moves the object named PuntoMedio to the midpoint between PJ1 and PJ2. All three
 * objects are found once by name in Start.
 */
using UnityEngine;

public class DistanciaCamara : MonoBehaviour {

	GameObject PJ1;
	GameObject PJ2;
	GameObject PuntoMedio;

	// Use this for initialization
	void Start () {
		PJ1 = GameObject.Find("PJ1");
		PJ2 = GameObject.Find("PJ2");
		PuntoMedio = GameObject.Find("PuntoMedio");
	}
	
	// Update is called once per frame
	void Update () {		
		PuntoMedio.transform.position = calcPuntoMedio(PJ1.transform,PJ2.transform);
	}
	
	Vector3 calcPuntoMedio(Transform PJ1, Transform PJ2){
		Vector3 PM;
		// Start plus half the difference equals the average. For example, x values of 2 and 6 give
		// 2 + 2 = 4.
		PM.x = PJ1.position.x + (PJ2.position.x - PJ1.position.x) / 2;
		PM.y = PJ1.position.y + (PJ2.position.y - PJ1.position.y) / 2;
		PM.z = PJ1.position.z + (PJ2.position.z - PJ1.position.z) / 2;
		return PM;
	}
}
