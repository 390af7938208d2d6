/*
 * Loads the Nivel 3 scene once more than timeEnlapsed seconds, seven by default, have passed since
 * Start.
 */
using UnityEngine;

public class Start_Level2: MonoBehaviour {
	public float timeStart ;
	public float timeEnlapsed = 7f;
	void Start () {
			timeStart = Time.time;
	}
	
void Update () {
		if (Time.time - timeStart > timeEnlapsed){
			startLevel();
		}
	}
	void startLevel(){
		 Application.LoadLevel ("Nivel 3");

	}
}
