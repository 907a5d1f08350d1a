/*
 * Touching a Player destroys this object. Touching a sheep plays dogsound, spawns part at the
 * sheep and destroys the sheep.
 */
using UnityEngine;

public class dogfix : MonoBehaviour {

	public Transform part;
	public AudioClip dogsound;

	void Start () {

	}

	void Update () {

	}

	void OnCollisionEnter(Collision other){

		if(other.transform.tag == "Player"){

			Destroy(gameObject);

		}
		
		if(other.transform.tag == "sheep"){
		    audio.PlayOneShot(dogsound);
			Instantiate(part, other.gameObject.transform.position, Quaternion.identity);
			Destroy(other.gameObject);
		
		}
	}
}
