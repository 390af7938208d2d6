// The host example: builds the objects that a scene would hold from typed commands, one a line,
// and runs frames of the engine stand-in. The commands are listed in the README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public class Host
{
	readonly Dictionary<string, GameObject> objetos = new Dictionary<string, GameObject>();

	public Host(TextWriter salida)
	{
		Engine.Reset();
		Engine.Out = salida;
	}

	// Runs one command line; false once the game or the user has quit.
	public bool Run(string linea)
	{
		List<string> p = Regex.Matches(linea, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
		if (p.Count == 0)
			return true;
		try
		{
			switch (p[0])
			{
			case "object":
				var nuevo = new GameObject(p[1]);
				objetos[p[1]] = nuevo;
				foreach (string palabra in p.Skip(2))
				{
					if (palabra.StartsWith("tag="))
						nuevo.tag = palabra.Substring(4);
					else if (nuevo.AddComponent(Tipo(palabra)) is SpriteRenderer dibujo)
						dibujo.sprite = new Sprite { name = p[1] };
				}
				break;
			case "set":
				Component componente = Objeto(p[1]).GetComponent(Tipo(p[2])) ?? throw new ArgumentException(p[1] + " has no " + p[2]);
				var campo = componente.GetType().GetField(p[3]) ?? throw new ArgumentException("unknown field " + p[3]);
				campo.SetValue(componente, campo.FieldType == typeof(GameObject) ? Objeto(p[4]) : Convert.ChangeType(p[4], campo.FieldType, CultureInfo.InvariantCulture));
				break;
			case "frame":
				int n = 1, cuenta;
				var teclas = new List<KeyCode>();
				foreach (string palabra in p.Skip(1))
				{
					if (int.TryParse(palabra, out cuenta))
						n = cuenta;
					else
						teclas.Add(Enum.Parse<KeyCode>(palabra));
				}
				Engine.Frame(n, teclas.ToArray());
				Engine.Screen.ForEach(Engine.Out.WriteLine);
				break;
			case "click":
				Engine.Click(p[1]);
				break;
			case "touch":
				Engine.Touch(Objeto(p[1]), Objeto(p[2]));
				break;
			case "leave":
				Engine.Leave(Objeto(p[1]), Objeto(p[2]));
				break;
			case "send":
				Engine.Send(Objeto(p[1]), p[2]);
				break;
			case "wait":
				Engine.Wait(float.Parse(p[1], CultureInfo.InvariantCulture));
				break;
			case "show":
				Engine.Out.WriteLine(Mostrar(p[1]));
				break;
			case "quit":
				return false;
			default:
				throw new ArgumentException("unknown command " + p[0]);
			}
		}
		catch (Exception e)
		{
			Engine.Out.WriteLine("error: " + e.Message);
		}
		return !Engine.Quitted;
	}

	GameObject Objeto(string nombre)
	{
		GameObject objeto;
		if (!objetos.TryGetValue(nombre, out objeto))
			throw new ArgumentException("unknown object " + nombre);
		return objeto;
	}

	static Type Tipo(string nombre)
	{
		Type tipo = typeof(game).Assembly.GetType(nombre) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + nombre);
		if (tipo == null || !tipo.IsSubclassOf(typeof(Component)))
			throw new ArgumentException("unknown type " + nombre);
		return tipo;
	}

	string Mostrar(string nombre)
	{
		GameObject objeto;
		if (!objetos.TryGetValue(nombre, out objeto))
			return nombre + " missing";
		if (!objeto)
			return nombre + " destroyed";
		string texto = nombre + " position " + objeto.transform.position + " scale " + objeto.transform.localScale + (objeto.activeSelf ? " active" : " inactive");
		var dibujo = objeto.GetComponent<SpriteRenderer>();
		if (dibujo && dibujo.sprite)
			texto += " sprite " + (dibujo.sprite.name ?? "(blank)");
		var cuerpo = objeto.GetComponent<Rigidbody2D>();
		if (cuerpo)
			texto += " velocity " + cuerpo.velocity;
		return texto;
	}

	static void Main()
	{
		var host = new Host(Console.Out);
		string linea;
		while ((linea = Console.ReadLine()) != null && host.Run(linea)) { }
	}
}
