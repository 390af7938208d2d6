using UnityEngine;
//este codigo es para asignarle a solo un colider lo que se armo en el

public class ObjetoCollider : MonoBehaviour {
	/// <summary>
	/// der and izq must be assigned in the Inspector.
	/// </summary>
	public GameObject der;
	public GameObject izq;
	
	// Use this for initialization
	void Start () {
		
	}
	void Update()
	{
	}
	void OnCollisionEnter2D (Collision2D collision)
	{
	     if(collision.gameObject.tag=="Player")
	              {
		             der.SetActive(true);
		             izq.SetActive(true);

		}
		               
	}
	/// <summary>
	/// Entering shows both objects and leaving hides them, only for the Player tag.
	/// </summary>
	void OnCollisionExit2D (Collision2D collision)
	{
		if(collision.gameObject.tag!="Player") return;
		der.SetActive(false);
		izq.SetActive(false);
	}
}
