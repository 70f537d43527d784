/*
 * Moves a character by overwriting its Rigidbody velocity on every physics step, from held keys
 * plus a timed jump and a capped fall. esJugador1 selects W/A/S/D with left shift, or the arrows
 * with right shift. Ground contact is read from the Salto1 component on pies.
 */
using UnityEngine;

public class Movimiento1 : MonoBehaviour {

	public bool esJugador1;
	public float velocidadMovimiento = 0.3f;
	public GameObject pies;
	/// <summary>
	/// saltando and t_salto mark a jump started at time t_salto, and gravedad carries the vertical
	/// speed from one step to the next.
	/// </summary>
	bool saltando;
	float t_salto;
	float gravedad;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void FixedUpdate(){
		Vector3 movimiento = new Vector3();
		if(!esJugador1){
			movimiento = ValidarMovimiento(KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow, KeyCode.DownArrow);

			// A shift press while grounded restarts the jump clock. While airborne and not
			// jumping, gravedad drops 0.1 per step until it is no longer above -3.
			if(Input.GetKey(KeyCode.RightShift) && pies.GetComponent<Salto1>().pisando){
				t_salto = Time.time;
				saltando = true;
				}else if(!pies.GetComponent<Salto1>().pisando && !saltando){
				// gravedad is not reset on landing, so the next fall starts from its last value.
				if(gravedad > -3){
					gravedad -= 0.1f;
					}
				movimiento.y = gravedad;
				}
			if(saltando){
				// For 0.25 s after t_salto the vertical speed is held at 3. After that saltando
				// clears, and the falling branch takes over on the next step.
				if(t_salto > Time.time - 0.25f){
					gravedad = 3;
					movimiento.y = gravedad;
					}else{
					saltando = false;
					}
				}

		}else{
			movimiento = ValidarMovimiento(KeyCode.A, KeyCode.D, KeyCode.W, KeyCode.S);

			if(Input.GetKey(KeyCode.LeftShift) && pies.GetComponent<Salto1>().pisando){
				t_salto = Time.time;
				saltando = true;
				}else if(!pies.GetComponent<Salto1>().pisando && !saltando){
				if(gravedad > -3){
					gravedad -= 0.1f;
					}
				movimiento.y = gravedad;
				}
			if(saltando){
				if(t_salto > Time.time - 0.25f){
					gravedad = 3;
					movimiento.y = gravedad;
					}else{
					saltando = false;
					}
				}
		}

		// movimiento is in local axes, and TransformDirection turns it into world space. While
		// grounded and not jumping, its y stays 0, which replaces any vertical speed from physics.
		rigidbody.velocity = transform.TransformDirection(movimiento);
		}
	
	/// <summary>
	/// On each axis, right beats left and down beats up when both are held. For example, with the
	/// default 0.3 and D plus W held, player 1 gets (0.3, 0, 0.3).
	/// </summary>
	Vector3 ValidarMovimiento(KeyCode izq, KeyCode der, KeyCode arr, KeyCode aba){
		float movimientoEjeX;
		if(Input.GetKey(der)){
			movimientoEjeX = 1 * velocidadMovimiento;
			}else if(Input.GetKey(izq)){
				movimientoEjeX = -1 * velocidadMovimiento;
			}else{
				movimientoEjeX = 0;
				}
		float movimientoEjeZ;
		if(Input.GetKey(aba)){
			movimientoEjeZ = -1 * velocidadMovimiento;
			}else if(Input.GetKey(arr)){
				movimientoEjeZ = 1 * velocidadMovimiento;
				}else{
				movimientoEjeZ = 0;
				}
		return new Vector3(movimientoEjeX , 0 , movimientoEjeZ);
		}


}
