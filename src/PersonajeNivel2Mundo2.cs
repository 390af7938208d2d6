using UnityEngine;

public class PersonajeNivel2Mundo2 : Personajes {
	
	public Animator animacion;
	private int cantmapas;
	/// <summary>
	/// Handles the X key: it combines the held object (Agarrado) with the one in contact
	/// (encontacto). It does nothing until both are assigned and not destroyed. Each
	/// combination needs both siagarro and siencontro to be true.
	/// </summary>
	public void accionextra()
	{
		if(!Agarrado || !encontacto) return;
		if(Agarrado.name == "Mitad1" && encontacto.name == "Mitad2" || Agarrado.name == "Mitad2" && encontacto.name == "Mitad1")
		{
			if(siagarro && siencontro)
			{
				siagarro = false;
				siencontro = false;
				// The coordinate -5000 is used throughout as an off-screen parking spot that hides
				// an object without destroying it, so GameObject.Find can still reach it later.
				encontacto.transform.position = new Vector3(-5000,-5000,-5000);
				// The axe appears at a different spot depending on which half was in contact. The
				// held half stays hidden, because picking it up already moved it off-screen.
				if(encontacto.name == "Mitad2")
				  GameObject.Find("Hacha").transform.position = new Vector3(System.Convert.ToSingle(39.89),System.Convert.ToSingle(-14.07),0);
				else
					GameObject.Find("Hacha").transform.position = new Vector3(System.Convert.ToSingle(-55.7),System.Convert.ToSingle(18.8),0);
			}
		}
		if(Agarrado.name == "Soplete" && encontacto.name.Contains("Arbusto"))
		{
			if(siagarro && siencontro)
			{
				// The bush position is copied before the bush is parked off-screen, because the
				// revealed item takes its place. Only siencontro is cleared, so the blowtorch
				// stays in hand for the next bush.
				Vector3 vecaux = new Vector3(encontacto.transform.position.x,encontacto.transform.position.y,0);
				encontacto.transform.position = new Vector3(-5000,-5000,-5000);
				siencontro = false;
				// Only these four bushes hide something. Burning any other bush just removes it.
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
				cantmapas++;
				encontacto.transform.position = new Vector3(-5000,-5000,-5000);
				siencontro = false;
				// This check tests for exactly 3 and the count is never reset, so the scroll can
				// appear only once per scene load.
				if(cantmapas == 3)
				{
					Vector3 vecaux = new Vector3(transform.position.x,transform.position.y,0);
					Agarrado.transform.position = new Vector3(-5000,-5000,-5000);
					siagarro = false;
					GameObject.Find ("Scroll").transform.position = vecaux;
				}
			}
		}
		// Opening the box uses up the key, which is why both flags are cleared. The pistol appears
		// where the box stood.
		if(Agarrado.name == "Llave" && encontacto.name.Contains("Caja"))
		{
			if(siagarro && siencontro)
			{
				Vector3 vecaux = new Vector3(encontacto.transform.position.x,encontacto.transform.position.y,0);
				encontacto.transform.position = new Vector3(-5000,-5000,-5000);
				
				siencontro = false;
				siagarro = false;
				
				GameObject.Find ("Pistola").transform.position = vecaux;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		inputX = Input.GetAxis ("Horizontal");
		inputY = Input.GetAxis ("Vertical");
		bool keyAlzar = Input.GetKeyDown(KeyCode.Z);
		bool keyOtraAccion = Input.GetKeyDown(KeyCode.X); 
		
		// Here the axis input scales velocidad directly, so the player stands still when no key is
		// pressed. Movement is applied elsewhere from movimiento.
		movimiento = new Vector2 (velocidad.x * inputX, velocidad.y * inputY);
		
		if (keyAlzar) {
			alzarbotarobjeto();			
		}
		if (keyOtraAccion) {
			accionextra();
		}
	}
	
	
	
	
	/// <summary>
	/// Each case places the player and the camera together, so the view jumps straight to the
	/// destination room. The camera keeps z at -10 so it stays in front of the sprites. An unlisted
	/// portal number matches no case and leaves both where they are.
	/// </summary>
	private void teletransportar(int portal)
	{
		GameObject cam = GameObject.Find ("Main Camera");
		switch(portal)
		{
		case 1:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(23.1),System.Convert.ToSingle(-0.6));
			cam.transform.position = new Vector3(System.Convert.ToSingle(29.76),System.Convert.ToSingle(-0.119),-10);
			break;
		case 2:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(23.3),System.Convert.ToSingle(13.7));
			cam.transform.position = new Vector3(System.Convert.ToSingle(29.4),System.Convert.ToSingle(14.8),-10);
			break;
		case 3:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(20.9),System.Convert.ToSingle(-16.8));
			cam.transform.position = new Vector3(System.Convert.ToSingle(29.6),System.Convert.ToSingle(-17.4),-10);
			break;
		case 4:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-0.2),System.Convert.ToSingle(-17.5));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-0.7),System.Convert.ToSingle(-17.2),-10);
			break;
		case 5:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-26.2),System.Convert.ToSingle(-17));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-32.3),System.Convert.ToSingle(-16.7),-10);
			break;
		case 6:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-23.2),System.Convert.ToSingle(-1.4));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-29.5),System.Convert.ToSingle(0.2),-10);
			break;
		case 7:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-23.2),System.Convert.ToSingle(13.3));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-29.5),System.Convert.ToSingle(16.4),-10);
			break;
		case 8:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(7.73),System.Convert.ToSingle(2.07));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-0.12),System.Convert.ToSingle(-0.2),-10);
			break;
		case 9:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(7.73),System.Convert.ToSingle(2.07));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-0.12),System.Convert.ToSingle(-0.2),-10);
			break;
		case 10:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(7.37),System.Convert.ToSingle(-2.07));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-0.12),System.Convert.ToSingle(-0.2),-10);
			break;
		case 11:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-0.26),System.Convert.ToSingle(-0.23));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-0.12),System.Convert.ToSingle(-0.2),-10);
			break;
		case 12:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-8.3),System.Convert.ToSingle(-2.7));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-0.12),System.Convert.ToSingle(-0.2),-10);
			break;
		case 13:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-7.93),System.Convert.ToSingle(-0.41));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-0.12),System.Convert.ToSingle(-0.2),-10);
			break;
		case 14:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-7.46),System.Convert.ToSingle(2.67));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-0.12),System.Convert.ToSingle(-0.2),-10);
			break;
		case 15:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-27.75),System.Convert.ToSingle(0.76));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-29.5),System.Convert.ToSingle(0.2),-10);
			break;
		case 16:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-56.5),System.Convert.ToSingle(16.8));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-63),System.Convert.ToSingle(16.2),-10);
			break;
		case 17:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-30.9),System.Convert.ToSingle(-16.5));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-32.3),System.Convert.ToSingle(-16.7),-10);
			break;
		case 18:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-55.8),System.Convert.ToSingle(0));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-62),System.Convert.ToSingle(0.2),-10);
			break;
		case 19:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-29.3),System.Convert.ToSingle(15.4));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-29.5),System.Convert.ToSingle(16.4),-10);
			break;
		case 20:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-56.6),System.Convert.ToSingle(14.6));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-63),System.Convert.ToSingle(16.2),-10);
			break;
		case 21:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-37.3),System.Convert.ToSingle(16.4));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-29.5),System.Convert.ToSingle(16.4),-10);
			break;
		case 22:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-37.1),System.Convert.ToSingle(2.1));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-29.5),System.Convert.ToSingle(0.2),-10);
			break;
		case 23:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-56.9),System.Convert.ToSingle(-2));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-62),System.Convert.ToSingle(0.2),-10);
			break;
		case 24:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-63),System.Convert.ToSingle(15.6));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-63),System.Convert.ToSingle(16.2),-10);
			break;
		case 25:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-95.1),System.Convert.ToSingle(-0.1));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-101.4),System.Convert.ToSingle(0.8),-10);
			break;
		case 26:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-64.4),System.Convert.ToSingle(-17.1));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-63.8),System.Convert.ToSingle(-17.4),-10);
			break;
		case 27:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-32.3),System.Convert.ToSingle(0.1));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-29.5),System.Convert.ToSingle(0.2),-10);
			break;
		case 28:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-56.3),System.Convert.ToSingle(-17.8));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-63.8),System.Convert.ToSingle(-17.4),-10);
			break;
		case 29:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-39.6),System.Convert.ToSingle(-17.3));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-32.3),System.Convert.ToSingle(-16.7),-10);
			break;
		case 30:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-59),System.Convert.ToSingle(-0.6));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-62),System.Convert.ToSingle(0.2),-10);
			break;
		case 32:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-37.5),System.Convert.ToSingle(-0.4));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-29.5),System.Convert.ToSingle(0.2),-10);
			break;
		case 33:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-70.2),System.Convert.ToSingle(-0.4));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-62),System.Convert.ToSingle(0.2),-10);
			break;
		case 34:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-128.7),System.Convert.ToSingle(-1.9));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-135.8),System.Convert.ToSingle(0.9),-10);
			break;
		case 35:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-109.62),System.Convert.ToSingle(-0.07));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-101.4),System.Convert.ToSingle(0.8),-10);
			break;
		case 36:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-165.5),System.Convert.ToSingle(0));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-173.7),System.Convert.ToSingle(0.6),-10);
			break;
		case 37:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-128.5),System.Convert.ToSingle(27.2));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-129.3),System.Convert.ToSingle(28.9),-10);
			break;
		case 38:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-135),System.Convert.ToSingle(2.3));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-135.8),System.Convert.ToSingle(0.9),-10);
			break;
		case 39:
			rigidbody2D.transform.position = new Vector3(System.Convert.ToSingle(-143.8),System.Convert.ToSingle(-0.4));
			cam.transform.position = new Vector3(System.Convert.ToSingle(-135.8),System.Convert.ToSingle(0.9),-10);
			break;
		}
	}
	
	private void OnCollisionEnter2D(Collision2D colision) {
		
		// With empty hands, touching an object offers both options. The "Agarrar" window goes to
		// the right of the object and "Usar" to the left.
		if (colision.gameObject.name != "PARED"  && !siagarro) { //Agarrar----FUNCIONA
			// Objects whose names contain "New Sprite" are portals. Touching one teleports the
			// player and does not offer Agarrar/Usar.
			if(colision.gameObject.name.Contains("New Sprite"))
			{
				string[] separador = {"New Sprite"};
				// The split on "New Sprite" leaves the suffix in the second element, so "New
				// Sprite12" gives "12" and portal 12. A name with no digits after the prefix makes
				// ToInt32 throw.
				string[] delimetido = colision.gameObject.name.Split(separador, System.StringSplitOptions.None);
				teletransportar(System.Convert.ToInt32(delimetido[1]));
			}
			else{
				siencontro = true;
				encontacto = colision.gameObject;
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
				encontacto = colision.gameObject;
				siencontro = true;
				darposicionarventana(colision.gameObject.transform.position.x, colision.gameObject.transform.position.y,  "Usar", 1.0f, 1.0f);
			}
		}
	}

	void Start () {
		siencontro = false;
		siagarro = false;
		animacion = GetComponent<Animator>();
		// cantmapas starts at zero, and accionextra compares it with 3.
		cantmapas = 0;
	}
}
