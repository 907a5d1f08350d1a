/*
 * When it touches a Player or bomba tagged object, this object spawns part at its own position and
 * destroys itself.
 */
using UnityEngine;

public class FixSheep : MonoBehaviour {

	public Transform part;

	void Start () {

	}

	void Update () {

	}

	void OnCollisionEnter(Collision other){

		if(other.transform.tag == "Player"){

			Instantiate(part, transform.position, Quaternion.identity);

			Destroy(gameObject);

		}
		
		if(other.transform.tag == "bomba"){
			Instantiate(part,transform.position,Quaternion.identity);
			Debug.Log("Zombie");
			Destroy(this.gameObject);

		}
	}
}
