using UnityEngine;
using System.Collections.Generic;
//Codigo para el personaje
public class Personaje : MonoBehaviour {
	public Vector2 velocidad = new Vector2 (10, 10); // Velocidad
    protected Vector2 movimiento; // Variable para el movimiento
	protected Vector2 movimientoobjeto;
	protected Animator animacion; // Animation
	protected List<string> ventanas = new List<string>();
	protected bool siencontro;
	protected bool siagarro;
	/// <summary>
	/// Static, so shared by every Personaje and kept across scene loads. Start replaces Agarrado
	/// with an empty object.
	/// </summary>
	protected static GameObject encontacto;
	protected static GameObject Agarrado;
	public GameObject Camara;
	public GameObject Persona;
	protected float inputX; // Movimiento x =1 derecha o x=-1 izquierda
    protected float inputY; // Movimiento en y , y=1 arriba o x=-1 abajo
	protected float antix;
	protected float antiy;
	public bool tiene_llave;//valor para saber si tiene llave
	public float timerStart; // tiempo que se guarda para ayudar la logia de fuego
	public float timerEnlapsed = 5f; //deteminar cuanto tiempo durara el fuego
	public float timeDead=100f; // tiempo limite del nivel
	public bool isTimer; // true si se aplica
	
	public void eliminaragarrado(){
		siagarro=false;
	}

	public void eliminarencontacto(){
		siencontro=false;
	}
	/// <summary>
	/// The named object must exist in the scene. Its name is recorded so quitarposicionesventana
	/// can move it back.
	/// </summary>
	protected void darposicionarventana(float x,float y,string nombre,float masx,float masy){
		GameObject g=GameObject.Find(nombre);
		g.transform.position=new Vector3(x+masx,y+masy,1);
		ventanas.Add(nombre);


	}
	protected void quitarposicionesventana(){
		foreach(string s in ventanas){
			GameObject g=GameObject.Find(s);
			// Parks each prompt at the origin with z -10. Clearing the list afterwards means each
			// prompt is only moved once.
			g.transform.position=new Vector3(0,0,-10);

		}
		ventanas.Clear();
	}

	//Fuego
	//Rejas
	//Llaves
	public void usar_objeto(){//implica la llave con la reja, y los fosforos con el fuego
		if(encontacto && encontacto.name=="Rejas")//cuando se esta con la reja
		{//nota:c# es case sensitive
			if(Agarrado.name=="Fosforos" && siagarro==true && siencontro==true)
			{//si lo que se agarro es fosforo y se encuntra con la Rejas
			
				// Puts the fire at a fixed spot and starts the timer. Example: started at 12.0
				// with 5 s, Update destroys gate and fire on the first frame after 17.0.
				GameObject.Find("Fuego").transform.position=new Vector3(41f,-5f,0f);
				timerStart=Time.time;
				isTimer=true;
				
				
			}
			if(Agarrado.gameObject.name=="Llaves" && siagarro==true && siencontro==true)
			{//si lo que se agarro es una llave/reja y lo que detecto es reja
				// The key moves the gate far off rather than destroying it.
				GameObject.Find("Rejas").transform.position=new
					Vector3(-5000,-5000,-5000);
				
			}
		}
	}
	protected void alzarbotarobjeto(){
			animacion.SetBool ("false",true);
			if(siagarro==false && siencontro==true){
                quitarposicionesventana();
			    // Keeps the original position in antix/antiy, then parks the item at -5000 so it
			    // vanishes while carried.
			    Agarrado=encontacto;//si no mmantiene lo que agrego es te lo voy a mostrar
                //deja guardar
			    antix=Agarrado.transform.position.x;
			    antiy=Agarrado.transform.position.y;
			    Agarrado.transform.position= new Vector3(-5000,-5000,-10); //me manda afuera del campo como para hacerlo desapearecer
				siagarro=true;
				animacion.SetBool ("Agarrar",  true);
				Camera.main.audio.Pause();
				
				audio.Play();
				Camera.main.audio.Play();
			 animacion.SetBool ("Soltar",  false);
			}else if(siagarro==true){//ahora si ya agrrga el obj es donde mera los va a solar alado
				siagarro=false;
				// The dropped item lands at the player's position with z 0.
				Agarrado.transform.position= new Vector3(rigidbody2D.transform.position.x,rigidbody2D.transform.position.y,0);
                quitarposicionesventana();
				animacion.SetBool ("Agarrar",  false);
				animacion.SetBool ("Soltar",  true);
				animacion.SetBool ("Usar",  false);
			}
	}


	void Update () {
		// Agarrado is never null after Start, so siagarro decides whether something is held.
		if (Agarrado && siagarro == true) {
			GameObject.Find("ObjetoActual").GetComponent<SpriteRenderer>().sprite = Agarrado.GetComponent<SpriteRenderer>().sprite;//en vez de una cosa dar null dar todo a cero
            GameObject.Find("ObjetoActual").transform.localScale = new Vector3(3,3,1);
         }else{
            // Clears the held-item icon with an empty sprite and zero scale.
            GameObject.Find("ObjetoActual").GetComponent<SpriteRenderer>().sprite = new Sprite();;//en vez de una cosa dar null dar todo a cero
            GameObject.Find("ObjetoActual").transform.localScale = new Vector3(0,0,0);
        }
	
		
	
	//Timer
		
		if (isTimer && (Time.time - timerStart ) > timerEnlapsed) {
			
			isTimer = false;
			Debug.Log("despues de 3 sergundos");
			
			GameObject ob = GameObject.Find("Rejas");
			Destroy(ob);
			GameObject ob2 = GameObject.Find("Fuego");
			Destroy(ob2);
			
		}
			inputX=Input.GetAxis("Horizontal"); // si lo que se ingreso horizontal es igual a 1 = derecha , -1 = izquierda
			inputY=Input.GetAxis("Vertical");
			//animacion
			bool agarrarobjeto=Input.GetKeyDown(KeyCode.Z);
			bool usarobjeto=Input.GetKeyDown(KeyCode.X);
			if (inputX != 0 || inputY != 0) {
				animacion.SetBool("Caminando", true);
			
			} else {
				animacion.SetBool("Caminando", false);
			}
			
			if (inputX != 0) {
				
				if (inputX > 0) {
					animacion.SetBool("Der", true);
					animacion.SetBool("Izq", false);
				} else {
					animacion.SetBool("Der", false);
					animacion.SetBool("Izq", true);
				}
			} else {
				animacion.SetFloat("Direccion", 0);
				animacion.SetBool("Der", false);
				animacion.SetBool("Izq", false);
			}
			
			//movimientoo
			movimiento = new Vector2(velocidad.x * inputX, velocidad.y * inputY);
			if(agarrarobjeto==true ){
				alzarbotarobjeto();
			}
			if (usarobjeto==true){
				usar_objeto();
			}
		//VOLVER AL INICIO
			if( Input.GetKeyDown( KeyCode.Escape ) )
			{
				Application.LoadLevel("Menu" );
				// Destroys only this component, not the player object.
				Destroy( this );
			}

			
	}
	void FixedUpdate(){
	    rigidbody2D.velocity = movimiento;
    }
	void Awake () {
		
	}
	
	void OnGUI () {
		GUI.TextArea(new Rect(200, 10, 50, 20), "Nivel 1");
        // Remaining time is timeDead minus rounded Time.time. Example: Start at 2.3 gives timeDead
        // 102.3, and at Time.time 50.6 it shows 51.3.
        GUI.TextArea(new Rect(200, 30, 170, 20), "Te quedan : " + (timeDead - (float)System.Math.Round(Time.time)) + " Segundos");
        // Reaching zero or less loads the losing scene. OnGUI may run several times per frame.
        if((timeDead - System.Math.Round(Time.time))<=0 ){
            Application.LoadLevel("perdio_juego");
			Destroy(this);
        }
	}
	void Start () 
		{
            Debug.Log("Start---level1");
            // Time.time counts from app start, not scene load. Adding it makes the limit 100 s
            // from this Start.
            timeDead = 100 + Time.time;
			Agarrado = new GameObject();
			siencontro=false;
			siagarro=false;
			animacion = GetComponent<Animator> ();
			Camara=GameObject.Find("Main Camera");
			Persona=GameObject.Find("Personaje");
		// The starting camera matches the room that PORTAL0_1 and PORTAL1_0 return to.
		GameObject.Find ("Camera1").transform.position = new Vector3 (-13, 0, -10);
			
			
			timerStart= 0f;
			timerEnlapsed = 5f;// segundos que durar ala logia de fuego en segundos
			 isTimer = false;
			
		}
		//personaje o me estoy refiriendo a lo que choco
	void OnCollisionEnter2D (Collision2D colision)
		{
		// Each portal moves the player and Camera1 to a fixed room. Names must match exactly.
		if(colision.gameObject.name=="PORTAL0") {
			Persona.transform.position=new Vector3(-8f,19,2f);
			GameObject.Find("Camera1").transform.position=new Vector3(-2f,20,-10f);
			}
		if(colision.gameObject.name=="PORTAL0_1") {
			Persona.transform.position=new Vector3(-13,-4,0f);
			GameObject.Find("Camera1").transform.position=new Vector3(-13f,0f,-10f);
			
		}
		if(colision.gameObject.name=="PORTAL1") {
			Persona.transform.position=new Vector3(2,-3,0);
			GameObject.Find("Camera1").transform.position=new Vector3(13f,0f,-10f);
			
		}
		if(colision.gameObject.name=="PORTAL1_0") {
			Persona.transform.position=new Vector3(-2,-5,0);
			GameObject.Find("Camera1").transform.position=new Vector3(-13f,0f,-10f);
			
		}
		if(colision.gameObject.name=="PORTAL2") {
			Persona.transform.position=new Vector3(27f,18f,0f);
			GameObject.Find("Camera1").transform.position= new Vector3(28f,20f,-10f);
			
		}

		if(colision.gameObject.name=="PORTAL2_1") {
			Persona.transform.position=new Vector3(12f,-3f,0f);
			GameObject.Find("Camera1").transform.position=new Vector3(13f,0f,-10f);
			
		}
		if(colision.gameObject.name=="PORTAL3") {
			Persona.transform.position=new Vector3(32f,-3f,0f);
			GameObject.Find("Camera1").transform.position=new Vector3(40f,0f,-10f);
			
		}
		if(colision.gameObject.name=="PORTAL3_1") {
			Persona.transform.position=new Vector3(12f,-3f,0f);
			GameObject.Find("Camera1").transform.position=new Vector3(13f,0f,-10f);
			
		}
		if(colision.gameObject.name=="PORTAL4") {
			Application.LoadLevel("gano_juego" );
			Destroy( this );
			
		}
			// Portals are never targets, the gate only while something is held; Contains is case-sensitive.
			if(colision.gameObject.name!="PARED" && siagarro==false  && !(colision.gameObject.name.Contains("PORTAL")) && !(colision.gameObject.name.Contains("Rejas")))
				{
					siencontro=true;//para poder recoger
					encontacto=colision.gameObject;//guardo donde estoy
					darposicionarventana(colision.gameObject.transform.position.x,colision.gameObject.transform.position.y,"Agarrar",1,1);
					darposicionarventana(colision.gameObject.transform.position.x,colision.gameObject.transform.position.y,"Usar",-1,1);
					
				}
				else if(siagarro==true && colision.gameObject.name!="PARED"  && !(colision.gameObject.name.Contains("PORTAL")))
				{
					encontacto=colision.gameObject;
					siencontro=true;
					darposicionarventana(colision.gameObject.transform.position.x,colision.gameObject.transform.position.y,"Usar",1,1);
				}
			
				
				
		}
	//lo que ya no hace en la pared
	void OnCollisionExit2D( Collision2D colision )
		{
			// Only the target's contact ending clears it and the prompts.
			if(colision.gameObject != encontacto) return;
			siencontro=false;
			quitarposicionesventana();
			
		}
	//este es para cuando usamos un colider de tipo trigger
	void OnTriggerEnter2D(Collider2D colisionador)
	{
			
	}
	void OnTriggerExit2D (Collider2D colisionador)
	{
			
	}
	
}
