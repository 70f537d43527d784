// The host: registers the scenes with the stand-in engine, starts the first, and plays frames
// from the commands typed on standard input (see README.md). The first argument is the level of
// the Nivel scene.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// With invariant culture, float.Parse accepts "0.5" and the output uses dots whatever the
// machine's locale.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// A first argument that is not an integer makes int.Parse throw before anything runs.
Escenas.nivel = args.Length > 0 ? int.Parse(args[0]) : 1;
Escenas.Registrar();
Engine.Start();
// Only these clips are checked, in this order; the first one playing is reported.
string[] clips = { "Idle", "Correr", "Salto", "Menso", "Press", "Portal_Cerrar" };
string linea;
while (!Engine.QuitRequested && (linea = Console.ReadLine()) != null) {
	string[] partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (partes.Length == 0)
		continue;
	string orden = partes[0].ToLowerInvariant();
	// Only toca, suelta and ver name objects. Other commands get an empty array, so the null check
	// below passes.
	string[] nombres = orden == "toca" || orden == "suelta" || orden == "ver" ? partes.Skip(1).ToArray() : new string[0];
	GameObject[] objetos = nombres.Select(GameObject.Find).ToArray();
	// Find gives null for an absent or inactive object; the first such name is reported and the
	// command is skipped.
	int falta = Array.IndexOf(objetos, null);
	if (falta >= 0) {
		Console.WriteLine("No hay ningún objeto activo llamado " + nombres[falta]);
		continue;
	}
	if (orden == "clic")
		Engine.Click(float.Parse(partes[1]), float.Parse(partes[2]));
	else if (orden == "toca")
		Engine.Touch(objetos[0], objetos[1]);
	else if (orden == "suelta")
		Engine.Release(objetos[0], objetos[1]);
	else if (orden == "ver") {
		GameObject o = objetos[0];
		Animation animacion = o.GetComponent<Animation>();
		Vector3 p = o.transform.position;
		Console.WriteLine($"{o.name}: en ({p.x:0.00}, {p.y:0.00}, {p.z:0.00}), mira a {o.transform.eulerAngles.y:0}, anima "
			+ (clips.FirstOrDefault(c => animacion != null && animacion.IsPlaying(c)) ?? "-")
			+ ", suena " + (o.audio != null && o.audio.isPlaying ? "sí" : "no"));
	} else
		Engine.Play(int.Parse(orden), partes.Skip(1).Select(k => Enum.Parse<KeyCode>(k, true)).ToArray());
	// For toca and suelta no frame runs, so this shows the GUI of the previous frame.
	Console.WriteLine($"[{Application.loadedLevelName}] t={Time.time:0.00} GUI: {string.Join(", ", Engine.Drawn)}");
}
