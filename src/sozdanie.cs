/*
 * Moves the player to a random "start" point and spawns two copies 0.3 seconds apart. It then
 * calls Start again, which repeats the cycle forever.
 */
using UnityEngine;
using System.Collections;

public class sozdanie : MonoBehaviour {


	public GameObject player;

	public GameObject[] allstart2;
	public Transform finistart2;

	void Start () {
		allstart2 = GameObject.FindGameObjectsWithTag("start");
		// Range(0,6) yields 0 to 5, so six starts are needed.
		finistart2 = allstart2[Random.Range(0,6)].transform;
		player.transform.position = finistart2.position;
		StartCoroutine(Create1 ());
	}

	

	void Update () {
		
	}
	IEnumerator Create1 ()
	{
		Instantiate(player);
		yield return new WaitForSeconds(0.3f);
		Instantiate(player);
		yield return new WaitForSeconds(0.3f);
		Start();
	}
}
