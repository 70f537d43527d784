/*
 * Sets a player's rigidbody velocity every physics step from the keys: WASD and Space for player
 * 1, arrows for player 2. Player 1 jumps with a short fixed upward speed and falls with a growing
 * speed, using the feet object's Salto flag. Player 2 has no jump and falls at a flat rate
 * whenever the feet object's Patas flag is off.
 */
using UnityEngine;

public class Movimiento : MonoBehaviour {
	public bool esJugador1;
	public float velocidadMovimiento = 0.3f;
	public GameObject pies;
	
	private bool saltando;
	private float t_salto,gravedad;

	void Start () {
		
	}
	
	void Update () {
		
	}

	void FixedUpdate () {
		
		Vector3 pos = new Vector3();
		
		if(esJugador1){
			pos = ValidarMovimiento(KeyCode.A, KeyCode.D, KeyCode.W, KeyCode.S);
			if(Input.GetKey(KeyCode.Space)&& pies.GetComponent<Salto>().pisando){
				t_salto = Time.time;
				saltando = true;
			}else if(!pies.GetComponent<Salto>().pisando){
				if(!saltando){
					if(gravedad>-3)
						gravedad -=.1f;
					pos.y = gravedad;
				}
			}
			if(saltando){
				// A jump holds an upward speed of 3 for 0.25 s. After that, each airborne step
				// lowers gravedad by 0.1, from 3 down to about -3.
				if(t_salto > Time.time -.25f){
					gravedad= 3;
					pos.y = gravedad;
				}else{
					saltando = false;
				}
			}
		}else{
			pos = ValidarMovimiento(KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow, KeyCode.DownArrow);
			if(pies.GetComponent<Patas>().tocando){
				gravedad = 0;
			}else{
				gravedad = -3;
			}
			pos.y = gravedad;
		}
		// Converts the vector from local space to world space using the player's rotation.
		rigidbody.velocity = transform.TransformDirection(pos);
	}
	
	private Vector3 ValidarMovimiento(KeyCode izq, KeyCode der, KeyCode arr, KeyCode aba){
		float direccionX;
		float direccionZ;
		
		// Right wins over left and down wins over up. Each axis is plus or minus
		// velocidadMovimiento, so diagonals move about 1.41 times faster.
		if(Input.GetKey(der)){
			direccionX = 1f * velocidadMovimiento;
		}else if(Input.GetKey(izq)){
			direccionX = -1f * velocidadMovimiento;
		}else				// Para que no siga en movimiento al dejar de presionar la tecla
			direccionX = 0;
		
		if(Input.GetKey(aba)){
			direccionZ = -1f * velocidadMovimiento;
		}else if(Input.GetKey(arr)){
			direccionZ = 1f * velocidadMovimiento;
		}else
			direccionZ = 0;
		
		return new Vector3(direccionX,0,direccionZ);
	}
}
