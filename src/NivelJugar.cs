using UnityEngine;

public class NivelJugar : MonoBehaviour {
	public string nombreEscena;//variable publica que me ayuda a cargar la escena
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update ()
   //parametro se da cada k se hace click en el boton correspondeinte
    {
		// Any left click anywhere loads the scene, not just a click on a button. nombreEscena must
		// name a scene in the build.
		if(Input.GetMouseButtonDown(0))
           Application.LoadLevel(nombreEscena);//le pasamos la escena a cargar
    }
}
