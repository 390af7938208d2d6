using UnityEngine;
using Xunit;
using static Juego;

public class PersonajeNivel3Tests
{
	static Juego Nivel3(params string[] objetos)
	{
		return Nivel("Personaje", "PersonajeNivel3", objetos);
	}

	static Vector2 Velocidad()
	{
		return GameObject.Find("Personaje").GetComponent<Rigidbody2D>().velocity;
	}

	[Fact]
	public void RunsRightOnItsOwnWithTheCameraTenAhead()
	{
		var juego = Nivel3();
		juego.Jugar("frame 2");
		Assert.Equal(42f, Velocidad().x, 3);
		Assert.Equal(Posicion("Personaje").x + 10, Posicion("Camera1").x, 3);
		juego.Jugar("frame RightArrow 2");
		Assert.Equal(126f, Velocidad().x, 3);
	}

	[Fact]
	public void TheThirdTouchOfSaltLosesAndThePortalEnds()
	{
		var juego = Nivel3("sal", "Portals");
		Assert.DoesNotContain("load", juego.Jugar("touch Personaje sal", "touch Personaje sal", "frame"));
		Assert.Contains("Vida del Cuadra : 1", juego.Jugar("frame"));
		Assert.Contains("load uyunifin", juego.Jugar("touch Personaje sal"));
		Assert.Contains("load END_SALAR", Nivel3("Portals").Jugar("touch Personaje Portals"));
	}

	[Fact]
	public void ADroppedObjectGoesBackWhereItWasPickedUp()
	{
		var juego = Nivel3("Roca");
		Poner("Roca", 4, 2);
		juego.Agarrar("Personaje", "Roca");
		Assert.Equal(new Vector3(-5000, -5000, -10), Posicion("Roca"));
		juego.Jugar("frame 5", "frame Z");
		Assert.Equal(new Vector3(4, 2, 0), Posicion("Roca"));
		Assert.Contains("load Menu", juego.Jugar("frame Escape"));
	}
}
