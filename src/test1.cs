/*
 * An enemy walks to a random "kuda" point. Coming within 1 unit of it adds a point to the
 * manager's PlayerScore, while touching the player removes the enemy without scoring.
 */
using UnityEngine;

public class test1 : MonoBehaviour 
{
	public GameObject[] allstart;
	public GameObject[] allkuda;
	public Transform finishstart;
	public Transform finishkuda;
	public float speed;
	
	PlayerScore anotherScript;
	public GameObject otherGameObject;
	
	void OnCollisionEnter( Collision other)
	{
		if( other.transform.tag == "Player")
		{
			Destroy(gameObject);
		}
	}

	void Start()
	{   
		otherGameObject = GameObject.FindWithTag("manager");
		
		allstart = GameObject.FindGameObjectsWithTag("start");
		finishstart = allstart[Random.Range(0,6)].transform;
	
	    allkuda = GameObject.FindGameObjectsWithTag("kuda");
		finishkuda = allkuda[Random.Range(0,6)].transform;
		
		// Integer Range gives a speed of 3 to 6, and both index picks need six tagged objects.
		speed = Random.Range(3,7);
	}
	
	void Update()
	{ 
		transform.position = Vector3.MoveTowards(transform.position, finishkuda.position, speed * Time.deltaTime);
		
		transform.LookAt(finishkuda);
		
		if(Vector3.Distance (transform.position, finishkuda.position) < 1)
		{
			anotherScript = otherGameObject.GetComponent<PlayerScore>();
			anotherScript.youscore++;
			Destroy(gameObject);
		}
		
	
	}
}
