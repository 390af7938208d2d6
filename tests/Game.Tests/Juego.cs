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

	public static Vector3 Posicion(string nombre)
	{
		return GameObject.Find(nombre).transform.position;
	}
}
