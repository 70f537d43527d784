/*
 * Runs a character's death, respawn and mareado cycles. Comun spawns sangre, hides diseno and
 * starts a 3 s window. During it, Update pins the character to actual while fantasma rises, then
 * it respawns at inicio. While mareado, Movimiento is disabled and girar shown until 3 s after
 * t_mareo, which other scripts set. Left shift when esJugador1 is true, or right shift otherwise,
 * calls Comun directly.
 */
using UnityEngine;

public class Suicidio : MonoBehaviour {

	public bool esJugador1;
	public Vector3 inicio;
	public GameObject sangre;
	public float tiempo;
	public bool muerto;
	public Vector3 actual;
	public GameObject diseno;
	public bool mareado;
	public float t_mareo;
	public GameObject girar;
	public GameObject fantasma;

	void Start () {
	
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.LeftShift) && esJugador1){
			Comun();
			}
		if(Input.GetKeyDown(KeyCode.RightShift) && !esJugador1){
			Comun();
			}
		//Respawn
		if(muerto){
			// tiempo > Time.time - 3 means under 3 s have passed. A death at 10.0 stays pinned
			// until 13.0.
			if(tiempo > Time.time - 3){
				transform.position = actual;
				fantasma.SetActive(true);
				fantasma.transform.Translate(0 , 0.01f , 0);
				}else{
				fantasma.SetActive(false);
				// fantasma's local position is reset, so the next death starts it from 0.5 above
				// the character.
				fantasma.transform.localPosition = new Vector3(0 , 0.5f , 0);
				transform.position = inicio;
				diseno.renderer.enabled = true;
				muerto = false;
				}
			}
		//Mareo
		if(mareado){
			GetComponent<Movimiento>().enabled = false;
			girar.SetActive(true);
			// Only the latest t_mareo counts, so a new hit during the stun extends it.
			if(t_mareo < Time.time - 3){
				GetComponent<Movimiento>().enabled = true;
				girar.SetActive(false);
				mareado = false;
				}
			}
		}
	
	public void Comun(){
		Instantiate(sangre , transform.position , Quaternion.identity);
		diseno.renderer.enabled = false;
		tiempo = Time.time;
		actual = transform.position;
		muerto = true;
		//Sonido Muerte
		audio.pitch = Random.Range(0.85f , 1.15f);
		audio.Play();
		}
}
