/*
 * Empty behaviour with no startup or per-frame logic.
 */
using UnityEngine;

public class snaryad : MonoBehaviour 
{
	void Start()
	{
	
	}
	
	void Update()
	{
		
	}
}
