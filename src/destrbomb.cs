/*
 * Destroys its object about three seconds after its first Update.
 */
using UnityEngine;

public class destrbomb : MonoBehaviour {

	void Start () {

	}

	void Update () {

		Destroy(gameObject, 3);

	}
}
