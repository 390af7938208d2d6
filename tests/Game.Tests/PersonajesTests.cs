using UnityEngine;
using Xunit;
using static Juego;

public class PersonajesTests
{
	[Fact]
	public void PersonajesWalksPicksUpAndDropsWhereItStands()
	{
		var juego = Nivel("Jugador", "Personajes", "Caja");
		juego.Jugar("frame RightArrow 3");
		Assert.Equal(0.4f, Posicion("Jugador").x, 3);
		juego.Jugar("touch Jugador Caja");
		Assert.Equal(new Vector3(1, 1, 1), Posicion("Agarrar"));
		Assert.Equal(new Vector3(-1, 1, 1), Posicion("Usar"));
		juego.Jugar("frame Z 2");
		Assert.Equal(new Vector3(-5000, -5000, -10), Posicion("Caja"));
		var icono = GameObject.Find("ObjetoActual");
		Assert.Equal(new Vector3(3, 3, 1), icono.transform.localScale);
		Assert.Equal("Caja", icono.GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(GameObject.Find("Jugador").GetComponent<AudioSource>().isPlaying);
		juego.Jugar("frame LeftArrow 4", "frame Z", "frame");
		Assert.Equal(new Vector3(Posicion("Jugador").x, 0, 0), Posicion("Caja"));
		Assert.Equal(new Vector3(0, 0, 0), icono.transform.localScale);
		Assert.Contains("load Menu", juego.Jugar("frame Escape"));
	}

	[Fact]
	public void PersonajesPromptsFollowTheContact()
	{
		var juego = Nivel("Jugador", "Personajes", "PARED", "Caja", "Roca");
		juego.Jugar("touch Jugador PARED");
		Assert.Equal(new Vector3(0, 0, 0), Posicion("Agarrar"));
		juego.Jugar("frame Z");
		Assert.Equal(new Vector3(0, 0, 0), Posicion("PARED"));
		juego.Agarrar("Jugador", "Caja");
		Assert.Equal(new Vector3(0, 0, -10), Posicion("Agarrar"));
		Poner("Roca", 4, 2);
		juego.Jugar("touch Jugador Roca");
		Assert.Equal(new Vector3(5, 3, 1), Posicion("Usar"));
		Assert.Equal(new Vector3(0, 0, -10), Posicion("Agarrar"));
		juego.Jugar("leave Jugador Roca");
		Assert.Equal(new Vector3(0, 0, -10), Posicion("Usar"));
	}
}
