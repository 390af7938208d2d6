/*
 * Moves its object upward 0.8 units every frame; OnClick only writes a log message.
 */
using UnityEngine;

public class Texto : MonoBehaviour {
	void Start () {
	}
	
	void Update () {
		transform.position=new Vector3(transform.position.x,transform.position.y+0.8f,transform.position.z);
		
	}
	void OnClick (){
		Debug.Log ("Onb Click!!");
	}
}
