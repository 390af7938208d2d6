using System;
using System.Collections.Generic;
using UnityEngine;


	/// <summary>
	/// Basic player controller: move, pick up and drop objects, with contact prompts.
	/// </summary>
	public class Personajes: MonoBehaviour {
    
		public Vector2 velocidad = new Vector2(10,10);//Esto es la velocidad se edita en proyecto

		protected Vector2 movimiento;//de tipo vector file que seria los que leere del input recibidos por el teclado
		protected Vector2 movimientoobjeto;
		protected bool siencontro;
		protected bool siagarro;
		/// <summary>
		/// Static, so all instances of this class share the touched and held object.
		/// </summary>
		protected static GameObject encontacto;
		protected static GameObject Agarrado;
		protected float inputX=0;
		protected float inputY=0;
		protected float antix, antiy;
		protected List<string> ventanas= new List<string>();
		public void eliminaragarrado(){//Bajar los objetos
				siagarro = false;
		}
		public void eliminarencontacto(){

				siencontro = false;
		}

		protected void darposicionarventana(float  x, float y,string nombre,float masx, float masy){
				GameObject posicionavalorarpersonaje  =GameObject.Find(nombre);
				posicionavalorarpersonaje.transform.position = new Vector3(x+masx,y+masy,1);
				ventanas.Add (nombre);
		}
		/// <summary>
		/// Moves each shown prompt to (0,0,-10) and clears the list so the prompts can be placed
		/// again.
		/// </summary>
		protected void quitarposicionesventana(){
				foreach (string element in ventanas) {
						GameObject element2 = GameObject.Find (element);
						element2.transform.position = new Vector3 (0,0, -10);
				}
				ventanas.Clear ();
		}

				
		/// <summary>
		/// Z toggles between picking up the touched object and dropping the held one.
		/// </summary>
		protected void alzarbotarobjeto(){//metodo alzar y bajar objeto Agarrar y bajar objeto
		
			
			if(!siagarro && siencontro){
			quitarposicionesventana ();
			Agarrado=encontacto;

			// Saves the original position before the object is hidden far away.
			antix=Agarrado.transform.position.x;
			antiy=Agarrado.transform.position.y;
			Agarrado.transform.position=new Vector3(-5000,-5000,-10);//me lo muevo a una posicion inalcansable volibilidad falsa
			siagarro=true;
			// Pauses the camera music so the pickup sound is heard, then resumes it.
			Camera.main.audio.Pause();
			this.audio.Play();
			Camera.main.audio.Play ();
			}else if(siagarro){
			siagarro=false;
			// Drops the object where the player stands, with z = 0.
			Agarrado.transform.position=new Vector3(this.rigidbody2D.transform.position.x,this.rigidbody2D.transform.position.y,0);
			quitarposicionesventana();
			}
			
		}

		void Update () {
			// Shows the held sprite in "ObjetoActual" at 3x scale, or hides it at scale zero.
			if(siagarro){
				Debug.Log ("si Agarro true");
				GameObject.Find ("ObjetoActual").GetComponent<SpriteRenderer> ().sprite = Agarrado.GetComponent<SpriteRenderer>().sprite;
				GameObject.Find ("ObjetoActual").transform.localScale=new Vector3(3,3,1);
			}else{
				Debug.Log ("si Agarro false");
				GameObject.Find ("ObjetoActual").GetComponent<SpriteRenderer> ().sprite = new Sprite();
				GameObject.Find ("ObjetoActual").transform.localScale=new Vector3(0,0,0);
			}
				inputX = Input.GetAxis("Horizontal");//leo las teclas movimiento
		 	    inputY = Input.GetAxis("Vertical");
				var agarrarobjeto = Input.GetKeyDown(KeyCode.Z);//osea si presiono z esto es verdadero
				var usarobjeto = Input.GetKeyDown(KeyCode.X);
				// Applied to the rigidbody in FixedUpdate.
				movimiento=new Vector2(velocidad.x*inputX,velocidad.y*inputY);//Guardo el valor de los controles en un 2d vector

				if(agarrarobjeto){
					alzarbotarobjeto();//si presiono la 'z' ejecuto el comando de alzar y bajar objeto

				}
				if (Input.GetKeyDown(KeyCode.Escape))
				{
						Application.LoadLevel("Menu");
						Destroy(this);
				}
		  
	     }  
		void FixedUpdate () {
				rigidbody2D.velocity = movimiento;
		}
	void Awake(){
	}
	void Start () {
				siencontro=false;
				siagarro=false;
		}
				
	void OnCollisionEnter2D(Collision2D colision){
			// Any non-wall contact becomes the target; both prompts show only while nothing is
			// held.
			if(colision.gameObject.name != "PARED" && !siagarro){
				siencontro=true;
				encontacto=colision.gameObject;		
				darposicionarventana(colision.gameObject.transform.position.x,colision.gameObject.transform.position.y,"Agarrar",1,1);
				darposicionarventana(colision.gameObject.transform.position.x,colision.gameObject.transform.position.y,"Usar",-1,1);
			}else if (colision.gameObject.name != "PARED"){
				encontacto=colision.gameObject;
				siencontro=true;
				darposicionarventana(colision.gameObject.transform.position.x,colision.gameObject.transform.position.y,"Usar",1,1);

		}

		}
	/// <summary>
	/// Losing contact with the target clears it and the prompts.
	/// </summary>
	void OnCollisionExit2D(Collision2D colision){
				if(colision.gameObject != encontacto) return;
				siencontro=false;
				quitarposicionesventana();
		}
		void OnTriggerEnter2D(Collider2D colisionador){
		}
		void OnTriggerExit2D(Collider2D colisionador){
		}
		

}
