using UnityEngine;
using Xunit;
using static Juego;

public class Mundo2Tests
{
	[Fact]
	public void PersonajesMundo2WalksPicksUpAndDropsWhereItStands()
	{
		var juego = Nivel("Jugador", "PersonajesMundo2", "Caja");
		juego.Jugar("frame UpArrow 3");
		Assert.Equal(0.4f, Posicion("Jugador").y, 3);
		juego.Jugar("touch Jugador Caja");
		Assert.Equal(new Vector3(1, 1, 1), Posicion("Agarrar"));
		Assert.Equal(new Vector3(-1, 1, 1), Posicion("Usar"));
		juego.Jugar("frame Z");
		Assert.Equal(new Vector3(-5000, -5000, -10), Posicion("Caja"));
		Assert.False(GameObject.Find("Jugador").GetComponent<AudioSource>().isPlaying);
		juego.Jugar("frame RightArrow 3", "frame Z");
		Assert.Equal(new Vector3(Posicion("Jugador").x, Posicion("Jugador").y, 0), Posicion("Caja"));
		Assert.NotEqual(0, Posicion("Caja").x);
	}

	static Juego Nivel2Mundo2(params string[] objetos)
	{
		return Nivel("Jugador", "PersonajeNivel2Mundo2", objetos);
	}

	[Fact]
	public void TheBlowtorchRevealsTheKeyAndTheKeyThePistol()
	{
		var juego = Nivel2Mundo2("Soplete", "Arbusto-12", "Llave", "Caja1", "Pistola");
		Poner("Arbusto-12", 6, 3);
		Poner("Caja1", -4, 2);
		juego.Agarrar("Jugador", "Soplete");
		juego.Jugar("touch Jugador Arbusto-12", "leave Jugador Arbusto-12", "frame X");
		Assert.Equal(new Vector3(0, 0, 0), Posicion("Llave"));
		juego.Jugar("touch Jugador Arbusto-12", "frame X");
		Assert.Equal(new Vector3(6, 3, 0), Posicion("Llave"));
		juego.Jugar("frame Z");
		juego.Agarrar("Jugador", "Llave");
		juego.Jugar("touch Jugador Caja1", "frame X");
		Assert.Equal(new Vector3(-4, 2, 0), Posicion("Pistola"));
	}

	[Fact]
	public void TheAxeFindsTheFourthMapPieceOnlyInArbol1()
	{
		var juego = Nivel2Mundo2("Hacha", "Arbol", "Arbol1", "PedasoMapa4");
		Poner("PedasoMapa4", 100, 100);
		Poner("Arbol1", 3, 4);
		juego.Agarrar("Jugador", "Hacha");
		juego.Jugar("touch Jugador Arbol", "frame X");
		Assert.Equal(new Vector3(-5000, -5000, -5000), Posicion("Arbol"));
		Assert.Equal(new Vector3(100, 100, 0), Posicion("PedasoMapa4"));
		juego.Jugar("touch Jugador Arbol1", "frame X");
		Assert.Equal(new Vector3(3, 4, 0), Posicion("PedasoMapa4"));
	}

	[Fact]
	public void NewSpriteFiveTeleportsThePlayerAndTheMainCamera()
	{
		var juego = Nivel2Mundo2("New Sprite5");
		juego.Jugar("touch Jugador \"New Sprite5\"");
		Assert.Equal(new Vector3(-26.2f, -17, 0), Posicion("Jugador"));
		Assert.Equal(new Vector3(-32.3f, -16.7f, -10), Posicion("Main Camera"));
	}
}
