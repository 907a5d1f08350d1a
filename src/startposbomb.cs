/*
 * Places the object at a fixed point and replays the "bombs" animation every frame.
 */
using UnityEngine;

public class startposbomb : MonoBehaviour {


	void Start()
	{
		transform.position = new Vector3(10.3f,26.0f,0);
	}
	void Update() 
	{
		animation.Play("bombs");
	}
}
