/*
 * Same death, respawn and mareado cycle as Suicidio, but with no key trigger. Salto1 calls Comun
 * after a fall, and mareado disables Movimiento1.
 */
using UnityEngine;

public class Suicidio1 : MonoBehaviour {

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
		//Respawn
		if(muerto){
			if(tiempo > Time.time - 3){
				transform.position = actual;
				fantasma.SetActive(true);
				// fantasma rises 0.01 per frame, so the rise depends on frame rate: at 60 fps, 3 s
				// gives 1.8 units.
				fantasma.transform.Translate(0 , 0.01f , 0);
				}else{
				fantasma.SetActive(false);
				fantasma.transform.localPosition = new Vector3(0 , 0.5f , 0);
				transform.position = inicio;
				diseno.renderer.enabled = true;
				muerto = false;
				}
			}
		//Mareo
		if(mareado){
			GetComponent<Movimiento1>().enabled = false;
			girar.SetActive(true);
			if(t_mareo < Time.time - 3){
				GetComponent<Movimiento1>().enabled = true;
				girar.SetActive(false);
				mareado = false;
				}
			}
		}
	
	/// <summary>
	/// A call while already muerto restarts the 3 s window and spawns another sangre.
	/// </summary>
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
