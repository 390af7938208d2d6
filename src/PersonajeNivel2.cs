/*
 * Drives one timed puzzle level. Update reads input each frame: Z picks up or drops an item
 * through the inherited alzarbotarobjeto, and X runs accionextra, which checks the held item
 * against the touched object and reveals, hides or moves scene objects. Touching an object records
 * it and shows its action prompts, while touching a portal teleports the player. The held item and
 * the touched object are kept in two static fields of Personajes, with the inherited flags
 * siagarro and siencontro saying whether each is current. Start must run first: it fills both
 * static fields and fixes the deadline that OnGUI counts down to.
 */
using UnityEngine;

public class PersonajeNivel2 : Personajes {

	
	/// <summary>
	/// Overwritten in Start with this object's own Animator, so an Inspector value is not kept.
	/// </summary>
	public UnityEngine.Animator animacion;
	/// <summary>
	/// Counts map pieces joined in this level; three joins make the scroll appear.
	/// </summary>
	private int cantmapas;
	/// <summary>
	/// Absolute deadline in seconds of Time.time, not a duration, once Start has run.
	/// </summary>
	public float timeDead = 200;
	/// <summary>
	/// Draws the level label and the seconds left, each frame, and ends the level as lost once they
	/// reach zero.
	/// </summary>
	void OnGUI()
	{
		GUI.TextArea(new Rect(200,10,50,20),"Nivel 2");
		// Remaining seconds: if Start ran at Time.time 50, timeDead is 250, and at Time.time 100.4
		// this shows 250 - 100 = 150.
		GUI.TextArea(new Rect(200,30,170,20),"Te quedan : "+(timeDead-Mathf.Round(Time.time)) + " Segundos");
		if(timeDead-System.Math.Round(Time.time) <= 0){
			Application.LoadLevel("perdio_juego");
			// Removes only this component, not its GameObject.
			Destroy(this);
		}
		      
	}
	/// <summary>
	/// Applies the held item to the touched object, on an X press. Blocks are tried in order on the
	/// same call, and each later block sees the flags that earlier blocks have changed.
	/// </summary>
	public void accionextra()
	{
		// Unity's bool test on an object is false for null and for destroyed objects, so both must
		// exist before their names are read.
		if(!Personajes.Agarrado || !Personajes.encontacto) return;
		//-------------- Personaje 1
		if (Personajes.Agarrado.name == "Mitad1" && Personajes.encontacto.name =="Mitad2" || Personajes.Agarrado.name =="Mitad2" && Personajes.encontacto.name == "Mitad1")
		{
			// Both flags are cleared, so the halves count as used and nothing stays held.
			if(siagarro && siencontro){
				siagarro = false;
				siencontro = false;
				// Objects that are used up are moved to (-5000,-5000,-5000) rather than destroyed;
				// every later block does the same.
				Personajes.encontacto.transform.position = new Vector3(-5000,-5000,-5000 );
				if(Personajes.encontacto.name == "Mitad2"){
					// Where the axe appears depends on which half was touched.
					GameObject.Find("Hacha").transform.position = new Vector3(39.89f,-14.07f,0 );
				}else{
					GameObject.Find("Hacha").transform.position = new Vector3(-55.7f,18.8f,0 );
				}
				
			}
		}
		//- -------------- Personaje2
		if(Personajes.Agarrado.name =="Soplete" && Personajes.encontacto.name.Contains("Arbusto") && siagarro && siencontro)
		{
			Vector3 recibido = Personajes.encontacto.transform.position;
			// Reveal point: the touched object's x and y, with z forced to 0.
			Vector3 tiraraposicion= new Vector3(recibido.x,Personajes.encontacto.transform.position.y,0);
			Personajes.encontacto.transform.position = new Vector3(-5000,-5000,-5000);
			// siagarro stays true, so the torch remains held for further bushes. Bushes whose
			// names match none of the four below vanish and reveal nothing.
			siencontro = false;
			if(Personajes.encontacto.name == "Arbusto-2")
			{
				GameObject.Find("PedasoMapa1").transform.position = tiraraposicion;
			}
			if(Personajes.encontacto.name == "Arbusto-4")
			{
				GameObject.Find("PedasoMapa2").transform.position = tiraraposicion;
			}
			if(Personajes.encontacto.name == "Arbusto-9")
			{
				GameObject.Find("PedasoMapa3").transform.position = tiraraposicion;
			}
			if(Personajes.encontacto.name == "Arbusto-12")
			{
				GameObject.Find("Llave").transform.position = tiraraposicion;
			}
		}
		
		//------------- Personaje 3
		if(Personajes.Agarrado.name =="Hacha" && Personajes.encontacto.name.Contains("Arbol1") && siagarro && siencontro)
		{
			Vector3 recibido = Personajes.encontacto.transform.position;
			Vector3 tiraraposicion= new Vector3(recibido.x,Personajes.encontacto.transform.position.y,0);
			Personajes.encontacto.transform.position = new Vector3(-5000,-5000,-5000);
			// Clearing siencontro here stops the general tree block below from running on the same
			// press.
			siencontro = false;
			GameObject.Find("PedasoMapa4").transform.position = tiraraposicion;
			
		}
		// Any other tree is cut down and reveals nothing.
		if(Personajes.Agarrado.name =="Hacha" && Personajes.encontacto.name.Contains("Arbol") && siagarro && siencontro)
		{
			Personajes.encontacto.transform.position = new Vector3(-5000,-5000,-5000);
			siencontro = false;
		}
		// -------------- Personaje 4
		if(Personajes.Agarrado.name.Contains("PedasoMapa") && Personajes.encontacto.name.Contains("PedasoMapa") && siagarro && siencontro)
		{
			// Counted before hiding the touched piece; the held piece stays held until the third
			// join.
			cantmapas ++ ;
			Personajes.encontacto.transform.position = new Vector3(-5000,-5000,-5000);
			siencontro = false;
			// The third combination joins all four pieces: the held piece is hidden and the scroll
			// appears at the player's position.
			if(cantmapas == 3)
			{
				Vector3 recibido = GameObject.Find("Jugador").transform.position;
				// Built from the player's x and y with z set to 0, so the scroll lands where the
				// player stands.
				Vector3 tiraraposicion= new Vector3(recibido.x,GameObject.Find("Jugador").transform.position.y,0);
				Personajes.Agarrado.transform.position = new Vector3(-5000,-5000,-5000);
				GameObject.Find("Scroll").transform.position = tiraraposicion;
			}
		}
		
		//-------------------- Personaje 5
		if(Personajes.Agarrado.name =="Llave" && Personajes.encontacto.name.Contains("Caja") && siagarro && siencontro)
		{
			Vector3 recibido = Personajes.encontacto.transform.position;
			Vector3 tiraraposicion= new Vector3(recibido.x,Personajes.encontacto.transform.position.y,0);
			Personajes.encontacto.transform.position = new Vector3(-5000,-5000,-5000);
			siencontro = false;
			// Both flags are cleared, so this same call cannot reach the pistol check below, since
			// the held item is still the key.
			siagarro = false;
			GameObject.Find("Pistola").transform.position = tiraraposicion;
			
		}
		// -------------- Personaje 6
		if(Personajes.Agarrado.name =="Pistola"  && siagarro)
		{
			Application.LoadLevel("gano_juego_n2");
			Destroy(this);
		}
	}
	
	/// <summary>
	/// Runs each frame: refreshes the held-item display, sets walking and facing animator flags,
	/// computes movimiento from the axes, then handles Z, X and Escape.
	/// </summary>
	void Update()
	{
		if(siagarro)
		{
			// The held item's sprite is copied to ObjectoActual's display object, drawn at three
			// times its size.
			GameObject.Find("ObjetoActual").GetComponent<SpriteRenderer>().sprite = Personajes.Agarrado.GetComponent<SpriteRenderer>().sprite;
			GameObject.Find("ObjetoActual").transform.localScale = new Vector3(3,3,1);
		}else
		{
			Debug.Log("si Agarro false");
			GameObject.Find("ObjetoActual").GetComponent<SpriteRenderer>().sprite = new Sprite();
			// Scale 0 hides the display while nothing is held.
			GameObject.Find("ObjetoActual").transform.localScale = new Vector3(0,0,0);
		}
		inputX = Input.GetAxis("Horizontal");
		inputY = Input.GetAxis("Vertical");
		bool teclaZ = Input.GetKeyDown(KeyCode.Z);
		bool teclaX = Input.GetKeyDown(KeyCode.X);
		if( inputX != 0 || inputY != 0 )
		{
			animacion.SetBool("Caminando",true);
		}else
		{
			animacion.SetBool("Caminando",false);
		}
		// Der and Izq are never both true; with no horizontal input both are cleared.
		if(inputX != 0)
		{
			if(inputX >0)
			{
				animacion.SetBool("Der",true);
				animacion.SetBool("Izq",false);
			}
			else
			{
				animacion.SetBool("Der",false);
				animacion.SetBool("Izq",true);
			}
		}
		else
		{
			animacion.SetBool("Der",false);
			animacion.SetBool("Izq",false);
		}
		
		// Each axis is scaled on its own by the matching velocidad component.
		movimiento = new Vector2(velocidad.x*inputX,velocidad.y*inputY);
		
		//alzar botar objwto
		if(teclaZ){
			alzarbotarobjeto();
		}
		
		//logica otras personajes
		if(teclaX)
		{
		    accionextra();
		}
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("Menu");
			Destroy(this);
		}
	}
	/// <summary>
	/// Moves the player and the main camera to fixed places for the given portal number. Numbers
	/// with no case, such as 31 or 0, leave both where they are. The player's z is 0 from the
	/// two-argument Vector3, while the camera keeps z at -10.
	/// </summary>
	private void teletransportar(int portal)
	{
		GameObject cam = GameObject.Find("Main Camera");
		switch(portal)
		{
		case 1:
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
	/// <summary>
	/// Walls are ignored. A name containing "New Sprite" is a portal, and anything else becomes the
	/// touched object and gets its prompts. The exit is checked after this, so SALIDA is also
	/// recorded as touched.
	/// </summary>
	void OnCollisionEnter2D(  Collision2D colision )
	{
		if(colision.gameObject.name != "PARED" && !siagarro)
		{
			if(colision.gameObject.name.Contains("New Sprite"))
			{
				// The text after "New Sprite" is the portal number: "New Sprite12" splits into ""
				// and "12", giving portal 12. A name with no number after it makes Convert.ToInt32
				// throw.
				teletransportar(System.Convert.ToInt32((colision.gameObject.name.Split(new string[] { "New Sprite"}, System.StringSplitOptions.None)[1])));
			}else
			{
				siencontro = true;
				Personajes.encontacto = colision.gameObject;
				// With empty hands both Agarrar and Usar prompts are placed, on opposite sides of
				// the object.
				darposicionarventana(colision.gameObject.transform.position.x,colision.gameObject.transform.position.y,"Agarrar",1,1);
				darposicionarventana(colision.gameObject.transform.position.x,colision.gameObject.transform.position.y,"Usar",-1,1);
			}
		}
		else if(colision.gameObject.name != "PARED")
		{	
			if(colision.gameObject.name.Contains("New Sprite"))
			{
				teletransportar(System.Convert.ToInt32((colision.gameObject.name.Split(new string[] { "New Sprite"}, System.StringSplitOptions.None)[1])));
			}else
			{
				Personajes.encontacto = colision.gameObject;
				siencontro = true;
				// While holding an item only the Usar prompt is shown.
				darposicionarventana(colision.gameObject.transform.position.x,colision.gameObject.transform.position.y,"Usar",1,1);
			}
		}
		if(colision.gameObject.name == "SALIDA" )
		{
			// Reaching the exit while holding the scroll moves on to Nivel 3, and reaching it any
			// other way loses the game.
			if(Personajes.Agarrado.name == "Scroll" && siagarro){
				Application.LoadLevel("Nivel 3");
				Destroy(this);
			}else
			{
				Application.LoadLevel("perdio_juego");
				Destroy(this);
			}
		}
		
	}
	// Use this for initialization
	void Start () {
		// New empty objects stand in for the held and touched items, so name checks never read
		// null, and their names match no item the level tests for.
		Personajes.Agarrado = new GameObject();
		Personajes.encontacto = new GameObject();
		siencontro = false;
		siagarro = false;
		animacion = GetComponent<Animator>() ;
		cantmapas = 0;
		// Adding the current time makes the 200 seconds count from this level's start instead of
		// from game launch.
		timeDead = Time.time + 200;
	}
}
