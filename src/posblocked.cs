/*
 * Clamps x between -10.406 and 6.784, snapping y and z back to fixed values when it clamps.
 */
using UnityEngine;

public class posblocked : MonoBehaviour
{
	void Start()
	{
		transform.position = new Vector3(0,1.2f,-14.12f);
	}
	
	void Update()
	{
		if(transform.position.x > 6.784f)
		{
			transform.position = new Vector3(6.784f,1.2f, -14.12f);
		}

		if(transform.position.x < -10.406f)
		{
			transform.position = new Vector3(-10.406f,1.2f, -14.12f);
		}
	}
}
