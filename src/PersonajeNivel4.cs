/*
 * Drives the level-four player character. Update reads axis input into a velocity that FixedUpdate
 * applies to the rigidbody, and the Z and X keys pick up, drop or use objects. Collisions record
 * the touched object in the static encontacto and place named prompt objects beside it; their
 * names are kept in ventanas so quitarposicionesventana can park them again. A picked-up object is
 * moved far away and held in the static Agarrado, and Update copies its sprite onto ObjetoActual.
 * OnGUI shows a countdown that loads the losing scene at zero, and portal collisions move the
 * player and camera between rooms.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class PersonajeNivel4: MonoBehaviour {
		
		/// <summary>
		/// Collected items. Update adds one per Z press while Agarrado's name contains "CUADRA",
		/// and because the check only allows values up to 5, the count stops at 6.
		/// </summary>
		public int itemsAvailable;
		public float timerStart = 0f;
		public float timerEnlapsed = 5f;
		public bool isTimer = false;
		/// <summary>
		/// Absolute game time at which the level is lost. Start sets it to 100 seconds after its
		/// own call, replacing the value Awake set.
		/// </summary>
		public float timeDead = 100f;
		protected Animator animacion;
		public GameObject Camara;
		public GameObject Persona;
		public Vector2 velocidad = new Vector2(10,10);
		protected Vector2 movimiento;
		protected Vector2 movimientoobjeto;
		protected bool siencontro;
		protected bool siagarro;
		/// <summary>
		/// Static, so both references are shared by every instance of this class: the object last
		/// touched and the object currently carried.
		/// </summary>
		protected static GameObject encontacto;
		protected static GameObject Agarrado;
		protected float inputX=0;
		protected float inputY=0;
		protected float antix, antiy;
		public float timeAux = 0;
		public bool tiene_llave = false;
		public int itemsSelected = 6;

		/// <summary>
		/// Names of the prompt objects currently placed beside a contact. A name may appear more
		/// than once, and each entry is simply moved again when the prompts are parked.
		/// </summary>
		protected List<string> ventanas= new List<string>();
		public void eliminaragarrado() {
				siagarro = false;
		}
		public void eliminarencontacto() {
				siencontro = false;
		}
		/// <summary>
		/// Example: a contact at (4, 2) with offsets (1, 1) puts the prompt at (5, 3, 1).
		/// </summary>
		protected void darposicionarventana(float  x, float y,string nombre,float masx, float masy) {
				GameObject posicionavalorarpersonaje = GameObject.Find(nombre);  
				posicionavalorarpersonaje.transform.position = new Vector3(x+masx, y+masy, 1);
				ventanas.Add(nombre);
		}
		/// <summary>
		/// Parks every recorded prompt at (0, 0, -10) and empties the list, so each call only
		/// affects prompts placed since the previous call.
		/// </summary>
		protected void quitarposicionesventana() {
				foreach (string element in ventanas) {
						GameObject element2 = GameObject.Find(element);
						element2.transform.position = new Vector3(0, 0, -10);
				}
				ventanas.Clear ();
		}
		/// <summary>
		/// Once six items are collected, X moves the object named Rejas to (-5000, -5000, -5000);
		/// with five or fewer, nothing happens.
		/// </summary>
		public void usar_objeto(){
			if (itemsAvailable >= 6) {
				GameObject rejas = GameObject.Find ("Rejas");
				rejas.transform.position = new Vector3 (-5000, -5000, -5000);
			}
		}
		/// <summary>
		/// Each Z press toggles between carrying and not carrying. Pickup needs a current contact
		/// and an empty hand. A drop puts the held object at the player's position with z 0.
		/// </summary>
		protected void alzarbotarobjeto() {
				animacion.SetBool ("false", true);

				if (!siagarro && siencontro) {
						quitarposicionesventana();
						// The object stays in the scene while it is carried, so the drop branch
						// can move it back into view.
						Agarrado = encontacto;
						antix = Agarrado.transform.position.x;
						antiy = Agarrado.transform.position.y;
						Agarrado.transform.position = new Vector3(-5000, -5000, -10);//me lo muevo a una posicion inalcansable volibilidad falsa
						siagarro = true;
						animacion.SetBool ("Agarrar", true);
						Camera.main.audio.Pause ();
						audio.Play ();
						Camera.main.audio.Play ();
						animacion.SetBool ("Soltar", false);

				} else if (siagarro) {
						siagarro = false;
						Agarrado.transform.position = new Vector3(rigidbody2D.transform.position.x,rigidbody2D.transform.position.y, 0);
						quitarposicionesventana();
						animacion.SetBool ("Agarrar", false);
						animacion.SetBool ("Soltar", true);
						animacion.SetBool ("Usar", false);
				}
				
		}




		void Update () {
						// While something is carried, its sprite shows in ObjetoActual at triple
						// scale; otherwise ObjetoActual is shrunk to zero scale.
						if (Agarrado && siagarro) {
								GameObject.Find ("ObjetoActual").GetComponent<SpriteRenderer> ().sprite = Agarrado.GetComponent<SpriteRenderer>().sprite;
								GameObject.Find ("ObjetoActual").transform.localScale=new Vector3(3,3,1);

						} else {
								GameObject.Find ("ObjetoActual").GetComponent<SpriteRenderer> ().sprite = new Sprite ();
								GameObject.Find ("ObjetoActual").transform.localScale=new Vector3(0,0,0);
						}
						// Fires only once, because the body clears isTimer. With timerStart 0 and
						// timerEnlapsed 5, it fires on the first frame after Time.time passes 5
						// once isTimer has been set true.
						if (isTimer &&  (Time.time - timerStart > timerEnlapsed) ) {
							isTimer = false;
							Debug.Log ("despues de 3 sergundos");
							Destroy (GameObject.Find("Rejas"));
							Destroy (GameObject.Find("Fuego"));
						}


						inputX = Input.GetAxis("Horizontal");//leo las teclas movimiento
						inputY = Input.GetAxis("Vertical");
						var agarrarobjeto = Input.GetKeyDown (KeyCode.Z);//osea si presiono z esto es verdadero
						var usarobjeto = Input.GetKeyDown (KeyCode.X);

						if (inputX != 0 || inputY != 0) {
								animacion.SetBool ("Caminando", true);
						} else {
								animacion.SetBool ("Caminando", false);
								
						}

						// Der and Izq are exclusive facing flags. With no horizontal input, both
						// are cleared and Direccion is reset to 0.
						if (inputX != 0) {
								if (inputX > 0) {
										animacion.SetBool ("Der", true);
										animacion.SetBool ("Izq", false);
								} else {
										animacion.SetBool ("Der", false);
										animacion.SetBool ("Izq", true);
								}
						} else {
								animacion.SetFloat ("Direccion", 0);
								animacion.SetBool ("Der", false);
								animacion.SetBool ("Izq", false);


						}

						// Axis values lie between -1 and 1, so with velocidad (10, 10), full right
						// input gives (10, 0).
						movimiento=new Vector2(velocidad.x*inputX,velocidad.y*inputY);//Guardo el valor de los controles en un 2d vector

						if (agarrarobjeto) {
							// A carried CUADRA object counts as collected. It is destroyed and
							// Agarrado becomes a new empty object; since siagarro is still true,
							// alzarbotarobjeto then takes the drop branch on that empty object.
							if(Agarrado.name.Contains ("CUADRA") && itemsAvailable<=5){
								itemsAvailable ++;
								Destroy (Agarrado);
								Agarrado = new GameObject();
							}

								alzarbotarobjeto ();//si presiono la 'z' ejecuto el comando de alzar y bajar objeto

						}
						if (usarobjeto) {
							usar_objeto ();
						}  
						if (Input.GetKeyDown (KeyCode.Escape)) {
								Application.LoadLevel ("Menu");
								Destroy (this);
						}

				
		}
		/// <summary>
		/// Start runs after Awake and recomputes this deadline from its own time.
		/// </summary>
		void Awake(){
				Debug.Log("AWAQUE");
				timeDead = Time.time + 100f;
				Debug.Log (Time.time);
				Debug.Log (timeDead);
		}
		/// <summary>
		/// Applies the velocity that Update computed, on the physics step.
		/// </summary>
		void FixedUpdate () {
				rigidbody2D.velocity = movimiento;
		}
		void OnGUI () {
				// Redrawn on each GUI pass. Example: timeDead 100.4 with Time.time rounding to 38
				// shows 62.4. Once the rounded time reaches timeDead, the losing scene loads. An
				// exception logs a message and skips the rest of that pass.
				try{
					
				GUI.TextArea (new Rect (200,10,50,20),"Nivel 4");
				GUI.TextArea (new Rect(200,30,170,20),"Te quedan : "+(timeDead-(float)Math.Round(Time.time))+" Segundos");
				GUI.TextArea (new Rect (200,50,170,20),"Tienes : "+itemsAvailable+" Objetos de "+itemsSelected);

				if(timeDead - Math.Round(Time.time) <=0){
					Application.LoadLevel ("perdio_juego");
					Destroy (this);
				}

					
				}catch(Exception){
					Debug.Log ("Aqui entraba el error");
				}   
					
		}
		void Start () {
				// Agarrado starts as an empty object, so Update can read its name before any
				// pickup.
				Agarrado = new GameObject ();
				siencontro = false;
				siagarro = false;
				animacion = (Animator)GetComponent(typeof(Animator));
				Camara=GameObject.Find("Main Camera");
				Persona=GameObject.Find("Personaje");
				GameObject.Find ("Camera1").transform.position = new Vector3(-13,0, -10);
				itemsSelected = 6;//Inicializo el numero de items para enganchar los items
				itemsAvailable = 0;//Inicializo el numero de items para enganchar los items
				timerStart = 0f;
				timerEnlapsed = 5f;
				isTimer = false;

				timeDead = 100f +Time.time;

				Debug.Log("onStart();");
				Debug.Log (Time.time);
				Debug.Log (timeDead);	
		}



		/// <summary>
		/// Each portal name moves the player and Camera1 to a fixed pair of positions, and PORTAL4
		/// loads the winning scene. Names are compared exactly, so PORTAL0 does not match
		/// PORTAL0_1.
		/// </summary>
		void OnCollisionEnter2D (Collision2D colision) {
				if (colision.gameObject.name == "PORTAL0") {
						Persona.transform.position = new Vector3 (-8, 19, 2);
						GameObject.Find ("Camera1").transform.position = new Vector3 (-2, 20, -10);
				}
				if (colision.gameObject.name == "PORTAL0_1") {
						Persona.transform.position = new Vector3 (-13, -4, 0);
						GameObject.Find ("Camera1").transform.position = new Vector3 (-13, 0, -10);
				}
				if (colision.gameObject.name == "PORTAL1") {
						Persona.transform.position = new Vector3 (2, -3, 0);
						GameObject.Find ("Camera1").transform.position = new Vector3 (13, 0, -10);
				}
				if (colision.gameObject.name == "PORTAL1_0") {
						Persona.transform.position = new Vector3 (-2,-5, 0);
						GameObject.Find ("Camera1").transform.position = new Vector3 (-13, 0, -10);
				}
				if (colision.gameObject.name == "PORTAL2") {
						Persona.transform.position = new Vector3 (27, 18, 0);
						GameObject.Find ("Camera1").transform.position = new Vector3 (28, 20	, -10);
				}
				if (colision.gameObject.name == "PORTAL2_1") {
						Persona.transform.position = new Vector3 (12, -3, 0);
						GameObject.Find ("Camera1").transform.position = new Vector3 (13, 0, -10);
				}
				if (colision.gameObject.name == "PORTAL3") {
						Persona.transform.position = new Vector3 (32, -3, 0);
						GameObject.Find ("Camera1").transform.position = new Vector3 (40, 0, -10);
				}
				if (colision.gameObject.name == "PORTAL3_1") {
						Persona.transform.position = new Vector3 (12, -3, 0);
						GameObject.Find ("Camera1").transform.position = new Vector3 (13, 0, -10);
				}
				if (colision.gameObject.name == "PORTAL4") {
						Application.LoadLevel ("gano_juego_final");
						Destroy (this);
				}

				// With an empty hand, anything except walls, portals and bars becomes the contact
				// and gets both prompts. While carrying, bars can also become the contact, and
				// only Usar is shown, at offset (1, 1).
				if (colision.gameObject.name != "PARED" && !siagarro && !colision.gameObject.name.Contains("PORTAL") && !colision.gameObject.name.Contains("Rejas")) {
						siencontro = true;
						encontacto = colision.gameObject;		
						darposicionarventana (colision.gameObject.transform.position.x, colision.gameObject.transform.position.y, "Agarrar", 1, 1);
						darposicionarventana (colision.gameObject.transform.position.x, colision.gameObject.transform.position.y, "Usar", -1, 1);
				} else if (siagarro && colision.gameObject.name != "PARED" && !colision.gameObject.name.Contains("PORTAL")) {
						encontacto = colision.gameObject;
						siencontro = true;
						darposicionarventana (colision.gameObject.transform.position.x, colision.gameObject.transform.position.y, "Usar", 1, 1);
				}
		}
		/// <summary>
		/// Leaving the target clears it and hides all prompts.
		/// </summary>
		void OnCollisionExit2D(Collision2D colision){
				// Ending contact with any other object leaves the current contact and its prompts
				// in place.
				if(colision.gameObject != encontacto) return;
				siencontro = false;
				quitarposicionesventana();
		}
		void OnTriggerEnter2D (Collider2D colisionador) {
		}
		void OnTriggerExit2D(Collider2D colisionador){
		}




}
