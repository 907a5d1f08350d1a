/*
 * When this object hits a sheep-tagged object, it spawns part at the sheep's position and destroys
 * the sheep.
 */
using UnityEngine;

public class bombadetect : MonoBehaviour {

	public GameObject part;

	void Start () {

	}

	void Update () {

	}

	void OnCollisionEnter(Collision other){

		if(other.transform.tag == "sheep"){

			Instantiate(part, other.transform.position, Quaternion.identity);

			Destroy(other.gameObject);

		}
	}
}
