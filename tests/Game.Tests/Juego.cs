using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays a scene through the host example, as a person typing its commands would.
public class Juego
{
	readonly StringWriter salida = new StringWriter();
	readonly Host host;

	public Juego(params string[] escena)
	{
		host = new Host(salida);
		Jugar(escena);
	}

	// Runs the lines and returns what the game and the host wrote meanwhile.
	public string Jugar(params string[] lineas)
	{
		salida.GetStringBuilder().Clear();
		foreach (string linea in lineas)
			host.Run(linea);
		return salida.ToString();
	}

	// A level's scene: cameras, prompts, the held-item icon, the player with its script, and items.
	public static Juego Nivel(string jugador, string script, params string[] objetos)
	{
		var juego = new Juego("object \"Main Camera\" tag=MainCamera Camera AudioSource", "object Camera1", "object Agarrar",
			"object Usar", "object ObjetoActual SpriteRenderer", "object " + jugador + " Rigidbody2D Animator AudioSource " + script);
		foreach (string objeto in objetos)
			juego.Jugar("object \"" + objeto + "\" SpriteRenderer");
		juego.Jugar("frame");
		return juego;
	}

	// Touches the object, picks it up with Z and steps away from it.
	public string Agarrar(string jugador, string objeto)
	{
		return Jugar("touch " + jugador + " " + objeto, "frame Z", "leave " + jugador + " " + objeto);
	}

	public static Vector3 Posicion(string nombre)
	{
		return GameObject.Find(nombre).transform.position;
	}

	public static void Poner(string nombre, float x, float y)
	{
		GameObject.Find(nombre).transform.position = new Vector3(x, y, 0);
	}
}
