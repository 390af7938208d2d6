using UnityEngine;
using Xunit;
using static Juego;

public class PersonajeNivel2Tests
{
	static Juego Nivel2(params string[] objetos)
	{
		return Nivel("Jugador", "PersonajeNivel2", objetos);
	}

	[Fact]
	public void TheTwoHalvesMakeTheAxeWhereTheTouchedHalfSays()
	{
		var juego = Nivel2("Mitad1", "Mitad2", "Hacha");
		juego.Agarrar("Jugador", "Mitad1");
		juego.Jugar("touch Jugador Mitad2", "frame X");
		Assert.Equal(new Vector3(39.89f, -14.07f, 0), Posicion("Hacha"));
		Assert.Equal(new Vector3(-5000, -5000, -5000), Posicion("Mitad2"));
		juego = Nivel2("Mitad1", "Mitad2", "Hacha");
		juego.Agarrar("Jugador", "Mitad2");
		juego.Jugar("touch Jugador Mitad1", "frame X");
		Assert.Equal(new Vector3(-55.7f, 18.8f, 0), Posicion("Hacha"));
	}

	[Fact]
	public void TheBlowtorchRevealsAMapPieceOnlyUnderItsBush()
	{
		var juego = Nivel2("Soplete", "Arbusto-2", "Arbusto-5", "PedasoMapa1");
		Poner("PedasoMapa1", 100, 100);
		Poner("Arbusto-2", 5, 2);
		juego.Agarrar("Jugador", "Soplete");
		juego.Jugar("touch Jugador Arbusto-5", "frame X");
		Assert.Equal(new Vector3(-5000, -5000, -5000), Posicion("Arbusto-5"));
		Assert.Equal(new Vector3(100, 100, 0), Posicion("PedasoMapa1"));
		juego.Jugar("touch Jugador Arbusto-2", "frame X");
		Assert.Equal(new Vector3(5, 2, 0), Posicion("PedasoMapa1"));
	}

	[Theory]
	[InlineData("PersonajeNivel2")]
	[InlineData("PersonajeNivel2Mundo2")]
	public void JoiningTheFourMapPiecesPlacesTheScrollAtThePlayer(string script)
	{
		var juego = Nivel("Jugador", script, "PedasoMapa1", "PedasoMapa2", "PedasoMapa3", "PedasoMapa4", "Scroll");
		Poner("Scroll", 100, 100);
		Assert.DoesNotContain("error", juego.Jugar("frame X"));
		juego.Agarrar("Jugador", "PedasoMapa1");
		juego.Jugar("frame RightArrow 3");
		for (int pieza = 2; pieza <= 3; pieza++)
			juego.Jugar("touch Jugador PedasoMapa" + pieza, "frame X");
		Assert.Equal(new Vector3(100, 100, 0), Posicion("Scroll"));
		juego.Jugar("touch Jugador PedasoMapa4", "frame X");
		Assert.Equal(new Vector3(Posicion("Jugador").x, 0, 0), Posicion("Scroll"));
		Assert.NotEqual(0, Posicion("Scroll").x);
	}

	[Fact]
	public void TheKeyOpensABoxAndThePistolWins()
	{
		var juego = Nivel2("Llave", "Caja3", "Pistola");
		Poner("Caja3", 7, 1);
		juego.Agarrar("Jugador", "Llave");
		juego.Jugar("touch Jugador Caja3", "frame X");
		Assert.Equal(new Vector3(7, 1, 0), Posicion("Pistola"));
		juego.Agarrar("Jugador", "Pistola");
		Assert.Contains("load gano_juego_n2", juego.Jugar("frame X"));
	}

	[Fact]
	public void NewSpriteTwelveTeleportsThePlayerAndTheMainCamera()
	{
		var juego = Nivel2("New Sprite12");
		juego.Jugar("touch Jugador \"New Sprite12\"");
		Assert.Equal(new Vector3(-8.3f, -2.7f, 0), Posicion("Jugador"));
		Assert.Equal(new Vector3(-0.12f, -0.2f, -10), Posicion("Main Camera"));
		Assert.Equal(new Vector3(0, 0, 0), Posicion("Agarrar"));
	}

	[Fact]
	public void TheExitNeedsTheScrollInHand()
	{
		Assert.Contains("load perdio_juego", Nivel2("SALIDA").Jugar("touch Jugador SALIDA"));
		var juego = Nivel2("SALIDA", "Scroll");
		juego.Agarrar("Jugador", "Scroll");
		string salida = juego.Jugar("touch Jugador SALIDA");
		Assert.Contains("load Nivel 3", salida);
		Assert.DoesNotContain("perdio_juego", salida);
	}
}
