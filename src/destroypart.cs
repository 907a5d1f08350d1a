/*
 * Destroys its object about two seconds after its first Update.
 */
using UnityEngine;

public class destroypart : MonoBehaviour {

	void Start () {

	}

	void Update () {

		Destroy(gameObject, 2);


	}
}
