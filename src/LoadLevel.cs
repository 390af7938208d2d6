using UnityEngine;

public class LoadLevel : MonoBehaviour {
	private GameObject Buton_play; //boton del incio del personaje
	private GameObject Buton_exit;//boton de salida de la escena
	// Use this for initialization
	void Start () {
		Buton_play = GameObject.Find ("Button_Play");
		Buton_exit = GameObject.Find ("Button_Exit");
      
		
	}
	
	// Update is called once per frame
	//este acutaliza cda frame, se coloco esta orden para que cuando inicie no salga el boton de salida
	//es decir, se utilizo la funcion de Destroy//(destruir al objeto que le asignemos)
	void Update () 
	{
		// Removes the exit button found in Start, so it does not show while this scene runs.
		Destroy (Buton_exit);
	}
}
