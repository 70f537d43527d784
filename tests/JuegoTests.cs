// The game's tests: each plays one part of the game in its scene, as example/ builds it, through
// the stand-in engine's frames, keys, clicks and contacts.
using System.Linq;
using UnityEngine;
using Xunit;

public class JuegoTests {

	/// <summary>
	/// The level is set before loading because the Nivel scene reads it then. Play(1) runs the
	/// first frame, so scripts get Start and the GUI draws once.
	/// </summary>
	static void Cargar(string escena, int nivel = 1) {
		Escenas.nivel = nivel;
		Escenas.Registrar();
		Engine.Start(escena);
		Engine.Play(1);
	}

	/// <summary>
	/// This returns null for inactive objects, so assertions of null below mean an object was
	/// hidden or removed.
	/// </summary>
	static GameObject Find(string nombre) => GameObject.Find(nombre);

	static Vector3 Lugar(string nombre) => Find(nombre).transform.position;

	static bool Anima(string nombre, string clip) => Find(nombre).GetComponent<Animation>().IsPlaying(clip);

	static string Escena => Application.loadedLevelName;

	[Fact]
	public void Press_shows_the_splash_for_three_seconds_then_the_menu() {
		Cargar("Press");
		Assert.Contains("Press.fondo", Engine.Drawn);
		// Each frame adds 0.02 s. After Cargar's frame plus 140, time is 2.82; 20 more bring it to
		// 3.22, and a LoadLevel takes effect at the end of its frame.
		Engine.Play(140);
		Assert.Equal("Press", Escena);
		Engine.Play(20);
		Assert.Equal("Menu", Escena);
	}

	[Fact]
	public void Menu_opens_modes_credits_scenes_and_quits() {
		Cargar("Menu");
		// Fractions of a 1024×768 screen, here (890.88, 430.08). Click runs a frame of its own.
		Engine.Click(0.87f, 0.56f);
		Engine.Play(1);
		Assert.Contains("Menu.fondo2", Engine.Drawn);
		Assert.True(Find("Menu").audio.isPlaying);
		Engine.Play(1, KeyCode.Escape);
		Engine.Play(1);
		Assert.Contains("Menu.fondo1", Engine.Drawn);
		Engine.Click(0.87f, 0.595f);
		Engine.Play(1);
		Assert.Equal(new[] { "Menu.cargando" }, Engine.Drawn);
		Assert.Equal("Creditos", Escena);
		string[] escenas = { "Tutorial", "VS", "Nivel" };
		float[] alturas = { 0.47f, 0.545f, 0.615f };
		for (int i = 0; i < 3; i++) {
			Cargar("Menu");
			Engine.Click(0.87f, 0.56f);
			Engine.Click(0.5f, alturas[i]);
			Engine.Play(1);
			Assert.Equal(escenas[i], Escena);
		}
		Cargar("Menu");
		// Quit only sets the flag, so the loop in Program stops; no further frame is needed.
		Engine.Click(0.87f, 0.635f);
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void Cred_goes_back_to_the_menu_on_any_click() {
		Cargar("Creditos");
		Assert.Contains("Cred.fondo", Engine.Drawn);
		Engine.Click(0.1f, 0.9f);
		Assert.Equal("Menu", Escena);
	}

	[Fact]
	public void Pausa_stops_time_and_resumes_goes_to_menu_or_restarts() {
		Cargar("Tutorial");
		Engine.Play(1, KeyCode.Escape);
		// With timeScale 0, each frame adds 0.02 × 0 to the time and skips FixedUpdate, velocity
		// and contacts, so neither time nor PJ1 moves.
		float t = Time.time;
		Engine.Play(10, KeyCode.D);
		Assert.Equal(t, Time.time);
		Assert.Equal(0, Lugar("PJ1").x);
		Assert.Contains("Pausa.fondo", Engine.Drawn);
		Engine.Click(0.5f, 0.68f);
		Engine.Play(25, KeyCode.D);
		Assert.DoesNotContain("Pausa.fondo", Engine.Drawn);
		Assert.True(Lugar("PJ1").x > 0);
		Engine.Play(1, KeyCode.Escape);
		Engine.Click(0.5f, 0.52f);
		Engine.Play(1);
		Assert.Equal("Tutorial", Escena);
		Assert.Equal(1, Time.timeScale);
		// Restarting rebuilds the scene from Escenas, so PJ1 is back at x 0.
		Assert.Equal(0, Lugar("PJ1").x);
		Engine.Play(1, KeyCode.Escape);
		Engine.Click(0.5f, 0.6f);
		Assert.Equal("Menu", Escena);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Movimiento_walks_jumps_on_ground_only_and_falls_off_it() {
		Cargar("Tutorial");
		float altura2 = Lugar("PJ2").y;
		Engine.Play(50, KeyCode.D, KeyCode.W, KeyCode.LeftArrow, KeyCode.DownArrow);
		Assert.Equal(0.3, Lugar("PJ1").x, 2);
		Assert.Equal(0.3, Lugar("PJ1").z, 2);
		Assert.Equal(1.7, Lugar("PJ2").x, 2);
		Assert.Equal(-0.3, Lugar("PJ2").z, 2);
		Assert.Equal(altura2, Lugar("PJ2").y);
		Engine.Play(10, KeyCode.Space);
		Assert.True(Lugar("PJ1").y > 0.5f);
		Engine.Release(Find("Pies1"), Find("Piso"));
		Engine.Release(Find("Pies2"), Find("Piso"));
		Engine.Play(60);
		// The first of the 60 frames sends OnTriggerExit only after its FixedUpdate, so the
		// expected drop counts 59 frames of 0.06.
		Assert.Equal(altura2 - 59 * 0.06, Lugar("PJ2").y, 2);
		float y0 = Lugar("PJ1").y;
		Engine.Play(5, KeyCode.Space);
		float y1 = Lugar("PJ1").y;
		Engine.Play(5);
		Assert.True(y1 < y0);
		Assert.True(y1 - Lugar("PJ1").y > y0 - y1);
	}

	[Fact]
	public void Animar_and_Animar2_follow_keys_feet_stun_and_kick() {
		Cargar("Tutorial");
		Engine.Play(50);
		Assert.True(Anima("Modelo1", "Idle") && Anima("Modelo2", "Idle"));
		Engine.Play(1, KeyCode.W, KeyCode.A, KeyCode.UpArrow, KeyCode.RightArrow);
		Assert.True(Anima("Modelo1", "Correr") && Anima("Modelo2", "Correr"));
		Assert.Equal(135, Find("Modelo1").transform.eulerAngles.y);
		Assert.Equal(225, Find("Modelo2").transform.eulerAngles.y);
		Engine.Play(1, KeyCode.S, KeyCode.LeftArrow);
		Assert.Equal(0, Find("Modelo1").transform.eulerAngles.y);
		Assert.Equal(90, Find("Modelo2").transform.eulerAngles.y);
		// Patada belongs to PJ2, and "Marear" resolves to PJ1's child, the first created.
		Engine.Touch(Find("Patada"), Find("Marear"));
		Engine.Play(1);
		Assert.True(Anima("Modelo1", "Menso"));
		Assert.True(Anima("Modelo2", "Press"));
		Engine.Play(50);
		Assert.True(Anima("Modelo2", "Idle"));
		Engine.Release(Find("Pies1"), Find("Piso"));
		Engine.Play(1);
		Assert.True(Anima("Modelo1", "Salto"));
	}

	[Fact]
	public void Kick_on_Marear_stuns_PJ1_and_landing_on_the_kick_stuns_PJ2() {
		Cargar("Tutorial");
		Engine.Touch(Find("Patada"), Find("Marear"));
		Engine.Play(1);
		Engine.Play(50, KeyCode.D);
		Assert.Equal(0, Lugar("PJ1").x);
		Assert.True(Find("Patada").audio.isPlaying);
		Assert.True(Find("Estrellas1").transform.eulerAngles.y > 0);
		Engine.Play(110, KeyCode.D);
		// Null here means the stars were deactivated again.
		Assert.Null(Find("Estrellas1"));
		Assert.True(Lugar("PJ1").x > 0);
		Engine.Touch(Find("Pies1"), Find("Patada"));
		Engine.Play(1);
		Engine.Play(50, KeyCode.LeftArrow);
		Assert.Equal(2, Lugar("PJ2").x);
		Assert.NotNull(Find("Estrellas2"));
	}

	[Fact]
	public void Suicidio_kills_leaves_blood_raises_the_ghost_and_respawns() {
		Cargar("Tutorial");
		Engine.Play(50, KeyCode.D);
		Engine.Play(1, KeyCode.LeftShift);
		float x = Lugar("PJ1").x;
		// Instantiate names copies with "(Clone)"; Sangre1 itself stays inactive.
		Assert.NotNull(Find("Sangre1(Clone)"));
		Assert.False(Find("Modelo1").renderer.enabled);
		Assert.True(Find("Modelo2").renderer.enabled);
		Engine.Play(60, KeyCode.D);
		Assert.Null(Find("Sangre1(Clone)"));
		Assert.Equal(x, Lugar("PJ1").x);
		Assert.True(Lugar("Fantasma1").y > 1);
		Engine.Play(100);
		Assert.Equal(0, Lugar("PJ1").x);
		Assert.True(Find("Modelo1").renderer.enabled);
		Assert.Null(Find("Fantasma1"));
		Engine.Play(1, KeyCode.RightShift);
		Assert.False(Find("Modelo2").renderer.enabled);
	}

	[Fact]
	public void VS_players_walk_jump_fall_stun_and_win() {
		Cargar("VS");
		float y = Lugar("PJ1").y;
		Engine.Play(50, KeyCode.D, KeyCode.W, KeyCode.LeftArrow);
		Assert.Equal(0.3, Lugar("PJ1").x, 2);
		Assert.Equal(1.7, Lugar("PJ2").x, 2);
		Assert.True(Anima("Modelo1", "Correr") && Anima("Modelo2", "Correr"));
		Assert.Equal(225, Find("Modelo1").transform.eulerAngles.y);
		Assert.Equal(90, Find("Modelo2").transform.eulerAngles.y);
		Engine.Play(5, KeyCode.LeftShift);
		Assert.True(Lugar("PJ1").y > y);
		Assert.Equal(y, Lugar("PJ2").y);
		// VS starts both counters at 20, as the drawn "20" shows for player 1.
		VS vs = Find("General").GetComponent<VS>();
		Engine.Release(Find("Pies2"), Find("Piso"));
		Engine.Play(120);
		Assert.Equal(19, vs.vidas2);
		Assert.Equal(new[] { "VS.fondo", "20", "19" }, Engine.Drawn);
		// Touching the floor again starts a new contact, which sends OnTriggerEnter on the next
		// frame.
		Engine.Touch(Find("Pies2"), Find("Piso"));
		Engine.Play(150);
		Assert.Equal(2, Lugar("PJ2").x);
		Assert.Equal(0, Lugar("PJ2").y);
		Engine.Touch(Find("Pies1"), Find("Cabeza2"));
		Engine.Play(1);
		Engine.Play(20, KeyCode.LeftArrow);
		Assert.Equal(2, Lugar("PJ2").x);
		Assert.True(Anima("Modelo2", "Menso"));
		vs.vidas1 = 1;
		Engine.Release(Find("Pies1"), Find("Piso"));
		Engine.Release(Find("Pies1"), Find("Cabeza2"));
		Engine.Play(200);
		Assert.Equal(0, vs.vidas1);
		Assert.Equal(new[] { "VS.victoria", "Jugador 2" }, Engine.Drawn);
		Assert.Equal(0, Time.timeScale);
		Engine.Click(0.5f, 0.5f);
		Assert.Equal("Menu", Escena);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CrearMundo_places_the_blocks_of_each_level() {
		// Indexed by level, levels 0 and 1 unused. One is subtracted for the floor; the inactive
		// prefabs are not found.
		int[] bloques = { 0, 0, 126, 29, 625 };
		for (int nivel = 2; nivel <= 4; nivel++) {
			Cargar("Nivel", nivel);
			Assert.Equal(bloques[nivel], GameObject.FindGameObjectsWithTag("Piso").Length - 1);
		}
		// The loop ends on level 4, so this checks that level's blocks.
		Assert.True(Hay(24, 24));
		Cargar("Nivel", 3);
		Assert.True(Hay(0, 9) && Hay(5, 0) && Hay(6, 19) && !Hay(1, 0));
		Cargar("Nivel", 2);
		Assert.True(Hay(7, 19) && Hay(9, 28) && Hay(11, 43) && !Hay(6, 6) && !Hay(9, 27));
		Cargar("Nivel", 1);
		GameObject[] mover = GameObject.FindGameObjectsWithTag("Mover");
		Assert.Equal(500, mover.Length);
		int[] alturas = mover.Select(o => o.GetComponent<Cubo>().altura).ToArray();
		Assert.Equal(new[] { 0, 1, 20 }, alturas.Distinct().OrderBy(a => a));
		// Cargar's frame plus 999 makes about 20.00 s, and the heights have not changed; two
		// frames more, about 20.04 s, they have. Since time is summed in floats, the exact frame
		// near 20 s depends on rounding.
		Engine.Play(999);
		Assert.Equal(alturas, mover.Select(o => o.GetComponent<Cubo>().altura));
		Engine.Play(2);
		Assert.NotEqual(alturas, mover.Select(o => o.GetComponent<Cubo>().altura));
	}

	[Fact]
	public void Cubo_goes_down_under_a_player_and_climbs_three_steps_after() {
		Cargar("Nivel", 3);
		Engine.Play(80);
		// Any block will do, since level 3's blocks are all expected to have risen after 80
		// frames.
		GameObject bloque = GameObject.FindGameObjectsWithTag("Piso").First(o => o.name != "Piso");
		Assert.True(bloque.transform.position.y >= 50);
		Engine.Touch(Find("PJ1"), bloque);
		Engine.Play(40);
		Assert.Equal(0, bloque.transform.position.y);
		Engine.Release(Find("PJ1"), bloque);
		// The block stays at 0 for four frames after release and starts rising on the fifth.
		Engine.Play(4);
		Assert.Equal(0, bloque.transform.position.y);
		Engine.Play(1);
		Assert.True(bloque.transform.position.y > 0);
		Engine.Play(60);
		Assert.True(bloque.transform.position.y >= 50);
	}

	[Fact]
	public void Boton_and_BotonJ_move_their_objects_while_pressed_and_back_when_free() {
		Cargar("Tutorial");
		Engine.Play(20);
		Assert.Equal(5, Lugar("Puente").z);
		Engine.Touch(Find("Pies1"), Find("Boton"));
		Engine.Touch(Find("Pies2"), Find("BotonJ"));
		Engine.Play(1);
		Assert.True(Find("Boton").audio.isPlaying && Find("Puerta").audio.isPlaying);
		Engine.Play(60);
		Assert.InRange(Lugar("Puerta").y, 2.9f, 3.1f);
		Assert.InRange(Lugar("Puente").z, 9.9f, 10.1f);
		Engine.Release(Find("Pies1"), Find("Boton"));
		Engine.Release(Find("Pies2"), Find("BotonJ"));
		Engine.Play(60);
		Assert.InRange(Lugar("Puerta").y, -0.1f, 0.1f);
		Assert.InRange(Lugar("Puente").z, 4.9f, 5.1f);
	}

	[Fact]
	public void Caja_moves_only_while_and_two_seconds_after_an_Empujar_touches_it() {
		Cargar("Tutorial");
		Transform caja = Find("Caja").transform;
		caja.position = new Vector3(4, 0, 3);
		Engine.Play(1);
		// Without an Empujar touching it, a moved box is put back.
		Assert.Equal(3, caja.position.x);
		Engine.Touch(Find("Patada"), Find("Caja"));
		Engine.Play(1);
		caja.position = new Vector3(4, 0, 3);
		Engine.Play(1);
		Engine.Release(Find("Patada"), Find("Caja"));
		// 50 frames is one second after release, still within the two seconds, so the move to x 4
		// stays. Counting 60 more gives 110 frames, 2.2 s, after which a move is undone again.
		Engine.Play(50);
		Assert.Equal(4, caja.position.x);
		caja.position = new Vector3(5, 0, 3);
		Engine.Play(60);
		caja.position = new Vector3(6, 0, 3);
		Engine.Play(1);
		Assert.Equal(5, caja.position.x);
	}

	[Fact]
	public void Portal_takes_both_players_to_the_menu_and_not_one_alone() {
		Cargar("Tutorial");
		// The portal stands at (10, 0, 0); one player there alone is not enough.
		Find("PJ1").transform.position = Lugar("Portal");
		Engine.Play(10);
		Assert.NotNull(Find("PJ1"));
		Find("PJ2").transform.position = Lugar("Portal");
		Engine.Play(1);
		Assert.Null(Find("PJ1"));
		Assert.Null(Find("PJ2"));
		Assert.True(Anima("Portal", "Portal_Cerrar"));
		Assert.Equal(-1, Find("Portal").GetComponent<Animation>()["Portal_Cerrar"].speed);
		Engine.Play(95);
		Assert.Equal("Tutorial", Escena);
		Engine.Play(10);
		Assert.Equal("Menu", Escena);
	}

	[Fact]
	public void DistanciaCamara_keeps_PuntoMedio_between_the_players() {
		Cargar("Tutorial");
		Engine.Play(50, KeyCode.W, KeyCode.LeftArrow);
		// Using the distances from the walking test, W moves PJ1 to (0, 0.3) and LeftArrow moves
		// PJ2 to (1.7, 0). The midpoint is therefore x (0 + 1.7) / 2 = 0.85 and z (0.3 + 0) / 2 =
		// 0.15.
		Assert.Equal(0.85, Lugar("PuntoMedio").x, 3);
		Assert.Equal(0.15, Lugar("PuntoMedio").z, 3);
	}

	[Fact]
	public void SonarPasos_plays_while_a_movement_key_is_held() {
		Cargar("Tutorial");
		Engine.Play(1, KeyCode.UpArrow);
		Assert.True(Find("Camara").audio.isPlaying);
		Engine.Play(1);
		Assert.False(Find("Camara").audio.isPlaying);
	}

	/// <summary>
	/// The floor is excluded by name. Positions are compared exactly, so blocks must sit on whole
	/// coordinates.
	/// </summary>
	static bool Hay(float x, float z) => GameObject.FindGameObjectsWithTag("Piso").Any(o => o.name != "Piso" && o.transform.position.x == x && o.transform.position.z == z);
}
