using UnityEngine;
using Xunit;
using static Juego;

public class PersonajeTests
{
	[Fact]
	public void MatchesSetFireToTheGateAndBothGoFiveSecondsLater()
	{
		var juego = Nivel("Personaje", "Personaje", "Fosforos", "Rejas", "Fuego");
		juego.Agarrar("Personaje", "Fosforos");
		juego.Jugar("touch Personaje Rejas", "frame X");
		Assert.Equal(new Vector3(41, -5, 0), Posicion("Fuego"));
		juego.Jugar("wait 4.9", "frame");
		Assert.NotNull(GameObject.Find("Rejas"));
		juego.Jugar("wait 0.2", "frame");
		Assert.Null(GameObject.Find("Rejas"));
		Assert.Null(GameObject.Find("Fuego"));
	}

	[Fact]
	public void OnlyTheKeysMoveTheGateAway()
	{
		var juego = Nivel("Personaje", "Personaje", "Caja", "Llaves", "Rejas");
		Assert.DoesNotContain("error", juego.Jugar("frame X"));
		juego.Jugar("touch Personaje Rejas", "frame Z");
		Assert.Equal(new Vector3(0, 0, 0), Posicion("Rejas"));
		juego.Agarrar("Personaje", "Caja");
		juego.Jugar("touch Personaje Rejas", "frame X");
		Assert.Equal(new Vector3(0, 0, 0), Posicion("Rejas"));
		juego.Jugar("frame Z");
		juego.Agarrar("Personaje", "Llaves");
		juego.Jugar("touch Personaje Rejas", "frame X");
		Assert.Equal(new Vector3(-5000, -5000, -5000), Posicion("Rejas"));
	}

	[Fact]
	public void PortalsMoveThePlayerAndCameraAndTheLastOneWins()
	{
		var juego = Nivel("Personaje", "Personaje", "PORTAL1", "PORTAL4");
		Assert.Equal(new Vector3(-13, 0, -10), Posicion("Camera1"));
		juego.Jugar("touch Personaje PORTAL1");
		Assert.Equal(new Vector3(2, -3, 0), Posicion("Personaje"));
		Assert.Equal(new Vector3(13, 0, -10), Posicion("Camera1"));
		Assert.Contains("load gano_juego", juego.Jugar("touch Personaje PORTAL4"));
	}

	[Theory]
	[InlineData("Personaje", "Personaje", 100)]
	[InlineData("Jugador", "PersonajeNivel2", 200)]
	[InlineData("Personaje", "PersonajeNivel4", 100)]
	public void TheCountdownEndsInDefeat(string jugador, string script, int segundos)
	{
		var juego = Nivel(jugador, script);
		Assert.Contains("Te quedan : " + segundos + " Segundos", juego.Jugar("frame"));
		Assert.DoesNotContain("load", juego.Jugar("wait " + (segundos - 1), "frame"));
		Assert.Contains("load perdio_juego", juego.Jugar("wait 1", "frame"));
	}
}
