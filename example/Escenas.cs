// The scene table: builds the game's six scenes for the stand-in engine, in build order, with
// only the objects that their scripts find by name, reach through their public fields or need
// for their messages. Textures are blank placeholders named after the field they fill.
using UnityEngine;

/// <summary>
/// Registrar runs once per Cargar in the tests and once in Program, and AddScene replaces a scene
/// registered under the same name, so calling it again keeps six scenes. Press is registered first,
/// so Engine.Start with no name loads it.
/// </summary>
public static class Escenas {
	/// <summary>The level that CrearMundo builds in the Nivel scene.</summary>
	public static int nivel = 1;

	public static void Registrar() {
		Engine.AddScene("Press", () => Objeto("Press").AddComponent<Press>().fondo = Textura("Press.fondo"));
		Engine.AddScene("Menu", () => {
			GameObject objeto = Objeto("Menu");
			objeto.AddComponent<AudioSource>();
			Menu menu = objeto.AddComponent<Menu>();
			menu.fondo1 = Textura("Menu.fondo1");
			menu.fondo2 = Textura("Menu.fondo2");
			menu.cargando = Textura("Menu.cargando");
			menu.piel = new GUISkin();
		});
		Engine.AddScene("Creditos", () => {
			GameObject objeto = Objeto("Creditos");
			objeto.AddComponent<Cred>().fondo = Textura("Cred.fondo");
			objeto.AddComponent<Creditos>();
		});
		Engine.AddScene("Tutorial", Tutorial);
		Engine.AddScene("VS", Versus);
		// The lambda reads nivel when the scene is loaded, not when it is registered, so setting
		// Escenas.nivel before loading Nivel chooses the level CrearMundo builds.
		Engine.AddScene("Nivel", () => {
			Cooperativo();
			Mundo(nivel);
		});
	}

	static void Tutorial() {
		Cooperativo();
		// The door has no parent, so its localPosition is also its world position, (5, 0, 5).
		GameObject puerta = Objeto("Puerta", "Untagged", null, new Vector3(5, 0, 5));
		puerta.AddComponent<AudioSource>();
		GameObject boton = Objeto("Boton", "Untagged", null, new Vector3(3, 0, 5));
		boton.AddComponent<Collider>();
		boton.AddComponent<AudioSource>();
		Boton botonPuerta = boton.AddComponent<Boton>();
		botonPuerta.objeto[0] = puerta;
		// The button's target for the door is 3 units above where the door starts.
		botonPuerta.pos[0] = new Vector3(5, 3, 5);
		// This reads (5, 0, 5) back from the door, because Objeto has already placed it.
		botonPuerta.regresar[0] = puerta.transform.position;
		GameObject botonJ = Objeto("BotonJ", "Untagged", null, new Vector3(7, 0, 3));
		botonJ.AddComponent<Collider>();
		BotonJ botonPuente = botonJ.AddComponent<BotonJ>();
		botonPuente.objeto[0] = Objeto("Puente", "Untagged", null, new Vector3(8, 0, 5));
		// Inicial and Final are separate objects rather than children of the bridge, so their
		// positions stay fixed at z 5 and z 10 while the bridge moves between them.
		botonPuente.inicial[0] = Objeto("Inicial", "Untagged", null, new Vector3(8, 0, 5)).transform;
		botonPuente.final[0] = Objeto("Final", "Untagged", null, new Vector3(8, 0, 10)).transform;
		GameObject caja = Objeto("Caja", "Caja", null, new Vector3(3, 0, 3));
		caja.AddComponent<Collider>();
		caja.AddComponent<Caja>();
	}

	static void Versus() {
		GameObject general = Objeto("General");
		VS vs = general.AddComponent<VS>();
		vs.piel = new GUISkin();
		vs.fondo = Textura("VS.fondo");
		vs.victoria = Textura("VS.victoria");
		// In VS the pause menu goes on General; in the cooperative scenes it goes on the camera.
		ConPausa(general);
		Jugadores(true);
		// VS always builds level 4, whatever Escenas.nivel holds.
		Mundo(4);
	}

	/// <summary>Tutorial and Nivel: the players, the camera with the pause menu, and the portal.</summary>
	static void Cooperativo() {
		ConPausa(Jugadores(false));
		GameObject portal = Objeto("Portal", "Untagged", null, new Vector3(10, 0, 0));
		portal.AddComponent<Animation>();
		portal.AddComponent<Portal>();
	}

	/// <summary>The floor, both players standing on it, PuntoMedio and the camera object, which it returns.</summary>
	static GameObject Jugadores(bool vs) {
		// The floor shares the tag "Piso" with the block prefabs, which is why the tests subtract
		// one when they count Piso objects.
		GameObject piso = Objeto("Piso", "Piso");
		piso.AddComponent<Collider>();
		Jugador(1, vs, piso);
		Jugador(2, vs, piso);
		Objeto("PuntoMedio");
		GameObject camara = Objeto("Camara");
		camara.AddComponent<DistanciaCamara>();
		camara.AddComponent<AudioSource>();
		camara.AddComponent<SonarPasos>();
		return camara;
	}

	static void Jugador(int n, bool vs, GameObject piso) {
		bool uno = n == 1;
		// PJ1 starts at x 0 and PJ2 at x 2, both on the floor.
		Vector3 inicio = new Vector3(uno ? 0 : 2, 0, 0);
		GameObject pj = Objeto("PJ" + n, "Player", null, inicio);
		pj.AddComponent<Rigidbody>();
		pj.AddComponent<Collider>();
		pj.AddComponent<AudioSource>();
		GameObject pies = Objeto("Pies" + n, "Pies", pj);
		pies.AddComponent<Collider>();
		pies.AddComponent<AudioSource>();
		// The feet start out touching the floor, so the first physics step sends OnTriggerEnter to
		// both Pies and Piso.
		Engine.Touch(pies, piso);
		GameObject modelo = Objeto("Modelo" + n, "Untagged", pj);
		modelo.AddComponent<Renderer>();
		modelo.AddComponent<Animation>();
		// Both players get a child named "Marear" with no number. GameObject.Find returns the
		// first active match in creation order, so the name resolves to PJ1's.
		Objeto("Marear", "Untagged", pj).AddComponent<Collider>();
		GameObject estrellas = Objeto("Estrellas" + n, "Untagged", pj);
		estrellas.AddComponent<Girar>();
		estrellas.SetActive(false);
		GameObject fantasma = Objeto("Fantasma" + n, "Untagged", pj, new Vector3(0, 0.5f, 0));
		fantasma.SetActive(false);
		// Sangre has no parent, so it sits at the origin and stays inactive. The tests look for
		// "Sangre1(Clone)", a copy made from it.
		GameObject sangre = Objeto("Sangre" + n);
		sangre.AddComponent<Borrar>().retraso = 1;
		sangre.SetActive(false);
		// There are three set-ups. VS gives each player a head tagged "Empujar1" or "Empujar2",
		// plus Salto1 and Animar1. Cooperative PJ1 gets Salto and Animar. Cooperative PJ2 gets
		// Patas and a kick object tagged "Empujar" that is wired both ways with Animar2.
		if (vs) {
			Objeto("Cabeza" + n, "Empujar" + n, pj).AddComponent<Collider>();
			pies.AddComponent<Salto1>().esJugador1 = uno;
			Animar1 animar = modelo.AddComponent<Animar1>();
			animar.pies = pies;
			animar.esJugador1 = uno;
		} else if (uno) {
			pies.AddComponent<Salto>();
			modelo.AddComponent<Animar>().pies = pies;
		} else {
			pies.AddComponent<Patas>();
			GameObject patada = Objeto("Patada", "Empujar", pj);
			patada.AddComponent<Collider>();
			patada.AddComponent<AudioSource>();
			patada.AddComponent<Patear>().animar = modelo;
			modelo.AddComponent<Animar2>().patear = patada;
		}
		// Movimiento and Movimiento1, and Suicidio and Suicidio1, have the same fields.
		dynamic movimiento = vs ? pj.AddComponent<Movimiento1>() : (dynamic)pj.AddComponent<Movimiento>();
		// These assignments are bound at run time. If one of the two classes lacks a field,
		// loading the scene throws a RuntimeBinderException.
		movimiento.esJugador1 = uno;
		movimiento.pies = pies;
		dynamic suicidio = vs ? pj.AddComponent<Suicidio1>() : (dynamic)pj.AddComponent<Suicidio>();
		suicidio.esJugador1 = uno;
		suicidio.inicio = inicio;
		suicidio.sangre = sangre;
		suicidio.diseno = modelo;
		suicidio.girar = estrellas;
		suicidio.fantasma = fantasma;
	}

	/// <summary>
	/// CrearMundo gets the level number and the two block prefabs to copy.
	/// </summary>
	static void Mundo(int n) {
		CrearMundo mundo = Objeto("Mundo").AddComponent<CrearMundo>();
		mundo.nivel = n;
		mundo.parte1 = Parte("parte1");
		mundo.parte2 = Parte("parte2");
	}

	/// <summary>A block prefab: an inactive object that CrearMundo copies.</summary>
	static GameObject Parte(string nombre) {
		GameObject parte = Objeto(nombre, "Piso");
		parte.AddComponent<Collider>();
		parte.AddComponent<Cubo>();
		// An inactive prefab is skipped by Find and FindGameObjectsWithTag, and by Engine's
		// messages, so only its copies count as blocks.
		parte.SetActive(false);
		return parte;
	}

	static void ConPausa(GameObject objeto) {
		Pausa pausa = objeto.AddComponent<Pausa>();
		pausa.fondo = Textura("Pausa.fondo");
		pausa.piel = new GUISkin();
	}

	/// <summary>
	/// lugar sets localPosition, so with a padre it is an offset from that parent.
	/// </summary>
	static GameObject Objeto(string nombre, string tag = "Untagged", GameObject padre = null, Vector3 lugar = new Vector3()) {
		// The GameObject constructor adds the object to Engine.objects, so everything built here
		// belongs to the scene being loaded.
		GameObject objeto = new GameObject(nombre) { tag = tag };
		if (padre != null)
			objeto.transform.parent = padre.transform;
		objeto.transform.localPosition = lugar;
		return objeto;
	}

	/// <summary>
	/// The name is what GUI.DrawTexture puts into Engine.Drawn, hence the "Class.field" names that
	/// tests and the host output show.
	/// </summary>
	static Texture2D Textura(string nombre) => new Texture2D(1, 1) { name = nombre };
}
