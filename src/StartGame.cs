using UnityEngine;

/// <summary>
/// Empty start-scene component.
/// </summary>
public class StartGame: MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
	}
}
