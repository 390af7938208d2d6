using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Controller for world 2. Pickup and drop work like Personajes, but without sound and without the
/// held-item display.
/// </summary>
public class PersonajesMundo2: MonoBehaviour {
    
	public Vector2 velocidad = new Vector2(10,10);//Esto es la velocidad se edita en proyecto
	
	protected Vector2 movimiento;//de tipo vector file que seria los que leere del input recibidos por el teclado
	protected Vector2 movimientoobjeto;
	protected bool siencontro;
	protected bool siagarro;
	/// <summary>
	/// Static, so all instances of this class share the target and the held object.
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
	/// Hides the shown prompts and clears the list so they can be placed again.
	/// </summary>
	protected void quitarposicionesventana(){
		foreach (string element in ventanas) {
			GameObject element2 = GameObject.Find (element);
			element2.transform.position = new Vector3 (0,0, -10);
		}
		ventanas.Clear ();
	}
	
	
	protected void alzarbotarobjeto(){//metodo alzar y bajar objeto Agarrar y bajar objeto
		
		
		// Pick up the touched object only when empty-handed; otherwise drop the held one at the
		// player's position.
		if(!siagarro && siencontro){
			quitarposicionesventana ();
			Agarrado=encontacto;
			
			antix=Agarrado.transform.position.x;
			antiy=Agarrado.transform.position.y;
			// Moved far away to hide it while it is carried.
			Agarrado.transform.position=new Vector3(-5000,-5000,-10);//me lo muevo a una posicion inalcansable volibilidad falsa
			siagarro=true;
		}else if(siagarro){
			siagarro=false;
			Agarrado.transform.position=new Vector3(this.rigidbody2D.transform.position.x,this.rigidbody2D.transform.position.y,0);
			quitarposicionesventana();
		}
		
	}
	
	void Update () {
		inputX = Input.GetAxis("Horizontal");//leo las teclas movimiento
		inputY = Input.GetAxis("Vertical");
		var agarrarobjeto = Input.GetKeyDown(KeyCode.Z);//osea si presiono z esto es verdadero
		var usarobjeto = Input.GetKeyDown(KeyCode.X);
		// The velocity is set from this in FixedUpdate.
		movimiento=new Vector2(velocidad.x*inputX,velocidad.y*inputY);//Guardo el valor de los controles en un 2d vector
		
		if(agarrarobjeto){
			alzarbotarobjeto();//si presiono la 'z' ejecuto el comando de alzar y bajar objeto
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
	
	void Destroy(){
		
	}
	void OnCollisionEnter2D(Collision2D colision){
		// Walls are ignored; both prompts show when empty-handed, only "Usar" while carrying.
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
	/// Ending contact with the target clears it and all prompts.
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
