/*
 * Hides its own game object whenever OnClick is invoked on it.
 */
using UnityEngine;

public class testtouch : MonoBehaviour {

	void OnClick() {
		gameObject.SetActive(false);
	}
}
