/*
 * Controls the player in level 3. The player always moves right at a fixed speed, faster while the
 * right arrow is held, steers vertically, and Camera1 follows along x. Z picks up the last touched
 * object or drops the held one back where it was found, while X only switches the animator to its
 * Usar state when something is held. Touching sal costs a life and loads uyunifin at zero,
 * touching Portals loads END_SALAR, and other non-wall contacts show the windows tracked in
 * ventanas.
 */
using UnityEngine;
using System.Collections.Generic;

public class PersonajeNivel3 : MonoBehaviour {


	public float timerStart;
	public float timerEnlapsed = 0.4f;
	public bool isTimer;
	/// <summary>
	/// Start overwrites this with 3, so neither the 30 here nor an Inspector value is used at
	/// runtime.
	/// </summary>
	public int Vidas = 30;
	public bool tiene_llave;
	
	protected Animator animacion;
	public GameObject Camara;
	public GameObject Persona;
	public Vector2 velocidad = new Vector2 (30, 30);
	protected Vector2 movimiento;
	protected Vector2 movimientoobjeto;
	protected bool siencontro;
	protected bool siagarro;
	/// <summary>
	/// Static, so the touched and held objects are shared by every instance of this class and
	/// outlive the component that set them.
	/// </summary>
	protected static GameObject encontacto;
	protected static GameObject Agarrado;
	protected float inputX;
	protected float inputY;

	protected float antix;
	protected float antiy;

	/// <summary>
	/// Holds the names of the windows currently placed; quitarposicionesventana moves each one back
	/// and empties the list. A name can appear twice when several collisions happen before the next
	/// clear.
	/// </summary>
	protected List<string> ventanas = new List<string>();
	
	private void OnGUI()
	{
		GUI.TextArea(new Rect(200, 10, 50, 20), "Nivel 3");
		GUI.TextArea(new Rect(200, 30, 170, 20), "Vida del Cuadra : " + Vidas +"  .." );
	}

	// Use this for initialization
	void Start () {
		siencontro = false;
		siagarro = false;
		animacion = GetComponent<Animator>();
		Camara = GameObject.Find ("Main Camera");
		Persona = GameObject.Find ("Personaje");
		timerStart = 0;
		timerEnlapsed = 0.4f;
		isTimer = false;
		tiene_llave = false;
		Vidas = 3; // Vidas del Cuadra
	}

	public void eliminaragarrado(){
		siagarro = false;
	}
	
	public void eliminarencontacto(){
		siencontro = false;
	}

	protected void darposicionarventana(float x, float y, string nombre, float masx, float masy){
		// The window is looked up by name on each call, so an active object with that name must
		// exist in the scene. Shown windows sit at z 1, and hidden ones go back to z -10.
		GameObject ventana = GameObject.Find (nombre);
		ventana.transform.position = new Vector3 (x + masx ,y + masy ,1);
		ventanas.Add(nombre);
	}

	protected void quitarposicionesventana(){
		foreach (string ventana in ventanas) {
			GameObject ven = GameObject.Find (ventana);
			ven.transform.position = new Vector3 (0, 0, -10);
		}
		ventanas.Clear ();
	}

	public void usar_objeto() { 
		if(siagarro){
			animacion.SetBool ("Usar", true);
			animacion.SetBool ("Agarrar", false);
		}
	}
		

	protected void alzarbotarobjeto() { 
		animacion.SetBool ("false", true);
		if(!siagarro && siencontro){	
			quitarposicionesventana();
			Agarrado = encontacto;				
			// The pick-up spot is remembered so that a later drop puts the object back exactly
			// there, not at the player's position.
			antix = Agarrado.transform.position.x;
			antiy = Agarrado.transform.position.y;
			Agarrado.transform.position = new Vector3(-5000,-5000,-10);
			siagarro = true;
			animacion.SetBool ("Agarrar", true);
			animacion.SetBool ("Soltar", false);
		} else if(siagarro){
			siagarro = false;
			Agarrado.transform.position = new Vector3(antix, antiy, 0); 
			quitarposicionesventana();
			animacion.SetBool ("Agarrar", false);
			animacion.SetBool ("Soltar", true);
			animacion.SetBool ("Usar", false);
		}

	}

	// Update is called once per frame
	void Update () {
		inputX = Input.GetAxis ("Horizontal");
		inputY = Input.GetAxis ("Vertical");
		bool keyAlzar = Input.GetKeyDown(KeyCode.Z);
		bool keyUsar = Input.GetKeyDown(KeyCode.X); 
		if (Input.GetKey (KeyCode.RightArrow)) 
			movimiento = new Vector2 (velocidad.x * 1.4f * 3, velocidad.y *inputY * 1.5f);
		else
			movimiento = new Vector2 (velocidad.x * 1.4f, velocidad.y * inputY);
		// Camera1 keeps its own y and z and stays 10 units right of Personaje, so the view leads
		// the runner.
		GameObject.Find ("Camera1").transform.position = new Vector3(GameObject.Find ("Personaje").transform.position.x + 10,GameObject.Find ("Camera1").transform.position.y,GameObject.Find ("Camera1").transform.position.z);
		if (keyAlzar) {
			alzarbotarobjeto();			
		}
		if (keyUsar) {
			usar_objeto();
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel ("Menu");	
			// Destroy(this) removes only this component, not the player object.
			Destroy(this);
		}
	}
	
	void FixedUpdate () {
		// movimiento is computed in Update and applied here as the body's velocity on each physics
		// step.
		rigidbody2D.velocity = movimiento;
	}
	
	
	void Awake () {
	

	}

	private void OnCollisionEnter2D(Collision2D colision) {
		if (colision.gameObject.name == "sal") {
			// Each contact with sal costs one life. With Vidas set to 3 by Start, the third
			// contact loads uyunifin.
			Vidas--;
			if (Vidas <= 0) {
				Application.LoadLevel ("uyunifin");	
				Destroy(this);
			}
		}
		if(colision.gameObject.name == "Portals")
		{
			Application.LoadLevel ("END_SALAR");
			Destroy(this);
		}
		// sal and Portals are not excluded here, so they also become encontacto and show the
		// windows.
		if (colision.gameObject.name != "PARED" && !siagarro) { //Agarrar----FUNCIONA
			siencontro = true;
			encontacto = colision.gameObject;
			darposicionarventana(colision.gameObject.transform.position.x, colision.gameObject.transform.position.y + 0,  "Agarrar", 1.0f, 1.0f);
			darposicionarventana(colision.gameObject.transform.position.x, colision.gameObject.transform.position.y,  "Usar", -1.0f, 1.0f);
		} else if (colision.gameObject.name != "PARED") { // USAR
			encontacto = colision.gameObject;
			siencontro = true;
			darposicionarventana(colision.gameObject.transform.position.x, colision.gameObject.transform.position.y,  "Usar", 1.0f, 1.0f);
		}
	}
	
	private void OnCollisionExit2D(Collision2D colision) {
		// Leaving the target's collision clears the contact and hides the windows.
		if(colision.gameObject != encontacto) return;
		siencontro = false;
		quitarposicionesventana();
	}
		
	private void OnTriggerEnter2D(Collider2D colisionador) {
	}
	
	private void OnTriggerExit2D(Collider2D colisionador){
	}
}
