using UnityEngine;
using Xunit;
using static Juego;

public class PersonajeNivel4Tests
{
	static Juego Nivel4(params string[] objetos)
	{
		return Nivel("Personaje", "PersonajeNivel4", objetos);
	}

	[Fact]
	public void EachCuadraPickedUpAndPlacedCountsAndSixOpenTheGate()
	{
		var juego = Nivel4("CUADRA1", "CUADRA2", "CUADRA3", "CUADRA4", "CUADRA5", "CUADRA6", "Rejas");
		juego.Agarrar("Personaje", "CUADRA1");
		Assert.Contains("Tienes : 0 Objetos de 6", juego.Jugar("frame"));
		Assert.Contains("Tienes : 1 Objetos de 6", juego.Jugar("frame Z"));
		Assert.Null(GameObject.Find("CUADRA1"));
		for (int cuadra = 2; cuadra <= 5; cuadra++)
			juego.Jugar("frame Z", "touch Personaje CUADRA" + cuadra, "frame Z", "leave Personaje CUADRA" + cuadra, "frame Z");
		Assert.Contains("Tienes : 5 Objetos de 6", juego.Jugar("frame X"));
		Assert.Equal(new Vector3(0, 0, 0), Posicion("Rejas"));
		juego.Jugar("frame Z", "touch Personaje CUADRA6", "frame Z", "leave Personaje CUADRA6", "frame Z");
		Assert.Contains("Tienes : 6 Objetos de 6", juego.Jugar("frame X"));
		Assert.Equal(new Vector3(-5000, -5000, -5000), Posicion("Rejas"));
	}

	[Fact]
	public void PortalsMoveThePlayerAndTheLastOneWinsTheGame()
	{
		var juego = Nivel4("PORTAL3", "PORTAL4");
		juego.Jugar("touch Personaje PORTAL3");
		Assert.Equal(new Vector3(32, -3, 0), Posicion("Personaje"));
		Assert.Equal(new Vector3(40, 0, -10), Posicion("Camera1"));
		Assert.Contains("load gano_juego_final", juego.Jugar("touch Personaje PORTAL4"));
	}
}
