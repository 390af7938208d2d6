/*
 * Drives the player in this level: each frame it reads the movement axes into movimiento, the Z
 * key triggers pick-up or drop and the X key triggers the combine action. Collisions either
 * teleport the player through numbered portal objects or store the touched object in encontacto
 * and place the Agarrar and Usar windows. accionextra then compares the held object (Agarrado)
 * with the touched one. When both flags are set, it hides objects by moving them to
 * (-5000,-5000,-5000) and reveals rewards by moving named scene objects into place. Every object
 * named here must exist in the scene for GameObject.Find to return it.
 */
using UnityEngine;

public class PersonajeNivel2Mundo2 : Personajes {
	
	public Animator animacion;
	/// <summary>
	/// Counts map-piece merges made in accionextra. Only the value 3 has an effect, and nothing in
	/// this class resets the count after Start.
	/// </summary>
	private int cantmapas;
	/// <summary>
	/// Handles the X key: it combines the held object (Agarrado) with the one in contact
	/// (encontacto). It does nothing until both are assigned and not destroyed. Each
	/// combination needs both siagarro and siencontro to be true.
	/// </summary>
	public void accionextra()
	{
		if(!Agarrado || !encontacto) return;
		// && binds tighter than ||, so this accepts the two halves in either order; the half being
		// touched decides where the axe appears.
		if(Agarrado.name == "Mitad1" && encontacto.name == "Mitad2" || Agarrado.name == "Mitad2" && encontacto.name == "Mitad1")
		{
			if(siagarro && siencontro)
			{
				// Both flags are cleared, so neither this block nor any later one in the same call
				// can fire until a new pick-up and a new collision set them again.
				siagarro = false;
				siencontro = false;
				encontacto.transform.position = new Vector3(-5000,-5000,-5000);
				if(encontacto.name == "Mitad2")
				  GameObject.Find("Hacha").transform.position = new Vector3(39.89f,-14.07f,0);
				else
					GameObject.Find("Hacha").transform.position = new Vector3(-55.7f,18.8f,0);
			}
		}
		if(Agarrado.name == "Soplete" && encontacto.name.Contains("Arbusto"))
		{
			if(siagarro && siencontro)
			{
				// The bush's position is saved before the bush is moved away, with z forced to 0,
				// so the revealed item appears exactly where the bush stood.
				Vector3 vecaux = new Vector3(encontacto.transform.position.x,encontacto.transform.position.y,0);
				encontacto.transform.position = new Vector3(-5000,-5000,-5000);
				// Only siencontro is cleared: the torch stays held (siagarro stays true), so it
				// can burn further bushes after a new collision.
				siencontro = false;
				// These names are compared exactly, while the outer test uses Contains, so any
				// other bush is burned without revealing anything.
				if(encontacto.name == "Arbusto-2")
				{
					GameObject.Find ("PedasoMapa1").transform.position = vecaux;
				}
				if(encontacto.name == "Arbusto-4")
				{
					GameObject.Find ("PedasoMapa2").transform.position = vecaux;
				}
				if(encontacto.name == "Arbusto-9")
				{
					GameObject.Find ("PedasoMapa3").transform.position = vecaux;
				}
				if(encontacto.name == "Arbusto-12")
				{
					GameObject.Find ("Llave").transform.position = vecaux;
				}
			}
		}
		// Cutting a tree leaves the axe in hand, so the same blow can be repeated on other trees.
		// Only Arbol1 hides the fourth map piece; cutting any other tree just removes it.
		if(Agarrado.name == "Hacha" && encontacto.name.Contains("Arbol1"))
		{
			if(siagarro && siencontro)
			{
				Vector3 vecaux = new Vector3(encontacto.transform.position.x,encontacto.transform.position.y,0);
				encontacto.transform.position = new Vector3(-5000,-5000,-5000);
				// Clearing siencontro here also stops the general Arbol block below from running
				// on the same tree in this call.
				siencontro = false;
				GameObject.Find ("PedasoMapa4").transform.position = vecaux;
			}
		}
		if(Agarrado.name == "Hacha" && encontacto.name.Contains("Arbol"))
		{
			if(siagarro && siencontro)
			{
				encontacto.transform.position = new Vector3(-5000,-5000,-5000);
				siencontro = false;
			}
		}
		// Each merge hides the touched piece and adds one to cantmapas. The third merge joins all four
		// pieces: the held piece is hidden as well, and the scroll appears where the player stands.
		if(Agarrado.name.Contains("PedasoMapa") && encontacto.name.Contains("PedasoMapa"))
		{
			if(siagarro && siencontro)
			{
				// Example: holding piece 1 and touching pieces 2, 3 and 4 in turn raises the count
				// to 1, 2 and then 3, and only that third touch shows the scroll.
				cantmapas++;
				encontacto.transform.position = new Vector3(-5000,-5000,-5000);
				siencontro = false;
				// This check tests for exactly 3 and the count is never reset, so the scroll can
				// appear only once per scene load.
				if(cantmapas == 3)
				{
					// The scroll appears at the player's own position, not at the touched piece's,
					// with z forced to 0.
					Vector3 vecaux = new Vector3(transform.position.x,transform.position.y,0);
					Agarrado.transform.position = new Vector3(-5000,-5000,-5000);
					// Clearing siagarro ends the hold, since the held piece has just been hidden.
					siagarro = false;
					GameObject.Find ("Scroll").transform.position = vecaux;
				}
			}
		}
		if(Agarrado.name == "Llave" && encontacto.name.Contains("Caja"))
		{
			if(siagarro && siencontro)
			{
				// The box's position is saved before the box is hidden, so the pistol takes its
				// place.
				Vector3 vecaux = new Vector3(encontacto.transform.position.x,encontacto.transform.position.y,0);
				encontacto.transform.position = new Vector3(-5000,-5000,-5000);
				
				siencontro = false;
				// With both flags cleared, the key no longer counts as held, and this block cannot
				// repeat without a new pick-up and a new collision.
				siagarro = false;
				
				GameObject.Find ("Pistola").transform.position = vecaux;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		inputX = Input.GetAxis ("Horizontal");
		inputY = Input.GetAxis ("Vertical");
		// GetKeyDown is true only in the frame the key goes down, so holding Z or X triggers one
		// action per press.
		bool keyAlzar = Input.GetKeyDown(KeyCode.Z);
		bool keyOtraAccion = Input.GetKeyDown(KeyCode.X); 
		
		// Each axis is scaled separately. For example, velocidad (30,30) with full right input and
		// no vertical input gives (30,0).
		movimiento = new Vector2 (velocidad.x * inputX, velocidad.y * inputY);
		
		if (keyAlzar) {
			alzarbotarobjeto();			
		}
		if (keyOtraAccion) {
			accionextra();
		}
	}
	
	
	
	
	/// <summary>
	/// Maps a portal number to a fixed player position and a camera position. Two-value Vector3s
	/// leave z at 0, and the camera keeps z at -10. Numbers with no case, such as 31 or any number
	/// above 39, match nothing and leave the player and the camera where they are.
	/// </summary>
	private void teletransportar(int portal)
	{
		GameObject cam = GameObject.Find ("Main Camera");
		switch(portal)
		{
		case 1:
			// The transform is set directly, so the move is an instant jump, not physics motion,
			// and the body's velocity is left as it was.
			rigidbody2D.transform.position = new Vector3(23.1f,-0.6f);
			cam.transform.position = new Vector3(29.76f,-0.119f,-10);
			break;
		case 2:
			rigidbody2D.transform.position = new Vector3(23.3f,13.7f);
			cam.transform.position = new Vector3(29.4f,14.8f,-10);
			break;
		case 3:
			rigidbody2D.transform.position = new Vector3(20.9f,-16.8f);
			cam.transform.position = new Vector3(29.6f,-17.4f,-10);
			break;
		case 4:
			rigidbody2D.transform.position = new Vector3(-0.2f,-17.5f);
			cam.transform.position = new Vector3(-0.7f,-17.2f,-10);
			break;
		case 5:
			rigidbody2D.transform.position = new Vector3(-26.2f,-17);
			cam.transform.position = new Vector3(-32.3f,-16.7f,-10);
			break;
		case 6:
			rigidbody2D.transform.position = new Vector3(-23.2f,-1.4f);
			cam.transform.position = new Vector3(-29.5f,0.2f,-10);
			break;
		case 7:
			rigidbody2D.transform.position = new Vector3(-23.2f,13.3f);
			cam.transform.position = new Vector3(-29.5f,16.4f,-10);
			break;
		case 8:
			rigidbody2D.transform.position = new Vector3(7.73f,2.07f);
			cam.transform.position = new Vector3(-0.12f,-0.2f,-10);
			break;
		case 9:
			rigidbody2D.transform.position = new Vector3(7.73f,2.07f);
			cam.transform.position = new Vector3(-0.12f,-0.2f,-10);
			break;
		case 10:
			rigidbody2D.transform.position = new Vector3(7.37f,-2.07f);
			cam.transform.position = new Vector3(-0.12f,-0.2f,-10);
			break;
		case 11:
			rigidbody2D.transform.position = new Vector3(-0.26f,-0.23f);
			cam.transform.position = new Vector3(-0.12f,-0.2f,-10);
			break;
		case 12:
			rigidbody2D.transform.position = new Vector3(-8.3f,-2.7f);
			cam.transform.position = new Vector3(-0.12f,-0.2f,-10);
			break;
		case 13:
			rigidbody2D.transform.position = new Vector3(-7.93f,-0.41f);
			cam.transform.position = new Vector3(-0.12f,-0.2f,-10);
			break;
		case 14:
			rigidbody2D.transform.position = new Vector3(-7.46f,2.67f);
			cam.transform.position = new Vector3(-0.12f,-0.2f,-10);
			break;
		case 15:
			rigidbody2D.transform.position = new Vector3(-27.75f,0.76f);
			cam.transform.position = new Vector3(-29.5f,0.2f,-10);
			break;
		case 16:
			rigidbody2D.transform.position = new Vector3(-56.5f,16.8f);
			cam.transform.position = new Vector3(-63,16.2f,-10);
			break;
		case 17:
			rigidbody2D.transform.position = new Vector3(-30.9f,-16.5f);
			cam.transform.position = new Vector3(-32.3f,-16.7f,-10);
			break;
		case 18:
			rigidbody2D.transform.position = new Vector3(-55.8f,0);
			cam.transform.position = new Vector3(-62,0.2f,-10);
			break;
		case 19:
			rigidbody2D.transform.position = new Vector3(-29.3f,15.4f);
			cam.transform.position = new Vector3(-29.5f,16.4f,-10);
			break;
		case 20:
			rigidbody2D.transform.position = new Vector3(-56.6f,14.6f);
			cam.transform.position = new Vector3(-63,16.2f,-10);
			break;
		case 21:
			rigidbody2D.transform.position = new Vector3(-37.3f,16.4f);
			cam.transform.position = new Vector3(-29.5f,16.4f,-10);
			break;
		case 22:
			rigidbody2D.transform.position = new Vector3(-37.1f,2.1f);
			cam.transform.position = new Vector3(-29.5f,0.2f,-10);
			break;
		case 23:
			rigidbody2D.transform.position = new Vector3(-56.9f,-2);
			cam.transform.position = new Vector3(-62,0.2f,-10);
			break;
		case 24:
			rigidbody2D.transform.position = new Vector3(-63,15.6f);
			cam.transform.position = new Vector3(-63,16.2f,-10);
			break;
		case 25:
			rigidbody2D.transform.position = new Vector3(-95.1f,-0.1f);
			cam.transform.position = new Vector3(-101.4f,0.8f,-10);
			break;
		case 26:
			rigidbody2D.transform.position = new Vector3(-64.4f,-17.1f);
			cam.transform.position = new Vector3(-63.8f,-17.4f,-10);
			break;
		case 27:
			rigidbody2D.transform.position = new Vector3(-32.3f,0.1f);
			cam.transform.position = new Vector3(-29.5f,0.2f,-10);
			break;
		case 28:
			rigidbody2D.transform.position = new Vector3(-56.3f,-17.8f);
			cam.transform.position = new Vector3(-63.8f,-17.4f,-10);
			break;
		case 29:
			rigidbody2D.transform.position = new Vector3(-39.6f,-17.3f);
			cam.transform.position = new Vector3(-32.3f,-16.7f,-10);
			break;
		case 30:
			rigidbody2D.transform.position = new Vector3(-59,-0.6f);
			cam.transform.position = new Vector3(-62,0.2f,-10);
			break;
		case 32:
			rigidbody2D.transform.position = new Vector3(-37.5f,-0.4f);
			cam.transform.position = new Vector3(-29.5f,0.2f,-10);
			break;
		case 33:
			rigidbody2D.transform.position = new Vector3(-70.2f,-0.4f);
			cam.transform.position = new Vector3(-62,0.2f,-10);
			break;
		case 34:
			rigidbody2D.transform.position = new Vector3(-128.7f,-1.9f);
			cam.transform.position = new Vector3(-135.8f,0.9f,-10);
			break;
		case 35:
			rigidbody2D.transform.position = new Vector3(-109.62f,-0.07f);
			cam.transform.position = new Vector3(-101.4f,0.8f,-10);
			break;
		case 36:
			rigidbody2D.transform.position = new Vector3(-165.5f,0);
			cam.transform.position = new Vector3(-173.7f,0.6f,-10);
			break;
		case 37:
			rigidbody2D.transform.position = new Vector3(-128.5f,27.2f);
			cam.transform.position = new Vector3(-129.3f,28.9f,-10);
			break;
		case 38:
			rigidbody2D.transform.position = new Vector3(-135,2.3f);
			cam.transform.position = new Vector3(-135.8f,0.9f,-10);
			break;
		case 39:
			rigidbody2D.transform.position = new Vector3(-143.8f,-0.4f);
			cam.transform.position = new Vector3(-135.8f,0.9f,-10);
			break;
		}
	}
	
	private void OnCollisionEnter2D(Collision2D colision) {
		
		// Objects named PARED are ignored by both branches. Portals behave the same whether or not
		// something is held.
		if (colision.gameObject.name != "PARED"  && !siagarro) { //Agarrar----FUNCIONA
			if(colision.gameObject.name.Contains("New Sprite"))
			{
				// Portal objects are named with the prefix New Sprite followed by their number.
				// For example, New Sprite12 splits into an empty string and 12, so
				// teletransportar(12) runs. The text after the prefix must parse as an integer for
				// Convert.ToInt32.
				string[] separador = {"New Sprite"};
				string[] delimetido = colision.gameObject.name.Split(separador, System.StringSplitOptions.None);
				teletransportar(System.Convert.ToInt32(delimetido[1]));
			}
			else{
				// Portals never become encontacto, so passing through one does not change what
				// accionextra will combine.
				siencontro = true;
				encontacto = colision.gameObject;
				// Agarrar is placed one unit right of and one unit above the touched object, and
				// Usar one unit left and one unit up.
				darposicionarventana(colision.gameObject.transform.position.x, colision.gameObject.transform.position.y + 0,  "Agarrar", 1.0f, 1.0f);
				darposicionarventana(colision.gameObject.transform.position.x, colision.gameObject.transform.position.y,  "Usar", -1.0f, 1.0f);
			}
		} else if (colision.gameObject.name != "PARED") { // USAR
			if(colision.gameObject.name.Contains("New Sprite"))
			{
				string[] separador = {"New Sprite"};
				string[] delimetido = colision.gameObject.name.Split(separador, System.StringSplitOptions.None);
				teletransportar(System.Convert.ToInt32(delimetido[1]));
			}
			else{
				// While something is held, only the Usar window is shown, one unit right and one
				// unit up, because there is nothing new to pick up.
				encontacto = colision.gameObject;
				siencontro = true;
				darposicionarventana(colision.gameObject.transform.position.x, colision.gameObject.transform.position.y,  "Usar", 1.0f, 1.0f);
			}
		}
	}

	void Start () {
		// Both flags start false, so accionextra does nothing until a collision and a Z press set
		// them.
		siencontro = false;
		siagarro = false;
		animacion = GetComponent<Animator>();
		// cantmapas starts at zero, and accionextra compares it with 3.
		cantmapas = 0;
	}
}
