/*
 * Jumps the object to the point1 marker when Z is released.
 */
using UnityEngine;

public class testmove : MonoBehaviour 
{
	public Transform point1;
	public Transform point2;
	
	void Start()
	{   
		point1 = GameObject.FindWithTag("point1").transform;
		point2 = GameObject.FindWithTag("point2").transform;
		
	}
	
	void Update()
	{
		if( Input.GetKeyUp(KeyCode.Z)) 
		{ 
			Vlevo();
        }
		
	}
	
	void Vlevo()
	{
		// Lerp clamps t to 1, so a factor of 5 lands exactly on point1.
		transform.position = Vector3.Lerp(transform.position, point1.position, 5 );
	}
}
