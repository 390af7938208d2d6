using UnityEngine;
using Xunit;
using static Juego;

public class MenuTests
{
	[Fact]
	public void PlayLoadsTheFirstLevelAndExitQuits()
	{
		var juego = new Juego("object Menu game");
		Assert.Contains("[Button] Exit", juego.Jugar("frame"));
		Assert.Contains("load Nivel 1", juego.Jugar("click Play", "frame"));
		Assert.Contains("quit", new Juego("object Menu game").Jugar("click Exit", "frame"));
	}

	[Fact]
	public void LoadLevelDestroysTheExitButtonAndKeepsPlay()
	{
		new Juego("object Button_Play", "object Button_Exit", "object Escena LoadLevel", "frame");
		Assert.NotNull(GameObject.Find("Button_Play"));
		Assert.Null(GameObject.Find("Button_Exit"));
	}

	[Fact]
	public void NivelJugarLoadsItsSceneOnlyOnALeftClick()
	{
		var juego = new Juego("object Boton NivelJugar", "set Boton NivelJugar nombreEscena \"Nivel 2\"");
		Assert.DoesNotContain("load", juego.Jugar("frame"));
		Assert.Contains("load Nivel 2", juego.Jugar("frame Mouse0"));
	}

	[Fact]
	public void StartLevel2LoadsLevel3OnlyAfterSevenSeconds()
	{
		var juego = new Juego("object Intro Start_Level2", "frame");
		Assert.DoesNotContain("load", juego.Jugar("wait 6.9", "frame"));
		Assert.Contains("load Nivel 3", juego.Jugar("wait 0.2", "frame"));
	}

	[Fact]
	public void TextoRisesEachFrameAndLogsItsClick()
	{
		var juego = new Juego("object Titulo Texto", "frame 5");
		Assert.Equal(4f, Posicion("Titulo").y, 3);
		Assert.Contains("Onb Click!!", juego.Jugar("send Titulo OnClick"));
	}

	[Fact]
	public void ObjetoColliderShowsItsSidesOnlyForThePlayer()
	{
		var juego = new Juego("object der", "object izq", "object Caja ObjetoCollider", "set Caja ObjetoCollider der der",
			"set Caja ObjetoCollider izq izq", "object Jugador tag=Player", "object Roca");
		var der = GameObject.Find("der");
		var izq = GameObject.Find("izq");
		juego.Jugar("touch Jugador Caja");
		Assert.True(der.activeSelf && izq.activeSelf);
		juego.Jugar("leave Jugador Caja");
		Assert.False(der.activeSelf || izq.activeSelf);
		juego.Jugar("touch Roca Caja");
		Assert.False(der.activeSelf || izq.activeSelf);
	}
}
