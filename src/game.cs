using UnityEngine;

/// <summary>
/// Start menu drawn with immediate-mode GUI.
/// </summary>
public class game : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		            
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnGUI ()  
	{  
		
		GUI.Box(new Rect(120, 140, 170,100), "-------");  
		// Play loads the first level by its scene name, which must be in the build.
		if (GUI.Button(new Rect(130, 150, 150, 30), "Play"))  
		{  
		              
			
			Application.LoadLevel("Nivel 1");  
		}  
		if (GUI.Button(new Rect(130, 190, 150, 30), "Exit"))  
		{  
		
			// Quit has no effect in the editor.
			Application.Quit();  
		}
	}
}
